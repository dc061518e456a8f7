using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using Xunit;

// Jobs 11-14: the Leaderboard, player details and likes, name and city, country, Facebook.
public class LeaderboardTests {
    // Steps frames in real time, as the console player does.
    private static string Wait(float seconds) {
        // Each step advances game time by one FrameTime and then sleeps 20 ms of real time, so
        // HTTP replies finishing on other threads can land between frames; the step count is
        // seconds divided by FrameTime, rounded up.
        for (float t = 0; t < seconds; t += Player.FrameTime) {
            Player.Step();
            Thread.Sleep(20);
        }
        return Player.Screen();
    }

    // Starts the game (registration included) and opens the Leaderboard.
    private static string Open(params (string name, int coins)[] others) {
        // The server must be up before any player is created, since OtherPlayer and Boot both call
        // it.
        Harness.StartServer();
        foreach (var o in others) Harness.OtherPlayer(o.name, o.coins);
        Boot();
        Harness.Click("LEADERBOARD");
        // Half a second lets the board's requests come back before the screen is read.
        return Wait(0.5f);
    }

    // Starts the game on a device that registered with the server in an earlier run.
    private static void Boot() {
        // No time is run at start, so the registration keys below are written before the game
        // spends any running seconds.
        Harness.Start(0f);
        // The guest name gets five random digits, from 10000 to 99999, and Rows finds the own row
        // by this name through Me.
        string mobileId = Harness.Call("V1.8/get_unique_mobile_id_from_server.php"), guest = "Guest_" + new System.Random().Next(10000, 100000);
        Assert.Contains("Success", Harness.Call("V1.8/insert_unique_mobile_id_for_your_mobile.php?mobileId=" + mobileId + "&guestName=" + guest));
        PlayerPrefs.SetString("mobile_id", mobileId);
        PlayerPrefs.SetString("guest_name", guest);
        PlayerPrefs.SetString("unique_id", Harness.Call("V1.8/get_unique_id.php?mobileId=" + mobileId));
        Wait(1.5f);
    }

    private static string Me() { return PlayerPrefs.GetString("guest_name"); }

    /// <summary>
    /// The profile reply for this device in the with3Comp mode; tests match its comma fields, where
    /// spaces in names come back as *.
    /// </summary>
    private static string Profile() { return Harness.Call("V1.8/fetch_my_profile_data.php?mobileId=" + PlayerPrefs.GetString("mobile_id") + "&mode=with3Comp"); }

    // (rank, name) of the board rows on screen.
    private static List<string> Rows(string screen) {
        // Only rows whose name is a Pl_ player or this device's guest name are taken, the guest
        // name escaped for the pattern; for example "\n  5\n  Guest_12345\n" becomes "5
        // Guest_12345".
        return Regex.Matches(screen, @"\n  (\d+)\n  (Pl_\w+|" + Regex.Escape(Me()) + @")\n").Select(m => m.Groups[1].Value + " " + m.Groups[2].Value).ToList();
    }

    // Presses the n-th (1-based) visible button whose label is exactly this text.
    private static string ClickNth(string label, int n) {
        string[] lines = Player.Screen().Split('\n');
        // A line must be exactly "[n] label", so labels that only start with the text are skipped;
        // First throws when fewer than n such buttons are shown.
        string button = lines.Where(l => Regex.IsMatch(l, @"^\[\d+\] " + Regex.Escape(label) + "$")).Skip(n - 1).First();
        // The Substring takes the digits between the brackets, such as "12" from "[12] like".
        Assert.True(Player.Click(button.Substring(1, button.IndexOf(']') - 1)));
        return Wait(0.4f);
    }

    /// <summary>
    /// Coins 700, 3000 and 1500 give the board order Pl_B, Pl_C, Pl_A.
    /// </summary>
    private static readonly (string, int)[] Three = { ("Pl_A", 700), ("Pl_B", 3000), ("Pl_C", 1500) };

    // Presses a button, then lets the replies arrive.
    private static string Do(string what) {
        Assert.True(Player.Click(what), "no button " + what + " on screen:\n" + Player.Screen());
        return Wait(0.4f);
    }

    private static string Type(string text) {
        Player.Type(text);
        return Wait(0.1f);
    }

