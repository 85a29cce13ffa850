using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a random hint every 2 seconds when the static enableHints is set before Start.
/// </summary>
public class Hint_Populate_Data : MonoBehaviour {
    public string[] hint_data;
    public int display_hintNumber;
    public int previousHint;

    public static bool enableHints = false;
    void Start()
    {
        if (enableHints)
        {
            previousHint = -1;
            StartCoroutine(showHint());
        }
    }

    IEnumerator showHint()
    {
        display_hintNumber = Random.Range(0, hint_data.Length);
        // A repeat of the previous hint is skipped by picking again at once, unless it is the
        // only hint.
        if (display_hintNumber != previousHint || hint_data.Length == 1)
        {
            GetComponent<Text>().text = "Hint: " + hint_data[display_hintNumber];
            previousHint = display_hintNumber;
            yield return new WaitForSeconds(2);
            StartCoroutine(showHint());
        }
        else
        {
            StartCoroutine(showHint());
        }
    }


}
