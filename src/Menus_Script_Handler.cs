/*
 * Drives the main menu scene. Awake sets up the brand-specific privacy button art and link, the
 * about-us panel and the hint flag. Start then hands the menu sliders to the sound manager,
 * restores saved volumes and starts the loading overlay and ads. Button handlers switch between
 * the main menu and level selection panels, and inLevelSelection decides what Escape does in
 * Update. Level progress lives in the PlayerPrefs key unlockLevel: levelCheck reads it, and the
 * unlock-all purchase raises it through the purchase callbacks this class implements. SelectLevel
 * stores the chosen level in Selected_level before PlayLevel loads the gameplay scene.
 */
using System.Collections;
using System.Text;
using System.Collections.Generic;
using UnityEngine.Advertisements.Android;

using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System;

public class Menus_Script_Handler : MonoBehaviour, IGSSInAppPurchases
{
    /// <summary>
    /// Selects which branch of the Awake switch runs, through the inspector value of
    /// currentGameBrand.
    /// </summary>
    public enum Brand
    {
        VG,
        PELDERIX,
        TGP,
        TGF,
        WP
    }

    public Brand currentGameBrand;
    /// <summary>
    /// Filled only by the brand switch in Awake and opened by privacyPolicy; it stays null if no
    /// case matches.
    /// </summary>
    string privacyLink;

    public GameObject PlayButton;
    public GameObject inAppSheet;
    public GameObject RemoveAdsButton;
    public GameObject loadingScreenObject;
    public GameObject main_menu_screen;
    public GameObject level_selection;
    public GameObject unlockAllButton;
    public GameObject restore;

    public GameObject noAbout_US_MoreApps;

    public GameObject privacyPolicyButton;
    public Sprite PELDERIX_Sprite;
    public Sprite TG_Sprite;
    public Sprite TGF_Sprite;
    public Sprite WP_Sprite;
    public Sprite VG_Sprite;

    public GameObject aboutUs_Dialoug;
    public GameObject aboutUsButton;
    public string aboutUs_text;
    public Text aboutUs_Text_UI;

    public GameObject settings_Dialoug;

    public GameObject lowCheck;
    public GameObject mediumCheck;
    public GameObject highCheck;

    /// <summary>
    /// Level buttons in order, with index 0 for level 1. Each needs a Button component, a first
    /// child that is hidden once unlocked and a second child that is shown when selected.
    /// </summary>
    public GameObject[] level;

    /// <summary>
    /// Last value read from unlockLevel by levelCheck; it is a count of unlocked levels, not an
    /// index.
    /// </summary>
    public int playerPrefUnlockValue;
    Color aplhaValue;
    Image img;

    public GameObject levelDetails;
    /// <summary>
    /// Update reads this to decide what Escape does; playButton sets it and backButton clears it.
    /// </summary>
    public bool inLevelSelection = false;
    /// <summary>
    /// Awake copies this into the static Hint_Populate_Data.enableHints, so it applies to whatever
    /// reads that flag later.
    /// </summary>
    public bool enableHints_loadingScreen = false;
    public bool clearData = false;

    /// <summary>
    /// True only for the PELDERIX brand; it decides whether the about-us button or the alternative
    /// panel is shown.
    /// </summary>
    bool usingAboutUs_Dialoug;
    public PELDERIXInAppPurchases pelderixInApp;

    public Slider volumeSilder_ref;
    public Slider musicSilder_ref;

    private string fb_Link = "https://www.facebook.com/samplestudio";
    private string youTube_Link = "https://www.youtube.com/user/samplestudio";
    private string gPlus_Link = "https://plus.google.com/+SampleStudioChannel";
    private string twitterLink = "https://twitter.com/samplestudio";
	/// <summary>
	/// Indexed by level number, not by button index. Entry 0 is a placeholder, so level 1 reads
	/// entry 1 and the ten real objectives cover levels 1 to 10.
	/// </summary>
	public string[] levelObjectives = new string[]{"Dummy","There is the criminal in the Car.Chase the Blue Car and destroy it.",
													"Chase this Red Car.",
													"There is a murderer in the Green Car. Chase it down.",
													"Chase the Orange Car and Turn it to ashes.",
													"Look at that Red Car there are criminals in it. Chase it.",
													"2 terrrorists cars just entered the city. Save the City.",
													"Find a Red and Blue Car. Chase them.",
													"Chase the 2 cars. Make it quick.",
													"This is big. Chase the 3 Cars and save the bloodshed.",
													"It is reported that 5 cars with bombs are in the city chase them down."};

