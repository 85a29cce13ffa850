/*
 * Drives the main menu through the static Play helpers. Each test opens the menu with Start or
 * Menu, then feeds Run text commands (wait, tap, key, slide, call). It checks which named objects
 * are active, what components hold, what PlayerPrefs stores and which calls appear in Host.Log.
 * Run also asserts Host.errors is empty, so any script that throws during a step fails the test.
 * The engine state is static and shared, so every test begins by calling Start or Menu.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MenuTests
{
    // Job 2
    [Fact]
    public void MenuStart_SetsTheBrandLoadingAdsMusicAndSavedVolumes()
    {
        Start();
        // The volume is saved after Start but before the first wait, and the listener and slider
        // still expect 0.5, so the menu reads it during its first frames. No music value is set
        // here, so the music and its slider are expected at 1.
        PlayerPrefs.SetFloat("savedVolume", 0.5f);
        Run("wait 0.04");
        Assert.Equal("PELDERIX", Get<Image>("PrivacyPolicy").sprite.name);
        Assert.True(On("AboutUs") && !On("MoreAppsGroup") && On("LoadingScreen"));
        Assert.True(Logged("ConsoliPELDERIXUtills.showBanner") && Logged("ConsoliPELDERIXUtills.showAd 1"));
        AudioSource music = Get<AudioSource>("Music");
        Assert.True(music.isPlaying && music.clip.name == "MenuMusic");
        Assert.Equal(new[] { 0.5f, 0.5f, 1, 1 }, new[] { AudioListener.volume, Get<Slider>("SoundVolume").value, music.volume, Get<Slider>("MusicVolume").value });
        // At about 4.94 seconds the loading screen is still on, and by about 5.06 seconds it is
        // gone.
        Run("wait 4.9");
        Assert.True(On("LoadingScreen"));
        Run("wait 0.12");
        Assert.False(On("LoadingScreen"));
    }

    [Fact]
    public void MenuStart_EachOtherBrandHasItsPrivacyAddressAndTheMoreAppsGroup()
    {
        // The last two brands share one privacy address. Each pass calls Menu with that brand
        // before tapping.
        foreach (string[] brand in new[] { new[] { "TGP", "http://brand-two.example/privacy-policy/" }, new[] { "TGF", "http://brand-three.example/privacy/" },
            new[] { "VG", "http://brand-four.example/privacy-policy/" }, new[] { "WP", "http://brand-four.example/privacy-policy/" } })
        {
            Menu(1, brand[0]);
            Run("tap PrivacyPolicy");
            Assert.True(Logged("Application.OpenURL " + brand[1]));
            Assert.Equal(brand[0], Get<Image>("PrivacyPolicy").sprite.name);
            // Unlike the default brand in the first test, these brands show MoreAppsGroup and hide
            // AboutUs.
            Assert.True(On("MoreAppsGroup") && !On("AboutUs"));
        }
    }

    // Job 3, with two hints, which must take turns, and with one.
    [Fact]
    public void LoadingHints_ChangeEveryTwoSecondsNeverTheSameTwiceRunning()
    {
        Start();
        Run("wait 0.02");
        // The list is replaced after the first frames, and the next wait lets the hint show an
        // entry from it.
        Get<Hint_Populate_Data>("Hint").hint_data = new[] { "A", "B" };
        Run("wait 0.02");
        Text hint = Get<Text>("Hint");
        string first = hint.text;
        Assert.StartsWith("Hint: ", first);
        // The hint is unchanged at about 1.94 seconds and changed at about 2.14. Two seconds later
        // it is the first one again, because two hints that never repeat must alternate.
        Run("wait 1.9");
        Assert.Equal(first, hint.text);
        Run("wait 0.2");
        Assert.NotEqual(first, hint.text);
        Run("wait 2");
        Assert.Equal(first, hint.text);
        // A single hint is shown again rather than picked over and over.
        Start();
        Run("wait 0.02");
        Get<Hint_Populate_Data>("Hint").hint_data = new[] { "C" };
        Run("wait 2.1");
        Assert.Equal("Hint: C", Get<Text>("Hint").text);
    }

    // Job 4
    [Fact]
    public void LevelSelection_OpensTheLevelsUpToTheSavedOneAndGoesBack()
    {
        Menu(3);
        Run("tap Play", "tap Level4");
        Assert.True(Get<Button>("Level3").interactable && !On("Lock3") && On("UnlockAll"));
        Assert.True(!Get<Button>("Level4").interactable && On("Lock4") && !On("LevelDetails"));
        // The log is cleared so that the showAd seen below comes from going back, not from the
        // menu start, which also logs it.
        Host.Log.Clear();
        Run("key Escape", "wait 0.02");
        Assert.True(On("MainMenu") && !On("LevelSelection") && Logged("ConsoliPELDERIXUtills.showAd 1"));
        // A second Escape, pressed on the main menu itself, logs the exit ad instead.
        Run("key Escape", "wait 0.02");
        Assert.True(Logged("ConsoliPELDERIXUtills.showExitAd"));
        Run("tap Play", "tap Back");
        Assert.True(On("MainMenu"));
    }

    [Fact]
    public void LevelSelection_NewInstallOpensLevelOneAndAllOpenHideUnlockAll()
    {
        Start();
        Run("wait 0.04", "tap Play");
        Assert.True(Get<Button>("Level1").interactable && !Get<Button>("Level2").interactable);
        Menu(10);
        Run("tap Play");
        Assert.True(Get<Button>("Level10").interactable && !On("UnlockAll"));
    }

    // Job 5
    [Fact]
    public void ChooseLevel_MarksItShowsItsDetailsSavesItAndPlays()
    {
        Menu(3);
        // Waiting 5.1 seconds outlasts the loading screen. Tapping Level2 and then Level3 checks
        // that the selection moves rather than adds.
        Run("wait 5.1", "tap Play", "tap Level2", "tap Level3");
        Assert.True(On("Selected3") && !On("Selected2"));
        Assert.Equal("Level 3", Get<Text>("LevelTitle").text);
        Assert.Equal("There is a murderer in the Green Car. Chase it down.", Get<Text>("LevelObjective").text);
        Assert.Equal(3, PlayerPrefs.GetInt("Selected_level"));
        Run("tap PlayLevel");
        Assert.True(On("LoadingScreen"));
        Run("wait 0.02");
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
    }

    // Job 7; a value other than 1 to 3 changes nothing.
    [Fact]
    public void Settings_OpenCloseAndSetTheQuality()
    {
        Menu();
        Run("tap Settings", "tap High");
        Assert.True(On("SettingsDialog") && On("HighCheck") && !On("LowCheck") && !On("MediumCheck"));
        // Skipping all but the last three entries keeps only the calls made by this tap.
        Assert.Equal(new[] { "QualitySettings.SetQualityLevel 5", "QualitySettings.vSyncCount 0", "QualitySettings.antiAliasing 1" }, Host.Log.Skip(Host.Log.Count - 3));
        Run("tap Low");
        Assert.Equal(new[] { "QualitySettings.SetQualityLevel 1", "QualitySettings.vSyncCount 0", "QualitySettings.antiAliasing 0" }, Host.Log.Skip(Host.Log.Count - 3));
        Run("tap Medium");
        Assert.Equal(new[] { "QualitySettings.SetQualityLevel 3", "QualitySettings.vSyncCount 0", "QualitySettings.antiAliasing 0" }, Host.Log.Skip(Host.Log.Count - 3));
        Assert.True(On("MediumCheck") && !On("LowCheck"));
        // The log count is taken before quality 4 is requested. An equal count afterwards shows
        // the value was ignored.
        int logged = Host.Log.Count;
        Run("call Menu changeQuality_Settings 4", "tap CloseSettings");
        Assert.Equal(logged, Host.Log.Count);
        // Obj also finds inactive objects. activeSelf is used because the closed dialog makes its
        // checkmark inactive in the hierarchy, which On would report as off.
        Assert.True(!On("SettingsDialog") && Obj("MediumCheck").activeSelf);
    }

    // Job 8
    [Fact]
    public void VolumeAndMusic_SlidersSetAndSaveThem()
    {
        Menu();
        Run("tap Settings", "slide SoundVolume 0.3", "slide MusicVolume 0.6");
        Assert.Equal(new[] { 0.3f, 0.6f, 0.3f, 0.6f }, new[] { AudioListener.volume, Get<AudioSource>("Music").volume,
            PlayerPrefs.GetFloat("savedVolume"), PlayerPrefs.GetFloat("savedMusicVolume") });
    }

    // Job 9
    [Fact]
    public void AboutUs_OpensWithItsTextAndCloses()
    {
        Menu();
        Run("tap AboutUs");
        Assert.True(On("AboutUsDialog"));
        Assert.StartsWith("A police bike", Get<Text>("AboutUsText").text);
        Run("tap CloseAboutUs");
        Assert.False(On("AboutUsDialog"));
    }

    // Job 10
    [Fact]
    public void Links_OpenTheirAddresses()
    {
        Menu(1, "VG");
        Run("tap PrivacyPolicy", "tap RateUs", "tap MoreApps", "tap Facebook", "tap YouTube", "tap Twitter", "tap GooglePlus");
        // Substring(20) removes the "Application.OpenURL " prefix, which is 20 characters
        // including its space.
        Assert.Equal(new[] { "http://brand-four.example/privacy-policy/", "market://details?id=com.example.policebikerobot", "market://search?q=pub:Example",
            "https://www.facebook.com/samplestudio", "https://www.youtube.com/user/samplestudio", "https://twitter.com/samplestudio",
            "https://plus.google.com/+SampleStudioChannel" },
            Host.Log.Where(l => l.StartsWith("Application.OpenURL ")).Select(l => l.Substring(20)));
    }

    // Job 11; an answer for an unknown id does nothing.
    [Fact]
    public void Purchases_UnpaidClosesTheSheetPaidRemovesAdsOrOpensEveryLevel()
    {
        Menu();
        Run("tap Shop", "tap RemoveAds");
        // With the default unpaid answer, the sheet closes and removeAds is never called.
        Assert.True(Logged("PELDERIXInAppPurchases.PurchaseItem remove_ads") && !On("InAppSheet") && !Logged("ConsoliPELDERIXUtills.removeAds"));
        // An answer for an unknown id leaves the RemoveAds button shown and unlockLevel at 1.
        Get<Menus_Script_Handler>("Menu").PurchaseSuccessful("another");
        Assert.True(Obj("RemoveAds").activeSelf && PlayerPrefs.GetInt("unlockLevel") == 1);
        // From here on, purchases answer as paid, so RemoveAds hides and UnlockAll later opens all
        // ten levels.
        PELDERIXInAppPurchases.answerPaid = true;
        Run("tap Shop", "tap RemoveAds");
        Assert.True(!Obj("RemoveAds").activeSelf && Logged("ConsoliPELDERIXUtills.removeAds"));
        Run("tap CloseShop", "tap Play", "tap UnlockAll");
        Assert.True(Get<Button>("Level10").interactable && !On("Lock10") && !On("UnlockAll"));
    }
}
