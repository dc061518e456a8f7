/*
 * Builds and runs a leaderboard screen in Unity UI. CreateLeaderboardScreenPanel lays out the
 * filter buttons, the slots for up to six rows, a player detail card and hidden popups, and
 * initiateLeaderboard then probes the server and loads the World/Today page. The region flags
 * (world, country, city) and the duration flags choose one URL builder through
 * callLeaderboardRelaedData. Each builder starts a coroutine that downloads '|'-separated rows of
 * comma-separated fields and redraws the rows for the current screenId page. Clicking a row, or
 * loading the player's own profile, fills the detail card and fetches like data. The error, name,
 * city and Facebook popups share one dimming layer and the isPopupDisplayed flag, and each
 * successful server update refreshes both the list and the profile card.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// MonoBehaviour that builds everything at runtime through CommonMethods and keeps each created
/// object in a field, so it can be destroyed and rebuilt on every refresh. Start creates the
/// helpers that every builder method uses, so Start must have run before
/// CreateLeaderboardScreenPanel is called.
/// </summary>
public class Leaderboard : MonoBehaviour
{
 
  
    /************************
	 * 
	 * DECLARATIONS
	 * 
	 * *********************/
    private const string BASE_URL = "http://www.games-server.example/callbreakking/";
    /// <summary>
    /// Factory for every image, text and button on this screen. It is created in Start, so a
    /// builder call made before Start would find this field null.
    /// </summary>
    private CommonMethods commonMethods;
    /// <summary>
    /// Root full-screen panel returned to the caller. Leaderboard rows, award halos and row
    /// separators are parented here, so their x/y values are offsets from its centre.
    /// </summary>
    private GameObject panelObject;
    /// <summary>
    /// Black layer at alpha 0.4 placed behind any open popup. Every code path that shows or hides a
    /// popup also switches this layer.
    /// </summary>
    private GameObject panelObjectForPopupBkg;
    /// <summary>
    /// Zero-sized, fully transparent container that parents all popups. It is created after the
    /// dimming layer under the same parent, so as the later sibling it is drawn above that layer.
    /// </summary>
    private GameObject panelObjectForPopup;
    /// <summary>
    /// Set in Start to the running component; the public methods such as UpdateCountry,
    /// facebookLoginCompleteAction and initiateLeaderboard can be reached through it.
    /// </summary>
    public static Leaderboard Instance { get; set; }
    /// <summary>
    /// One-based page number. Page n shows ranks (n-1)*6+1 to n*6, so page 3 shows ranks 13 to 18.
    /// Both reset methods set it back to 1, Previous clamps it at 1, and an empty response on a
    /// later page steps it back by one.
    /// </summary>
    private int screenId = 1;
    private bool isMovementOn;
    /// <summary>
    /// True while any popup is open. Only the Facebook login and logout buttons check it, so their
    /// confirmations cannot open on top of another popup.
    /// </summary>
    private bool isPopupDisplayed;
    /// <summary>
    /// Each filter has an up and a down button at the same position, both wired to the same
    /// handler. The down button is created second, so when it is active it covers the up one and
    /// marks the selected filter.
    /// </summary>
    private GameObject cityButtonUp;
    private GameObject cityButtonDown;
    private GameObject countryButtonUp;
    private GameObject countryButtonDown;
    private GameObject worldButtonUp;
    private GameObject worldButtonDown;
    private GameObject todayButtonUp;
    private GameObject todayButtonDown;
    private GameObject weekButtonUp;
    private GameObject weekButtonDown;
    private GameObject monthButtonUp;
    private GameObject monthButtonDown;
    private GameObject allTimeButtonUp;
    private GameObject allTimeButtonDown;
    /// <summary>
    /// Paging buttons; their handlers change screenId, clear the rows and run the current query
    /// again.
    /// </summary>
    private GameObject nextButton;
    private GameObject previousButton;
    /// <summary>
    /// Region flags. resetRegionButtions clears all three and each region handler then sets exactly
    /// one, so callLeaderboardRelaedData never sees two regions at once.
    /// </summary>
    private bool isWorldSelected;
    private bool isCountrySelected;
    private bool isCitySelected;
    /// <summary>
    /// Duration flags. resetDurationButtions clears the All Time, Month, Week and Today flags, and
    /// each duration handler then sets one of them.
    /// </summary>
    private bool isAllTimeSelected;
    private bool isYearSelected;
    private bool isMonthSelected;
    private bool isWeekSelected;
    private bool isTodaySelected;
    /// <summary>
    /// Error popups built hidden in CreateLeaderboardScreenPanel. Their OK buttons close them and
    /// leave the screen through OnBackClick.
    /// </summary>
    private GameObject notAbleToConnectToServer;
    private GameObject internetNotAvailable;
    /// <summary>
    /// Last built leaderboard URL, stored without the page parameter. Each builder appends
    /// &amp;screenId= when it starts the download, so the stored string never carries a page
    /// number.
    /// </summary>
    private string urlToFetchLeaderboard;
    /// <summary>
    /// Sent as &amp;mode= on every leaderboard, like and profile request made here, so every
    /// response shown on this screen is requested with this same fixed value.
    /// </summary>
    private string mode = "with3Comp";
    /// <summary>
    /// Lookup of flag file names and display names by numeric country id. It is filled in Start,
    /// before any flag is drawn.
    /// </summary>
    private Country country;
    /// <summary>
    /// Objects of leaderboard row 1; rows 2 to 6 repeat the same nine slots. The parser fills them,
    /// the row photo coroutine may later fill the Face slot, and destroyLeaderboardData removes all
    /// 54 objects before each redraw.
    /// </summary>
    private GameObject u1SlNo;
    private GameObject u1Face;
    private GameObject u1Name;
    private GameObject u1Flag;
    private GameObject u1City;
    private GameObject u1Score;
    private GameObject u1Country;
    private GameObject u1Button;
    private GameObject u1Award;
    private GameObject u2SlNo;
    private GameObject u2Face;
    private GameObject u2Name;
    private GameObject u2Flag;
    private GameObject u2City;
    private GameObject u2Score;
    private GameObject u2Country;
    private GameObject u2Button;
    private GameObject u2Award;
    private GameObject u3SlNo;
    private GameObject u3Face;
    private GameObject u3Name;
    private GameObject u3Flag;
    private GameObject u3City;
    private GameObject u3Score;
    private GameObject u3Country;
    private GameObject u3Button;
    private GameObject u3Award;
    private GameObject u4SlNo;
    private GameObject u4Face;
    private GameObject u4Name;
    private GameObject u4Flag;
    private GameObject u4City;
    private GameObject u4Score;
    private GameObject u4Country;
    private GameObject u4Button;
    private GameObject u4Award;
    private GameObject u5SlNo;
    private GameObject u5Face;
    private GameObject u5Name;
    private GameObject u5Flag;
    private GameObject u5City;
    private GameObject u5Score;
    private GameObject u5Country;
    private GameObject u5Button;
    private GameObject u5Award;
    private GameObject u6SlNo;
    private GameObject u6Face;
    private GameObject u6Name;
    private GameObject u6Flag;
    private GameObject u6City;
    private GameObject u6Score;
    private GameObject u6Country;
    private GameObject u6Button;
    private GameObject u6Award;
    /// <summary>
    /// Green card on the right that parents every person* widget, so the detail positions are
    /// offsets from its centre at (260, -54).
    /// </summary>
    private GameObject descPlayer;
    /// <summary>
    /// Detail card widgets. destroyPersonDetailData removes all of them, and updatePersonDetail
    /// recreates them for whichever player is shown.
    /// </summary>
    private GameObject personFace;
    private GameObject personName;
    private GameObject personFlag;
    private GameObject personRankText;
    private GameObject personRank;
    private GameObject personLikes;
    private GameObject personStrength;
    private GameObject personScore;
    private GameObject personCity;
    private GameObject personCountry;
    private GameObject personFlagBkg;
    private GameObject personLiked;
    private GameObject personLikedText;
    private GameObject personAward;
    private GameObject personAwardShadow;
    /// <summary>
    /// Whether the local player has liked the person shown on the card. destroyPersonDetailData
    /// clears it; a 'Y' from like_get_all or a successful like_add sets it; a successful
    /// like_remove clears it. OnLikeClicked reads it to choose between adding and removing a like.
    /// </summary>
    private bool iLiked;
    /// <summary>
    /// Alpha 0.01 for the row click buttons, so each one covers its 400x66 row and takes taps while
    /// staying almost invisible.
    /// </summary>
    private float buttonTransparency;
    /// <summary>
    /// While true, OnGUI draws a text field bound to cityNameDisplay. The city popup's open and
    /// close handlers switch this flag together with cityInputObject.
    /// </summary>
    private bool enterCityName;
    /// <summary>
    /// Text of the city field. It starts as the 'Tap_to_enter' prompt, which OnGUI clears on the
    /// first mouse event, and ChangeCityName prefills it from the saved city.
    /// </summary>
    private string cityNameDisplay;
    private GameObject cityInputObject;
    /// <summary>
    /// Same flag and text pair for the name entry field, starting with the 'Tap_to_enter_name'
    /// prompt.
    /// </summary>
    private bool enterUserName;
    private string userNameDisplay;
    private GameObject nameInputObject;
    /// <summary>
    /// Strip under the title that holds yourCoinsByDuration. WWW_fetchLeaderboardDataForMe destroys
    /// that text and recreates it with the player's coins for the chosen duration.
    /// </summary>
    private GameObject yourScoreGO;
    private GameObject yourCoinsByDuration;
    private GameObject facebookLoginConfirmObject;
    private GameObject facebookLogoutConfirmObject;
    /// <summary>
    /// Login and logout buttons share the spot (320, 174) and exactly one is active. Login
    /// completion, the logout confirmation and retainPreviouslyEnteredFacebookLoginDetails switch
    /// them.
    /// </summary>
    private GameObject fLogin;
    private GameObject fLogout;
    /************************
	 * 
	 * DECLARATIONS END
	 * 
	 * *********************/
 
 	/************************
	 * 
	 * INITIALIZATIONS
	 * 
	 * *********************/
    void Start()
    {
        // Start runs once when the component is enabled. commonMethods and country must exist
        // before CreateLeaderboardScreenPanel runs, because that method uses both straight away.
        Instance = this;

        commonMethods = new CommonMethods();

        country = new Country();
        // Must run before any getCountryFileName call, such as the flag for id 90 drawn on the
        // detail card in CreateLeaderboardScreenPanel.
        country.FillAllCountries();

        iLiked = false;
        enterCityName = false;
        // OnGUI compares the fields against these exact prompt strings to clear them on the first
        // tap, so a change here needs the same change in OnGUI.
        cityNameDisplay = "Tap_to_enter";
        buttonTransparency = 0.01f;
        enterUserName = false;
        userNameDisplay = "Tap_to_enter_name";
    }
    /************************
	 * 
	 * INITIALIZATIONS END
	 * 
	 * *********************/
 
 
	 
	 
	 /************************
	 * 
	 * OVERRIDDEN
	 * 
	 * *********************/
    void FixedUpdate()
    {
        // Unity reports the Android back button as KeyCode.Escape. It only navigates while
        // BraraTix marks this panel visible, so the same key is ignored when another screen is
        // showing.
        if (BraraTix.Instance.isLeaderboardScreenPanelVisible && (Input.GetKeyUp(KeyCode.Escape)))
        {
            OnMobileBackClicked();
        }
    }
	/************************
	 * 
	 * OVERRIDDEN END
	 * 
	 * *********************/
 
 
 
 
 
 	/************************
	 * 
	 * SCREEN
	 * 
	 * *********************/
    public GameObject CreateLeaderboardScreenPanel(Transform parent)
    {
        Debugger.Log(string.Empty);
        // Full-screen white root. Every later panel-level object is parented to it, so the caller
        // decides where the whole screen lives by the parent it passes in.
        panelObject = commonMethods.CreateImageFullScreen(parent, "white_patch", 100);

        // The dimming layer and the popup container are siblings of panelObject under parent, not
        // its children. They are created after it, so they can cover the whole screen above it.
        panelObjectForPopupBkg = commonMethods.CreateImageFullScreenWithTransparency(parent, "black_patch", 100, 0.4f);
        panelObjectForPopupBkg.SetActive(false);

        // Zero size and zero alpha, so the container draws nothing itself; only the popups
        // parented to it appear.
        panelObjectForPopup = commonMethods.CreateImageAtLocWithTransparency(parent, "white_patch", 0, 0, 0, 0, 0);
        
        // Two faint full-screen backgrounds, at alpha 0.1 and 0.2, layered over the white base.
        commonMethods.CreateImageFullScreenWithTransparency(panelObject.transform, "background1", 100, 0.1f);
        commonMethods.CreateImageFullScreenWithTransparency(panelObject.transform, "background2", 100, 0.2f);

        /*************
         * 
         * REGION AND DURATION BUTTONS
         * 
         * ************/

        commonMethods.setFontName("Calibri");
        // Two green patches, the first 2 units larger, form the outlined column behind the filter
        // buttons at x -342. The same outer/inner pairing, with an orange patch 2 units larger,
        // gives the title, coin strip and detail card their borders.
        commonMethods.CreateImageAtLoc(panelObject.transform, "green_patch", -342, 0, 113, 446);
        commonMethods.CreateImageAtLoc(panelObject.transform, "green_patch", -342, 0, 111, 444);

        // Filter column from top to bottom: Back at y 198; City, Country and World at 153, 108 and
        // 63 (45 apart); a thin divider at 38; Today, Week, Month and All Time at 13, -30, -73 and
        // -116 (43 apart); then Previous at -159 and Next at -202.
        GameObject buttonBack = commonMethods.CreateButtonWithImage(panelObject.transform, "button_back", -342, 198, 100, 40, OnBackClick);

        cityButtonUp = commonMethods.CreateButtonWithImage(panelObject.transform, "button_city", -342, 153, 100, 40, OnCityClick);
        cityButtonDown = commonMethods.CreateButtonWithImage(panelObject.transform, "button_city_down", -342, 153, 100, 40, OnCityClick);
        countryButtonUp = commonMethods.CreateButtonWithImage(panelObject.transform, "button_country", -342, 108, 100, 40, OnCountryClick);
        countryButtonDown = commonMethods.CreateButtonWithImage(panelObject.transform, "button_country_down", -342, 108, 100, 40, OnCountryClick);
        worldButtonUp = commonMethods.CreateButtonWithImage(panelObject.transform, "button_world", -342, 63, 100, 40, OnWorldClick);
        worldButtonDown = commonMethods.CreateButtonWithImage(panelObject.transform, "button_world_down", -342, 63, 100, 40, OnWorldClick);
        
        commonMethods.CreateImageAtLoc(panelObject.transform, "lb_button3", -342, 38, 100, 2);

        todayButtonUp = commonMethods.CreateButtonWithImage(panelObject.transform, "button_today", -342, 13, 100, 40, OnTodayClick);
        todayButtonDown = commonMethods.CreateButtonWithImage(panelObject.transform, "button_today_down", -342, 13, 100, 40, OnTodayClick);
        weekButtonUp = commonMethods.CreateButtonWithImage(panelObject.transform, "button_week", -342, -30, 100, 40, OnWeekClick);
        weekButtonDown = commonMethods.CreateButtonWithImage(panelObject.transform, "button_week_down", -342, -30, 100, 40, OnWeekClick);
        monthButtonUp = commonMethods.CreateButtonWithImage(panelObject.transform, "button_month", -342, -73, 100, 40, OnMonthClick);
        monthButtonDown = commonMethods.CreateButtonWithImage(panelObject.transform, "button_month_down", -342, -73, 100, 40, OnMonthClick);
        allTimeButtonUp = commonMethods.CreateButtonWithImage(panelObject.transform, "button_all_time", -342, -116, 100, 40, OnAllTimeClick);
        allTimeButtonDown = commonMethods.CreateButtonWithImage(panelObject.transform, "button_all_time_down", -342, -116, 100, 40, OnAllTimeClick);

        previousButton = commonMethods.CreateButtonWithImage(panelObject.transform, "button_previous", -342, -159, 100, 40, OnPreviousClick);
        nextButton = commonMethods.CreateButtonWithImage(panelObject.transform, "button_next", -342, -202, 100, 40, OnNextClick);
        /*************
         * 
         * REGION AND DURATION BUTTONS END
         * 
         * ************/
        
        /*************
         * 
         * LEADERBOARD ROW SEPARATORS
         * 
         * ************/
        commonMethods.CreateImageAtLoc(panelObject.transform, "lb_button3", -80, -147, 400, 1);
        // Separators sit halfway between row centres. Rows are centred at y = 182 - 73*i, so rows
        // 0 and 1 at 182 and 109 give 145.5, drawn at 145. These five lines divide the six rows.
        commonMethods.CreateImageAtLoc(panelObject.transform, "lb_button3", -80, -74, 400, 1);
        commonMethods.CreateImageAtLoc(panelObject.transform, "lb_button3", -80, -1, 400, 1);
        commonMethods.CreateImageAtLoc(panelObject.transform, "lb_button3", -80, 72, 400, 1);
        commonMethods.CreateImageAtLoc(panelObject.transform, "lb_button3", -80, 145, 400, 1);
        /*************
         * 
         * LEADERBOARD ROW SEPARATORS END
         * 
         * ************/
        
        
        /******************
		 * 
		 * TITLES
		 * 
		 * ****************/
        String titleText = "Play with Computers";
        // Title block. The title text is drawn twice, black offset by (2, 2) and then white on
        // top, which gives a drop shadow.
        commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", 260, 187, 276, 70);
        GameObject gameTitle = commonMethods.CreateImageAtLoc(panelObject.transform, "green_patch", 260, 187, 274, 68);
        commonMethods.CreateText(gameTitle.transform, 2, 21, 0, 0, titleText, 27, "black");
        commonMethods.CreateText(gameTitle.transform, 0, 19, 0, 0, titleText, 27, "white");
        // Nearly invisible 250x30 button over the title; tapping the title also leaves the screen
        // through OnBackClick.
        commonMethods.CreateButtonWithImageHavingTransparency(gameTitle.transform, "black_patch", 0, 20, 250, 30, OnBackClick, 0.001f);

        // Login button whose label and logo are child buttons that all call OnFBLogin, so a tap
        // anywhere on the group opens the same confirmation.
        fLogin = commonMethods.CreateButtonWithImage(panelObject.transform, "lb_button6", 320, 174, 100, 35, OnFBLogin);
        commonMethods.CreateButtonWithText(fLogin.transform, 10, 0, 60, 35, "Login", 20, "white", OnFBLogin);
        commonMethods.CreateButtonWithImage(fLogin.transform, "flogo-HexRBG-Wht-144", -32, 0, 20, 20, OnFBLogin);

        // Logout button built the same way at the same spot, then hidden, so that only one of the
        // pair shows.
        fLogout = commonMethods.CreateButtonWithImage(panelObject.transform, "lb_button6", 320, 174, 100, 35, OnFBLogout);
        commonMethods.CreateButtonWithText(fLogout.transform, 14, 0, 0, 0, "Logout", 20, "white", OnFBLogout);
        commonMethods.CreateButtonWithImage(fLogout.transform, "flogo-HexRBG-Wht-144", -32, 0, 20, 20, OnFBLogout);
        fLogout.SetActive(false);

        // My Profile reloads the local player's own data into the detail card through myProfile.
        GameObject myScoreTitle = commonMethods.CreateButtonWithImage(panelObject.transform, "lb_button2", 200, 174, 100, 35, myProfile);
        commonMethods.CreateText(myScoreTitle.transform, 0, 0, 0, 0, "My Profile", 20, "white");

        commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", 260, 132, 276, 30);
        yourScoreGO = commonMethods.CreateImageAtLoc(panelObject.transform, "green_patch", 260, 132, 274, 28);
        // Initial Today label. WWW_fetchLeaderboardDataForMe later destroys and recreates this
        // text with the fetched value.
        yourCoinsByDuration = commonMethods.CreateText(yourScoreGO.transform, 0, 0, 0, 0, "Your Coins (Today): ", 16, "white");
        /******************
		 * 
		 * TITLES END
		 * 
		 * ****************/
        
        
         /******************
		 * 
		 * USER DETAIL
		 * 
		 * ****************/
        commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", 260, -54, 276, 332);
        // The detail widgets below are first filled with the saved guest name and coin total.
        // destroyPersonDetailData at the end of this method removes every one held in a field, so
        // only the frame and the unnamed labels stay until the profile response arrives.
        descPlayer = commonMethods.CreateImageAtLoc(panelObject.transform, "green_patch", 260, -54, 274, 330);
        commonMethods.CreateImageAtLoc(descPlayer.transform, "orange_patch", 0, 85, 102, 102);

        personName = commonMethods.CreateTextLeftSide(descPlayer.transform, -70, 150, 0, 0, PlayerPrefs.GetString("guest_name"), 21, "white");
        personFace = commonMethods.CreateImageAtLoc(descPlayer.transform, "guest_face", 0, 85, 100, 100);

        commonMethods.CreateTextLeftSide(descPlayer.transform, -70, 15, 0, 0, "Coins Earned:", 20, "black");
        personScore = commonMethods.CreateTextLeftSide(descPlayer.transform, 45, 15, 0, 0, ScoreBoardDBVsComputer.getTotalCoinsVsComputer().ToString(), 20, "white");

        commonMethods.CreateTextLeftSide(descPlayer.transform, -70, -10, 0, 0, "Player's Strength:", 20, "black");
        personStrength = commonMethods.CreateTextLeftSide(descPlayer.transform, 77, -10, 0, 0, "3.4 out of 5", 20, "white");

        // personRankText is kept in a field, unlike the other labels, because updatePersonDetail
        // rewrites it with the active region and duration.
        personRankText = commonMethods.CreateTextLeftSide(descPlayer.transform, -70, -35, 0, 0, "Rank (Country, All Time):", 20, "black");
        personRank = commonMethods.CreateTextLeftSide(descPlayer.transform, 135, -35, 0, 0, "54", 20, "white");

        commonMethods.CreateTextLeftSide(descPlayer.transform, -70, -60, 0, 0, "Likes:", 20, "black");
        personLikes = commonMethods.CreateTextLeftSide(descPlayer.transform, -20, -60, 0, 0, "27", 20, "white");

        commonMethods.CreateTextLeftSide(descPlayer.transform, -70, -85, 0, 0, "City:", 20, "black");
        personCity = commonMethods.CreateTextLeftSide(descPlayer.transform, -25, -85, 0, 0, "Bangalore", 20, "white");

        // Flag drawn on an orange patch 2 units larger on each axis, which forms its border.
        // updatePersonDetail rebuilds this pair only when the shown player has a non-zero country
        // id.
        personFlagBkg = commonMethods.CreateImageAtLoc(descPlayer.transform, "orange_patch", -95, -120, 52, 37);
        personFlag = commonMethods.CreateImageAtLoc(descPlayer.transform, "country/" + country.getCountryFileName(90), -95, -120, 50, 35);
        personCountry = commonMethods.CreateTextLeftSide(descPlayer.transform, -15, -110, 0, 0, "India", 20, "white");

        // Like icon and '(Liked)' note. Once like data loads, WWW_likeGetAll replaces the icon
        // with a clickable button.
        personLiked = commonMethods.CreateImageAtLoc(descPlayer.transform, "like", 0, -140, 35, 35);
        personLikedText = commonMethods.CreateTextLeftSide(descPlayer.transform, 80, -150, 0, 0, "(Liked)", 14, "blue");

        personAward = commonMethods.CreateImageAtLoc(descPlayer.transform, "award_player_level", 95, 80, 45, 67);
        /******************
	 	 * 
		 * USER DETAIL END
		 * 
		 * ****************/
        
        /******************
		 * 
		 * POPUP 'CANNOT CONNECT TO SERVER'
		 * 
		 * ****************/
        notAbleToConnectToServer = commonMethods.CreateImageAtLocWithRotation(panelObjectForPopup.transform, "popup1", 0, 0, 450, 225, 180);
        // Each popup is a 450x225 frame with a 440x215 panel inside, with its text above the
        // centre and its buttons lower down. It is built hidden, and its display or click handler
        // shows it together with the dimming layer.
        commonMethods.CreateImageAtLoc(notAbleToConnectToServer.transform, "popup1", 0, 0, 440, 215);
        commonMethods.CreateText(notAbleToConnectToServer.transform, 0, -20, 0, 0, "Server Not Reachable", 32, "black");
        // OK closes the popup and leaves the screen, since the list cannot load without the
        // server.
        commonMethods.CreateButton(notAbleToConnectToServer.transform, 0, 70, 120, 40, "Ok", 25, serverNotReachableOkClick);
        notAbleToConnectToServer.SetActive(false);
        /******************
		 * 
		 * POPUP 'CANNOT CONNECT TO SERVER' END
		 * 
		 * ****************/
        
        /******************
		 * 
		 * POPUP 'INTERNET NOT AVAILABLE'
		 * 
		 * ****************/
        internetNotAvailable = commonMethods.CreateImageAtLocWithRotation(panelObjectForPopup.transform, "popup1", 0, 0, 450, 225, 180);
        // Shown instead of the server popup when a request fails and the device reports no network
        // at all.
        commonMethods.CreateImageAtLoc(internetNotAvailable.transform, "popup1", 0, 0, 440, 215);
        commonMethods.CreateText(internetNotAvailable.transform, 0, -20, 0, 0, "Internet Not Available", 32, "black");
        commonMethods.CreateButton(internetNotAvailable.transform, 0, 70, 120, 40, "Ok", 25, internetNotAvailableOkClick);
        internetNotAvailable.SetActive(false);
        /******************
		 * 
		 * POPUP 'INTERNET NOT AVAILABLE' END
		 * 
		 * ****************/
        
        /******************
		 * 
		 * POPUP 'INPUT CITY NAME'
		 * 
		 * ****************/
        cityInputObject = commonMethods.CreateImageAtLocWithRotation(panelObjectForPopup.transform, "popup1", 0, 0, 450, 225, 180);
        // Holds only the title and the buttons. The text field itself is drawn by OnGUI, centred
        // on the screen, while enterCityName is true.
        commonMethods.CreateImageAtLoc(cityInputObject.transform, "popup1", 0, 0, 440, 215);

        commonMethods.CreateText(cityInputObject.transform, 0, -70, 0, 0, "Enter Your City Name", 32, "black");
        commonMethods.CreateButton(cityInputObject.transform, -70, 80, 100, 40, "Cancel", 20, OnEnterCityNameCancel);
        commonMethods.CreateButton(cityInputObject.transform, 70, 80, 100, 40, "Ok", 20, OnEnterCityNameOk);
        cityInputObject.SetActive(false);
        /******************
		 * 
		 * POPUP 'INPUT CITY NAME' END
		 * 
		 * ****************/
        
        /******************
		 * 
		 * POPUP 'INPUT USER NAME'
		 * 
		 * ****************/
        nameInputObject = commonMethods.CreateImageAtLocWithRotation(panelObjectForPopup.transform, "popup1", 0, 0, 450, 225, 180);
        // Same layout for the name; its field is drawn by OnGUI while enterUserName is true.
        commonMethods.CreateImageAtLoc(nameInputObject.transform, "popup1", 0, 0, 440, 215);


        commonMethods.CreateText(nameInputObject.transform, 0, -70, 0, 0, "Enter Your Name", 32, "black");
        commonMethods.CreateButton(nameInputObject.transform, -70, 80, 100, 40, "Cancel", 20, OnEnterNameCancel);
        commonMethods.CreateButton(nameInputObject.transform, 70, 80, 100, 40, "Ok", 20, OnEnterNameOk);
        nameInputObject.SetActive(false);
        /******************
		 * 
		 * POPUP 'INPUT USER NAME' END
		 * 
		 * ****************/
        
        /******************
		 * 
		 * POPUP 'FB LOGIN'
		 * 
		 * ****************/
        facebookLoginConfirmObject = commonMethods.CreateImageAtLocWithRotation(panelObjectForPopup.transform, "popup1", 0, 0, 450, 225, 180);
        // Confirmation shown before FBManager.Instance.Login is called; Cancel only closes it.
        commonMethods.CreateImageAtLoc(facebookLoginConfirmObject.transform, "popup1", 0, 0, 440, 215);


        commonMethods.CreateText(facebookLoginConfirmObject.transform, 0, -70, 0, 0, "Login with Facebook?", 32, "blue");
        commonMethods.CreateText(facebookLoginConfirmObject.transform, 0, 0, 0, 0, "Game does not post anything on your Facebook", 20, "black");
        commonMethods.CreateButton(facebookLoginConfirmObject.transform, -70, 80, 100, 40, "Cancel", 20, OnFBLoginCancel);
        commonMethods.CreateButton(facebookLoginConfirmObject.transform, 70, 80, 100, 40, "Ok", 20, OnFBLoginOk);
        facebookLoginConfirmObject.SetActive(false);
        /******************
		 * 
		 * POPUP 'FB LOGIN' END
		 * 
		 * ****************/
        
        
        
        /******************
		 * 
		 * POPUP 'FB LOGOUT'
		 * 
		 * ****************/
        facebookLogoutConfirmObject = commonMethods.CreateImageAtLocWithRotation(panelObjectForPopup.transform, "popup1", 0, 0, 450, 225, 180);
        // OK changes the local login state at once and then tells the server; Cancel only closes
        // the popup.
        commonMethods.CreateImageAtLoc(facebookLogoutConfirmObject.transform, "popup1", 0, 0, 440, 215);


        commonMethods.CreateText(facebookLogoutConfirmObject.transform, 0, -40, 0, 0, "Are you sure, you want to Logout?", 28, "blue");
        commonMethods.CreateButton(facebookLogoutConfirmObject.transform, -70, 40, 100, 40, "Cancel", 20, OnFBLogoutCancel);
        commonMethods.CreateButton(facebookLogoutConfirmObject.transform, 70, 40, 100, 40, "Ok", 20, OnFBLogoutOk);
        facebookLogoutConfirmObject.SetActive(false);
        /******************
		 * 
		 * POPUP 'FB LOGOUT' END
		 * 
		 * ****************/
        
        commonMethods.CreateImageAtLoc(panelObject.transform, "green_patch", 0, 298, 900, 150);
        // Green bands of 900x150 centred at y 298 and -298 cover y 223 to 373 and -373 to -223.
        // They lie outside the row area, which spans about y 215 down to -216.
        commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "green_patch", 0, -298, 900, 150, 180);
        
        // Clears the startup detail widgets, then requests the player's profile, which fills the
        // card asynchronously. The panel is returned before that response arrives.
        destroyPersonDetailData();
        myProfile();
        
        return panelObject;
    }

    /************************
	 * 
	 * SCREEN END
	 * 
	 * *********************/
 
 
 
  	/************************
	 * 
	 * CALLS AND SHOW
	 * 
	 * *********************/
    public void initiateLeaderboard()
    {
        Debugger.Log(string.Empty);

        // Both resets clear the highlights and set screenId to 1. The list appears only if the
        // reachability probe below returns 'UP'; otherwise a popup appears.
        resetRegionButtions();
        resetDurationButtions();
        checkIfServerIsReachable();
    }

    /// <summary>
    /// Shows all three region buttons in their up state and clears the region flags; callers then
    /// activate one down button and set its flag. Resetting screenId here means any change of
    /// region starts again from page 1.
    /// </summary>
    private void resetRegionButtions()
    {
        Debugger.Log(string.Empty);

        cityButtonUp.SetActive(true);
        cityButtonDown.SetActive(false);
        countryButtonUp.SetActive(true);
        countryButtonDown.SetActive(false);
        worldButtonUp.SetActive(true);
        worldButtonDown.SetActive(false);

        isWorldSelected = false;
        isCountrySelected = false;
        isCitySelected = false;

        screenId = 1;
    }

    /// <summary>
    /// Duration counterpart of resetRegionButtions. It also puts screenId back to 1, so a change of
    /// duration restarts at page 1.
    /// </summary>
    private void resetDurationButtions()
    {
        Debugger.Log(string.Empty);

        todayButtonUp.SetActive(true);
        todayButtonDown.SetActive(false);
        weekButtonUp.SetActive(true);
        weekButtonDown.SetActive(false);
        monthButtonUp.SetActive(true);
        monthButtonDown.SetActive(false);
        allTimeButtonUp.SetActive(true);
        allTimeButtonDown.SetActive(false);

        isAllTimeSelected = false;
        isMonthSelected = false;
        isWeekSelected = false;
        isTodaySelected = false;

        screenId = 1;
    }

    /// <summary>
    /// Starts the probe coroutine and returns at once; the outcome is handled inside the coroutine
    /// a few frames later.
    /// </summary>
    public void checkIfServerIsReachable()
    {
        Debugger.Log(string.Empty);

        StartCoroutine(WWW_checkIfServerIsReachable());
    }

    /// <summary>
    /// Sends a plain GET whose body must be exactly 'UP' to load the default page; any other body
    /// shows the server popup. On a transport error it shows the internet popup if the device has
    /// no network, and the server popup otherwise.
    /// </summary>
    private IEnumerator WWW_checkIfServerIsReachable()
    {
        string makeURL = BASE_URL + "Common/check_if_server_is_reachable.php";

        Debugger.Log("makeURL - " + makeURL);

        WWW www = new WWW(makeURL);

        // Yields one frame at a time until the download finishes or reports an error, so an error
        // ends the wait early. Every WWW coroutine in this class waits in this way.
        while ((!www.isDone) && (string.IsNullOrEmpty(www.error)))
        {
            yield return null;
        }

        if (string.IsNullOrEmpty(www.error))
        {
            Debugger.Log("www.text - " + www.text);

            // Equals is an exact comparison, so a body with trailing whitespace or a newline after
            // 'UP' takes the server popup path.
            if (www.text.Equals("UP"))
            {
                showDefaultLeaderboardPage();
            }
            else
            {
                displayServerNotReachableMsg();
            }
        }
        else
        {
            // The request failed in transport. Application.internetReachability separates having
            // no network from trouble reaching the server.
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                displayInternetNotAvailableMsg();
            }
            else
            {
                displayServerNotReachableMsg();
            }
        }
    }

    /// <summary>
    /// Shows the server popup over the dimming layer and marks a popup as open; the popup's OK then
    /// returns to the menu.
    /// </summary>
    private void displayServerNotReachableMsg()
    {
        Debugger.Log(string.Empty);

        panelObjectForPopupBkg.SetActive(true);
        notAbleToConnectToServer.SetActive(true);
        isPopupDisplayed = true;
    }

    private void displayInternetNotAvailableMsg()
    {
        Debugger.Log(string.Empty);

        panelObjectForPopupBkg.SetActive(true);
        internetNotAvailable.SetActive(true);
        isPopupDisplayed = true;
    }

    /// <summary>
    /// Closes the popup first and then leaves the screen, so the flag and the layers are already
    /// cleared if the screen is opened again.
    /// </summary>
    private void serverNotReachableOkClick()
    {
        Debugger.Log(string.Empty);

        panelObjectForPopupBkg.SetActive(false);
        notAbleToConnectToServer.SetActive(false);
        isPopupDisplayed = false;

        OnBackClick();
    }

    private void internetNotAvailableOkClick()
    {
        Debugger.Log(string.Empty);

        panelObjectForPopupBkg.SetActive(false);
        internetNotAvailable.SetActive(false);
        isPopupDisplayed = false;

        OnBackClick();
    }

    /// <summary>
    /// Default page after a successful probe: World plus Today. Both resets clear all flags first,
    /// so the two down buttons set here are the only highlighted ones.
    /// </summary>
    private void showDefaultLeaderboardPage()
    {
        Debugger.Log(string.Empty);

        resetRegionButtions();
        resetDurationButtions();

        worldButtonDown.SetActive(true);
        isWorldSelected = true;

        todayButtonDown.SetActive(true);
        isTodaySelected = true;

        // Loads the World/Today list and, separately, the player's own Today coins for the title
        // strip; the two downloads run at the same time.
        callLeaderboardRelaedData();

        StartCoroutine(WWW_fetchLeaderboardDataForMe(1, "Today")); // 1 day for today

        // If a previous session saved a Facebook login, this brings back the logout button and
        // reloads the profile.
        retainPreviouslyEnteredFacebookLoginDetails();
    }

    /// <summary>
    /// Chooses one URL builder from the region and duration flags. World is tested before Country
    /// and Country before City, but the handlers leave at most one region set. If no region or no
    /// duration flag is set, no branch matches and nothing is fetched.
    /// </summary>
    private void callLeaderboardRelaedData()
    {
        Debugger.Log(string.Empty);

        //////////////* WORLD *////////////
        if (isWorldSelected && isAllTimeSelected)
        {
            leaderboardForWorldAllTime();
        }
        else if (isWorldSelected && isYearSelected)
        {
            leaderboardForWorldYear();
        }
        else if (isWorldSelected && isMonthSelected)
        {
            leaderboardForWorldMonth();
        }
        else if (isWorldSelected && isWeekSelected)
        {
            leaderboardForWorldWeek();
        }
        else if (isWorldSelected && isTodaySelected)
        {
            leaderboardForWorldDay();
        }
        //////////////* WORLD *////////////
        
        
        //////////////* COUNTRY *////////////
        else if (isCountrySelected && isAllTimeSelected)
        {
            leaderboardForCountryAllTime();
        }
        else if (isCountrySelected && isYearSelected)
        {
            leaderboardForCountryYear();
        }
        else if (isCountrySelected && isMonthSelected)
        {
            leaderboardForCountryMonth();
        }
        else if (isCountrySelected && isWeekSelected)
        {
            leaderboardForCountryWeek();
        }
        else if (isCountrySelected && isTodaySelected)
        {
            leaderboardForCountryDay();
        }
        //////////////* COUNTRY *////////////
        
        
        //////////////* CITY *////////////
        else if (isCitySelected && isAllTimeSelected)
        {
            leaderboardForCityAllTime();
        }
        else if (isCitySelected && isYearSelected)
        {
            leaderboardForCityYear();
        }
        else if (isCitySelected && isMonthSelected)
        {
            leaderboardForCityMonth();
        }
        else if (isCitySelected && isWeekSelected)
        {
            leaderboardForCityWeek();
        }
        else if (isCitySelected && isTodaySelected)
        {
            leaderboardForCityDay();
        }
        //////////////* CITY *////////////
    }

	/************************
	 * 
	 * CALLS AND SHOW END
	 * 
	 * *********************/
 
 
 	 /************************
	 * 
	 * WWW WORLD
	 * 
	 * *********************/
    private void leaderboardForWorldAllTime()
    {
        Debugger.Log(string.Empty);

        // World scope sends an empty cityName and countryId=0. lastNDays sets the time window:
        // 3000 for All Time here, then 30 for Month, 7 for Week and 1 for Today in the builders
        // below.
        urlToFetchLeaderboard = BASE_URL + BraraTix.gameVersion + "/fetch_leaderboard_data.php?mobileId=" + PlayerPrefs.GetString("mobile_id") + "&cityName=&countryId=0&lastNDays=3000" + "&mode=" + mode;

        // The page number is added at call time, so Next and Previous can run the same builder
        // again after changing screenId.
        StartCoroutine(WWW_fetchLeaderboardDataFromServer(urlToFetchLeaderboard + "&screenId=" + screenId));
    }

    private void leaderboardForWorldYear()
    {
        Debugger.Log(string.Empty);

        urlToFetchLeaderboard = BASE_URL + BraraTix.gameVersion + "/fetch_leaderboard_data.php?mobileId=" + PlayerPrefs.GetString("mobile_id") + "&cityName=&countryId=0&lastNDays=365" + "&mode=" + mode;

        StartCoroutine(WWW_fetchLeaderboardDataFromServer(urlToFetchLeaderboard + "&screenId=" + screenId));
    }

    private void leaderboardForWorldMonth()
    {
        Debugger.Log(string.Empty);

        urlToFetchLeaderboard = BASE_URL + BraraTix.gameVersion + "/fetch_leaderboard_data.php?mobileId=" + PlayerPrefs.GetString("mobile_id") + "&cityName=&countryId=0&lastNDays=30" + "&mode=" + mode;

        StartCoroutine(WWW_fetchLeaderboardDataFromServer(urlToFetchLeaderboard + "&screenId=" + screenId));
    }

    private void leaderboardForWorldWeek()
    {
        Debugger.Log(string.Empty);

        urlToFetchLeaderboard = BASE_URL + BraraTix.gameVersion + "/fetch_leaderboard_data.php?mobileId=" + PlayerPrefs.GetString("mobile_id") + "&cityName=&countryId=0&lastNDays=7" + "&mode=" + mode;

        StartCoroutine(WWW_fetchLeaderboardDataFromServer(urlToFetchLeaderboard + "&screenId=" + screenId));
    }

    private void leaderboardForWorldDay()
    {
        Debugger.Log(string.Empty);

        urlToFetchLeaderboard = BASE_URL + BraraTix.gameVersion + "/fetch_leaderboard_data.php?mobileId=" + PlayerPrefs.GetString("mobile_id") + "&cityName=&countryId=0&lastNDays=1" + "&mode=" + mode;

        StartCoroutine(WWW_fetchLeaderboardDataFromServer(urlToFetchLeaderboard + "&screenId=" + screenId));
    }

	/************************
	 * 
	 * WWW WORLD END
	 * 
	 * *********************/
 
 
 	 /************************
	 * 
	 * WWW COUNTRY
	 * 
	 * *********************/
    private void leaderboardForCountryAllTime()
    {
        Debugger.Log(string.Empty);

        // Country scope sends the saved country_id with an empty city. OnCountryClick only reaches
        // this path when that id is non-zero.
        urlToFetchLeaderboard = BASE_URL + BraraTix.gameVersion + "/fetch_leaderboard_data.php?mobileId=" + PlayerPrefs.GetString("mobile_id") + "&cityName=&countryId=" + PlayerPrefs.GetInt("country_id") + "&lastNDays=3000" + "&mode=" + mode;

        StartCoroutine(WWW_fetchLeaderboardDataFromServer(urlToFetchLeaderboard + "&screenId=" + screenId));
    }

    private void leaderboardForCountryYear()
    {
        Debugger.Log(string.Empty);

        urlToFetchLeaderboard = BASE_URL + BraraTix.gameVersion + "/fetch_leaderboard_data.php?mobileId=" + PlayerPrefs.GetString("mobile_id") + "&cityName=&countryId=" + PlayerPrefs.GetInt("country_id") + "&lastNDays=365" + "&mode=" + mode;

        StartCoroutine(WWW_fetchLeaderboardDataFromServer(urlToFetchLeaderboard + "&screenId=" + screenId));
    }

    private void leaderboardForCountryMonth()
    {
        Debugger.Log(string.Empty);

        urlToFetchLeaderboard = BASE_URL + BraraTix.gameVersion + "/fetch_leaderboard_data.php?mobileId=" + PlayerPrefs.GetString("mobile_id") + "&cityName=&countryId=" + PlayerPrefs.GetInt("country_id") + "&lastNDays=30" + "&mode=" + mode;

        StartCoroutine(WWW_fetchLeaderboardDataFromServer(urlToFetchLeaderboard + "&screenId=" + screenId));
    }

    private void leaderboardForCountryWeek()
    {
        Debugger.Log(string.Empty);

        urlToFetchLeaderboard = BASE_URL + BraraTix.gameVersion + "/fetch_leaderboard_data.php?mobileId=" + PlayerPrefs.GetString("mobile_id") + "&cityName=&countryId=" + PlayerPrefs.GetInt("country_id") + "&lastNDays=7" + "&mode=" + mode;

        StartCoroutine(WWW_fetchLeaderboardDataFromServer(urlToFetchLeaderboard + "&screenId=" + screenId));
    }

    private void leaderboardForCountryDay()
    {
        Debugger.Log(string.Empty);

        urlToFetchLeaderboard = BASE_URL + BraraTix.gameVersion + "/fetch_leaderboard_data.php?mobileId=" + PlayerPrefs.GetString("mobile_id") + "&cityName=&countryId=" + PlayerPrefs.GetInt("country_id") + "&lastNDays=1" + "&mode=" + mode;

        StartCoroutine(WWW_fetchLeaderboardDataFromServer(urlToFetchLeaderboard + "&screenId=" + screenId));
    }
	/************************
	 * 
	 * WWW COUNTRY END
	 * 
	 * *********************/
 
  	 /************************
	 * 
	 * WWW CITY
	 * 
	 * *********************/
    private void leaderboardForCityAllTime()
    {
        Debugger.Log(string.Empty);

        // Spaces in the saved city become '*' for the query string, the same encoding the rows use
        // and the parser reverses, so 'Old Town' is sent as 'Old*Town'. City scope sends
        // countryId=0.
        String cityName = PlayerPrefs.GetString("city_name").Replace(" ", "*");
        urlToFetchLeaderboard = BASE_URL + BraraTix.gameVersion + "/fetch_leaderboard_data.php?mobileId=" + PlayerPrefs.GetString("mobile_id") + "&cityName=" + cityName + "&countryId=0&lastNDays=3000" + "&mode=" + mode;

        StartCoroutine(WWW_fetchLeaderboardDataFromServer(urlToFetchLeaderboard + "&screenId=" + screenId));
    }

    private void leaderboardForCityYear()
    {
        Debugger.Log(string.Empty);

        String cityName = PlayerPrefs.GetString("city_name").Replace(" ", "*");
        urlToFetchLeaderboard = BASE_URL + BraraTix.gameVersion + "/fetch_leaderboard_data.php?mobileId=" + PlayerPrefs.GetString("mobile_id") + "&cityName=" + cityName + "&countryId=0&lastNDays=365" + "&mode=" + mode;

        StartCoroutine(WWW_fetchLeaderboardDataFromServer(urlToFetchLeaderboard + "&screenId=" + screenId));
    }

    private void leaderboardForCityMonth()
    {
        Debugger.Log(string.Empty);

        String cityName = PlayerPrefs.GetString("city_name").Replace(" ", "*");
        urlToFetchLeaderboard = BASE_URL + BraraTix.gameVersion + "/fetch_leaderboard_data.php?mobileId=" + PlayerPrefs.GetString("mobile_id") + "&cityName=" + cityName + "&countryId=0&lastNDays=30" + "&mode=" + mode;

        StartCoroutine(WWW_fetchLeaderboardDataFromServer(urlToFetchLeaderboard + "&screenId=" + screenId));
    }

    private void leaderboardForCityWeek()
    {
        Debugger.Log(string.Empty);

        String cityName = PlayerPrefs.GetString("city_name").Replace(" ", "*");
        urlToFetchLeaderboard = BASE_URL + BraraTix.gameVersion + "/fetch_leaderboard_data.php?mobileId=" + PlayerPrefs.GetString("mobile_id") + "&cityName=" + cityName + "&countryId=0&lastNDays=7" + "&mode=" + mode;

        StartCoroutine(WWW_fetchLeaderboardDataFromServer(urlToFetchLeaderboard + "&screenId=" + screenId));
    }

    private void leaderboardForCityDay()
    {
        Debugger.Log(string.Empty);

        String cityName = PlayerPrefs.GetString("city_name").Replace(" ", "*");
        urlToFetchLeaderboard = BASE_URL + BraraTix.gameVersion + "/fetch_leaderboard_data.php?mobileId=" + PlayerPrefs.GetString("mobile_id") + "&cityName=" + cityName + "&countryId=0&lastNDays=1" + "&mode=" + mode;

        StartCoroutine(WWW_fetchLeaderboardDataFromServer(urlToFetchLeaderboard + "&screenId=" + screenId));
    }
	/************************
	 * 
	 * WWW CITY END
	 * 
	 * *********************/
    
 
 	 /************************
	 * 
	 * WWW LEADERBOARD
	 * 
	 * *********************/
    private IEnumerator WWW_fetchLeaderboardDataFromServer(string makeURL)
    {
        // Downloads one leaderboard page. A blank body means the page has no rows: on a later page
        // screenId steps back by one and the previous page is fetched again, and on page 1 the
        // rows are just cleared. A transport error also clears the rows, without a popup.
        Debugger.Log("WWW_fetchLeaderboardDataFromServer", "makeURL - " + makeURL);

        WWW www = new WWW(makeURL);

        while ((!www.isDone) && (string.IsNullOrEmpty(www.error)))
        {
            yield return null;
        }

        if (string.IsNullOrEmpty(www.error))
        {
            Debugger.Log("WWW_fetchLeaderboardDataFromServer", "www.text - " + www.text);

            // Example: if the server returns a blank body for page 5 after pages 1 to 4 held 6, 6,
            // 6 and 2 rows, Next from page 4 sets screenId to 5, this branch sets it back to 4,
            // and page 4 is drawn again.
            if (www.text.Trim().Equals(string.Empty))
            {
                if (screenId > 1)
                {
                    screenId--;
                    destroyLeaderboardData();
                    callLeaderboardRelaedData();
                }
                else if (screenId == 1)
                {
                    destroyLeaderboardData();
                }
            }
            else
            {
                parseReturnDataAndUpodateLeaderboardScreen(www.text);
            }
        }
        else
        {
            destroyLeaderboardData();
        }
    }

    private void parseReturnDataAndUpodateLeaderboardScreen(string returnData)
    {
        // Draws up to six rows from a body in which rows are separated by '|'. Each row has ten
        // comma-separated fields in this order: logged-in flag, Facebook id, guest name, Facebook
        // name, country id, city, score, total stars, games played and mobile id. Names and city
        // use '*' for spaces.
        Debugger.Log(string.Empty);

        // The piece after the last '|' is never read, because the loop stops at Length - 1; for
        // example 'r1|r2|r3|' splits into four pieces and draws three rows. Pieces past index 5
        // match no case and are skipped.
        string[] returnDataArray = returnData.Split('|');
        // Zero-based page index, used to turn a row position into an overall rank.
        int pageIndex = screenId - 1;

        int sNo = 0;
        string isLoggedIn = string.Empty;
        string facebookId = string.Empty;
        string guestName = string.Empty;
        string facebookName = string.Empty;
        string countryId = string.Empty;
        string cityName = string.Empty;
        string score = string.Empty;
        int scoreInt = 0;
        int totalStarValue = 0;
        int totalGamePlay = 0;
        int countryIdValue = 0;
        string mobileId = string.Empty;
        string[] eachRowArray;
        int playerLevel = 0;
        int textSize = 40;
        // The award image is always 40x40. Only the size of the level-number image, textSizeX1 by
        // textSizeY1, changes with the level tier below.
        int textSizeX = 40;
        int textSizeY = 40;
        int textSizeX1 = 12;
        int textSizeY1 = 16;

        // Clears the previous page before drawing, so when this page is shorter, the rows it does
        // not fill show no old content.
        destroyLeaderboardData();

        for (int i = 0; i < returnDataArray.Length - 1; i++)
        {
            // The six cases run the same steps, each writing to its own row's fields (u1 for i = 0
            // up to u6 for i = 5), so a change to one row's layout has to be repeated in all six.
            switch (i)
            {
                case 0:
                    eachRowArray = returnDataArray[i].Split(',');
                    // Rank = page index * 6 + row + 1; for example screenId 3 and row i = 2 give
                    // 2*6 + 2 + 1 = 15.
                    sNo = (pageIndex * 6) + i + 1;
                    isLoggedIn = eachRowArray[0];
                    facebookId = eachRowArray[1];
                    guestName = eachRowArray[2].Replace("*", " ");
                    facebookName = eachRowArray[3].Replace("*", " ");
                    countryId = eachRowArray[4];
                    cityName = eachRowArray[5].Replace("*", " ");
                    score = eachRowArray[6];
                    // int.Parse throws on a non-numeric score, star count or game count. That ends
                    // this call, leaving the rows drawn so far and skipping the rest of the page.
                    scoreInt = int.Parse(score);
                    totalStarValue = int.Parse(eachRowArray[7]);
                    totalGamePlay = int.Parse(eachRowArray[8]);
                    mobileId = eachRowArray[9];

                    // Facebook names longer than 30 characters are cut to their first 29: a
                    // 35-character name shows 29 characters, and a 30-character name is kept
                    // whole.
                    if (facebookName.Length > 30)
                    {
                        facebookName = facebookName.Substring(0, 29);
                    }

                    // Row i is centred at y = 182 - 73*i, so row 0 is at 182 and row 5 at -183.
                    // Relative to that centre, the name sits 21 above, the city 2 below, the flag
                    // 14 below and the country name 22 below.
                    u1SlNo = commonMethods.CreateText(panelObject.transform, -260, 182 - (73 * i), 0, 0, "" + sNo, 20, "black");

                    // 'N' rows show the guest name and the stock face at once. 'Y' rows show the
                    // Facebook name and fetch the photo in the background into this row's Face
                    // slot. Any other flag draws neither a name nor a face.
                    if (isLoggedIn == "N")
                    {
                        u1Name = commonMethods.CreateTextLeftSide(panelObject.transform, -110, 203 - (73 * i), 0, 0, guestName, 18, "black");
                        u1Face = commonMethods.CreateImageAtLoc(panelObject.transform, "guest_face", -200, 182 - (73 * i), 65, 65);
                    }
                    else if (isLoggedIn == "Y")
                    {
                        u1Name = commonMethods.CreateTextLeftSide(panelObject.transform, -110, 203 - (73 * i), 0, 0, facebookName, 18, "black");
                        StartCoroutine(WWW_callFacebookUserLeaderboardPhoto(facebookId, i));
                    }

                    // TryParse leaves 0 for a non-numeric id, and id 0 draws no flag and no
                    // country name, so such a row shows only its city in that area.
                    int.TryParse(countryId, out countryIdValue);
                    if (countryIdValue != 0)
                    {
                        u1Flag = commonMethods.CreateImageAtLoc(panelObject.transform, "country/" + country.getCountryFileName(countryIdValue), -135, 168 - (73 * i), 50, 35);
                        u1Country = commonMethods.CreateTextLeftSide(panelObject.transform, -54, 160 - (73 * i), 0, 0, country.getCountryDispName(countryIdValue), 18, "black");
                    }

                    u1City = commonMethods.CreateTextLeftSide(panelObject.transform, -54, 180 - (73 * i), 0, 0, cityName, 15, "blue");

                    // A zero score is drawn further right, at x 65, with no award. Non-zero scores
                    // move to x 35 to leave room for the award halo at x 105.
                    if (scoreInt == 0)
                    {
                        u1Score = commonMethods.CreateTextRightSide(panelObject.transform, 65, 180 - (73 * i), 0, 0, score, 18, "black");
                    }
                    else
                    {
                        u1Score = commonMethods.CreateTextRightSide(panelObject.transform, 35, 180 - (73 * i), 0, 0, score, 18, "black");

                        // Levels 1 to 14 get the smaller dark halo and a 13x18 number image;
                        // levels 15 and up get the larger halo and a 16x20 number image. For
                        // example a score of 450,000 gives level 14 and the small halo.
                        playerLevel = getPlayerLevel(scoreInt);


                        if (playerLevel <= 14)
                        {
                            textSizeX1 = 13;
                            textSizeY1 = 18;
                            u1Award = darkenBackgroundSmall(105, 180 - (73 * i));
                        }
                        else
                        {
                            textSizeX1 = 16;
                            textSizeY1 = 20;
                            u1Award = darkenBackground(105, 180 - (73 * i));
                        }
                        // The award image and the level number are children of the halo, so
                        // destroying the row's Award slot removes all three.
                        commonMethods.CreateImageAtLoc(u1Award.transform, getAwardString(playerLevel), 0, 0, textSizeX, textSizeY);
                        commonMethods.CreateImageAtLoc(u1Award.transform, "numbers1/" + playerLevel, 0, 0, textSizeX1, textSizeY1);
                    }






                    // A new holder for each row is captured by the click lambda, so each row
                    // button opens its own player's values even though the local variables are
                    // reused by the next row.
                    PersonDetailHolder personDetailHolder1 = new PersonDetailHolder();
                    personDetailHolder1.setSlNo(sNo);
                    personDetailHolder1.setIsLoggedIn(isLoggedIn);
                    personDetailHolder1.setGuestName(guestName);
                    personDetailHolder1.setFacebookId(facebookId);
                    personDetailHolder1.setCountryIdValue(countryIdValue);
                    personDetailHolder1.setCityName(cityName);
                    personDetailHolder1.setScore(score);
                    personDetailHolder1.setFacebookName(facebookName);
                    personDetailHolder1.setTotalStarValue(totalStarValue);
                    personDetailHolder1.setTotalGamePlayed(totalGamePlay);
                    personDetailHolder1.setMobileId(mobileId);

                    Destroy(u1Button);
                    // Nearly invisible button covering the whole 400x66 row, so a tap anywhere on
                    // the row calls personDetailClicked.
                    u1Button = commonMethods.CreateButtonWithImageHavingTransparency(panelObject.transform, "green_patch", -80, 182 - (73 * i), 400, 66, () => personDetailClicked(personDetailHolder1), buttonTransparency);

                    break;
                // Row 2: the same steps as row 1, written to the u2 slots. With i = 1 its centre
                // is at y 109, and on page 1 its rank is 2.
                case 1:
                    eachRowArray = returnDataArray[i].Split(',');
                    sNo = (pageIndex * 6) + i + 1;
                    isLoggedIn = eachRowArray[0];
                    facebookId = eachRowArray[1];
                    guestName = eachRowArray[2].Replace("*", " ");
                    facebookName = eachRowArray[3].Replace("*", " ");
                    countryId = eachRowArray[4];
                    cityName = eachRowArray[5].Replace("*", " ");
                    score = eachRowArray[6];
                    scoreInt = int.Parse(score);
                    totalStarValue = int.Parse(eachRowArray[7]);
                    totalGamePlay = int.Parse(eachRowArray[8]);
                    mobileId = eachRowArray[9];

                    if (facebookName.Length > 30)
                    {
                        facebookName = facebookName.Substring(0, 29);
                    }

                    u2SlNo = commonMethods.CreateText(panelObject.transform, -260, 182 - (73 * i), 0, 0, "" + sNo, 20, "black");

                    if (isLoggedIn == "N")
                    {
                        u2Name = commonMethods.CreateTextLeftSide(panelObject.transform, -110, 203 - (73 * i), 0, 0, guestName, 18, "black");
                        u2Face = commonMethods.CreateImageAtLoc(panelObject.transform, "guest_face", -200, 182 - (73 * i), 65, 65);
                    }
                    else if (isLoggedIn == "Y")
                    {
                        u2Name = commonMethods.CreateTextLeftSide(panelObject.transform, -110, 203 - (73 * i), 0, 0, facebookName, 18, "black");
                        StartCoroutine(WWW_callFacebookUserLeaderboardPhoto(facebookId, i));
                    }

                    int.TryParse(countryId, out countryIdValue);
                    if (countryIdValue != 0)
                    {
                        u2Flag = commonMethods.CreateImageAtLoc(panelObject.transform, "country/" + country.getCountryFileName(countryIdValue), -135, 168 - (73 * i), 50, 35);
                        u2Country = commonMethods.CreateTextLeftSide(panelObject.transform, -54, 160 - (73 * i), 0, 0, country.getCountryDispName(countryIdValue), 18, "black");
                    }

                    u2City = commonMethods.CreateTextLeftSide(panelObject.transform, -54, 180 - (73 * i), 0, 0, cityName, 15, "blue");

                    if (scoreInt == 0)
                    {
                        u2Score = commonMethods.CreateTextRightSide(panelObject.transform, 65, 180 - (73 * i), 0, 0, score, 18, "black");
                    }
                    else
                    {
                        u2Score = commonMethods.CreateTextRightSide(panelObject.transform, 35, 180 - (73 * i), 0, 0, score, 18, "black");

                        playerLevel = getPlayerLevel(scoreInt);


                        if (playerLevel <= 14)
                        {
                            textSizeX1 = 13;
                            textSizeY1 = 18;
                            u2Award = darkenBackgroundSmall(105, 180 - (73 * i));
                        }
                        else
                        {
                            textSizeX1 = 16;
                            textSizeY1 = 20;
                            u2Award = darkenBackground(105, 180 - (73 * i));
                        }
                        commonMethods.CreateImageAtLoc(u2Award.transform, getAwardString(playerLevel), 0, 0, textSizeX, textSizeY);
                        commonMethods.CreateImageAtLoc(u2Award.transform, "numbers1/" + playerLevel, 0, 0, textSizeX1, textSizeY1);
                    }






                    PersonDetailHolder personDetailHolder2 = new PersonDetailHolder();
                    personDetailHolder2.setSlNo(sNo);
                    personDetailHolder2.setIsLoggedIn(isLoggedIn);
                    personDetailHolder2.setGuestName(guestName);
                    personDetailHolder2.setFacebookId(facebookId);
                    personDetailHolder2.setCountryIdValue(countryIdValue);
                    personDetailHolder2.setCityName(cityName);
                    personDetailHolder2.setScore(score);
                    personDetailHolder2.setFacebookName(facebookName);
                    personDetailHolder2.setTotalStarValue(totalStarValue);
                    personDetailHolder2.setTotalGamePlayed(totalGamePlay);
                    personDetailHolder2.setMobileId(mobileId);

                    Destroy(u2Button);
                    u2Button = commonMethods.CreateButtonWithImageHavingTransparency(panelObject.transform, "green_patch", -80, 182 - (73 * i), 400, 66, () => personDetailClicked(personDetailHolder2), buttonTransparency);

                    break;
                // Row 3, written to the u3 slots: centre at y 36, rank 3 on page 1 or 9 on page 2.
                case 2:
                    eachRowArray = returnDataArray[i].Split(',');
                    sNo = (pageIndex * 6) + i + 1;
                    isLoggedIn = eachRowArray[0];
                    facebookId = eachRowArray[1];
                    guestName = eachRowArray[2].Replace("*", " ");
                    facebookName = eachRowArray[3].Replace("*", " ");
                    countryId = eachRowArray[4];
                    cityName = eachRowArray[5].Replace("*", " ");
                    score = eachRowArray[6];
                    scoreInt = int.Parse(score);
                    totalStarValue = int.Parse(eachRowArray[7]);
                    totalGamePlay = int.Parse(eachRowArray[8]);
                    mobileId = eachRowArray[9];

                    if (facebookName.Length > 30)
                    {
                        facebookName = facebookName.Substring(0, 29);
                    }

                    u3SlNo = commonMethods.CreateText(panelObject.transform, -260, 182 - (73 * i), 0, 0, "" + sNo, 20, "black");

                    if (isLoggedIn == "N")
                    {
                        u3Name = commonMethods.CreateTextLeftSide(panelObject.transform, -110, 203 - (73 * i), 0, 0, guestName, 18, "black");
                        u3Face = commonMethods.CreateImageAtLoc(panelObject.transform, "guest_face", -200, 182 - (73 * i), 65, 65);
                    }
                    else if (isLoggedIn == "Y")
                    {
                        u3Name = commonMethods.CreateTextLeftSide(panelObject.transform, -110, 203 - (73 * i), 0, 0, facebookName, 18, "black");
                        StartCoroutine(WWW_callFacebookUserLeaderboardPhoto(facebookId, i));
                    }

                    int.TryParse(countryId, out countryIdValue);
                    if (countryIdValue != 0)
                    {
                        u3Flag = commonMethods.CreateImageAtLoc(panelObject.transform, "country/" + country.getCountryFileName(countryIdValue), -135, 168 - (73 * i), 50, 35);
                        u3Country = commonMethods.CreateTextLeftSide(panelObject.transform, -54, 160 - (73 * i), 0, 0, country.getCountryDispName(countryIdValue), 18, "black");
                    }

                    u3City = commonMethods.CreateTextLeftSide(panelObject.transform, -54, 180 - (73 * i), 0, 0, cityName, 15, "blue");

                    if (scoreInt == 0)
                    {
                        u3Score = commonMethods.CreateTextRightSide(panelObject.transform, 65, 180 - (73 * i), 0, 0, score, 18, "black");
                    }
                    else
                    {
                        u3Score = commonMethods.CreateTextRightSide(panelObject.transform, 35, 180 - (73 * i), 0, 0, score, 18, "black");

                        playerLevel = getPlayerLevel(scoreInt);


                        if (playerLevel <= 14)
                        {
                            textSizeX1 = 13;
                            textSizeY1 = 18;
                            u3Award = darkenBackgroundSmall(105, 180 - (73 * i));
                        }
                        else
                        {
                            textSizeX1 = 16;
                            textSizeY1 = 20;
                            u3Award = darkenBackground(105, 180 - (73 * i));
                        }
                        commonMethods.CreateImageAtLoc(u3Award.transform, getAwardString(playerLevel), 0, 0, textSizeX, textSizeY);
                        commonMethods.CreateImageAtLoc(u3Award.transform, "numbers1/" + playerLevel, 0, 0, textSizeX1, textSizeY1);
                    }





                    PersonDetailHolder personDetailHolder3 = new PersonDetailHolder();
                    personDetailHolder3.setSlNo(sNo);
                    personDetailHolder3.setIsLoggedIn(isLoggedIn);
                    personDetailHolder3.setGuestName(guestName);
                    personDetailHolder3.setFacebookId(facebookId);
                    personDetailHolder3.setCountryIdValue(countryIdValue);
                    personDetailHolder3.setCityName(cityName);
                    personDetailHolder3.setScore(score);
                    personDetailHolder3.setFacebookName(facebookName);
                    personDetailHolder3.setTotalStarValue(totalStarValue);
                    personDetailHolder3.setTotalGamePlayed(totalGamePlay);
                    personDetailHolder3.setMobileId(mobileId);

                    Destroy(u3Button);
                    u3Button = commonMethods.CreateButtonWithImageHavingTransparency(panelObject.transform, "green_patch", -80, 182 - (73 * i), 400, 66, () => personDetailClicked(personDetailHolder3), buttonTransparency);

                    break;
                // Row 4, written to the u4 slots: centre at y -37, rank 4 on page 1.
                case 3:
                    eachRowArray = returnDataArray[i].Split(',');
                    sNo = (pageIndex * 6) + i + 1;
                    isLoggedIn = eachRowArray[0];
                    facebookId = eachRowArray[1];
                    guestName = eachRowArray[2].Replace("*", " ");
                    facebookName = eachRowArray[3].Replace("*", " ");
                    countryId = eachRowArray[4];
                    cityName = eachRowArray[5].Replace("*", " ");
                    score = eachRowArray[6];
                    scoreInt = int.Parse(score);
                    totalStarValue = int.Parse(eachRowArray[7]);
                    totalGamePlay = int.Parse(eachRowArray[8]);
                    mobileId = eachRowArray[9];

                    if (facebookName.Length > 30)
                    {
                        facebookName = facebookName.Substring(0, 29);
                    }

                    u4SlNo = commonMethods.CreateText(panelObject.transform, -260, 182 - (73 * i), 0, 0, "" + sNo, 20, "black");

                    if (isLoggedIn == "N")
                    {
                        u4Name = commonMethods.CreateTextLeftSide(panelObject.transform, -110, 203 - (73 * i), 0, 0, guestName, 18, "black");
                        u4Face = commonMethods.CreateImageAtLoc(panelObject.transform, "guest_face", -200, 182 - (73 * i), 65, 65);
                    }
                    else if (isLoggedIn == "Y")
                    {
                        u4Name = commonMethods.CreateTextLeftSide(panelObject.transform, -110, 203 - (73 * i), 0, 0, facebookName, 18, "black");
                        StartCoroutine(WWW_callFacebookUserLeaderboardPhoto(facebookId, i));
                    }

                    int.TryParse(countryId, out countryIdValue);
                    if (countryIdValue != 0)
                    {
                        u4Flag = commonMethods.CreateImageAtLoc(panelObject.transform, "country/" + country.getCountryFileName(countryIdValue), -135, 168 - (73 * i), 50, 35);
                        u4Country = commonMethods.CreateTextLeftSide(panelObject.transform, -54, 160 - (73 * i), 0, 0, country.getCountryDispName(countryIdValue), 18, "black");
                    }

                    u4City = commonMethods.CreateTextLeftSide(panelObject.transform, -54, 180 - (73 * i), 0, 0, cityName, 15, "blue");

                    if (scoreInt == 0)
                    {
                        u4Score = commonMethods.CreateTextRightSide(panelObject.transform, 65, 180 - (73 * i), 0, 0, score, 18, "black");
                    }
                    else
                    {
                        u4Score = commonMethods.CreateTextRightSide(panelObject.transform, 35, 180 - (73 * i), 0, 0, score, 18, "black");

                        playerLevel = getPlayerLevel(scoreInt);


                        if (playerLevel <= 14)
                        {
                            textSizeX1 = 13;
                            textSizeY1 = 18;
                            u4Award = darkenBackgroundSmall(105, 180 - (73 * i));
                        }
                        else
                        {
                            textSizeX1 = 16;
                            textSizeY1 = 20;
                            u4Award = darkenBackground(105, 180 - (73 * i));
                        }
                        commonMethods.CreateImageAtLoc(u4Award.transform, getAwardString(playerLevel), 0, 0, textSizeX, textSizeY);
                        commonMethods.CreateImageAtLoc(u4Award.transform, "numbers1/" + playerLevel, 0, 0, textSizeX1, textSizeY1);
                    }





                    PersonDetailHolder personDetailHolder4 = new PersonDetailHolder();
                    personDetailHolder4.setSlNo(sNo);
                    personDetailHolder4.setIsLoggedIn(isLoggedIn);
                    personDetailHolder4.setGuestName(guestName);
                    personDetailHolder4.setFacebookId(facebookId);
                    personDetailHolder4.setCountryIdValue(countryIdValue);
                    personDetailHolder4.setCityName(cityName);
                    personDetailHolder4.setScore(score);
                    personDetailHolder4.setFacebookName(facebookName);
                    personDetailHolder4.setTotalStarValue(totalStarValue);
                    personDetailHolder4.setTotalGamePlayed(totalGamePlay);
                    personDetailHolder4.setMobileId(mobileId);

                    Destroy(u4Button);
                    u4Button = commonMethods.CreateButtonWithImageHavingTransparency(panelObject.transform, "green_patch", -80, 182 - (73 * i), 400, 66, () => personDetailClicked(personDetailHolder4), buttonTransparency);

                    break;
                // Row 5, written to the u5 slots: centre at y -110, rank 5 on page 1.
                case 4:
                    eachRowArray = returnDataArray[i].Split(',');
                    sNo = (pageIndex * 6) + i + 1;
                    isLoggedIn = eachRowArray[0];
                    facebookId = eachRowArray[1];
                    guestName = eachRowArray[2].Replace("*", " ");
                    facebookName = eachRowArray[3].Replace("*", " ");
                    countryId = eachRowArray[4];
                    cityName = eachRowArray[5].Replace("*", " ");
                    score = eachRowArray[6];
                    scoreInt = int.Parse(score);
                    totalStarValue = int.Parse(eachRowArray[7]);
                    totalGamePlay = int.Parse(eachRowArray[8]);
                    mobileId = eachRowArray[9];

                    if (facebookName.Length > 30)
                    {
                        facebookName = facebookName.Substring(0, 29);
                    }

                    u5SlNo = commonMethods.CreateText(panelObject.transform, -260, 182 - (73 * i), 0, 0, "" + sNo, 20, "black");

                    if (isLoggedIn == "N")
                    {
                        u5Name = commonMethods.CreateTextLeftSide(panelObject.transform, -110, 203 - (73 * i), 0, 0, guestName, 18, "black");
                        u5Face = commonMethods.CreateImageAtLoc(panelObject.transform, "guest_face", -200, 182 - (73 * i), 65, 65);
                    }
                    else if (isLoggedIn == "Y")
                    {
                        u5Name = commonMethods.CreateTextLeftSide(panelObject.transform, -110, 203 - (73 * i), 0, 0, facebookName, 18, "black");
                        StartCoroutine(WWW_callFacebookUserLeaderboardPhoto(facebookId, i));
                    }

                    int.TryParse(countryId, out countryIdValue);
                    if (countryIdValue != 0)
                    {
                        u5Flag = commonMethods.CreateImageAtLoc(panelObject.transform, "country/" + country.getCountryFileName(countryIdValue), -135, 168 - (73 * i), 50, 35);
                        u5Country = commonMethods.CreateTextLeftSide(panelObject.transform, -54, 160 - (73 * i), 0, 0, country.getCountryDispName(countryIdValue), 18, "black");
                    }

                    u5City = commonMethods.CreateTextLeftSide(panelObject.transform, -54, 180 - (73 * i), 0, 0, cityName, 15, "blue");

                    if (scoreInt == 0)
                    {
                        u5Score = commonMethods.CreateTextRightSide(panelObject.transform, 65, 180 - (73 * i), 0, 0, score, 18, "black");
                    }
                    else
                    {
                        u5Score = commonMethods.CreateTextRightSide(panelObject.transform, 35, 180 - (73 * i), 0, 0, score, 18, "black");

                        playerLevel = getPlayerLevel(scoreInt);


                        if (playerLevel <= 14)
                        {
                            textSizeX1 = 13;
                            textSizeY1 = 18;
                            u5Award = darkenBackgroundSmall(105, 180 - (73 * i));
                        }
                        else
                        {
                            textSizeX1 = 16;
                            textSizeY1 = 20;
                            u5Award = darkenBackground(105, 180 - (73 * i));
                        }
                        commonMethods.CreateImageAtLoc(u5Award.transform, getAwardString(playerLevel), 0, 0, textSizeX, textSizeY);
                        commonMethods.CreateImageAtLoc(u5Award.transform, "numbers1/" + playerLevel, 0, 0, textSizeX1, textSizeY1);
                    }




                    PersonDetailHolder personDetailHolder5 = new PersonDetailHolder();
                    personDetailHolder5.setSlNo(sNo);
                    personDetailHolder5.setIsLoggedIn(isLoggedIn);
                    personDetailHolder5.setGuestName(guestName);
                    personDetailHolder5.setFacebookId(facebookId);
                    personDetailHolder5.setCountryIdValue(countryIdValue);
                    personDetailHolder5.setCityName(cityName);
                    personDetailHolder5.setScore(score);
                    personDetailHolder5.setFacebookName(facebookName);
                    personDetailHolder5.setTotalStarValue(totalStarValue);
                    personDetailHolder5.setTotalGamePlayed(totalGamePlay);
                    personDetailHolder5.setMobileId(mobileId);

                    Destroy(u5Button);
                    u5Button = commonMethods.CreateButtonWithImageHavingTransparency(panelObject.transform, "green_patch", -80, 182 - (73 * i), 400, 66, () => personDetailClicked(personDetailHolder5), buttonTransparency);

                    break;

                // Row 6, the last slot on a page, written to the u6 slots: centre at y -183, rank
                // 6 on page 1 or 12 on page 2.
                case 5:
                    eachRowArray = returnDataArray[i].Split(',');
                    sNo = (pageIndex * 6) + i + 1;
                    isLoggedIn = eachRowArray[0];
                    facebookId = eachRowArray[1];
                    guestName = eachRowArray[2].Replace("*", " ");
                    facebookName = eachRowArray[3].Replace("*", " ");
                    countryId = eachRowArray[4];
                    cityName = eachRowArray[5].Replace("*", " ");
                    score = eachRowArray[6];
                    scoreInt = int.Parse(score);
                    totalStarValue = int.Parse(eachRowArray[7]);
                    totalGamePlay = int.Parse(eachRowArray[8]);
                    mobileId = eachRowArray[9];

                    if (facebookName.Length > 30)
                    {
                        facebookName = facebookName.Substring(0, 29);
                    }

                    u6SlNo = commonMethods.CreateText(panelObject.transform, -260, 182 - (73 * i), 0, 0, "" + sNo, 20, "black");

                    if (isLoggedIn == "N")
                    {
                        u6Name = commonMethods.CreateTextLeftSide(panelObject.transform, -110, 203 - (73 * i), 0, 0, guestName, 18, "black");
                        u6Face = commonMethods.CreateImageAtLoc(panelObject.transform, "guest_face", -200, 182 - (73 * i), 65, 65);
                    }
                    else if (isLoggedIn == "Y")
                    {
                        u6Name = commonMethods.CreateTextLeftSide(panelObject.transform, -110, 203 - (73 * i), 0, 0, facebookName, 18, "black");
                        StartCoroutine(WWW_callFacebookUserLeaderboardPhoto(facebookId, i));
                    }

                    int.TryParse(countryId, out countryIdValue);
                    if (countryIdValue != 0)
                    {
                        u6Flag = commonMethods.CreateImageAtLoc(panelObject.transform, "country/" + country.getCountryFileName(countryIdValue), -135, 168 - (73 * i), 50, 35);
                        u6Country = commonMethods.CreateTextLeftSide(panelObject.transform, -54, 160 - (73 * i), 0, 0, country.getCountryDispName(countryIdValue), 18, "black");
                    }

                    u6City = commonMethods.CreateTextLeftSide(panelObject.transform, -54, 180 - (73 * i), 0, 0, cityName, 15, "blue");

                    if (scoreInt == 0)
                    {
                        u6Score = commonMethods.CreateTextRightSide(panelObject.transform, 65, 180 - (73 * i), 0, 0, score, 18, "black");
                    }
                    else
                    {
                        u6Score = commonMethods.CreateTextRightSide(panelObject.transform, 35, 180 - (73 * i), 0, 0, score, 18, "black");

                        playerLevel = getPlayerLevel(scoreInt);


                        if (playerLevel <= 14)
                        {
                            textSizeX1 = 13;
                            textSizeY1 = 18;
                            u6Award = darkenBackgroundSmall(105, 180 - (73 * i));
                        }
                        else
                        {
                            textSizeX1 = 16;
                            textSizeY1 = 20;
                            u6Award = darkenBackground(105, 180 - (73 * i));
                        }
                        commonMethods.CreateImageAtLoc(u6Award.transform, getAwardString(playerLevel), 0, 0, textSizeX, textSizeY);
                        commonMethods.CreateImageAtLoc(u6Award.transform, "numbers1/" + playerLevel, 0, 0, textSizeX1, textSizeY1);
                    }




                    PersonDetailHolder personDetailHolder6 = new PersonDetailHolder();
                    personDetailHolder6.setSlNo(sNo);
                    personDetailHolder6.setIsLoggedIn(isLoggedIn);
                    personDetailHolder6.setGuestName(guestName);
                    personDetailHolder6.setFacebookId(facebookId);
                    personDetailHolder6.setCountryIdValue(countryIdValue);
                    personDetailHolder6.setCityName(cityName);
                    personDetailHolder6.setScore(score);
                    personDetailHolder6.setFacebookName(facebookName);
                    personDetailHolder6.setTotalStarValue(totalStarValue);
                    personDetailHolder6.setTotalGamePlayed(totalGamePlay);
                    personDetailHolder6.setMobileId(mobileId);

                    Destroy(u6Button);
                    u6Button = commonMethods.CreateButtonWithImageHavingTransparency(panelObject.transform, "green_patch", -80, 182 - (73 * i), 400, 66, () => personDetailClicked(personDetailHolder6), buttonTransparency);

                    break;
            }
        }
    }

    /// <summary>
    /// Maps a level to an award image name. Levels 11 to 22 each have their own image, levels 23 to
    /// 30 share one, and any other level, including 0 to 10, keeps the default
    /// 'award_player_level'.
    /// </summary>
    private String getAwardString(int playerLevel)
    {
        Debugger.Log(string.Empty);

        String awardString = "award_player_level";

        if (playerLevel == 11)
        {
            awardString = "award_1_lakh";
        }
        else if (playerLevel == 12)
        {
            awardString = "award_2_lakhs";
        }
        else if (playerLevel == 13)
        {
            awardString = "award_3_lakhs";
        }
        else if (playerLevel == 14)
        {
            awardString = "award_4_lakhs";
        }
        else if (playerLevel == 15)
        {
            awardString = "award_5_lakhs";
        }
        else if (playerLevel == 16)
        {
            awardString = "award_10_lakhs";
        }
        else if (playerLevel == 17)
        {
            awardString = "award_15_lakhs";
        }
        else if (playerLevel == 18)
        {
            awardString = "award_20_lakhs";
        }
        else if (playerLevel == 19)
        {
            awardString = "award_25_lakhs";
        }
        else if (playerLevel == 20)
        {
            awardString = "award_30_lakhs";
        }
        else if (playerLevel == 21)
        {
            awardString = "award_35_lakhs";
        }
        else if (playerLevel == 22)
        {
            awardString = "award_40_lakhs";
        }
        else if (playerLevel == 23)
        {
            awardString = "award_50_lakhs";
        }
        else if (playerLevel == 24)
        {
            awardString = "award_50_lakhs";
        }
        else if (playerLevel == 25)
        {
            awardString = "award_50_lakhs";
        }
        else if (playerLevel == 26)
        {
            awardString = "award_50_lakhs";
        }
        else if (playerLevel == 27)
        {
            awardString = "award_50_lakhs";
        }
        else if (playerLevel == 28)
        {
            awardString = "award_50_lakhs";
        }
        else if (playerLevel == 29)
        {
            awardString = "award_50_lakhs";
        }
        else if (playerLevel == 30)
        {
            awardString = "award_50_lakhs";
        }

        return awardString;
    }

    /// <summary>
    /// Turns a coin score into a level from 0 to 30 by testing thresholds from the top down; each
    /// branch also repeats the upper bound that the earlier branches already guarantee. Examples:
    /// 250 gives 1, 1,500 gives 3, 450,000 gives 14, 1,200,000 gives 16, 10,000,000 or more gives
    /// 30, and 0 or a negative score gives 0.
    /// </summary>
    private int getPlayerLevel(int scoreInt)
    {
        Debugger.Log(string.Empty);

        int playerLevel = 0;

        if (scoreInt >= 1 * 10000000)
        {
            playerLevel = 30;
        }
        else if (scoreInt < 1 * 10000000 && scoreInt >= 9 * 1000000)
        {
            playerLevel = 29;
        }
        else if (scoreInt < 9 * 1000000 && scoreInt >= 8 * 1000000)
        {
            playerLevel = 28;
        }
        else if (scoreInt < 8 * 1000000 && scoreInt >= 7 * 1000000)
        {
            playerLevel = 27;
        }
        else if (scoreInt < 7 * 1000000 && scoreInt >= 6 * 1000000)
        {
            playerLevel = 26;
        }
        else if (scoreInt < 6 * 1000000 && scoreInt >= 55 * 100000)
        {
            playerLevel = 25;
        }
        else if (scoreInt < 55 * 100000 && scoreInt >= 5 * 1000000)
        {
            playerLevel = 24;
        }
        else if (scoreInt < 5 * 1000000 && scoreInt >= 45 * 100000)
        {
            playerLevel = 23;
        }
        else if (scoreInt < 45 * 100000 && scoreInt >= 4 * 1000000)
        {
            playerLevel = 22;
        }
        else if (scoreInt < 4 * 1000000 && scoreInt >= 35 * 100000)
        {
            playerLevel = 21;
        }
        else if (scoreInt < 35 * 100000 && scoreInt >= 3 * 1000000)
        {
            playerLevel = 20;
        }
        else if (scoreInt < 3 * 1000000 && scoreInt >= 25 * 100000)
        {
            playerLevel = 19;
        }
        else if (scoreInt < 25 * 100000 && scoreInt >= 2 * 1000000)
        {
            playerLevel = 18;
        }
        else if (scoreInt < 2 * 1000000 && scoreInt >= 15 * 100000)
        {
            playerLevel = 17;
        }
        else if (scoreInt < 15 * 100000 && scoreInt >= 1 * 1000000)
        {
            playerLevel = 16;
        }
        else if (scoreInt < 1 * 1000000 && scoreInt >= 5 * 100000)
        {
            playerLevel = 15;
        }
        else if (scoreInt < 5 * 100000 && scoreInt >= 4 * 100000)
        {
            playerLevel = 14;
        }
        else if (scoreInt < 4 * 100000 && scoreInt >= 3 * 100000)
        {
            playerLevel = 13;
        }
        else if (scoreInt < 3 * 100000 && scoreInt >= 2 * 100000)
        {
            playerLevel = 12;
        }
        else if (scoreInt < 2 * 100000 && scoreInt >= 1 * 100000)
        {
            playerLevel = 11;
        }
        else if (scoreInt < 1 * 100000 && scoreInt >= 75 * 1000)
        {
            playerLevel = 10;
        }
        else if (scoreInt < 75 * 1000 && scoreInt >= 50 * 1000)
        {
            playerLevel = 9;
        }
        else if (scoreInt < 50 * 1000 && scoreInt >= 35 * 1000)
        {
            playerLevel = 8;
        }
        else if (scoreInt < 35 * 1000 && scoreInt >= 20 * 1000)
        {
            playerLevel = 7;
        }
        else if (scoreInt < 20 * 1000 && scoreInt >= 10 * 1000)
        {
            playerLevel = 6;
        }
        else if (scoreInt < 10 * 1000 && scoreInt >= 5 * 1000)
        {
            playerLevel = 5;
        }
        else if (scoreInt < 5 * 1000 && scoreInt >= 2 * 1000)
        {
            playerLevel = 4;
        }
        else if (scoreInt < 2 * 1000 && scoreInt >= 1 * 1000)
        {
            playerLevel = 3;
        }
        else if (scoreInt < 1 * 1000 && scoreInt >= 5 * 100)
        {
            playerLevel = 2;
        }
        else if (scoreInt < 5 * 100 && scoreInt > 0)
        {
            playerLevel = 1;
        }

        return playerLevel;
    }

    /// <summary>
    /// Downloads a square Facebook profile picture by id and draws it at the face position of row
    /// rowNo. It is stored in that row's Face slot, so the next clear destroys it. A failed
    /// download leaves the row without a face.
    /// </summary>
    private IEnumerator WWW_callFacebookUserLeaderboardPhoto(string profileId, int rowNo)
    {
        string makeURL = "http://graph.facebook.com/" + profileId + "/picture?type=square";

        Debugger.Log("WWW_callFacebookUserLeaderboardPhoto", "makeURL - " + makeURL);

        WWW www = new WWW(makeURL);

        while ((!www.isDone) && (string.IsNullOrEmpty(www.error)))
        {
            // Yielding the request itself suspends the coroutine until the download completes; the
            // loop condition then ends on completion or on an error.
            yield return www;
        }

        if (string.IsNullOrEmpty(www.error))
        {
            // 130x130 is only the starting size of the texture that LoadImageIntoTexture fills
            // with the downloaded image.
            Texture2D profileImage = new Texture2D(130, 130);
            www.LoadImageIntoTexture(profileImage);

            // rowNo is the parser's row index i, so this y formula puts the photo at the same
            // centre as that row's other objects.
            switch (rowNo)
            {
                case 0:
                    u1Face = commonMethods.CreateImageAtLocUsingTexture2D(panelObject.transform, profileImage, -200, 182 - (73 * rowNo), 65, 65);
                    break;
                case 1:
                    u2Face = commonMethods.CreateImageAtLocUsingTexture2D(panelObject.transform, profileImage, -200, 182 - (73 * rowNo), 65, 65);
                    break;
                case 2:
                    u3Face = commonMethods.CreateImageAtLocUsingTexture2D(panelObject.transform, profileImage, -200, 182 - (73 * rowNo), 65, 65);
                    break;
                case 3:
                    u4Face = commonMethods.CreateImageAtLocUsingTexture2D(panelObject.transform, profileImage, -200, 182 - (73 * rowNo), 65, 65);
                    break;
                case 4:
                    u5Face = commonMethods.CreateImageAtLocUsingTexture2D(panelObject.transform, profileImage, -200, 182 - (73 * rowNo), 65, 65);
                    break;
                case 5:
                    u6Face = commonMethods.CreateImageAtLocUsingTexture2D(panelObject.transform, profileImage, -200, 182 - (73 * rowNo), 65, 65);
                    break;
            }
        }
    }

    /// <summary>
    /// Destroys all 54 row objects. It runs before every redraw, on Next and Previous, and when a
    /// page comes back empty or fails.
    /// </summary>
    private void destroyLeaderboardData()
    {
        Debugger.Log(string.Empty);

        Destroy(u1SlNo);
        Destroy(u1Face);
        Destroy(u1Name);
        Destroy(u1Flag);
        Destroy(u1City);
        Destroy(u1Score);
        Destroy(u1Country);
        Destroy(u1Button);
        Destroy(u1Award);

        Destroy(u2SlNo);
        Destroy(u2Face);
        Destroy(u2Name);
        Destroy(u2Flag);
        Destroy(u2City);
        Destroy(u2Score);
        Destroy(u2Country);
        Destroy(u2Button);
        Destroy(u2Award);

        Destroy(u3SlNo);
        Destroy(u3Face);
        Destroy(u3Name);
        Destroy(u3Flag);
        Destroy(u3City);
        Destroy(u3Score);
        Destroy(u3Country);
        Destroy(u3Button);
        Destroy(u3Award);

        Destroy(u4SlNo);
        Destroy(u4Face);
        Destroy(u4Name);
        Destroy(u4Flag);
        Destroy(u4City);
        Destroy(u4Score);
        Destroy(u4Country);
        Destroy(u4Button);
        Destroy(u4Award);

        Destroy(u5SlNo);
        Destroy(u5Face);
        Destroy(u5Name);
        Destroy(u5Flag);
        Destroy(u5City);
        Destroy(u5Score);
        Destroy(u5Country);
        Destroy(u5Button);
        Destroy(u5Award);

        Destroy(u6SlNo);
        Destroy(u6Face);
        Destroy(u6Name);
        Destroy(u6Flag);
        Destroy(u6City);
        Destroy(u6Score);
        Destroy(u6Country);
        Destroy(u6Button);
        Destroy(u6Award);
    }

    /// <summary>
    /// Row click handler: plays the click sound if sound is on, then shows the clicked player in
    /// read-only mode.
    /// </summary>
    private void personDetailClicked(PersonDetailHolder personDetailHolder)
    {
        Debugger.Log(string.Empty);

        // The click sound plays only when the 'IsSoundOn' pref is exactly 'Yes'; most handlers in
        // this class make the same check.
        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }

        updatePersonDetail(personDetailHolder, false);
    }

    /// <summary>
    /// Rebuilds the detail card from a holder. With isMyProfile false, values are plain text and
    /// the rank comes from the active filters. With true, the guest name, city and flag become
    /// buttons for editing, the rank shows 'Rank ():' with '-', and the like controls are hidden
    /// once their data loads.
    /// </summary>
    private void updatePersonDetail(PersonDetailHolder personDetailHolder, bool isMyProfile)
    {
        Debugger.Log(string.Empty);

        /////////////**** PERSON DETAIL *********//////////////

        destroyPersonDetailData();

        // Guests get the stock face. Logged-in players get their Facebook photo in personFace once
        // the download finishes. Only a guest's own name can be edited; a logged-in player's name
        // is plain text even on their own profile.
        if (personDetailHolder.getIsLoggedIn() == "N")
        {
            Destroy(personName);

            if (!isMyProfile)
            {
                personName = commonMethods.CreateTextLeftSide(descPlayer.transform, -70, 150, 0, 0, personDetailHolder.getGuestName(), 21, "white");
            }
            else
            {
                personName = commonMethods.CreateButtonWithTextLeftSide(descPlayer.transform, -70, 150, 0, 0, personDetailHolder.getGuestName(), 20, "blue", ChangeYourName);
            }
            personFace = commonMethods.CreateImageAtLoc(descPlayer.transform, "guest_face", 0, 85, 100, 100);
        }
        else if (personDetailHolder.getIsLoggedIn() == "Y")
        {
            personName = commonMethods.CreateTextLeftSide(descPlayer.transform, -70, 150, 0, 0, personDetailHolder.getFacebookName(), 21, "white");
            StartCoroutine(WWW_callFacebookUserLeaderboardPhotoPersonDetail(personDetailHolder.getFacebookId()));
        }

        personScore = commonMethods.CreateTextLeftSide(descPlayer.transform, 45, 15, 0, 0, personDetailHolder.getScore(), 20, "white");
        // The stored score string is parsed again for the level, so a non-numeric score throws
        // here and the rest of the card is not rebuilt.
        int playerLevel = getPlayerLevel(int.Parse(personDetailHolder.getScore()));


        Destroy(personAwardShadow);
        Destroy(personAward);
        int scoreInt = int.Parse(personDetailHolder.getScore());
        int level = getPlayerLevel(scoreInt);
        // Levels 1 to 14 and 15 to 23 both get an 80x80 award, with different number sizes and
        // offsets. Level 0 and levels above 23 get no award image on the card.
        if (playerLevel >= 1 && playerLevel <= 14)
        {
            personAward = commonMethods.CreateImageAtLoc(descPlayer.transform, getAwardString(playerLevel), 95, 80, 80, 80);
            commonMethods.CreateImageAtLoc(personAward.transform, "numbers1/" + playerLevel, 0, 0, 20, 26);
        }
        else if (playerLevel >= 15 && playerLevel <= 23)
        {
            personAward = commonMethods.CreateImageAtLoc(descPlayer.transform, getAwardString(playerLevel), 95, 80, 80, 80);
            commonMethods.CreateImageAtLoc(personAward.transform, "numbers1/" + playerLevel, 0, 5, 24, 30);
        }

        // Strength = total stars / games played, rounded to 2 places and shown with one decimal.
        // For example 17 stars over 5 games gives '3.4 out of 5', and 10 over 3 gives 3.33, shown
        // as '3.3'. Zero games skip the division and show 0.0.
        double starAvg = 0;
        if (personDetailHolder.getTotalGamePlayed() != 0)
        {
            starAvg = (double)personDetailHolder.getTotalStarValue() / (double)personDetailHolder.getTotalGamePlayed();
            starAvg = Math.Round(starAvg, 2);
        }
        personStrength = commonMethods.CreateTextLeftSide(descPlayer.transform, 77, -10, 0, 0, starAvg.ToString("0.0") + " out of 5", 20, "white");

        // The rank label names the active region and duration, and the value is the rank the
        // parser gave the row, for example 'Rank (World, Today):' followed by 15.
        if (!isMyProfile)
        {
            String region = string.Empty;
            if (isWorldSelected)
            {
                region = "World";
            }
            else if (isCountrySelected)
            {
                region = "Country";
            }
            else if (isCitySelected)
            {
                region = "City";
            }

            String duration = string.Empty;
            if (isAllTimeSelected)
            {
                duration = "All Time";
            }
            else if (isYearSelected)
            {
                duration = "Year";
            }
            else if (isMonthSelected)
            {
                duration = "Month";
            }
            else if (isWeekSelected)
            {
                duration = "Week";
            }
            else if (isTodaySelected)
            {
                duration = "Today";
            }

            personRankText = commonMethods.CreateTextLeftSide(descPlayer.transform, -70, -35, 0, 0, "Rank (" + region + ", " + duration + "):", 20, "black");
            personRank = commonMethods.CreateTextLeftSide(descPlayer.transform, 135, -35, 0, 0, "" + personDetailHolder.getSlNo(), 20, "white");
        }
        else
        {
            personRankText = commonMethods.CreateTextLeftSide(descPlayer.transform, -70, -35, 0, 0, "Rank ():", 20, "black");
            personRank = commonMethods.CreateTextLeftSide(descPlayer.transform, 135, -35, 0, 0, "-", 20, "white");
        }

        // The like count, the liked note and the like button come later from WWW_likeGetAll. The
        // old note is removed first, so a '(Liked)' from the previous player is not left on this
        // one.
        Destroy(personLikedText);
        StartCoroutine(WWW_likeGetAll(personDetailHolder.getMobileId(), isMyProfile));
        
        Destroy(personCity);
        // On the player's own profile the city becomes a nearly transparent 300x30 button that
        // opens the city popup, with the city name drawn as blue text inside it.
        if (!isMyProfile)
        {
            personCity = commonMethods.CreateTextLeftSide(descPlayer.transform, -25, -85, 0, 0, personDetailHolder.getCityName(), 20, "white");
        }
        else
        {
            personCity = commonMethods.CreateButtonWithImageHavingTransparency(descPlayer.transform, "black_patch", 25, -85, 300, 30, ChangeCityName, 0.01f);
            commonMethods.CreateTextLeftSide(personCity.transform, -55, 0, 0, 0, personDetailHolder.getCityName(), 21, "blue");
        }

        // The flag, its border and the country name are drawn only for a non-zero country id. On
        // the player's own profile the flag is a button that opens country selection.
        if (personDetailHolder.getCountryIdValue() != 0)
        {
            personFlagBkg = commonMethods.CreateImageAtLoc(descPlayer.transform, "orange_patch", -95, -120, 52, 37);
            Destroy(personFlag);
            if (!isMyProfile)
            {
                personFlag = commonMethods.CreateImageAtLoc(descPlayer.transform, "country/" + country.getCountryFileName(personDetailHolder.getCountryIdValue()), -95, -120, 50, 35);
            }
            else
            {
                personFlag = commonMethods.CreateButtonWithImage(descPlayer.transform, "country/" + country.getCountryFileName(personDetailHolder.getCountryIdValue()), -95, -120, 50, 35, ChangeCountry);
            }
            personCountry = commonMethods.CreateTextLeftSide(descPlayer.transform, -15, -110, 0, 0, country.getCountryDispName(personDetailHolder.getCountryIdValue()), 20, "white");
        }
    }

    /// <summary>
    /// Asks the server for the like count of toMobileId and whether the local player has liked
    /// them. The body is 'count,flag' and only a trimmed 'Y' marks a like. A body without a comma
    /// makes the index throw, and the like controls are then not built.
    /// </summary>
    private IEnumerator WWW_likeGetAll(string mobileId, bool isMyProfile)
    {
        string makeURL = BASE_URL + BraraTix.gameVersion + "/like_get_all.php?fromMobileId=" + PlayerPrefs.GetString("mobile_id") + "&toMobileId=" + mobileId + "&mode=" + mode;

        Debugger.Log("WWW_likeGetAll", "makeURL - " + makeURL);

        WWW www = new WWW(makeURL);

        while ((!www.isDone) && (string.IsNullOrEmpty(www.error)))
        {
            yield return www;
        }

        if (string.IsNullOrEmpty(www.error))
        {
            Debugger.Log("WWW_likeGetAll", "www.text - " + www.text);

            String[] returnDataArray = www.text.Split(',');
            string totalScoreOfPerson = returnDataArray[0];
            string likedFlag = returnDataArray[1].Trim();

            Destroy(personLikes);
            personLikes = commonMethods.CreateTextLeftSide(descPlayer.transform, -20, -60, 0, 0, totalScoreOfPerson, 20, "white");


            if (likedFlag.Equals("Y"))
            {
                Destroy(personLikedText);
                personLikedText = commonMethods.CreateTextLeftSide(descPlayer.transform, 80, -150, 0, 0, "(Liked)", 14, "blue");
                iLiked = true;
            }

            // Copied into a local that the delegate captures, so the button keeps the mobile id of
            // the player it was built for.
            String mobileIdTemp = mobileId;
            personLiked = commonMethods.CreateButtonWithImage(descPlayer.transform, "like", 0, -140, 35, 35, delegate
            {
                OnLikeClicked(mobileIdTemp);
            });

            // Players cannot like themselves: on their own profile the like button and note are
            // created but hidden.
            if (!isMyProfile)
            {
                personLiked.SetActive(true);
                if (personLikedText != null)
                {
                    personLikedText.SetActive(true);
                }
            }
            else
            {
                personLiked.SetActive(false);
                if (personLikedText != null)
                {
                    personLikedText.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Toggles the like: iLiked chooses like_remove or like_add. The flag and the labels change
    /// only after the server answers without an error code.
    /// </summary>
    private void OnLikeClicked(string mobileId)
    {
        Debugger.Log(string.Empty);

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }

        if (iLiked)
        {
            StartCoroutine(WWW_likeRemove(mobileId));
        }
        else
        {
            StartCoroutine(WWW_likeAdd(mobileId));
        }
    }

    /// <summary>
    /// Adds a like from this player's mobile id to mobileId, also sending the stored unique_id. A
    /// body containing -1, -2 or -3 is logged as a server error and changes nothing; otherwise the
    /// trimmed body is the new like count and the '(Liked)' note appears.
    /// </summary>
    private IEnumerator WWW_likeAdd(string mobileId)
    {
        string makeURL = BASE_URL + BraraTix.gameVersion + "/like_add.php?fromMobileId=" + PlayerPrefs.GetString("mobile_id") + "&toMobileId=" + mobileId + "&mode=" + mode + "&uniqueId=" + PlayerPrefs.GetString("unique_id");

        Debugger.Log("WWW_likeAdd", "makeURL - " + makeURL);

        WWW www = new WWW(makeURL);

        while ((!www.isDone) && (string.IsNullOrEmpty(www.error)))
        {
            yield return www;
        }

        if (string.IsNullOrEmpty(www.error))
        {
            Debugger.Log("WWW_likeAdd", "www.text - " + www.text);

            if (www.text.Contains("-1") || www.text.Contains("-2") || www.text.Contains("-3"))
            {
                Debug.Log("ERROR ON SERVER");
            }
            else
            {
                Destroy(personLikedText);
                personLikedText = commonMethods.CreateTextLeftSide(descPlayer.transform, 80, -150, 0, 0, "(Liked)", 14, "blue");
                iLiked = true;

                String totalScoreOfPerson = www.text.Trim();
                Destroy(personLikes);
                personLikes = commonMethods.CreateTextLeftSide(descPlayer.transform, -20, -60, 0, 0, "" + totalScoreOfPerson, 20, "white");
            }
        }
    }

    /// <summary>
    /// Mirror of WWW_likeAdd: on success it removes the note, clears iLiked and shows the returned
    /// count.
    /// </summary>
    private IEnumerator WWW_likeRemove(string mobileId)
    {
        string makeURL = BASE_URL + BraraTix.gameVersion + "/like_remove.php?fromMobileId=" + PlayerPrefs.GetString("mobile_id") + "&toMobileId=" + mobileId + "&mode=" + mode + "&uniqueId=" + PlayerPrefs.GetString("unique_id");

        Debugger.Log("WWW_likeRemove", "makeURL - " + makeURL);

        WWW www = new WWW(makeURL);

        while ((!www.isDone) && (string.IsNullOrEmpty(www.error)))
        {
            yield return www;
        }

        if (string.IsNullOrEmpty(www.error))
        {
            Debugger.Log("WWW_likeRemove", "www.text - " + www.text);

            if (www.text.Contains("-1") || www.text.Contains("-2") || www.text.Contains("-3"))
            {
                Debug.Log("ERROR ON SERVER");
            }
            else
            {
                Destroy(personLikedText);
                iLiked = false;

                String totalScoreOfPerson = www.text.Trim();
                Destroy(personLikes);
                personLikes = commonMethods.CreateTextLeftSide(descPlayer.transform, -20, -60, 0, 0, "" + totalScoreOfPerson, 20, "white");
            }
        }
    }

    /// <summary>
    /// Loads a large Facebook picture, 720x720 requested, for the detail card and replaces
    /// personFace with it. If the download fails, a logged-in player's card has no face, because
    /// the old one was already destroyed.
    /// </summary>
    private IEnumerator WWW_callFacebookUserLeaderboardPhotoPersonDetail(string profileId)
    {
        string makeURL = "http://graph.facebook.com/" + profileId + "/picture?type=large&width=720&height=720";

        Debugger.Log("WWW_callFacebookUserLeaderboardPhotoPersonDetail", "makeURL - " + makeURL);

        WWW www = new WWW(makeURL);

        while ((!www.isDone) && (string.IsNullOrEmpty(www.error)))
        {
            yield return www;
        }

        if (string.IsNullOrEmpty(www.error))
        {
            Texture2D profileImage = new Texture2D(720, 720);
            www.LoadImageIntoTexture(profileImage);

            Destroy(personFace);
            personFace = commonMethods.CreateImageAtLocUsingTexture2D(descPlayer.transform, profileImage, 0, 85, 100, 100);
        }
    }

    /// <summary>
    /// Used both by the My Profile button and after every successful name, city, country or
    /// Facebook update. It plays the click sound if sound is on and fetches the local player's own
    /// profile.
    /// </summary>
    private void myProfile()
    {
        Debugger.Log(string.Empty);

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }

        StartCoroutine(WWW_fetchMyProfileData());
    }

    /// <summary>
    /// Reads one comma-separated row in the same ten-field layout the leaderboard uses, with the
    /// rank fixed at 0, and shows it through updatePersonDetail in own-profile mode. A transport
    /// error leaves the card as it is.
    /// </summary>
    private IEnumerator WWW_fetchMyProfileData()
    {
        string makeURL = BASE_URL + BraraTix.gameVersion + "/fetch_my_profile_data.php?mobileId=" + PlayerPrefs.GetString("mobile_id") + "&mode=" + mode;

        Debugger.Log("WWW_fetchMyProfileData", "makeURL - " + makeURL);

        WWW www = new WWW(makeURL);

        while ((!www.isDone) && (string.IsNullOrEmpty(www.error)))
        {
            yield return www;
        }

        if (string.IsNullOrEmpty(www.error))
        {
            Debugger.Log("WWW_fetchMyProfileData", "www.text - " + www.text);

            String returnData = www.text.Trim();

            String[] eachRowArray;
            int sNo = 0;
            String isLoggedIn = string.Empty;
            String facebookId = string.Empty;
            String guestName = string.Empty;
            String facebookName = string.Empty;
            String countryId = string.Empty;
            String cityName = string.Empty;
            String score = string.Empty;
            int totalStarValue = 0;
            int totalGamePlay = 0;
            String mobileId = string.Empty;
            eachRowArray = returnData.Split(',');
            isLoggedIn = eachRowArray[0];
            facebookId = eachRowArray[1];
            guestName = eachRowArray[2].Replace("*", " ");
            facebookName = eachRowArray[3].Replace("*", " ");
            countryId = eachRowArray[4];
            cityName = eachRowArray[5].Replace("*", " ");
            score = eachRowArray[6];
            // Stars and games must be integers; otherwise int.Parse throws and the card is not
            // rebuilt.
            totalStarValue = int.Parse(eachRowArray[7]);
            totalGamePlay = int.Parse(eachRowArray[8]);
            mobileId = eachRowArray[9];

            int countryIdValue = 0;
            int.TryParse(countryId, out countryIdValue);

            PersonDetailHolder personDetailHolder = new PersonDetailHolder();
            personDetailHolder.setSlNo(sNo);
            personDetailHolder.setIsLoggedIn(isLoggedIn);
            personDetailHolder.setGuestName(guestName);
            personDetailHolder.setFacebookId(facebookId);
            personDetailHolder.setCountryIdValue(countryIdValue);
            personDetailHolder.setCityName(cityName);
            personDetailHolder.setScore(score);
            personDetailHolder.setFacebookName(facebookName);
            personDetailHolder.setTotalStarValue(totalStarValue);
            personDetailHolder.setTotalGamePlayed(totalGamePlay);
            personDetailHolder.setMobileId(mobileId);

            updatePersonDetail(personDetailHolder, true);

        }
    }

    /// <summary>
    /// Removes every detail widget held in a field and clears iLiked, so the like state never
    /// carries over from one player to the next. The unnamed static labels stay.
    /// </summary>
    private void destroyPersonDetailData()
    {
        Debugger.Log(string.Empty);

        iLiked = false;

        Destroy(personRankText);
        Destroy(personFace);
        Destroy(personName);
        Destroy(personFlag);
        Destroy(personRank);
        Destroy(personLikes);
        Destroy(personStrength);
        Destroy(personScore);
        Destroy(personCity);
        Destroy(personCountry);
        Destroy(personFlagBkg);
        Destroy(personLiked);
        Destroy(personLikedText);
        Destroy(personAward);
        Destroy(personAwardShadow);
    }

    /// <summary>
    /// The hardware back key leaves the screen the same way as the Back button.
    /// </summary>
    private void OnMobileBackClicked()
    {
        Debugger.Log(string.Empty);

        OnBackClick();
    }

    /// <summary>
    /// Leaves the leaderboard: hides every screen, marks the menu visible and shows it, refreshes
    /// the user details on whichever menu screen the multiplayer flag selects, then asks
    /// GameAdManager to show an interstitial. Every popup OK that gives up on the server also ends
    /// here.
    /// </summary>
    private void OnBackClick()
    {
        Debugger.Log(string.Empty);

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }

        BraraTix.Instance.HideAllScreens();
        BraraTix.Instance.isMenuScreenPanelVisible = true;
        BraraTix.Instance.ShowRequiredScreen();

        if (BraraTix.Instance.isMultiplayerWithTwoOnlinePlayersEnabled)
        {
            MenuScreen.Instance.UpdateUserDetailOnMenuScreenLoad();
        }
        else
        {
            MenuScreenOld.Instance.UpdateUserDetailOnMenuScreenLoad();
        }

        GameAdManager.Instance.ShowInterstitialAdImage();
    }

    /// <summary>
    /// Own-profile city tap: prefills the field with the saved city and opens the city popup.
    /// </summary>
    private void ChangeCityName()
    {
        Debugger.Log(string.Empty);

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }

        cityNameDisplay = PlayerPrefs.GetString("city_name");
        
        panelObjectForPopupBkg.SetActive(true);
        enterCityName = true;
        cityInputObject.SetActive(true);
        isPopupDisplayed = true;
    }

    /// <summary>
    /// The City filter needs a saved city. Without one, this opens the entry popup and leaves the
    /// current filter selected; after the name is saved, the list refreshes with the old filters,
    /// so a second tap is needed to select City.
    /// </summary>
    private void OnCityClick()
    {
        Debugger.Log(string.Empty);

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }

        if (string.IsNullOrEmpty(PlayerPrefs.GetString("city_name")))
        {
            panelObjectForPopupBkg.SetActive(true);
            enterCityName = true;
            cityInputObject.SetActive(true);
            isPopupDisplayed = true;
        }
        else
        {
            resetRegionButtions();
            cityButtonDown.SetActive(true);
            isCitySelected = true;

            callLeaderboardRelaedData();
        }
    }

    /// <summary>
    /// An empty field keeps the popup open and does nothing. Otherwise the popup closes at once and
    /// the name is sent; PlayerPrefs changes only after the server accepts it.
    /// </summary>
    private void OnEnterCityNameOk()
    {
        Debugger.Log(string.Empty);

        if (string.IsNullOrEmpty(cityNameDisplay))
        {
            return;
        }

        panelObjectForPopupBkg.SetActive(false);
        enterCityName = false;
        cityInputObject.SetActive(false);
        isPopupDisplayed = false;

        StartCoroutine(WWW_UpdateCityNameOnServerIfMobileIdExist());
    }

    /// <summary>
    /// Encodes the city for the query: spaces become '*' and commas are dropped, since commas
    /// separate fields in the server rows. For example 'Old Town, East' becomes 'Old*Town*East'.
    /// The codes -1, -2 and -3 are only logged; a transport error shows the network or server
    /// popup.
    /// </summary>
    private IEnumerator WWW_UpdateCityNameOnServerIfMobileIdExist()
    {
        String cityName = cityNameDisplay.Replace(" ", "*").Replace(",", string.Empty);

        string makeURL = BASE_URL + BraraTix.gameVersion + "/update_city_name_on_server_if_mobile_id_exist.php?uniqueId=" + PlayerPrefs.GetString("unique_id") + "&cityName=" + cityName;

        Debugger.Log("WWW_UpdateCityNameOnServerIfMobileIdExist", "makeURL - " + makeURL);

        WWW www = new WWW(makeURL);

        while ((!www.isDone) && (string.IsNullOrEmpty(www.error)))
        {
            yield return null;
        }

        if (string.IsNullOrEmpty(www.error))
        {
            Debugger.Log("WWW_UpdateCityNameOnServerIfMobileIdExist", "www.text - " + www.text);

            if (www.text.Contains("-1") || www.text.Contains("-2") || www.text.Contains("-3"))
            {
                Debug.Log("ERROR ON SERVER");
            }
            else
            {
                // Saved only after the server accepts it; then the list and the card both refresh,
                // so a City view uses the new name.
                PlayerPrefs.SetString("city_name", cityNameDisplay);

                callLeaderboardRelaedData();

                myProfile();
            }
        }
        else
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                displayInternetNotAvailableMsg();
            }
            else
            {
                displayServerNotReachableMsg();
            }
        }
    }

    /// <summary>
    /// Cancel closes without saving. cityNameDisplay keeps whatever was typed until ChangeCityName
    /// overwrites it on the next open from the profile.
    /// </summary>
    private void OnEnterCityNameCancel()
    {
        Debugger.Log(string.Empty);

        panelObjectForPopupBkg.SetActive(false);
        enterCityName = false;
        cityInputObject.SetActive(false);
        isPopupDisplayed = false;

    }

    /// <summary>
    /// Own-profile guest-name tap: prefills the field with the saved guest name and opens the name
    /// popup.
    /// </summary>
    private void ChangeYourName()
    {
        Debugger.Log(string.Empty);

        if (BraraTix.Instance.isDebuggerOn)
        {
            Debug.Log("********** Leaderboard : ChangeYourName **********");
        }

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }

        userNameDisplay = PlayerPrefs.GetString("guest_name");
        
        panelObjectForPopupBkg.SetActive(true);
        enterUserName = true;
        nameInputObject.SetActive(true);
        isPopupDisplayed = true;
    }

    /// <summary>
    /// Same rule as the city OK: an empty field keeps the popup open.
    /// </summary>
    private void OnEnterNameOk()
    {
        Debugger.Log(string.Empty);

        if (string.IsNullOrEmpty(userNameDisplay))
        {
            return;
        }

        panelObjectForPopupBkg.SetActive(false);
        enterUserName = false;
        nameInputObject.SetActive(false);
        isPopupDisplayed = false;

        StartCoroutine(WWW_UpdateGuestNameOnServerIfMobileIdExist());
    }

    /// <summary>
    /// Same encoding and error handling as the city update: 'Ace Player' is sent as 'Ace*Player',
    /// and the saved guest_name changes only after the server accepts it.
    /// </summary>
    private IEnumerator WWW_UpdateGuestNameOnServerIfMobileIdExist()
    {
        String guestName = userNameDisplay.Replace(" ", "*").Replace(",", string.Empty);

        string makeURL = BASE_URL + BraraTix.gameVersion + "/update_guest_name_on_server_if_mobile_id_exist.php?uniqueId=" + PlayerPrefs.GetString("unique_id") + "&guestName=" + guestName;

        Debugger.Log("WWW_UpdateGuestNameOnServerIfMobileIdExist", "makeURL - " + makeURL);

        WWW www = new WWW(makeURL);

        while ((!www.isDone) && (string.IsNullOrEmpty(www.error)))
        {
            yield return null;
        }

        if (string.IsNullOrEmpty(www.error))
        {
            Debugger.Log("WWW_UpdateGuestNameOnServerIfMobileIdExist", "www.text - " + www.text);

            if (www.text.Contains("-1") || www.text.Contains("-2") || www.text.Contains("-3"))
            {
                Debug.Log("ERROR ON SERVER");
            }
            else
            {
                PlayerPrefs.SetString("guest_name", userNameDisplay);

                callLeaderboardRelaedData();

                myProfile();
            }
        }
        else
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                displayInternetNotAvailableMsg();
            }
            else
            {
                displayServerNotReachableMsg();
            }
        }
    }

    private void OnEnterNameCancel()
    {
        Debugger.Log(string.Empty);

        panelObjectForPopupBkg.SetActive(false);
        enterUserName = false;
        nameInputObject.SetActive(false);
        isPopupDisplayed = false;
    }

    /// <summary>
    /// Draws the active text field with Unity's immediate-mode GUI on each GUI event while its flag
    /// is set. The field is centred and sized from the screen: on a 1280x720 screen it is 512x120,
    /// starting at (384, 300). GUI.TextField caps names at 20 characters and cities at 15.
    /// </summary>
    void OnGUI()
    {
        if (enterUserName)
        {
            int displayWidth = Screen.width * 2 / 5;
            int displayHeight = Screen.height * 1 / 6;

            float boundaryStartX = (Screen.width - displayWidth) / 2f;
            float boundaryStartY = (Screen.height - displayHeight) / 2f;

            // Setting the font size on GUI.skin changes the current skin, so every later
            // immediate-mode text field drawn with that skin also uses size 60.
            GUI.skin.textField.fontSize = 60;
            GUI.skin.textField.active.Equals(true);
            userNameDisplay = GUI.TextField(new Rect(boundaryStartX, boundaryStartY, displayWidth, displayHeight), userNameDisplay, 20);

            // Clears the prompt on the first mouse event while the field still shows it, so the
            // player types into an empty field.
            if (Event.current != null && Event.current.isMouse && userNameDisplay == "Tap_to_enter_name")
            {
                userNameDisplay = string.Empty;
            }
        }
        
        if (enterCityName)
        {
            int displayWidth = Screen.width * 2 / 5;
            int displayHeight = Screen.height * 1 / 6;

            float boundaryStartX = (Screen.width - displayWidth) / 2f;
            float boundaryStartY = (Screen.height - displayHeight) / 2f;

            GUI.skin.textField.fontSize = 60;
            GUI.skin.textField.active.Equals(true);
            cityNameDisplay = GUI.TextField(new Rect(boundaryStartX, boundaryStartY, displayWidth, displayHeight), cityNameDisplay, 15);

            if (Event.current != null && Event.current.isMouse && cityNameDisplay == "Tap_to_enter")
            {
                cityNameDisplay = string.Empty;
            }
        }
    }

    /// <summary>
    /// GetInt returns 0 for a missing key, so a player who never chose a country is sent to the
    /// country selection screen instead of getting a Country view.
    /// </summary>
    private void OnCountryClick()
    {
        Debugger.Log(string.Empty);

        if (BraraTix.Instance.isDebuggerOn)
        {
            Debug.Log("********** Leaderboard : OnCountryClick **********");
        }

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }

        if (PlayerPrefs.GetInt("country_id") == 0)
        {
            BraraTix.Instance.HideAllScreens();
            BraraTix.Instance.isSelectCountryScreenPanelVisible = true;
            BraraTix.Instance.ShowRequiredScreen();
        }
        else
        {
            resetRegionButtions();
            countryButtonUp.SetActive(false);
            countryButtonDown.SetActive(true);
            isCountrySelected = true;

            callLeaderboardRelaedData();
        }
    }

    /// <summary>
    /// Own-profile flag tap: always switches to the country selection screen.
    /// </summary>
    private void ChangeCountry()
    {
        Debugger.Log(string.Empty);

        if (BraraTix.Instance.isDebuggerOn)
        {
            Debug.Log("********** Leaderboard : ChangeCountry **********");
        }

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }
        
        BraraTix.Instance.HideAllScreens();
        BraraTix.Instance.isSelectCountryScreenPanelVisible = true;
        BraraTix.Instance.ShowRequiredScreen();
        
    }

    /// <summary>
    /// Public entry point that stores a chosen country id on the server; only countryId is sent in
    /// the request.
    /// </summary>
    public void UpdateCountry(String countryFileName, int countryId)
    {
        Debugger.Log(string.Empty);

        StartCoroutine(WWW_updateCountryIdOnServer(countryId));
    }

    /// <summary>
    /// On success it saves country_id and refreshes the list and the profile. Error codes are only
    /// logged, and a transport error changes nothing.
    /// </summary>
    private IEnumerator WWW_updateCountryIdOnServer(int countryId)
    {
        string makeURL = BASE_URL + BraraTix.gameVersion + "/update_country_id_on_server.php?uniqueId=" + PlayerPrefs.GetString("unique_id") + "&countryId=" + countryId;

        Debugger.Log("WWW_updateCountryIdOnServer", "makeURL - " + makeURL);

        WWW www = new WWW(makeURL);

        while ((!www.isDone) && (string.IsNullOrEmpty(www.error)))
        {
            yield return null;
        }

        if (string.IsNullOrEmpty(www.error))
        {
            Debugger.Log("WWW_updateCountryIdOnServer", "www.text - " + www.text);

            if (www.text.Contains("-1") || www.text.Contains("-2") || www.text.Contains("-3"))
            {
                Debug.Log("ERROR ON SERVER");
            }
            else
            {
                PlayerPrefs.SetInt("country_id", countryId);

                callLeaderboardRelaedData();

                myProfile();
            }
        }
    }

    /// <summary>
    /// Switches the region to World, keeps the current duration, and reloads from page 1.
    /// </summary>
    private void OnWorldClick()
    {
        Debugger.Log(string.Empty);

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }

        resetRegionButtions();
        worldButtonDown.SetActive(true);
        isWorldSelected = true;

        callLeaderboardRelaedData();
    }

    /// <summary>
    /// Each duration handler resets the duration buttons and the page, selects one duration,
    /// reloads the list for the current region, and refreshes the title strip with the player's
    /// coins for the same window.
    /// </summary>
    private void OnTodayClick()
    {
        Debugger.Log(string.Empty);

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }

        resetDurationButtions();
        todayButtonDown.SetActive(true);
        isTodaySelected = true;

        callLeaderboardRelaedData();

        StartCoroutine(WWW_fetchLeaderboardDataForMe(1, "Today"));
    }

    private void OnWeekClick()
    {
        Debugger.Log(string.Empty);

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }

        resetDurationButtions();
        weekButtonDown.SetActive(true);
        isWeekSelected = true;

        callLeaderboardRelaedData();
        StartCoroutine(WWW_fetchLeaderboardDataForMe(7, "Week"));
    }

    private void OnMonthClick()
    {
        Debugger.Log(string.Empty);

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }

        resetDurationButtions();
        monthButtonDown.SetActive(true);
        isMonthSelected = true;

        callLeaderboardRelaedData();

        StartCoroutine(WWW_fetchLeaderboardDataForMe(30, "Month"));
    }

    private void OnAllTimeClick()
    {
        Debugger.Log(string.Empty);

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }

        resetDurationButtions();
        allTimeButtonDown.SetActive(true);
        isAllTimeSelected = true;

        callLeaderboardRelaedData();

        StartCoroutine(WWW_fetchLeaderboardDataForMe(30000, "All Time"));
    }

    /// <summary>
    /// Fetches the player's own row for the last 'duration' days, always in world scope and on page
    /// 1, and shows field 6, the coins, as text such as 'Your Coins (Week): 1200'. A body with
    /// fewer than seven fields falls into the empty catch and shows 0; a transport error keeps the
    /// old text.
    /// </summary>
    private IEnumerator WWW_fetchLeaderboardDataForMe(int duration, String durationText)
    {
        string makeURL = BASE_URL + BraraTix.gameVersion + "/fetch_leaderboard_data_for_me.php?mobileId=" + PlayerPrefs.GetString("mobile_id") + "&cityName=&countryId=0&lastNDays=" + duration + "&screenId=1" + "&mode=" + mode;

        Debugger.Log("WWW_fetchLeaderboardDataForMe", "makeURL - " + makeURL);

        string coinsByDuration = "0";

        WWW www = new WWW(makeURL);

        while ((!www.isDone) && (string.IsNullOrEmpty(www.error)))
        {
            yield return www;
        }

        if (string.IsNullOrEmpty(www.error))
        {
            Debugger.Log("WWW_fetchLeaderboardDataForMe", "www.text - " + www.text);

            try
            {
                string[] eachRowArray = www.text.Trim().Split(',');
                coinsByDuration = eachRowArray[6];
            }
            catch (Exception)
            {
            }

            Destroy(yourCoinsByDuration);
            yourCoinsByDuration = commonMethods.CreateText(yourScoreGO.transform, 0, 0, 0, 0, "Your Coins (" + durationText + "): " + coinsByDuration, 16, "white");
        }
    }

    /// <summary>
    /// There is no upper limit here; if the next page comes back empty, the download coroutine
    /// steps screenId back and reloads.
    /// </summary>
    private void OnNextClick()
    {
        Debugger.Log(string.Empty);

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }

        screenId++;
        destroyLeaderboardData();
        callLeaderboardRelaedData();
    }

    /// <summary>
    /// Clamps at page 1, so Previous on the first page just reloads that page.
    /// </summary>
    private void OnPreviousClick()
    {
        Debugger.Log(string.Empty);

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }

        screenId--;
        if (screenId < 1)
        {
            screenId = 1;
        }
        destroyLeaderboardData();
        callLeaderboardRelaedData();
    }
    /************************
	 * 
	 * WWW LEADERBOARD END
	 * 
	 * *********************/
	 
	 /************************
	 * 
	 * FACEBOOK
	 * 
	 * *********************/
    private void OnFBLogin()
    {
        Debugger.Log(string.Empty);

        // Ignored while another popup is open, so the confirmation cannot open on top of an error
        // or entry popup.
        if (!isPopupDisplayed)
        {
            if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
            {
                BraraTix.Instance.button_click1.Play();
            }
            panelObjectForPopupBkg.SetActive(true);
            facebookLoginConfirmObject.SetActive(true);
            isPopupDisplayed = true;
        }
    }

    /// <summary>
    /// Closes the confirmation and starts the login through FBManager. The login and logout buttons
    /// change only in facebookLoginCompleteAction.
    /// </summary>
    private void OnFBLoginOk()
    {
        Debugger.Log(string.Empty);

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }

        isPopupDisplayed = false;
        FBManager.Instance.Login();

        panelObjectForPopupBkg.SetActive(false);
        facebookLoginConfirmObject.SetActive(false);
    }

    private void OnFBLoginCancel()
    {
        Debugger.Log(string.Empty);

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }
        panelObjectForPopupBkg.SetActive(false);
        facebookLoginConfirmObject.SetActive(false);
        isPopupDisplayed = false;
    }

    private void OnFBLogout()
    {
        Debugger.Log(string.Empty);

        if (!isPopupDisplayed)
        {
            if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
            {
                BraraTix.Instance.button_click1.Play();
            }
            panelObjectForPopupBkg.SetActive(true);
            facebookLogoutConfirmObject.SetActive(true);
            isPopupDisplayed = true;
        }
    }

    /// <summary>
    /// Local state changes before the server call: FBManager.isLoggedInFB is cleared and the Login
    /// button comes back at once, while the PlayerPrefs are cleared only after the server confirms.
    /// </summary>
    private void OnFBLogoutOk()
    {
        Debugger.Log(string.Empty);

        facebookLogoutConfirmObject.SetActive(false);
        panelObjectForPopupBkg.SetActive(false);
        isPopupDisplayed = false;
        FBManager.isLoggedInFB = false;

        fLogin.SetActive(true);
        fLogout.SetActive(false);

        StartCoroutine(WWW_updateFacebookLogoutOnServer());
    }

    private void OnFBLogoutCancel()
    {
        Debugger.Log(string.Empty);

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }
        panelObjectForPopupBkg.SetActive(false);
        facebookLogoutConfirmObject.SetActive(false);
        isPopupDisplayed = false;

    }

    /// <summary>
    /// Public completion handler: hides the dimming layer, swaps to the logout button and starts
    /// the server update. The id sent to the server comes from FBManager.uniqueToken.
    /// </summary>
    public void facebookLoginCompleteAction(string profileId)
    {
        Debugger.Log(string.Empty);

        StartCoroutine(WWW_updateFacebookLoginOnServer());
        panelObjectForPopupBkg.SetActive(false);

        fLogin.SetActive(false);
        fLogout.SetActive(true);
    }

    /// <summary>
    /// Sends the Facebook id and the full name, with spaces as '*'. On success it saves them in
    /// PlayerPrefs with is_facebook_logged_in set to 'Y' and refreshes the profile and the list;
    /// error codes are only logged.
    /// </summary>
    private IEnumerator WWW_updateFacebookLoginOnServer()
    {
        String fullName = FBManager.fullName;
        fullName = fullName.Replace(" ", "*");

        string makeURL = BASE_URL + BraraTix.gameVersion + "/update_facebook_login_on_server.php?uniqueId=" + PlayerPrefs.GetString("unique_id") + "&facebookId=" + FBManager.uniqueToken + "&facebookName=" + fullName;

        Debugger.Log("WWW_updateFacebookLoginOnServer", "makeURL - " + makeURL);

        WWW www = new WWW(makeURL);

        while ((!www.isDone) && (string.IsNullOrEmpty(www.error)))
        {
            yield return null;
        }

        if (string.IsNullOrEmpty(www.error))
        {
            Debugger.Log("WWW_updateFacebookLoginOnServer", "www.text - " + www.text);

            if (www.text.Contains("-1") || www.text.Contains("-2") || www.text.Contains("-3"))
            {
                Debug.Log("ERROR ON SERVER");
            }
            else
            {
                myProfile();
                PlayerPrefs.SetString("facebook_user_id", FBManager.uniqueToken);
                PlayerPrefs.SetString("is_facebook_logged_in", "Y");
                PlayerPrefs.SetString("facebook_user_name", FBManager.fullName);
                
                callLeaderboardRelaedData();
            }
        }
    }

    /// <summary>
    /// Tells the server to drop the Facebook link for this unique_id. On success it clears the
    /// three Facebook PlayerPrefs and refreshes the profile and the list.
    /// </summary>
    private IEnumerator WWW_updateFacebookLogoutOnServer()
    {
       
        string makeURL = BASE_URL + BraraTix.gameVersion + "/update_facebook_logout_on_server.php?uniqueId=" + PlayerPrefs.GetString("unique_id");
        Debugger.Log("WWW_updateFacebookLogoutOnServer", "makeURL - " + makeURL);

        WWW www = new WWW(makeURL);

        while ((!www.isDone) && (string.IsNullOrEmpty(www.error)))
        {
            yield return null;
        }

        if (string.IsNullOrEmpty(www.error))
        {
            Debugger.Log("WWW_updateFacebookLogoutOnServer", "www.text - " + www.text);

            if (www.text.Contains("-1") || www.text.Contains("-2") || www.text.Contains("-3"))
            {
                Debug.Log("ERROR ON SERVER");
            }
            else
            {
                myProfile();
                PlayerPrefs.SetString("facebook_user_id", string.Empty);
                PlayerPrefs.SetString("is_facebook_logged_in", "N");
                PlayerPrefs.SetString("facebook_user_name", string.Empty);
                
                callLeaderboardRelaedData();
            }
        }
    }

    /// <summary>
    /// Runs when the default page loads: a saved 'Y' brings back the logout button and reloads the
    /// profile; otherwise the buttons stay as they are.
    /// </summary>
    public void retainPreviouslyEnteredFacebookLoginDetails()
    {

        Debugger.Log(string.Empty);

        if (PlayerPrefs.GetString("is_facebook_logged_in") == "Y")
        {
            myProfile();

            fLogin.SetActive(false);
            fLogout.SetActive(true);
        }
    }
	/************************
	 * 
	 * FACEBOOK END
	 * 
	 * *********************/
 
  	 /************************
	 * 
	 * CREATE OBJECTS
	 * 
	 * *********************/
    private GameObject getRectGlow(String shadowImage, int x, int y, int width, int height, int thickness)
    {
        GameObject rect1 = commonMethods.CreateImageAtLocWithTransparency(panelObject.transform, shadowImage, x, y, width + (4 * thickness), height + (4 * thickness), 0.04f);
        commonMethods.CreateImageAtLocWithTransparency(rect1.transform, shadowImage, 0, 0, width + (3 * thickness), height + (3 * thickness), 0.055f);
        commonMethods.CreateImageAtLocWithTransparency(rect1.transform, shadowImage, 0, 0, width + (2 * thickness), height + (2 * thickness), 0.070f);
        commonMethods.CreateImageAtLocWithTransparency(rect1.transform, shadowImage, 0, 0, width + (1 * thickness), height + (1 * thickness), 0.085f);
        commonMethods.CreateImageAtLocWithTransparency(rect1.transform, shadowImage, 0, 0, width + (0 * thickness), height + (0 * thickness), 0.1f);

        return rect1;
    }

    private GameObject getRectGlow(GameObject parentObject, String shadowImage, int x, int y, int width, int height, int thickness)
    {
        GameObject rect1 = commonMethods.CreateImageAtLocWithTransparency(parentObject.transform, shadowImage, x, y, width + (4 * thickness), height + (4 * thickness), 0.04f);
        commonMethods.CreateImageAtLocWithTransparency(rect1.transform, shadowImage, 0, 0, width + (3 * thickness), height + (3 * thickness), 0.055f);
        commonMethods.CreateImageAtLocWithTransparency(rect1.transform, shadowImage, 0, 0, width + (2 * thickness), height + (2 * thickness), 0.070f);
        commonMethods.CreateImageAtLocWithTransparency(rect1.transform, shadowImage, 0, 0, width + (1 * thickness), height + (1 * thickness), 0.085f);
        commonMethods.CreateImageAtLocWithTransparency(rect1.transform, shadowImage, 0, 0, width + (0 * thickness), height + (0 * thickness), 0.1f);

        return rect1;
    }

    /// <summary>
    /// Builds the large dark halo behind an award: a 20x20 circle at alpha 0.9 with 14 centred
    /// child circles, each 5 larger and fainter, down to alpha 0.05. For example child 4 is 40x40
    /// at 0.1 and the last is 90x90. It returns the root, so the caller can parent the award images
    /// to it and remove the whole halo with one Destroy.
    /// </summary>
    private GameObject darkenBackground(int x, int y)
    {
        int initialSize = 20;
        int increment = 5;

        GameObject bkgImage = commonMethods.CreateImageAtLocWithTransparency(panelObject.transform, "circle_black", x, y, initialSize + (0 * increment), initialSize + (0 * increment), 0.9f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (1 * increment), initialSize + (1 * increment), 0.7f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (2 * increment), initialSize + (2 * increment), 0.5f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (3 * increment), initialSize + (3 * increment), 0.3f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (4 * increment), initialSize + (4 * increment), 0.1f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (5 * increment), initialSize + (5 * increment), 0.09f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (6 * increment), initialSize + (6 * increment), 0.07f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (7 * increment), initialSize + (7 * increment), 0.05f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (8 * increment), initialSize + (8 * increment), 0.05f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (9 * increment), initialSize + (9 * increment), 0.05f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (10 * increment), initialSize + (10 * increment), 0.05f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (11 * increment), initialSize + (11 * increment), 0.05f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (12 * increment), initialSize + (12 * increment), 0.05f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (13 * increment), initialSize + (13 * increment), 0.05f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (14 * increment), initialSize + (14 * increment), 0.05f);

        return bkgImage;
    }

    /// <summary>
    /// Same halo with only 9 child circles, so the outermost is 65x65; the rows use it for levels
    /// up to 14.
    /// </summary>
    private GameObject darkenBackgroundSmall(int x, int y)
    {
        int initialSize = 20;
        int increment = 5;

        GameObject bkgImage = commonMethods.CreateImageAtLocWithTransparency(panelObject.transform, "circle_black", x, y, initialSize + (0 * increment), initialSize + (0 * increment), 0.9f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (1 * increment), initialSize + (1 * increment), 0.7f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (2 * increment), initialSize + (2 * increment), 0.5f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (3 * increment), initialSize + (3 * increment), 0.3f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (4 * increment), initialSize + (4 * increment), 0.1f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (5 * increment), initialSize + (5 * increment), 0.09f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (6 * increment), initialSize + (6 * increment), 0.07f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (7 * increment), initialSize + (7 * increment), 0.05f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (8 * increment), initialSize + (8 * increment), 0.05f);
        commonMethods.CreateImageAtLocWithTransparency(bkgImage.transform, "circle_black", 0, 0, initialSize + (9 * increment), initialSize + (9 * increment), 0.05f);

        return bkgImage;
    }
	/************************
	 * 
	 * CREATE OBJECTS END
	 * 
	 * *********************/
}
