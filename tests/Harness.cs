using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the program as the example does, in a fresh working directory, and drives the console player.</summary>
public static class Harness {
    public static string Start(float seconds = 2f) {
        string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        Directory.SetCurrentDirectory(dir);
        Player.Reset();
        Program.CreateScene();
        Player.Run(seconds);
        return Player.Screen();
    }

    public static string Click(string what, float seconds = 0.1f) {
        Assert.True(Player.Click(what), "no button " + what + " on screen:\n" + Player.Screen());
        Player.Run(seconds);
        return Player.Screen();
    }
}