    void Awake()
    {
        // Runs before the brand setup so the level buttons already reflect saved progress, even
        // while the selection panel is hidden.
        level_selection_initaliztion();

        switch (currentGameBrand)
        {
            case Brand.PELDERIX:
                usingAboutUs_Dialoug = true;
                privacyPolicyButton.GetComponent<Image>().sprite = PELDERIX_Sprite;
                privacyPolicyButton.GetComponent<Image>().SetNativeSize();
                privacyLink = "http://brand-one.example/privacy-policy/";
                break;
            case Brand.TGP:
                usingAboutUs_Dialoug = false;
                privacyPolicyButton.GetComponent<Image>().sprite = TG_Sprite;
                privacyPolicyButton.GetComponent<Image>().SetNativeSize();
                privacyLink = "http://brand-two.example/privacy-policy/";
                break;
            case Brand.TGF:
                usingAboutUs_Dialoug = false;
                privacyPolicyButton.GetComponent<Image>().sprite = TGF_Sprite;
                privacyPolicyButton.GetComponent<Image>().SetNativeSize();
                privacyLink = "http://brand-three.example/privacy/";
                break;
            case Brand.VG:
                usingAboutUs_Dialoug = false;
                privacyPolicyButton.GetComponent<Image>().sprite = VG_Sprite;
                privacyPolicyButton.GetComponent<Image>().SetNativeSize();
                privacyLink = "http://brand-four.example/privacy-policy/";
                break;
            case Brand.WP:
                usingAboutUs_Dialoug = false;
                privacyPolicyButton.GetComponent<Image>().sprite = WP_Sprite;
                privacyPolicyButton.GetComponent<Image>().SetNativeSize();
                privacyLink = "http://brand-four.example/privacy-policy/";
                break;
            default:
                break;
        }

        // Resets the time scale so the scaled five-second wait in loadScreenDisplay actually
        // elapses.
        Time.timeScale = 1;
        if (enableHints_loadingScreen)
        {
            Hint_Populate_Data.enableHints = true;
        }
        else
        {
            Hint_Populate_Data.enableHints = false;
        }

        // Exactly one of the about-us button and the alternative panel ends up active.
        if (usingAboutUs_Dialoug)
        {
            aboutUs_Text_UI.text = aboutUs_text;
            aboutUsButton.SetActive(true);
            noAbout_US_MoreApps.SetActive(false);
        }
        else
        {
            noAbout_US_MoreApps.SetActive(true);
            aboutUsButton.SetActive(false);
        }
    }

    void Start()
    {
        // Requires the sound manager singleton to exist before the menu starts.
        SoundManager_Script._instance.playMusic_Sound(SoundManager_Script._instance.mmSound);

        // Gives the sound manager this scene's sliders; both saved volumes default to 1 when they
        // were never stored.
        SoundManager_Script._instance.volumeSilder = volumeSilder_ref;
        SoundManager_Script._instance.musicSilder = musicSilder_ref;

        SoundManager_Script._instance.set_AudioListinerVolume(PlayerPrefs.GetFloat("savedVolume", 1f));
        SoundManager_Script._instance.set_AudioListinerMusic(PlayerPrefs.GetFloat("savedMusicVolume", 1f));


        // The overlay stays up for five seconds while the banner request goes out.
        StartCoroutine(loadScreenDisplay());
        PlayerPrefs.SetInt("RemoveAds", 0);
        showMainMenuAds();

        // GetString returns an empty string for a missing key, so this branch runs only when a
        // value of "Yes" was stored earlier. The key is then deleted so the jump to level
        // selection happens once, and ChartBoastPart is set to 1.
        if (PlayerPrefs.GetString("Coming_From_GP").Equals("Yes"))
        {
            playButton();
            PlayerPrefs.DeleteKey("Coming_From_GP");
            PlayerPrefs.SetInt("ChartBoastPart", 1);
        }
    }

    public void privacyPolicy()
    {
        SoundManager_Script._instance.buttonClickSound();
        Application.OpenURL(privacyLink);
    }

    /// <summary>
    /// Shows All The Ads In Before Main Menu is Shown
    /// </summary>
    void showMainMenuAds()
    {
        ConsoliPELDERIXUtills.showAd(1);
        Debug.Log("Calling 1st ConsoliPELDERIXUtills.showAd = 1");
    }

    IEnumerator loadScreenDisplay()
    {
        Debug.Log("Banner Call Sent Now Show Ad = Banner");
        ConsoliPELDERIXUtills.showBanner();
        loadingScreenObject.SetActive(true);
        yield return new WaitForSeconds(5);
        loadingScreenObject.SetActive(false);
    }

