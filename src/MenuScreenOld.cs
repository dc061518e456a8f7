/*
 * Builds and runs the main menu of a card game. One call creates every image, button and popup,
 * plus the live leaderboard card, under a given parent. Later clicks either toggle those objects
 * or pass control to other screens through a shared singleton: the handler hides all screens,
 * raises one visibility flag and shows the flagged screen. The isPopupVisible flag keeps popups
 * one at a time: opening a popup dims the menu and hides the leaderboard, and closing it reverses
 * those steps. Network work runs as chained coroutines: a version check, a reachability check that
 * leads to device registration, score upload and id sync, and a leaderboard fetch whose reply is
 * drawn as three rows.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using System;
using System.Collections;
using System.Collections.Generic;
using Random = UnityEngine.Random;

public class MenuScreenOld : MonoBehaviour
{	
	/// <summary>
	/// Factory for every UI object on this screen. It is only created in Start, so nothing that
	/// builds UI here may run before Start.
	/// </summary>
	CommonMethods commonMethods;
	
	/// <summary>
	/// Root that all static menu content hangs from. getRectGlow, UpdateScore and the user header
	/// all parent to it, so CreateMenuScreenPanel must have run before any of them.
	/// </summary>
	GameObject panelObject;
	/// <summary>
	/// The first is a full-screen black layer at 0.4 alpha, shown behind any open popup. The second
	/// is a zero-size, fully transparent holder that every popup is parented to.
	/// </summary>
	GameObject panelObjectForPopupBkg, panelObjectForPopup;
	/// <summary>
	/// True while any popup is open. Exit, Rules, Rate, the sound toggles and the leaderboard
	/// refresh all check it first, so a second popup or a background action cannot start over an
	/// open one.
	/// </summary>
	bool isPopupVisible;
	/// <summary>
	/// Country lookup filled once in Start; its file and display names feed the user flag and the
	/// leaderboard flags.
	/// </summary>
	Country country;
	
	/// <summary>
	/// Coin-total text, destroyed and rebuilt on every UpdateScore call so the shown value follows
	/// the stored score.
	/// </summary>
	GameObject totalCoinsGO;
	GameObject gameRulesPopupGO, exitPopupGO, freeGamesPopupGO;
	
	/// <summary>
	/// Seconds gathered since the pulsing leaderboard icon last changed size.
	/// </summary>
	float timerLiveLeaerboardMovement = 0f;
	GameObject liveLeaerboardMovement;
	bool startLiveLeaerboardMovement;
	/// <summary>
	/// Current scale of the pulsing icon, moved in 0.02 steps. The direction string is either
	/// "small" (shrinking) or "large" (growing).
	/// </summary>
	float liveLeaerboardMovementSize;
	string liveLeaerboardMovementDirection;

	/// <summary>
	/// Both buttons sit at the same spot; only the one that matches the stored sound setting is
	/// active.
	/// </summary>
	GameObject soundOnButton, soundOffButton;

	/// <summary>
	/// Header objects for the local player. They are kept so they can be destroyed and rebuilt when
	/// the player switches between guest and Facebook login.
	/// </summary>
	GameObject userFlag, userFlagBkg, userName, userFace;
	/// <summary>
	/// Objects for leaderboard rows one to three. They are kept so destroyLeaderboardData can
	/// remove a previous reply before a new one is drawn.
	/// </summary>
	GameObject u1Face, u1Name, u1Flag, u1City, u1Score, u1Country;
	GameObject u2Face, u2Name, u2Flag, u2City, u2Score, u2Country;
	GameObject u3Face, u3Name, u3Flag, u3City, u3Score, u3Country;
	
	// 1) singlePlayer, 2) withFriends, 3) with3Comp
	string mode;
	
	/// <summary>
	/// llBase is the clickable leaderboard card and llBaseBkg its glow. Both are created straight
	/// under the parent after the popup holder, so they draw above popups; every popup-opening path
	/// hides them for that reason.
	/// </summary>
	GameObject llBase, llBaseBkg;
	
	// Cell Connect Ad
    GameObject cellConnectAd;
    float timerCellConnectAdMovement = 0f;
    bool cellConnectAdDirection;
	int partMovement;
	
	// New Game Version
	GameObject newVersionPopupGO;
	
	/// <summary>
	/// Rebuilt on each UpdateScore call; quickMode is built and then hidden straight away.
	/// </summary>
	GameObject quickMode,classicMode;
	/// <summary>
	/// Set in Start; if several instances start, the last one to run Start wins.
	/// </summary>
	public static MenuScreenOld Instance{get;set;}
	/// <summary>
	/// Sets the defaults that CreateMenuScreenPanel relies on: the factory, the country table, the
	/// leaderboard mode and the button positions. That method must therefore be called only after
	/// Start has run.
	/// </summary>
	void Start () 
	{
		Instance=this;
		commonMethods = new CommonMethods();
		isPopupVisible = false;
		startLiveLeaerboardMovement = false;
		liveLeaerboardMovementSize = 1f;
		liveLeaerboardMovementDirection = "small";

		country=new Country();
		country.FillAllCountries();
		
		mode = "with3Comp";
		
		cellConnectAdDirection = true;
		partMovement = 0;
		
		// Font Name Initialization
		commonMethods.setFontName("Calibri");

		// Button anchors shared by CreateMenuScreenPanel and UpdateScore; the info icons, coin
		// icon and coin text are all placed as offsets from these.
		classicModeWithComputersXLoc = -220;
		classicModeWithComputersYLoc = -100;
		quickModeWithComputersXLoc = 180;
		quickModeWithComputersYLoc = -100;
	}

	public void test(){}

	/// <summary>
	/// Pulses the LIVE LEADERBOARD icon while the menu is visible. Each tick over the threshold the
	/// scale moves 0.02 toward its target. Starting at 1.0 it shrinks until it drops below 0.7
	/// (about 0.68), grows until it passes 1.0 (about 1.02), then shrinks again.
	/// </summary>
	void FixedUpdate() {
		if (BraraTix.Instance.isMenuScreenPanelVisible && startLiveLeaerboardMovement) {
			timerLiveLeaerboardMovement = timerLiveLeaerboardMovement + Time.deltaTime;
			// Inside FixedUpdate, deltaTime is the fixed step. With the default step of 0.02 s,
			// every tick passes this test, so the scale changes once per physics tick.
			if (timerLiveLeaerboardMovement > 0.01f) {
				// The direction flips only past the bounds. The strict comparisons let the scale
				// overshoot by one step on each side before it turns.
				if (liveLeaerboardMovementSize > 1f) {
					liveLeaerboardMovementDirection = "small";
				}
				else if(liveLeaerboardMovementSize < 0.7f) {
					liveLeaerboardMovementDirection = "large";
				}
				if (liveLeaerboardMovementDirection == "small") {
					liveLeaerboardMovementSize = liveLeaerboardMovementSize - 0.02f;	
				} else {		
					liveLeaerboardMovementSize = liveLeaerboardMovementSize + 0.02f;	
				}
				// Only x and y are scaled; z stays at 1 so the flat UI image keeps its depth.
				liveLeaerboardMovement.transform.localScale = new Vector3(liveLeaerboardMovementSize, liveLeaerboardMovementSize, 1f);
				timerLiveLeaerboardMovement = 0f;
			} 
		}
	}

	/// <summary>
	/// Set in Start: classic mode at (-220, -100), quick mode at (180, -100).
	/// </summary>
	int classicModeWithComputersXLoc;
	int classicModeWithComputersYLoc;
	int quickModeWithComputersXLoc;
	int quickModeWithComputersYLoc;


	/// <summary>
	/// Creates the whole menu under parent and returns the root panel. Creation order sets the
	/// drawing order among siblings: the menu root first, then the dimming layer, then the popup
	/// holder, then the leaderboard card, so each later layer draws over the earlier ones. At the
	/// end it starts the network chains for the leaderboard, the user details and the version
	/// check, whose replies can arrive in any order.
	/// </summary>
	public GameObject CreateMenuScreenPanel(Transform parent) {
		Debugger.Log(string.Empty);
		
		// Full-screen opaque white base; the two half-transparent backgrounds below blend over it.
		panelObject = commonMethods.CreateImageFullScreenWithTransparency(parent, "white_patch", 100, 1f);
		
		panelObjectForPopupBkg = commonMethods.CreateImageFullScreenWithTransparency(parent, "black_patch", 100, 0.4f);
		// Hidden until a popup opens; every handler that opens a popup turns it on and every close
		// handler turns it off.
		panelObjectForPopupBkg.SetActive(false);
		
		panelObjectForPopup = commonMethods.CreateImageAtLocWithTransparency(parent, "white_patch", 0, 0, 0, 0, 0f);
		
		commonMethods.CreateImageFullScreenWithTransparency(panelObject.transform, "background1", 100, 0.5f);
		commonMethods.CreateImageFullScreenWithTransparency(panelObject.transform, "background2", 100, 0.5f);
		
		// Glow behind the header bar. With thickness 4 the outermost glow layer is 905+44 by
		// 15+44, that is 949 by 59.
		getRectGlow("orange_patch", 0, 175, 905, 15, 4);
		commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Horiz_Bar", 0, 175, 900, 10);
		
		// Player Detail Panel
		commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "green_patch", 0, 210, 900, 70, 180);
		getRectGlow("orange_patch", -350, 170, 125, 115, 4);
		commonMethods.CreateImageAtLoc(panelObject.transform, "face_holder_base", -350, 170, 120, 110);
		commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "green_patch", 0, 210, 900, 70, 180);
		commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "green_patch", -345, 220, 100, 200, 180);
		commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "green_patch", -360, 220, 100, 200, 180);
		commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "green_patch", 0, 210, 900, 70, 180);
		commonMethods.CreateImageAtLoc(panelObject.transform, "face_holder_base", -348, 172, 98, 98);
		commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", -290, 173, 4, 4);
		commonMethods.CreateImageAtLoc(panelObject.transform, "face_holder_frame_front_black", -347, 171, 107, 107);
		userFace = commonMethods.CreateImageAtLoc(panelObject.transform, "guest_face", -348, 172, 82, 82);
		// A stored country id of 0 means none was chosen, so no flag is drawn.
		// UpdateUserDetailOnMenuScreenLoad repeats this step later in the same call.
		if (PlayerPrefs.GetInt("country_id") != 0) {
			Destroy(userFlag);
			Destroy(userFlagBkg);
			userFlagBkg = commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", -265, 200, 52, 35);
			userFlag = commonMethods.CreateImageAtLoc(panelObject.transform, "country/" + country.getCountryFileName(PlayerPrefs.GetInt("country_id")), -265, 200, 50, 33);
		}
		// The guest name is drawn first; UpdateUserDetailOnMenuScreenLoad replaces it with the
		// Facebook name when that login is stored.
		userName = commonMethods.CreateTextLeftSide(panelObject.transform, -180, 200, 0, 0, PlayerPrefs.GetString("guest_name"), 22, "white");
		
		// 0. Control Panel
		getRectGlow(panelObject, "orange_patch", 375, 200, 45, 45, 4);
		getRectGlow(panelObject, "orange_patch", 325, 200, 45, 45, 4);
		getRectGlow("button2_shadow", 310, 130, 150, 50, 4);
		
		// Exit button. Its inner front plate and icon are children, so clicks on them reach the
		// same button.
		GameObject ctrlPanel0 = commonMethods.CreateButtonWithImage(panelObject.transform, "Button1_Base", 375, 200, 40, 40, () => { OnExitClick(); });
		commonMethods.CreateImageAtLoc(ctrlPanel0.transform, "Button1_Front", 0, 0, 34, 34);
		commonMethods.CreateImageAtLoc(ctrlPanel0.transform, "exit_white", 0, 0, 25, 25);
		
		// Both sound buttons start hidden and the stored setting then shows exactly one of them.
		soundOnButton = commonMethods.CreateButtonWithImage(panelObject.transform, "Button1_Base", 325, 200, 40, 40, () => { OnSoundOnClicked(); });
		commonMethods.CreateImageAtLoc(soundOnButton.transform, "Button1_Front", 0, 0, 34, 34);
		commonMethods.CreateImageAtLoc(soundOnButton.transform, "sound_white", 0, 0, 25, 25);
		soundOnButton.SetActive(false);
		soundOffButton = commonMethods.CreateButtonWithImage(panelObject.transform, "Button1_Base", 325, 200, 40, 40, () => { OnSoundOffClicked(); });
		commonMethods.CreateImageAtLoc(soundOffButton.transform, "Button1_Front", 0, 0, 34, 34);
		commonMethods.CreateImageAtLoc(soundOffButton.transform, "sound_off_white", 0, 0, 25, 25);
		soundOffButton.SetActive(false);
		// An unset preference counts as sound on for the icon shown.
		if (PlayerPrefs.GetString("IsSoundOn") == "Yes" || PlayerPrefs.GetString("IsSoundOn") == string.Empty) {
			soundOnButton.SetActive(true);
			soundOffButton.SetActive(false);
		} else {
			soundOnButton.SetActive(false);
			soundOffButton.SetActive(true);
		}
		
		// Built and then made inactive, so it is never visible and takes no clicks.
		GameObject ctrlPanel2 = commonMethods.CreateButtonWithImage(panelObject.transform, "Button1_Base", 275, 200, 40, 40, () => { OnExitClick(); });
		commonMethods.CreateImageAtLoc(ctrlPanel2.transform, "Button1_Front", 0, 0, 34, 34);
		commonMethods.CreateImageAtLoc(ctrlPanel2.transform, "settings_white", 0, 0, 25, 25);
		
		ctrlPanel2.SetActive(false);
		
		// 5. Single Player Button
		int singlePlayerButtonWidth = 260;
		// The glow object is the parent of both images and the label, so one SetActive(false)
		// hides the whole group.
		GameObject singlePlayerButtonShadow = getRectGlow("button2_shadow", -220, -80, singlePlayerButtonWidth + 5, 55, 4);
		GameObject singlePlayer1 = commonMethods.CreateButtonWithImage(singlePlayerButtonShadow.transform, "button2_base", 0, 0, singlePlayerButtonWidth, 50, () => { OnPlayClick(); });
		GameObject singlePlayer2 = commonMethods.CreateButtonWithImage(singlePlayerButtonShadow.transform, "button2_front", 0, 0, singlePlayerButtonWidth - 15, 35, () => { OnPlayClick(); });
		commonMethods.CreateButtonWithText(singlePlayerButtonShadow.transform, 0, 0, 0, 0, "Play with Computers", 24, "white", () => { OnPlayClick(); });
		singlePlayerButtonShadow.SetActive(false);
		
		// 6. Game Rules, 7. Rate Game
		int greenButtonWidth = 150;
		// Game Rules and Rate Game share the 150-pixel width; the front plate is 15 pixels
		// narrower and 15 shorter, which leaves a rim of the base showing.
		GameObject gameRulesButton = commonMethods.CreateButtonWithImage(panelObject.transform, "button2_base", 150, 130, greenButtonWidth, 50, () => { OnRulesClick(); });
		commonMethods.CreateImageAtLoc(gameRulesButton.transform, "button2_front", 0, 0, greenButtonWidth - 15, 35);
		commonMethods.CreateText(gameRulesButton.transform, 0, 0, 0, 0, "Game Rules", 24, "white");
		
		GameObject rateGameButton = commonMethods.CreateButtonWithImage(panelObject.transform, "button2_base", 310, 130, greenButtonWidth, 50, () => { OnRateUsClick(); });
		commonMethods.CreateImageAtLoc(rateGameButton.transform, "button2_front", 0, 0, greenButtonWidth - 15, 35);
		commonMethods.CreateText(rateGameButton.transform, 0, 0, 0, 0, "Rate Game", 24, "white");
		
		// 2 Player button
		GameObject multiplayerOnline2PlayersPlay = commonMethods.CreateButtonWithImage(panelObject.transform, "button2_base", 0, 190, greenButtonWidth, 50, () => { OnMultiplayerOnline2PlayersPlayClick(); });
		commonMethods.CreateImageAtLoc(multiplayerOnline2PlayersPlay.transform, "button2_front", 0, 0, greenButtonWidth - 15, 35);
		commonMethods.CreateText(multiplayerOnline2PlayersPlay.transform, 0, 0, 0, 0, "2 Players", 24, "white");
		multiplayerOnline2PlayersPlay.SetActive(false);
		
		// 2. 3 Computer
		GameObject threeComputers1 = getRectGlow(panelObject, "button2_shadow", classicModeWithComputersXLoc, classicModeWithComputersYLoc, 305, 105, 4);
		// Info icons sit at anchor +160, +50. For the classic anchor (-220, -100) that is (-60,
		// -50); the icon is then made inactive.
		GameObject infoGOMultiplayerWithBluetooth = commonMethods.CreateButtonWithImage(panelObject.transform, "info_black", classicModeWithComputersXLoc + 160, classicModeWithComputersYLoc + 50, 40, 40, () => { OnClassicModeWithComputersInfoClick(); });
		commonMethods.CreateImageAtLoc(infoGOMultiplayerWithBluetooth.transform, "white_patch", 0, 0, 20, 20);
		commonMethods.CreateImageAtLoc(infoGOMultiplayerWithBluetooth.transform, "info_orange", 0, 0, 38, 38);
		commonMethods.CreateImageAtLoc(infoGOMultiplayerWithBluetooth.transform, "info_black", 0, 0, 32, 32);
		commonMethods.CreateImageAtLoc(infoGOMultiplayerWithBluetooth.transform, "info_green", 0, 0, 30, 30);
		infoGOMultiplayerWithBluetooth.SetActive(false);
		// Coin icon at anchor -80, -70, that is (-300, -170). UpdateScore puts the coin value at
		// x+55, that is -165, beside the label.
		GameObject threeComputersCoins = commonMethods.CreateImageAtLoc(panelObject.transform, "coins", classicModeWithComputersXLoc - 80, classicModeWithComputersYLoc - 70, 32, 32);
		// The same label drawn twice, one pixel apart, gives the white text a green shadow.
		commonMethods.CreateText(threeComputersCoins.transform, 51, 1, 0, 0, "Coins:", 24, "green");
		commonMethods.CreateText(threeComputersCoins.transform, 50, 0, 0, 0, "Coins:", 24, "white");
		threeComputersCoins.SetActive(true);
		
		// 1. 1 Computer
		GameObject infoGOMultiplayerWithWiFi = commonMethods.CreateButtonWithImage(panelObject.transform, "info_black", quickModeWithComputersXLoc + 160, quickModeWithComputersYLoc + 50, 40, 40, () => { OnClassicModeWithComputersInfoClick(); });
		commonMethods.CreateImageAtLoc(infoGOMultiplayerWithWiFi.transform, "white_patch", 0, 0, 20, 20);
		commonMethods.CreateImageAtLoc(infoGOMultiplayerWithWiFi.transform, "info_orange", 0, 0, 38, 38);
		commonMethods.CreateImageAtLoc(infoGOMultiplayerWithWiFi.transform, "info_black", 0, 0, 32, 32);
		commonMethods.CreateImageAtLoc(infoGOMultiplayerWithWiFi.transform, "info_green", 0, 0, 30, 30);
		infoGOMultiplayerWithWiFi.SetActive(false);
		// Diamond counter for quick mode; created inactive.
		GameObject oneComputerDiamonds = commonMethods.CreateImageAtLoc(panelObject.transform, "diamond", quickModeWithComputersXLoc - 80, quickModeWithComputersYLoc - 70, 32, 32);
		commonMethods.CreateText(oneComputerDiamonds.transform, 71, 1, 0, 0, "Diamonds:", 24, "green");
		commonMethods.CreateText(oneComputerDiamonds.transform, 70, 0, 0, 0, "Diamonds:", 24, "white");
		oneComputerDiamonds.SetActive(false);

		// Must run after panelObject exists, because the coin text and mode buttons are parented
		// to it.
		UpdateScore();

		// 0. Bottom request Green Patch
		getRectGlow("orange_patch", 0, -220, 905, 35, 4);
		commonMethods.CreateImageAtLoc(panelObject.transform, "green_patch", 0, -220, 900, 30);
		commonMethods.CreateText(panelObject.transform, 230, -215, 0, 0, "2019 © BraraTix - Call Break King - " + BraraTix.displayVersion, 17, "white");
		
		// Logo
		commonMethods.CreateImageAtLoc(panelObject.transform, "Logo1", -225, 40, 293, 172);

		// Live Leaderboard
		startLiveLeaerboardMovement = true;
		
		// 2. Game Rules Popup
		int gameRulesPopupWidth = 750;
		int gameRulesPopupHeight = 400;
		gameRulesPopupGO = commonMethods.CreateImageAtLoc(panelObjectForPopup.transform, "grey_patch", 0, 0, gameRulesPopupWidth, gameRulesPopupHeight);
		getRectGlow(gameRulesPopupGO, "orange_patch", 0, 0, gameRulesPopupWidth, gameRulesPopupHeight, 6);
		commonMethods.CreateImageAtLoc(gameRulesPopupGO.transform, "orange_patch", 0, 0, gameRulesPopupWidth, gameRulesPopupHeight);
		commonMethods.CreateImageAtLoc(gameRulesPopupGO.transform, "grey_patch", 0, 0, gameRulesPopupWidth - 10, gameRulesPopupHeight - 10);
		commonMethods.CreateImageAtLoc(gameRulesPopupGO.transform, "green_patch", 0, 173, gameRulesPopupWidth - 10, 40);
		commonMethods.CreateText(gameRulesPopupGO.transform, 0, 170, 0, 0, "Game Rules", 35, "white");

		commonMethods.CreateButtonWithImage(gameRulesPopupGO.transform, "exit_blue", 345, 173, 35, 35, () => { OnCloseGameRules(); });
		// Light text area sized about 729 by 335 and shifted 22 pixels down, below the title
		// strip.
		GameObject gameRulesPopupBkg = commonMethods.CreateImageAtLoc(gameRulesPopupGO.transform, "light_grey_patch", 0, -22, gameRulesPopupWidth - 25 + 4, gameRulesPopupHeight - 75 + 10);

		int gaps = 23;
		commonMethods.CreateTextLeftSide(gameRulesPopupBkg.transform, -300, 150 - gaps * 0, 0, 0, "1)  Call Break King is played by 4 players with a standard deck of 52 in which Spade is", 20, "black");
		commonMethods.CreateTextLeftSide(gameRulesPopupBkg.transform, -300, 150 - gaps * 1, 0, 0, "      always the trump. Every player is given 13 cards each.", 20, "black");
		commonMethods.CreateTextLeftSide(gameRulesPopupBkg.transform, -300, 150 - gaps * 2, 0, 0, "2)  Call Break King will be five rounds of play or five deals in anticlockwise direction.", 20, "black");
		commonMethods.CreateTextLeftSide(gameRulesPopupBkg.transform, -300, 150 - gaps * 3, 0, 0, "3)  Player have to make a 'Call' or 'Bid' for the number of hands he/she can capture,", 20, "black");
		commonMethods.CreateTextLeftSide(gameRulesPopupBkg.transform, -300, 150 - gaps * 4, 0, 0, "      and the objective is to capture at least that many hand in a round, and try to ", 20, "black");
		commonMethods.CreateTextLeftSide(gameRulesPopupBkg.transform, -300, 150 - gaps * 5, 0, 0, "      break other players( which are 3 computers with artificial intelligence in this ", 20, "black");
		commonMethods.CreateTextLeftSide(gameRulesPopupBkg.transform, -300, 150 - gaps * 6, 0, 0, "      mode ) i.e. stop them from getting their Call.", 20, "black");
		commonMethods.CreateTextLeftSide(gameRulesPopupBkg.transform, -300, 150 - gaps * 7, 0, 0, "4)  First Player have to start a game by throwing a card of any suit. Suit thrown by this ", 20, "black");
		commonMethods.CreateTextLeftSide(gameRulesPopupBkg.transform, -300, 150 - gaps * 8, 0, 0, "      player will be the led suit.", 20, "black");
		commonMethods.CreateTextLeftSide(gameRulesPopupBkg.transform, -300, 150 - gaps * 9, 0, 0, "5)  Other Players should throw the same suit unless they runs out of that particular suit.", 20, "black");
		commonMethods.CreateTextLeftSide(gameRulesPopupBkg.transform, -300, 150 -gaps * 10, 0, 0, "      If they dont have same led suit player cal throw a card of another suit including", 20, "black");
		commonMethods.CreateTextLeftSide(gameRulesPopupBkg.transform, -300, 150 -gaps * 11, 0, 0, "      a Spade which is a trump card.", 20, "black");
		commonMethods.CreateTextLeftSide(gameRulesPopupBkg.transform, -300, 150 -gaps * 12, 0, 0, "6)  The highest card of the led suit will capture the hand, but if the led suit was broken", 20, "black");
		commonMethods.CreateTextLeftSide(gameRulesPopupBkg.transform, -300, 150 -gaps * 13, 0, 0, "      by spade(s), then in this case highest ranked card of spade will capture the hand.", 20, "black");
		// Kept hidden until OnRulesClick shows it.
		gameRulesPopupGO.SetActive(false);
		
		// 3. Free Games Popup
		freeGamesPopupGO = commonMethods.CreateImageAtLocWithRotation(panelObjectForPopup.transform, "popup1", 0, 0, 550, 225, 180);
		commonMethods.CreateImageAtLoc(freeGamesPopupGO.transform, "popup1", 0, 0, 540, 215);
		commonMethods.CreateText(freeGamesPopupGO.transform, 0, -65, 0, 0, "You have finished your free games,", 30, "black");
		commonMethods.CreateText(freeGamesPopupGO.transform, 0, -10, 0, 0, "Please watch a reward video to continue.", 30, "black");		
		commonMethods.CreateButton(freeGamesPopupGO.transform, 70, 70, 120, 40, "Cancel", 25, () => { OnFreeGamesCancel(); });
		commonMethods.CreateButton(freeGamesPopupGO.transform, -70, 70, 120, 40, "Ok", 25, () => { OnFreeGamesOk(); });
		freeGamesPopupGO.SetActive(false);
		
		// 5. Exit Popup
		exitPopupGO = commonMethods.CreateImageAtLocWithRotation(panelObjectForPopup.transform, "popup1", 0, 0, 450, 225, 180);
		commonMethods.CreateImageAtLoc(exitPopupGO.transform, "popup1", 0, 0, 440, 215);
		commonMethods.CreateText(exitPopupGO.transform, 0, -65, 0, 0, "Are you sure,", 30, "black");
		commonMethods.CreateText(exitPopupGO.transform, 0, -10, 0, 0, "You want to exit?", 30, "black");		
		commonMethods.CreateButton(exitPopupGO.transform, 70, 70, 120, 40, "Cancel", 25, () => { OnExitCancel(); });
		commonMethods.CreateButton(exitPopupGO.transform, -70, 70, 120, 40, "Ok", 25, () => { OnExitOk(); });
		exitPopupGO.SetActive(false);
		
		// 5. New Game Version Available Popup
		newVersionPopupGO = commonMethods.CreateImageAtLocWithRotation(panelObjectForPopup.transform, "popup1", 0, 0, 450, 225, 180);
		commonMethods.CreateImageAtLoc(newVersionPopupGO.transform, "popup1", 0, 0, 440, 215);
		commonMethods.CreateText(newVersionPopupGO.transform, 0,  -25, 0, 0, "Game New Version is Available", 30, "black");
		commonMethods.CreateButton(newVersionPopupGO.transform,  70, 70, 120, 40, "Cancel", 25, () => { OnNewVersionAvailableCancelClick(); });
		commonMethods.CreateButton(newVersionPopupGO.transform, -70, 70, 120, 40, "Update", 25, () => { OnNewVersionAvailableUpdateClick(); });
		newVersionPopupGO.SetActive(false);

		// 4. Leaderboard (Live Leaderboard - All Modes -> Male and Female)
		int llBaseX = 150;
		int llBaseY = -150 - 37 + 146 - 15;
		int llBaseWidth = 400;
		int llBaseHeight = 265;
		llBaseBkg = getRectGlow("orange_patch", llBaseX, llBaseY, llBaseWidth + 5, llBaseHeight + 5, 4);
		// Parented to parent, not panelObject, which places it above the popup holder in drawing
		// order.
		llBase = commonMethods.CreateButtonWithImage(parent.transform, "orange_patch", llBaseX, llBaseY, llBaseWidth, llBaseHeight, () => { OnLeaderboardClick(); });
		GameObject text3 = commonMethods.CreateImageAtLoc(llBase.transform, "green_patch", 0, 107, llBaseWidth - 10, 40);
		commonMethods.CreateText(text3.transform, 2, 2, 0, 0, "LIVE     LEADERBOARD", 26, "black");
		commonMethods.CreateText(text3.transform, 0, 0, 0, 0, "LIVE     LEADERBOARD", 26, "white");
		// The icon whose scale FixedUpdate pulses; it is a child of the title strip, so it scales
		// in place beside the title text.
		liveLeaerboardMovement = commonMethods.CreateImageAtLoc(text3.transform, "speed_color", -57, 2, 20, 20);
		commonMethods.CreateImageAtLoc(llBase.transform, "white_patch", 0, -20, llBaseWidth - 10, 214);
		commonMethods.CreateImageAtLocWithTransparency(llBase.transform, "green_patch", 0, -20, llBaseWidth - 10, 214, 0.2f);
		// One-pixel separators between the three row bands.
		commonMethods.CreateImageAtLoc(llBase.transform, "lb_button3", 0, 15, llBaseWidth - 20, 1);
		commonMethods.CreateImageAtLoc(llBase.transform, "lb_button3", 0, -58, llBaseWidth - 20, 1);
		// Rank crowns sit at x = -400/2 + 34 = -166, with rank digits 30 pixels below each crown.
		commonMethods.CreateImageAtLoc(llBase.transform, "crown_gold", -llBaseWidth / 2 + 34, 63, 50, 30);
		commonMethods.CreateText(llBase.transform, -llBaseWidth / 2 + 34, 33, 0, 0, "1", 28, "black");
		commonMethods.CreateImageAtLoc(llBase.transform, "crown_silver", -llBaseWidth / 2 + 34, -10, 50, 30);
		commonMethods.CreateText(llBase.transform, -llBaseWidth / 2 + 34, -40, 0, 0, "2", 26, "black");
		commonMethods.CreateImageAtLoc(llBase.transform, "crown_bronze", -llBaseWidth / 2 + 34, -83, 50, 30);
		commonMethods.CreateText(llBase.transform, -llBaseWidth / 2 + 34, -113, 0, 0, "3", 24, "black");

		llBaseBkg.SetActive(true);
		llBase.SetActive(true);

		// Header and Footer Green Bar
		commonMethods.CreateImageAtLoc(panelObject.transform, "green_patch", 0, 320, 900, 150);
		commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "green_patch", 0, -310, 900, 150, 180);
		
		// Starts the reachability and registration chain, then refreshes the header and starts the
		// leaderboard fetch, then the version check. All three run as independent coroutines.
		liveLeaderboardSendData();
		UpdateUserDetailOnMenuScreenLoad();
		
		CheckLatestVersion();
		
		return panelObject;
	}

	// Check Latest Version
	private void CheckLatestVersion() {
		Debugger.Log(string.Empty);
		StartCoroutine(WWW_CheckLatestVersion());
	}
	
	/// <summary>
	/// Fetches the latest version for the current platform. A platform other than the three named
	/// leaves the URL empty. Only a successful, well-formed reply with a higher number opens the
	/// update popup, and it takes the same four steps as any other popup opening.
	/// </summary>
	private IEnumerator WWW_CheckLatestVersion() {
		string makeURL = string.Empty;
		if (BraraTix.platform == "Android") {
			makeURL = "http://www.callbreak-server.example/callbreakking/Common/get_latest_version.php?platform=Android";
		} else if (BraraTix.platform == "iOS") {
			makeURL = "http://www.callbreak-server.example/callbreakking/Common/get_latest_version.php?platform=iOS";
		} else if (BraraTix.platform == "Facebook") {
			makeURL = "http://www.callbreak-server.example/callbreakking/Common/get_latest_version.php?platform=Facebook";
		}
		
		Debugger.Log("WWW_CheckLatestVersion", "makeURL - " + makeURL);
		
		WWW www = new WWW(makeURL); // initializing WWW
		// Polls once per frame until the download finishes or reports an error. Only an error-free
		// finish goes on to the parsing.
		while (!www.isDone && string.IsNullOrEmpty(www.error)) {
			yield return null;
		}
		if (string.IsNullOrEmpty(www.error)) {
			Debugger.Log("WWW_CheckLatestVersion", "www.text - " + www.text);
			try {
				// A reply containing "-1", "-2" or "-3" anywhere is treated as an error code and
				// ignored.
				if (www.text.Contains("-1") || www.text.Contains("-2") || www.text.Contains("-3")) {			
				} else {
					// The reply is "version,flag". The first character of both the server version
					// and the local version is dropped before the numeric compare. For example,
					// "v2.1,N" against a local "v2.0" compares 2.1 with 2.0 and opens the popup. A
					// flag of "Y" skips the compare.
					string[] returnData = www.text.Split(',');
					if (returnData[1] == "Y") {
					} else {
						if (float.Parse(returnData[0].Substring(1, returnData[0].Length - 1)) > float.Parse(BraraTix.gameVersion.Substring(1, BraraTix.gameVersion.Length - 1))) {	
							newVersionPopupGO.SetActive(true);
							
							llBase.SetActive(false);
							llBaseBkg.SetActive(false);
							isPopupVisible = true;
							panelObjectForPopupBkg.SetActive(true);			
						}
					}
				}
			} catch (Exception e) {
				Debug.Log(e.ToString());
			}
		}
	}
		
	// New Version Available - Update Clicked
	private void OnNewVersionAvailableUpdateClick() {
		Debugger.Log(string.Empty);
		// The click sound plays only when the setting is exactly "Yes"; an unset setting stays
		// silent here.
		if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
			BraraTix.Instance.button_click1.Play();
		}

		string playStoreURL = string.Empty;
		if (BraraTix.platform.Equals("Android")) {
			playStoreURL = "https://play.google.com/store/apps/details?id=com.example.callbreakking";
		} else if (BraraTix.platform.Equals("iOS")) {
			playStoreURL = "https://itunes.apple.com/in/app/call-break-king/idYOUR_APP_ID?mt=8";
		} else if (BraraTix.platform.Equals("Facebook")) {
			playStoreURL = string.Empty;
		}
		Application.OpenURL(playStoreURL);
		
		newVersionPopupGO.SetActive(false);
		
		llBase.SetActive(true);
		llBaseBkg.SetActive(true);
		
		isPopupVisible = false;
		panelObjectForPopupBkg.SetActive(false);
		
	}
	
	// New Version Available - Cancel Clicked
	private void OnNewVersionAvailableCancelClick() {
		Debugger.Log(string.Empty);
		if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
			BraraTix.Instance.button_click1.Play();
		}
		
		newVersionPopupGO.SetActive(false);
		
		llBase.SetActive(true);
		llBaseBkg.SetActive(true);
		
		isPopupVisible = false;
		panelObjectForPopupBkg.SetActive(false);
	}
	
	/// <summary>
	/// Downloads the square profile picture for profileId and swaps it in as the header face. On an
	/// error the current face stays.
	/// </summary>
	private IEnumerator  WWW_callFacebookUserProfilePhoto(string profileId) {
		string makeURL = "http://graph.facebook.com/" + profileId + "/picture?type=square";
		
		Debugger.Log("WWW_callFacebookUserProfilePhoto", "makeURL - " + makeURL);
		
		WWW www = new WWW(makeURL); // initializing WWW
	    while(!www.isDone && string.IsNullOrEmpty(www.error)) {
	        yield return www;
	    }
		if (string.IsNullOrEmpty(www.error)) {		
			// The starting size is a placeholder; LoadImageIntoTexture resizes the texture to the
			// downloaded image.
			Texture2D texture = new Texture2D(118,118);
			www.LoadImageIntoTexture(texture);
			Destroy(userFace);
			// Drawn at the same position and size as the guest face, so the swap is seamless.
			userFace = commonMethods.CreateImageAtLocUsingTexture2D(panelObject.transform, texture, -348, 172, 82, 82);
		}
	}
	
	/// <summary>
	/// Leaves the menu for the full leaderboard screen. The visibility flag must be set between
	/// HideAllScreens and ShowRequiredScreen for the right screen to appear. The leaderboard is
	/// initialised after it is shown.
	/// </summary>
	private void OnLeaderboardClick() {
		Debugger.Log(string.Empty);
		if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
			BraraTix.Instance.button_click1.Play();
		}
		
		BraraTix.Instance.HideAllScreens();
		BraraTix.Instance.isLeaderboardScreenPanelVisible = true;
		BraraTix.Instance.ShowRequiredScreen();
		Leaderboard.Instance.initiateLeaderboard();
	}
	
	/// <summary>
	/// Opens a fixed store page in the system browser or store app.
	/// </summary>
	private void OnCellConnect2048AppClick() {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cellconnect2048");
	}
	/// <summary>
	/// Rebuilds the coin total and both mode buttons. Destroy is deferred to the end of the frame,
	/// so the old and new objects exist together until then.
	/// </summary>
	public void UpdateScore() 
	{
		Debugger.Log(string.Empty);
		
		Destroy(totalCoinsGO);
		// The green text is the parent and a white copy sits one pixel right and down inside it.
		// The stored total is read once for each copy.
		totalCoinsGO = commonMethods.CreateTextLeftSide(panelObject.transform, classicModeWithComputersXLoc + 55, classicModeWithComputersYLoc - 70, 0, 0, ScoreBoardDBVsComputer.getTotalCoinsVsComputer() + string.Empty, 24, "green");
		commonMethods.CreateTextLeftSide(totalCoinsGO.transform, 1, -1, 0, 0, ScoreBoardDBVsComputer.getTotalCoinsVsComputer().ToString(), 24, "white");
		
		// Classic Mode
		//3 Computer Start
		Destroy(classicMode);
		// The classic button starts the game through OnPlayClick; its label, icons, divider and
		// round badge are all children, so clicks anywhere on it land on the button.
		classicMode = commonMethods.CreateButtonWithImage(panelObject.transform, "button2_base", classicModeWithComputersXLoc, classicModeWithComputersYLoc, 300, 100, () => { OnPlayClick(); });
		commonMethods.CreateImageAtLoc(classicMode.transform, "button2_front", 0, 0, 285, 85);
		commonMethods.CreateText(classicMode.transform, 25, 20, 0, 0, "Play with Computers", 24, "white");	
		commonMethods.CreateImageAtLoc(classicMode.transform, "computer_orange", -107, 20, 47, 37);
		commonMethods.CreateImageAtLoc(classicMode.transform, "computer_white", -107, 20, 43, 33);
		commonMethods.CreateImageAtLoc(classicMode.transform, "white_patch", 0, 0, 260, 2);
		commonMethods.CreateImageAtLoc(classicMode.transform, "orange_patch", 0, 2, 220, 1);
		commonMethods.CreateText(classicMode.transform, -55, -20, 0, 0, "Classic Mode:", 24, "white");
		commonMethods.CreateImageAtLoc(classicMode.transform, "round_5_white", 35, -20, 40, 40);
		commonMethods.CreateText(classicMode.transform, 95, -20, 0, 0, "Rounds", 24, "white");

		// 5 Dots Rotation
		commonMethods.CreateImageAtLoc(classicMode.transform, "circle_white", 0, 0, 12, 12);
		commonMethods.CreateImageAtLoc(classicMode.transform, "circle_orange", -10, 0, 8, 8);
		commonMethods.CreateImageAtLoc(classicMode.transform, "circle_orange", 10, 0, 8, 8);
		commonMethods.CreateImageAtLoc(classicMode.transform, "circle_orange", 0, 0, 9, 9);

		//1 Computer Start
		quickMode = commonMethods.CreateButtonWithImage(panelObject.transform, "button2_base", quickModeWithComputersXLoc, quickModeWithComputersYLoc, 300, 100, () => { OnClassicModeWithComputersClick(); });
		commonMethods.CreateImageAtLoc(quickMode.transform, "button2_front", 0, 0, 285, 85);
		commonMethods.CreateText(quickMode.transform, 25, 20, 0, 0, "Play with Computers", 24, "white");
		commonMethods.CreateImageAtLoc(quickMode.transform, "computer_orange", -107, 20, 47, 37);
		commonMethods.CreateImageAtLoc(quickMode.transform, "computer_white", -107, 20, 43, 33);
		commonMethods.CreateImageAtLoc(quickMode.transform, "white_patch", 0, 0, 260, 2);
		commonMethods.CreateImageAtLoc(quickMode.transform, "orange_patch", 0, 2, 220, 1);		
		commonMethods.CreateText(quickMode.transform, -55, -20, 0, 0, "Quick Mode:", 24, "white");
		commonMethods.CreateImageAtLoc(quickMode.transform, "round_1_white", 35, -20, 40, 40);
		commonMethods.CreateText(quickMode.transform, 95, -20, 0, 0, "Round", 24, "white");

		// 5 Dots Rotation
		commonMethods.CreateImageAtLoc(quickMode.transform, "circle_white", 0, 0, 12, 12);
		commonMethods.CreateImageAtLoc(quickMode.transform, "circle_orange", -10, 0, 8, 8);
		commonMethods.CreateImageAtLoc(quickMode.transform, "circle_orange", 10, 0, 8, 8);
		commonMethods.CreateImageAtLoc(quickMode.transform, "circle_orange", 0, 0, 9, 9);
		quickMode.SetActive(false);
	}

	/// <summary>
	/// Opens the exit confirmation unless another popup is already open.
	/// </summary>
	private void OnExitClick() {
		Debugger.Log(string.Empty);
		// The guard stops a second popup from stacking over the first and keeps the state flags
		// paired with a single visible popup.
		if (!isPopupVisible) {
			if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
				BraraTix.Instance.button_click1.Play();
			}
			exitPopupGO.SetActive(true);
			panelObjectForPopupBkg.SetActive(true);
			llBase.SetActive(false);
			llBaseBkg.SetActive(false);
			isPopupVisible = true;
		}
	}
	
	/// <summary>
	/// Restores the menu state and then asks the app to quit. In the editor Application.Quit has no
	/// effect, so the restored menu stays on screen.
	/// </summary>
	private void OnExitOk() {
		Debugger.Log(string.Empty);
		if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
			BraraTix.Instance.button_click1.Play();
		}
		
		exitPopupGO.SetActive(false);
		panelObjectForPopupBkg.SetActive(false);
		isPopupVisible = false;
		llBase.SetActive(true);
		llBaseBkg.SetActive(true);		
		Application.Quit();
	}
	
	private void OnExitCancel() {
		Debugger.Log(string.Empty);
		if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
			BraraTix.Instance.button_click1.Play();
		}
		
		exitPopupGO.SetActive(false);
		panelObjectForPopupBkg.SetActive(false);
		isPopupVisible = false;
		llBase.SetActive(true);
		llBaseBkg.SetActive(true);
	}
	
	/// <summary>
	/// Closes the free-games popup without starting a game; the counter stays at 15, so the next
	/// play click shows the popup again.
	/// </summary>
	private void OnFreeGamesCancel() {
		Debugger.Log(string.Empty);
		freeGamesPopupGO.SetActive(false);
		panelObjectForPopupBkg.SetActive(false);
		isPopupVisible = false;
		llBase.SetActive(true);
		llBaseBkg.SetActive(true);
	}
	/// <summary>
	/// Closes the popup and asks the ad manager for a rewarded video, passing this screen's name.
	/// The reward and not-available callbacks below continue the game.
	/// </summary>
	private void OnFreeGamesOk() {
		Debugger.Log(string.Empty);
		freeGamesPopupGO.SetActive(false);
		panelObjectForPopupBkg.SetActive(false);
		isPopupVisible = false;
		llBase.SetActive(true);
		llBaseBkg.SetActive(true);		
		GameAdManager.Instance.ShowRewardBasedVideoAd("MenuScreenOld");
	}
	
	/// <summary>
	/// Plays the click before the setting is written to "No", so the click is still heard.
	/// </summary>
	private void OnSoundOnClick() {
		Debugger.Log(string.Empty);
		if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
			BraraTix.Instance.button_click1.Play();
		}
		PlayerPrefs.SetString("IsSoundOn", "No");
	}	

	/// <summary>
	/// Writes "Yes" first so that the check right after it passes and the click plays.
	/// </summary>
	private void OnSoundOffClick() {
		Debugger.Log(string.Empty);
		PlayerPrefs.SetString("IsSoundOn", "Yes");
		if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
			BraraTix.Instance.button_click1.Play();
		}
	}

	/// <summary>
	/// Routes the device back action to the same guarded exit popup.
	/// </summary>
	private void OnMobileBackClicked() {
		Debugger.Log(string.Empty);
		OnExitClick();
	}
	
	/// <summary>
	/// Counts single-player starts in PlayerPrefs, capped at 15. Offline, the game always starts.
	/// Online, reaching 15 opens the free-games popup instead.
	/// </summary>
	private void OnPlayClick() {
		Debugger.Log(string.Empty);
		if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
			BraraTix.Instance.button_click1.Play();
		}
		
		// Single Player Free Games
		PlayerPrefs.SetInt("SinglePlayerFreeGameCounter", PlayerPrefs.GetInt("SinglePlayerFreeGameCounter") + 1);
		if (PlayerPrefs.GetInt("SinglePlayerFreeGameCounter") > 15) {
			PlayerPrefs.SetInt("SinglePlayerFreeGameCounter", 15);
		}
		
		// With no network there is no reward ad to show, so the limit is skipped.
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			ContinuePlaying();
		} else {
			if (PlayerPrefs.GetInt("SinglePlayerFreeGameCounter") >= 15) {
				freeGamesPopupGO.SetActive(true);
				panelObjectForPopupBkg.SetActive(true);
				llBase.SetActive(false);
				llBaseBkg.SetActive(false);
				isPopupVisible = true;
			} else {
				ContinuePlaying();
			}
		}		
	}
	
	// Reward Ad video
	public void RewardAdVideoNotAvailable() {
		ContinuePlaying();
	}
	
	/// <summary>
	/// Sets the counter to 11 and starts this game. The next three clicks raise it to 12, 13 and 14
	/// and play; the fourth reaches 15 and brings the popup back.
	/// </summary>
	public void HandleOnAdRewarded() {
		PlayerPrefs.SetInt("SinglePlayerFreeGameCounter", 11);
		ContinuePlaying();
	}
	
	/// <summary>
	/// Shared start path: clears the stored scores versus the computers, switches to the game
	/// screen through the hide, flag and show sequence, then requests a banner ad.
	/// </summary>
	private void ContinuePlaying() {
		ScoreBoardDBVsComputer.resetValues();
		BraraTix.Instance.HideAllScreens();
		BraraTix.Instance.isGameScreen1PanelVisible = true;
		BraraTix.Instance.ShowRequiredScreen();
		GameAdManager.Instance.ShowBannerAd();
	}
	
	/// <summary>
	/// Only plays the click sound; this handler starts no game.
	/// </summary>
	private void OnClassicModeWithComputersClick() {
		Debugger.Log(string.Empty);
		if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
			BraraTix.Instance.button_click1.Play();
		}
	}	

	/// <summary>
	/// Only plays the click sound; both info icons use it and both are hidden when created.
	/// </summary>
	private void OnClassicModeWithComputersInfoClick() {
		Debugger.Log(string.Empty);
		if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
			BraraTix.Instance.button_click1.Play();
		}
	}
	
	/// <summary>
	/// Clears the scores, switches to the two-player screen, asks that screen to check its server,
	/// then requests a banner ad.
	/// </summary>
	private void OnMultiplayerOnline2PlayersPlayClick() {
		Debugger.Log(string.Empty);
		if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
			BraraTix.Instance.button_click1.Play();
		}
		
		ScoreBoardDBVsComputer.resetValues();					
		BraraTix.Instance.HideAllScreens();
      	BraraTix.Instance.isMatch2PlayersScreenPanelVisible = true;
		BraraTix.Instance.ShowRequiredScreen();
		Match2PlayersScreen.Instance.checkIfServerIsReachable();
		
		GameAdManager.Instance.ShowBannerAd();
	}
	
	/// <summary>
	/// Public entry to the game screen. It clears only bid and obtained values rather than all
	/// scores, and plays no sound and shows no ad.
	/// </summary>
	public void OnHiddenPlayClick() {
		Debugger.Log(string.Empty);
		
		ScoreBoardDBVsComputer.resetBidAndObtainedValues();
		BraraTix.Instance.HideAllScreens();
		BraraTix.Instance.isGameScreen1PanelVisible = true;
		BraraTix.Instance.ShowRequiredScreen();
	}
	
	/// <summary>
	/// Opens the rules popup. Only llBase is hidden here and only llBase is shown again on close,
	/// so the glow around the card stays visible throughout.
	/// </summary>
	private void OnRulesClick() {
		Debugger.Log(string.Empty);
		if (!isPopupVisible) {
			if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
				BraraTix.Instance.button_click1.Play();
			}
			gameRulesPopupGO.SetActive(true);
			panelObjectForPopupBkg.SetActive(true);
			isPopupVisible = true;
			llBase.SetActive(false);
		}
	}

	/// <summary>
	/// Opens the store rating page for Android or iOS. On Facebook the click sound plays but
	/// nothing opens, and while a popup is open the click does nothing.
	/// </summary>
	private void OnRateUsClick() {
		Debugger.Log("Platform = " + BraraTix.platform);
		if (!isPopupVisible) {
			if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
				BraraTix.Instance.button_click1.Play();
			}

			if (BraraTix.platform.Equals("Android")) {
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.callbreakking");
			} else if (BraraTix.platform.Equals("iOS")) {
				 Application.OpenURL("https://itunes.apple.com/in/app/call-break-king/idYOUR_APP_ID?mt=8");
			} else if (BraraTix.platform.Equals("Facebook")) {
			}
		}
	}
	
	/// <summary>
	/// Runs only while a popup is marked open, so a stray click cannot clear state it did not set.
	/// </summary>
	private void OnCloseGameRules() {
		Debugger.Log("isPopupVisible = " + isPopupVisible);
		if (isPopupVisible) {
			if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
				BraraTix.Instance.button_click1.Play();
			}
			gameRulesPopupGO.SetActive(false);
			panelObjectForPopupBkg.SetActive(false);
			isPopupVisible = false;
			llBase.SetActive(true);
		}
	}
		
	/// <summary>
	/// Refreshes the header from PlayerPrefs and then reloads the menu leaderboard. The Facebook
	/// branch draws the stored name and fetches the photo asynchronously. The guest branch restores
	/// the guest name and face.
	/// </summary>
	public void UpdateUserDetailOnMenuScreenLoad() {
		Debugger.Log(string.Empty);
		if (PlayerPrefs.GetInt("country_id") != 0) {
			Destroy(userFlag);
			Destroy(userFlagBkg);
			userFlagBkg = commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", -265, 200, 52, 35);
			userFlag = commonMethods.CreateImageAtLoc(panelObject.transform, "country/" + country.getCountryFileName(PlayerPrefs.GetInt("country_id")), -265, 200, 50, 33);
		}
		if (PlayerPrefs.GetString("is_facebook_logged_in") == "Y") {
			StartCoroutine(WWW_callFacebookUserProfilePhoto(PlayerPrefs.GetString("facebook_user_id")));
			Destroy(userName);
			// Names longer than 30 characters are cut to their first 29. For example, a
			// 35-character name shows its first 29.
			if (PlayerPrefs.GetString("facebook_user_name").Length > 30) {
				userName = commonMethods.CreateTextLeftSide(panelObject.transform, -180, 200, 0, 0, PlayerPrefs.GetString("facebook_user_name").Substring(0, 29), 22, "white");
			} else {
				userName = commonMethods.CreateTextLeftSide(panelObject.transform, -180, 200, 0, 0, PlayerPrefs.GetString("facebook_user_name"), 22, "white");
			}
		} else {
			Destroy(userName);
			userName = commonMethods.CreateTextLeftSide(panelObject.transform, -180, 200, 0, 0, PlayerPrefs.GetString("guest_name"), 22, "white");
			Destroy(userFace);
			userFace = commonMethods.CreateImageAtLoc(panelObject.transform, "guest_face", -348, 172, 82, 82);
		}
		
		// Runs on every refresh, but LoadLeaderboardOnMenuScreen skips the fetch while a popup is
		// open.
		LoadLeaderboardOnMenuScreen();
		
	}
	
	/// <summary>
	/// Same flow as the square-photo download, but it asks for a 720 by 720 picture and places it
	/// at the header face size.
	/// </summary>
	private IEnumerator  WWW_callFacebookUserDetailProfilePhoto(string profileId) {
		string makeURL = "http://graph.facebook.com/" + profileId + "/picture?type=large&width=720&height=720";
		
		Debugger.Log("WWW_callFacebookUserDetailProfilePhoto", "makeURL - " + makeURL);
		
		WWW www = new WWW(makeURL); // initializing WWW
	    while(!www.isDone && string.IsNullOrEmpty(www.error)) {
	        yield return www;
	    }
		if (string.IsNullOrEmpty(www.error)) {
			Debugger.Log("WWW_callFacebookUserDetailProfilePhoto", "Msg = Received Profile Image");
			
			Texture2D texture = new Texture2D(720, 720);
			www.LoadImageIntoTexture(texture);
			Destroy(userFace);
			userFace = commonMethods.CreateImageAtLocUsingTexture2D(panelObject.transform, texture, -348, 172, 82, 82);
		}
	}	
	
	/// <summary>
	/// Switches the icon to sound-off and stores "No". It is ignored while a popup is open so the
	/// toggle cannot change behind a dialog.
	/// </summary>
	private void OnSoundOnClicked() {
		Debugger.Log(string.Empty);
		if (!isPopupVisible) {
			soundOnButton.SetActive(false);
			soundOffButton.SetActive(true);
			PlayerPrefs.SetString("IsSoundOn", "No");
		}
	}
	
	/// <summary>
	/// Switches the icon to sound-on, stores "Yes", then plays the click, which passes because the
	/// value was just written.
	/// </summary>
	private void OnSoundOffClicked() {
		Debugger.Log(string.Empty);
		if (!isPopupVisible) {
			soundOnButton.SetActive(true);
			soundOffButton.SetActive(false);			
			PlayerPrefs.SetString("IsSoundOn", "Yes");
			if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
				BraraTix.Instance.button_click1.Play();
			}
		}
	}
	
	/// <summary>
	/// Draws a soft glow under panelObject as 12 nested copies of one image, all centred on the
	/// outermost. Sizes run from width + 11·thickness down to width, with alpha rising from 0.0025
	/// to 0.1, so the layers add up toward the centre. For example, width 150 and thickness 4 gives
	/// 194 down to 150.
	/// </summary>
	private GameObject getRectGlow(string shadowImage, int x, int y, int width, int height, int thickness) {
		GameObject backPanelBkg = commonMethods.CreateImageAtLocWithTransparency(panelObject.transform, shadowImage, x, y, width + 11 * thickness, height + 11 * thickness, 0.0025f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 10 * thickness, height + 10 * thickness, 0.0040f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 9 * thickness, height + 9 * thickness, 0.0055f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 8 * thickness, height + 8 * thickness, 0.0070f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 7 * thickness, height + 7 * thickness, 0.0085f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 6 * thickness, height + 6 * thickness, 0.0100f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 5 * thickness, height + 5 * thickness, 0.0250f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 4 * thickness, height + 4 * thickness, 0.0400f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 3 * thickness, height + 3 * thickness, 0.0550f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 2 * thickness, height + 2 * thickness, 0.0700f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 1 * thickness, height + 1 * thickness, 0.0850f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 0 * thickness, height + 0 * thickness, 0.1000f);
		return backPanelBkg;
	}

	/// <summary>
	/// Same glow as the overload above, but attached to parentObject instead of panelObject, so it
	/// can decorate popups and the menu before the rest is built.
	/// </summary>
	private GameObject getRectGlow(GameObject parentObject, string shadowImage, int x, int y, int width, int height, int thickness) {
		GameObject backPanelBkg = commonMethods.CreateImageAtLocWithTransparency(parentObject.transform, shadowImage, x, y, width + 11*thickness, height + 11*thickness, 0.0025f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 10*thickness, height + 10*thickness, 0.0040f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 9*thickness, height + 9*thickness, 0.0055f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 8*thickness, height + 8*thickness, 0.0070f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 7*thickness, height + 7*thickness, 0.0085f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 6*thickness, height + 6*thickness, 0.0100f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 5*thickness, height + 5*thickness, 0.0250f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 4*thickness, height + 4*thickness, 0.0400f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 3*thickness, height + 3*thickness, 0.0550f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 2*thickness, height + 2*thickness, 0.0700f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 1*thickness, height + 1*thickness, 0.0850f);
		commonMethods.CreateImageAtLocWithTransparency(backPanelBkg.transform, shadowImage, 0, 0, width + 0*thickness, height + 0*thickness, 0.1000f);
		return backPanelBkg;
	}
		
	/// <summary>
	/// Starts the reachability, registration and score sync chain unless a popup is open.
	/// </summary>
	public void liveLeaderboardSendData() {
		Debugger.Log(string.Empty);
		if (!isPopupVisible) {
			checkIfServerIsReachable();
		}
	}
	
	private void checkIfServerIsReachable() {
		Debugger.Log(string.Empty);
		StartCoroutine(WWW_checkIfServerIsReachable());
	}
	
	/// <summary>
	/// Asks the server whether it is up. Only an exact "UP" reply continues to device registration
	/// and sync; any other text or a network error ends the chain silently.
	/// </summary>
	private IEnumerator WWW_checkIfServerIsReachable() {
		string makeURL = "http://www.callbreak-server.example/callbreakking/Common/check_if_server_is_reachable.php";
		
		Debugger.Log("WWW_checkIfServerIsReachable", "makeURL - " + makeURL);
		
		WWW www = new WWW(makeURL); // initializing WWW
		while (!www.isDone && string.IsNullOrEmpty(www.error)) {
			yield return null;
		}
		if (string.IsNullOrEmpty(www.error)) {
			Debugger.Log("WWW_checkIfServerIsReachable", "www.text - " + www.text);
			if (www.text.Equals("UP")) {
				checkForUniqueMobileIdIsAssignedToYourMobile();
			}
		}	
	}
	
	/// <summary>
	/// A device with no stored mobile_id first gets one from the server. Otherwise the score upload
	/// and the id sync start straight away.
	/// </summary>
	private void checkForUniqueMobileIdIsAssignedToYourMobile() {
		Debugger.Log(string.Empty);
		if (string.IsNullOrEmpty(PlayerPrefs.GetString("mobile_id"))) {
			StartCoroutine(WWW_getUniqueMobileIdFromServer());
		} else {
			updateWith3CompScoreOnServer();
			syncClientServerUniqueId();
		}
	}
	
	/// <summary>
	/// Fetches a fresh mobile id and passes the raw reply text, unchecked, to the registration
	/// step.
	/// </summary>
	private IEnumerator WWW_getUniqueMobileIdFromServer() {
        string makeURL = "http://www.callbreak-server.example/callbreakking/" + BraraTix.gameVersion + "/get_unique_mobile_id_from_server.php";
		
        Debugger.Log("WWW_getUniqueMobileIdFromServer", "makeURL - " + makeURL);
		
		WWW www = new WWW(makeURL); // initializing WWW
		while (!www.isDone && string.IsNullOrEmpty(www.error)) {
			yield return null;
		}
		if (string.IsNullOrEmpty(www.error)) {
			Debugger.Log("WWW_getUniqueMobileIdFromServer", "www.text - " + www.text);
			StartCoroutine(WWW_insertAndAssignUniqueMobileIdToYourMobile(www.text));
		}
	}
	
	private IEnumerator WWW_insertAndAssignUniqueMobileIdToYourMobile(string mobileId) {
		// Five random digits, each 0 to 9 because the int upper bound is exclusive, for example
		// "Guest_40719".
		string guestName = "Guest_" + Random.Range(0,10) + Random.Range(0,10) + Random.Range(0,10) + Random.Range(0,10) + Random.Range(0,10);
		string makeURL = "http://www.callbreak-server.example/callbreakking/" + BraraTix.gameVersion + "/insert_unique_mobile_id_for_your_mobile.php?mobileId=" + mobileId + "&guestName=" + guestName;
		
		Debugger.Log("WWW_insertAndAssignUniqueMobileIdToYourMobile", "makeURL - " + makeURL);
		
		WWW www = new WWW(makeURL); // initializing WWW
		while (!www.isDone && string.IsNullOrEmpty(www.error)) {
			yield return null;
		}
		if (string.IsNullOrEmpty(www.error)) {
			Debugger.Log("WWW_insertAndAssignUniqueMobileIdToYourMobile", "www.text - " + www.text);
			// Replies carrying these error markers store nothing, so the next menu load asks for a
			// new id again.
			if (www.text.Contains("-1c") || www.text.Contains("-1b") || www.text.Contains("-1a,")) {
				Debug.Log("ERROR ON SERVER");
			} else if (www.text.Contains("Success")) {
				PlayerPrefs.SetString("mobile_id", mobileId);
				PlayerPrefs.SetString("guest_name", guestName);
				updateWith3CompScoreOnServer();
				syncClientServerUniqueId();
			}
		}	
	}
	
	// Method 1 -> Update With3Comp Score On Server
	public void updateWith3CompScoreOnServer() {
		Debugger.Log(string.Empty);
		if (PlayerPrefs.GetInt("TotalCoinsVsComputer") > PlayerPrefs.GetInt("TotalCoinsVsComputerOnServer")) {
			StartCoroutine(WWW_updateWith3CompScoreOnServer());
		}
	}
	
	/// <summary>
	/// Sends the stored coins, star value and games played as query values, keyed by the stored
	/// unique_id.
	/// </summary>
	private IEnumerator WWW_updateWith3CompScoreOnServer() {
		int totalCoins = PlayerPrefs.GetInt("TotalCoinsVsComputer");
		int totalStarValue = PlayerPrefs.GetInt("TotalStarValueVsComputer");
        int totalGamePlayed = PlayerPrefs.GetInt("TotalGamePlayedVsComputer");

		string makeURL = "http://www.callbreak-server.example/callbreakking/" + BraraTix.gameVersion + "/update_with3comp_score_on_server_asper_mobile_id.php?uniqueId=" + 
			PlayerPrefs.GetString("unique_id") + "&totalCoins=" + totalCoins + "&totalStarValue=" + totalStarValue + "&totalGamePlayed=" + totalGamePlayed;
		
		Debugger.Log("WWW_updateWith3CompScoreOnServer", "makeURL - " + makeURL);
		
		WWW www = new WWW(makeURL); // initializing WWW
		while (!www.isDone && string.IsNullOrEmpty(www.error)) {
			yield return null;
		}
		if (string.IsNullOrEmpty(www.error)) {
			Debugger.Log("WWW_updateWith3CompScoreOnServer", "www.text - " + www.text);
			if (www.text.Contains("-1") || www.text.Contains("-2") || www.text.Contains("-3")) {
				Debug.Log("ERROR ON SERVER");
			} else {
				// Marks the current local total as synced, so the next upload happens only after
				// the coins grow past it.
				PlayerPrefs.SetInt("TotalCoinsVsComputerOnServer", PlayerPrefs.GetInt("TotalCoinsVsComputer"));
			}
		}
	}

	/// <summary>
	/// Fetches the unique id only when none is stored; once set it is never requested again.
	/// </summary>
	private void syncClientServerUniqueId() {
		Debugger.Log(string.Empty);
		if (string.IsNullOrEmpty(PlayerPrefs.GetString("unique_id"))) {
			StartCoroutine(WWW_syncClientServerUniqueId());
		}
	}
	
	/// <summary>
	/// Requests the unique id that belongs to the stored mobile_id.
	/// </summary>
	private IEnumerator WWW_syncClientServerUniqueId() {
        string makeURL = "http://www.callbreak-server.example/callbreakking/" + BraraTix.gameVersion + "/get_unique_id.php?mobileId=" + PlayerPrefs.GetString("mobile_id");
		
        Debugger.Log("WWW_syncClientServerUniqueId", "makeURL - " + makeURL);
		
		WWW www = new WWW(makeURL); // initializing WWW
		while (!www.isDone && string.IsNullOrEmpty(www.error)) {
			yield return null;
		}
		if (string.IsNullOrEmpty(www.error)) {
			Debug.Log("get_unique_id.php - " + www.text);

			// Error markers anywhere in the reply reject it. A reply of 40 characters or fewer is
			// also not stored.
			if (www.text.Contains("-1") || www.text.Contains("-2")) {
				Debug.Log("ERROR ON SERVER");
			}
			else if (www.text.Length > 40) {
				if (www.text.Contains("-1") || www.text.Contains("-2") || www.text.Contains("-3")) {
					Debug.Log("ERROR ON SERVER");
				} else {
					Debugger.Log("WWW_syncClientServerUniqueId", "www.text - " + www.text);
					PlayerPrefs.SetString("unique_id", www.text);
				}			
			}
		} 
	}
	
	/// <summary>
	/// Fetches the three-row menu leaderboard unless a popup is open.
	/// </summary>
	public void LoadLeaderboardOnMenuScreen() {
		Debugger.Log(string.Empty);
		if (!isPopupVisible) {
			callLeaderboardRelaedData();
		}
	}
	
	private void callLeaderboardRelaedData() {
		Debugger.Log(string.Empty);
		leaderboardForWorldDay();
	}
	
	/// <summary>
	/// Builds the query for the world list of the last 1 day (empty city, country 0) in the current
	/// mode, tagged with screen id 1.
	/// </summary>
	private void leaderboardForWorldDay() {
		Debugger.Log(string.Empty);
        string makeURL = "http://www.callbreak-server.example/callbreakking/" + BraraTix.gameVersion + 
			"/fetch_leaderboard_data.php?mobileId=" + PlayerPrefs.GetString("mobile_id") + "&cityName=&countryId=0&lastNDays=" + 1 + "&mode=" + mode;
		StartCoroutine(WWW_fetchLeaderboardDataFromServer(makeURL + "&screenId=" + 1));
	}
	
	/// <summary>
	/// On success the reply is parsed and drawn. On a network error the previous rows are cleared,
	/// leaving the card empty.
	/// </summary>
	private IEnumerator WWW_fetchLeaderboardDataFromServer(string makeURL) {
        Debugger.Log("WWW_fetchLeaderboardDataFromServer", "makeURL - " + makeURL);
		
		WWW www = new WWW(makeURL); // initializing WWW
		while (!www.isDone && string.IsNullOrEmpty(www.error)) {
			yield return null;
		}
		if (string.IsNullOrEmpty(www.error)) {
			Debugger.Log("WWW_fetchLeaderboardDataFromServer", "www.text - " + www.text);
			parseReturnDataAndUpodateLeaderboardScreen(www.text);
		} else {
			destroyLeaderboardData();
		}	
	}
	
	/// <summary>
	/// The reply is "|"-separated rows, each with seven comma fields: avatar flag, profile id,
	/// guest name, Facebook name, country id, city, score. A "*" in a name or city stands for a
	/// space. The final segment is a count and is not drawn.
	/// </summary>
	private void parseReturnDataAndUpodateLeaderboardScreen(string returnData) {
		Debugger.Log(string.Empty);
		
		string[] rows = returnData.Split('|');
		int lenOfRows = -1;
		bool isParsed = Int32.TryParse(rows[rows.Length - 1], out lenOfRows);
		string isAvatarPresent = string.Empty;
		string profileId = string.Empty;
		string name = string.Empty;
		string name2 = string.Empty;
		string countryId = string.Empty;
		string cityName = string.Empty;
		string score = string.Empty;
		string[] columns;
		int cID = 0;
		
		// Clears the previous rows first, so repeated loads never stack objects. This happens even
		// when the new reply has no rows.
		destroyLeaderboardData();
		
		// Only rows 0 to 2 are drawn and any further rows are ignored. An empty reply splits into
		// one segment, so the loop does not run.
		for (int i = 0; i < rows.Length - 1; i++) {
			switch (i) {
				case 0: 
					columns = rows[i].Split(',');
					isAvatarPresent = columns[0];
					profileId = columns[1];
					name = columns[2].Replace("*", " ");
					name2 = columns[3].Replace("*", " ");
					countryId = columns[4];
					cityName = columns[5].Replace("*", " ");
					score = columns[6];
					// "N" draws the guest name and the guest face at once. "Y" draws the Facebook
					// name and starts a photo download that fills in the face later. Any other
					// value draws no name or face.
					if (isAvatarPresent.Equals("N")) {
						// Row i is 73 pixels below the one before: the name sits at y 70, -3 and
						// -76 for rows 0, 1 and 2.
						u1Name = commonMethods.CreateTextLeftSide(llBase.transform, -15, 70 - 73 * i, 0, 0, name, 18, "black");
						u1Face = commonMethods.CreateImageAtLoc(llBase.transform, "guest_face", -103, 51 - 73 * i, 65, 65);
					} else if (isAvatarPresent.Equals("Y")) {
						u1Name = commonMethods.CreateTextLeftSide(llBase.transform, -15, 70 - 73 * i, 0, 0, name2, 18, "black");
						StartCoroutine(WWW_callFacebookUserLeaderboardPhoto(profileId, i));
					}
					// TryParse leaves cID at 0 for a non-numeric id, so no flag or country name is
					// drawn for that row.
					bool isCidParsed = Int32.TryParse(countryId, out cID);
					if (cID != 0) {
						u1Flag = commonMethods.CreateImageAtLoc(llBase.transform, "country/" + country.getCountryFileName(cID), -40, 37 - 73 * i, 50, 35);
						u1Country = commonMethods.CreateTextLeftSide(llBase.transform, 40, 28 - 73 * i, 0, 0, country.getCountryDispName(cID), 18, "black"); 
					}
					u1City = commonMethods.CreateTextLeftSide(llBase.transform, 40, 48 - 73 * i, 0, 0, cityName, 15, "blue");
					u1Score = commonMethods.CreateTextRightSide(llBase.transform, 140, 48 - 73 * i, 0, 0, score, 18, "black");
					break;
				case 1: 
					columns = rows[i].Split(',');
					isAvatarPresent = columns[0];
					profileId = columns[1];
					name = columns[2].Replace("*", " ");
					name2 = columns[3].Replace("*", " ");
					countryId = columns[4];
					cityName = columns[5].Replace("*", " ");
					score = columns[6];
					if (isAvatarPresent.Equals("N")) {
						u2Name = commonMethods.CreateTextLeftSide(llBase.transform, -15, 70 - 73 * i, 0, 0, name, 18, "black");
						u2Face = commonMethods.CreateImageAtLoc(llBase.transform, "guest_face", -103, 51 - 73 * i, 65, 65);
					} else if (isAvatarPresent.Equals("Y")) {
						u2Name = commonMethods.CreateTextLeftSide(llBase.transform, -15, 70 - 73 * i, 0, 0, name2, 18, "black");
						StartCoroutine(WWW_callFacebookUserLeaderboardPhoto(profileId, i));
					}
					isCidParsed = Int32.TryParse(countryId, out cID);
					if (cID != 0) {
						u2Flag = commonMethods.CreateImageAtLoc(llBase.transform, "country/" + country.getCountryFileName(cID), -40, 37 - 73 * i, 50, 35);
						u2Country = commonMethods.CreateTextLeftSide(llBase.transform, 40, 28 - 73 * i, 0, 0, country.getCountryDispName(cID), 18, "black"); 
					}
					u2City = commonMethods.CreateTextLeftSide(llBase.transform, 40, 48 - 73 * i, 0, 0, cityName, 15, "blue");
					u2Score = commonMethods.CreateTextRightSide(llBase.transform, 140, 48 - 73 * i, 0, 0, score, 18, "black");
					break;
				case 2:
					columns = rows[i].Split(',');
					isAvatarPresent = columns[0];
					profileId = columns[1];
					name = columns[2].Replace("*", " ");
					name2 = columns[3].Replace("*", " ");
					countryId = columns[4];
					cityName = columns[5].Replace("*", " ");
					score = columns[6];
					if (isAvatarPresent.Equals("N")) {
						u3Name = commonMethods.CreateTextLeftSide(llBase.transform, -15, 70 - 73 * i, 0, 0, name, 18, "black");
						u3Face = commonMethods.CreateImageAtLoc(llBase.transform, "guest_face", -103, 51 - 73 * i, 65, 65);
					} else if (isAvatarPresent.Equals("Y")) {
						u3Name = commonMethods.CreateTextLeftSide(llBase.transform, -15, 70 - 73 * i, 0, 0, name2, 18, "black");
						StartCoroutine(WWW_callFacebookUserLeaderboardPhoto(profileId, i));
					}
					isCidParsed = Int32.TryParse(countryId, out cID);
					if (cID != 0) {
						u3Flag = commonMethods.CreateImageAtLoc(llBase.transform, "country/" + country.getCountryFileName(cID), -40, 37 - 73 * i, 50, 35);
						u3Country = commonMethods.CreateTextLeftSide(llBase.transform, 40, 28 - 73 * i, 0, 0, country.getCountryDispName(cID), 18, "black"); 
					}
					u3City = commonMethods.CreateTextLeftSide(llBase.transform, 40, 48 - 73 * i, 0, 0, cityName, 15, "blue");
					u3Score = commonMethods.CreateTextRightSide(llBase.transform, 140, 48 - 73 * i, 0, 0, score, 18, "black");
					break;
			}
		}
	}
	
	/// <summary>
	/// Downloads a 360-pixel profile picture and places it in the face slot of rowNo: y 51,
	/// 51-73=-22 or 51-146=-95. A rowNo outside 0 to 2 draws nothing.
	/// </summary>
	private IEnumerator WWW_callFacebookUserLeaderboardPhoto(string profileId, int rowNo) {
		Debugger.Log("WWW_callFacebookUserLeaderboardPhoto", "profileId = " + profileId + ", rowNo = " + rowNo);
		
		string makeURL = "http://graph.facebook.com/" + profileId + "/picture?type=large&width=360&height=360";
		
		Debugger.Log("WWW_callFacebookUserLeaderboardPhoto", "makeURL - " + makeURL);
		
		WWW www = new WWW(makeURL);
	    while (!www.isDone && string.IsNullOrEmpty(www.error)) {
	        yield return www;
	    }
		if (string.IsNullOrEmpty(www.error)) {					
			Texture2D texture = new Texture2D(360, 360);
			www.LoadImageIntoTexture(texture);
			switch (rowNo) {
				case 0:
					u1Face = commonMethods.CreateImageAtLocUsingTexture2D(llBase.transform, texture, -103, 51, 65, 65);
					break;	
				case 1:
					u2Face = commonMethods.CreateImageAtLocUsingTexture2D(llBase.transform, texture, -103, 51 - 73, 65, 65);
					break;	
				case 2:
					u3Face = commonMethods.CreateImageAtLocUsingTexture2D(llBase.transform, texture, -103, 51 - 146, 65, 65);
					break;					
			}
		}
	}
	
	/// <summary>
	/// Removes every object of the three leaderboard rows. The face objects made by photo downloads
	/// are included, because those downloads store into the same fields.
	/// </summary>
	private void destroyLeaderboardData() {
		Debugger.Log(string.Empty);
		Destroy(u1Face);
		Destroy(u1Name);
		Destroy(u1Flag);
		Destroy(u1City);
		Destroy(u1Score);
		Destroy(u1Country);
		Destroy(u2Face);
		Destroy(u2Name);
		Destroy(u2Flag);
		Destroy(u2City);
		Destroy(u2Score);
		Destroy(u2Country);
		Destroy(u3Face);
		Destroy(u3Name);
		Destroy(u3Flag);
		Destroy(u3City);
		Destroy(u3Score);
		Destroy(u3Country);
	}
}