    [Fact]
    public void BoardShowsWorldTodayRowsYourCoinsAndPeriodsAndAsksForCountryAndCity() {
        string screen = Open(Three);
        // With the own player at 0 coins, the three others hold ranks 1 to 3.
        Assert.Equal(new[] { "1 Pl_B", "2 Pl_C", "3 Pl_A" }, Rows(screen).Take(3));
        Assert.Contains("  " + Me() + "\n  0\n", screen);
        Assert.Contains("  Pl_B\n  3000\n", screen);
        Assert.Contains("Your Coins (Today): 0", screen);
        Assert.Contains("Your Coins (Week): 0", Do("button_week"));
        Assert.Contains("Your Coins (Month): 0", Do("button_month"));
        screen = Do("button_all_time");
        Assert.Contains("Your Coins (All Time): 0", screen);
        Assert.Equal(new[] { "1 Pl_B", "2 Pl_C", "3 Pl_A" }, Rows(screen).Take(3));
        Assert.Contains("Select Country", Do("button_country"));
        // Back closes the country list before the city dialog is opened.
        Do("back");
        screen = Do("button_city");
        Assert.Contains("Enter Your City Name", screen);
        Assert.Contains("text field: Tap_to_enter", screen);
        Assert.Empty(Player.errors);
    }

    [Fact]
    public void RowShowsDetailsLikeTogglesAndMyProfileShowsMine() {
        Open(Three);
        string screen = ClickNth("green_patch", 1);
        // OtherPlayer posted star value 3 and 2 games for Pl_B; the detail shows 1.5 out of 5,
        // rank 1 in World Today and 0 likes.
        Assert.Matches(@"  Pl_B\n  3000\n  1\.5 out of 5\n  Rank \(World, Today\):\n  1\n  0\n\[\d+\] like", screen);
        Assert.DoesNotContain("(Liked)", screen);
        Assert.Matches(@"like\n  \(Liked\)\n  1\n", Do("like"));
        // A second tap on like takes the like away, back to 0.
        screen = Do("like");
        Assert.DoesNotContain("(Liked)", screen);
        Assert.Contains("like\n  0\n", screen);
        screen = Do("My Profile");
        // The own profile, at 0 coins, shows 0.0 stars, an empty rank label, "-" for the rank and
        // no like button.
        Assert.Matches(@"\[\d+\] " + Me() + @"\n  0\n  0\.0 out of 5\n  Rank \(\):\n  -\n", screen);
        Assert.DoesNotContain("] like", screen);
        Assert.Empty(Player.errors);
    }

    [Fact]
    public void NameAndCityAreTypedSavedAndShownCancelKeepsThem() {
        Open(Three);
        string guest = Me();
        Do("My Profile");
        string screen = Do(guest);
        Assert.Contains("Enter Your Name", screen);
        Assert.Contains("text field: " + guest, screen);
        Assert.Contains("text field: Asha K", Type("Asha K"));
        // Cancel closes the dialog and keeps the earlier name in PlayerPrefs.
        Assert.DoesNotContain("text field", Do("Cancel"));
        Assert.Equal(guest, PlayerPrefs.GetString("guest_name"));
        Do(guest);
        Type("");
        Assert.Contains("Enter Your Name", Do("Ok")); // an empty name is not taken
        // The 21 characters of this name lose the final n.
        Type("Ravi Kumar Srinivasan"); // cut to 20
        screen = Do("Ok");
        Assert.Contains("] Ravi Kumar Srinivasa\n", screen);
        Assert.Matches(@"\n  \d\n  Ravi Kumar Srinivasa\n", screen);
        Assert.Equal("Ravi Kumar Srinivasa", PlayerPrefs.GetString("guest_name"));
        // The server holds the new name, with spaces shown as * in the profile reply.
        Assert.Contains(",Ravi*Kumar*Srinivasa,", Profile());
        Do("button_city");
        // The 20 characters become the first 15, New York City C.
        Type("New York City Centre"); // cut to 15
        Assert.Contains("] New York City C\n", Do("Ok"));
        Assert.Equal("New York City C", PlayerPrefs.GetString("city_name"));
        Assert.Contains(",New*York*City*C,", Profile());
        Assert.Empty(Player.errors);
    }

    [Fact]
    public void CountryListPagesAndTappedCountryIsSavedAndShown() {
        Open(Three);
        string screen = Do("button_country");
        // The first country page lists India, Myanmar, Macau, Kazakhstan, Bangladesh and
        // Afghanistan in that order, with 8 flags and 29 grey page patches.
        Assert.Matches(@"\] India\n.*\n\[\d+\] Myanmar\n.*\n\[\d+\] Macau\n.*\n\[\d+\] Kazakhstan\n.*\n\[\d+\] Bangladesh\n.*\n\[\d+\] Afghanistan\n", screen);
        Assert.Equal(8, Regex.Matches(screen, @"\] country/").Count);
        Assert.Equal(29, Regex.Matches(screen, @"\] grey_patch\n").Count);
        // Up on the first page leaves Myanmar in view; Down then moves on, so India is gone.
        Assert.Contains("] Myanmar", Do("green_arrow_up"));
        screen = Do("green_arrow_down");
        Assert.Contains("] American Samoa", screen);
        Assert.DoesNotContain("] India", screen);
        // The 29th patch jumps to the last page, which has 5 flags, and Down there keeps it.
        screen = ClickNth("grey_patch", 29);
        Assert.Equal(5, Regex.Matches(screen, @"\] country/").Count);
        Assert.Equal(5, Regex.Matches(Do("green_arrow_down"), @"\] country/").Count);
        Assert.Equal(8, Regex.Matches(Do("green_arrow_up"), @"\] country/").Count);
        // The 10th patch opens the page with France; tapping France saves country id 69 and
        // returns to the profile.
        Assert.Contains("] France", ClickNth("grey_patch", 10));
        screen = Do("France");
        Assert.Contains("My Profile", screen);
        Assert.Contains("] country/france\n  France\n", screen);
        Assert.Equal(69, PlayerPrefs.GetInt("country_id"));
        // The profile reply starts with N, an empty field, the name and an empty field, then 69.
        Assert.Matches(@"^N,,[^,]*,,69,", Profile());
        Assert.Empty(Player.errors);
    }

