/*
 * Checks startup against a local server: registration and the guest name in the header, the live
 * leaderboard box's top three, the new-version popup, and what the player sees when the server is
 * down. xUnit disposes each test's instance, so the server is stopped after every test.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ServerTests : IDisposable {
    // No server is left behind for the next test, least of all one reporting a new version.
    public void Dispose() { Harness.StopServer(); }

    [Fact]
    public void StartRegistersAndHeaderShowsGuestName() {
        Harness.StartServer();
        Harness.Start();
        // Up to 300 steps of 0.1 s are allowed for registration.
        for (int i = 0; i < 300 && PlayerPrefs.GetString("unique_id") == ""; i++) Harness.RunUntil("never", 0.1f);
        Assert.Matches("^Guest_[0-9]{5}$", PlayerPrefs.GetString("guest_name"));
        Assert.Matches("^[A-Za-z0-9]+$", PlayerPrefs.GetString("mobile_id"));
        Assert.True(PlayerPrefs.GetString("unique_id").Length > 40);
        // After a restart with the stored registration, the header must show the guest name within
        // 2 s.
        string screen = Harness.Start(2f, restart: true);
        Assert.Contains(PlayerPrefs.GetString("guest_name"), screen);
        Assert.Empty(Player.errors);
    }

    [Fact]
    public void LiveLeaderboardBoxShowsTopThreeOfToday() {
        Harness.StartServer();
        Harness.Start();
        // With no other players, the box lists no guest.
        Assert.DoesNotContain("Guest_", Harness.RunUntil("never", 1f));
        // Four players with scores; only the top three should show, highest first.
        Harness.OtherPlayer("Guest_11111", 700);
        Harness.OtherPlayer("Guest_22222", 3000);
        Harness.OtherPlayer("Guest_33333", 1500);
        Harness.OtherPlayer("Guest_44444", 200);
        string screen = Harness.Start();
        screen = Harness.RunUntil("Guest_11111");
        // Newlines become spaces, and [^G]* allows no G between entries, so the three names and
        // scores must appear in this order with no other guest name between them.
        Assert.Matches("Guest_22222[^G]*3000[^G]*Guest_33333[^G]*1500[^G]*Guest_11111[^G]*700", screen.Replace("\n", " "));
        Assert.DoesNotContain("Guest_44444", screen);
        Assert.Empty(Player.errors);
        Harness.Click("LEADERBOARD");
        Assert.Contains("Guest_22222", Harness.RunUntil("Guest_22222"));
    }

    [Fact]
    public void NewVersionPopupOffersUpdate() {
        // The server is told to report the newer version V1.9, with flag N.
        Harness.StartServer("--version", "V1.9", "--flag", "N");
        string screen = Harness.Start();
        screen = Harness.RunUntil("Game New Version is Available");
        Assert.Contains("Game New Version is Available", screen);
        Assert.DoesNotContain("Game New Version is Available", Harness.Click("Cancel"));
        // Cancel holds only for that run; after a restart the popup shows again.
        Harness.Start(2f, restart: true);
        Harness.RunUntil("Game New Version is Available");
        // Update writes the URL it opens to the console, so Console.Out is redirected to capture
        // it and restored in finally even if the assert fails.
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try {
            Assert.DoesNotContain("Game New Version is Available", Harness.Click("Update"));
        } finally {
            Console.SetOut(console);
        }
        Assert.Contains("open url: https://play.google.com/store/apps/details?id=com.example.callbreakking", printed.ToString());
        // The new menu keeps its live box hidden once the popup is closed.
        Harness.Start(0.5f, restart: true);
        BraraTix.Instance.isMultiplayerWithTwoOnlinePlayersEnabled = true;
        Harness.RunUntil("Game New Version is Available");
        screen = Harness.Click("Cancel");
        Assert.Contains("Multiplayer Online", screen);
        Assert.DoesNotContain("LEADERBOARD", screen);
    }

    [Fact]
    public void ServerDownShowsServerNotReachableThenMenu() {
        // With no server running, start still reaches the menu, and Game Rules opens without it.
        Harness.StopServer();
        string screen = Harness.Start();
        Assert.Contains("Rules", Harness.Click("Game Rules"));
        Harness.Click("exit_blue");
        screen = Harness.Click("LEADERBOARD");
        // LEADERBOARD needs the server, so it brings up Server Not Reachable, and Ok must return
        // to the menu.
        Assert.Contains("Server Not Reachable", Harness.RunUntil("Server Not Reachable"));
        screen = Harness.Click("Ok");
        Assert.Contains("Play with Computers", screen);
        Assert.DoesNotContain("Server Not Reachable", screen);
    }
}
