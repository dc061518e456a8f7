/*
 * Builds and runs the offline "You Vs Computers" menu panel: a play button, a coin total and a
 * three-row live leaderboard, all drawn through CommonMethods onto a root panel that is returned
 * to the caller. Start must run before CreateMenu4GameScreen1Panel, because the UI helper and the
 * layout anchors it uses are set there. Building the panel starts a chain of web requests: a
 * reachability check, then getting and registering a mobile id if none is stored, uploading the
 * local coin total, fetching a unique id and finally fetching the daily leaderboard, whose reply
 * is parsed into the three rows. Button handlers switch screens through flags on
 * BraraTix.Instance, and FixedUpdate pulses the leaderboard header icon while this panel is
 * flagged visible.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Networking;

/// <summary>
/// Lives as a component; the static Instance lets other scripts call UpdateScore and the
/// leaderboard refresh methods.
/// </summary>
public class MenuScreen4GameScreen1 : MonoBehaviour
{


    /// <summary>
    /// Shared UI builder created in Start; every element on this panel is made through it, so it
    /// must exist before CreateMenu4GameScreen1Panel is called.
    /// </summary>
    private CommonMethods commonMethods;
    /// <summary>
    /// Full-screen root returned by CreateMenu4GameScreen1Panel; the glows, the coin total and most
    /// other elements are parented to it.
    /// </summary>
    private GameObject panelObject;

    /// <summary>
    /// Dimmed full-screen layer at 0.4 alpha, created hidden beside the panel rather than inside
    /// it.
    /// </summary>
    private GameObject panelObjectForPopupBkg;
    private GameObject panelObjectForPopup;
    /// <summary>
    /// While true, liveLeaderboardSendData and LoadLeaderboardOnMenuScreen do nothing, so no
    /// network refresh runs; Start sets it false.
    /// </summary>
    private bool isPopupVisible;

    /// <summary>
    /// Filled once in Start; maps the numeric country id in leaderboard rows to a flag file name
    /// and a display name.
    /// </summary>
    private Country country;
    private GameObject backButtonGO;




	/// <summary>
	/// Sent as the mode parameter of the leaderboard query; Start sets "with3Comp".
	/// </summary>
	private string mode;

    /// <summary>
    /// Orange leaderboard body; every row element is parented to it, so it must exist before any
    /// leaderboard reply is parsed.
    /// </summary>
    private GameObject llBase;
    private GameObject llBaseBkg;


	/// <summary>
	/// Coin total text rebuilt by UpdateScore; kept so the previous copy can be destroyed before a
	/// new one is drawn.
	/// </summary>
	private GameObject totalCoinsGO;

	//1st user
    private GameObject u1Face;
    /// <summary>
    /// Objects for leaderboard row one, kept so destroyLeaderboardData can remove them before a
    /// redraw; rows two and three follow the same pattern.
    /// </summary>
    private GameObject u1Name;
    private GameObject u1Flag;
    private GameObject u1City;
    private GameObject u1Score;
    private GameObject u1Country;

    //2nd user
    private GameObject u2Face;
    private GameObject u2Name;
    private GameObject u2Flag;
    private GameObject u2City;
    private GameObject u2Score;
    private GameObject u2Country;

     //3rd user
    private GameObject u3Face;
    private GameObject u3Name;
    private GameObject u3Flag;
    private GameObject u3City;
    private GameObject u3Score;
    private GameObject u3Country;


	/// <summary>
	/// Seconds gathered since the last pulse step in FixedUpdate.
	/// </summary>
	private float timerLiveLeaerboardMovement;
	/// <summary>
	/// Header icon whose scale is pulsed; it is assigned in CreateMenu4GameScreen1Panel.
	/// </summary>
	private GameObject liveLeaerboardMovement;
	private bool startLiveLeaerboardMovement;
	/// <summary>
	/// Current uniform scale of the icon, bouncing between about 0.68 and 1.02.
	/// </summary>
	private float liveLeaerboardMovementSize;
	/// <summary>
	/// Either "small" or "large"; picks whether the next step shrinks or grows the icon.
	/// </summary>
	private string liveLeaerboardMovementDirection; 


	/// <summary>
	/// Anchor for the play button and the coin display: the play button centre is (-220, -40) and
	/// the coin icon sits at (-300, -170).
	/// </summary>
	private int classicModeWithComputersXLoc;
    private int classicModeWithComputersYLoc;






    /// <summary>
    /// Set in Start to the running component so other scripts can reach it; if several start, the
    /// last one wins.
    /// </summary>
    public static MenuScreen4GameScreen1 Instance { get; set; }



    private void Start()
    {
		Instance = this;

		commonMethods = new CommonMethods();
		isPopupVisible = false;
		commonMethods.setFontName ("Calibri");

        country = new Country();
		country.FillAllCountries();

		mode = "with3Comp";



		// The pulse stays off until the panel is built, since FixedUpdate scales an icon that only
		// CreateMenu4GameScreen1Panel assigns.
		startLiveLeaerboardMovement = false;
		liveLeaerboardMovementSize = 1f;
		liveLeaerboardMovementDirection = "small";


        classicModeWithComputersXLoc = -220;
        classicModeWithComputersYLoc = -100;




       
    }

	/// <summary>
	/// Pulses the header icon: once more than 0.01 s has gathered, it moves the scale 0.02 in the
	/// current direction, flipping to "large" below 0.7 and to "small" above 1.0. From 1.0 it
	/// shrinks through 0.98, 0.96 and on to about 0.68, then grows back to about 1.02 and turns
	/// again. Inside FixedUpdate, Time.deltaTime gives the fixed step length.
	/// </summary>
	void FixedUpdate () {
		if (BraraTix.Instance.isMenuScreen4GameScreen1PanelVisible) {
			if (startLiveLeaerboardMovement) {
				timerLiveLeaerboardMovement += Time.deltaTime;
				if (timerLiveLeaerboardMovement > 0.01f) {
					if (liveLeaerboardMovementSize > 1.0f) {
						liveLeaerboardMovementDirection = "small";
					} else if (liveLeaerboardMovementSize < 0.7f) {
						liveLeaerboardMovementDirection = "large";
					} 

					if (liveLeaerboardMovementDirection == "small") {
						liveLeaerboardMovementSize -= 0.02f;
					} else {
						liveLeaerboardMovementSize += 0.02f;
					}

					liveLeaerboardMovement.transform.localScale = new Vector3(liveLeaerboardMovementSize, liveLeaerboardMovementSize, 1);

					// The timer resets to zero instead of subtracting, so time beyond 0.01 s is
					// dropped and at most one step runs per call.
					timerLiveLeaerboardMovement = 0.0f;
				}
			}
		}
	}






	/// <summary>
	/// Builds the whole panel under parent and returns its root; the caller decides when it shows.
	/// It relies on Start having run, and it ends by starting the leaderboard network chain.
	/// </summary>
	public GameObject CreateMenu4GameScreen1Panel(Transform parent)
	{
		if (BraraTix.Instance.isDebuggerOn) {
			Debug.Log("********** MenuScreen4GameScreen1 : CreateMenuScreenPanel **********");
		}
		panelObject = commonMethods.CreateImageFullScreen(parent, "white_patch", 100);

		// The popup layers are siblings of the panel under parent and are created after it, so in
		// Unity UI they draw above it.
		panelObjectForPopupBkg = commonMethods.CreateImageFullScreenWithTransparency(parent, "black_patch", 100, 0.4f);
		panelObjectForPopupBkg.SetActive(false);
		panelObjectForPopup = commonMethods.CreateImageAtLocWithTransparency(parent, "white_patch", 0f, 0f, 0, 0, 0.0f);


		// Two faint full-screen backgrounds at 0.1 and 0.2 alpha laid over the white base.
		commonMethods.CreateImageFullScreenWithTransparency(panelObject.transform, "background1", 100, 0.1f);
		commonMethods.CreateImageFullScreenWithTransparency(panelObject.transform, "background2", 100, 0.2f);


      
		commonMethods.CreateImageAtLocWithTransparency(panelObject.transform, "black_patch", 0f, 195f, 900, 60, 0.5f);
		commonMethods.CreateText(panelObject.transform, 0f, 195, 0, 0, "You Vs Computers", 40, "yellow");
		commonMethods.CreateText(panelObject.transform, 320f, 180, 0, 0, "Offline Mode", 20, "white");

		backButtonGO = commonMethods.CreateButtonWithImage(panelObject.transform, "back", -370, 195, 50, 45, delegate () {
			OnBackClick();
		});	
		backButtonGO.SetActive(true);



        int width = 150;
        //play-button
		GameObject playButtonBoundGO = getRectGlow("button2_shadow", classicModeWithComputersXLoc, classicModeWithComputersYLoc + 60, width + 5, 55, 4);
		// Base, front and label all call OnPlayClick, so a tap on any layer of the glow-framed
		// button starts the game; each is a child of the glow, placed at its centre.
		commonMethods.CreateButtonWithImage(playButtonBoundGO.transform, "button2_base", 0, 0, width, 50, delegate (){
			OnPlayClick();
		});
		commonMethods.CreateButtonWithImage(playButtonBoundGO.transform, "button2_front", 0, 0, width - 15, 35, delegate () {
			OnPlayClick();
		});
		commonMethods.CreateButtonWithText(playButtonBoundGO.transform, 0, 0, 0, 0, "Play ", 24, "white", delegate () {
			OnPlayClick();
		});








		// Coin icon; the "Coins:" label is drawn twice, green one pixel right of and above the
		// black copy, to give a shadow, and UpdateScore adds the number.
		GameObject ObjCoins = commonMethods.CreateImageAtLoc(panelObject.transform, "coins", classicModeWithComputersXLoc - 80, classicModeWithComputersYLoc - 70, 32, 32);
        commonMethods.CreateText(ObjCoins.transform, 51, 1, 0, 0, "Coins:", 24, "green");
		commonMethods.CreateText(ObjCoins.transform, 50, 0, 0, 0, "Coins:", 24, "black");
        ObjCoins.SetActive(true);







		// Enables the header pulse; liveLeaerboardMovement is assigned a few lines below in this
		// same call, before FixedUpdate can run again.
		startLiveLeaerboardMovement = true;


        //live-leaderboard
		int llBaseX = 150;
		// Works out to -56, so the leaderboard box is centred at (150, -56).
		int llBaseY = -150 - 37 + 146 - 15;
		int llBaseWidth = 400;
		int llBaseHeight = 265;

        // Glow frame 5 px larger than the box; it is made first so the box draws over it.
        llBaseBkg = getRectGlow("orange_patch", llBaseX, llBaseY, llBaseWidth + 5, llBaseHeight + 5, 4);
		// The whole box is a button that opens the full leaderboard screen.
		llBase = commonMethods.CreateButtonWithImage(panelObject.transform, "orange_patch", llBaseX, llBaseY, llBaseWidth, llBaseHeight, delegate () {
			OnLeaderboardClick();
		});


		// Header at y 107, near the top of the 265-high box; the title is drawn in black offset by
		// (2, 2) and then in white, for a shadow.
		GameObject ll_top_header = commonMethods.CreateImageAtLoc(llBase.transform, "green_patch", 0, 107, llBaseWidth - 10, 40);
        commonMethods.CreateText(ll_top_header.transform, 2, 2, 0, 0, "LIVE     LEADERBOARD", 26, "black");
		commonMethods.CreateText(ll_top_header.transform, 0, 0, 0, 0, "LIVE     LEADERBOARD", 26, "white");
		liveLeaerboardMovement = commonMethods.CreateImageAtLoc(ll_top_header.transform, "speed_color", -55 - 2, 2, 20, 20);

        // Row area, white with a 0.2 green tint; the two 1-px lines at y 15 and -58 separate the
        // three rows, whose names sit at y 70, -3 and -76.
        commonMethods.CreateImageAtLoc(llBase.transform, "white_patch", 0, -20, llBaseWidth - 10, 214);
        commonMethods.CreateImageAtLocWithTransparency(llBase.transform, "green_patch", 0, -20, llBaseWidth - 10, 214, 0.2f);
		commonMethods.CreateImageAtLoc(llBase.transform, "lb_button3", 0, 15, llBaseWidth - 20, 1);
		commonMethods.CreateImageAtLoc(llBase.transform, "lb_button3", 0, -58, llBaseWidth - 20, 1);


		// Rank crowns and numbers sit at x -166, 34 px inside the left edge of the box.
		commonMethods.CreateImageAtLoc(llBase.transform, "crown_gold", -llBaseWidth / 2 + 34, 63, 50, 30);
		commonMethods.CreateText(llBase.transform, -llBaseWidth / 2 + 34, 33, 0, 0, "1", 28, "black");
		commonMethods.CreateImageAtLoc(llBase.transform, "crown_silver", -llBaseWidth / 2 + 34, -10, 50, 30);
		commonMethods.CreateText(llBase.transform, -llBaseWidth / 2 + 34, -40, 0, 0, "2", 26, "black");
		commonMethods.CreateImageAtLoc(llBase.transform, "crown_bronze", -llBaseWidth / 2 + 34, -83, 50, 30);
		commonMethods.CreateText(llBase.transform, -llBaseWidth / 2 + 34, -113, 0, 0, "3", 24, "black");

        llBaseBkg.SetActive(true);
        llBase.SetActive(true);
        // Starts the network chain that fills the rows; the reply arrives later, so the rows start
        // out empty.
        liveLeaderboardSendData();




        //foot_light
        GameObject topLight = commonMethods.CreateImageAtLoc(panelObject.transform, "green_patch", 0, 320, 900, 150);
        // Green strips 150 high across the top and bottom; the bottom one is rotated 180 degrees.
        GameObject bottomLight = commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "green_patch", 0, -310, 900, 150, 180);
		

        return panelObject;
	}


    /// <summary>
    /// Replaces the coin total: it destroys the previous text, then draws the value from
    /// ScoreBoardDBVsComputer at (-165, -170), with a black copy as a child offset by (1, -1). It
    /// needs panelObject, so call it only after the panel is built.
    /// </summary>
    public void UpdateScore()
    {

        Destroy(totalCoinsGO);
        totalCoinsGO = commonMethods.CreateTextLeftSide(panelObject.transform, classicModeWithComputersXLoc + 55, classicModeWithComputersYLoc - 70, 0, 0, ScoreBoardDBVsComputer.getTotalCoinsVsComputer() + string.Empty, 24, "green");
        commonMethods.CreateTextLeftSide(totalCoinsGO.transform, 1, -1, 0, 0, ScoreBoardDBVsComputer.getTotalCoinsVsComputer() + string.Empty, 24, "black");

    }



    /// <summary>
    /// Plays the click sound when the "IsSoundOn" pref is "Yes", hides all screens and shows the
    /// main menu through its visibility flag.
    /// </summary>
    private void OnBackClick(){
		if (BraraTix.Instance.isDebuggerOn) {
			Debug.Log("********** MenuScreen4GameScreen1 : OnPlayClick **********");
		}

		if (PlayerPrefs.GetString ("IsSoundOn") == "Yes") {
			BraraTix.Instance.button_click1.Play();
		}

		BraraTix.Instance.HideAllScreens();
		BraraTix.Instance.isMenuScreenPanelVisible = true;
		BraraTix.Instance.ShowRequiredScreen();
	}





    /// <summary>
    /// Same pattern, switching to the leaderboard screen and then asking Leaderboard.Instance to
    /// start loading.
    /// </summary>
    private void OnLeaderboardClick()
    {
		if (BraraTix.Instance.isDebuggerOn) {
			Debug.Log("********** MenuScreen4GameScreen1 : OnLeaderboardClick **********");
		}
		if (PlayerPrefs.GetString ("IsSoundOn") == "Yes") {
			BraraTix.Instance.button_click1.Play();
		}
		BraraTix.Instance.HideAllScreens();
		BraraTix.Instance.isLeaderboardScreenPanelVisible = true;
		BraraTix.Instance.ShowRequiredScreen();

		//Intiate Leaderboard
		Leaderboard.Instance.initiateLeaderboard();
	}





    /// <summary>
    /// Resets ScoreBoardDBVsComputer before the game screen is shown, then requests a banner ad.
    /// </summary>
    private void OnPlayClick()
    {
		if (BraraTix.Instance.isDebuggerOn) {
			Debug.Log("********** MenuScreen4GameScreen1 : OnPlayClick **********");
		}
		if (PlayerPrefs.GetString ("IsSoundOn") == "Yes") {
			BraraTix.Instance.button_click1.Play();
		}
		ScoreBoardDBVsComputer.resetValues();


		BraraTix.Instance.HideAllScreens();
		BraraTix.Instance.isGameScreen1PanelVisible = true;
		BraraTix.Instance.ShowRequiredScreen();
        GameAdManager.Instance.ShowBannerAd();
    }



    /// <summary>
    /// Draws a soft glow as twelve stacked images centred on (x, y) under panelObject. The
    /// outermost is thickness*11 larger and has alpha 0.0025; each inner one is thickness smaller
    /// and more opaque, ending at exactly width by height with alpha 0.1. For the play button,
    /// width 155 and thickness 4 give layers from 199 down to 155. Returns the outer layer so
    /// callers can attach content at its centre.
    /// </summary>
    private GameObject getRectGlow(string shadowImage, int x, int y, int width, int height, int thickness)
    {

		// Only the outer layer takes (x, y); the rest are its children at (0, 0), so moving the
		// returned object moves the whole glow.
		GameObject glow1 = commonMethods.CreateImageAtLocWithTransparency(panelObject.transform, shadowImage, x, y, width + thickness * 11, height + thickness * 11, 0.0025f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 10, height + thickness * 10, 0.004f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 9, height + thickness * 9, 0.0055f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 8, height + thickness * 8, 0.007f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 7, height + thickness * 7, 0.0085f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 6, height + thickness * 6, 0.010f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 5, height + thickness * 5, 0.025f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 4, height + thickness * 4, 0.040f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 3, height + thickness * 3, 0.055f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 2, height + thickness * 2, 0.070f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 1, height + thickness * 1, 0.085f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 0, height + thickness * 0, 0.100f);

		return glow1;
	}

    //get the rect glow object
	private GameObject getRectGlow(GameObject parentObject, string shadowImage, int x, int y, int width, int height, int thickness)
	{

		GameObject glow1 = commonMethods.CreateImageAtLocWithTransparency(parentObject.transform, shadowImage, x, y, width + thickness * 11, height + thickness * 11, 0.0025f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 10, height + thickness * 10, 0.004f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 9, height + thickness * 9, 0.0055f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 8, height + thickness * 8, 0.007f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 7, height + thickness * 7, 0.0085f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 6, height + thickness * 6, 0.010f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 5, height + thickness * 5, 0.025f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 4, height + thickness * 4, 0.040f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 3, height + thickness * 3, 0.055f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 2, height + thickness * 2, 0.070f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 1, height + thickness * 1, 0.085f);
		commonMethods.CreateImageAtLocWithTransparency(glow1.transform, shadowImage, 0, 0, width + thickness * 0, height + thickness * 0, 0.100f);

		return glow1;
	}





    ///* user leaderboard */
    public void liveLeaderboardSendData()
    {
		// Entry point of the network chain; it is skipped while isPopupVisible is true.
		if (isPopupVisible == false) {
			checkIfServerIsReachable();
		}
	}
    private void checkIfServerIsReachable()
    {
		// Runs the request as a coroutine so the frame loop keeps going while it waits.
		StartCoroutine(WWW_checkIfServerIsReachable());
	}
    /// <summary>
    /// Polls once per frame until the request finishes or reports an error; only the exact reply
    /// "UP" continues the chain, and anything else ends it quietly.
    /// </summary>
    private IEnumerator WWW_checkIfServerIsReachable()
    {
		string makeURL = "http://www.braratix.example/callbreakking/" + BraraTix.gameVersion + "/check_if_server_is_reachable.php";
		WWW www = new WWW(makeURL);
		while (!www.isDone && string.IsNullOrEmpty(www.error))
		{
			yield return null;
		}

		if (string.IsNullOrEmpty(www.error))
		{
			if (www.text.Equals("UP"))
			{
				checkForUniqueMobileIdIsAssignedToYourMobile();
			}
		}
		
	}
    /// <summary>
    /// A stored "mobile_id" skips registration; otherwise one is fetched and registered first, and
    /// the same two calls then run from there.
    /// </summary>
    private void checkForUniqueMobileIdIsAssignedToYourMobile()
    {
		if (string.IsNullOrEmpty(PlayerPrefs.GetString("mobile_id")))
		{
			StartCoroutine(WWW_getUniqueMobileIdFromServer());
		}
		else
		{
			// The score upload and the unique-id sync both start here and run as separate
			// coroutines.
			updateWith3CompScoreOnServer();
			syncClientServerUniqueId();
		}
	}
    /// <summary>
    /// On success the reply body is passed as is as the id to register.
    /// </summary>
    private IEnumerator WWW_getUniqueMobileIdFromServer()
    {
		string makeURL = "http://www.braratix.example/callbreakking/" + BraraTix.gameVersion + "/get_unique_mobile_id_from_server.php";
		WWW www = new WWW(makeURL);
		while (!www.isDone && string.IsNullOrEmpty(www.error))
		{
			yield return null;
		}

		if (string.IsNullOrEmpty(www.error))
		{
			StartCoroutine(WWW_insertAndAssignUniqueMobileIdToYourMobile(www.text));
		}
	}
    private IEnumerator WWW_insertAndAssignUniqueMobileIdToYourMobile(string mobileId)
    {

		// Five separate digits, each 0 to 9 because the int Range upper bound is exclusive, are
		// appended as text, for example "Guest_04719", so leading zeros stay.
		string guestName = "Guest_" + UnityEngine.Random.Range(0, 10) + UnityEngine.Random.Range(0, 10) + UnityEngine.Random.Range(0, 10) + UnityEngine.Random.Range(0, 10) + UnityEngine.Random.Range(0, 10);

		string makeURL = "http://www.braratix.example/callbreakking/" + BraraTix.gameVersion + "/insert_unique_mobile_id_for_your_mobile.php?" + "mobileId=" + mobileId + "&guestName=" + guestName;
		WWW www = new WWW(makeURL);
		while (!www.isDone && string.IsNullOrEmpty(www.error))
		{
			yield return null;
		}

		if (string.IsNullOrEmpty(www.error))
		{
			// Replies with these error markers are only logged. Only a reply containing "Success"
			// stores the id and guest name, so after a failed registration the next chain run
			// starts registration again.
			if (www.text.Contains("-1c") || www.text.Contains("-1b") || www.text.Contains("-1a,"))
			{
				Debug.Log("ERROR ON SERVER");
			}
			else if (www.text.Contains("Success"))
			{
				PlayerPrefs.SetString("mobile_id", mobileId);
				PlayerPrefs.SetString("guest_name", guestName);
				updateWith3CompScoreOnServer();
				syncClientServerUniqueId();
			}
		}
	}
    /// <summary>
    /// Uploads only when the local coin total exceeds the last total the server accepted. With 500
    /// local and 420 recorded it uploads; after success both read 500, so later calls skip until
    /// more coins are won.
    /// </summary>
    public void updateWith3CompScoreOnServer()
    {
		if (PlayerPrefs.GetInt("TotalCoinsVsComputer") > PlayerPrefs.GetInt("TotalCoinsVsComputerOnServer"))
		{
			StartCoroutine(WWW_updateWith3CompScoreOnServer());
		}
	}
    private IEnumerator WWW_updateWith3CompScoreOnServer()
    {
		// All three totals come from PlayerPrefs, and the request is keyed by the stored
		// "unique_id".
		int totalCoins = PlayerPrefs.GetInt("TotalCoinsVsComputer");
		int totalStarValue = PlayerPrefs.GetInt("TotalStarValueVsComputer");
		int totalGamePlayed = PlayerPrefs.GetInt("TotalGamePlayedVsComputer");

		string makeURL = "http://www.braratix.example/callbreakking/" + BraraTix.gameVersion + "/" + "update_with3comp_score_on_server_asper_mobile_id.php?uniqueId=" + PlayerPrefs.GetString("unique_id") + "&totalCoins=" + totalCoins + "&totalStarValue=" + totalStarValue + "&totalGamePlayed=" + totalGamePlayed;
		WWW www = new WWW(makeURL);

		while (!www.isDone && string.IsNullOrEmpty(www.error))
		{
			yield return null;
		}

		if (string.IsNullOrEmpty(www.error))
		{
			if (www.text.Contains("-1") || www.text.Contains("-2") || www.text.Contains("-3"))
			{
				Debug.Log("ERROR ON SERVER");
			}
			else
			{
				// Records the local total as read again now, after the request has finished.
				PlayerPrefs.SetInt("TotalCoinsVsComputerOnServer", PlayerPrefs.GetInt("TotalCoinsVsComputer"));
			}
		}
	}
    /// <summary>
    /// Without a stored "unique_id" it is fetched first; with one, the leaderboard loads at once.
    /// </summary>
    private void syncClientServerUniqueId()
    {
		if (string.IsNullOrEmpty(PlayerPrefs.GetString("unique_id")))
		{
			StartCoroutine(WWW_syncClientServerUniqueId());
		}
		else
		{
			LoadLeaderboardOnMenuScreen();
		}
	}
    private IEnumerator WWW_syncClientServerUniqueId()
    {
		string makeURL = "http://www.braratix.example/callbreakking/" + BraraTix.gameVersion + "/" + "get_unique_id.php?mobileId=" + PlayerPrefs.GetString("mobile_id");
		WWW www = new WWW(makeURL);

		while (!www.isDone && string.IsNullOrEmpty(www.error))
		{
			yield return null;
		}

		if (string.IsNullOrEmpty(www.error))
		{
			Debug.Log("get_unique_id.php - " + www.text);
			// Replies containing "-1" or "-2" are logged as errors. Only replies longer than 40
			// characters are stored as "unique_id", and shorter ones end the chain with no
			// leaderboard load.
			if (www.text.Contains("-1") || www.text.Contains("-2"))
			{
				Debug.Log("ERROR ON SERVER");
			}
			else if (www.text.Length > 40)
			{
				if (www.text.Contains("-1") || www.text.Contains("-2") || www.text.Contains("-3"))
				{
					Debug.Log("ERROR ON SERVER");
				}
				else
				{
					Debug.Log("www.text - " + www.text);
					PlayerPrefs.SetString("unique_id", www.text);
					LoadLeaderboardOnMenuScreen();
				}
			}
		}
	}


    /// <summary>
    /// Public refresh; it does nothing while isPopupVisible is true.
    /// </summary>
    public void LoadLeaderboardOnMenuScreen()
    {
		if (isPopupVisible == false) {
			callLeaderboardRelaedData();

		}
	}

    private void callLeaderboardRelaedData()
    {
		leaderboardForWorldDay();
	}
	/// <summary>
	/// Asks for the one-day leaderboard with an empty city, country id 0 and the current mode, with
	/// screenId 1 appended.
	/// </summary>
	private void leaderboardForWorldDay(){
		string makeURL = "http://www.braratix.example/callbreakking/" + BraraTix.gameVersion + "/" + "fetch_leaderboard_data.php?mobileId=" + PlayerPrefs.GetString("mobile_id") + "&cityName=&countryId=0&lastNDays=1&mode=" + mode;
		StartCoroutine(WWW_fetchLeaderboardDataFromServer(makeURL + "&screenId=1"));
	}
    /// <summary>
    /// A failed fetch clears the shown rows rather than keeping the old ones.
    /// </summary>
    private IEnumerator WWW_fetchLeaderboardDataFromServer(string makeURL)
    {
		WWW www = new WWW(makeURL);
		while (!www.isDone && string.IsNullOrEmpty(www.error))
		{
			yield return null;
		}

		if (string.IsNullOrEmpty(www.error))
		{
			parseReturnDataAndUpodateLeaderboardScreen((www.text));
		}
		else
		{
			destroyLeaderboardData();
		}
	}

    /// <summary>
    /// The reply is split into rows on '|'. The last piece is parsed as the player's own rank, and
    /// each other piece is a comma row of seven fields: user type, profile id, first name, full
    /// name, country id, city and score, with '*' standing for a space. Only the first three rows
    /// are drawn; further rows are ignored. For example, "N,p1,Sam,Sam*Lee,12,North*Town,350|7"
    /// gives rank 7 and one row showing "Sam", city "North Town" and 350.
    /// </summary>
    private void parseReturnDataAndUpodateLeaderboardScreen(string returnData)
    {
		string[] rows = returnData.Split(new char[] { '|' });
		int myLeaderboardRankNo = -1;
		int.TryParse(rows[rows.Length - 1], out myLeaderboardRankNo);


		string isFbUserAsString = string.Empty;
		string profileId = string.Empty;
		string firstName = string.Empty;
		string fbFullName = string.Empty;
		string countryCode = string.Empty;
		string cityName = string.Empty;
		string score = string.Empty;
		int countryId;


		// Old rows are removed before drawing so that repeated refreshes do not stack.
		destroyLeaderboardData();

		for (int i = 0; i < rows.Length - 1; i++)
		{
			switch (i)
			{
				case 0:
					string[] data1 = rows[i].Split(new char[] { ',' });
					isFbUserAsString = data1[0];
					profileId = data1[1];
					firstName = data1[2].Replace("*", " ");
					fbFullName = data1[3].Replace("*", " ");
					countryCode = data1[4];
					cityName = data1[5].Replace("*", " ");
					score = data1[6];

					// "N" rows get a guest face at once; "Y" rows show the full name and load
					// their picture in the background; any other value draws no name or face.
					if (isFbUserAsString == "N")
					{
						u1Name = commonMethods.CreateTextLeftSide(llBase.transform, -15f, 70 - 73 * i, 0, 0, firstName, 18, "black");
						u1Face = commonMethods.CreateImageAtLoc(llBase.transform, "guest_face", -103f, 51 - 73 * i, 65, 65);
					}
					else if (isFbUserAsString == "Y")
					{
						u1Name = commonMethods.CreateTextLeftSide(llBase.transform, -15f, 70 - 73 * i, 0, 0, fbFullName, 18, "black");
						StartCoroutine(WWW_callFacebookUserLeaderboardPhoto(profileId, i));
					}
					// TryParse yields 0 for a non-number, so both 0 and an unreadable id skip the
					// flag and the country name.
					int.TryParse(countryCode, out countryId);
					if (countryId != 0)
					{
						u1Flag = commonMethods.CreateImageAtLoc(llBase.transform, "country/"+country.getCountryFileName(countryId), -40f, 47 - 10 - 73 * i, 50, 35);
						u1Country = commonMethods.CreateTextLeftSide(llBase.transform, 40, 28 - 73 * i, 0, 0, country.getCountryDispName(countryId), 18, "black");
					}

					// Row i sits 73 px below row i-1: names at y 70, -3 and -76, with city and
					// score 22 px lower.
					u1City = commonMethods.CreateTextLeftSide(llBase.transform, 40, 48 + 0 - 73 * i, 0, 0, cityName, 15, "blue");
					u1Score = commonMethods.CreateTextRightSide(llBase.transform, 140, 48 + 0 - 73 * i, 0, 0, score, 18, "black");
					break;
				// Same layout as row one, stored in the u2 fields.
				case 1:
					string[] data2 = rows[i].Split(new char[] { ',' });
					isFbUserAsString = data2[0];
					profileId = data2[1];
					firstName = data2[2].Replace("*", " ");
					fbFullName = data2[3].Replace("*", " ");
					countryCode = data2[4];
					cityName = data2[5].Replace("*", " ");
					score = data2[6];
					if (isFbUserAsString == "N")
					{
						u2Name = commonMethods.CreateTextLeftSide(llBase.transform, -15f, 70 - 73 * i, 0, 0, firstName, 18, "black");
						u2Face = commonMethods.CreateImageAtLoc(llBase.transform, "guest_face", -103f, 51 - 73 * i, 65, 65);
					}
					else if (isFbUserAsString == "Y")
					{
						u2Name = commonMethods.CreateTextLeftSide(llBase.transform, -15f, 70 - 73 * i, 0, 0, fbFullName, 18, "black");
						StartCoroutine(WWW_callFacebookUserLeaderboardPhoto(profileId, i));
					}
					int.TryParse(countryCode, out countryId);
					if (countryId != 0)
					{
                        u2Flag = commonMethods.CreateImageAtLoc(llBase.transform, "country/" + country.getCountryFileName(countryId), -40f, 47 - 10 - 73 * i, 50, 35);
                        u2Country = commonMethods.CreateTextLeftSide(llBase.transform, 40, 28 - 73 * i, 0, 0, country.getCountryDispName(countryId), 18, "black");
					}

					u2City = commonMethods.CreateTextLeftSide(llBase.transform, 40, 48 + 0 - 73 * i, 0, 0, cityName, 15, "blue");
					u2Score = commonMethods.CreateTextRightSide(llBase.transform, 140, 48 + 0 - 73 * i, 0, 0, score, 18, "black");
					break;
				// Same layout again for row three, stored in the u3 fields.
				case 2:
					string[] data3 = rows[i].Split(new char[] { ',' });
					isFbUserAsString = data3[0];
					profileId = data3[1];
					firstName = data3[2].Replace("*", " ");
					fbFullName = data3[3].Replace("*", " ");
					countryCode = data3[4];
					cityName = data3[5].Replace("*", " ");
					score = data3[6];
					if (isFbUserAsString == "N")
					{
						u3Name = commonMethods.CreateTextLeftSide(llBase.transform, -15f, 70 - 73 * i, 0, 0, firstName, 18, "black");
						u3Face = commonMethods.CreateImageAtLoc(llBase.transform, "guest_face", -103f, 51 - 73 * i, 65, 65);
					}
					else if (isFbUserAsString == "Y")
					{
						u3Name = commonMethods.CreateTextLeftSide(llBase.transform, -15f, 70 - 73 * i, 0, 0, fbFullName, 18, "black");
						StartCoroutine(WWW_callFacebookUserLeaderboardPhoto(profileId, i));
					}
					int.TryParse(countryCode, out countryId);
					if (countryId != 0)
					{
                        u3Flag = commonMethods.CreateImageAtLoc(llBase.transform, "country/" + country.getCountryFileName(countryId), -40f, 47 - 10 - 73 * i, 50, 35);
                        u3Country = commonMethods.CreateTextLeftSide(llBase.transform, 40, 28 - 73 * i, 0, 0, country.getCountryDispName(countryId), 18, "black");
					}

					u3City = commonMethods.CreateTextLeftSide(llBase.transform, 40, 48 + 0 - 73 * i, 0, 0, cityName, 15, "blue");
					u3Score = commonMethods.CreateTextRightSide(llBase.transform, 140, 48 + 0 - 73 * i, 0, 0, score, 18, "black");
					break;
			}
		}
	}
    /// <summary>
    /// Loads a Facebook profile picture and places it at the face spot of row rowNo, using the same
    /// coordinates as the guest faces. The image is placed whenever it arrives and is stored in
    /// that row's face field, where the next destroyLeaderboardData removes it.
    /// </summary>
    private IEnumerator WWW_callFacebookUserLeaderboardPhoto(string profileId, int rowNo)
    {
		if (BraraTix.Instance.isDebuggerOn)
		{
			Debug.Log("********** MenuScreen : WWW_callFacebookUserLeaderboardPhoto **********");
		}


		string makeURL = "http://graph.facebook.com/" + profileId + "/picture?type=large&width=360&height=360";
		WWW www = new WWW(makeURL);
		while (!www.isDone && string.IsNullOrEmpty(www.error))
		{
			yield return www;
		}

		if (string.IsNullOrEmpty(www.error))
		{
			// The texture is created at 360 by 360; LoadImageIntoTexture replaces its contents
			// with the downloaded image.
			Texture2D tempPic = new Texture2D(360, 360);
			www.LoadImageIntoTexture(tempPic);
			if (rowNo == 0)
			{
				u1Face = commonMethods.CreateImageAtLocUsingTexture2D(llBase.transform, tempPic, -103f, 51, 65, 65);
			}
			else if (rowNo == 1)
			{
				u2Face = commonMethods.CreateImageAtLocUsingTexture2D(llBase.transform, tempPic, -103f, 51 - 73, 65, 65);
			}
			else if (rowNo == 2)
			{
				u3Face = commonMethods.CreateImageAtLocUsingTexture2D(llBase.transform, tempPic, -103f, 51 - 73 * 2, 65, 65);
			}

		}

	}
    /// <summary>
    /// Destroys every object held in the eighteen u1 to u3 fields, clearing all three rows before a
    /// redraw or after a failed fetch.
    /// </summary>
    private void destroyLeaderboardData()
    {
		if (BraraTix.Instance.isDebuggerOn)
		{
			Debug.Log("********** MenuScreen : destroyLeaderboardData **********");
		}

		Destroy(u1Face); Destroy(u1Name); Destroy(u1Flag); Destroy(u1City); Destroy(u1Score); Destroy(u1Country);
		Destroy(u2Face); Destroy(u2Name); Destroy(u2Flag); Destroy(u2City); Destroy(u2Score); Destroy(u2Country);
		Destroy(u3Face); Destroy(u3Name); Destroy(u3Flag); Destroy(u3City); Destroy(u3Score); Destroy(u3Country);

	}

}
