using UnityEngine;

/// <summary>
/// The fields are public so they can be set in the Unity inspector.
/// </summary>
public class EnemyAI : MonoBehaviour {
	public GameObject playerObj ;
	public GameObject enemyObj ;

	void OnTriggerEnter(Collider other)
	{
		if (transform.name.Contains("") && other.transform.name.Contains(""))
		{

		}


	}


    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
