/*
 * Builds the game's main menu from image, text and button objects made through CommonMethods, and
 * handles everything the menu does afterwards: popups, the sound toggle, moving to other screens
 * and background server calls. CreateMenuScreenPanel relies on Start having already run, because
 * commonMethods and country are created there. It lays out the static parts, then calls
 * UpdateScore, liveLeaderboardSendData, UpdateUserDetailOnMenuScreenLoad and CheckLatestVersion in
 * that order. A single isPopupVisible flag keeps a second popup from opening over the first, and
 * also blocks the leaderboard refresh. Each network step is a coroutine that polls a WWW request
 * until it finishes or fails, then starts the next step: reachability check, then mobile-id
 * assignment, then score upload and unique-id sync, all keyed by PlayerPrefs values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityEngine.Events;
using Facebook.Unity;

/**********************************************************************************************
 * @purpose	: MenuScreen - Class for creating menu screen
 **********************************************************************************************/
public class MenuScreen : MonoBehaviour {
    /// <summary>
    /// Backing field for the static Instance property; Start stores this component here so other
    /// screens can reach the menu without a scene lookup.
    /// </summary>
    private static MenuScreen instance;

    /// <summary>
    /// Factory for every UI object on this screen; it stays null until Start runs, so nothing that
    /// builds UI may be called earlier.
    /// </summary>
    private CommonMethods		  	commonMethods;
    /// <summary>
    /// Full-screen root for most menu elements; the getRectGlow overload without a parent argument
    /// attaches to it, so it has to exist before the first such call.
    /// </summary>
    private GameObject			  	panelObject;
	/// <summary>
	/// Dimming layer at 0.4 opacity, shown only while one of the popups is open and hidden again by
	/// each close handler.
	/// </summary>
	private GameObject			  	panelObjectForPopupBkg;
	/// <summary>
	/// Invisible parent for the rules, exit and new-version popups; it is created with zero
	/// position, size and transparency, so it draws nothing itself.
	/// </summary>
	private GameObject			  	panelObjectForPopup;
	/// <summary>
	/// True while any popup is open; the open handlers check it before showing anything, the close
	/// handlers clear it, and the sound toggles and leaderboard loads do nothing while it is set.
	/// </summary>
	private bool					isPopupVisible;
	/// <summary>
	/// Lookup from a numeric country id to a flag file name and a display name; Start fills it
	/// before any flag is drawn.
	/// </summary>
	private Country               	country;
	/// <summary>
	/// Text showing the coin total; UpdateScore destroys and recreates it on every call.
	/// </summary>
	private GameObject			  	totalCoinsGO;
    /// <summary>
    /// Rules popup, built once in CreateMenuScreenPanel and then only shown or hidden.
    /// </summary>
    private GameObject			  	gameRulesPopupGO;
    /// <summary>
    /// Exit-confirmation popup, toggled by OnExitClick, OnExitOk and OnExitCancel.
    /// </summary>
    private GameObject			  	exitPopupGO;
    /// <summary>
    /// Time gathered since the last pulse step of the leaderboard header icon; FixedUpdate resets
    /// it to zero after each step.
    /// </summary>
    private float				  	timerLiveLeaerboardMovement;
    /// <summary>
    /// Small icon in the live-leaderboard header whose scale FixedUpdate changes up and down.
    /// </summary>
    private GameObject			  	liveLeaerboardMovement;
    /// <summary>
    /// Keeps FixedUpdate from touching the pulse icon until CreateMenuScreenPanel has built it.
    /// </summary>
    private bool					startLiveLeaerboardMovement;
    /// <summary>
    /// Current uniform scale of the pulse icon, kept between about 0.68 and 1.02 by FixedUpdate.
    /// </summary>
    private float					liveLeaerboardMovementSize;
    /// <summary>
    /// Either "small" (shrinking) or "large" (growing); FixedUpdate compares the string to pick the
    /// next step.
    /// </summary>
    private string					liveLeaerboardMovementDirection;
    /// <summary>
    /// The sound-on and sound-off buttons share one position; only one of them is active at a time,
    /// matching the IsSoundOn preference.
    /// </summary>
    private GameObject				soundOnButton;
    private GameObject				soundOffButton;
    /// <summary>
    /// Flag and its orange backing for the player's country; both are replaced as a pair whenever a
    /// nonzero country_id is stored.
    /// </summary>
    private GameObject				userFlag;
    private GameObject				userFlagBkg;
    /// <summary>
    /// Player name text, rebuilt from guest_name or facebook_user_name by
    /// UpdateUserDetailOnMenuScreenLoad.
    /// </summary>
    private GameObject				userName;
    /// <summary>
    /// Player avatar; it starts as the guest image and may be swapped for a downloaded profile
    /// photo.
    /// </summary>
    private GameObject				userFace;
	/// <summary>
	/// Row 1 of the live leaderboard; the u1, u2 and u3 groups each hold the face, name, flag,
	/// city, score and country objects of one ranked row, and destroyLeaderboardData removes all of
	/// them before each refill.
	/// </summary>
	private GameObject				u1Face;
	private GameObject				u1Name;
	private GameObject				u1Flag;
	private GameObject				u1City;
	private GameObject				u1Score;
	private GameObject				u1Country;
	/// <summary>
	/// Row 2 objects, placed 73 px below row 1.
	/// </summary>
	private GameObject				u2Face;
	private GameObject				u2Name;
	private GameObject				u2Flag;
	private GameObject				u2City;
	private GameObject				u2Score;
	private GameObject				u2Country;
	/// <summary>
	/// Row 3 objects, placed 146 px below row 1.
	/// </summary>
	private GameObject				u3Face;
	private GameObject				u3Name;
	private GameObject				u3Flag;
	private GameObject				u3City;
	private GameObject				u3Score;
	private GameObject				u3Country;
    /// <summary>
    /// Leaderboard mode sent as the mode query value; Start sets it to "with3Comp".
    /// </summary>
    private string					mode;
	/// <summary>
	/// Clickable live-leaderboard panel; it is parented to the transform passed into
	/// CreateMenuScreenPanel rather than to panelObject, and the row objects hang under it.
	/// </summary>
	private GameObject				llBase;
    /// <summary>
    /// Glow frame behind llBase; it is hidden together with llBase.
    /// </summary>
    private GameObject				llBaseBkg;
    private GameObject				cellConnectAd;
    private float					timerCellConnectAdMovement;
    private bool					cellConnectAdDirection;
    private int						partMovement;
    /// <summary>
    /// Popup offering an app update, shown by WWW_CheckLatestVersion.
    /// </summary>
    private GameObject				newVersionPopupGO;
    /// <summary>
    /// "You Vs Computers" mode button; UpdateScore rebuilds it, and its anchor fields below also
    /// place the glow, the info button and the coin display.
    /// </summary>
    private GameObject				classicModeWithComputers;
    private int						classicModeWithComputersXLoc;
    private int						classicModeWithComputersYLoc;
    /// <summary>
    /// "Multiplayer Online" mode button, rebuilt by UpdateScore around its own anchor.
    /// </summary>
    private GameObject				multiplayerOnlineMode;
    private int						multiplayerOnlineModeXLoc;
    private int						multiplayerOnlineModeYLoc;

    /**********************************************************************************************
	 * @method		: Start
	 * @param		:
	 * @return		:
	 * @purpose		: To Start at first
	 **********************************************************************************************/
    void Start(){
        // Sets the singleton first, so other screens can call into the menu as soon as Start has
        // run.
        Instance = this;
        commonMethods = new CommonMethods();
		// No popup is open at start.
		isPopupVisible = false;
		startLiveLeaerboardMovement = false;
		// Scale 1.0 together with direction "small" means the first pulse step shrinks the icon.
		liveLeaerboardMovementSize = 1.0f;
		liveLeaerboardMovementDirection = "small";
		country = new Country ();
		// The country table has to be filled before any getCountryFileName or getCountryDispName
		// lookup in this class.
		country.FillAllCountries ();
        mode = "with3Comp";
        cellConnectAdDirection = true;
        partMovement = 0;
		// Sets the font that CommonMethods uses for the text it creates later.
		commonMethods.setFontName("Calibri");
		// Mode-button anchors: classic mode at (-220, -100) on the left, online mode at (180,
		// -100) on the right; every offset added to these in CreateMenuScreenPanel and UpdateScore
		// is relative to them.
		classicModeWithComputersXLoc = -220;
        classicModeWithComputersYLoc = -100;
        multiplayerOnlineModeXLoc = 180;
        multiplayerOnlineModeYLoc = -100;
    }

    /**********************************************************************************************
	 * @method		: FixedUpdate
	 * @param		:
	 * @return		:
	 * @purpose		: FixedUpdate - this executes after 0.02 second
	 **********************************************************************************************/
    void FixedUpdate(){
        // The pulse runs only while the controller reports the menu panel as visible, so it stops
        // when another screen is shown.
        if(BraraTix.Instance.isMenuScreenPanelVisible){
			if(startLiveLeaerboardMovement){
				// In FixedUpdate, Time.deltaTime returns the fixed step; with Unity's default 0.02
				// s this is larger than the 0.010 threshold, so a step happens on every call.
				timerLiveLeaerboardMovement += Time.deltaTime;
				if (timerLiveLeaerboardMovement > 0.010f){
					// The direction flips only after the size passes a bound. Starting from 1.0 it
					// falls by 0.02 per step to about 0.68, turns to "large", climbs to about
					// 1.02, and turns back.
					if(liveLeaerboardMovementSize>1.0f){
						liveLeaerboardMovementDirection = "small";
					}else if(liveLeaerboardMovementSize<0.7f){
						liveLeaerboardMovementDirection = "large";
					}
					
					if(liveLeaerboardMovementDirection == "small"){
						liveLeaerboardMovementSize = liveLeaerboardMovementSize - 0.02f;
					}else{
						liveLeaerboardMovementSize = liveLeaerboardMovementSize + 0.02f;
					}
					// Z stays at 1 so only the icon's width and height change.
					liveLeaerboardMovement.transform.localScale = new Vector3 (liveLeaerboardMovementSize, liveLeaerboardMovementSize, 1);
					
					// The timer is set to zero rather than reduced by the threshold, so time left
					// over past 0.010 is dropped.
					timerLiveLeaerboardMovement = 0;
				}
			}
		}
	}

