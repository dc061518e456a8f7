using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MatchTests {
    private const string Ids = "companyId=1&appId=1&appModeId=1";

    // Starts the game, waits for its registration and opens the match screen by the menu's own handler.
    private static void OpenMatchScreen() {
        Harness.StartServer();
        Harness.Start();
        for (int i = 0; i < 100 && PlayerPrefs.GetString("unique_id") == ""; i++) Harness.RunUntil("never", 0.1f);
        typeof(MenuScreenOld).GetMethod("OnMultiplayerOnline2PlayersPlayClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(MenuScreenOld.Instance, null);
    }

    // Presses the button listed with exactly this label.
    private static void Press(string label) {
        Match m = Regex.Match(Player.Screen(), @"^\[(\d+)\] " + Regex.Escape(label) + "$", RegexOptions.Multiline);
        Assert.True(m.Success, "no button " + label + ":\n" + Player.Screen());
        Harness.Click(m.Groups[1].Value);
    }

    // Runs one frame at a time until the condition holds.
    private static void Until(Func<bool> done, float seconds) {
        for (float t = 0; t < seconds && !done(); t += Player.FrameTime) { Player.Run(Player.FrameTime); System.Threading.Thread.Sleep(1); }
        Assert.True(done(), Player.Screen());
    }

    [Fact]
    public void TwoPlayersPairPlayTheRoundAndGetTheSameScoreBoard() {
        OpenMatchScreen();
        // This device's first game fetch, bid read and move, and seat 2's first bid, fail once:
        // each is sent again, and the game goes on.
        string client = "?uniqueId=" + PlayerPrefs.GetString("unique_id");
        Harness.FailFirst("fetch_new_game_from_active_game.php" + client, "get_bid_value_from_the_server.php" + client, "update_turn_value_on_the_server.php" + client, "playerNo=2&bidValue");
        Assert.Contains("Finding Match", Harness.RunUntil("Finding Match", 3));
        // The second device (seat 3) is played here through the server's calls, as its own game would.
        string mobile = Harness.Call("V1.8/get_unique_mobile_id_from_server.php");
        Harness.Call("V1.8/insert_unique_mobile_id_for_your_mobile.php?mobileId=" + mobile + "&guestName=Guest_33333");
        string me = "uniqueId=" + Harness.Call("V1.8/get_unique_id.php?mobileId=" + mobile) + "&" + Ids;
        Harness.RunUntil("never", 4);
        string myKey = Harness.Call("V1.8/match2P/insert_request_for_a_new_game.php?" + me);
        Func<string> response = () => Harness.Call("V1.8/match2P/get_response_for_a_new_game.php?memKey=" + myKey);
        Until(() => response() == "2", 30);
        Harness.Call("V1.8/match2P/update_mem_key.php?" + me + "&value=3&memKey=" + myKey);
        Until(() => response().StartsWith("gk-"), 10);
        string game = response(), oppKey = Harness.Call("V1.8/match2P/get_mem_key_of_opp.php?" + me + "&memKey=" + myKey);
        Harness.Call("V1.8/memoryTools/create_mem_key.php?" + me + "&gameKey=" + game + "&memKey=" + game + "&memValue=0");
        Harness.Call("V1.8/memoryTools/update_mem_key.php?" + me + "&value=0&memKey=" + myKey);
        Until(() => Harness.Call("V1.8/memoryTools/get_two_mem_value_together.php?memKey1=" + myKey + "&memKey2=" + oppKey) == "0,0", 10);
        string fetched = null;
        new System.Threading.Thread(() => fetched = Harness.Call("V1.8/play2P/fetch_new_game_from_active_game.php?" + me + "&gameKey=" + game + "&playerNo=3")).Start();
        Until(() => fetched != null, 60); // the first device goes on meanwhile, as it would
        string[] record = fetched.Split(',');
        int[][] hands = Enumerable.Range(0, 4).Select(s => record.Skip(49 + 26 * s).Take(13).Select(int.Parse).ToArray()).ToArray();
        Harness.Call("V1.8/memoryTools/update_mem_key.php?" + me + "&value=1&memKey=" + myKey);

        // Seat 1 sees its own hand of the deal and bids first.
        string screen = Harness.RunUntil("Make a Bid", 60);
        string[] names = { "S", "H", "C", "D" }, ranks = { "2", "3", "4", "5", "6", "7", "8", "9", "10", "J", "Q", "K", "A" };
        foreach (int card in hands[0]) Assert.Contains("(Card/" + names[card / 13] + ranks[card % 13] + ")", screen);
        Harness.RunUntil("never", 1);
        Press("3 3");
        // A bid the server never gets opens the bid box again, and the bid is sent again.
        string server = Environment.GetEnvironmentVariable("GAME_SERVER");
        Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:9");
        Press("Ok");
        Harness.RunUntil("never", 1);
        Environment.SetEnvironmentVariable("GAME_SERVER", server);
        Press("Ok");

        // Bids go round in seat order; then seat 3 plays whenever its turn comes, following suit.
        string last = Harness.Call("V1.8/memoryTools/get_mem_value.php?memKey=" + game);
        var trick = new List<int[]>();
        int leader = 1, moves = 0, checkedButtons = 0;
        float bidAt = float.MaxValue, playAt = float.MaxValue; // seat 3 plays after its own table has moved on
        bool[] played = new bool[13];
        Until(() => {
            Match card = Regex.Match(Player.Screen(), @"^\[(\d+)\] Card/", RegexOptions.Multiline);
            if (card.Success && checkedButtons++ == 0) {
                // On its first turn seat 1 tries Score, Sound and Exit.
                Assert.Contains("SCORE BOARD", Harness.Click("score_white"));
                Harness.Click("exit_blue");
                Harness.Click("sound_white");
                Assert.Equal("No", PlayerPrefs.GetString("IsSoundOn"));
                Harness.Click("sound_off_white");
                Assert.Equal("Yes", PlayerPrefs.GetString("IsSoundOn"));
                Assert.Contains("You want to close this game?", Harness.Click("exit_white"));
                Assert.DoesNotContain("You want to close this game?", Harness.Click("Cancel"));
            }
            if (card.Success) Harness.Click(Regex.Match(Player.Screen(), @"^\[(\d+)\] Card/", RegexOptions.Multiline).Groups[1].Value);
            string now = Harness.Call("V1.8/memoryTools/get_mem_value.php?memKey=" + game);
            if (now != last && now.StartsWith("B1_2_")) bidAt = Player.time + 2;
            if (Player.time >= bidAt) {
                bidAt = float.MaxValue;
                Harness.Call("V1.8/play2P/update_bid_value_on_the_server.php?" + me + "&gameKey=" + game + "&roundNo=1&playerNo=3&bidValue=2&memKey=" + game);
            }
            if (now != last && now.StartsWith("P")) {
                string[] move = now.Substring(1).Split(';');
                int seat = int.Parse(move[0]);
                trick.Add(new[] { seat, hands[seat - 1][int.Parse(move[1])] });
                moves++;
                if (trick.Count == 4) {
                    int led = trick[0][1] / 13;
                    leader = trick.OrderByDescending(m => m[1] / 13 == 0 ? 100 + m[1] : m[1] / 13 == led ? m[1] : -1).First()[0];
                    trick.Clear();
                }
                if (seat == 3) played[int.Parse(move[1])] = true;
            }
            last = now;
            if (moves < 52 && (trick.Count == 0 ? leader == 3 : trick[trick.Count - 1][0] == 2) && playAt == float.MaxValue) playAt = Player.time + 3;
            if (Player.time >= playAt) {
                playAt = float.MaxValue;
                int[] open = Enumerable.Range(0, 13).Where(i => !played[i]).ToArray();
                int[] follow = trick.Count == 0 ? open : open.Where(i => hands[2][i] / 13 == trick[0][1] / 13).ToArray();
                int index = (follow.Length > 0 ? follow : open)[0];
                played[index] = true;
                Harness.Call("V1.8/play2P/update_turn_value_on_the_server.php?" + me + "&gameKey=" + game + "&roundNo=1&playerNo=3&cardIndex=" + index);
            }
            return Player.Screen().Contains("SCORE BOARD");
        }, 400);
        Assert.Equal(52, moves);

        // The score board holds every seat's round score, in its round cell and in its total:
        // bid met = bid + overtricks/10, missed = -bid.
        screen = Player.Screen();
        string points = "";
        for (int seat = 1, at = 0; seat <= 4; seat++) {
            int bid = int.Parse(Harness.Call("V1.8/play2P/get_bid_value_from_the_server.php?" + me + "&gameKey=" + game + "&roundNo=1&playerNo=" + seat));
            Match won = new Regex(@"^  (\d+)/" + bid + "$", RegexOptions.Multiline).Match(screen, at);
            at = won.Index + won.Length;
            int tricks = int.Parse(won.Groups[1].Value);
            float score = tricks < bid ? -bid : bid + (tricks - bid) / 10f;
            points += "  " + score.ToString("0.0") + "\n";
            // The first round's points are in its own slot (row "1"), and the next round is round 1.
            Assert.Equal(score, PlayerPrefs.GetFloat("Player" + seat + "Round1PointsVsOnePlayer"), 3);
            Assert.Equal(0f, PlayerPrefs.GetFloat("Player" + seat + "Round2PointsVsOnePlayer"));
        }
        Assert.Equal(1, ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer());
        Assert.Contains("exit_blue\n" + points + points, screen);
        Assert.Empty(Player.errors);
    }

    [Fact]
    public void NoSecondPlayerShowsMatchNotFoundAndRetrySearchesAgain() {
        OpenMatchScreen();
        Assert.Contains("Match Not Found !", Harness.RunUntil("Match Not Found !", 65));
        Harness.Click("Retry");
        string screen = Harness.RunUntil("Finding Match");
        Assert.Contains("Finding Match", screen);
        Assert.DoesNotContain("Match Not Found !", screen);
        Assert.Empty(Player.errors);
    }
}
