/*
 * Runs a threat meter for a trigger zone. When an object whose name contains "Collider" enters,
 * the enemy starts moving along its spline and the meter appears. While the player stays inside,
 * the meter drains, and leaving refills it. An empty meter reports level complete to
 * Gameplay_Script_Handler.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class ThreatTrigger : MonoBehaviour {

    public GameObject playerObj;
    public GameObject enemyObj;
    public GameObject ThreatImageBar;
    private Coroutine threatRoutine;
	// Use this for initialization
     
	void Start ()
    {
        
	}

    private void OnTriggerEnter(Collider other)
    {
        if (other.transform.name.Contains("Collider"))
        {
            enemyObj.GetComponent<SWS.splineMove>().enabled = true;
            ThreatImageBar.SetActive(true);
        }

    }
     void OnTriggerStay(Collider other)
    {
        if (other.transform.name.Contains("bike robo transfarmar"))
        {
            // OnTriggerStay fires on every physics step, so this null check keeps only one
            // draining coroutine running.
            if (threatRoutine == null)
                threatRoutine = StartCoroutine(UpdateThreatMeter());
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.transform.name.Contains("bike robo transfarmar"))
        {
            if (threatRoutine != null)
            {
                StopCoroutine(threatRoutine);
                threatRoutine = null;
            }
            // Leaving resets the meter to full, so any drained progress is lost.
            ThreatImageBar.GetComponent<Image>().fillAmount = 1f;
        }
    }

    IEnumerator UpdateThreatMeter()
    {
        while (true)
        {
            yield return new WaitForSeconds(15f);        
            // The fill drops by 0.05 every 15 s, which takes 20 steps, so a full bar empties after
            // about 300 s of continuous stay. Image clamps fillAmount at 0.
            ThreatImageBar.GetComponent<Image>().fillAmount -= .05f;
        }
    }
	
	// Update is called once per frame
	void Update () {

        if (ThreatImageBar.GetComponent<Image>().fillAmount == 0)
        {
            // This is called on every frame for as long as the bar stays empty.
            Gameplay_Script_Handler._instance.level_complete_dailoug();
        }
	}
}
