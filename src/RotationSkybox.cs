using UnityEngine;

public class RotationSkybox : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Turns 2.5 degrees per second about the local x axis, whatever the frame rate.
        transform.Rotate(Vector3.right * Time.deltaTime* 2.5f);

    }
}
