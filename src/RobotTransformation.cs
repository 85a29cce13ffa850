/*
 * Switches the player between a robot form and a bike form. transform_to_Bike places the
 * transformation model at the walking robot's pose and crossfades its "RobotToBike" animation,
 * then switch_to_bike waits 1.5 s before swapping in the finished bike. transform_to_Robot swaps
 * back at once with no animation, placing the robot at the bike's pose. Both paths record the form
 * in Gameplay_Script_Handler.isConvertedToBike, refresh the minimap target and hide both transform
 * buttons. Start must run first, because it caches the Animation that transform_to_Bike uses.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class RobotTransformation : MonoBehaviour
{
    public GameObject robotTransformation;
    public GameObject bikeComplete;
    Animation anim_RobotTransformation;

    public GameObject ToRoboButton;
    public GameObject ToBikeButton;
    public GameObject MovingRobo;

    // Use this for initialization
    void Start()
    {
        // transform_to_Bike depends on this cached reference, so it must not be called before
        // Start has run.
        anim_RobotTransformation = robotTransformation.GetComponent<Animation>();
    }

    public void transform_to_Robot()
    {
        Gameplay_Script_Handler._instance.CurrentCutSceneObj.SetActive(false);
        GenericSingleton<SoundManager_Script>._instance.robotToBikeSound();

        bikeComplete.SetActive(false);

        robotTransformation.transform.position = bikeComplete.transform.position;
        robotTransformation.transform.rotation = bikeComplete.transform.rotation;
        bikeComplete.SetActive(false);
        robotTransformation.SetActive(true);

        // The walking robot takes the bike's position and rotation so the swap happens in place; a
        // deactivated object's transform still keeps its last pose.
        MovingRobo.transform.position = bikeComplete.transform.position;
        MovingRobo.transform.rotation = bikeComplete.transform.rotation;

        robotTransformation.SetActive(false);

        Gameplay_Script_Handler._instance.isConvertedToBike = false;

        Gameplay_Script_Handler._instance.UpdateMiniMapTarget();        // Moving Mini Map target

        Gameplay_Script_Handler._instance.ActivateRobo();

        ToRoboButton.SetActive(false);
        ToBikeButton.SetActive(false);
    }

    public void transform_to_Bike()
    {
        Gameplay_Script_Handler._instance.CurrentCutSceneObj.SetActive(false);
        GenericSingleton<SoundManager_Script>._instance.robotToBikeSound();
        robotTransformation.transform.position = MovingRobo.transform.position;
        robotTransformation.transform.rotation = MovingRobo.transform.rotation;
        robotTransformation.SetActive(true);
        anim_RobotTransformation.CrossFade("RobotToBike");
        StartCoroutine(switch_to_bike());

        ToRoboButton.SetActive(false);
        ToBikeButton.SetActive(false);

        
    }

    IEnumerator switch_to_bike()
    {
        GenericSingleton<SoundManager_Script>._instance.robotToBikeSound();
        yield return new WaitForSeconds(1.5f);
        // The pose is read after the wait, so any movement of the model during the animation
        // carries over to the bike.
        bikeComplete.transform.position = robotTransformation.transform.position;
        bikeComplete.transform.rotation = robotTransformation.transform.rotation;
        robotTransformation.SetActive(false);

        bikeComplete.SetActive(true);

        // The flag changes only after the 1.5 s wait, so during the animation isConvertedToBike
        // still reads false.
        Gameplay_Script_Handler._instance.isConvertedToBike = true;

        Gameplay_Script_Handler._instance.UpdateMiniMapTarget();        // Moving Mini Map target

        Gameplay_Script_Handler._instance.ActivateBike();
    }
}
