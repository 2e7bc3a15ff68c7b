/*
 * Runs the computer's turn in a number-guessing game. Two seconds after the component starts or is
 * re-enabled it makes one guess, and two seconds after that it hands the screen back to the
 * player. It reads and writes the shared game state held by the GuessButton reference: target
 * number, player's last guess, hp, end flag, turn counter, hint and history texts. It keeps its
 * own search range in min and max. OnDisable re-arms the flag so the next activation schedules
 * another turn.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class AIControl : MonoBehaviour
{
    [SerializeField] private GuessButton ai;
    [SerializeField] private Text guessText;
    [SerializeField] private GameObject urguess;
    [SerializeField] private GameObject guessbox;
    [SerializeField] private GameObject aiguess;
    [SerializeField] private GameObject aiguessbox;

    /// <summary>
    /// While true, the next FixedUpdate schedules a turn. It is cleared at once so later physics
    /// steps queue no more invokes.
    /// </summary>
    private bool check = true;
    private int win, guess;
    private int min, max;

    private void Awake()
    {
        // The range is copied only here, so it narrows across turns rather than resetting.
        min = ai.min;
        max = ai.max;
    }
    private void FixedUpdate()
    {
        if (check) { 
            check = false;
            Invoke("AI", 2);
            Invoke("Off", 4);
        }
    }
    private void OnDisable()
    {
        check = true;
    }
    private void AI()
    {
        if (!ai.end)
        {
            // The int Random.Range excludes its upper bound, so win runs from hp to 100. It hits
            // 100 with chance 1/(101-hp); with hp 91 that is 1 in 10.
            win = Random.Range(ai.hp, 101);
            if (win == 100)
            {
                guessText.text = ai.findNumber.ToString();
                ai.hintText.color = Color.red;
                ai.hintText.text = "NOTIFICATION\nLOSER! AI FIND FINDING NUMBER IS " + ai.findNumber.ToString() + "! :(";
                ai.end = true;
                return;
            }
            int minMax, maxMax;
            // The player's last guess is clamped into the range, and only one bound moves. For
            // example, with range 1–100, guess 60 and target 40, maxMax is 60, so max becomes 59.
            maxMax = (ai.guessNumber < max) ? ai.guessNumber : max;
            minMax = (ai.guessNumber > min) ? ai.guessNumber : min;
            
            if (maxMax > ai.findNumber)
            {
                max = maxMax - 1;
            }
            else if (minMax < ai.findNumber)
            {
                min = minMax + 1;
            }

            // The +1 makes max itself reachable.
            guess = Random.Range(min, max + 1);
            guessText.text = guess.ToString();
            if (guess == ai.findNumber)
            {
                guessText.text = ai.findNumber.ToString();
                ai.hintText.color = Color.red;
                ai.hintText.text = "NOTIFICATION\nLOSER! AI FIND FINDING NUMBER IS " + ai.findNumber.ToString() + "! :(";
                ai.end = true;
                return;
            }
            // rand runs from 1 to 99, so 20 of the 99 values give a hint without a direction.
            int rand = Random.Range(1, 100);
            if (rand >= 1 && rand <= 20)
            {
                ai.hintText.text = "HINT " + ai.turn.ToString() + "\n" + "WRONG! " + guess.ToString() + " NOT CORRECT";
            }
            else if (guess > ai.findNumber)
            {
                ai.hintText.text = "HINT " + ai.turn.ToString() + "\n" + "WRONG! " + guess.ToString() + " IS HIGHER THAN FINDING NUMBER";
            }
            else
            {
                ai.hintText.text = "HINT " + ai.turn.ToString() + "\n" + "WRONG! " + guess.ToString() + " IS LOWER THAN FINDING NUMBER";
            }
            ai.turn++;
            ai.turnText.text = "Turn " + ai.turn.ToString();
            // The newest hint goes on top of the history.
            ai.history.text = ai.hintText.text + "\n" + ai.history.text;
        }
    }
    private void Off()
    {
        urguess.SetActive(true);
        guessbox.SetActive(true);
        aiguess.SetActive(false);
        aiguessbox.SetActive(false);
    }

}
