/*
 * Plain state holder: range, numbers, turn, end flag and texts, without behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class GuessButton : MonoBehaviour
{
    public int min = 1, max = 100, hp = 90, findNumber, guessNumber, turn = 1;
    public bool end;
    public Text hintText, turnText, history;
}
