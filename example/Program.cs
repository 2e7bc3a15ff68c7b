// Does Unity's part: builds the scene in code instead of a scene file, and runs its frames.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    public readonly GameObject urguess = new(), guessbox = new(), aiguess = new(), aiguessbox = new();
    public readonly Text guessText = new();
    public readonly GuessButton ai = new GameObject().AddComponent<GuessButton>();
    public readonly AIControl control;

    public Scene(int findNumber)
    {
        ai.findNumber = findNumber;
        ai.hintText = new Text();
        ai.turnText = new Text();
        ai.history = new Text();
        aiguess.SetActive(false);
        aiguessbox.SetActive(false);
        control = aiguess.AddComponent<AIControl>();
        foreach (var field in typeof(AIControl).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            if (field.IsDefined(typeof(SerializeField)))
                field.SetValue(control, GetType().GetField(field.Name).GetValue(this));
    }

    // The player's button: takes the guess and hands the turn to the computer.
    public void Turn(int guess, float seconds = 4.1f)
    {
        ai.guessNumber = guess;
        urguess.SetActive(false);
        guessbox.SetActive(false);
        aiguess.SetActive(true);
        aiguessbox.SetActive(true);
        Engine.Run(seconds);
    }
}

public static class Program
{
    public static void Main(string[] args)
    {
        var scene = new Scene(int.Parse(args[0]));
        foreach (var guess in args[1..])
        {
            scene.Turn(int.Parse(guess));
            Console.WriteLine($"{guess} -> {scene.guessText.text}\n{scene.ai.hintText.text}\n{scene.ai.turnText.text}, player's turn: {scene.urguess.activeSelf}\n");
        }
        Console.WriteLine("HISTORY\n" + scene.ai.history.text);
    }
}
