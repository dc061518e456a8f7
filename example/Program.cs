// The start: does the engine's part and no more. It makes the one scene object with the
// components the scene holds, then runs the console player (prints the screen, takes clicks).
using System;
using UnityEngine;

public static class Program {
    public static void Main() {
        CreateScene();
        Console.WriteLine("commands: screen, click N|text, type text, key escape, wait seconds, quit");
        Player.RunConsole(Console.In);
    }

    /// <summary>The scene object, as the engine would load it; its scripts start on the first frame.</summary>
    public static GameObject CreateScene() {
        GameObject scene = new GameObject("BraraTix");
        scene.AddComponent<BraraTix>();
        scene.AddComponent<MenuScreenOld>();
        scene.AddComponent<MenuScreen>();
        scene.AddComponent<MenuScreen4GameScreen1>();
        scene.AddComponent<MenuScreen4GameScreen2>();
        scene.AddComponent<MenuScreen4GameScreen3>();
        scene.AddComponent<MenuScreen4GameScreen4>();
        scene.AddComponent<GameScreen1>();
        scene.AddComponent<GameScreen2>();
        scene.AddComponent<GameScreen3>();
        scene.AddComponent<GameScreen4>();
        scene.AddComponent<Leaderboard>();
        scene.AddComponent<SelectCountryScreen>();
        scene.AddComponent<Match2PlayersScreen>();
        scene.AddComponent<FBManager>();
        scene.AddComponent<GameAdManager>();
        scene.AddComponent<GameMemoryManager>();
        scene.AddComponent<GameMemoryManager2>();
        return scene;
    }
}
