// Does Unity's part: builds the scene in code and runs its frames.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// args[0] becomes ai.findNumber; every later argument is one player guess, played in order.
var scene = new Scene(int.Parse(args[0]));
foreach (var guess in args[1..])
{
    scene.Turn(int.Parse(guess));
    // urguess.activeSelf tells whether the computer handed the turn back.
    Console.WriteLine($"{guess} -> {scene.guessText.text}\n{scene.ai.hintText.text}\n{scene.ai.turnText.text}, player's turn: {scene.urguess.activeSelf}");
}
Console.WriteLine("HISTORY\n" + scene.ai.history.text);

public class Scene
{
    public GameObject urguess = new(), guessbox = new(), aiguess = new(), aiguessbox = new();
    public Text guessText = new();
    public GuessButton ai = new GameObject().AddComponent<GuessButton>();
    public AIControl control;

    public Scene(int findNumber)
    {
        ai.findNumber = findNumber;
        ai.hintText = new Text();
        ai.turnText = new Text();
        ai.history = new Text();
        // Engine runs only active objects, so AIControl idles until Turn activates aiguess.
        aiguess.SetActive(false);
        aiguessbox.SetActive(false);
        control = aiguess.AddComponent<AIControl>();
        // Fills each private [SerializeField] field of AIControl from the Scene public field of
        // the same name; a name with no such field makes GetField return null and GetValue throw.
        foreach (var field in typeof(AIControl).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            if (field.IsDefined(typeof(SerializeField)))
                field.SetValue(control, GetType().GetField(field.Name).GetValue(this));
    }

    // As the player's button: the turn goes to the computer.
    public void Turn(int guess, float seconds = 4.1f)
    {
        ai.guessNumber = guess;
        urguess.SetActive(false);
        guessbox.SetActive(false);
        aiguess.SetActive(true);
        aiguessbox.SetActive(true);
        // The default 4.1 s gives (int)(4.1 * 50 + 0.5) = 205 frames.
        Engine.Run(seconds);
    }
}
