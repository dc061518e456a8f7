/*
 * Starts the server, opens the start screen, clicks the rules entry, and checks the returned
 * screen text after each step.
 */
using UnityEngine;
using Xunit;

public class StartTests {
    [Fact]
    public void StartShowsMenuAndRulesPopup() {
        Harness.StartServer();
        string screen = Harness.Start();
        Assert.Contains("Game Rules", screen);
        Assert.Contains("Play with Computers", screen);
        screen = Harness.Click("Game Rules");
        Assert.Contains("Spade is", screen);
        Assert.Contains("6)", screen);
        // The test also fails if anything was added to Player.errors during this flow.
        Assert.Empty(Player.errors);
    }
}