	/// <summary>
	/// Empty body; calling it has no effect.
	/// </summary>
	public void test(){
    }

    /**********************************************************************************************
	 * @method		: CreateMenuScreenPanel
	 * @param		: Transform - parent
	 * @return		: GameObject
	 * @purpose		: for creating Menu screen panel
	 **********************************************************************************************/
    public GameObject CreateMenuScreenPanel(Transform parent){
		if(BraraTix.Instance.isDebuggerOn){
            Debug.Log("********** MenuScreen : CreateMenuScreenPanel **********");
        }

        // Three sibling layers under the caller's parent: the opaque menu root, the dimming layer,
        // and the invisible popup container.
        panelObject = commonMethods.CreateImageFullScreenWithTransparency(parent, "white_patch", 100, 1.0f);
		// Black at 0.4 opacity; it starts hidden and is shown only while a popup is open.
		panelObjectForPopupBkg = commonMethods.CreateImageFullScreenWithTransparency(parent, "black_patch", 100, 0.4f);
        panelObjectForPopupBkg.SetActive(false);
        // All five numeric arguments are zero (position, size and opacity), so this object serves
        // only as a parent for the popups.
        panelObjectForPopup = commonMethods.CreateImageAtLocWithTransparency(parent, "white_patch", 0, 0, 0, 0, 0);
        
		// Two half-transparent background images stacked on the white root.
		commonMethods.CreateImageFullScreenWithTransparency(panelObject.transform, "background1", 100, 0.5f);
        commonMethods.CreateImageFullScreenWithTransparency(panelObject.transform, "background2", 100, 0.5f);

		// Glow behind the header bar; this overload attaches to panelObject, which is why
		// panelObject was created first.
		getRectGlow("orange_patch", 0, 175, 905, 15, 4);
		commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Horiz_Bar", 0, 175, 900, 10);
		// Green header band turned 180 degrees, sitting above the bar at y=175.
		commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "green_patch", 0, 210, 900, 70, 180);
		
