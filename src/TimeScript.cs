/*
 * Counts a timer down once per second and shows it either as whole seconds or as mm:ss. When the
 * value hits 0, it calls level_fail_dailoug on the Gameplay_Script_Handler attached to this
 * GameObject. Setting Stop freezes the value and the text without ending the counting loop.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class TimeScript : MonoBehaviour
{

    private float minutes;
    private float seconds;
    private float temp;
    public Text TimerText;
    public float TimerVal;
    public bool mm_ss;
    public bool Stop;

    private float val = 1;


    // Use this for initialization
    void Start()
    {
        val = 1 / TimerVal;
        TimerText.text = TimerVal.ToString();
    }
    void OnEnable()
    {
        // OnEnable runs before Start, but the first tick waits 1 s, so Start has already set the
        // initial text by then. Re-enabling the object starts a new loop.
        StartCoroutine(TimeCounter());
    }
    IEnumerator TimerStart()
    {
        yield return new WaitForSeconds(3);
        StartCoroutine(TimeCounter());
    }
    IEnumerator TimeCounter()
    {
        yield return new WaitForSeconds(1);
        if (!Stop)
        {
            TimerVal -= 1;
        }
        if (mm_ss)
        {
            // For example, 125 gives minutes 2 and seconds 5, which is shown as "02:05".
            minutes = Mathf.Floor(TimerVal / 60);
            seconds = TimerVal % 60;
            if (!Stop)
            {
                TimerText.text = string.Format("{0:00}:{1:00}", minutes, seconds).ToString();
            }
        }
        else
            if (!Stop)
        {
            TimerText.text = TimerVal.ToString();
        }

        // Each tick starts a fresh copy of itself, so counting goes on until the object is
        // disabled or destroyed.
        StartCoroutine(TimeCounter());
    }

    // Update is called once per frame
    void Update()
    {
        if (TimerVal == 0)
        {
            gameObject.GetComponent<Gameplay_Script_Handler>().level_fail_dailoug();
        }
    }
}
