/*
 * Runs a gameplay scene as a hub that other scripts reach through the static _instance. Awake
 * reads the selected and unlocked levels from PlayerPrefs, activates that level's object and shows
 * a two-second loading screen, after which the objective dialog opens; pressing OK closes it, sets
 * the timer flag per level and briefly hides the buttons. The player swaps between robot and bike
 * forms, which switches objects, cameras, controls and the minimap target. Pause, fail and
 * complete all freeze play by setting Time.timeScale almost to zero, and
 * level_complete_or_fail_event lets only the first of fail or complete run its end sequence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
public class Gameplay_Script_Handler : MonoBehaviour
{
	public GameObject bikeSounds;
    /// <summary>
    /// Assigned in Awake, which Unity runs before any Start in the scene, so LevelHandler.Start can
    /// already use it.
    /// </summary>
    public static Gameplay_Script_Handler _instance;
    public bool is_loadingComplete = false;
    //DIALOUGE BOX
    public GameObject objective_dailoug;
    public string[] objectiveText;
    public bool isConvertedToBike = false;

    public GameObject MapOject;
    public GameObject gp_1, gp_2, gp_3, gp_4;
    public GameObject switchImage;
    //LOADING SCREEN
    public GameObject loadingScreenObject;
    //PAUSE DIALOUGE
    public GameObject pause_dailoug;
    //FAIL DIALOUGE BOX
    public GameObject level_fail, level_complete;
    //TOTAL LEVEL
    public GameObject[] totalLevels;

    //SOUND MANAGER
    public GameObject SoundManager;

    /// <summary>
    /// Set by whichever of fail or complete runs first, so the other's sound, dialog and ad are
    /// skipped.
    /// </summary>
    public bool level_complete_or_fail_event = false;
    //AD CONTROLLING
    public bool displayAdsOnce = false;

    /// <summary>
    /// Setting either in the Inspector makes Update open the matching dialog on the next frame and
    /// clear the flag.
    /// </summary>
    public bool level_complete_test = false, level_fail_test = false;

    //RATE US
    public GameObject rate_us_dialoug;
    //SELECTED LEVEL
    public int selectedLevel_Prefs;
    public int unlockedLevel_Prefs;

    public bool IsFiring = false;

    public GameObject Robo;
    public GameObject Bike;
    public GameObject RoboMoving;
    public GameObject RoboCamera;
    public GameObject BikeCamera;
    public GameObject CurrentActiveCamera;
    public GameObject ConvertToRoboButtonObj;
    public GameObject ConvertToBikeButtonObj;
    public GameObject CurrentCutSceneObj;
    public Text descriptions;
    public GameObject CriminalLvl1;

    public GameObject[] CheckPointsArray;
    public GameObject[] CheckPointsArrayLvl4;
    public GameObject[] CheckPointsArrayLvl9;

    public int CurrentCheckpointActiveLvl4;
    public int CurrentCheckpointActiveLvl9;
    public int CurrentCheckpointActive;

    public GameObject[] CheckPointsArrayLvl7;

    public int CurrentCheckpointActiveLvl7;
    public GameObject joystickControls;

    public GameObject Lvl4OppBike1;
    public GameObject Lvl4OppBike2;

    public GameObject FronConeBike;
    public GameObject FrontConeBikeOpponent1;
    public GameObject FrontConeBikeOpponent2;

    public GameObject RoboCameraMoving;

    public GameObject FinalLvl1;

    void Awake()
    {
		bikeSounds.SetActive(false);
        _instance = this;
		_instance.hide_all_game_play_buttons();
        SoundManager_Script._instance.playMusic_Sound(SoundManager_Script._instance.gpSound);
        // Both default to 1 when the keys have never been written.
        selectedLevel_Prefs = PlayerPrefs.GetInt("Selected_level", 1);
        unlockedLevel_Prefs = PlayerPrefs.GetInt("unlockLevel", 1);
        Time.timeScale = 1;
        //HIDE BANNER NOW
        PlayerPrefs.SetInt("ChartBoastPart", 1);
        Debug.Log("Hide Banner and Log Screen Event Call Sent");
        ConsoliPELDERIXUtills.logScreen("User started playing : " + selectedLevel_Prefs);
        ConsoliPELDERIXUtills.hideBanner();

        // Levels are numbered from 1, so level N's object is totalLevels[N - 1].
        if (selectedLevel_Prefs <= totalLevels.Length)
        {
            loadNextLevel(selectedLevel_Prefs);
        }
        // When the loading coroutine ends, it also opens the objective dialog.
        StartCoroutine(loadScreenDisplay());


        // isConvertedToBike is still false here, so the minimap follows Robo until a form is
        // activated.
        UpdateMiniMapTarget();
        ConvertToRoboButtonObj.SetActive(false);
        ConvertToBikeButtonObj.SetActive(false);
    }

    public void UpdateMiniMapTarget()
    {
        if (isConvertedToBike)
        {
            MapOject.GetComponent<bl_MiniMap>().m_Target = Bike;
        }
        else
        {
            MapOject.GetComponent<bl_MiniMap>().m_Target = Robo;
        }
    }

    /// <summary>
    /// Shows the overlay fully opaque at once, then fades it out over two seconds; the true
    /// argument makes the fade ignore Time.timeScale.
    /// </summary>
    public void switchBlack()
    {
        switchImage.SetActive(true);
        switchImage.GetComponent<Image>().CrossFadeAlpha(1, 0f, true);
        switchImage.GetComponent<Image>().CrossFadeAlpha(0, 2, true);
    }
    public void ConvertOppoBike1ToRobo()
    {
        Lvl4OppBike1.GetComponent<RobotTransformation>().transform_to_Robot();
    }
    public void ConvertOppoBike2ToRobo()
    {
        Lvl4OppBike1.GetComponent<RobotTransformation>().transform_to_Bike();
    }

    public void ConvertOppoBike2ToBike()
    {
        Lvl4OppBike2.GetComponent<RobotTransformation>().transform_to_Robot();
    }
    public void ConvertOppoRobo2ToBike()
    {
        Lvl4OppBike2.GetComponent<RobotTransformation>().transform_to_Bike();
    }
    public void FireButtonCallback()
    {
    }

    //DISABLING LOADING SCREEN AFTER 2 SEC.

    private IEnumerator loadScreenDisplay()
    {
        loadingScreenObject.SetActive(true);
        yield return new WaitForSeconds(2f);
        loadingScreenObject.SetActive(false);
        is_loadingComplete = true;
        initializeObjective_Text();
    }
    /// <summary>
    /// Shows the standing robot with its camera and the joystick, hides the bike and gp_3, then
    /// after two seconds ActivateRoboMoving swaps in the moving robot and its camera.
    /// </summary>
    public void ActivateRobo()
    {
        BikeCamera.SetActive(false);
        RoboCamera.SetActive(true);

        Bike.SetActive(false);
        Robo.SetActive(true);

        CurrentActiveCamera = RoboCamera;
        isConvertedToBike = false;

        UpdateMiniMapTarget();       

        gp_3.SetActive(false);
        joystickControls.SetActive(true);

        StartCoroutine(ActivateRoboMoving());  

    }

    IEnumerator ActivateRoboMoving()
    {
        yield return new WaitForSeconds(2);

        Robo.SetActive(false);
        RoboMoving.SetActive(true);

        RoboCamera.SetActive(false);
        RoboCameraMoving.SetActive(true);
    }
    /// <summary>
    /// Also hides the moving robot and both robot cameras, so it undoes ActivateRobo whether or not
    /// the delayed swap has happened.
    /// </summary>
    public void ActivateBike()
    {
        BikeCamera.SetActive(true);
        RoboCamera.SetActive(false);
        RoboCameraMoving.SetActive(false);

        Bike.SetActive(true);
        Robo.SetActive(false);
        RoboMoving.SetActive(false);

        CurrentActiveCamera = BikeCamera;
        isConvertedToBike = true;

        UpdateMiniMapTarget();

        gp_3.SetActive(true);
        joystickControls.SetActive(false);
    }

    /// <summary>
    /// Text stays six seconds; a later call within that time replaces it, but the earlier timer
    /// still clears and hides it.
    /// </summary>
    public void ShowDescription(string text)
    {
        StartCoroutine(ShowDescription_Delayed(text));
    }

    IEnumerator ShowDescription_Delayed(string txt)
    {
        descriptions.gameObject.SetActive(true);
        descriptions.text = txt;
        yield return new WaitForSeconds(6f);
        descriptions.text = string.Empty;
        descriptions.gameObject.SetActive(false);
    }
    //INITIALIZE OBJECTIVE TEXT
    public void initializeObjective_Text()
    {
        // Level N uses objectiveText[N - 1]; with no entry the dialog opens with whatever text it
        // already holds.
        if (objectiveText.Length >= selectedLevel_Prefs)
        {
            objective_text(objectiveText[selectedLevel_Prefs - 1]);
        }
        objective_dailoug.SetActive(true);
    }

    //TIME OVER
    public void timeOver()
    {
        level_fail_dailoug();
    }
    // Update is called once per frame
    void Update()
    {
        // In Unity, Escape is also the Android back button, so back pauses the game.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pause_game_play();
        }
        if (level_complete_test)
        {
            level_complete_test = false;
            level_complete_dailoug();
        }
        if (level_fail_test)
        {
            level_fail_test = false;
            level_fail_dailoug();
        }
    }

    public void rateUSButton()
    {
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
        }
        ConsoliAds.Instance.LogScreen("User Rated from Gameplay");
        Application.OpenURL(ConsoliAds.Instance.RateUsURL());
    }

    //HIDE ALL GAME-PLAY BUTTONS

    public void hide_all_game_play_buttons()
    {
        gp_1.SetActive(false); gp_2.SetActive(false); gp_3.SetActive(false); gp_4.SetActive(false);
    }

    //SHOW ALL GAME PLAY BUTTONS

    public void show_all_game_play_buttons()
    {
        gp_1.SetActive(true); gp_2.SetActive(true); gp_3.SetActive(true); gp_4.SetActive(true);
    }

    void objective_text(string temp)
    {
        // The dialog's text is on the first child of its first child, so this lookup depends on
        // that hierarchy.
        objective_dailoug.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = temp;
    }

    public void Ok_dailoug_pressed()
    {
        objective_dailoug.SetActive(false);
        SoundManager_Script._instance.buttonClickSound();

        // Buttons stay hidden for two seconds after the dialog closes, then all four are shown.
        StartCoroutine(disable_game_play_buttons_on_start(2));

        // Stop is first set false as the default, then set per level: levels 1 and 4 set it true
        // and hide gp_4's parent, levels 2 and 3 show that parent, and higher levels keep the
        // default.
        gameObject.GetComponent<TimeScript>().Stop = false;
        CurrentCutSceneObj.SetActive(false);

        if (selectedLevel_Prefs == 1)
        {
            gameObject.GetComponent<TimeScript>().Stop = true;
            gp_4.transform.parent.gameObject.SetActive(false);
        }
        if (selectedLevel_Prefs == 2)
        {
            gp_4.transform.parent.gameObject.SetActive(true);
            gameObject.GetComponent<TimeScript>().Stop = false;
        }
        if (selectedLevel_Prefs == 3)
        {
            gp_4.transform.parent.gameObject.SetActive(true);
            gameObject.GetComponent<TimeScript>().Stop = false;
        }
        if (selectedLevel_Prefs == 4)
        {
            gameObject.GetComponent<TimeScript>().Stop = true;
            gp_4.transform.parent.gameObject.SetActive(false);
            StartCoroutine(Level4Race());
        }

    }

    /// <summary>
    /// After one second it counts 3, 2, 1 and "Go !" at two-second steps, then enables both
    /// opponents' spline movers, so the race starts about nine seconds after OK.
    /// </summary>
    IEnumerator Level4Race()
    {
        yield return new WaitForSeconds(1f);
        descriptions.gameObject.SetActive(true);
        descriptions.text = "3";
        yield return new WaitForSeconds(2f);
        descriptions.gameObject.SetActive(true);
        descriptions.text = "2";
        yield return new WaitForSeconds(2f);
        descriptions.gameObject.SetActive(true);
        descriptions.text = "1";
        yield return new WaitForSeconds(2f);
        descriptions.gameObject.SetActive(true);
        descriptions.text = "Go !";
        yield return new WaitForSeconds(2f);
        descriptions.text = string.Empty;
        descriptions.gameObject.SetActive(false);

        Lvl4OppBike1.GetComponent<SWS.splineMove>().enabled = true;
        Lvl4OppBike2.GetComponent<SWS.splineMove>().enabled = true;
    }
    public void stopTimer()
    {

        gameObject.GetComponent<TimeScript>().Stop = false;
    }

    IEnumerator disable_game_play_buttons_on_start(float disable_time)
    {
        hide_all_game_play_buttons();
        yield return new WaitForSeconds(disable_time);
        show_all_game_play_buttons();
    }
    /// <summary>
    /// LevelHandler.Start passes its total_Time here.
    /// </summary>
    public void set_TimerVal(float val)
    {
        gameObject.GetComponent<TimeScript>().TimerVal = val;
    }

    public void pause_game_play()
    {
		bikeSounds.SetActive(false);
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
            SoundManager_Script._instance.gp_Sound_Stop();
        }
        hide_all_game_play_buttons();
        pause_dailoug.SetActive(true);

        ConsoliPELDERIXUtills.showAd(3);

        // A tiny positive scale leaves time almost frozen behind the pause dialog;
        // resume_game_play sets it back to 1.
        Time.timeScale = 0.0000001f;
    }

    public void resume_game_play()
    {
		bikeSounds.SetActive(true);
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
            SoundManager_Script._instance.gp_Sound_Resume();
        }
        show_all_game_play_buttons();
        Time.timeScale = 1;
        pause_dailoug.SetActive(false);

       
    }

    public void restart_game_play()
    {
        // Time.timeScale carries over into the loaded scene, so it is reset to 1 before reloading,
        // as home does too.
        Time.timeScale = 1;
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
        }
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void home()
    {
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
        }
        Time.timeScale = 1;
        SceneManager.LoadScene(1);
    }

    /// <summary>
    /// Closing the rate prompt opens the level-complete dialog it had taken the place of.
    /// </summary>
    public void not_now_rate()
    {
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
        }
        rate_us_dialoug.SetActive(false);
        level_complete.SetActive(true);
    }

    public void level_fail_dailoug()
    {
		bikeSounds.SetActive(false);
        // The checks and the whole end sequence run only if the level has not already failed or
        // completed.
        if (!level_complete_or_fail_event)
        {       
            ConsoliPELDERIXUtills.logScreen("User Failed LevelNo : " + selectedLevel_Prefs);
                level_complete_or_fail_event = true;
                if (SoundManager_Script._instance != null)
                {
                    SoundManager_Script._instance.gp_Sound_Stop();
                    SoundManager_Script._instance.levelFail_Or_CompleteSound(SoundManager_Script._instance.levelFail);
                }

                hide_all_game_play_buttons();
                Handheld.Vibrate();
                Time.timeScale = 0.0000001f;
                level_fail.SetActive(true);
                showAds();
        }
    }

    public void level_complete_dailoug()
    {
		bikeSounds.SetActive(false);
        // Bike sound and buttons are hidden even when the end sequence has already run.
        hide_all_game_play_buttons();
        if (!level_complete_or_fail_event)
        {
            level_complete_or_fail_event = true;
                ConsoliPELDERIXUtills.logScreen("User Completed LevelNo : " + selectedLevel_Prefs);

                // Unlocks the next level only when the level just beaten is the highest unlocked,
                // so replaying older levels unlocks nothing, and only when there is a next level.
                if (PlayerPrefs.GetInt("Selected_level", 1) == PlayerPrefs.GetInt("unlockLevel", 1) && PlayerPrefs.GetInt("unlockLevel", 1) < totalLevels.Length)
                {
                    PlayerPrefs.SetInt("unlockLevel", PlayerPrefs.GetInt("unlockLevel", 1) + 1);
                    unlockedLevel_Prefs = PlayerPrefs.GetInt("unlockLevel", 1);
                }
                Handheld.Vibrate();
                if (SoundManager_Script._instance != null)
                {
                    SoundManager_Script._instance.gp_Sound_Stop();
                    SoundManager_Script._instance.levelFail_Or_CompleteSound(SoundManager_Script._instance.levelComplete);
                }
                hide_all_game_play_buttons();
                Time.timeScale = 0.0000001f;

                // On levels 3, 6, 9 and so on, the rate prompt replaces the complete dialog until
                // the stored flag is set; e.g. finishing level 6 before ever seeing it shows the
                // prompt, and not_now_rate then opens level_complete.
                if (PlayerPrefs.GetInt("Selected_level", 1) % 3 == 0 && PlayerPrefs.GetInt("rateDialoug_show") != 1)
                {
                    PlayerPrefs.SetInt("rateDialoug_show", 1);
                    rate_us_dialoug.SetActive(true);
                }
                else
                {
                    rate_us_dialoug.SetActive(false);
                    level_complete.SetActive(true);
                }
                showAds();
        }

    }

    public void next_button_pressed()
    {
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
            SoundManager_Script._instance.Stop_levelFail_Or_CompleteSound();
        }
        // Before the last level, Selected_level is raised by one and the scene reloads on the next
        // level; on the last level it goes home instead. E.g. with 10 levels, finishing 9 loads 10
        // and finishing 10 loads scene 1.
        if (selectedLevel_Prefs < totalLevels.Length)
        {
            PlayerPrefs.SetInt("Selected_level", PlayerPrefs.GetInt("Selected_level", 1) + 1);
            selectedLevel_Prefs = PlayerPrefs.GetInt("Selected_level", 1);
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        }
        else
        {
            PlayerPrefs.SetString("Coming_From_GP", "Yes");
            PlayerPrefs.SetInt("ChartBoastPart", 0);
            SceneManager.LoadScene(1);
        }
    }
    //LOAD THE SELECTED LEVEL
    void loadNextLevel(int levelNumber)
    {
        // Expects levelNumber from 1 to totalLevels.Length; Awake checks only the upper bound.
        totalLevels[levelNumber - 1].SetActive(true);
    }

    //SHOW AD LOGIC
    void showAds()
    {

        // One end-of-level ad per scene load; restart and next reload the scene, which resets the
        // flag.
        if (!displayAdsOnce)
        {
           
            displayAdsOnce = true;
                PlayerPrefs.SetInt("ChartBoastPart", 1);
                Debug.Log("Interstitial Call Sent Now Show Ad = Gameplay(Fail/Complete) Interstitial");
                ConsoliPELDERIXUtills.showAd(2);
        }

    }

}
