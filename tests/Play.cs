using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the example's scenes with its own commands, and finds what they built.
/// </summary>
static class Play
{
    public static void Start(string brand = "PELDERIX")
    {
        Console.SetOut(TextWriter.Null);
        Program.Start(brand);
    }

    // No script may throw on the way.
    public static void Run(params string[] commands)
    {
        foreach (string command in commands) Program.Run(command);
        Assert.Empty(Host.errors);
    }

    // The main menu after its first frames, with the levels up to `open` open.
    public static void Menu(int open = 1, string brand = "PELDERIX")
    {
        Start(brand);
        PlayerPrefs.SetInt("unlockLevel", open);
        Run("wait 0.04");
    }

    // Level n chosen and played from the menu; ok closes its objective and waits for the buttons.
    public static void Level(int n, bool ok = true, int open = 0)
    {
        Menu(Math.Max(n, open));
        Run("tap Play", "tap Level" + n, "tap PlayLevel", "wait 2.1");
        if (ok) Run("tap OK", "wait 2.02");
    }

    // Holds the car in the player's cone until it is removed.
    public static void Destroy(string car)
    {
        Run("enter FrontCone " + car, "wait 14.5");
    }

    public static GameObject Obj(string name)
    {
        return Host.objects.Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).First();
    }

    public static bool On(string name) { return Host.objects.Any(o => o.name == name && o.activeInHierarchy); }
    public static T Get<T>(string name) { return Obj(name).GetComponent<T>(); }
    public static bool Logged(string line) { return Host.Log.Contains(line); }
}
