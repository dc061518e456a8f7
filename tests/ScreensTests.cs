/*
 * Drives BraraTix screens that can't be reached from the normal entry: each test hides every
 * screen, sets one public visibility flag by reflection, asks BraraTix to show the required
 * screen, then reads the rendered text from Player.Screen() and clicks controls through Harness,
 * whose Click returns the screen after the click. Tests that need the server start it first and
 * wait for this device to be registered. The seat tests also pair this device with a second one
 * through direct server calls, so the game screen finds a ready game. Every test ends by asserting
 * that Player.errors is empty.
 */
using System;
using System.Linq;
using System.Threading;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The screens whose entry is switched off, opened through BraraTix's public navigation.
public class ScreensTests {
    /// <summary>
    /// Query suffix appended to most match2P and play2P calls; get_response_for_a_new_game.php is
    /// called without it.
    /// </summary>
    private const string Q = "&companyId=1&appId=1&appModeId=1";

    /// <summary>
    /// GetField returns null for an unknown or non-public name, so a misspelled flag fails at
    /// SetValue. HideAllScreens runs first so only the flagged panel is shown, and the half second
    /// of frames lets it draw before its text is read.
    /// </summary>
    private static string Open(string flag) {
        BraraTix.Instance.HideAllScreens();
        typeof(BraraTix).GetField(flag).SetValue(BraraTix.Instance, true);
        BraraTix.Instance.ShowRequiredScreen();
        Player.Run(0.5f);
        return Player.Screen();
    }

    // Steps frames, paced in real time so that server replies arrive, until done or the game time is up.
    private static string Until(Func<bool> done, float seconds = 10f) {
        // t counts game time, not wall time: with seconds = 10 there are at most 100 steps, each
        // sleeping 50 ms. done is checked before each step, and the screen is returned whether or
        // not done became true, so callers assert on the result themselves.
        for (float t = 0; t < seconds && !done(); t += 0.1f) {
            Player.Run(0.1f);
            Thread.Sleep(50);
        }
        return Player.Screen();
    }

    private static string Until(string text, float seconds = 10f) {
        return Until(() => Player.Screen().Contains(text), seconds);
    }

    // Starts the program once so that it registers (flow a), then again with the new menu when newMenu.
    private static void StartRegistered(bool newMenu) {
        Harness.StartServer();
        Harness.Start(0.5f);
        // unique_id stays empty until registration finishes, so this waits up to 60 s of game
        // time, then requires an id longer than 40 characters.
        Until(() => PlayerPrefs.GetString("unique_id") != "", 60f);
        Assert.True(PlayerPrefs.GetString("unique_id").Length > 40);
        if (!newMenu) return;
        // The new-menu flag is set after the restart and followed by a second of frames so the
        // menu is built with it.
        Harness.Start(0.5f, restart: true);
        BraraTix.Instance.isMultiplayerWithTwoOnlinePlayersEnabled = true;
        Player.Run(1f);
    }

