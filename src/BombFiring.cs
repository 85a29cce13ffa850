/*
 * Spawns FireBall at the first child's position and rotation, plays a launch sound and briefly
 * enables camera motion blur.
 */
using UnityEngine;
using System.Collections;
public class BombFiring : MonoBehaviour {
	
public GameObject FireBall;
bool done=false;


IEnumerator onHold()
	{
		GenericSingleton<SoundManager_Script>._instance.rocketlauncherSound();

		Camera.main.gameObject.GetComponent<UnityStandardAssets.ImageEffects.MotionBlur>().enabled=true;
		// done blocks hitButton for 0.75 + 1.25 = 2 seconds in all.
		done=true;
		yield return new WaitForSeconds(0.75f);
		Camera.main.gameObject.GetComponent<UnityStandardAssets.ImageEffects.MotionBlur>().enabled=false;
		yield return new WaitForSeconds(1.25f);
		done=false;
	
	}
public void hitButton()
{
if (done==false )
{
Instantiate(FireBall, gameObject.transform.GetChild(0).position, gameObject.transform.GetChild(0).rotation) ;
StartCoroutine(onHold());
}
	
}

}
