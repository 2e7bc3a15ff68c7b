// The computer's turns, through the example's scene.
using System.Reflection;
using UnityEngine;
using Xunit;

public class AIControlTests
{
    // Fresh games until no turn wins (1 in 11 does).
    static Scene Missed(int find, params int[] guesses)
    {
        // Gives up after 101 scenes (i from 0 to 100) and returns the last, ended or not.
        for (int i = 0; ; i++)
        {
            var scene = new Scene(find);
            foreach (var guess in guesses) scene.Turn(guess);
            if (!scene.ai.end || i > 99) return scene;
        }
    }

    [Fact]
    public void MissHintsFromTheNarrowedRange()
    {
        // 60 and 40 bracket 50, so the computer's private bounds must end within 41–50 and 50–59.
        var scene = Missed(50, 60, 90, 40, 10);
        int Bound(string name) => (int)typeof(AIControl).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(scene.control);
        Assert.InRange(Bound("min"), 41, 50);
        Assert.InRange(Bound("max"), 50, 59);
        int guess = int.Parse(scene.guessText.text);
        string hint = scene.ai.hintText.text;
        Assert.StartsWith($"HINT 4\nWRONG! {guess} ", hint);
        // The wording must fit the guess's side of 50: a guess of 55 must not read LOWER.
        Assert.DoesNotContain(guess > 50 ? "LOWER" : "HIGHER", hint);
        Assert.Equal("Turn 5", scene.ai.turnText.text);
        // History lists the newest hint first.
        Assert.StartsWith(hint + "\nHINT 3", scene.ai.history.text);
    }

    [Fact]
    public void FindingTheNumberEndsTheGame()
    {
        var scene = new Scene(1);
        scene.Turn(2);
        Assert.Equal("1", scene.guessText.text);
        Assert.Equal(Color.red, scene.ai.hintText.color);
        scene.ai.findNumber = 2; // so a move would show
        scene.Turn(5);
        // The text still names 1, not the new 2, so the ended game made no further guess.
        Assert.Equal("NOTIFICATION\nLOSER! AI FIND FINDING NUMBER IS 1! :(", scene.ai.hintText.text);
    }

    [Fact]
    public void HandsBackAfterFourSeconds()
    {
        var scene = new Scene(50);
        foreach (var guess in new[] { 60, 40 })
        {
            // 3.9 s is 195 frames, too few for the hand-back; the extra 0.2 s brings it to 205,
            // matching Turn's default 4.1 s.
            scene.Turn(guess, 3.9f);
            Assert.False(scene.urguess.activeSelf);
            Engine.Run(0.2f);
            Assert.True(scene.urguess.activeSelf && scene.guessbox.activeSelf && !scene.aiguess.activeSelf);
        }
    }
}
