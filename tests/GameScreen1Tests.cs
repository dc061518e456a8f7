using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>Play with Computers (GameScreen1): the whole game through the screen, then its rules.</summary>
public class GameScreen1Tests {
    static object Call(string method, params object[] args) {
        return typeof(GameScreen1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(GameScreen1.Instance, args);
    }

    // Bids 2, clicks a random raised (clickable) card on each turn, Continue on each score board.
    [Fact]
    public void WholeGameAddsCoinsAndReturnsToMenu() {
        Harness.Start();
        int coins = PlayerPrefs.GetInt("TotalCoinsVsComputer");
        Harness.Click("Play with Computers", 1f);
        var rnd = new System.Random(4);
        int boards = 0, plays = 0;
        for (int n = 0; n < 20000 && boards < 5; n++, Player.Run(0.2f)) {
            string screen = Player.Screen();
            string[] cards = screen.Split('\n').Where(l => l.StartsWith("[") && l.Contains("] Card/")).ToArray();
            if (screen.Contains("Make a Bid") && screen.Contains("] Ok")) { Player.Click("2 2"); Player.Click("Ok"); }
            else if (screen.Contains("SCORE BOARD")) {
                boards++;
                Assert.Equal(13, ScoreBoardDBVsComputer.getPlayer1ObtainedVsComputer() + ScoreBoardDBVsComputer.getPlayer2ObtainedVsComputer()
                    + ScoreBoardDBVsComputer.getPlayer3ObtainedVsComputer() + ScoreBoardDBVsComputer.getPlayer4ObtainedVsComputer());
                Assert.Equal(boards == 5, screen.Split('\n').Any(l => l.Trim() == "1st"));
                Assert.True(Player.Click("exit_blue"));
            }
            else if (cards.Length > 0) { Player.Click(cards[rnd.Next(cards.Length)].Split(']')[0].Substring(1)); plays++; }
        }
        Assert.Equal(65, plays);
        Player.Run(2f);
        string menu = Player.Screen();
        Assert.Contains("Play with Computers", menu);
        Assert.Contains("  " + PlayerPrefs.GetInt("TotalCoinsVsComputer") + "\n", menu);
        Assert.Contains(PlayerPrefs.GetInt("TotalCoinsVsComputer") - coins, new[] { 2000, 1000, 500, 200 });
        Assert.Empty(Player.errors);
    }

    // Card ids: spades 0-12, hearts 13-25, clubs 26-38, diamonds 39-51, each 2..A.
    [Fact]
    public void TrickGoesToHighestSpadeElseHighestOfLedSuit() {
        Harness.Start();
        FieldInfo suite = typeof(GameScreen1).GetField("suiteId", BindingFlags.Instance | BindingFlags.NonPublic);
        suite.SetValue(GameScreen1.Instance, 2);                                   // hearts led
        Assert.Equal(24, Call("decideWhichCardIsBigger", 16, 24, 38, 51));         // HK over H5, CA, DA
        Assert.Equal(1, Call("decideWhichCardIsBigger", 16, 1, 25, 0));           // S3 trumps HA
        suite.SetValue(GameScreen1.Instance, 1);                                   // spades led
        Assert.Equal(12, Call("decideWhichCardIsBigger", 3, 25, 12, 51));
        suite.SetValue(GameScreen1.Instance, 4);                                   // diamonds led
        Assert.Equal(45, Call("decideWhichCardIsBigger", 40, 45, 38, 25));
    }

    [Fact]
    public void ComputerBidCountsDiamondAndClubKingsApart() {
        Harness.Start();
        // SA, and the diamond king with three diamonds: 2 (the king was never counted before).
        Assert.Equal(2, Call("getBidValueForAPlayer", new[] { 0, 1, 12, 13, 14, 15, 26, 27, 28, 29, 39, 40, 50 }));
        // SA, and the club king with only two clubs (three diamonds do not make it count): 1.
        Assert.Equal(1, Call("getBidValueForAPlayer", new[] { 0, 1, 12, 13, 14, 15, 16, 17, 26, 37, 39, 40, 41 }));
        // Aces, SK, SQ and five low spades (3 over two) cap at 5.
        Assert.Equal(5, Call("getBidValueForAPlayer", new[] { 0, 1, 2, 3, 4, 10, 11, 12, 25, 38, 51, 13, 14 }));
    }

