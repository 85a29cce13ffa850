/*
 * Applies per-level rules to trigger and physics contacts on its object. Passing a checkpoint
 * hides it and shows the next one in the handler's array for the current level. Final and
 * destination triggers complete, fail or advance the level. Repeated hits from named cars
 * accumulate damage that finally freezes the car.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CheckCollision : MonoBehaviour {
	[Range(1, 32)]
	int circuitCount = 1; // which circuit we are currently on

	[Range(2, 100)]
	int cpTotal = 22; // our total amount of checkpoints
	/// <summary>
	/// Copied from the gameplay handler in Start, so OnTriggerEnter and OnCollisionEnter branch on
	/// the level chosen when this object started.
	/// </summary>
	int selected_level;




		void Start()
	{
		selected_level = Gameplay_Script_Handler._instance.selectedLevel_Prefs;
	}

	/// <summary>
	/// Adds 0.5 per counted car hit; at 10, reached after 20 hits, the struck car's rigidbody is
	/// frozen.
	/// </summary>
	private float hitVal;
	private bool hitOnce;

	private bool checkPointOnce;
	private bool circuitOnce;
	private int cpNow; // our current checkpoint we are at
	private bool destroyOnFinalCircuit;

	void OnTriggerEnter(Collider other)
	{
		if (selected_level == 4)
        {
            // Level 4 accepts only an object named exactly Collider, whereas the other levels
            // accept any name containing Collider.
            if (transform.name.Contains("cp") && other.transform.name.Equals("Collider"))
            {
				gameObject.SetActive(false);
				// The pre-increment advances the shared checkpoint counter before indexing, so the
				// element after the one just passed is the one switched on.
				Gameplay_Script_Handler._instance.CheckPointsArrayLvl4[++Gameplay_Script_Handler._instance.CurrentCheckpointActiveLvl4].SetActive(true);
			}

        }
		else if(selected_level == 7)
        {
            if (transform.name.Contains("cp") && other.transform.name.Contains("Collider"))
            {
				gameObject.SetActive(false);
				Gameplay_Script_Handler._instance.CheckPointsArrayLvl7[++Gameplay_Script_Handler._instance.CurrentCheckpointActiveLvl7].SetActive(true);
			}

        }
		else if (selected_level == 9)
		{
			if (transform.name.Contains("cp") && other.transform.name.Contains("Collider"))
			{
				gameObject.SetActive(false);
				Gameplay_Script_Handler._instance.CheckPointsArrayLvl9[++Gameplay_Script_Handler._instance.CurrentCheckpointActiveLvl9].SetActive(true);
			}

		}
		else
        {
            if (transform.name.Contains("cp") && other.transform.name.Contains("Collider"))
            {
				gameObject.SetActive(false);
				// Because this branch uses Contains, colliders named Collider1 or Collider2 also
				// advance the checkpoint here.
				Gameplay_Script_Handler._instance.CheckPointsArray[++Gameplay_Script_Handler._instance.CurrentCheckpointActive].SetActive(true);
	
            }
		}
		// Such names also contain Final, so the completion branch below is skipped for them.
		if (transform.name.Contains("FinalObjLvl9") && other.transform.name.Equals("Collider"))
		{
			gameObject.SetActive(false);
			Gameplay_Script_Handler._instance.ShowDescription("Destroy The Terrorist Vehicle!");
		}
       

        else if (transform.name.Contains("Final") && other.transform.name.Equals("Collider"))
		{
			gameObject.SetActive(false);
			Gameplay_Script_Handler._instance.level_complete_dailoug();
		}
		// Collider1 or Collider2 reaching a Final object shows the opponent-won message and fails
		// the level; the Final object itself stays active.
		if (transform.name.Contains("Final") && other.transform.name.Equals("Collider1"))
		{
			Gameplay_Script_Handler._instance.ShowDescription("Opponent Bike Won !");
			Gameplay_Script_Handler._instance.level_fail_dailoug();
		}
		if (transform.name.Contains("Final") && other.transform.name.Equals("Collider2"))
		{
			Gameplay_Script_Handler._instance.ShowDescription("Opponent Bike Won !");
			Gameplay_Script_Handler._instance.level_fail_dailoug();
		}
		// Reaching the first destination shows the fleeing message, enables the level 1 criminal
		// and its final goal, then hides this trigger.
		if (transform.name.Contains("Dest1") && other.transform.name.Equals("Collider"))
		{
			Gameplay_Script_Handler._instance.ShowDescription("Its running away!");
			Gameplay_Script_Handler._instance.CriminalLvl1.SetActive(true);
			Gameplay_Script_Handler._instance.FinalLvl1.SetActive(true);
			gameObject.SetActive(false);
		}
		
	}

	IEnumerator GetDelay(float delay)
	{
		yield return new WaitForSeconds(delay);
	}

    void OnTriggerExit(Collider other)
    {
	



    }

	void OnTriggerStay(Collider other) {
		// Any overlapping object whose name contains BustSpot is hidden by this trigger.
		if (other.transform.name.Contains("BustSpot"))
		{
			other.gameObject.SetActive(false);
		}

    }

    void OnCollisionEnter(Collision collision)
    {
		// Levels 1, 3 and 9 count hits only from their own named cars; level 3 then falls through
		// to the Buildings check.
		if (selected_level == 1)
        {
			if (collision.transform.name.Equals("Car_22") || collision.transform.name.Equals("Car_53"))
			{
				if (hitOnce)
				{
					hitOnce = true;
					return;
				}

				hitVal += 0.5f;
				StartCoroutine(UpdateHealthDelayed());

				if (hitVal >= 10)
				{
					// Freezing Z position and all rotation leaves the struck car free to move only
					// in X and Y.
					collision.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ ;

				}

				return;
			}

		}
		else if (selected_level == 3)
        {
			if (collision.transform.name.Equals("Car_53"))
			{
				if (hitOnce)
				{
					hitOnce = true;
					return;
				}

				hitVal += 0.5f;
				StartCoroutine(UpdateHealthDelayed());

				if (hitVal >= 10)
				{
					collision.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;

				}

			}

		}
		else if (selected_level == 6)
        {
			if (transform.name.Equals("MyRobo") && collision.transform.name.Equals("Robt1"))
            {
				return;
            }
        }
		else if (selected_level == 9)
        {
			if (collision.transform.name.Equals("Car_35"))
            {
				if (hitOnce)
				{
					hitOnce = true;
					return;
				}

				hitVal += 0.5f;
				StartCoroutine(UpdateHealthDelayed());

				if (hitVal >= 10)
				{
					collision.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;

				}
				return;

			}

		}

		 if (collision.transform.name.Contains("Buildings"))
		{
            if (hitOnce)
            {
				hitOnce = true;
				return;
            }
		}

	}



	void OnCollisionExit(Collision collision)
	{
		// Clears hitOnce when the object leaves a counted car in levels 1 and 3, or an object
		// named exactly Buildings in any level.
		if (selected_level == 1)
        {
			if (collision.transform.name.Equals("Car_22") || collision.transform.name.Equals("Car_53"))
			{
				hitOnce = false;
			}
		}
		
		if (selected_level == 3)
        {
			if (collision.transform.name.Equals("Car_53"))
			{
				hitOnce = false;
			}
		}
		
		if (collision.transform.name.Equals("Buildings"))
		{
			hitOnce = false;
		}


	}

	IEnumerator ConvertToRobotDelayed()
	{
		yield return new WaitForSeconds(2f);
	}

	IEnumerator UpdateHealthDelayed()
	{
		yield return new WaitForSeconds(.25f);
	}


	/// <summary>
	/// After half a second counts one more finished circuit, sets destroyOnFinalCircuit and resets
	/// the checkpoint index to 0 for the next lap.
	/// </summary>
	IEnumerator UpdateCircuitDelayed()
    {
		yield return new WaitForSeconds(.5f);
		circuitCount++; // we have completed this circuit

		destroyOnFinalCircuit = true; // this is our last loop in the circuit lap
		cpNow = 0; // make sure to reset our checkpoint
	}


}