		// Glow and base for the avatar holder at the top-left, (-350, 170).
		getRectGlow("orange_patch", -350, 170, 125, 115, 4);
		commonMethods.CreateImageAtLoc(panelObject.transform, "face_holder_base", -350, 170, 120, 110);
		
		
		commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "green_patch", 0, 210, 900, 70, 180);
        commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "green_patch", -345, 220, 100, 200, 180);
		commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "green_patch", -360, 220, 100, 200, 180);
		commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "green_patch", 0, 210, 900, 70, 180);
		
		
        // Avatar frame layers, back to front; userFace starts as the guest image and
        // UpdateUserDetailOnMenuScreenLoad may replace it.
        commonMethods.CreateImageAtLoc(panelObject.transform, "face_holder_base", -348, 172, 98, 98);
		commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", -290, 173, 4, 4);
		commonMethods.CreateImageAtLoc(panelObject.transform, "face_holder_frame_front_black", -347, 171, 107, 107);
		userFace = commonMethods.CreateImageAtLoc(panelObject.transform, "guest_face", -348, 172, 82, 82);

		// PlayerPrefs.GetInt returns 0 for a missing key, so a player with no saved country gets
		// no flag; any earlier flag pair is destroyed before a new one is made.
		if(PlayerPrefs.GetInt("country_id") != 0){
			Destroy(userFlag);
	        Destroy(userFlagBkg);
	        userFlagBkg = commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", -265, 200, 52, 35);
			userFlag = commonMethods.CreateImageAtLoc(panelObject.transform, "country/" + country.getCountryFileName(PlayerPrefs.GetInt("country_id")), -265, 200, 50, 33);
		}
		// Guest name shown at first; UpdateUserDetailOnMenuScreenLoad replaces it later in this
		// method.
		userName = commonMethods.CreateTextLeftSide(panelObject.transform, -180, 200, 0, 0, PlayerPrefs.GetString("guest_name"), 22, "white");

		// Glows behind the exit button (x=375) and the sound button (x=325), both 45 px square
		// around 40 px buttons.
		getRectGlow(panelObject, "orange_patch", 375, 200, 45, 45, 4);
		getRectGlow(panelObject, "orange_patch", 325, 200, 45, 45, 4);

		// Glow behind the Rate Game button at (310, 130).
		getRectGlow("button2_shadow", 310, 130, 150, 50, 4);

		// Exit button at the top-right; it opens the exit confirmation.
		GameObject exitButton=commonMethods.CreateButtonWithImage(panelObject.transform, "Button1_Base", 375, 200, 40, 40, delegate(){OnExitClick();});
		commonMethods.CreateImageAtLoc(exitButton.transform, "Button1_Front", 0, 0, 34, 34);
        commonMethods.CreateImageAtLoc(exitButton.transform, "exit_white", 0, 0, 25, 25);
		
		// Both sound buttons are built hidden; the preference check below turns on exactly one of
		// them.
		soundOnButton = commonMethods.CreateButtonWithImage(panelObject.transform, "Button1_Base", 325, 200, 40, 40, delegate(){OnSoundOnClicked();});
		commonMethods.CreateImageAtLoc(soundOnButton.transform, "Button1_Front", 0, 0, 34, 34);
        commonMethods.CreateImageAtLoc(soundOnButton.transform, "sound_white", 0, 0, 25, 25);
        soundOnButton.SetActive(false);
		
		soundOffButton = commonMethods.CreateButtonWithImage(panelObject.transform, "Button1_Base", 325, 200, 40, 40, delegate(){OnSoundOffClicked();});
		commonMethods.CreateImageAtLoc(soundOffButton.transform, "Button1_Front", 0, 0, 34, 34);
        commonMethods.CreateImageAtLoc(soundOffButton.transform, "sound_off_white", 0, 0, 25, 25);
		soundOffButton.SetActive(false);
		
		
		// An empty preference means the key was never written, so sound counts as on by default.
		// The click-sound checks elsewhere play only on an exact "Yes".
		if((PlayerPrefs.GetString("IsSoundOn") == "Yes") || (PlayerPrefs.GetString("IsSoundOn") == string.Empty)){
			soundOnButton.SetActive(true);
			soundOffButton.SetActive(false);
		}else{
			soundOnButton.SetActive(false);
			soundOffButton.SetActive(true);
		}
		
		// Settings button at x=275; it is deactivated at once, so it takes no clicks.
		GameObject settingsButton = commonMethods.CreateButtonWithImage(panelObject.transform, "Button1_Base", 275, 200, 40, 40, delegate(){OnExitClick();});
		commonMethods.CreateImageAtLoc(settingsButton.transform, "Button1_Front", 0, 0, 34, 34);
        commonMethods.CreateImageAtLoc(settingsButton.transform, "settings_white", 0, 0, 25, 25);
        settingsButton.SetActive(false);
		
		
		// This button and the others below with SetActive(false) are built but hidden; the glow
		// object returned by getRectGlow is the parent, so hiding it hides the button images and
		// text inside it.
		int buttonWidth = 260;
		GameObject playWithComputersButton = getRectGlow("button2_shadow", -220, -80, buttonWidth+5, 55, 4);
		commonMethods.CreateButtonWithImage(playWithComputersButton.transform, "button2_base", 0, 0, buttonWidth, 50, delegate(){OnPlayClick();});
		commonMethods.CreateButtonWithImage(playWithComputersButton.transform, "button2_front", 0, 0, buttonWidth-15, 35, delegate(){OnPlayClick();});
		commonMethods.CreateButtonWithText(playWithComputersButton.transform, 0, 0, 0, 0, "Play with Computers", 24, "white", delegate(){OnPlayClick();});
        playWithComputersButton.SetActive(false);
		
		// The width is reused at 150 for the smaller buttons; each front image is 15 px narrower
		// than its base.
		buttonWidth = 150;
		GameObject gameRulesButton = commonMethods.CreateButtonWithImage(panelObject.transform, "button2_base", 150, 130, buttonWidth, 50, delegate(){OnRulesClick();});
		commonMethods.CreateImageAtLoc(gameRulesButton.transform, "button2_front", 0, 0, buttonWidth-15, 35);
		commonMethods.CreateText(gameRulesButton.transform, 0f, 0, 0, 0, "Game Rules", 24, "white");
		gameRulesButton.SetActive(false);
		
		// Rate Game is the only button in this group left active.
		GameObject rateGameButton = commonMethods.CreateButtonWithImage(panelObject.transform, "button2_base", 310, 130, buttonWidth, 50, delegate(){OnRateUsClick();});
		commonMethods.CreateImageAtLoc(rateGameButton.transform, "button2_front", 0, 0, buttonWidth-15, 35);
		commonMethods.CreateText(rateGameButton.transform, 0f, 0, 0, 0, "Rate Game", 24, "white");
		
		GameObject multiplayerButton = commonMethods.CreateButtonWithImage(panelObject.transform, "button2_base", 0, 190, buttonWidth, 50, delegate(){OnMultiplayerOnline2PlayersPlayClick();});
		commonMethods.CreateImageAtLoc(multiplayerButton.transform, "button2_front", 0, 0, buttonWidth-15, 35);
		commonMethods.CreateText(multiplayerButton.transform, 0f, 0, 0, 0, "2 Players", 24, "white");
        multiplayerButton.SetActive(false);

        //_______________________________________ LOGIN-LOGOUT ___________________________________________
        GameObject loginButton = getRectGlow("button2_shadow", -325, 50, 155, 55, 4);
		// Login and Logout share the same spot at (-325, 50); both are hidden after creation.
		commonMethods.CreateButtonWithImage(loginButton.transform, "button2_base", 0, 0, 150, 50, delegate(){OnPlayClick();});
		commonMethods.CreateButtonWithImage(loginButton.transform, "button2_front", 0, 0, 135, 35, delegate(){OnPlayClick();});
        commonMethods.CreateButtonWithImage(loginButton.transform, "fb_white", -50, 0, 30, 30, delegate(){OnPlayClick();});
        commonMethods.CreateButtonWithText(loginButton.transform, 10, 0, 0, 0, "Login", 28, "white", delegate(){OnPlayClick();});
		loginButton.SetActive(false);

        //-----------------------------------------------------------------------------------

        GameObject logoutButton = getRectGlow("button2_shadow", -325, 50, 155, 55, 4);
		commonMethods.CreateButtonWithImage(logoutButton.transform, "button2_base", 0, 0, 150, 50, delegate(){OnPlayClick();});
		commonMethods.CreateButtonWithImage(logoutButton.transform, "button2_front", 0, 0, 135, 35, delegate(){OnPlayClick();});
        commonMethods.CreateButtonWithImage(logoutButton.transform, "fb_white", -50, 0, 30, 30, delegate(){OnPlayClick();});
        commonMethods.CreateButtonWithText(logoutButton.transform, 10, 0, 0, 0, "Logout", 28, "white", delegate(){OnPlayClick();});
		logoutButton.SetActive(false);

        //_______________________________________ LOGIN-LOGOUT ___________________________________________

        getRectGlow(panelObject, "button2_shadow"   , classicModeWithComputersXLoc, classicModeWithComputersYLoc, 305, 105, 4);
        // Glow behind the info button at the classic button's top-right corner: (-220+160,
        // -100+50) = (-60, -50). The 305x105 glow above it frames the 300x100 mode button.
        getRectGlow(panelObject, "info_orange"      , classicModeWithComputersXLoc+160, classicModeWithComputersYLoc+50, 45, 45, 4);

        getRectGlow(panelObject, "button2_shadow"   , multiplayerOnlineModeXLoc, multiplayerOnlineModeYLoc, 305, 105, 4);
        // The same corner offsets for the online mode give (340, -50).
        getRectGlow(panelObject, "info_orange"      , multiplayerOnlineModeXLoc+160, multiplayerOnlineModeYLoc+50, 45, 45, 4);

        // Info button on the classic-mode card; it opens the rules popup, and the images inside it
        // are stacked from largest to smallest.
        GameObject infoButton1 = commonMethods.CreateButtonWithImage(panelObject.transform, "info_black", classicModeWithComputersXLoc+160, classicModeWithComputersYLoc+50, 40, 40, delegate(){OnRulesClick();});
		commonMethods.CreateImageAtLoc(infoButton1.transform, "white_patch", 0, 0, 20, 20);
		commonMethods.CreateImageAtLoc(infoButton1.transform, "info_orange", 0, 0, 38, 38);
		commonMethods.CreateImageAtLoc(infoButton1.transform, "info_black", 0, 0, 32, 32);
		commonMethods.CreateImageAtLoc(infoButton1.transform, "info_green", 0, 0, 30, 30);
		infoButton1.SetActive(true);

        // Coin icon at (-300, -170); its label is drawn twice, green at (51, 1) and white at (50,
        // 0), so the green copy shows as a one-pixel shadow.
        GameObject coinsButton = commonMethods.CreateImageAtLoc(panelObject.transform, "coins", classicModeWithComputersXLoc-80, classicModeWithComputersYLoc-70, 32, 32);
		commonMethods.CreateText(coinsButton.transform, 51, 1, 0, 0, "Coins:", 24, "green");
		commonMethods.CreateText(coinsButton.transform, 50, 0, 0, 0, "Coins:", 24, "white");
		coinsButton.SetActive(true);

        // Info button on the online-mode card; its handler only plays the click sound.
        GameObject infoButton2 = commonMethods.CreateButtonWithImage(panelObject.transform, "info_black", multiplayerOnlineModeXLoc+160, multiplayerOnlineModeYLoc+50, 40, 40, delegate(){OnClassicModeWithComputersInfoClick();});
		commonMethods.CreateImageAtLoc(infoButton2.transform, "white_patch", 0, 0, 20, 20);
		commonMethods.CreateImageAtLoc(infoButton2.transform, "info_orange", 0, 0, 38, 38);
		commonMethods.CreateImageAtLoc(infoButton2.transform, "info_black", 0, 0, 32, 32);
		commonMethods.CreateImageAtLoc(infoButton2.transform, "info_green", 0, 0, 30, 30);
		infoButton2.SetActive(true);
        
        // Diamond icon at (100, -170), with the same shadow-label technique at a wider offset for
        // the longer word.
        GameObject diamondButton = commonMethods.CreateImageAtLoc(panelObject.transform, "diamond", multiplayerOnlineModeXLoc-80, multiplayerOnlineModeYLoc-70, 32, 32);
		commonMethods.CreateText(diamondButton.transform, 71, 1, 0, 0, "Diamonds:", 24, "green");
		commonMethods.CreateText(diamondButton.transform, 70, 0, 0, 0, "Diamonds:", 24, "white");
		diamondButton.SetActive(true);
		
		// Needs panelObject and the anchor fields set; it builds the coin total and both mode
		// buttons.
		UpdateScore();
		
		//______________________________________ FOOTER ____________________________________
		getRectGlow("orange_patch", 0, -220, 905, 35, 4);
        // Footer band at y=-220 with a version line that includes BraraTix.gameVersion; the logo
        // sits in the middle at (0, 60).
        commonMethods.CreateImageAtLoc(panelObject.transform, "green_patch", 0, -220, 900, 30);
        commonMethods.CreateText(panelObject.transform, 230, -215, 0, 0, "2018 © BraraTix - Call Break King - " + BraraTix.gameVersion, 17, "white");
		commonMethods.CreateImageAtLoc(panelObject.transform, "Logo1", 0, 60, 293, 172);
		//______________________________________ FOOTER ____________________________________
        
        startLiveLeaerboardMovement = true;
		//******************************************	CREATE POPUP for RULES	******************************************
		int width = 750;
        // Rules popup size; the border, the inner grey panel 10 px smaller, and the title bar at
        // y=173 all follow from these two values.
        int height = 400;

        // Under the popup container, a grey base, an orange glow and border, a grey inner panel, a
        // green title bar, a title and a close button at (345, 173).
        gameRulesPopupGO = commonMethods.CreateImageAtLoc(panelObjectForPopup.transform, "grey_patch", 0, 0, width, height);
		getRectGlow(gameRulesPopupGO, "orange_patch", 0, 0, width, height, 6);
        commonMethods.CreateImageAtLoc (gameRulesPopupGO.transform, "orange_patch", 0, 0, width, height);
        commonMethods.CreateImageAtLoc (gameRulesPopupGO.transform, "grey_patch", 0, 0, width - 10, height - 10);
		commonMethods.CreateImageAtLoc (gameRulesPopupGO.transform, "green_patch", 0, 173, width - 10, 40);
		commonMethods.CreateText (gameRulesPopupGO.transform, 0,170, 0, 0, "Game Rules - You Vs Computers", 35, "white");
		commonMethods.CreateButtonWithImage (gameRulesPopupGO.transform, "exit_blue", 345, 173, 35, 35, delegate(){OnCloseGameRules();});

		// Body panel of 750-25+4 = 729 by 400-75+10 = 335, moved 22 px down so it clears the title
		// bar.
		GameObject popupBase = commonMethods.CreateImageAtLoc (gameRulesPopupGO.transform, "light_grey_patch", 0, -22, width - 25 + 4, height - 75 + 10);
		// Each rule line sits 23 px below the one before it, starting at y=150; the fourteenth
		// line (index 13) lands at 150-299 = -149, still inside the 335-high body.
		int lineHeight=23;
		commonMethods.CreateTextLeftSide (popupBase.transform, -300, 150-lineHeight*0, 0, 0, "1)  Call Break King is played by 4 players with a standard deck of 52 in which Spade is", 20, "black");
		commonMethods.CreateTextLeftSide (popupBase.transform, -300, 150-lineHeight*1, 0, 0, "      always the trump. Every player is given 13 cards each.", 20, "black");
		commonMethods.CreateTextLeftSide (popupBase.transform, -300, 150-lineHeight*2, 0, 0, "2)  Call Break King will be five rounds of play or five deals in anticlockwise direction.", 20, "black");
		commonMethods.CreateTextLeftSide (popupBase.transform, -300, 150-lineHeight*3, 0, 0, "3)  Player have to make a 'Call' or 'Bid' for the number of hands he/she can capture,", 20, "black");
		commonMethods.CreateTextLeftSide (popupBase.transform, -300, 150-lineHeight*4, 0, 0, "      and the objective is to capture at least that many hand in a round, and try to ", 20, "black");
		commonMethods.CreateTextLeftSide (popupBase.transform, -300, 150-lineHeight*5, 0, 0, "      break other players( which are 3 computers with artificial intelligence in this ", 20, "black");
		commonMethods.CreateTextLeftSide (popupBase.transform, -300, 150-lineHeight*6, 0, 0, "      mode ) i.e. stop them from getting their Call.", 20, "black");
		commonMethods.CreateTextLeftSide (popupBase.transform, -300, 150-lineHeight*7, 0, 0, "4)  First Player have to start a game by throwing a card of any suit. Suit thrown by this ", 20, "black");
		commonMethods.CreateTextLeftSide (popupBase.transform, -300, 150-lineHeight*8, 0, 0, "      player will be the led suit.", 20, "black");
		commonMethods.CreateTextLeftSide (popupBase.transform, -300, 150-lineHeight*9, 0, 0, "5)  Other Players should throw the same suit unless they runs out of that particular suit.", 20, "black");
		commonMethods.CreateTextLeftSide (popupBase.transform, -300, 150-lineHeight*10, 0, 0, "      If they dont have same led suit player cal throw a card of another suit including", 20, "black");
		commonMethods.CreateTextLeftSide (popupBase.transform, -300, 150-lineHeight*11, 0, 0, "      a Spade which is a trump card.", 20, "black");
		commonMethods.CreateTextLeftSide (popupBase.transform, -300, 150-lineHeight*12, 0, 0, "6)  The highest card of the led suit will capture the hand, but if the led suit was broken", 20, "black");
		commonMethods.CreateTextLeftSide (popupBase.transform, -300, 150-lineHeight*13, 0, 0, "      by spade(s), then in this case highest ranked card of spade will capture the hand.", 20, "black");

		// Built fully and then hidden; OnRulesClick shows it.
		gameRulesPopupGO.SetActive (false);
		//******************************************	CREATE POPUP for RULES	******************************************
		
		//******************************************	CREATE POPUP for EXIT	******************************************
		exitPopupGO = commonMethods.CreateImageAtLocWithRotation(panelObjectForPopup.transform, "popup1", 0, 0, 450, 225, 180);
		commonMethods.CreateImageAtLoc(exitPopupGO.transform, "popup1", 0, 0, 440, 215);
		commonMethods.CreateText(exitPopupGO.transform, 0,-65, 0, 0, "Are you sure,", 30, "black");
		commonMethods.CreateText(exitPopupGO.transform, 0,-10, 0, 0, "You want to exit?", 30, "black");
		commonMethods.CreateButton(exitPopupGO.transform, 70, 70, 120, 40, "Cancel", 25, delegate(){OnExitCancel();});
		commonMethods.CreateButton(exitPopupGO.transform, -70, 70, 120, 40, "Ok", 25, delegate(){OnExitOk();});
		exitPopupGO.SetActive(false);
		//******************************************	CREATE POPUP for EXIT	******************************************
		
		//******************************************	CREATE POPUP New Version	******************************************
		newVersionPopupGO = commonMethods.CreateImageAtLocWithRotation(panelObjectForPopup.transform, "popup1", 0, 0, 450, 225, 180);
		commonMethods.CreateImageAtLoc(newVersionPopupGO.transform, "popup1", 0, 0, 440, 215);
		commonMethods.CreateText(newVersionPopupGO.transform, 0,-25, 0, 0, "Game New Version is Available", 30, "black");
		commonMethods.CreateButton(newVersionPopupGO.transform, 70, 70, 120, 40, "Cancel", 25, delegate(){OnNewVersionAvailableCancelClick();});
		commonMethods.CreateButton(newVersionPopupGO.transform, -70, 70, 120, 40, "Update", 25, delegate(){OnNewVersionAvailableUpdateClick();});
		newVersionPopupGO.SetActive(false);
		//******************************************	CREATE POPUP New Version	******************************************
		
		//*************** 	LIVE LEADERBOARD     ***************
        int llBaseX = 150;
        // Works out to -150-37+146-15 = -56, so the 400x265 panel is centred at (150, -56).
        int llBaseY = -150 - 37 + 146 - 15;
        int llBaseHeight = 265;
        int llBaseWidth = 400;
        // The glow is 5 px larger than the panel in each direction and is returned so it can be
        // hidden along with the panel.
        llBaseBkg = getRectGlow("orange_patch", llBaseX, llBaseY, llBaseWidth+5, llBaseHeight+5, 4);
        // The whole leaderboard panel is one button; a click anywhere on it goes to the full
        // leaderboard screen.
        llBase = commonMethods.CreateButtonWithImage(parent.transform, "orange_patch", llBaseX, llBaseY, llBaseWidth, llBaseHeight, delegate(){OnLeaderboardClick();});
        // Green header at y=107 inside the panel; its title is drawn black at (2, 2) under white
        // at (0, 0) to make a drop shadow.
        GameObject llHeaderBkg = commonMethods.CreateImageAtLoc (llBase.transform, "green_patch", 0, 107, llBaseWidth-10, 40);
		commonMethods.CreateText (llHeaderBkg.transform, 2, 2, 0, 0, "LIVE     LEADERBOARD", 26, "black");
		commonMethods.CreateText (llHeaderBkg.transform, 0, 0, 0, 0, "LIVE     LEADERBOARD", 26, "white");
		// The icon FixedUpdate pulses. This method runs in full before FixedUpdate can run again,
		// so the icon exists before the animation flag set earlier takes effect.
		liveLeaerboardMovement = commonMethods.CreateImageAtLoc(llHeaderBkg.transform, "speed_color", -57, 2, 20, 20);
        // White row area with a 20%-opacity green tint over it, and two 1 px dividers at y=15 and
        // y=-58 between the three rows.
        commonMethods.CreateImageAtLoc (llBase.transform, "white_patch", 0, 20-40,llBaseWidth -10, 214);
        commonMethods.CreateImageAtLocWithTransparency (llBase.transform, "green_patch", 0, 20-40,llBaseWidth -10, 214, 0.20f);
		commonMethods.CreateImageAtLoc (llBase.transform, "lb_button3", 0, 15, llBaseWidth-20, 1);
		commonMethods.CreateImageAtLoc (llBase.transform, "lb_button3", 0, -58, llBaseWidth-20, 1);
        // The rank column sits at x = -200+34 = -166; the crowns at y 63, -10 and -83 are 73 px
        // apart, the same row spacing that parseReturnDataAndUpodateLeaderboardScreen uses.
        commonMethods.CreateImageAtLoc(llBase.transform, "crown_gold", -llBaseWidth/2+34, 63, 50, 30);
        commonMethods.CreateText(llBase.transform, -llBaseWidth/2+34, 33, 0, 0, "1", 28, "black");
        commonMethods.CreateImageAtLoc(llBase.transform, "crown_silver", -llBaseWidth/2+34, -10, 50, 30);
        commonMethods.CreateText(llBase.transform, -llBaseWidth/2+34, -40, 0, 0, "2", 26, "black");
        commonMethods.CreateImageAtLoc(llBase.transform, "crown_bronze", -llBaseWidth/2+34, -83, 50, 30);
        commonMethods.CreateText(llBase.transform, -llBaseWidth/2+34, -113, 0, 0, "3", 24, "black");
		// The panel and its glow start hidden; the popup handlers hide them again when they open.
		llBaseBkg.SetActive(false);
        llBase.SetActive(false);
		//*************** 	LIVE LEADERBOARD     ***************
		
		//******************************	HEADER & FOOTER FOR MENU SCREEN EXCEPT NAVIGATION	*******************************
		commonMethods.CreateImageAtLoc (panelObject.transform, "green_patch", 0, 320, 900, 150);
		commonMethods.CreateImageAtLocWithRotation (panelObject.transform, "green_patch", 0, -310, 900, 150, 180);
        //******************************	HEADER & FOOTER FOR MENU SCREEN EXCEPT NAVIGATION	******************************

		liveLeaderboardSendData ();
		// Both this call and the previous one start coroutines that run on their own, so the
		// leaderboard fetch can go out before a first-run mobile_id has been stored.
		UpdateUserDetailOnMenuScreenLoad ();

        // Starts the update check last; the popup it may open sets isPopupVisible itself.
        CheckLatestVersion();
		// The caller gets the menu root; the popup layers and llBase are siblings of it, not
		// children.
		return panelObject;
	}
    
    private void CheckLatestVersion(){
        // Coroutines need this component to be active; StartCoroutine fails on an inactive object.
        StartCoroutine(WWW_CheckLatestVersion());
    }

    private IEnumerator WWW_CheckLatestVersion() {
        // The current gameVersion is part of the request path.
        string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/get_latest_version.php";

        WWW www = new WWW(makeURL);
        // Polls each frame until the request finishes or reports an error, whichever comes first.
        while ((!www.isDone) && string.IsNullOrEmpty(www.error)){
            yield return null;
        }
        
        if (string.IsNullOrEmpty(www.error)){
			try{
				// Drops the first character of both the reply and the local version, parses the
				// rest as floats and compares them; a reply "V1.7" against a local "V1.6" gives
				// 1.7 > 1.6 and shows the popup, but only when the platform is "Android".
				if((float.Parse(www.text.Substring(1, (www.text.Length - 1))) > float.Parse(BraraTix.gameVersion.Substring(1, (BraraTix.gameVersion.Length - 1)))) && (BraraTix.platform == "Android") ){
					// Shows the popup over the dimming layer and hides the leaderboard panel and
					// its glow; it does not check isPopupVisible first.
					newVersionPopupGO.SetActive (true);
					llBase.SetActive(false);
					llBaseBkg.SetActive(false);
					isPopupVisible = true;
					panelObjectForPopupBkg.SetActive (true);
				}
			}catch(Exception){}
        }
    }
	

    /// <summary>
    /// Opens the store listing with Application.OpenURL, then closes the popup and clears the popup
    /// flag.
    /// </summary>
    private void OnNewVersionAvailableUpdateClick(){
		if(PlayerPrefs.GetString("IsSoundOn") == "Yes"){
			BraraTix.Instance.button_click1.Play();
		}
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.BraraTix.CallBreakKing");
		newVersionPopupGO.SetActive (false);
		isPopupVisible = false;
		panelObjectForPopupBkg.SetActive (false);
	}
	
	/// <summary>
	/// Closes the update popup and dimming layer without leaving the screen.
	/// </summary>
	private void OnNewVersionAvailableCancelClick(){
		if(PlayerPrefs.GetString("IsSoundOn") == "Yes"){
			BraraTix.Instance.button_click1.Play();
		}
		newVersionPopupGO.SetActive (false);
		isPopupVisible = false;
		panelObjectForPopupBkg.SetActive (false);
	}
	
	/// <summary>
	/// Screen switches here follow the same order: HideAllScreens, set the target screen's
	/// visibility flag on the controller, then ShowRequiredScreen. After that the leaderboard
	/// screen is told to load its data.
	/// </summary>
	private void OnLeaderboardClick(){
		if(BraraTix.Instance.isDebuggerOn){
            Debug.Log("********** MenuScreen : OnLeaderboardClick **********");
        }
		
		if(PlayerPrefs.GetString("IsSoundOn") == "Yes"){
			BraraTix.Instance.button_click1.Play();
		}
		BraraTix.Instance.HideAllScreens();
		BraraTix.Instance.isLeaderboardScreenPanelVisible = true;
		BraraTix.Instance.ShowRequiredScreen();
		Leaderboard.Instance.initiateLeaderboard();
	}

    /// <summary>
    /// Opens a store listing through Application.OpenURL; no popup state changes.
    /// </summary>
    private void OnCellConnect2048AppClick(){
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.BraraTix.CellConnect2048");
    }
	
	/**********************************************************************************************
	 * @method		: OnExitClick
	 * @param		:
	 * @return		:
	 * @purpose		: To click for Exit button
	 **********************************************************************************************/
    private void OnExitClick(){
        // Shows the exit confirmation only when no other popup is open, so a second click while
        // any popup is showing does nothing.
        if(BraraTix.Instance.isDebuggerOn){
            Debug.Log("********** MenuScreen : OnExitClick **********");
        }
		
		if(!isPopupVisible){
			if(PlayerPrefs.GetString("IsSoundOn") == "Yes"){
				BraraTix.Instance.button_click1.Play();
			}
			exitPopupGO.SetActive (true);
			panelObjectForPopupBkg.SetActive (true);
			// The leaderboard panel and its glow are hidden while the popup is up; OnExitCancel
			// does not show them again.
			llBase.SetActive(false);
			llBaseBkg.SetActive(false);
			isPopupVisible = true;
		}
    }
	
	/**********************************************************************************************
	 * @method		: OnExitOk
	 * @param		:
	 * @return		:
	 * @purpose		: To close Exit popup and quit, ok clicked
	 **********************************************************************************************/
	private void OnExitOk(){
		// Clears the popup state before quitting; Application.Quit has no effect in the editor, so
		// there the menu stays usable afterwards.
		if(BraraTix.Instance.isDebuggerOn){
            Debug.Log("********** MenuScreen : OnExitOk **********");
        }
		
		if(PlayerPrefs.GetString("IsSoundOn") == "Yes"){
			BraraTix.Instance.button_click1.Play();
		}
		exitPopupGO.SetActive (false);
		panelObjectForPopupBkg.SetActive (false);
		isPopupVisible = false;
		Application.Quit();
	}
	
	/**********************************************************************************************
	 * @method		: OnExitCancel
	 * @param		:
	 * @return		:
	 * @purpose		: To close Exit popup, cancel clicked
	 **********************************************************************************************/
	private void OnExitCancel(){
		// Closes only the exit popup and the dimming layer and clears the flag.
		if(BraraTix.Instance.isDebuggerOn){
            Debug.Log("********** MenuScreen : OnExitCancel **********");
        }
		
		if(PlayerPrefs.GetString("IsSoundOn") == "Yes"){
			BraraTix.Instance.button_click1.Play();
		}
		exitPopupGO.SetActive (false);
		panelObjectForPopupBkg.SetActive (false);
		isPopupVisible = false;
	}
	
	/**********************************************************************************************
	 * @method		: UpdateScore
	 * @param		:
	 * @return		:
	 * @purpose		: To update game scored
	 **********************************************************************************************/
    public void UpdateScore(){
		// Safe to call more than once: each object it owns is destroyed before it is recreated, so
		// repeated calls do not stack copies.
		if(BraraTix.Instance.isDebuggerOn){
            Debug.Log("********** MenuScreen : UpdateScore **********");
        }
		Destroy(totalCoinsGO);
		// Coin total at (-220+55, -170) = (-165, -170), to the right of the "Coins:" label; it is
		// green with a white child offset by (1, -1).
		totalCoinsGO = commonMethods.CreateTextLeftSide(panelObject.transform, classicModeWithComputersXLoc+55, classicModeWithComputersYLoc-70, 0, 0, (ScoreBoardDBVsComputer.getTotalCoinsVsComputer ()+string.Empty), 24, "green");
        commonMethods.CreateTextLeftSide(totalCoinsGO.transform, 1, -1, 0, 0, (ScoreBoardDBVsComputer.getTotalCoinsVsComputer ().ToString()), 24, "white");
		
		Destroy(classicModeWithComputers);
        // Classic-mode card; a click goes to OnYouVsComputerOfflineModeClicked. Because it is
        // rebuilt here, any reference to the old card is invalid after each call.
        classicModeWithComputers = commonMethods.CreateButtonWithImage(panelObject.transform, "button2_base", classicModeWithComputersXLoc, classicModeWithComputersYLoc, 300, 100, delegate(){OnYouVsComputerOfflineModeClicked();});
		commonMethods.CreateImageAtLoc(classicModeWithComputers.transform, "button2_front", 0, 0, 285, 85);
        commonMethods.CreateText(classicModeWithComputers.transform, 25, 20, 0, 0, "You Vs Computers", 24, "white");
		commonMethods.CreateImageAtLoc(classicModeWithComputers.transform, "computer_orange", -107, 20, 47, 37);
		commonMethods.CreateImageAtLoc(classicModeWithComputers.transform, "computer_white", -107, 20, 43, 33);
		commonMethods.CreateImageAtLoc(classicModeWithComputers.transform, "white_patch", 0, 0, 260, 2);
		commonMethods.CreateImageAtLoc(classicModeWithComputers.transform, "orange_patch", 0, 2, 220, 1);
		// The lower line of the card reads "Offline Mode:", a round-count image and "Rounds"; the
		// rule lines and circles make the divider between the upper and lower halves.
		commonMethods.CreateText(classicModeWithComputers.transform, -55, -20, 0, 0, "Offline Mode:", 24, "white");
        commonMethods.CreateImageAtLoc(classicModeWithComputers.transform, "round_5_white", 35, -20, 40, 40);
        commonMethods.CreateText(classicModeWithComputers.transform, 95, -20, 0, 0, "Rounds", 24, "white");
		
		// Small decorative dots at the card centre: a white one with three orange ones on top.
		commonMethods.CreateImageAtLoc(classicModeWithComputers.transform, "circle_white", 0, 0, 12, 12);
		commonMethods.CreateImageAtLoc(classicModeWithComputers.transform, "circle_orange", -10, 0, 8, 8);
		commonMethods.CreateImageAtLoc(classicModeWithComputers.transform, "circle_orange", 10, 0, 8, 8);
		commonMethods.CreateImageAtLoc(classicModeWithComputers.transform, "circle_orange", 0, 0, 9, 9);

        Destroy(multiplayerOnlineMode);
        // Online-mode card, built the same way; a click goes to
        // OnMultiplayerOnline2PlayersPlayClick.
        multiplayerOnlineMode = commonMethods.CreateButtonWithImage(panelObject.transform, "button2_base", multiplayerOnlineModeXLoc, multiplayerOnlineModeYLoc, 300, 100, delegate(){OnMultiplayerOnline2PlayersPlayClick();});
		commonMethods.CreateImageAtLoc(multiplayerOnlineMode.transform, "button2_front", 0, 0, 285, 85);
        commonMethods.CreateText(multiplayerOnlineMode.transform, 25, 20, 0, 0, "Multiplayer Online", 24, "white");
		commonMethods.CreateImageAtLoc(multiplayerOnlineMode.transform, "multiplayer_online_orange", -98, 19, 43, 23);
		commonMethods.CreateImageAtLoc(multiplayerOnlineMode.transform, "multiplayer_online_white", -97, 20, 43, 23);
		commonMethods.CreateImageAtLoc(multiplayerOnlineMode.transform, "white_patch", 0, 0, 260, 2);
		commonMethods.CreateImageAtLoc(multiplayerOnlineMode.transform, "orange_patch", 0, 2, 220, 1);
		commonMethods.CreateText(multiplayerOnlineMode.transform, -55, -20, 0, 0, "Online Mode", 24, "white");
        commonMethods.CreateImageAtLoc(multiplayerOnlineMode.transform, "round_5_white", 35, -20, 40, 40);
        commonMethods.CreateText(multiplayerOnlineMode.transform, 95, -20, 0, 0, "Rounds", 24, "white");
		
		commonMethods.CreateImageAtLoc(multiplayerOnlineMode.transform, "circle_white", 0, 0, 12, 12);
		commonMethods.CreateImageAtLoc(multiplayerOnlineMode.transform, "circle_orange", -10, 0, 8, 8);
		commonMethods.CreateImageAtLoc(multiplayerOnlineMode.transform, "circle_orange", 10, 0, 8, 8);
		commonMethods.CreateImageAtLoc(multiplayerOnlineMode.transform, "circle_orange", 0, 0, 9, 9);
		multiplayerOnlineMode.SetActive(true);
	}
	
    /// <summary>
    /// Plays the click while sound is still on, then stores "No"; the visible sound buttons are not
    /// changed here.
    /// </summary>
    private void OnSoundOnClick(){
        if(BraraTix.Instance.isDebuggerOn){
            Debug.Log("********** MenuScreen : OnSoundOnClick **********");
        }
		if(PlayerPrefs.GetString("IsSoundOn") == "Yes"){
			BraraTix.Instance.button_click1.Play();
		}
		PlayerPrefs.SetString("IsSoundOn", "No");
	}
	
	/// <summary>
	/// Stores "Yes" before the check, so the check passes and the click always plays.
	/// </summary>
	private void OnSoundOffClick(){
        if(BraraTix.Instance.isDebuggerOn){
            Debug.Log("********** MenuScreen : OnSoundOffClick **********");
        }
		PlayerPrefs.SetString("IsSoundOn", "Yes");
		if(PlayerPrefs.GetString("IsSoundOn") == "Yes"){
			BraraTix.Instance.button_click1.Play();
		}
	}
	
	/// <summary>
	/// The device back action opens the same exit confirmation, and it follows the same popup
	/// guard.
	/// </summary>
	private void OnMobileBackClicked(){
	    OnExitClick();
	}
	
	/**********************************************************************************************
	 * @method		: OnPlayClick
	 * @param		:
	 * @return		:
	 * @purpose		: To click for Play button
	 **********************************************************************************************/
    private void OnPlayClick(){
        // Resets the score store before the game screen opens, then asks the ad manager to show a
        // banner.
        if(BraraTix.Instance.isDebuggerOn){
            Debug.Log("********** MenuScreen : OnPlayClick **********");
        }
		
		if(PlayerPrefs.GetString("IsSoundOn") == "Yes"){
			BraraTix.Instance.button_click1.Play();
		}
		ScoreBoardDBVsComputer.resetValues();
        BraraTix.Instance.HideAllScreens();
        BraraTix.Instance.isGameScreen1PanelVisible = true;
        BraraTix.Instance.ShowRequiredScreen();
        GameAdManager.Instance.ShowBannerAd();
    }
	
	/// <summary>
	/// Moves to another screen without resetting scores and without an ad.
	/// </summary>
	private void OnYouVsComputerOfflineModeClicked(){
		if(BraraTix.Instance.isDebuggerOn){
            Debug.Log("********** MenuScreen : OnYouVsComputerOfflineModeClicked **********");
        }
		
		if(PlayerPrefs.GetString("IsSoundOn") == "Yes"){
			BraraTix.Instance.button_click1.Play();
		}
		BraraTix.Instance.HideAllScreens();
		BraraTix.Instance.isMenuScreen4GameScreen1PanelVisible = true;
		BraraTix.Instance.ShowRequiredScreen();
	}
	
	/**********************************************************************************************
	 * @method		: OnClassicModeWithComputersInfoClick
	 * @param		:
	 * @return		:
	 * @purpose		: To click for Info button
	 **********************************************************************************************/
	private void OnClassicModeWithComputersInfoClick(){
		// Only plays the click sound; no popup opens.
		if(BraraTix.Instance.isDebuggerOn){
            Debug.Log("********** MenuScreen : OnClassicModeWithComputersInfoClick **********");
        }
		if(PlayerPrefs.GetString("IsSoundOn") == "Yes"){
			BraraTix.Instance.button_click1.Play();
		}
	}
	
	/// <summary>
	/// Resets scores, switches to the two-player match screen, then has that screen check its
	/// server. The order matters because the match screen's check runs after it is shown.
	/// </summary>
	private void OnMultiplayerOnline2PlayersPlayClick(){
		if(BraraTix.Instance.isDebuggerOn){
            Debug.Log("********** MenuScreen : OnMultiplayerOnline2PlayersPlayClick **********");
        }
		
		if(PlayerPrefs.GetString("IsSoundOn") == "Yes"){
			BraraTix.Instance.button_click1.Play();
		}
		ScoreBoardDBVsComputer.resetValues();
        BraraTix.Instance.HideAllScreens();
        BraraTix.Instance.isMatch2PlayersScreenPanelVisible = true;
        BraraTix.Instance.ShowRequiredScreen();
		Match2PlayersScreen.Instance.checkIfServerIsReachable();
	}
	
	/// <summary>
	/// Public entry that clears only the bid and obtained values, then opens the game screen with
	/// no click sound, banner ad or popup check.
	/// </summary>
	public void OnHiddenPlayClick(){
		if(BraraTix.Instance.isDebuggerOn){
            Debug.Log("********** MenuScreen : OnHiddenPlayClick **********");
        }
		ScoreBoardDBVsComputer.resetBidAndObtainedValues();
        BraraTix.Instance.HideAllScreens();
        BraraTix.Instance.isGameScreen1PanelVisible = true;
        BraraTix.Instance.ShowRequiredScreen();
    }
	
	/**********************************************************************************************
	 * @method		: OnRulesClick
	 * @param		:
	 * @return		:
	 * @purpose		: To click on Rules button
	 **********************************************************************************************/
	private void OnRulesClick(){
		// Opens the rules popup only if no popup is showing; it hides llBase but not its glow.
		if(BraraTix.Instance.isDebuggerOn){
            Debug.Log("********** MenuScreen : OnRulesClick **********");
        }
		
		if(!isPopupVisible){
			if(PlayerPrefs.GetString("IsSoundOn") == "Yes"){
				BraraTix.Instance.button_click1.Play();
			}
			
			gameRulesPopupGO.SetActive (true);
			panelObjectForPopupBkg.SetActive (true);
			isPopupVisible = true;
			llBase.SetActive(false);
		}
	}
	
	/// <summary>
	/// Opens the store listing only when no popup is open; the menu itself does not change.
	/// </summary>
	private void OnRateUsClick(){
		if(BraraTix.Instance.isDebuggerOn){
            Debug.Log("********** MenuScreen : OnRateUsClick **********");
        }
		
		if(!isPopupVisible){
            if (PlayerPrefs.GetString("IsSoundOn") == "Yes"){
				BraraTix.Instance.button_click1.Play();
            }
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.BraraTix.CallBreakKing");
        }
    }

	/**********************************************************************************************
	 * @method		: OnCloseGameRules
	 * @param		:
	 * @return		:
	 * @purpose		: To close popup above/behind Rules button
	 **********************************************************************************************/
	private void OnCloseGameRules(){
		// Does nothing unless a popup is marked open, so a stray close click on a hidden popup has
		// no effect.
		if(isPopupVisible){
			if(BraraTix.Instance.isDebuggerOn){
                Debug.Log("********** MenuScreen : OnCloseGameRules **********");
            }
			if(PlayerPrefs.GetString("IsSoundOn") == "Yes"){
				BraraTix.Instance.button_click1.Play();
			}
			gameRulesPopupGO.SetActive (false);
			panelObjectForPopupBkg.SetActive (false);
			isPopupVisible = false;
		}
	}
	
	/**********************************************************************************************
	 * @method		: UpdateUserDetailOnMenuScreenLoad
	 * @param		: 
	 * @return		:
	 * @purpose		: To update user details on Menu screen
	 **********************************************************************************************/
	
    public void UpdateUserDetailOnMenuScreenLoad(){
        // Refreshes the flag, name and avatar from PlayerPrefs, then reloads the leaderboard. Each
        // object is destroyed before it is recreated, so it can be called again when the player's
        // details change.
        if(BraraTix.Instance.isDebuggerOn){
            Debug.Log("********** MenuScreen : UpdateUserDetailOnMenuScreenLoad **********");
        }
		
		if(PlayerPrefs.GetInt("country_id") != 0){
			Destroy(userFlag);
            Destroy(userFlagBkg);
            userFlagBkg = commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", -265, 200, 52, 35);
			userFlag = commonMethods.CreateImageAtLoc(panelObject.transform, "country/" + country.getCountryFileName(PlayerPrefs.GetInt("country_id")), -265, 200, 50, 33);
		}

        // A Facebook login is stored as the exact string "Y"; any other value takes the guest
        // branch.
        if(PlayerPrefs.GetString("is_facebook_logged_in") == "Y"){
            // The photo arrives later through a coroutine; until then the earlier avatar stays in
            // place.
            StartCoroutine(WWW_callFacebookUserProfilePhoto(PlayerPrefs.GetString("facebook_user_id")));

            Destroy(userName);
            // Names longer than 30 characters are cut to their first 29; a 35-character name shows
            // 29 characters, while a name of exactly 30 is shown whole.
            if(PlayerPrefs.GetString("facebook_user_name").Length > 30){
                userName = commonMethods.CreateTextLeftSide(panelObject.transform, -180, 200, 0, 0, PlayerPrefs.GetString("facebook_user_name").Substring(0, 29), 22, "white");
            }else{
                userName = commonMethods.CreateTextLeftSide(panelObject.transform, -180, 200, 0, 0, PlayerPrefs.GetString("facebook_user_name"), 22, "white");
            }
        }else{
            Destroy(userName);
            userName = commonMethods.CreateTextLeftSide(panelObject.transform, -180, 200, 0, 0, PlayerPrefs.GetString("guest_name"), 22, "white");

            // The guest branch puts back the default face at once, replacing any earlier profile
            // photo.
            Destroy(userFace);
            userFace = commonMethods.CreateImageAtLoc(panelObject.transform, "guest_face", -348, 172, 82, 82);
        }

        LoadLeaderboardOnMenuScreen();
    }

    /// <summary>
    /// Downloads a square profile picture from the Facebook Graph picture endpoint for the given id
    /// and replaces the avatar only if the download has no error.
    /// </summary>
    private IEnumerator WWW_callFacebookUserProfilePhoto(string profileId){
        string makeURL = "http://graph.facebook.com/" + profileId + "/picture?type=square";

        WWW www = new WWW(makeURL);
        // Yielding the WWW object makes the coroutine wait until the request finishes; the loop
        // condition then ends it.
        while ((!www.isDone) && string.IsNullOrEmpty(www.error)) {
            yield return www;
        }
        
        if (string.IsNullOrEmpty(www.error)){
            // The 118x118 texture is only a target; LoadImageIntoTexture replaces its size and
            // content with the downloaded image.
            Texture2D texture = new Texture2D(118, 118);
            www.LoadImageIntoTexture(texture);
            Destroy(userFace);
            // The photo goes at the same position and size as the guest face, (-348, 172), 82x82.
            userFace = commonMethods.CreateImageAtLocUsingTexture2D(panelObject.transform, texture, -348, 172, 82, 82);
        }
    }
	
	/**********************************************************************************************
	 * @method		: OnSoundOnClicked
	 * @param		:
	 * @return		:
	 * @purpose		: To set sound as OFF
	 **********************************************************************************************/
	private void OnSoundOnClicked(){
		// Runs from the visible "sound on" button: it swaps in the "sound off" button and stores
		// "No", without a click sound. It does nothing while a popup is open.
		if(BraraTix.Instance.isDebuggerOn){
            Debug.Log("********** GameScreen1 : OnSoundOnClicked **********");
        }
		if(!isPopupVisible){
			soundOnButton.SetActive(false);
			soundOffButton.SetActive(true);
			PlayerPrefs.SetString("IsSoundOn", "No");
		}
	}
	
	/**********************************************************************************************
	 * @method		: OnSoundOffClicked
	 * @param		:
	 * @return		:
	 * @purpose		: To set sound as ON
	 **********************************************************************************************/
	private void OnSoundOffClicked(){
		// Switches back to the sound-on button and stores "Yes"; the check that follows always
		// passes, so the click is heard as confirmation.
		if(BraraTix.Instance.isDebuggerOn){
            Debug.Log("********** GameScreen1 : OnSoundOffClicked **********");
        }
		if(!isPopupVisible){
			soundOnButton.SetActive(true);
			soundOffButton.SetActive(false);
			PlayerPrefs.SetString("IsSoundOn", "Yes");
			if(PlayerPrefs.GetString("IsSoundOn") == "Yes"){
				BraraTix.Instance.button_click1.Play();
			}
		}
	}
	
	/**********************************************************************************************
	 * @method		: getRectGlow
	 * @param		: String, int, int, int, int, int
	 * @return		: GameObject
	 * @purpose		: For creating Rectangle Glow
	 **********************************************************************************************/
	
	private GameObject getRectGlow(string shadowImage, int x, int y, int width, int height, int thickness){
		// The outermost layer is attached to panelObject and returned; the other eleven are its
		// children, so hiding or parenting to the returned object acts on the whole glow.
		GameObject parentOfShadow = commonMethods.CreateImageAtLocWithTransparency(panelObject.transform, shadowImage, x, y, width+11*thickness, height+11*thickness, 0.0025f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+10*thickness, height+10*thickness, 0.004f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+ 9*thickness, height+ 9*thickness, 0.0055f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+ 8*thickness, height+ 8*thickness , 0.007f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+ 7*thickness, height+ 7*thickness , 0.0085f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+ 6*thickness, height+ 6*thickness , 0.010f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+ 5*thickness, height+ 5*thickness , 0.025f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+ 4*thickness, height+ 4*thickness , 0.040f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+ 3*thickness, height+ 3*thickness , 0.055f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+ 2*thickness, height+ 2*thickness , 0.070f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+ 1*thickness, height+ 1*thickness , 0.085f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+ 0*thickness, height+ 0*thickness , 0.1f);
		return parentOfShadow;
	}
	
	/// <summary>
	/// Same twelve-layer glow, but attached to the given parent instead of panelObject; it is used
	/// where the glow must live inside a popup or needs an explicit parent.
	/// </summary>
	private GameObject getRectGlow(GameObject parentObject, string shadowImage, int x, int y, int width, int height, int thickness){
		GameObject parentOfShadow = commonMethods.CreateImageAtLocWithTransparency(parentObject.transform, shadowImage, x, y, width+11*thickness, height+11*thickness, 0.0025f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+10*thickness, height+10*thickness, 0.004f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+ 9*thickness, height+ 9*thickness, 0.0055f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+ 8*thickness, height+ 8*thickness , 0.007f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+ 7*thickness, height+ 7*thickness , 0.0085f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+ 6*thickness, height+ 6*thickness , 0.010f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+ 5*thickness, height+ 5*thickness , 0.025f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+ 4*thickness, height+ 4*thickness , 0.040f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+ 3*thickness, height+ 3*thickness , 0.055f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+ 2*thickness, height+ 2*thickness , 0.070f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+ 1*thickness, height+ 1*thickness , 0.085f);
		commonMethods.CreateImageAtLocWithTransparency(parentOfShadow.transform, shadowImage, 0, 0, width+ 0*thickness, height+ 0*thickness , 0.1f);
		return parentOfShadow;
	}
	
	/// <summary>
	/// Public start of the server chain; it does nothing while a popup is open.
	/// </summary>
	public void liveLeaderboardSendData(){
	    if(!isPopupVisible){
            checkIfServerIsReachable();
        }
	}

    private void checkIfServerIsReachable(){
        StartCoroutine(WWW_checkIfServerIsReachable());
    }

    /// <summary>
    /// Continues only if the reply text is exactly "UP"; the comparison is case-sensitive and the
    /// text is not trimmed. Any other reply or an error ends the chain quietly.
    /// </summary>
    private IEnumerator WWW_checkIfServerIsReachable() {
        string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/check_if_server_is_reachable.php";

        WWW www = new WWW(makeURL);
        while ((!www.isDone) && string.IsNullOrEmpty(www.error)){
            yield return null;
        }
        
        if ((string.IsNullOrEmpty(www.error)) && (www.text.Equals("UP"))){
            checkForUniqueMobileIdIsAssignedToYourMobile();
        }
    }

    /// <summary>
    /// A missing mobile_id means this device was never registered, so it asks the server for a new
    /// id; otherwise it goes straight to the score upload and unique-id sync.
    /// </summary>
    private void checkForUniqueMobileIdIsAssignedToYourMobile(){
        if(string.IsNullOrEmpty(PlayerPrefs.GetString("mobile_id"))){
            StartCoroutine(WWW_getUniqueMobileIdFromServer());
        }else{
            updateWith3CompScoreOnServer();
            syncClientServerUniqueId();
        }
    }

    /// <summary>
    /// Whatever text the server returns is passed on as the new mobile id without any checks.
    /// </summary>
    private IEnumerator WWW_getUniqueMobileIdFromServer() {
        string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/get_unique_mobile_id_from_server.php";
        
        WWW www = new WWW(makeURL);
        while ((!www.isDone) && string.IsNullOrEmpty(www.error)){
            yield return null;
        }
        
        if (string.IsNullOrEmpty(www.error)){
            StartCoroutine(WWW_insertAndAssignUniqueMobileIdToYourMobile(www.text));
        }
    }

    private IEnumerator WWW_insertAndAssignUniqueMobileIdToYourMobile(string mobileId) {
        // "Guest_" followed by five Random.Range(0, 10) results; the integer upper bound is
        // exclusive, so each is a digit 0-9, and adding them to a string joins them as text, for
        // example "Guest_04719".
        string guestName = "Guest_" + UnityEngine.Random.Range(0, 10) + UnityEngine.Random.Range(0, 10) + UnityEngine.Random.Range(0, 10) + UnityEngine.Random.Range(0, 10) + UnityEngine.Random.Range(0, 10);
        // Both values go into the query string as they are, without escaping.
        string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/insert_unique_mobile_id_for_your_mobile.php?mobileId=" + mobileId + "&guestName=" + guestName;
        
        WWW www = new WWW(makeURL);
        while ((!www.isDone) && string.IsNullOrEmpty(www.error)){
            yield return null;
        }
        
        if (string.IsNullOrEmpty(www.error)){
            // The error markers are checked first; only a reply with none of them and containing
            // "Success" stores anything, so after any other reply the next run asks for an id
            // again.
            if(www.text.Contains("-1c") || www.text.Contains("-1b") || www.text.Contains("-1a,")){
                Debug.Log("ERROR ON SERVER");
            }else if(www.text.Contains("Success")){
                // The id and guest name are saved only after the server confirms, so the server
                // and the device agree on both before the chain continues.
                PlayerPrefs.SetString("mobile_id", mobileId);
                PlayerPrefs.SetString("guest_name", guestName);

                updateWith3CompScoreOnServer();
                syncClientServerUniqueId();
            }
        }
    }
    
    /// <summary>
    /// Uploads only when the local coin total is above the last total the server accepted; with 500
    /// local and 300 recorded it uploads, and with equal totals it skips.
    /// </summary>
    public void updateWith3CompScoreOnServer(){
        if(PlayerPrefs.GetInt("TotalCoinsVsComputer") > PlayerPrefs.GetInt("TotalCoinsVsComputerOnServer")){
            StartCoroutine(WWW_updateWith3CompScoreOnServer());
        }
    }

    /// <summary>
    /// The three totals are read once when the coroutine starts; the request identifies the player
    /// by unique_id.
    /// </summary>
    private IEnumerator WWW_updateWith3CompScoreOnServer() {
        int totalCoins          = PlayerPrefs.GetInt("TotalCoinsVsComputer");
        int totalStarValue      = PlayerPrefs.GetInt("TotalStarValueVsComputer");
        int totalGamePlayed     = PlayerPrefs.GetInt("TotalGamePlayedVsComputer");
        string makeURL          = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/update_with3comp_score_on_server_asper_mobile_id.php?uniqueId=" + PlayerPrefs.GetString("unique_id") + "&totalCoins=" + totalCoins + "&totalStarValue=" + totalStarValue + "&totalGamePlayed=" + totalGamePlayed;
        
        WWW www = new WWW(makeURL);
        while ((!www.isDone) && string.IsNullOrEmpty(www.error)){
            yield return null;
        }
        
        if (string.IsNullOrEmpty(www.error)){
            // A reply containing "-1", "-2" or "-3" anywhere counts as failure; otherwise the
            // current local total is recorded as uploaded, so later calls skip until coins grow.
            if(www.text.Contains("-1") || www.text.Contains("-2") || www.text.Contains("-3")){
                Debug.Log("ERROR ON SERVER");
            }else{
                PlayerPrefs.SetInt("TotalCoinsVsComputerOnServer", PlayerPrefs.GetInt("TotalCoinsVsComputer"));
            }
        }
    }
    
    /// <summary>
    /// Fetches the unique id only when none is stored; once saved it is never requested again.
    /// </summary>
    private void syncClientServerUniqueId(){
        if(string.IsNullOrEmpty(PlayerPrefs.GetString("unique_id"))){
            StartCoroutine(WWW_syncClientServerUniqueId());
        }
    }

    /// <summary>
    /// The mobile_id stored earlier in the chain identifies the device in this request.
    /// </summary>
    private IEnumerator WWW_syncClientServerUniqueId() {
        string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/get_unique_id.php?mobileId=" + PlayerPrefs.GetString("mobile_id");
        
        WWW www = new WWW(makeURL);
        while ((!www.isDone) && string.IsNullOrEmpty(www.error)){
            yield return null;
        }
        
        if (string.IsNullOrEmpty(www.error)){
            Debug.Log("get_unique_id.php - " + www.text);
            // Error markers are checked anywhere in the text, so a reply containing "-1" or "-2"
            // is rejected even if it is otherwise a valid id.
            if(www.text.Contains("-1") || www.text.Contains("-2")){
                Debug.Log("ERROR ON SERVER");
            }else{
                // Only replies longer than 40 characters are saved; a 36-character reply is
                // ignored, and the next run tries again.
                if(www.text.Length > 40){
                    if(www.text.Contains("-1") || www.text.Contains("-2") || www.text.Contains("-3")){
                        Debug.Log("ERROR ON SERVER");
                    }else{
                        Debug.Log("www.text - " + www.text);
                        PlayerPrefs.SetString("unique_id", www.text);
                    }
                }
            }
        }
    }

	/// <summary>
	/// Public refresh of the menu's leaderboard rows; it does nothing while a popup is open.
	/// </summary>
	public void LoadLeaderboardOnMenuScreen(){
		if(!isPopupVisible){
			callLeaderboardRelaedData();
	    }
	}

	private void callLeaderboardRelaedData(){
        leaderboardForWorldDay();
    }

    /// <summary>
    /// World leaderboard query: no city, country id 0 and lastNDays=1, with the mode field and
    /// mobile_id from PlayerPrefs; screenId=1 is appended before the request starts.
    /// </summary>
    private void leaderboardForWorldDay(){
        string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion  + "/fetch_leaderboard_data.php?mobileId=" + PlayerPrefs.GetString("mobile_id") + "&cityName=&countryId=0&lastNDays=1&mode=" + mode;
        StartCoroutine(WWW_fetchLeaderboardDataFromServer(makeURL + "&screenId=1"));
    }

    /// <summary>
    /// On success the reply is parsed into rows; on any error the existing rows are removed, so
    /// stale data is not left showing.
    /// </summary>
    private IEnumerator WWW_fetchLeaderboardDataFromServer(string makeURL) {
        WWW www = new WWW(makeURL);
        while ((!www.isDone) && string.IsNullOrEmpty(www.error)){
            yield return null;
        }
        
        if (string.IsNullOrEmpty(www.error)){
            parseReturnDataAndUpodateLeaderboardScreen(www.text);
        }else{
			destroyLeaderboardData();
		}
    }

    /// <summary>
    /// The reply is records separated by '|', and the element after the last '|' is not drawn as a
    /// row. Each record has seven comma-separated fields: Facebook flag, social id, first name,
    /// Facebook name, country id, city and score, with '*' standing for spaces in the names and
    /// city.
    /// </summary>
    private void parseReturnDataAndUpodateLeaderboardScreen(string returnData){
        string[] allData = returnData.Split('|');
        int tempInt = -1;
        // TryParse sets tempInt to 0 when the last element is not a number; it does not throw.
        int.TryParse(allData[(allData.Length - 1)], out tempInt);

        string isUserFacebookUser           = string.Empty;
        string soicalNetworkUserId          = string.Empty;
        string userFirstName                = string.Empty;
        string userFacebookName             = string.Empty;
        string userCountryId                = string.Empty;
        string cityName                     = string.Empty;
        string userScore                    = string.Empty;
        
		string[] singleUserData;
		int countryId = 0;
		// Old rows are removed before drawing, so a reply with no '|' at all leaves the
		// leaderboard empty.
		destroyLeaderboardData();
		// Only indexes 0, 1 and 2 match a case, so at most three rows appear and any further
		// records are skipped. A record with fewer than seven fields throws
		// IndexOutOfRangeException and stops here, leaving the rows drawn before it in place.
		for(int i = 0; i < (allData.Length - 1); i++){
			switch(i){
				case 0:
					singleUserData = allData[i].Split(',');
					isUserFacebookUser              = singleUserData[0];
					soicalNetworkUserId             = singleUserData[1];
					userFirstName                   = singleUserData[2].Replace("*", " ");
					userFacebookName                = singleUserData[3].Replace("*", " ");
					userCountryId                   = singleUserData[4];
					cityName                        = singleUserData[5].Replace("*", " ");
                    userScore                       = singleUserData[6];

					// "N" gets the guest face and first name, and "Y" gets the Facebook name and a
					// photo download; any other value draws no name or face for the row.
					if(isUserFacebookUser == "N"){
						// Row offsets step by 73 px: names sit at y 70, -3 and -76, and faces at
						// 51, -22 and -95 for rows 0, 1 and 2.
						u1Name = commonMethods.CreateTextLeftSide(llBase.transform, -15, 70-(73*i), 0, 0, userFirstName, 18, "black");
						u1Face = commonMethods.CreateImageAtLoc(llBase.transform, "guest_face", -103, 51-(73*i), 65, 65);
					}else if(isUserFacebookUser == "Y"){
						u1Name = commonMethods.CreateTextLeftSide(llBase.transform, -15, 70-(73*i), 0, 0, userFacebookName, 18, "black");
						StartCoroutine(WWW_callFacebookUserLeaderboardPhoto(soicalNetworkUserId, i));
					}
					// A country id that does not parse becomes 0, and then no flag or country name
					// is drawn.
					int.TryParse(userCountryId, out countryId);
					if(countryId != 0){
						u1Flag = commonMethods.CreateImageAtLoc (llBase.transform, "country/" + country.getCountryFileName(countryId), -40, 37-(73*i), 50, 35);
						u1Country = commonMethods.CreateTextLeftSide(llBase.transform, 40, 28-(73*i), 0, 0, country.getCountryDispName(countryId), 18, "black");
					}
					// The city goes under the country name in smaller blue text, and the score is
					// right-aligned at x=140 on the city's line.
					u1City = commonMethods.CreateTextLeftSide(llBase.transform, 40, 48-(73*i), 0, 0, cityName, 15, "blue");
					u1Score = commonMethods.CreateTextRightSide(llBase.transform, 140, 48-(73*i), 0, 0, userScore, 18, "black");

					break;

				// Row 2, built the same way as row 1 but stored in the u2 fields.
				case 1:
					singleUserData = allData[i].Split(',');
					isUserFacebookUser              = singleUserData[0];
					soicalNetworkUserId             = singleUserData[1];
					userFirstName                   = singleUserData[2].Replace("*", " ");
					userFacebookName                = singleUserData[3].Replace("*", " ");
					userCountryId                   = singleUserData[4];
					cityName                        = singleUserData[5].Replace("*", " ");
                    userScore                       = singleUserData[6];

					if(isUserFacebookUser == "N"){
                        u2Name = commonMethods.CreateTextLeftSide(llBase.transform, -15, 70-(73*i), 0, 0, userFirstName, 18, "black");
						u2Face = commonMethods.CreateImageAtLoc(llBase.transform, "guest_face", -103, 51-(73*i), 65, 65);
					}else if(isUserFacebookUser == "Y"){
						u2Name = commonMethods.CreateTextLeftSide(llBase.transform, -15, 70-(73*i), 0, 0, userFacebookName, 18, "black");
						StartCoroutine(WWW_callFacebookUserLeaderboardPhoto(soicalNetworkUserId, i));
					}
					int.TryParse(userCountryId, out countryId);
					if(countryId != 0){
						u2Flag = commonMethods.CreateImageAtLoc (llBase.transform, "country/" + country.getCountryFileName(countryId), -40, 37-(73*i), 50, 35);
						u2Country = commonMethods.CreateTextLeftSide(llBase.transform, 40, 28-(73*i), 0, 0, country.getCountryDispName(countryId), 18, "black");
					}
					u2City = commonMethods.CreateTextLeftSide(llBase.transform, 40, 48-(73*i), 0, 0, cityName, 15, "blue");
					u2Score = commonMethods.CreateTextRightSide(llBase.transform, 140, 48-(73*i), 0, 0, userScore, 18, "black");

					break;

				// Row 3, stored in the u3 fields.
				case 2:
					singleUserData = allData[i].Split(',');
					isUserFacebookUser              = singleUserData[0];
					soicalNetworkUserId             = singleUserData[1];
					userFirstName                   = singleUserData[2].Replace("*", " ");
					userFacebookName                = singleUserData[3].Replace("*", " ");
					userCountryId                   = singleUserData[4];
					cityName                        = singleUserData[5].Replace("*", " ");
                    userScore                       = singleUserData[6];

					if(isUserFacebookUser == "N"){
                        u3Name = commonMethods.CreateTextLeftSide(llBase.transform, -15, 70-(73*i), 0, 0, userFirstName, 18, "black");
						u3Face = commonMethods.CreateImageAtLoc(llBase.transform, "guest_face", -103, 51-(73*i), 65, 65);
					}else if(isUserFacebookUser == "Y"){
						u3Name = commonMethods.CreateTextLeftSide(llBase.transform, -15, 70-(73*i), 0, 0, userFacebookName, 18, "black");
						StartCoroutine(WWW_callFacebookUserLeaderboardPhoto(soicalNetworkUserId, i));
					}
					int.TryParse(userCountryId, out countryId);
					if(countryId != 0){
						u3Flag = commonMethods.CreateImageAtLoc (llBase.transform, "country/" + country.getCountryFileName(countryId), -40, 37-(73*i), 50, 35);
						u3Country = commonMethods.CreateTextLeftSide(llBase.transform, 40, 28-(73*i), 0, 0, country.getCountryDispName(countryId), 18, "black");
					}
					u3City = commonMethods.CreateTextLeftSide(llBase.transform, 40, 48-(73*i), 0, 0, cityName, 15, "blue");
					u3Score = commonMethods.CreateTextRightSide(llBase.transform, 140, 48-(73*i), 0, 0, userScore, 18, "black");
					
					break;
			}
		}
    }
	
	/// <summary>
	/// Downloads a 360x360 Facebook profile picture and puts it in the given leaderboard row; any
	/// row number other than 0, 1 or 2 creates nothing.
	/// </summary>
	private IEnumerator WWW_callFacebookUserLeaderboardPhoto(string profileId, int rowNo) {
        if(BraraTix.Instance.isDebuggerOn){
            Debug.Log("********** MenuScreen : WWW_callFacebookUserLeaderboardPhoto **********");
        }
		string makeURL = "http://graph.facebook.com/" + profileId + "/picture?type=large&width=360&height=360";
        
        WWW www = new WWW(makeURL);
        while ((!www.isDone) && string.IsNullOrEmpty(www.error)) {
            yield return www;
        }
        
        if (string.IsNullOrEmpty(www.error)){
            // LoadImageIntoTexture replaces this texture's size and content with the downloaded
            // image.
            Texture2D thumbnail = new Texture2D(360, 360);
            www.LoadImageIntoTexture(thumbnail);
			// The fixed y values 51, -22 and -95 are the same positions that 51-(73*row) gives
			// during parsing, so the photo takes the place a guest face would have.
			if(rowNo == 0){
				u1Face = commonMethods.CreateImageAtLocUsingTexture2D(llBase.transform, thumbnail, -103, 51, 65, 65);
			}else if(rowNo == 1){
				u2Face = commonMethods.CreateImageAtLocUsingTexture2D(llBase.transform, thumbnail, -103, -22, 65, 65);
			}else if(rowNo == 2){
				u3Face = commonMethods.CreateImageAtLocUsingTexture2D(llBase.transform, thumbnail, -103, -95, 65, 65);
			}
        }
    }

	/// <summary>
	/// Destroys all eighteen row objects. A row whose field was never assigned still holds its
	/// earlier value or null.
	/// </summary>
	private void destroyLeaderboardData(){
		if(BraraTix.Instance.isDebuggerOn){
            Debug.Log("********** MenuScreen : destroyLeaderboardData **********");
        }
		
		Destroy (u1Face);
		Destroy (u1Name);
		Destroy (u1Flag);
		Destroy (u1City);
		Destroy (u1Score);
		Destroy (u1Country);
		
		Destroy (u2Face);
		Destroy (u2Name);
		Destroy (u2Flag);
		Destroy (u2City);
		Destroy (u2Score);
		Destroy (u2Country);
		
		Destroy (u3Face);
		Destroy (u3Name);
		Destroy (u3Flag);
		Destroy (u3City);
		Destroy (u3Score);
		Destroy (u3Country);
    }
	
	/**********************************************************************************************
	 * @method		: setter - Instance
	 * @param		: MenuScreen
	 * @return		:
	 * @purpose		: instance of MenuScreen
	 **********************************************************************************************/
    public static MenuScreen Instance{
		// Set in Start; it holds null until this component's Start has run.
		get { return instance; }
		set { instance = value; }
	}
}
