/*
 * Sets up the gameplay hub for the level it belongs to and counts the enemy cars that must be
 * wrecked. Start gives the hub this level's cutscene object and time limit. It may play the
 * cutscene, then switches the player to bike form, with extra steps on levels 2 and 10. Each
 * wrecked EnemyCarAI calls OnCarDestroy, and the level completes when the count reaches zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelHandler : MonoBehaviour
{

   
    public Transform bikePos;
    public GameObject bikeObjectComplete;

    /// <summary>
    /// Cars that must be destroyed; each call to OnCarDestroy lowers it by one.
    /// </summary>
    public int total_cars = 1;
    public float total_Time = 90f;
    public bool robot_OnStart;
    public bool cutscene_bool = false;
    public GameObject cutsceneGameObject;
    public GameObject robotforcutscene;

    public int Current_Level;

    void Start()
    {
        Gameplay_Script_Handler._instance.CurrentCutSceneObj = cutsceneGameObject;
        Gameplay_Script_Handler._instance.set_TimerVal(total_Time);
        if (cutscene_bool)
        {
            StartCoroutine(start_Cutscene());

        }
        Current_Level = Gameplay_Script_Handler._instance.selectedLevel_Prefs;
        if (Current_Level==1)
        {

            Gameplay_Script_Handler._instance.ActivateBike();
            Gameplay_Script_Handler._instance.FronConeBike.SetActive(false);
        }
        if (Current_Level == 2)
        {
            Gameplay_Script_Handler._instance.ActivateBike();
            Gameplay_Script_Handler._instance.joystickControls.SetActive(false);
            Gameplay_Script_Handler._instance.FronConeBike.SetActive(true);
        }
        if (Current_Level == 3)
        {
            Gameplay_Script_Handler._instance.ActivateBike();
        }
        if (Current_Level == 4)
        {
            Gameplay_Script_Handler._instance.ActivateBike();
        }
        if (Current_Level == 5)
        {
            Gameplay_Script_Handler._instance.ActivateBike();
        }
        if (Current_Level == 6)
        {
            Gameplay_Script_Handler._instance.ActivateBike();
        }
        if (Current_Level == 7)
        {
            Gameplay_Script_Handler._instance.ActivateBike();
        }
        if (Current_Level == 8)
        {
            Gameplay_Script_Handler._instance.ActivateBike();
        }
        if (Current_Level == 9)
        {
            Gameplay_Script_Handler._instance.ActivateBike();
        }
        if (Current_Level == 10)
        {
            Gameplay_Script_Handler._instance.ActivateBike();
            // Level 10 starts the bike at bikePos instead of its scene position.
            Gameplay_Script_Handler._instance.Bike.transform.position = bikePos.position;
        }
    }
    public void OnCarDestroy()
    {
        total_cars--;
        // E.g. with total_cars 2, the first wreck shows the buttons hidden by its death sequence
        // again, and the second stops the timer and completes the level.
        if (total_cars == 0)
        {
            Gameplay_Script_Handler._instance.stopTimer();
            Gameplay_Script_Handler._instance.level_complete_dailoug();
        }
        else
        {
            Gameplay_Script_Handler._instance.show_all_game_play_buttons();
        }
    }

    

    /// <summary>
    /// After three seconds it fades in from black over the cut, hides the cutscene and opens the
    /// objective dialog.
    /// </summary>
    IEnumerator start_Cutscene()
    {
        cutsceneGameObject.SetActive(true);
        Debug.Log("StartCutScene");
        yield return new WaitForSeconds(3f);
        Gameplay_Script_Handler._instance.switchBlack();
        cutsceneGameObject.SetActive(false);
        Gameplay_Script_Handler._instance.initializeObjective_Text();
        Gameplay_Script_Handler._instance.CurrentCutSceneObj = cutsceneGameObject;
    }
}