    void Update()
    {
        // On the main menu Escape requests the exit ad; inside level selection it acts as the back
        // button instead.
        if (!inLevelSelection)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Debug.Log("Interstitial Call Sent Now Show Ad = AppExit Interstitial");
                ConsoliPELDERIXUtills.showExitAd();
            }
        }
        else if (Input.GetKeyDown(KeyCode.Escape))
        {
            backButton();
        }
    }

    /// <summary>
    /// Shows the about-us dialog when temp is true and hides it otherwise; the click sound plays in
    /// both cases.
    /// </summary>
    public void aboutUsDialoug(bool temp)
    {
        SoundManager_Script._instance.buttonClickSound();
        if (temp)
        {
            aboutUs_Dialoug.SetActive(true);
        }
        else if (!temp)
        {
            aboutUs_Dialoug.SetActive(false);
        }
    }

    /// <summary>
    /// Settings the dialoug.
    /// </summary>
    /// <param name="temp">If set to <c>true</c> temp.</param>
    public void settingsDialoug(bool temp)
    {
        SoundManager_Script._instance.buttonClickSound();
        if (temp)
        {
            settings_Dialoug.SetActive(true);
        }
        else if (!temp)
        {
            settings_Dialoug.SetActive(false);
        }
    }

    /// <summary>
    /// Button to Rate US
    /// </summary>
    public void rateUSButton()
    {
        SoundManager_Script._instance.buttonClickSound();
        ConsoliAds.Instance.LogScreen("User Rated from Main Menu Button");
        Application.OpenURL(ConsoliAds.Instance.RateUsURL());
    }

    /// <summary>
    /// Button To move From No Ads Sheet to More Aps Page
    /// </summary>
    public void moreAppsButton()
    {
        SoundManager_Script._instance.buttonClickSound();
        ConsoliAds.Instance.LogScreen("User Rated from Main Menu Button");
        Application.OpenURL(ConsoliAds.Instance.MoreFunURL());
    }

    /// <summary>
    /// Button For Social Media Tab
    /// </summary>
    public void visitFacebook()
    {
        SoundManager_Script._instance.buttonClickSound();
        Application.OpenURL(fb_Link);
    }

    /// <summary>
    /// Button For Social Media Tab
    /// </summary>
    public void visitYoutube()
    {
        SoundManager_Script._instance.buttonClickSound();
        Application.OpenURL(youTube_Link);
    }

    /// <summary>
    /// Button For Social Media Tab
    /// </summary>
    public void visitTwitter()
    {
        SoundManager_Script._instance.buttonClickSound();
        Application.OpenURL(twitterLink);
    }

    /// <summary>
    /// Button For Social Media Tab
    /// </summary>
    public void visitGooglePlus()
    {
        Application.OpenURL(gPlus_Link);
    }

    /// <summary>
    /// This Event Gets Fired If Purchase Was Successfull
    /// Remember To Execute your function On Successful Purchase
    /// </summary>
    /// <param name="Id">Identifier.</param>
    public void PurchaseSuccessful(string Id)
    {
        SoundManager_Script._instance.buttonClickSound();

        // SKUS index 0 is treated as remove ads and index 1 as unlock all. Both checks run, so an
        // id that matches neither changes nothing.
        if (Id.Equals(pelderixInApp.SKUS[0].ID))
        {
            ConsoliPELDERIXUtills.logScreen("Remove Ads In Apps Purchased Successfully");
            ConsoliPELDERIXUtills.removeAds();
            RemoveAdsButton.SetActive(false);
        }
        if (Id.Equals(pelderixInApp.SKUS[1].ID))
        {
            ConsoliPELDERIXUtills.logScreen("Unlock All(Levels) In Apps Purchased Successfully");
            // Writing level.Length marks every level unlocked. Re-running the initialisation then
            // hides the unlock-all button and enables every level button.
            PlayerPrefs.SetInt("unlockLevel", level.Length);
            level_selection_initaliztion();
        }
    }

    /// <summary>
    /// Button To remove Ads
    /// </summary>
    public void RemoveAdsButtonPressed()
    {
        SoundManager_Script._instance.buttonClickSound();
        handlerIAPItem(pelderixInApp.SKUS[0].ID);
    }

    /// <summary>
    /// This Function Will Beging Purchase Process
    /// </summary>
    /// <param name="id">Identifier.</param>
    public void handlerIAPItem(string id)
    {
        // Starts the store flow with this object as listener; the result comes back later through
        // PurchaseSuccessful or PurchaseCanceled.
        PELDERIXInAppPurchases.PurchaseItem(id, this);
    }

    /// <summary>
    /// To Start PlayingGame
    /// </summary>
    public void playButton()
    {
        SoundManager_Script._instance.buttonClickSound();
        main_menu_screen.SetActive(false);
        level_selection.SetActive(true);
        inLevelSelection = true;
        // Refreshes the buttons each time the panel opens, so progress saved since Awake is shown.
        level_selection_initaliztion();
    }

    /// <summary>
    /// Changes the quality settings.
    /// </summary>
    /// <param name="temp">Temp.</param>
    public void changeQuality_Settings(int temp)
    {
        SoundManager_Script._instance.buttonClickSound();
        // Menu choices 1, 2 and 3 map to quality levels 1, 3 and 5, and passing false to
        // SetQualityLevel skips the expensive changes when switching. Any other value changes
        // nothing, not even the check marks.
        switch (temp)
        {
            case 1:
                QualitySettings.SetQualityLevel(1, false);
                QualitySettings.vSyncCount = 0;
                QualitySettings.antiAliasing = 0;
                lowCheck.SetActive(true);
                mediumCheck.SetActive(false);
                highCheck.SetActive(false);
                break;
            case 2:
                QualitySettings.SetQualityLevel(3, false);
                QualitySettings.vSyncCount = 0;
                QualitySettings.antiAliasing = 0;
                lowCheck.SetActive(false);
                mediumCheck.SetActive(true);
                highCheck.SetActive(false);
                break;
            case 3:
                QualitySettings.SetQualityLevel(5, false);
                QualitySettings.vSyncCount = 0;
                QualitySettings.antiAliasing = 1;
                lowCheck.SetActive(false);
                mediumCheck.SetActive(false);
                highCheck.SetActive(true);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Initaliztions UI Levels In to respective States
    /// </summary>
    public void level_selection_initaliztion()
    {
        Time.timeScale = 1;
        // GetInt defaults to 0 here, so with no saved progress the unlock-all button stays
        // visible.
        if (PlayerPrefs.GetInt("unlockLevel") >= level.Length)
        {
            unlockAllButton.SetActive(false);
        }
        ConsoliAds.Instance.LogScreen("Showing : " + Application.loadedLevelName);
        levelCheck();
    }

    /// <summary>
    /// Checks the level locked or unlocked.
    /// </summary>
    public void levelCheck()
    {
        // Defaults to 1, so level 1 is always playable. With unlockLevel 3, buttons 0 to 2 become
        // interactable and their first child is hidden; later buttons keep the state the scene
        // gave them.
        playerPrefUnlockValue = PlayerPrefs.GetInt("unlockLevel", 1);
        for (int a = 0; a < playerPrefUnlockValue; a++)
        {
            level[a].GetComponent<Button>().interactable = true;
            level[a].transform.GetChild(0).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Plays the level.
    /// </summary>
    public void PlayLevel()
    {
        SoundManager_Script._instance.buttonClickSound();
        loadingScreenObject.SetActive(true);
        // Always loads the scene Level1, whatever level was picked; the choice reaches it through
        // the Selected_level key that SelectLevel writes.
        Application.LoadLevel("Level1");
    }

    public void SelectLevel(int LevelNumber)
    {
        SoundManager_Script._instance.buttonClickSound();
        // Clears the second child of every button first, so only the chosen one stays marked.
        // LevelNumber is 1-based, so choosing 4 marks level[3].
        for (int a = 0; a < level.Length; a++)
        {
            level[a].transform.GetChild(1).gameObject.SetActive(false);
        }
        level[LevelNumber - 1].transform.GetChild(1).gameObject.SetActive(true);
        levelDetailsCheck(LevelNumber);
        PlayerPrefs.SetInt("Selected_level", LevelNumber);
    }

    /// <summary>
    /// Levels the details check.
    /// </summary>
    /// <param name="levelNumber">Level number.</param>
    void levelDetailsCheck(int levelNumber)
    {
        levelDetails.SetActive(true);
        // The first child gets the title, such as "Level 4", and the second child gets
        // levelObjectives[4].
        levelDetails.transform.GetChild(0).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Level " + (levelNumber).ToString();
        levelDetails.transform.GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = levelObjectives[levelNumber];
    }

    /// <summary>
    /// Back button From Level Selection to Main Menu
    /// </summary>
    public void backButton()
    {
        SoundManager_Script._instance.buttonClickSound();
        main_menu_screen.SetActive(true);
        level_selection.SetActive(false);
        inLevelSelection = false;
        // Going back to the main menu requests the menu ad again, just as Start does.
        showMainMenuAds();
    }

    /// <summary>
    /// Unlock all button pressed.
    /// </summary>
    public void unlockAllButtonPressed()
    {
        SoundManager_Script._instance.buttonClickSound();
        handlerIAPItem(pelderixInApp.SKUS[1].ID);
    }

    /// <summary>
    /// This Method Will Get Called If Puchase is Cancelled
    /// </summary>
    /// <param name="Id">Identifier.</param>
    public void PurchaseCanceled(string Id)
    {
        // The two SKU checks only choose the log message; the in-app sheet is hidden for any
        // cancelled id.
        if (pelderixInApp.SKUS[0].ID.Equals(Id))
        {
            Debug.Log("######################## Remove Ads InApp Canceled ###########################");
        }
        if (pelderixInApp.SKUS[1].ID.Equals(Id))
        {
            Debug.Log("######################## Unlock All(Levels) InApp Canceled ###########################");
        }
        inAppSheet.SetActive(false);
    }
}