    // Pairing (flow b) of this device in mySeat with another device, made through the server's calls;
    // this device's PlayerPrefs get what Match2PlayersScreen writes. Seat s is dealt the cards 4*i+s-1.
    private static (string gameKey, string guestKey) Pair(int mySeat) {
        // Registers a second mobile id under a fixed guest name and reads its unique id, so the
        // server sees two players.
        string mobileId = Harness.Call("V1.8/get_unique_mobile_id_from_server.php");
        Harness.Call("V1.8/insert_unique_mobile_id_for_your_mobile.php?mobileId=" + mobileId + "&guestName=Guest_55555");
        string me = PlayerPrefs.GetString("unique_id"), other = Harness.Call("V1.8/get_unique_id.php?mobileId=" + mobileId);
        string host = mySeat == 1 ? me : other, guest = mySeat == 1 ? other : me;
        // Both players raise requests; the host drops its own and must then acquire exactly the
        // guest's key.
        string guestKey = Harness.Call("V1.8/match2P/insert_request_for_a_new_game.php?uniqueId=" + guest + Q);
        string hostKey = Harness.Call("V1.8/match2P/insert_request_for_a_new_game.php?uniqueId=" + host + Q);
        Harness.Call("V1.8/match2P/deactivate_game_request.php?uniqueId=" + host + Q + "&memKey=" + hostKey);
        Assert.Equal(guestKey, Harness.Call("V1.8/match2P/acquire_request_for_a_new_game.php?uniqueId=" + host + Q));
        Harness.Call("V1.8/match2P/update_mem_key.php?uniqueId=" + guest + Q + "&value=3&memKey=" + guestKey);
        string cards = "";
        // Seat s gets 13 values spaced by 4: s = 1 gives 0,4,…,48 and s = 3 gives 2,6,…,50, so the
        // four seats share 0–51 with no repeats.
        for (int s = 1; s <= 4; s++) cards += "&p" + s + "cards=" + string.Join(",", Enumerable.Range(0, 13).Select(i => 4 * i + s - 1));
        string gameKey = Harness.Call("V1.8/play2P/insert_new_game_in_active_game.php?uniqueId=" + host + Q + cards + "&memKey=" + guestKey);
        // MemKey holds this device's own request key and MemKey2 the other player's, swapped by
        // seat.
        PlayerPrefs.SetString("Match2Players_MemKey", mySeat == 1 ? hostKey : guestKey);
        PlayerPrefs.SetString("Match2Players_MemKey2", mySeat == 1 ? guestKey : hostKey);
        ScoreBoardDBVsOnePlayer.setGameKeyVsOnePlayer(gameKey);
        ScoreBoardDBVsOnePlayer.setPlayerNumberVsOnePlayer(mySeat);
        // guestKey is returned because the tests write to it and read it later.
        return (gameKey, guestKey);
    }

    [Fact]
    public void NewMenuHeaderRulesSoundExitAndTiles() {
        StartRegistered(newMenu: true);
        string screen = Player.Screen();
        Assert.Contains(PlayerPrefs.GetString("guest_name"), screen);
        Assert.Contains("You Vs Computers", screen);
        Assert.Contains("Spade is", Harness.Click("info_black"));
        Assert.DoesNotContain("Spade is", Harness.Click("exit_blue"));
        Assert.Contains("sound_off_white", Harness.Click("sound_white"));
        Assert.Equal("No", PlayerPrefs.GetString("IsSoundOn"));
        Assert.Contains("You want to exit?", Harness.Click("exit_white"));
        Assert.DoesNotContain("You want to exit?", Harness.Click("Cancel"));
        Assert.Contains("Offline Mode", Harness.Click("You Vs Computers"));
        Assert.Contains("Multiplayer Online", Harness.Click("back"));
        Harness.Click("Multiplayer Online");
        Assert.Contains("Finding Match", Until("Finding Match"));
        // After the matchmaking screen, the menu is reopened directly so its exit button can be
        // reached.
        Open("isMenuScreenPanelVisible");
        Harness.Click("exit_white");
        Harness.Click("Ok");
        Assert.True(Player.HasQuit);
        Assert.Empty(Player.errors);
    }

    [Fact]
    public void MenuScreen4GameScreen1LiveLeaderboardBackAndPlay() {
        StartRegistered(newMenu: true);
        Open("isMenuScreen4GameScreen1PanelVisible");
        Assert.Contains(PlayerPrefs.GetString("guest_name"), Until(PlayerPrefs.GetString("guest_name")));
        Harness.Click("LIVE");
        Assert.Contains("Your Coins", Until("Your Coins"));
        Open("isMenuScreen4GameScreen1PanelVisible");
        // Each Open resets to the same panel, so LIVE, back and Play are each tested from the same
        // start.
        Assert.Contains("You Vs Computers Offline Mode", Harness.Click("back"));
        Open("isMenuScreen4GameScreen1PanelVisible");
        Assert.Contains("West", Harness.Click("Play", 1f));
        Assert.Empty(Player.errors);
    }

