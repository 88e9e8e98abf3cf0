/*
 * Types each string of MissionStateMent into TextArea one character every 0.03 seconds, in array
 * order, then hides this object after the last one.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class AnimatedText : MonoBehaviour
{
    public Text TextArea;
    public String[] MissionStateMent;

    private int stringIndex;
    private int CharacterIndex;

    void Start()
    {
        StartCoroutine("WaitForNextLetter");
    }

    IEnumerator WaitForNextLetter()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.03f);
            // Using <= lets the full string, Substring(0, Length), show once before moving on;
            // "Hi" shows "", "H", then "Hi".
            if (CharacterIndex <= MissionStateMent[stringIndex].Length)
            {
                TextArea.text = MissionStateMent[stringIndex].Substring(0, CharacterIndex);
                CharacterIndex++;
                continue;
            }
            // The whole string is shown: the next one types out, and after the last the text clears.
            stringIndex++;
            CharacterIndex = 0;
            if (stringIndex == MissionStateMent.Length)
            {
                StartCoroutine("ClearingScreen");
                yield break;
            }
        }
    }

    private IEnumerator ClearingScreen()
    {
        // The last string stays fully shown during this five-second wait.
        yield return new WaitForSeconds(5f);

        this.gameObject.SetActive(false);

    }
    void Update()
    {

    }
}
