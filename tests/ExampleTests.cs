using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Play;

public class ExampleTests
{
    // Job 1, through the example's own start and command reading.
    [Fact]
    public void Start_PlaysTheBrandsClipThenOpensTheMainMenu()
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader("wait 0.04\nshow\nshow Music\njump\ntap Nothing\n"));
        Program.Main(new[] { "VG" });
        Assert.Empty(Host.errors);
        Assert.Contains("Handheld.PlayFullScreenMovie Vital.mp4 CancelOnInput", output.ToString());
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.Contains("\n  MainMenu\n    Play\n", output.ToString().Replace("\r", ""));
        Assert.Contains("time scale 1, volume 1\nMusic playing=MenuMusic\n", output.ToString().Replace("\r", ""));
        Assert.Contains("unknown command: jump", output.ToString());
        Assert.Contains("no active object Nothing", output.ToString());
    }

    // Job 28
    [Fact]
    public void SoundManager_OneLivesOnAcrossScenesAndItsChannelsPlay()
    {
        Menu();
        SoundManager_Script kept = SoundManager_Script._instance;
        Run("tap Play");
        Assert.Equal("ButtonClick", Get<AudioSource>("Effects").clip.name);
        Run("tap Level1", "tap PlayLevel", "wait 0.04");
        Assert.Same(kept, SoundManager_Script._instance);
        Assert.Single(Host.objects, o => o.name == "SoundManager");
        AudioSource music = Get<AudioSource>("Music");
        Assert.True(music.isPlaying && music.clip.name == "GameplayMusic");
        // A menu whose first script reads _instance before the sound manager's Awake keeps that sound manager.
        Host.Reset();
        Host.AddScene(1, "MainMenu", () => { Scenes.Menu(); kept = SoundManager_Script._instance; });
        Host.AddScene(2, "Level1", Scenes.Gameplay);
        SceneManager.LoadScene(1);
        Run("wait 0.04");
        Assert.Same(kept, SoundManager_Script._instance);
        Run("tap Play", "tap Level1", "tap PlayLevel", "wait 0.04");
        Assert.Same(kept, SoundManager_Script._instance);
    }
}