    [Fact]
    public void FacebookLoginTakesNameRecordsAndShowsItLogoutClearsIt() {
        // This test logs in as the user these variables name; finally clears them, as
        // FacebookLoginWithNoUserIsCancelled expects no user.
        Environment.SetEnvironmentVariable("FB_USER_ID", "1001");
        Environment.SetEnvironmentVariable("FB_USER_NAME", "Asha Rao");
        try {
            Open(Three);
            string guest = Me();
            Assert.Contains("Login with Facebook?", Do("Login"));
            string screen = Do("Ok");
            Assert.Contains("] Logout", screen);
            Assert.Matches(@"My Profile\n(.*\n)*  Asha Rao\n", screen);
            Assert.Matches(@"\n  \d\n  Asha Rao\n", screen);
            // After login the profile reply starts with Y and the Facebook id 1001.
            Assert.StartsWith("Y,1001,", Profile());
            Assert.Contains(",Asha*Rao,", Profile());
            Assert.Equal("Asha Rao", PlayerPrefs.GetString("facebook_user_name"));
            Assert.Contains("Asha Rao", Do("button_back"));
            Do("LEADERBOARD");
            Assert.Contains("Are you sure, you want to Logout?", Do("Logout"));
            // Confirming the logout brings back the guest name on the button and in the row, and
            // the profile returns to N with no id.
            screen = Do("Ok");
            Assert.Contains("] Login", screen);
            Assert.Contains("] " + guest, screen);
            Assert.Matches(@"\n  \d\n  " + guest + @"\n", screen);
            Assert.StartsWith("N,,", Profile());
            Assert.Equal("N", PlayerPrefs.GetString("is_facebook_logged_in"));
            Assert.Empty(Player.errors);
        } finally {
            Environment.SetEnvironmentVariable("FB_USER_ID", null);
            Environment.SetEnvironmentVariable("FB_USER_NAME", null);
        }
    }

    [Fact]
    public void FacebookLoginWithNoUserIsCancelled() {
        Open(Three);
        // With no Facebook variables set, Ok on the login prompt leaves the Login button and the
        // profile flag at N.
        Do("Login");
        string screen = Do("Ok");
        Assert.Contains("] Login", screen);
        Assert.DoesNotContain("] Logout", screen);
        screen = Do("My Profile");
        Assert.False(FBManager.isLoggedInFB);
        Assert.StartsWith("N,,", Profile());
        Assert.NotEqual("Y", PlayerPrefs.GetString("is_facebook_logged_in"));
        Assert.Contains("] " + Me(), screen);
        Assert.Empty(Player.errors);
    }

    [Fact]
    public void BackTitleAndEscapeReturnToMenu() {
        Open(Three);
        Assert.Contains("Game Rules", Do("button_back"));
        Do("LEADERBOARD");
        // Tapping the black title patch leaves the board just as the back button does.
        string screen = Do("black_patch");
        Assert.Contains("Game Rules", screen);
        Assert.DoesNotContain("My Profile", screen);
        Do("LEADERBOARD");
        // An Escape key-up does the same.
        Player.Key(KeyCode.Escape);
        screen = Wait(0.1f);
        Assert.Contains("Game Rules", screen);
        Assert.DoesNotContain("My Profile", screen);
        Assert.Empty(Player.errors);
    }

