using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;
using static Play;

public class GameplayTests
{
    // Job 12; level N opens its own object.
    [Fact]
    public void LevelStart_ShowsOnlyTheChosenLevelThenItsObjective()
    {
        Level(2, ok: false);
        Assert.Equal(new[] { "Level2" }, Enumerable.Range(1, 10).Select(n => "Level" + n).Where(On));
        Assert.True(On("ObjectiveDialog") && !On("LoadingScreen") && !On("Pause"));
        Assert.Equal("Chase this Red Car.", Get<Text>("ObjectiveText").text);
        Assert.Equal("GameplayMusic", Get<AudioSource>("Music").clip.name);
        Assert.True(On("FrontCone") && On("police bike robo transfarmar") && !On("Joystick"));
    }

    [Fact]
    public void LevelStart_SetsUpLevelOneTenAndTheCutscene()
    {
        Level(1, ok: false);
        Assert.False(On("FrontCone"));
        Level(10, ok: false);
        Assert.Equal("(5, 0, 40)", Obj("police bike robo transfarmar").transform.position.ToString());
        Menu(5);
        Run("tap Play", "tap Level5", "tap PlayLevel", "wait 2.9");
        Assert.True(On("Cutscene5") && !On("LoadingScreen"));
        Run("wait 0.2");
        Assert.False(On("Cutscene5"));
        Assert.True(On("ObjectiveDialog") && On("SwitchBlack"));
    }

    // Job 13
    [Fact]
    public void ObjectiveOk_OnLevelFourHoldsTheTimerAndCountsDownTheRace()
    {
        Level(4, ok: false);
        Run("tap OK");
        Assert.False(On("ObjectiveDialog") || On("Pause"));
        Run("wait 1.02");
        Assert.Equal("3", Get<Text>("Description").text);
        Run("wait 2");
        Assert.Equal("2", Get<Text>("Description").text);
        Assert.True(On("Pause"));
        Assert.False(On("FireGroup"));
        Run("wait 6");
        Assert.True(Get<SWS.splineMove>("OpponentBike1").enabled && Get<SWS.splineMove>("OpponentBike2").enabled);
        Assert.Equal("120", Get<Text>("Timer").text);
    }

    // Job 14
    [Fact]
    public void Timer_CountsDownAsMinutesAndSecondsAndFailsAtZero()
    {
        Level(2);
        Assert.Equal("01:58", Get<Text>("Timer").text);
        Get<TimeScript>("Gameplay").mm_ss = false;
        Run("wait 1");
        Assert.Equal("117", Get<Text>("Timer").text);
        Run("wait 117");
        Assert.True(On("LevelFail"));
        Assert.True(Logged("ConsoliPELDERIXUtills.logScreen User Failed LevelNo : 2"));
    }

