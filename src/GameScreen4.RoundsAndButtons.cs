/*
 * Builds and drives the end-of-round score board, the in-game buttons (score, sound, exit) and the
 * bid step for seats played by the computer, all on top of the ScoreBoardDBVsOnePlayer store.
 * OnGameOver scores the round, rebuilds the score popup and advances the round counter. When the
 * popup is closed, OnScoreContinue either returns to the menu for the next round or exits after
 * the final round. Button handlers are ignored while isMovementOn or isPopupVisible is set, and
 * they keep the shared background panel in step with whichever popup is shown. Bid placement is
 * chained through GameMemoryManager waits and a delayed Invoke, with callback names passed as
 * strings.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public partial class GameScreen4 : MonoBehaviour {

    /// <summary>
    /// Rebuilds the whole score popup from the store on each call: frame and glow, header, grid,
    /// round labels, one cell per player and round, totals and, once isGameOverFinal is set, ranks
    /// and coin awards. Anything that wants fresh numbers must call this again, because the show
    /// handlers only toggle visibility.
    /// </summary>
    void UpdateScoreScreenPopup()//Create ScoreScreen
    {
        if (BraraTix.Instance.isDebuggerOn)
            Debug.Log("********** GameScreen4 : UpdateScoreScreenPopup **********");

        // Destroying the previous popup removes all its child images and texts too, so repeated
        // calls replace the board instead of stacking a second copy over the first.
        Destroy(scoreScreenPopup);
        scoreScreenPopup = commonMethods.CreateImageAtLoc(panelObjectForPopup.transform, "grey_patch", 0, 15, 650, 350);
        // With thickness 6 the glow's outer layer is 716x416 (650+11*6 by 350+11*6), and its inner
        // layers shrink to 668x368, 662x362, 656x356 and finally 650x350, which matches the frame
        // drawn next.
        getRectGlow(scoreScreenPopup, "orange_patch", 0, 0, 650, 350, 6);
        commonMethods.CreateImageAtLoc(scoreScreenPopup.transform, "orange_patch", 0, 0, 650, 350);
        commonMethods.CreateImageAtLoc(scoreScreenPopup.transform, "grey_patch", 0, 0, 640, 340);
        commonMethods.CreateImageAtLoc(scoreScreenPopup.transform, "green_patch", 0, 150, 640, 40);
        commonMethods.CreateText(scoreScreenPopup.transform, 0, 148, 0, 0, "SCORE BOARD", 32, "white");

        // The grid lines below are placed relative to this patch, which sits at y -28, while the
        // cell texts are placed relative to the popup. For example, the line at patch offset 30
        // lands at popup y 2, midway between the text rows at 18 and -12.
        GameObject greyPatch = commonMethods.CreateImageAtLoc(scoreScreenPopup.transform, "light_grey_patch", 0, -28, 620, 246);
        commonMethods.CreateText(scoreScreenPopup.transform, -260, 109, 0, 0, "Round", 25, "white");
        commonMethods.CreateText(scoreScreenPopup.transform, -145, 109, 0, 0, "You(P1)", 25, "green");
        commonMethods.CreateText(scoreScreenPopup.transform, -10, 109, 0, 0, "East(P2)", 25, "white");
        commonMethods.CreateText(scoreScreenPopup.transform, 125, 109, 0, 0, "North(P3)", 25, "white");
        commonMethods.CreateText(scoreScreenPopup.transform, 250, 109, 0, 0, "West(P4)", 25, "white");

        //Row-Lines
        int rowSpacing = 30;
        commonMethods.CreateImageAtLoc(greyPatch.transform, "grey_patch", 0, rowSpacing * 3, 600, 1);
        commonMethods.CreateImageAtLoc(greyPatch.transform, "grey_patch", 0, rowSpacing * 2, 600, 1);
        commonMethods.CreateImageAtLoc(greyPatch.transform, "grey_patch", 0, rowSpacing * 1, 600, 1);
        commonMethods.CreateImageAtLoc(greyPatch.transform, "grey_patch", 0, 0, 600, 1);
        commonMethods.CreateImageAtLoc(greyPatch.transform, "grey_patch", 0, -rowSpacing * 1, 600, 1);
        commonMethods.CreateImageAtLoc(greyPatch.transform, "grey_patch", 0, -rowSpacing * 2, 600, 1);
        commonMethods.CreateImageAtLoc(greyPatch.transform, "grey_patch", 0, -rowSpacing * 3, 600, 1);
        //Column-Lines
        commonMethods.CreateImageAtLoc(greyPatch.transform, "grey_patch", -210, 0, 1, 240);

        //1st Column
        commonMethods.CreateText(scoreScreenPopup.transform, -260, 78, 0, 0, "1", 22, "black");
        // Rows step down by 30 from 78. Data cells further on reuse these same y values, and the
        // column x values -145, -10, 125 and 250 from the header.
        commonMethods.CreateText(scoreScreenPopup.transform, -260, 48, 0, 0, "2", 22, "black");
        commonMethods.CreateText(scoreScreenPopup.transform, -260, 18, 0, 0, "3", 22, "black");
        commonMethods.CreateText(scoreScreenPopup.transform, -260, -12, 0, 0, "4", 22, "black");
        commonMethods.CreateText(scoreScreenPopup.transform, -260, -42, 0, 0, "5", 22, "black");
        commonMethods.CreateText(scoreScreenPopup.transform, -260, -72, 0, 0, "Total", 22, "black");
        commonMethods.CreateText(scoreScreenPopup.transform, -260, -102, 0, 0, "Winner", 22, "black");
        commonMethods.CreateText(scoreScreenPopup.transform, -260, -132, 0, 0, "Award *", 22, "black");
        // These coin amounts must stay in step with getCoins, which is what actually gets paid
        // out.
        commonMethods.CreateText(scoreScreenPopup.transform, 0, -161, 0, 0, "* 1st: 2000 Coins, 2nd: 1000 Coins, 3rd: 500 Coins, 4th: 200 Coins ", 18, "white");

        // The close button runs OnScoreContinue, so closing the board also advances to the next
        // round or exits when the game is over.
        commonMethods.CreateButtonWithImage(scoreScreenPopup.transform, "exit_blue", 296, 149, 42, 42, () => { OnScoreContinue(); });
        // The popup is hidden before its cells are added. Children created afterwards are hidden
        // with it until OnGameOver or OnScoreClicked activates it.
        scoreScreenPopup.SetActive(false);

        // A cell is drawn only for a non-zero value, so a round scored at exactly 0 looks the same
        // as an unplayed round. The "0.0" format gives one decimal place, for example 4 shows as
        // "4.0".
        if (ScoreBoardDBVsOnePlayer.getPlayer1Round1PointsVsOnePlayer() != 0)
            commonMethods.CreateText(scoreScreenPopup.transform, -145, 78, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer1Round1PointsVsOnePlayer().ToString("0.0"), 22, "black");
        if (ScoreBoardDBVsOnePlayer.getPlayer2Round1PointsVsOnePlayer() != 0)
            commonMethods.CreateText(scoreScreenPopup.transform, -10, 78, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer2Round1PointsVsOnePlayer().ToString("0.0"), 22, "black");
        if (ScoreBoardDBVsOnePlayer.getPlayer3Round1PointsVsOnePlayer() != 0)
            commonMethods.CreateText(scoreScreenPopup.transform, 125, 78, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer3Round1PointsVsOnePlayer().ToString("0.0"), 22, "black");
        if (ScoreBoardDBVsOnePlayer.getPlayer4Round1PointsVsOnePlayer() != 0)
            commonMethods.CreateText(scoreScreenPopup.transform, 250, 78, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer4Round1PointsVsOnePlayer().ToString("0.0"), 22, "black");

        if (ScoreBoardDBVsOnePlayer.getPlayer1Round2PointsVsOnePlayer() != 0)
            commonMethods.CreateText(scoreScreenPopup.transform, -145, 48, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer1Round2PointsVsOnePlayer().ToString("0.0"), 22, "black");
        if (ScoreBoardDBVsOnePlayer.getPlayer2Round2PointsVsOnePlayer() != 0)
            commonMethods.CreateText(scoreScreenPopup.transform, -10, 48, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer2Round2PointsVsOnePlayer().ToString("0.0"), 22, "black");
        if (ScoreBoardDBVsOnePlayer.getPlayer3Round2PointsVsOnePlayer() != 0)
            commonMethods.CreateText(scoreScreenPopup.transform, 125, 48, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer3Round2PointsVsOnePlayer().ToString("0.0"), 22, "black");
        if (ScoreBoardDBVsOnePlayer.getPlayer4Round2PointsVsOnePlayer() != 0)
            commonMethods.CreateText(scoreScreenPopup.transform, 250, 48, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer4Round2PointsVsOnePlayer().ToString("0.0"), 22, "black");

        if (ScoreBoardDBVsOnePlayer.getPlayer1Round3PointsVsOnePlayer() != 0)
            commonMethods.CreateText(scoreScreenPopup.transform, -145, 18, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer1Round3PointsVsOnePlayer().ToString("0.0"), 22, "black");
        if (ScoreBoardDBVsOnePlayer.getPlayer2Round3PointsVsOnePlayer() != 0)
            commonMethods.CreateText(scoreScreenPopup.transform, -10, 18, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer2Round3PointsVsOnePlayer().ToString("0.0"), 22, "black");
        if (ScoreBoardDBVsOnePlayer.getPlayer3Round3PointsVsOnePlayer() != 0)
            commonMethods.CreateText(scoreScreenPopup.transform, 125, 18, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer3Round3PointsVsOnePlayer().ToString("0.0"), 22, "black");
        if (ScoreBoardDBVsOnePlayer.getPlayer4Round3PointsVsOnePlayer() != 0)
            commonMethods.CreateText(scoreScreenPopup.transform, 250, 18, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer4Round3PointsVsOnePlayer().ToString("0.0"), 22, "black");

        if (ScoreBoardDBVsOnePlayer.getPlayer1Round4PointsVsOnePlayer() != 0)
            commonMethods.CreateText(scoreScreenPopup.transform, -145, -12, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer1Round4PointsVsOnePlayer().ToString("0.0"), 22, "black");
        if (ScoreBoardDBVsOnePlayer.getPlayer2Round4PointsVsOnePlayer() != 0)
            commonMethods.CreateText(scoreScreenPopup.transform, -10, -12, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer2Round4PointsVsOnePlayer().ToString("0.0"), 22, "black");
        if (ScoreBoardDBVsOnePlayer.getPlayer3Round4PointsVsOnePlayer() != 0)
            commonMethods.CreateText(scoreScreenPopup.transform, 125, -12, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer3Round4PointsVsOnePlayer().ToString("0.0"), 22, "black");
        if (ScoreBoardDBVsOnePlayer.getPlayer4Round4PointsVsOnePlayer() != 0)
            commonMethods.CreateText(scoreScreenPopup.transform, 250, -12, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer4Round4PointsVsOnePlayer().ToString("0.0"), 22, "black");

        if (ScoreBoardDBVsOnePlayer.getPlayer1Round5PointsVsOnePlayer() != 0)
            commonMethods.CreateText(scoreScreenPopup.transform, -145, -42, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer1Round5PointsVsOnePlayer().ToString("0.0"), 22, "black");
        if (ScoreBoardDBVsOnePlayer.getPlayer2Round5PointsVsOnePlayer() != 0)
            commonMethods.CreateText(scoreScreenPopup.transform, -10, -42, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer2Round5PointsVsOnePlayer().ToString("0.0"), 22, "black");
        if (ScoreBoardDBVsOnePlayer.getPlayer3Round5PointsVsOnePlayer() != 0)
            commonMethods.CreateText(scoreScreenPopup.transform, 125, -42, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer3Round5PointsVsOnePlayer().ToString("0.0"), 22, "black");
        if (ScoreBoardDBVsOnePlayer.getPlayer4Round5PointsVsOnePlayer() != 0)
            commonMethods.CreateText(scoreScreenPopup.transform, 250, -42, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer4Round5PointsVsOnePlayer().ToString("0.0"), 22, "black");

        // Totals are always drawn, even when 0. Like the round cells, they come from the
        // VsOnePlayer store.
        commonMethods.CreateText(scoreScreenPopup.transform, -145, -72, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer1TotalPointsVsOnePlayer().ToString("0.0"), 22, "black");
        // Unlike the round cells, totals are written even when they are 0.
        commonMethods.CreateText(scoreScreenPopup.transform, -10, -72, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer2TotalPointsVsOnePlayer().ToString("0.0"), 22, "black");
        commonMethods.CreateText(scoreScreenPopup.transform, 125, -72, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer3TotalPointsVsOnePlayer().ToString("0.0"), 22, "black");
        commonMethods.CreateText(scoreScreenPopup.transform, 250, -72, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer4TotalPointsVsOnePlayer().ToString("0.0"), 22, "black");

        // Ranks and awards are computed only on the final rebuild. Because player 1's coins, stars
        // and games-played count are added inside this block, every rebuild made while
        // isGameOverFinal is set adds them again.
        if (isGameOverFinal) {
            string pl1Rank = string.Empty, pl2Rank = string.Empty, pl3Rank = string.Empty, pl4Rank = string.Empty;
            string pl1Coins = string.Empty, pl2Coins = string.Empty, pl3Coins = string.Empty, pl4Coins = string.Empty;
            // The four totals in seat order. They are compared back against the getters with exact
            // float equality.
            float[] pointsArray = new float[] {
            ScoreBoardDBVsOnePlayer.getPlayer1TotalPointsVsOnePlayer(), ScoreBoardDBVsOnePlayer.getPlayer2TotalPointsVsOnePlayer(),
            ScoreBoardDBVsOnePlayer.getPlayer3TotalPointsVsOnePlayer(), ScoreBoardDBVsOnePlayer.getPlayer4TotalPointsVsOnePlayer()};
            // Sort the array in descending order using Array.Reverse
            Array.Sort(pointsArray);
            // Array.Sort orders the totals ascending, so reversing them gives descending order,
            // and index i then holds the (i+1)th best total.
            Array.Reverse(pointsArray);
            // Each index ranks at most one player, because of the else-if chain and the empty-rank
            // checks. Ties therefore get consecutive ranks, lower seat first. For totals 10, 10,
            // 5, 3 for P1 to P4: i=0 gives P1 "1st"; at i=1 P1 is already ranked, so P2 gets
            // "2nd"; then P3 gets "3rd" and P4 gets "4th".
            for (int i = 0; i < pointsArray.Length; i++) {
                if (ScoreBoardDBVsOnePlayer.getPlayer1TotalPointsVsOnePlayer() == pointsArray[i] && pl1Rank == string.Empty) {
                    int pl1RankInt = i + 1;
                    pl1Rank = getRankString(pl1RankInt);
                    // Only player 1's coins are credited, and they go to the VsComputer coin
                    // total, not the VsOnePlayer store.
                    ScoreBoardDBVsComputer.setTotalCoinsVsComputer(ScoreBoardDBVsComputer.getTotalCoinsVsComputer() + getCoins(pl1RankInt));

                    int xPlayTotalStarValue = 0;
                    // Stars follow 6 minus rank: 1st gives 5 and 4th gives 2. Any other rank
                    // leaves 0.
                    if (pl1RankInt == 1) xPlayTotalStarValue = 5;
                    else if (pl1RankInt == 2) xPlayTotalStarValue = 4;
                    else if (pl1RankInt == 3) xPlayTotalStarValue = 3;
                    else if (pl1RankInt == 4) xPlayTotalStarValue = 2;

                    // PlayerPrefs.GetInt returns 0 for a missing key, so the first finished game
                    // starts both counters from 0.
                    PlayerPrefs.SetInt("TotalStarValueVsComputer", PlayerPrefs.GetInt("TotalStarValueVsComputer") + xPlayTotalStarValue);
                    PlayerPrefs.SetInt("TotalGamePlayedVsComputer", PlayerPrefs.GetInt("TotalGamePlayedVsComputer") + 1);
                    // The server update runs after both PlayerPrefs counters have been raised, so
                    // it comes after the new star and game counts are stored.
                    MenuScreen.Instance.updateWith3CompScoreOnServer();
                    pl1Coins = string.Empty + getCoins(pl1RankInt);

                } else if (ScoreBoardDBVsOnePlayer.getPlayer2TotalPointsVsOnePlayer() == pointsArray[i] && pl2Rank == string.Empty) {
                    int pl2RankInt = i + 1;
                    pl2Rank = getRankString(pl2RankInt);
                    pl2Coins = string.Empty + getCoins(pl2RankInt);
                } else if (ScoreBoardDBVsOnePlayer.getPlayer3TotalPointsVsOnePlayer() == pointsArray[i] && pl3Rank == string.Empty) {
                    int pl3RankInt = i + 1;
                    pl3Rank = getRankString(pl3RankInt);
                    pl3Coins = string.Empty + getCoins(pl3RankInt);
                } else if (ScoreBoardDBVsOnePlayer.getPlayer4TotalPointsVsOnePlayer() == pointsArray[i] && pl4Rank == string.Empty) {
                    int pl4RankInt = i + 1;
                    pl4Rank = getRankString(pl4RankInt);
                    pl4Coins = string.Empty + getCoins(pl4RankInt);
                }
            }
            // These texts sit on the "Winner" and "Award *" rows (y -102 and -132), in the same
            // player columns as the totals.
            commonMethods.CreateText(scoreScreenPopup.transform, -145, -102, 0, 0, pl1Rank, 22, "black");
            commonMethods.CreateText(scoreScreenPopup.transform, -10, -102, 0, 0, pl2Rank, 22, "black");
            commonMethods.CreateText(scoreScreenPopup.transform, 125, -102, 0, 0, pl3Rank, 22, "black");
            commonMethods.CreateText(scoreScreenPopup.transform, 250, -102, 0, 0, pl4Rank, 22, "black");
            commonMethods.CreateText(scoreScreenPopup.transform, -145, -132, 0, 0, pl1Coins, 22, "black");
            commonMethods.CreateText(scoreScreenPopup.transform, -10, -132, 0, 0, pl2Coins, 22, "black");
            commonMethods.CreateText(scoreScreenPopup.transform, 125, -132, 0, 0, pl3Coins, 22, "black");
            commonMethods.CreateText(scoreScreenPopup.transform, 250, -132, 0, 0, pl4Coins, 22, "black");
        }
    }

    /// <summary>
    /// Returns true only when none of the 13 slots in any of the four visibility arrays is still
    /// true, meaning every hand is empty. One visible card anywhere keeps the round going.
    /// </summary>
    bool checkGameOverCondition() {
        for (int i = 0; i < 13; i++) {
            if (player1CardSetVisible[i] || player2CardSetVisible[i] || player3CardSetVisible[i] || player4CardSetVisible[i])
                return false;
        }
        return true;
    }

    /// <summary>
    /// Ends a round as GameScreen1 does, with the VsOnePlayer store: the round is scored before the
    /// score board is rebuilt, then the round number is advanced; reaching 5 marks the final round.
    /// </summary>
    void OnGameOver() {
        if (BraraTix.Instance.isDebuggerOn)
            Debug.Log("********** GameScreen4 : OnGameOver **********");

        // OnScoreContinue reads isGameOver later to decide whether closing the board moves to the
        // next round.
        isGameOver = true;
        StopAllTimers();
        // The round is scored before the rebuild so that the board already shows this round's
        // points and totals.
        ScoreBoardDBVsOnePlayer.updateRoundScore();
        UpdateScoreScreenPopup();
        ScoreBoardDBVsOnePlayer.setRoundNumberVsOnePlayer(ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() + 1);
        if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 5)
            isGameOverFinal = true;
        if (isGameOverFinal) {
            // The first rebuild ran before isGameOverFinal could be set, so it has no ranks. This
            // second rebuild adds the ranks and makes the payout.
            UpdateScoreScreenPopup();
            // The game_over banner is added after the final rebuild, so that rebuild's Destroy
            // does not remove it.
            commonMethods.CreateImageAtLoc(scoreScreenPopup.transform, "game_over", 0, 175, 300, 80);
        }
        panelObjectForPopupBkg.SetActive(true);
        scoreScreenPopup.SetActive(true);
    }

    void OnScoreClicked() {
        if (BraraTix.Instance.isDebuggerOn)
            Debug.Log("********** GameScreen4 : OnScoreClicked **********");

        // Clicks are ignored while cards are moving or another popup is up. Without this, two
        // popups could be open at once.
        if (!isMovementOn && !isPopupVisible) {
            if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
                BraraTix.Instance.button_click1.Play();
            // Shows the popup as last built, without rebuilding it.
            scoreScreenPopup.SetActive(true);
            panelObjectForPopupBkg.SetActive(true);
        }
    }
    /// <summary>
    /// Runs from the button shown while sound is off, so it turns sound on: it swaps which of the
    /// two buttons is visible and stores "Yes".
    /// </summary>
    void OnSoundOffClicked() //Sound Off
    {
        if (BraraTix.Instance.isDebuggerOn)
            Debug.Log("********** GameScreen4 : OnSoundOffClicked **********");

        if (!isMovementOn && !isPopupVisible) {
            soundOnButton.SetActive(true);
            soundOffButton.SetActive(false);
            PlayerPrefs.SetString("IsSoundOn", "Yes");
            // The preference was just set to "Yes", so this click always plays. It confirms that
            // sound is back on.
            if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
                BraraTix.Instance.button_click1.Play();
        }
    }
    void OnSoundOnClicked() //Sound On
    {
        if (BraraTix.Instance.isDebuggerOn)
            Debug.Log("********** GameScreen4 : OnSoundOnClicked **********");

        if (!isMovementOn && !isPopupVisible) {
            soundOnButton.SetActive(false);
            soundOffButton.SetActive(true);
            // No click plays here, because sound is being turned off.
            PlayerPrefs.SetString("IsSoundOn", "No");
        }
    }
    void OnExitClicked() //Exit from game via question
    {
        if (BraraTix.Instance.isDebuggerOn)
            Debug.Log("********** GameScreen4 : OnExitClicked **********");

        if (!isMovementOn && !isPopupVisible) {
            if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
                BraraTix.Instance.button_click1.Play();
            exitPopup.SetActive(true);
            panelObjectForPopupBkg.SetActive(true);
        }
    }
    /// <summary>
    /// Unlike the other button handlers it has no movement or popup guard, because
    /// OnGameOverMenuClicked and OnScoreContinue call it directly while a popup is open.
    /// </summary>
    void OnExitOk() //Ok-Exit from game
    {
        if (BraraTix.Instance.isDebuggerOn)
            Debug.Log("********** GameScreen4 : OnExitOk **********");

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
            BraraTix.Instance.button_click1.Play();
        panelObjectForPopupBkg.SetActive(false);
        exitPopup.SetActive(false);
        DestroyAllGameObjectsOnGameEnd();

        BraraTix.Instance.HideAllScreens();
        BraraTix.Instance.isMenuScreenPanelVisible = true;
        BraraTix.Instance.ShowRequiredScreen();

        // Removes this game's memory entry, keyed by the stored unique_id, with the VsOnePlayer
        // game key passed in both key slots.
        GameMemoryManager.Instance.DeleteAMemoryKey(PlayerPrefs.GetString("unique_id"), 1, 1, 1,
            ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer(), ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer(), "GameScreen4", string.Empty);
        GameAdManager.Instance.HideBannerAd();
    }
    void OnExitCancel() //Cancel-Exit from game popup
    {
        if (BraraTix.Instance.isDebuggerOn)
            Debug.Log("********** GameScreen4 : OnExitCancel **********");

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
            BraraTix.Instance.button_click1.Play();
        exitPopup.SetActive(false);
        panelObjectForPopupBkg.SetActive(false);
    }

    void OnGameOverScoreBoardClicked() { //Display Score board popup on game over.
        if (BraraTix.Instance.isDebuggerOn)
            Debug.Log("********** GameScreen4 : OnGameOverScoreBoardClicked **********");

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
            BraraTix.Instance.button_click1.Play();
        // The background is turned off and straight back on, so it ends up visible behind the
        // score popup.
        gameOverPopup.SetActive(false);
        panelObjectForPopupBkg.SetActive(false);
        scoreScreenPopup.SetActive(true);
        panelObjectForPopupBkg.SetActive(true);
    }
    void OnGameOverMenuClicked() { //Load MenuSceen after game is over without score board popup.
        if (BraraTix.Instance.isDebuggerOn)
            Debug.Log("********** GameScreen4 : OnGameOverMenuClicked **********");

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
            BraraTix.Instance.button_click1.Play();
        gameOverPopup.SetActive(false);
        panelObjectForPopupBkg.SetActive(false);
        // OnExitOk hides the same popups again and plays its own click, so with sound on two
        // clicks are heard.
        OnExitOk();
    }

    /*********************************** Code Section for Bid Re/Placing ***********************************/
    void bidForPlayerP2() {
        // Computes seat 2's bid from its hand, stores it, then sends that stored value to the
        // server under seat number 2.
        ScoreBoardDBVsOnePlayer.setPlayer2BidVsOnePlayer(getBidValueForAPlayer(player2CardSetId));
        updateBidValueOnTheServer(2, ScoreBoardDBVsOnePlayer.getPlayer2BidVsOnePlayer());
    }

    /// <summary>
    /// Estimates tricks from a hand of card ids 0 to 51, read as four blocks of 13 (0-12, 13-25,
    /// 26-38, 39-51). Only the first 13 entries are read. The result is always between 1 and 5.
    /// </summary>
    int getBidValueForAPlayer(int[] playerCardSetId) {
        int bidValue = 1, commonWinners = 0;    //By default bid value = 1
        int lowSpadeCount = 0, heartCount = 0, clubCount = 0, diamondCount = 0;
        for (int i = 0; i < 13; i++) {
            // Only ids 0 to 9 of the first block count here. Ids 10 to 12 are scored separately
            // below.
            if (playerCardSetId[i] >= 0 && playerCardSetId[i] <= 9) lowSpadeCount++;
            if (playerCardSetId[i] >= 13 && playerCardSetId[i] <= 25) heartCount++;
            if (playerCardSetId[i] >= 26 && playerCardSetId[i] <= 38) clubCount++;
            if (playerCardSetId[i] >= 39 && playerCardSetId[i] <= 51) diamondCount++;
        }

        for (int i = 0; i < 13; i++) //indicates all the winners and common winners
        {
            // The top id of each block counts as a winner whatever else is in the hand.
            if (playerCardSetId[i] == 12) commonWinners++;
            if (playerCardSetId[i] == 25) commonWinners++;
            if (playerCardSetId[i] == 38) commonWinners++;
            if (playerCardSetId[i] == 51) commonWinners++;

            if (playerCardSetId[i] == 11) commonWinners++; //King
            if (playerCardSetId[i] == 10) commonWinners++; //Queen

            // The second-highest id of the three later blocks counts only when that block holds at
            // least 3 cards of the hand.
            if (playerCardSetId[i] == 24 && heartCount >= 3) commonWinners++;
            if (playerCardSetId[i] == 37 && clubCount >= 3) commonWinners++;
            if (playerCardSetId[i] == 50 && diamondCount >= 3) commonWinners++;
        }

        // Each first-block id from 0 to 9 beyond the second adds a winner. For example, 5 such
        // cards add 3.
        if (lowSpadeCount >= 3) commonWinners += (lowSpadeCount - 2);

        //Low Bid Case - No Aces present & No JQK 
        if (commonWinners != 0) bidValue = commonWinners;

        // With no winners found the bid stays 1. Large counts are capped: 6 or more becomes 5, and
        // exactly 5 becomes 4. For example, a hand with ids 12, 25 and 11 plus low ids 0, 1, 2 and
        // 3 gives 3 + (4 - 2) = 5, so it bids 4.
        if (bidValue >= 6) bidValue = 5;
        else if (bidValue == 5) bidValue = 4;

        return bidValue;
    }

    /// <summary>
    /// Asks the server for seat 1's bid.
    /// </summary>
    void callback_GetAMemoryValue_getP1BidValue()//1st and 3rd players bid value
    {
        Debug.Log(" callback_GetAMemoryValue_getP1BidValue");
        getBidValueFromTheServer(1);
    }

    public void callback_SetAMemoryValue_P1BidPlaced()
    {

    }

    /// <summary>
    /// What follows depends on which seat the local player holds. Seat 1 starts seat 2's bid timer
    /// and places its bid one second later. Seat 3 starts seat 4's timer. Both then wait up to 20
    /// seconds for their own and the opponent's memory keys to reach "3".
    /// </summary>
    void callback_WaitFor2MemoryValues_P1BidPlacedAccepted() {
        if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 1) {
            bidTimerForPlayer2OnTable = true;
            // Invoke finds the method by its name string, so renaming bidForPlayerP2 without
            // changing this string stops the bid from being placed, and no compile error is
            // raised.
            Invoke("bidForPlayerP2", 1f);
            // The callback is named by string along with "GameScreen4", so that method's name must
            // stay exactly as written here.
            GameMemoryManager.Instance.WaitFor2MemoryValues(ScoreBoardDBVsOnePlayer.getMyMemKeyVsOnePlayer(), "3",
                ScoreBoardDBVsOnePlayer.getOppMemKeyVsOnePlayer(), "3", 20f, "GameScreen4", "callback_WaitFor2MemoryValues_P2BidPlacedAccepted");
        } else if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 3) {
            bidTimerForPlayer4OnTable = true;
            GameMemoryManager.Instance.WaitFor2MemoryValues(ScoreBoardDBVsOnePlayer.getMyMemKeyVsOnePlayer(), "3",
                ScoreBoardDBVsOnePlayer.getOppMemKeyVsOnePlayer(), "3", 20f, "GameScreen4", "callback_WaitFor2MemoryValues_P2BidPlacedAccepted"); //Check Again P4 bid placed?
        }
    }

    void callback_WaitFor2MemoryValues_P2BidPlacedAccepted() //Validate P3/P4 bid placed!
    {
        if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 1) {
            // Only seat 1 acts on this confirmation, by starting seat 3's bid timer. The seat 3
            // branch does nothing.
            bidTimerForPlayer3OnTable = true;
        } else if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 3)
        {
        }
    }

    /// <summary>
    /// Runs after each completed hand. It bumps the hand counter, redraws the cards and replaces
    /// each seat's "obtained/bid" label, for example "2/4".
    /// </summary>
    void updateScoreOnGameScreen() {
        noOfCardsPlayedFromHand++;
        Debugger.Log("########################################################## Hands Completed = " + noOfCardsPlayedFromHand);
        DisplayCards();
        // The old labels are destroyed first so the new texts do not draw on top of earlier ones.
        Destroy(player1ObtainedVsBidGO);
        Destroy(player2ObtainedVsBidGO);
        Destroy(player3ObtainedVsBidGO);
        Destroy(player4ObtainedVsBidGO);
        // Each label sits next to its seat: bottom-left for P1, right for P2, top for P3 and left
        // for P4.
        player1ObtainedVsBidGO = commonMethods.CreateText(panelObject.transform, -355, -112, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer1ObtainedVsOnePlayer() + "/" + ScoreBoardDBVsOnePlayer.getPlayer1BidVsOnePlayer(), 24, "white");
        player2ObtainedVsBidGO = commonMethods.CreateText(panelObject.transform, 365, 96, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer2ObtainedVsOnePlayer() + "/" + ScoreBoardDBVsOnePlayer.getPlayer2BidVsOnePlayer(), 24, "white");
        player3ObtainedVsBidGO = commonMethods.CreateText(panelObject.transform, 65, 205, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer3ObtainedVsOnePlayer() + "/" + ScoreBoardDBVsOnePlayer.getPlayer3BidVsOnePlayer(), 24, "white");
        player4ObtainedVsBidGO = commonMethods.CreateText(panelObject.transform, -365, 96, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer4ObtainedVsOnePlayer() + "/" + ScoreBoardDBVsOnePlayer.getPlayer4BidVsOnePlayer(), 24, "white");
    }

    void OnScoreContinue() { //Close the score screen-popup
        if (BraraTix.Instance.isDebuggerOn)
            Debug.Log("********** GameScreen4 : OnScoreContinue **********");

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
            BraraTix.Instance.button_click1.Play();
        scoreScreenPopup.SetActive(false);
        panelObjectForPopupBkg.SetActive(false);

        // Clears a 6 by 5 grid of objects held by scoreBoard (i 0 to 5, j 0 to 4) each time the
        // popup closes.
        for (int i = 0; i <= 5; i++) {
            for (int j = 0; j <= 4; j++) {
                Destroy(scoreBoard.getPlayerObtainedVsBidGO(i, j));
            }
        }
        

        // When the popup was opened mid-round through OnScoreClicked, neither flag is set, so
        // closing it only hides it. After a normal round end the game moves on, and after the
        // final round it exits.
        if (isGameOver && !isGameOverFinal)
            MoveToNextRound();
        if (isGameOverFinal)
            OnExitOk();
    }

    void MoveToNextRound() //Move to MenuScreen then place a new game at 3 rounds with an option to quit after 1st/2nd round
    {
        if (BraraTix.Instance.isDebuggerOn)
            Debug.Log("********** GameScreen4 : MoveToNextRound **********");

        DestroyAllGameObjectsOnGameEnd();
        BraraTix.Instance.HideAllScreens();
        BraraTix.Instance.isMenuScreenPanelVisible = true;
        BraraTix.Instance.ShowRequiredScreen();
        // After the menu is shown, OnHiddenPlayClick is called on it to start the next round from
        // there.
        MenuScreen.Instance.OnHiddenPlayClick();
    }

    /// <summary>
    /// Maps ranks 1 to 4 to "1st" through "4th". Any other value gives an empty string.
    /// </summary>
    string getRankString(int rank) {
        string output = string.Empty;
        switch (rank) {
            case 1:
                output = "1st";
                break;
            case 2:
                output = "2nd";
                break;
            case 3:
                output = "3rd";
                break;
            case 4:
                output = "4th";
                break;
        }
        return output;
    }

    /// <summary>
    /// Coin award per rank, matching the note drawn on the score board. Ranks outside 1 to 4 give
    /// 0.
    /// </summary>
    int getCoins(int rank) {
        int output = 0;
        switch (rank) {
            case 1:
                output = 2000;
                break;
            case 2:
                output = 1000;
                break;
            case 3:
                output = 500;
                break;
            case 4:
                output = 200;
                break;
        }
        return output;
    }

    //Dynamically create a rectangle
    GameObject getRectGlow(string shadowImage, int x, int y, int width, int height, int thickness) {
        // Draws twelve centred layers on panelObject, from width+11*thickness down to the exact
        // size. The transparency value passed rises toward the inside, from 0.0025 on the outer
        // layer to 0.100 on the innermost. Only the outermost layer is returned, and the other
        // layers are its children.
        GameObject greenPatch = commonMethods.CreateImageAtLocWithTransparency(panelObject.transform, shadowImage, x, y, width + 11 * thickness, height + 11 * thickness, 0.0025f);
        commonMethods.CreateImageAtLocWithTransparency(greenPatch.transform, shadowImage, 0, 0, width + 10 * thickness, height + 10 * thickness, 0.0040f);
        commonMethods.CreateImageAtLocWithTransparency(greenPatch.transform, shadowImage, 0, 0, width + 9 * thickness, height + 9 * thickness, 0.0055f);
        commonMethods.CreateImageAtLocWithTransparency(greenPatch.transform, shadowImage, 0, 0, width + 8 * thickness, height + 8 * thickness, 0.0070f);
        commonMethods.CreateImageAtLocWithTransparency(greenPatch.transform, shadowImage, 0, 0, width + 7 * thickness, height + 7 * thickness, 0.0085f);
        commonMethods.CreateImageAtLocWithTransparency(greenPatch.transform, shadowImage, 0, 0, width + 6 * thickness, height + 6 * thickness, 0.0100f);

        // Here the second band starts. The transparency steps grow from 0.0015 per layer in the
        // outer six to 0.015 per layer in these inner six.
        commonMethods.CreateImageAtLocWithTransparency(greenPatch.transform, shadowImage, 0, 0, width + 5 * thickness, height + 5 * thickness, 0.025f);
        commonMethods.CreateImageAtLocWithTransparency(greenPatch.transform, shadowImage, 0, 0, width + 4 * thickness, height + 4 * thickness, 0.040f);
        commonMethods.CreateImageAtLocWithTransparency(greenPatch.transform, shadowImage, 0, 0, width + 3 * thickness, height + 3 * thickness, 0.055f);
        commonMethods.CreateImageAtLocWithTransparency(greenPatch.transform, shadowImage, 0, 0, width + 2 * thickness, height + 2 * thickness, 0.070f);
        commonMethods.CreateImageAtLocWithTransparency(greenPatch.transform, shadowImage, 0, 0, width + thickness, height + thickness, 0.085f);
        commonMethods.CreateImageAtLocWithTransparency(greenPatch.transform, shadowImage, 0, 0, width + 0 * thickness, height + 0 * thickness, 0.100f);
        return greenPatch;
    }


    //Dynamically create a rectangle
    GameObject getRectGlow(GameObject parentObject, string shadowImage, int x, int y, int width, int height, int thickness) {
        // Same idea as the overload above, but it takes an explicit parent and draws only five
        // layers: the outermost at 11*thickness, then sizes from 3*thickness down to 0. The
        // returned outer object owns the other four.
        GameObject greenPatch1 = commonMethods.CreateImageAtLocWithTransparency(parentObject.transform, shadowImage, x, y, width + 11 * thickness, height + 11 * thickness, 0.0025f);
        commonMethods.CreateImageAtLocWithTransparency(greenPatch1.transform, shadowImage, 0, 0, width + 3 * thickness, height + 3 * thickness, 0.055f);
        commonMethods.CreateImageAtLocWithTransparency(greenPatch1.transform, shadowImage, 0, 0, width + 2 * thickness, height + 2 * thickness, 0.070f);
        commonMethods.CreateImageAtLocWithTransparency(greenPatch1.transform, shadowImage, 0, 0, width + thickness, height + thickness, 0.085f);
        commonMethods.CreateImageAtLocWithTransparency(greenPatch1.transform, shadowImage, 0, 0, width + 0 * thickness, height + 0 * thickness, 0.100f);
        return greenPatch1;
    }

    void DestroyAllGameObjectsOnGameEnd() {
    }

}

public class GameBoardGO {
    public GameBoardGO() {

    }
    void destroyAllGameObjects() {
    }
}