    // Grouped: highest coins first, six a page with ranks; Next/Previous; past either end stays;
    // Country and City keep only the players of the chosen country / city.
    [Fact]
    public void BoardOrderingPagingAndRegions() {
        Harness.StartServer();
        int[] coins = { 700, 3000, 1500, 200, 9000, 450, 1200, 800 };
        // Players A to H alternate between country 90 (even index) and 17 (odd index); A to D are
        // in Pune, E to H in Goa.
        for (int i = 0; i < coins.Length; i++) Harness.OtherPlayer("Pl_" + (char)('A' + i), coins[i], i % 2 == 0 ? 90 : 17, i < 4 ? "Pune" : "Goa");
        Boot();
        // The own player posts 1000 coins, between Pl_G at 1200 and Pl_H at 800, so it ranks
        // fifth.
        Harness.Call("V1.8/update_with3comp_score_on_server_asper_mobile_id.php?uniqueId=" + PlayerPrefs.GetString("unique_id") + "&totalCoins=1000&totalStarValue=4&totalGamePlayed=1");
        string screen = Do("LEADERBOARD");
        // Page one holds six rows by coins: 9000, 3000, 1500, 1200, 1000 and 800.
        Assert.Equal(new[] { "1 Pl_E", "2 Pl_B", "3 Pl_C", "4 Pl_G", "5 " + Me(), "6 Pl_H" }, Rows(screen));
        Assert.Contains("Your Coins (Today): 1000", screen);
        Assert.Equal(new[] { "7 Pl_A", "8 Pl_F", "9 Pl_D" }, Rows(Do("button_next")));
        // Next on the last page keeps 700, 450 and 200 at ranks 7 to 9.
        Assert.Equal(new[] { "7 Pl_A", "8 Pl_F", "9 Pl_D" }, Rows(Do("button_next")));
        Assert.Equal("1 Pl_E", Rows(Do("button_previous"))[0]);
        // Previous on page one keeps page one.
        Assert.Equal("1 Pl_E", Rows(Do("button_previous"))[0]);
        // The country is set straight in PlayerPrefs, not picked from the list; country 17 holds B
        // 3000, H 800, F 450 and D 200.
        PlayerPrefs.SetInt("country_id", 17);
        Assert.Equal(new[] { "1 Pl_B", "2 Pl_H", "3 Pl_F", "4 Pl_D" }, Rows(Do("button_country")));
        // Switching the period keeps the country filter.
        Assert.Equal(new[] { "1 Pl_B", "2 Pl_H", "3 Pl_F", "4 Pl_D" }, Rows(Do("button_all_time")));
        PlayerPrefs.SetString("city_name", "Goa");
        // Goa holds E 9000, G 1200, H 800 and F 450.
        Assert.Equal(new[] { "1 Pl_E", "2 Pl_G", "3 Pl_H", "4 Pl_F" }, Rows(Do("button_city")));
        // World drops both filters, and the own row returns at rank 5.
        Assert.Equal(new[] { "1 Pl_E", "2 Pl_B", "3 Pl_C", "4 Pl_G", "5 " + Me(), "6 Pl_H" }, Rows(Do("button_world")));
        Assert.Empty(Player.errors);
    }

    // Grouped: the count is what the player received from everyone; a tap adds or removes mine only,
    // and a reopened detail knows that I liked him.
    [Fact]
    public void LikeAndUnlikeCounts() {
        Open(Three);
        // The first record of the World Today reply is the top player; its tenth comma field is
        // passed as the mobile id that the likes go to.
        string target = Harness.Call("V1.8/fetch_leaderboard_data.php?mobileId=x&cityName=&countryId=0&lastNDays=1&mode=with3Comp&screenId=1").Split('|')[0].Split(',')[9];
        // Two other devices like that player before the detail is opened.
        foreach (string from in new[] { "someone1", "someone2" })
            Harness.Call("V1.8/like_add.php?fromMobileId=" + from + "&toMobileId=" + target + "&mode=with3Comp&uniqueId=u");
        string mine = "V1.8/like_get_all.php?fromMobileId=" + PlayerPrefs.GetString("mobile_id") + "&toMobileId=" + target + "&mode=with3Comp";
        // The detail then shows rank 1 and the 2 likes.
        Assert.Matches(@"Rank \(World, Today\):\n  1\n  2\n\[\d+\] like", ClickNth("green_patch", 1));
        Assert.Matches(@"\(Liked\)\n  3\n", Do("like"));
        // like_get_all answers the total and whether this device liked: 3,Y.
        Assert.Equal("3,Y", Harness.Call(mine));
        // Another row's detail carries no mark.
        Assert.DoesNotContain("(Liked)", ClickNth("green_patch", 2));
        // Reopening the first row shows 3 with (Liked) after it, so the detail reads this device's
        // like back.
        Assert.Matches(@"  3\n  \(Liked\)\n\[\d+\] like\n", ClickNth("green_patch", 1));
        string screen = Do("like");
        Assert.DoesNotContain("(Liked)", screen);
        Assert.Contains("like\n  2\n", screen);
        // The second tap removes only this device's like: 2,N.
        Assert.Equal("2,N", Harness.Call(mine));
        Assert.Empty(Player.errors);
    }
}