    // Job 15
    [Fact]
    public void Pause_ResumeRestartAndHome()
    {
        Level(2);
        Run("tap Pause", "wait 3");
        Assert.True(On("PauseDialog") && !On("Pause") && !Get<AudioSource>("Music").isPlaying);
        Assert.True(Logged("ConsoliPELDERIXUtills.showAd 3"));
        Assert.Equal("01:58", Get<Text>("Timer").text);
        Run("tap Resume");
        Assert.True(!On("PauseDialog") && On("Pause") && Get<AudioSource>("Music").isPlaying && Time.timeScale == 1);
        Run("key Escape", "wait 0.02", "tap Restart", "wait 0.02");
        Assert.True(On("LoadingScreen") && Time.timeScale == 1);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Run("key Escape", "wait 0.02", "tap Home", "wait 0.02");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    // Job 16
    [Fact]
    public void EnemyCar_DrainsInTheConeThenBlowsUpAndIsCountedByItsLevel()
    {
        Level(6);
        Run("enter FrontCone Car6", "wait 1");
        Assert.InRange(Get<Image>("Car6Health").fillAmount, 0.74f, 0.76f);
        Run("exit FrontCone Car6");
        Assert.True(On("Car6Sparks") && Get<AudioSource>("Effects").clip.name == "CrashCar");
        Run("wait 2.02");
        Assert.False(On("Car6Sparks"));
        Run("enter FrontCone Car6", "wait 3.1");
        Assert.True(On("Car6Explosion") && On("Car6Camera") && On("Car6Damaged") && !On("Pause"));
        Assert.False(Get<EnemyCarMovement>("Car6").enabled || Get<NavMeshAgent>("Car6").enabled);
        // The death sequence runs once, though both Update and the cone's stay see the empty bar.
        Assert.True(Get<Rigidbody>("Car6").addedForce.z == 2500 && Get<Rigidbody>("Car6Wheel1") != null);
        Run("wait 5.02");
        Assert.Equal(0, Get<ColorCorrectionCurves>("Car6Camera").saturation);
        Run("wait 5");
        Assert.DoesNotContain(Host.objects, o => o.name == "Car6");
        Assert.True(On("Pause") && !On("LevelComplete"));
        Destroy("Car6b");
        Assert.True(Logged("ConsoliPELDERIXUtills.logScreen User Completed LevelNo : 6"));
    }

    [Fact]
    public void EnemyCar_ShowsItsEffectsByHealthBand()
    {
        Level(2);
        Image health = Get<Image>("Car2Health");
        health.fillAmount = 0.7f;
        Run("wait 0.02");
        Assert.True(On("Car2Smoke") && !On("Car2Fire1") && On("Car2Model"));
        health.fillAmount = 0.45f;
        Run("wait 0.02");
        Assert.True(!On("Car2Smoke") && On("Car2Fire1") && !On("Car2Fire2") && On("Car2Damaged") && !On("Car2Model"));
        health.fillAmount = 0.3f;
        Run("wait 0.02");
        Assert.True(On("Car2Fire1") && On("Car2Fire2") && !On("Car2Explosion"));
    }

    // Job 17
    [Fact]
    public void EnemyCarRoute_DrivesToTheWaypointsInOrderAndLoops()
    {
        Level(2);
        NavMeshAgent agent = Get<NavMeshAgent>("Car2");
        Assert.Equal("(0, 0, 50)", agent.destination.ToString());
        Run("move Car2 0 0 46", "wait 0.02");
        Assert.Equal("(50, 0, 50)", agent.destination.ToString());
        Run("move Car2 50 0 46", "wait 0.02", "move Car2 50 0 4", "wait 0.02");
        Assert.Equal("(0, 0, 50)", agent.destination.ToString());
    }

    // Job 18
    [Fact]
    public void LevelOne_DestinationRevealsTheCriminalAndTheFinishCompletes()
    {
        Level(1);
        Run("enter Collider BustSpot", "wait 0.02");
        Assert.False(On("BustSpot"));
        Run("enter Dest1 Collider");
        Assert.True(!On("Dest1") && On("CriminalLvl1") && On("FinalLvl1"));
        Run("enter FinalLvl1 Collider");
        Assert.True(!On("FinalLvl1") && On("LevelComplete"));
    }

    [Fact]
    public void Checkpoints_LevelFourIgnoresOpponentsButTheirFinishFailsTheLevel()
    {
        Level(2, open: 5);
        Run("enter L2cp1 Collider");
        Assert.True(!On("L2cp1") && On("L2cp2"));
        Run("enter L2cp2 Collider", "enter FinalLvl2 Collider");
        Assert.True(On("LevelComplete") && !On("RateUsDialog"));
        Assert.Equal(5, PlayerPrefs.GetInt("unlockLevel"));
        Level(4);
        Run("enter L4cp1 Collider1");
        Assert.True(On("L4cp1"));
        Run("enter L4cp1 Collider", "enter L4cp2 Collider", "enter FinalLvl4 Collider2");
        Assert.Equal("Opponent Bike Won !", Get<Text>("Description").text);
        Assert.True(On("LevelFail") && On("FinalLvl4"));
        Run("enter FinalLvl4 Collider");
        Assert.False(On("LevelComplete"));
        Assert.Equal(4, PlayerPrefs.GetInt("unlockLevel"));
    }

    [Fact]
    public void LevelNine_FinalObjectOrdersTheVehicleDestroyedAndTheLevelGoesOn()
    {
        Level(9);
        Run("enter L9cp1 Collider", "enter L9cp2 Collider", "enter FinalObjLvl9 Collider");
        Assert.Equal("Destroy The Terrorist Vehicle!", Get<Text>("Description").text);
        Assert.False(On("LevelComplete") || On("RateUsDialog") || On("FinalObjLvl9"));
        Destroy("Car9");
        Assert.True(On("RateUsDialog") && Logged("Route9 splineMove.Pause"));
        Assert.False(Get<SWS.splineMove>("Route9").enabled);
    }

    // Job 19
    [Fact]
    public void TrafficCar_IsFrozenAfterTwentyHits()
    {
        Level(1);
        for (int i = 0; i < 19; i++) Run("hit Collider Car_22", "unhit Collider Car_22");
        Assert.Equal(RigidbodyConstraints.None, Get<Rigidbody>("Car_22").constraints);
        Run("hit Collider Car_22");
        Assert.Equal(RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY
            | RigidbodyConstraints.FreezeRotationZ, Get<Rigidbody>("Car_22").constraints);
    }

    // Job 20
    [Fact]
    public void LevelComplete_OffersTheRateDialogOnTheThirdLevelThenPlaysTheNext()
    {
        Level(3);
        Destroy("Car3");
        Assert.True(On("RateUsDialog") && !On("LevelComplete") && Time.timeScale < 0.001f);
        Assert.True(Logged("Handheld.Vibrate") && Get<AudioSource>("FailComplete").clip.name == "LevelComplete");
        Assert.Single(Host.Log, l => l == "ConsoliPELDERIXUtills.showAd 2");
        Assert.Equal(4, PlayerPrefs.GetInt("unlockLevel"));
        Run("tap RateUs");
        Assert.True(Logged("Application.OpenURL market://details?id=com.example.policebikerobot"));
        Run("tap NotNow");
        Assert.True(On("LevelComplete"));
        Run("tap Next", "wait 0.02");
        Assert.True(On("Level4") && !On("Level3"));
        Run("key Escape", "wait 0.02", "tap Home", "wait 0.04", "tap Play", "tap Level3", "tap PlayLevel", "wait 2.1", "tap OK");
        Destroy("Car3");
        Assert.True(On("LevelComplete") && !On("RateUsDialog"));
    }

    // Job 6; the last level unlocks nothing past itself.
    [Fact]
    public void NextAfterTheLastLevel_OpensTheMenuOnLevelSelectionOnce()
    {
        Level(10);
        Destroy("Car10");
        Assert.Equal(10, PlayerPrefs.GetInt("unlockLevel"));
        Run("tap Next", "wait 0.04");
        Assert.True(On("LevelSelection") && !On("MainMenu"));
        Assert.False(Host.Prefs.ContainsKey("Coming_From_GP"));
    }

    // Job 21
    [Fact]
    public void BikeAndRobot_ChangeAtEachOthersPose()
    {
        Level(2);
        Run("tap ToRobot");
        Assert.True(On("Robot") && On("RoboCamera") && On("Joystick") && !On("police bike robo transfarmar") && !On("ToRobot"));
        Assert.Equal("Robot", Get<bl_MiniMap>("MiniMap").m_Target.name);
        Run("wait 2.02");
        Assert.True(On("MyRobo") && On("RoboCameraMoving") && !On("Robot"));
        Run("move MyRobo 3 0 7", "tap Pause", "tap Resume", "tap ToBike");
        Assert.True(On("Robot") && Logged("Robot Animation.CrossFade RobotToBike"));
        Run("wait 1.52");
        Assert.True(On("BikeCamera") && On("ToRobot") && !On("Joystick") && !On("Robot"));
        Assert.False(On("MyRobo") || On("RoboCameraMoving"));
        Assert.Equal("(3, 0, 7)", Obj("police bike robo transfarmar").transform.position.ToString());
        Assert.Equal("police bike robo transfarmar", Get<bl_MiniMap>("MiniMap").m_Target.name);
    }

    [Fact]
    public void LevelFourOpponents_ChangeThroughTheFourConvertCalls()
    {
        Level(4);
        Run("call Gameplay ConvertOppoBike1ToRobo", "call Gameplay ConvertOppoBike2ToBike");
        Assert.False(On("OpponentBike1Bike") || On("OpponentBike2Bike"));
        Run("call Gameplay ConvertOppoBike2ToRobo", "call Gameplay ConvertOppoRobo2ToBike", "wait 1.52");
        Assert.True(On("OpponentBike1Bike") && On("OpponentBike2Bike"));
    }

    // Job 22; a fireball's hit takes 0.35 of the car's health.
    [Fact]
    public void Fire_LaunchesAFireballWithSoundAndBlurThenHoldsForTwoSeconds()
    {
        Level(2);
        Run("tap ToRobot", "wait 2.02", "tap Fire");
        Assert.Single(Host.objects, o => o.name == "FireBall(Clone)");
        Assert.Equal(Obj("Muzzle").transform.position.ToString(), Obj("FireBall(Clone)").transform.position.ToString());
        Assert.True(Get<AudioSource>("Effects").clip.name == "RocketLauncher" && Get<MotionBlur>("RoboCameraMoving").enabled);
        Run("wait 0.76");
        Assert.False(Get<MotionBlur>("RoboCameraMoving").enabled);
        Run("tap Fire", "wait 1.26", "tap Fire");
        Assert.Equal(2, Host.objects.Count(o => o.name == "FireBall(Clone)"));
        Run("particle FireBall(Clone) Car2Hitbox");
        Assert.Equal(0.65f, Get<Image>("Car2Health").fillAmount, 3);
    }

    // Job 23
    [Fact]
    public void ThreatMeter_DrainsWhileThePlayerStaysRefillsOnLeavingAndCompletesWhenEmpty()
    {
        Level(8);
        Run("enter ThreatZone Collider", "enter ThreatZone \"police bike robo transfarmar\"", "wait 15.1");
        Assert.True(Get<SWS.splineMove>("ThreatEnemy").enabled);
        Assert.Equal(0.95f, Get<Image>("ThreatBar").fillAmount, 3);
        Run("exit ThreatZone \"police bike robo transfarmar\"");
        Assert.Equal(1, Get<Image>("ThreatBar").fillAmount);
        Run("enter ThreatZone \"police bike robo transfarmar\"", "wait 300.1");
        Assert.True(On("LevelComplete"));
    }

    // Job 24
    [Fact]
    public void PlayerCone_TurnsRedWhileAnEnemyIsInside()
    {
        Level(2);
        Assert.Equal("Green", Get<Renderer>("FrontCone").material.name);
        Run("enter FrontCone Car2Hitbox", "wait 0.02");
        Assert.Equal("Red", Get<Renderer>("FrontCone").material.name);
        Run("exit FrontCone Car2Hitbox");
        Assert.Equal("Green", Get<Renderer>("FrontCone").material.name);
    }

    // Job 25
    [Fact]
    public void TouchCamera_PansTurnsAndZooms()
    {
        Level(2, ok: false);
        Transform camera = Obj("TouchCamera").transform;
        Run("touch 400 240", "wait 0.02", "touch 352 240", "wait 0.02");
        Assert.Equal("(1, 0, 0)", camera.position.ToString());
        Run("touch 300 240 500 240", "wait 0.02", "touch 200 240 600 240", "wait 0.02");
        Assert.Equal(2.5f, Get<Camera>("TouchCamera").orthographicSize, 3);
        Run("touch 400 140 400 340", "wait 0.02");
        Assert.Equal("(0, -1, 0)", camera.TransformDirection(Vector3.right).ToString());
    }

    // Job 26
    [Fact]
    public void WheelsAndSky_Turn()
    {
        Level(2, ok: false);
        Transform wheel = Obj("Car2Wheel1").transform, sky = Obj("Skybox").transform;
        Quaternion wheelBefore = wheel.rotation, skyBefore = sky.rotation;
        Run("wait 0.1");
        Assert.Equal("(0, -1, 0)", (Quaternion.Inverse(wheelBefore) * wheel.rotation * Vector3.forward).ToString());
        Run("call Car2Wheel1 StopWayPoint");
        Get<WheelCollider>("Car2Wheel1").rpm = 75;
        wheelBefore = wheel.rotation;
        Run("wait 0.2");
        Assert.Equal("(0, -1, 0)", (Quaternion.Inverse(wheelBefore) * wheel.rotation * Vector3.forward).ToString());
        Run("wait 35.7");
        Assert.Equal("(0, -1, 0)", (Quaternion.Inverse(skyBefore) * sky.rotation * Vector3.forward).ToString());
    }

    // Job 27
    [Fact]
    public void DescriptionAndFade_ShowForTheirTime()
    {
        Level(1);
        Run("enter Dest1 Collider", "wait 5.9");
        Assert.Equal("Its running away!", Get<Text>("Description").text);
        Run("wait 0.2");
        Assert.False(On("Description"));
        Level(5, ok: false);
        Run("wait 0.96");
        Assert.InRange(Get<Image>("SwitchBlack").alpha, 0.95f, 1);
        Run("wait 1");
        Assert.InRange(Get<Image>("SwitchBlack").alpha, 0.45f, 0.55f);
        Run("wait 1");
        Assert.Equal(0, Get<Image>("SwitchBlack").alpha);
    }
}