    [Fact]
    public void GameScreen3ScoreExitCancelSoundAndOk() {
        Harness.StartServer();
        Harness.Start();
        Assert.Contains("Game Screen ..333333..", Open("isGameScreen3PanelVisible"));
        Assert.Contains("SCORE BOARD", Harness.Click("score_white"));
        Assert.DoesNotContain("SCORE BOARD", Harness.Click("exit_blue"));
        Assert.Contains("You want to close this game?", Harness.Click("exit_white"));
        Assert.DoesNotContain("You want to close this game?", Harness.Click("Cancel"));
        Assert.Contains("sound_off_white", Harness.Click("sound_white"));
        Assert.Equal("No", PlayerPrefs.GetString("IsSoundOn"));
        Harness.Click("exit_white");
        string screen = Harness.Click("Ok");
        Assert.Contains("Play with Computers", screen);
        Assert.DoesNotContain("Game Screen ..333333..", screen);
        Assert.Empty(Player.errors);
    }

    [Fact]
    public void MenuScreen4GameScreen2To4BackToMenu() {
        Harness.StartServer();
        Harness.Start();
        for (int n = 2; n <= 4; n++) {
            // The back button of each of the three panels must lead to the computer-play menu and
            // close the panel.
            Assert.Contains("<Menu Screen 4 Game Screen " + n + ">", Open("isMenuScreen4GameScreen" + n + "PanelVisible"));
            string screen = Harness.Click("back");
            Assert.Contains("Play with Computers", screen);
            Assert.DoesNotContain("<Menu Screen 4", screen);
        }
        Assert.Empty(Player.errors);
    }

    [Fact]
    public void GameScreen2Seat1DealsServerHandWaitsForSeat3AndSendsBid() {
        StartRegistered(newMenu: false);
        var (gameKey, guestKey) = Pair(1);
        Open("isGameScreen2PanelVisible");
        // For one second no bid prompt may appear, because seat 3 hasn't set the guest key to 4
        // yet; the call below does, with an arbitrary uniqueId.
        Assert.DoesNotContain("Make a Bid", Until("Make a Bid", 1f));
        Harness.Call("V1.8/match2P/update_mem_key.php?uniqueId=x" + Q + "&value=4&memKey=" + guestKey);
        string screen = Until("Make a Bid", 10f);
        // Seat 1's hand, built from the cards sent in Pair, must show SA and DJ but not S3.
        Assert.Contains("(Card/SA)", screen);
        Assert.Contains("(Card/DJ)", screen);
        Assert.DoesNotContain("(Card/S3)", screen);
        // Clicks the control named by the bracketed number that comes just before "5 5" in the
        // screen text, then confirms with Ok.
        Harness.Click(Regex.Match(screen, @"\[(\d+)\] 5 5").Groups[1].Value);
        Harness.Click("Ok");
        Assert.Contains("0/5", Until("0/5", 5f));
        // Bids are read per seat through playerNo: seat 1 must have stored 5, and seat 2's value
        // is polled until it leaves "0", then must be 3.
        string bid = "V1.8/play2P/get_bid_value_from_the_server.php?uniqueId=x" + Q + "&gameKey=" + gameKey + "&roundNo=1&playerNo=";
        Assert.Equal("5", Harness.Call(bid + 1));
        Until(() => Harness.Call(bid + 2) != "0");
        Assert.Equal("3", Harness.Call(bid + 2));
        Assert.Contains("SCORE BOARD", Harness.Click("score_white"));
        Assert.DoesNotContain("SCORE BOARD", Harness.Click("exit_blue"));
        Assert.Empty(Player.errors);
    }

    [Fact]
    public void GameScreen2Seat3DealsServerHandAndAsksSeat1ToStart() {
        StartRegistered(newMenu: false);
        var (gameKey, guestKey) = Pair(3);
        // The first fetch of the game and the first request to start fail: both are sent again.
        Harness.FailFirst("fetch_new_game_from_active_game.php", "value=4");
        Open("isGameScreen2PanelVisible");
        // Seat 3's hand must show DK and S4 but not S2, which differs from seat 1's.
        string screen = Until("(Card/DK)", 10f);
        Assert.Contains("(Card/S4)", screen);
        Assert.DoesNotContain("(Card/S2)", screen);
        // Reading 4 back from the guest key shows that the request to start got through after the
        // injected failure.
        Assert.Equal("4", Harness.Call("V1.8/match2P/get_response_for_a_new_game.php?memKey=" + guestKey));
        Assert.Empty(Player.errors);
    }
}
