/*
 * Runs the end-of-round, popup and bidding buttons of a four-seat card table.
 * checkGameOverCondition reports when no seat has a visible card left. OnGameOver then scores the
 * round, advances the round counter in ScoreBoardDBVsComputer and rebuilds the score board, which
 * marks the fifth completed round as final. Closing the board goes on to the next round or back to
 * the menu. A bid is picked with OnBidButtonClicked and sent by OnBidButtonOk through a web
 * request coroutine. The exact reply "db_updated" runs OnBidButtonOkPostServerUpdate, which picks
 * who leads, then sends player 2's bid four seconds later. The shared flags isMovementOn and
 * isPopupVisible make most buttons ignore taps.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using System.Security.Cryptography;
using UnityEngine.UI;
using System;

public partial class GameScreen2 : MonoBehaviour
{
	
	
	//2P, 3P, 4P Code
	
	private bool checkGameOverCondition()
	{
		// Starts true and is cleared by the first visible card found, so an all-false state across
		// all four hands is the only way to return true.
		bool isThisTheLastRound = true;
		
		
		// Each hand has 13 slots; the loop stops at the first index where any seat still shows a
		// card, so at most 13 iterations run.
		for(int i=0; i<13; i++)
		{
			// One true entry in any of the four visibility arrays at index i is enough to report
			// that the round is not over.
			if(player1CardSetVisible[i] == true || player2CardSetVisible[i] == true || player3CardSetVisible[i] == true || player4CardSetVisible[i] == true)
			{
				isThisTheLastRound = false;
				break;
			}
		}
		
		return isThisTheLastRound;
		
		
	}			// checkGameOverCondition
	
	
	private void MoveToNextRound()
	{
		// Ends the table and goes back through the menu screen, whose OnHiddenPlayClick is called
		// last. OnGameOver has already advanced the round counter before OnScoreContinue calls
		// this, so the next round starts from the new count.
		if(BraraTix.Instance.isDebuggerOn == true)
			Debug.Log("********** GameScreen2 : MoveToNextRound **********");
			
		// Game objects are destroyed before the screens are swapped. The menu flag is set between
		// HideAllScreens and ShowRequiredScreen, so the menu panel is the one shown again.
		DestroyAllGameObjectsOnGameEnd();
		BraraTix.Instance.HideAllScreens();
		BraraTix.Instance.isMenuScreenPanelVisible = true;			// Since it is a child of Mail Gameboard, do the settings now
		BraraTix.Instance.ShowRequiredScreen();
		MenuScreen.Instance.OnHiddenPlayClick();
		
		
	}		// MoveToNextRound
	
	
	
	//2P, 3P, 4P Code
	
	private void OnExitClicked()
	{
		// Opens the exit confirmation; OnExitOk and OnExitCancel are its two answers.
		if(BraraTix.Instance.isDebuggerOn == true)
			Debug.Log("********** GameScreen2 : OnExitClicked **********");
			
		// Taps are ignored while a card is moving or another popup is up.
		if(isMovementOn == false && isPopupVisible == false)
		{ 
			// The click sound plays only when the stored preference is exactly "Yes"; a missing
			// key reads as an empty string and stays silent.
			if(PlayerPrefs.GetString("IsSoundOn") == "Yes")
			{
				BraraTix.Instance.button_click1.Play();
			}
				
			exitPopup.SetActive(true);
			panelObjectForPopupBkg.SetActive(true);
		}
	}
		
		
		
	//2P, 3P, 4P Code
	
	private void OnExitOk()
	{
		// Leaves the game for the menu and shows its leaderboard. Unlike OnExitClicked it has no
		// isMovementOn or isPopupVisible guard, because OnGameOverMenuClicked and OnScoreContinue
		// also call it directly after the final round.
		if(BraraTix.Instance.isDebuggerOn == true)
			Debug.Log("********** GameScreen2 : OnExitOk **********");
		
		if(PlayerPrefs.GetString("IsSoundOn") == "Yes")
		{
			BraraTix.Instance.button_click1.Play();
		}
		
		// The popup and its background are hidden before DestroyAllGameObjectsOnGameEnd runs, then
		// the banner ad is hidden last, after the menu is on screen.
		panelObjectForPopupBkg.SetActive(false);
		exitPopup.SetActive(false);
		DestroyAllGameObjectsOnGameEnd();
		BraraTix.Instance.HideAllScreens();
		BraraTix.Instance.isMenuScreenPanelVisible = true;			// Since it is a child of Mail Gameboard, do the settings now
		BraraTix.Instance.ShowRequiredScreen();
		MenuScreen.Instance.LoadLeaderboardOnMenuScreen();
		GameAdManager.Instance.HideBannerAd();
		
	}		// OnExitOk			
	
	
	//2P, 3P, 4P Code
	
	private void OnExitCancel()
	{
		// Only hides the exit popup and its background; no game state or flag is touched, so play
		// resumes where it was.
		if(BraraTix.Instance.isDebuggerOn == true)
			Debug.Log("********** GameScreen2 : OnExitCancel **********");
		
		if(PlayerPrefs.GetString("IsSoundOn") == "Yes")
		{
			BraraTix.Instance.button_click1.Play();
		}
		
		exitPopup.SetActive(false);
		panelObjectForPopupBkg.SetActive(false);
	}			// OnExitCancel
	
	
	//2P, 3P, 4P Code
	
	void OnGameOver()
	{
		// Order matters here. The round score is updated and the board is built before the counter
		// is raised. The counter is then compared with 5. For example, finishing the fifth round
		// moves it from 4 to 5, which sets isGameOverFinal.
		if(BraraTix.Instance.isDebuggerOn == true)
			Debug.Log("********** GameScreen2 : OnGameOver **********");
			
		isGameOver = true;
		
		// Runs before UpdateScoreScreenPopup so the board reads the round's points through the
		// getters.
		ScoreBoardDBVsComputer.updateRoundScore();
		UpdateScoreScreenPopup();
		ScoreBoardDBVsComputer.setRoundNumberVsComputer(ScoreBoardDBVsComputer.getRoundNumberVsComputer() + 1);
		
		if(ScoreBoardDBVsComputer.getRoundNumberVsComputer() == 5)
		{
			isGameOverFinal = true;
		}
		
		
		// The board is built a second time so that its isGameOverFinal branch can add ranks and
		// awards. The "game_over" image is then placed on the new popup object, because each
		// rebuild destroys the old one.
		if(isGameOverFinal == true)
		{
			UpdateScoreScreenPopup();			// Update Widgets on the screen
			commonMethods.CreateImageAtLoc(scoreScreenPopup.transform, "game_over", 0, 175, 300, 80);
		}
		
		// UpdateScoreScreenPopup leaves the popup inactive, so it is shown here with its dark
		// background.
		panelObjectForPopupBkg.SetActive(true);
		scoreScreenPopup.SetActive(true);
		
		
	}			// OnGameOver
	
	
	//2P, 3P, 4P Code
	
	private void UpdateScoreScreenPopup()
	{
		// Destroys the previous board and builds a new one from the stored scores each time.
		// Columns sit at x -145, -10, 125 and 250 for players 1 to 4. Rows go down from y 78 in
		// steps of 30: five rounds, then Total, Winner and Award. The new popup ends inactive, so
		// callers must show it.
		if(BraraTix.Instance.isDebuggerOn == true)
			Debug.Log("********** GameScreen2 : UpdateScoreScreenPopup **********");
			
		Destroy(scoreScreenPopup);
		scoreScreenPopup = commonMethods.CreateImageAtLoc(panelObjectForPopup.transform, "grey_patch", 0, 15, 650, 350);
		getRectGlow(scoreScreenPopup, "orange_patch", 0, 0, 650, 350, 6);
		// The orange patch is 650x350 and the grey one on top is 640x340, leaving a 5-unit orange
		// border on each side: (650-640)/2 = 5.
		commonMethods.CreateImageAtLoc(scoreScreenPopup.transform, "orange_patch", 0, 0, 650, 350);
		commonMethods.CreateImageAtLoc(scoreScreenPopup.transform, "grey_patch", 0, 0, 640, 340);
		commonMethods.CreateImageAtLoc(scoreScreenPopup.transform, "green_patch", 0, 150, 640, 40);
		commonMethods.CreateText(scoreScreenPopup.transform, 0, 148, 0, 0, "SCORE BOARD", 32, "white");
		
		
		// The grid lines below are children of boardPatch, which sits 28 units lower, so their y
		// values are relative to it and not to the popup.
		GameObject boardPatch = commonMethods.CreateImageAtLoc(scoreScreenPopup.transform, "light_grey_patch", 0, -28, 620, 246);
		commonMethods.CreateText(scoreScreenPopup.transform, -260, 109, 0, 0, "Round", 25, "white");
		commonMethods.CreateText(scoreScreenPopup.transform, -145, 109, 0, 0, "You(P1)", 25, "green");
		commonMethods.CreateText(scoreScreenPopup.transform, -10, 109, 0, 0, "East(P2)", 25, "white");
		commonMethods.CreateText(scoreScreenPopup.transform, 125, 109, 0, 0, "North(P3)", 25, "white");
		commonMethods.CreateText(scoreScreenPopup.transform, 250, 109, 0, 0, "West(P4)", 25, "white");
		
		
		// Matches the 30-unit step between text rows. The line at boardPatch y 90 lands at popup y
		// 62 (90 - 28), between the row texts at 78 and 48.
		int rowSpacing = 30;
		commonMethods.CreateImageAtLoc(boardPatch.transform, "grey_patch", 0, rowSpacing * 3, 600, 1);
		commonMethods.CreateImageAtLoc(boardPatch.transform, "grey_patch", 0, rowSpacing * 2, 600, 1);
		commonMethods.CreateImageAtLoc(boardPatch.transform, "grey_patch", 0, rowSpacing, 600, 1);
		commonMethods.CreateImageAtLoc(boardPatch.transform, "grey_patch", 0, 0, 600, 1);
		commonMethods.CreateImageAtLoc(boardPatch.transform, "grey_patch", 0, -rowSpacing, 600, 1);
		commonMethods.CreateImageAtLoc(boardPatch.transform, "grey_patch", 0, -rowSpacing * 2, 600, 1);
		commonMethods.CreateImageAtLoc(boardPatch.transform, "grey_patch", 0, -rowSpacing * 3, 600, 1);
		
		// This vertical line at x -210 separates the Round label column at -260 from player 1's
		// column at -145.
		commonMethods.CreateImageAtLoc(boardPatch.transform, "grey_patch", -210, 0, 1, 240);
		
		commonMethods.CreateText(scoreScreenPopup.transform, -260, 78, 0, 0, "1", 22, "black");
		commonMethods.CreateText(scoreScreenPopup.transform, -260, 48, 0, 0, "2", 22, "black");
		commonMethods.CreateText(scoreScreenPopup.transform, -260, 18, 0, 0, "3", 22, "black");
		commonMethods.CreateText(scoreScreenPopup.transform, -260, -12, 0, 0, "4", 22, "black");
		commonMethods.CreateText(scoreScreenPopup.transform, -260, -42, 0, 0, "5", 22, "black");
		commonMethods.CreateText(scoreScreenPopup.transform, -260, -72, 0, 0, "Total", 22, "black");
		commonMethods.CreateText(scoreScreenPopup.transform, -260, -102, 0, 0, "Winner", 22, "black");
		commonMethods.CreateText(scoreScreenPopup.transform, -260, -132, 0, 0, "Award *", 22, "black");
		// These amounts are the same ones getCoins returns; changing one without the other makes
		// the footnote disagree with the coins credited.
		commonMethods.CreateText(scoreScreenPopup.transform, 0, -161, 0, 0, "* 1st: 2000 Coins, 2nd: 1000 Coins, 3rd: 500 Coins, 4th: 200 Coins ", 18, "white");
		
		// The close button is OnScoreContinue, so closing the board is also what moves to the next
		// round or exits after the last one.
		commonMethods.CreateButtonWithImage(scoreScreenPopup.transform, "exit_blue", 296, 149, 42, 42, delegate {OnScoreContinue(); });
		
		// Deactivated right after its frame is built; the score texts below are still added as
		// children of the inactive object.
		scoreScreenPopup.SetActive(false);
		
		// A round cell is left blank when its points are 0, so unplayed rounds and a round really
		// scored as 0 look the same. "0.0" gives one decimal, e.g. 4 shows as "4.0" and 3.25 as
		// "3.3".
		if(ScoreBoardDBVsComputer.getPlayer1Round1PointsVsComputer() != 0)
			commonMethods.CreateText(scoreScreenPopup.transform, -145, 78, 0, 0, ScoreBoardDBVsComputer.getPlayer1Round1PointsVsComputer().ToString("0.0"), 22, "black");
		
		if(ScoreBoardDBVsComputer.getPlayer2Round1PointsVsComputer() != 0)
			commonMethods.CreateText(scoreScreenPopup.transform, -10, 78, 0, 0, ScoreBoardDBVsComputer.getPlayer2Round1PointsVsComputer().ToString("0.0"), 22, "black");
		
		if(ScoreBoardDBVsComputer.getPlayer3Round1PointsVsComputer() != 0)
			commonMethods.CreateText(scoreScreenPopup.transform, 125, 78, 0, 0, ScoreBoardDBVsComputer.getPlayer3Round1PointsVsComputer().ToString("0.0"), 22, "black");
		
		if(ScoreBoardDBVsComputer.getPlayer4Round1PointsVsComputer() != 0)
			commonMethods.CreateText(scoreScreenPopup.transform, 250, 78, 0, 0, ScoreBoardDBVsComputer.getPlayer4Round1PointsVsComputer().ToString("0.0"), 22, "black");;
		
		if(ScoreBoardDBVsComputer.getPlayer1Round2PointsVsComputer() != 0)
			commonMethods.CreateText(scoreScreenPopup.transform, -145, 48, 0, 0, ScoreBoardDBVsComputer.getPlayer1Round2PointsVsComputer().ToString("0.0"), 22, "black");
		
		if(ScoreBoardDBVsComputer.getPlayer2Round2PointsVsComputer() != 0)
			commonMethods.CreateText(scoreScreenPopup.transform, -10, 48, 0, 0, ScoreBoardDBVsComputer.getPlayer2Round2PointsVsComputer().ToString("0.0"), 22, "black");
		
		if(ScoreBoardDBVsComputer.getPlayer3Round2PointsVsComputer() != 0)
			commonMethods.CreateText(scoreScreenPopup.transform, 125, 48, 0, 0, ScoreBoardDBVsComputer.getPlayer3Round2PointsVsComputer().ToString("0.0"), 22, "black");
		
		if(ScoreBoardDBVsComputer.getPlayer4Round2PointsVsComputer() != 0)
			commonMethods.CreateText(scoreScreenPopup.transform, 250, 48, 0, 0, ScoreBoardDBVsComputer.getPlayer4Round2PointsVsComputer().ToString("0.0"), 22, "black");;
		
		
		if(ScoreBoardDBVsComputer.getPlayer1Round3PointsVsComputer() != 0)
			commonMethods.CreateText(scoreScreenPopup.transform, -145, 18, 0, 0, ScoreBoardDBVsComputer.getPlayer1Round3PointsVsComputer().ToString("0.0"), 22, "black");
		
		if(ScoreBoardDBVsComputer.getPlayer2Round3PointsVsComputer() != 0)
			commonMethods.CreateText(scoreScreenPopup.transform, -10, 18, 0, 0, ScoreBoardDBVsComputer.getPlayer2Round3PointsVsComputer().ToString("0.0"), 22, "black");
		
		if(ScoreBoardDBVsComputer.getPlayer3Round3PointsVsComputer() != 0)
			commonMethods.CreateText(scoreScreenPopup.transform, 125, 18, 0, 0, ScoreBoardDBVsComputer.getPlayer3Round3PointsVsComputer().ToString("0.0"), 22, "black");
		
		if(ScoreBoardDBVsComputer.getPlayer4Round3PointsVsComputer() != 0)
			commonMethods.CreateText(scoreScreenPopup.transform, 250, 18, 0, 0, ScoreBoardDBVsComputer.getPlayer4Round3PointsVsComputer().ToString("0.0"), 22, "black");;
		
		
		if(ScoreBoardDBVsComputer.getPlayer1Round4PointsVsComputer() != 0)
			commonMethods.CreateText(scoreScreenPopup.transform, -145, -12, 0, 0, ScoreBoardDBVsComputer.getPlayer1Round4PointsVsComputer().ToString("0.0"), 22, "black");
		
		if(ScoreBoardDBVsComputer.getPlayer2Round4PointsVsComputer() != 0)
			commonMethods.CreateText(scoreScreenPopup.transform, -10, -12, 0, 0, ScoreBoardDBVsComputer.getPlayer2Round4PointsVsComputer().ToString("0.0"), 22, "black");
		
		if(ScoreBoardDBVsComputer.getPlayer3Round4PointsVsComputer() != 0)
			commonMethods.CreateText(scoreScreenPopup.transform, 125, -12, 0, 0, ScoreBoardDBVsComputer.getPlayer3Round4PointsVsComputer().ToString("0.0"), 22, "black");
		
		if(ScoreBoardDBVsComputer.getPlayer4Round4PointsVsComputer() != 0)
			commonMethods.CreateText(scoreScreenPopup.transform, 250, -12, 0, 0, ScoreBoardDBVsComputer.getPlayer4Round4PointsVsComputer().ToString("0.0"), 22, "black");;
		
		
		if(ScoreBoardDBVsComputer.getPlayer1Round5PointsVsComputer() != 0)
			commonMethods.CreateText(scoreScreenPopup.transform, -145, -42, 0, 0, ScoreBoardDBVsComputer.getPlayer1Round5PointsVsComputer().ToString("0.0"), 22, "black");
		
		if(ScoreBoardDBVsComputer.getPlayer2Round5PointsVsComputer() != 0)
			commonMethods.CreateText(scoreScreenPopup.transform, -10, -42, 0, 0, ScoreBoardDBVsComputer.getPlayer2Round5PointsVsComputer().ToString("0.0"), 22, "black");
		
		if(ScoreBoardDBVsComputer.getPlayer3Round5PointsVsComputer() != 0)
			commonMethods.CreateText(scoreScreenPopup.transform, 125, -42, 0, 0, ScoreBoardDBVsComputer.getPlayer3Round5PointsVsComputer().ToString("0.0"), 22, "black");
		
		if(ScoreBoardDBVsComputer.getPlayer4Round5PointsVsComputer() != 0)
		commonMethods.CreateText(scoreScreenPopup.transform, 250, -42, 0, 0, ScoreBoardDBVsComputer.getPlayer4Round5PointsVsComputer().ToString("0.0"), 22, "black");;
		
		
		// Totals are always drawn, even when zero, which shows "0.0".
		commonMethods.CreateText(scoreScreenPopup.transform, -145, -72, 0, 0, ScoreBoardDBVsComputer.getPlayer1TotalPointsVsComputer().ToString("0.0"), 22, "black");
		commonMethods.CreateText(scoreScreenPopup.transform, -10, -72, 0, 0, ScoreBoardDBVsComputer.getPlayer2TotalPointsVsComputer().ToString("0.0"), 22, "black");
		commonMethods.CreateText(scoreScreenPopup.transform, 125, -72, 0, 0, ScoreBoardDBVsComputer.getPlayer3TotalPointsVsComputer().ToString("0.0"), 22, "black");
		commonMethods.CreateText(scoreScreenPopup.transform, 250, -72, 0, 0, ScoreBoardDBVsComputer.getPlayer4TotalPointsVsComputer().ToString("0.0"), 22, "black");
		
		
		// Ranks and awards appear only on the final board. Coins, star points and games played are
		// credited inside this branch, so they are added once for each call made while
		// isGameOverFinal is true.
		if(isGameOverFinal == true)
		{
			string rank1 = string.Empty, rank2 = string.Empty, rank3 = string.Empty, rank4 = string.Empty;
			string award1 = string.Empty, award2 = string.Empty, award3 = string.Empty, award4 = string.Empty;
			
			int playerRank1, playerRank2, playerRank3, playerRank4;
			
			// The four totals are copied, sorted ascending and then reversed, giving best first.
			// For example {3.1, 7.0, 5.2, 7.0} becomes {7.0, 7.0, 5.2, 3.1}.
			float[] playerScores = new float[] {ScoreBoardDBVsComputer.getPlayer1TotalPointsVsComputer(), ScoreBoardDBVsComputer.getPlayer2TotalPointsVsComputer(), ScoreBoardDBVsComputer.getPlayer3TotalPointsVsComputer(), ScoreBoardDBVsComputer.getPlayer4TotalPointsVsComputer()};
			
			Array.Sort( playerScores );
			Array.Reverse(playerScores);
			
			// For each position i, the first seat in order P1 to P4 whose total equals
			// playerScores[i] and is still unranked gets rank i+1. The else-if chain ranks at most
			// one seat per position. With the totals above, P2 takes 1st at i=0 and P4 takes 2nd
			// at i=1, so ties are broken by seat order, not shared.
			for (int i=0; i<playerScores.Length; i++)
			{
				if(ScoreBoardDBVsComputer.getPlayer1TotalPointsVsComputer() == playerScores[i] && rank1 == string.Empty)
				{
					playerRank1 = i + 1;
					rank1 = getRankString(playerRank1);
					
					// Only player 1's placement changes stored coins, star points and games
					// played, and triggers the server score update. The other seats only get
					// display strings.
					ScoreBoardDBVsComputer.setTotalCoinsVsComputer(ScoreBoardDBVsComputer.getTotalCoinsVsComputer() + getCoins(playerRank1));
					int starPoints = 0;
					// Star points are 5, 4, 3 and 2 for 1st to 4th; any other rank adds 0.
					switch(playerRank1)
					{
						case 1:
							starPoints = 5;
							break;
						case 2:
							starPoints = 4;
							break;
						case 3:
							starPoints = 3;
							break;
						case 4:
							starPoints = 2;
							break;
						default:
							break;
					}
					// GetInt returns 0 for a missing key, so the first finished game starts both
					// counters from zero.
					PlayerPrefs.SetInt("TotalStarValueVsComputer", PlayerPrefs.GetInt("TotalStarValueVsComputer") + starPoints);
					PlayerPrefs.SetInt("TotalGamePlayedVsComputer", PlayerPrefs.GetInt("TotalGamePlayedVsComputer") + 1);
					
					MenuScreen.Instance.updateWith3CompScoreOnServer();
					
					// Concatenating with an empty string turns the coin count into text, e.g.
					// "2000" for first place.
					award1 = string.Empty + getCoins(playerRank1);
				}
				else if(ScoreBoardDBVsComputer.getPlayer2TotalPointsVsComputer() == playerScores[i] && rank2 == string.Empty)
				{
					playerRank2 = i+1;
					rank2 = getRankString(playerRank2);
					
					award2 = string.Empty + getCoins(playerRank2);
				}
				else if(ScoreBoardDBVsComputer.getPlayer3TotalPointsVsComputer() == playerScores[i] && rank3 == string.Empty)
				{
					playerRank3 = i+1;
					rank3 = getRankString(playerRank3);
					
					award3 = string.Empty + getCoins(playerRank3);
				}
				else if(ScoreBoardDBVsComputer.getPlayer4TotalPointsVsComputer() == playerScores[i] && rank4 == string.Empty)
				{
					playerRank4 = i+1;
					rank4 = getRankString(playerRank4);
					
					award4 = string.Empty + getCoins(playerRank4);
				}
			}
				
			// The Winner row shows the ordinal strings and the Award row the coin amounts. A seat
			// that got no rank shows empty text.
			commonMethods.CreateText(scoreScreenPopup.transform, -145, -102, 0, 0, rank1, 22, "black");
			commonMethods.CreateText(scoreScreenPopup.transform, -10, -102, 0, 0, rank2, 22, "black");
			commonMethods.CreateText(scoreScreenPopup.transform, 125, -102, 0, 0, rank3, 22, "black");
			commonMethods.CreateText(scoreScreenPopup.transform, 250, -102, 0, 0, rank4, 22, "black");
			commonMethods.CreateText(scoreScreenPopup.transform, -145, -132, 0, 0, award1, 22, "black");
			commonMethods.CreateText(scoreScreenPopup.transform, -10, -132, 0, 0, award2, 22, "black");
			commonMethods.CreateText(scoreScreenPopup.transform, 125, -132, 0, 0, award3, 22, "black");
			commonMethods.CreateText(scoreScreenPopup.transform, 250, -132, 0, 0, award4, 22, "black");
		}
		
	}			// UpdateScoreScreenPopup	
	
	
	
	private string getRankString(int rank)
	{		
		// Maps ranks 1 to 4 to "1st" to "4th"; any other value returns an empty string.
		string rankString = string.Empty;
		
		switch(rank)
		{
			case 1:
				rankString = "1st";
				break;
			
			case 2:
				rankString = "2nd";
				break;
			
			case 3:
				rankString = "3rd";
				break;
			
			case 4:
				rankString = "4th";
				break;
		}
					
		return rankString;
	}
	
	private int getCoins(int rank)
	{		
		// Maps ranks 1 to 4 to 2000, 1000, 500 and 200 coins; any other value gives 0.
		int coins = 0;
		
		switch(rank)
		{
			case 1:
				coins = 2000;
				break;
			
			case 2:
				coins = 1000;
				break;
			
			case 3:
				coins = 500;
				break;
			
			case 4:
				coins = 200;
				break;
		}
					
		return coins;
	}

	
	private void OnGameOverScoreBoardClicked ()
	{
		// Swaps the game-over popup for the score board. The background is switched off and then
		// on again, so it ends visible behind the board. There is no isMovementOn guard here.
		if(BraraTix.Instance.isDebuggerOn == true)
			Debug.Log("********** GameScreen2 : OnGameOverScoreBoardClicked **********");
		
		if(PlayerPrefs.GetString("IsSoundOn") == "Yes")
		{
			BraraTix.Instance.button_click1.Play();
		}
			
		gameOverPopup.SetActive(false);
		panelObjectForPopupBkg.SetActive(false);
		scoreScreenPopup.SetActive(true);
		panelObjectForPopupBkg.SetActive(true);
	}			// OnGameOverScoreBoardClicked
	
	
	void OnGameOverMenuClicked()
	{
		// Closes the game-over popup and leaves through OnExitOk, the same path as confirming the
		// exit dialog.
		if(BraraTix.Instance.isDebuggerOn == true)
			Debug.Log("********** GameScreen2 : OnGameOverMenuClicked **********");
	
		if(PlayerPrefs.GetString("IsSoundOn") == "Yes")
		{
			BraraTix.Instance.button_click1.Play();
		}
		
		gameOverPopup.SetActive(false);
		panelObjectForPopupBkg.SetActive(false);
		OnExitOk();
	}		// OnGameOverMenuClicked

	
	private void OnSoundOnClicked ()
	{
		// This button is the one shown while sound is on. Tapping it stores "No" and swaps in the
		// off button, so no click sound plays.
		if(BraraTix.Instance.isDebuggerOn == true)
			Debug.Log("********** GameScreen2 : OnSoundOnClicked **********");
			
		if(isMovementOn == false && isPopupVisible == false)
		{ 
			soundOnButton.SetActive(false);
			soundOffButton.SetActive(true);
			
			PlayerPrefs.SetString("IsSoundOn", "No");
		}
	}		// OnSoundOnClicked
	
	private void OnSoundOffClicked()
	{
		if(BraraTix.Instance.isDebuggerOn == true)
			Debug.Log("********** GameScreen2 : OnSoundOffClicked **********");
		
		// The same movement and popup guard applies as for the other table buttons.
		if(isMovementOn == false && isPopupVisible == false)
		{ 
			soundOnButton.SetActive(true);
			soundOffButton.SetActive(false);
			
			// The preference is written first, so the check just after it passes and the click
			// plays to confirm that sound is back on.
			PlayerPrefs.SetString("IsSoundOn", "Yes");
			
			if(PlayerPrefs.GetString("IsSoundOn") == "Yes")
			{
				BraraTix.Instance.button_click1.Play();
			}
				
		}
	}		// OnSoundOffClicked

	
	private void OnScoreClicked()
	{
		// Shows the board exactly as it was last built; nothing is recomputed here.
		if(BraraTix.Instance.isDebuggerOn == true)
			Debug.Log("********** GameScreen2 : OnScoreClicked **********");
			
		if(isMovementOn == false && isPopupVisible == false)
		{
		
			if(PlayerPrefs.GetString("IsSoundOn") == "Yes")
			{
				BraraTix.Instance.button_click1.Play();
			}	
			
			scoreScreenPopup.SetActive (true);
			panelObjectForPopupBkg.SetActive(true);
		}
	}		// OnScoreClicked
	
	private void OnScoreContinue()
	{
		// Closes the board and destroys the objects returned by
		// scoreBoard.getPlayerObtainedVsBidGO. The nested loop covers i 0 to 5 and j 0 to 4, 30
		// calls in all.
		if(BraraTix.Instance.isDebuggerOn == true)
			Debug.Log("********** GameScreen2 : OnScoreContinue **********");
			
		if(PlayerPrefs.GetString("IsSoundOn") == "Yes")
		{
			BraraTix.Instance.button_click1.Play();
		}	
		
		scoreScreenPopup.SetActive (false);
		panelObjectForPopupBkg.SetActive(false);
		
		for(int i=0; i<=5; i++)
		{
			for(int j=0; j<=4; j++)
			{
				Destroy(scoreBoard.getPlayerObtainedVsBidGO(i, j));
			}
		}
		
		// After a normal round end this goes to the next round; after the fifth it exits. When the
		// board was opened mid-round through OnScoreClicked, both flags are false and the board
		// only closes.
		if(isGameOver == true && isGameOverFinal == false)
		{
			MoveToNextRound();
		}
		
		if(isGameOverFinal == true)
		{
			OnExitOk();
		}
		
	}		// OnScoreContinue

	private void OnBidButtonClicked(int buttonNo)
	{		
		// Only records the chosen bid and moves the highlight; nothing is sent until
		// OnBidButtonOk.
		if(BraraTix.Instance.isDebuggerOn == true)
			Debug.Log("********** GameScreen2 : OnBidButtonClicked **********");
		
		
		if(PlayerPrefs.GetString("IsSoundOn") == "Yes")
		{
			BraraTix.Instance.button_click1.Play();
		}	
		
		// The buttons form two rows of four. Bids 1 to 4 sit at y 75 and bids 5 to 8 at y 5, with
		// x at -150, -50, 50 and 150. For example, button 6 moves the highlight to (-50, 5) and
		// sets bidNumber to 6. Any other value leaves both unchanged.
		switch(buttonNo)
		{
			case 1:
				selectBidNumber.transform.localPosition = new Vector2(-150, 75);
				bidNumber = 1;
				break;
			
			case 2:
				selectBidNumber.transform.localPosition = new Vector2(-50, 75);
				bidNumber = 2;
				break;
			
			case 3:
				selectBidNumber.transform.localPosition = new Vector2(50, 75);
				bidNumber = 3;
				break;
			
			case 4:
				selectBidNumber.transform.localPosition = new Vector2(150, 75);
				bidNumber = 4;
				break;
			
			case 5:
				selectBidNumber.transform.localPosition = new Vector2(-150, 5);
				bidNumber = 5;
				break;
			
			case 6:
				selectBidNumber.transform.localPosition = new Vector2(-50, 5);
				bidNumber = 6;
				break;
			
			case 7:
				selectBidNumber.transform.localPosition = new Vector2(50, 5);
				bidNumber = 7;
				break;
			
			case 8:
				selectBidNumber.transform.localPosition = new Vector2(150, 5);
				bidNumber = 8;
				break;
		}					// switch(buttonNo)
		
	}			// OnBidButtonClicked
	
	private void OnBidButtonOk()
	{
		// Closes the bid popup and clears the flags before any server reply. The bid is sent only
		// when the local seat is 1. In that case player 1's bid timer stops and the four timer
		// objects are hidden.
		if(BraraTix.Instance.isDebuggerOn == true)
			Debug.Log("********** GameScreen2 : OnBidButtonOk **********");
		
		if(PlayerPrefs.GetString("IsSoundOn") == "Yes")
		{
			BraraTix.Instance.button_click1.Play();
		}	
		
		selectBidNumber.SetActive(false);
		panelObjectForPopupBkg.SetActive(false);
		
		isPopupVisible = false;
		isMovementOn = false;
		makeABidPopup.SetActive(false);
		
		if(activeGame.getMyPlayerNumberOnTheGameTable() == 1)
		{
			updateBidValueOnTheServer(1, bidNumber);
			
			bidTimerForPlayer1OnTable = false;
			
			bidTimerForPlayer1GO1.SetActive(false);
			bidTimerForPlayer1GO2.SetActive(false);
			bidTimerForPlayer1GO3.SetActive(false);
			bidTimerForPlayer1GO4.SetActive(false);
		}
	
		
	}			// OnBidButtonOk
	
	
	public void updateBidValueOnTheServer(int playerNo, int bidValue)
	{
		// Public entry that starts the request coroutine. It is used for player 1's bid and,
		// through a delayed Invoke, for player 2's.
		Debug.Log("updateBidValueOnTheServer");
		StartCoroutine(WWW_updateBidValueOnTheServer(playerNo, bidValue));
		
	}			// updateBidValueOnTheServer
	
	private IEnumerator WWW_updateBidValueOnTheServer(int playerNo, int bidValue)
	{
		// The round is sent as the counter plus one, so counter 0 is reported as round 1. The
		// device id, game key and mem key come from PlayerPrefs.
		string makeURL = ("http://www.braratix.example/callbreakking/" + BraraTix.gameVersion + "/play2P/update_bid_value_on_the_server.php?uniqueId=" + PlayerPrefs.GetString("unique_id") + "&companyId=" +  "1" + "&appId=" + "1" + "&appModeId=" + "1" + "&gameKey=" + PlayerPrefs.GetString("GameKeyVsOnePlayer") + "&roundNo=" + (ScoreBoardDBVsComputer.getRoundNumberVsComputer() + 1) + "&playerNo=" + playerNo + "&bidValue=" + bidValue + "&memKey=" + PlayerPrefs.GetString("Match2Players_MemKey2"));
		Debug.Log("makeURL - " + makeURL);
		
		
		WWW getXMLData = new WWW(makeURL);
		
		// Polls once per frame until the request finishes or reports an error.
		while(getXMLData.isDone == false && string.IsNullOrEmpty(getXMLData.error))
		{
			yield return null;  // wait for a frame
		}
		
		// Only the exact reply "db_updated" moves play on. An error or any other reply for player 1
		// reopens the bid popup, which OnBidButtonOk had closed, so the bid can be sent again.
		if(playerNo == 1 && !(string.IsNullOrEmpty(getXMLData.error) && getXMLData.text.Trim().Equals("db_updated")))
		{
			selectBidNumber.SetActive(true);
			panelObjectForPopupBkg.SetActive(true);
			isPopupVisible = true;
			makeABidPopup.SetActive(true);
		}
		
		// After a successful "db_updated" reply, only player 1 leads on to the next step; player
		// 2's success has no follow-up here.
		if(string.IsNullOrEmpty(getXMLData.error))
		{
			Debug.Log(" www.text - " +  getXMLData.text);
		
			if(getXMLData.text.Trim().Equals("db_updated"))
			{
				if(playerNo == 1)
				{
					OnBidButtonOkPostServerUpdate();
				}
				else if(playerNo == 2)
				{
				
				}
			}			
		}
		
	}			// WWW_updateBidValueOnTheServer
	
	private void OnBidButtonOkPostServerUpdate()
	{
		// Runs only after the server accepted player 1's bid. It closes the popup again, stores
		// the bid and then picks who leads by the zero-based round counter. Counter k makes seat
		// (k mod 4) + 1 lead, except that counter 0 has no branch here.
		if(BraraTix.Instance.isDebuggerOn == true)
			Debug.Log("********** GameScreen2 : OnBidButtonOk **********");
		
		if(PlayerPrefs.GetString("IsSoundOn") == "Yes")
		{
			BraraTix.Instance.button_click1.Play();
		}	
		
		selectBidNumber.SetActive(false);
		panelObjectForPopupBkg.SetActive(false);
		
		isPopupVisible = false;
		isMovementOn = false;
		makeABidPopup.SetActive(false);
		
		// Stored before the lead is chosen, so the score screen update at the end reads the new
		// bid.
		ScoreBoardDBVsComputer.setPlayer1BidVsComputer(bidNumber);
		
		if(ScoreBoardDBVsComputer.getRoundNumberVsComputer() == 0)
		{
		}
		
		else if(ScoreBoardDBVsComputer.getRoundNumberVsComputer() == 1)
		{
			// chanceNo 1 goes to the leader and the rest follow in seat order. Here the order is
			// P2, P3, P4, then P1.
			chanceNo = 1;
			player2ChanceNo = 1;
			player3ChanceNo = 2;
			player4ChanceNo = 3;
			player1ChanceNo = 4;
			
			// whichCardToPlay returns an index into player 2's hand. That card's image is created
			// at its projected position, and its id is kept as chance1CardId.
			player2CardSelectedIndex = whichCardToPlay(player2CardSetId, player2CardSetVisible, 1, 0, 0, 0, "P2");
			
			chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player2CardSetName[player2CardSelectedIndex], player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80, 116);
			chance1CardId = player2CardSetId[player2CardSelectedIndex];
			
			// isMovementOn makes the guarded button handlers in this file ignore taps while the
			// played card is moving.
			isMovementOn = true;
		
			movePlayer2PlayedCardOnTable = true;
		}
		
		else if(ScoreBoardDBVsComputer.getRoundNumberVsComputer() == 2)
		{
			chanceNo = 1;
			player3ChanceNo = 1;
			player4ChanceNo = 2;
			player1ChanceNo = 3;
			player2ChanceNo = 4;
						
			player3CardSelectedIndex = whichCardToPlay(player3CardSetId, player3CardSetVisible, 1, 0, 0, 0, "P3");
			
			chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player3CardSetName[player3CardSelectedIndex], player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex], 80, 116);
			chance1CardId = player3CardSetId[player3CardSelectedIndex];
			
			isMovementOn = true;
		
			movePlayer3PlayedCardOnTable = true;
		}
		
		else if(ScoreBoardDBVsComputer.getRoundNumberVsComputer() == 3)
		{
			chanceNo = 1;
			player4ChanceNo = 1;
			player1ChanceNo = 2;
			player2ChanceNo = 3;
			player3ChanceNo = 4;
						
			player4CardSelectedIndex = whichCardToPlay(player4CardSetId, player4CardSetVisible, 1, 0, 0, 0, "P4");
			
			chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player4CardSetName[player4CardSelectedIndex], player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80, 116);
			chance1CardId = player4CardSetId[player4CardSelectedIndex];
			
			isMovementOn = true;
		
			movePlayer4PlayedCardOnTable = true;
		}
		
		else if(ScoreBoardDBVsComputer.getRoundNumberVsComputer() == 4)
		{
			// On counter 4 the human player leads. All 13 cards are marked movable and
			// movePlayableCardsUp is set, so player 1 can choose a card.
			for(int i=0; i<13; i++)
			{
				player1CardSetMovable[i] = true;
			}
			movePlayableCardsUp = true;
		}
		
		// Stop all Bid Timer Clocks
		bidTimerForPlayer1GO1.SetActive(false);
		bidTimerForPlayer1GO2.SetActive(false);
		bidTimerForPlayer1GO3.SetActive(false);
		bidTimerForPlayer1GO4.SetActive(false);
		
		bidTimerForPlayer1OnTable = false;
		// Player 2's bid timer takes over from player 1's.
		bidTimerForPlayer2OnTable = true;
		
		// Invoke finds the method by its name string after 4 seconds, so renaming
		// updateBidValueOnTheServerForPlayer2 breaks this call without a compile error.
		Invoke("updateBidValueOnTheServerForPlayer2", 4f);
		
		updateScoreOnGameScreen();		// Call this only on Bid Ok of Player 1
		
	}			// OnBidButtonOkPostServerUpdate
	
	
	
	private void updateBidValueOnTheServerForPlayer2()
	{
		// Player 2's bid comes from getBidValueForAPlayer on its card ids and is sent as player 2.
		// A failed reply does not reopen the bid popup, because that path is for player 1 only.
		updateBidValueOnTheServer(2, getBidValueForAPlayer(player2CardSetId));
	}
	
}