    [Fact]
    public void ComputerWinsAsFourthOnlyOverEveryLedSuitCardAndLeadsFromShortestHeldSuit() {
        Harness.Start();
        System.Func<int, bool[]> firstVisible = n => Enumerable.Range(0, 13).Select(i => i < n).ToArray();
        foreach (var (field, value) in new[] { ("suiteId", 2), ("chance1CardId", 19), ("chance2CardId", 13), ("chance3CardId", 29) })
            typeof(GameScreen1).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(GameScreen1.Instance, value);
        // H8, H2 and C5 on the table: H5 does not beat H8, H9 does.
        int[] hand = { 16, 20, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36 };
        Assert.Equal(1, Call("whichCardToPlay", hand, firstVisible(2), 4, 19, 13, 29, "West"));
        // Leading with no hearts: the clubs (two) before the diamonds (three), not a spade.
        hand = new[] { 0, 1, 26, 27, 39, 40, 41, 42, 43, 44, 45, 46, 47 };
        Assert.Equal(2, Call("whichCardToPlay", hand, firstVisible(7), 1, -1, -1, -1, "West"));
    }

    [Fact]
    public void RoundScoreMetOverAndMissed() {
        Harness.Start();
        ScoreBoardDBVsComputer.resetValues();
        ScoreBoardDBVsComputer.setRoundNumberVsComputer(1);
        ScoreBoardDBVsComputer.setPlayer1BidVsComputer(3); ScoreBoardDBVsComputer.setPlayer1ObtainedVsComputer(3);
        ScoreBoardDBVsComputer.setPlayer2BidVsComputer(3); ScoreBoardDBVsComputer.setPlayer2ObtainedVsComputer(5);
        ScoreBoardDBVsComputer.setPlayer3BidVsComputer(4); ScoreBoardDBVsComputer.setPlayer3ObtainedVsComputer(2);
        ScoreBoardDBVsComputer.setPlayer4BidVsComputer(2); ScoreBoardDBVsComputer.setPlayer4ObtainedVsComputer(3);
        ScoreBoardDBVsComputer.setPlayer4Round1PointsVsComputer(-1);
        ScoreBoardDBVsComputer.updateRoundScore();
        Assert.Equal(3f, ScoreBoardDBVsComputer.getPlayer1Round2PointsVsComputer(), 3);
        Assert.Equal(3.2f, ScoreBoardDBVsComputer.getPlayer2Round2PointsVsComputer(), 3);
        Assert.Equal(-4f, ScoreBoardDBVsComputer.getPlayer3Round2PointsVsComputer(), 3);
        Assert.Equal(1.1f, ScoreBoardDBVsComputer.getPlayer4TotalPointsVsComputer(), 3);
    }

    [Fact]
    public void FreeGamesUsedUpNeedTheRewardedVideo() {
        // The video object is one per process: drop the handlers earlier tests' ad managers attached.
        foreach (FieldInfo f in typeof(RewardBasedVideoAd).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            if (typeof(System.Delegate).IsAssignableFrom(f.FieldType)) f.SetValue(RewardBasedVideoAd.Instance, null);
        Harness.Start();
        PlayerPrefs.SetInt("SinglePlayerFreeGameCounter", 14);
        string screen = Harness.Click("Play with Computers");
        Assert.Contains("You have finished your free games,", screen);
        screen = Harness.Click("Cancel");
        Assert.DoesNotContain("free games", screen);
        Assert.Contains("Play with Computers", screen);
        Harness.Click("Play with Computers");
        System.IO.TextWriter stdout = System.Console.Out, console = new System.IO.StringWriter();
        System.Console.SetOut(console);
        screen = Harness.Click("Ok", 3f);
        System.Console.SetOut(stdout);
        Assert.Contains("advert: rewarded video", console.ToString());
        Assert.Equal(11, PlayerPrefs.GetInt("SinglePlayerFreeGameCounter"));
        Assert.Contains("exit_white", screen);
        Assert.DoesNotContain("Play with Computers", screen);
        Assert.Empty(Player.errors);
    }
}
