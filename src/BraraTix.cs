/*
 * Builds the app's whole interface at run time on one screen-space canvas and switches screens
 * through a set of boolean visibility flags. Start creates the canvas, the event system and the
 * splash. One second later StartGame builds the main menu, the four per-game menus, the
 * leaderboard, the country picker and the two-player match panel. To change screens, callers run
 * HideAllScreens, set one flag, then run ShowRequiredScreen. Menu-type panels are built once and
 * only toggled with SetActive, while the splash and game panels are destroyed on hide and rebuilt
 * on show.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Facebook.Unity;
using System.Diagnostics;
using System;
using System.IO.Compression;

/// <summary>
/// Must be attached to a scene object, because Instance is assigned only when Start runs. Until
/// then Instance is null, and Debugger's methods catch the resulting NullReferenceException.
/// </summary>
public class BraraTix : MonoBehaviour {
    private const int LayerUI = 5;

    public static BraraTix Instance {
        get;
        set;
    }

    public GameObject braraTixCanvas;
    public GameObject braraTixEventSystem;

    /// <summary>
    /// Root objects of the screens; ShowRequiredScreen activates or rebuilds whichever one matches
    /// the set flag.
    /// </summary>
    public GameObject splashForBraraTixScreenPanel;
    public GameObject menuScreenPanel;
    public GameObject gameScreen1Panel;
    public GameObject gameScreen2Panel;
    public GameObject gameScreen3Panel;
    public GameObject gameScreen4Panel;
    public GameObject matchScreenPanel;
    public GameObject settingsScreenPanel;
    public GameObject tutorialScreenPanel;
    public GameObject leaderboardScreenPanel;
    public GameObject selectCountryScreenPanel;
    public GameObject match2PlayersScreenPanel;

    public GameObject menuScreen4GameScreen1Panel;
    public GameObject menuScreen4GameScreen2Panel;
    public GameObject menuScreen4GameScreen3Panel;
    public GameObject menuScreen4GameScreen4Panel;

    /// <summary>
    /// ShowRequiredScreen reads these as an if/else chain, so if two are set the one tested first
    /// wins. HideAllScreens clears them all beforehand.
    /// </summary>
    public bool isSplashForBraraTixScreenPanelVisible, isSplashForGameScreenPanelVisible;
    public bool isMenuScreenPanelVisible;
    public bool isGameScreen1PanelVisible, isGameScreen2PanelVisible, isGameScreen3PanelVisible, isGameScreen4PanelVisible;
    public bool isMatchScreenPanelVisible;
    public bool isSettingsScreenPanelVisible;
    public bool isTutorialScreenPanelVisible;
    public bool isLeaderboardScreenPanelVisible;
    public bool isSelectCountryScreenPanelVisible;
    public bool isMatch2PlayersScreenPanelVisible;

    public bool isMenuScreen4GameScreen1PanelVisible;
    public bool isMenuScreen4GameScreen2PanelVisible;
    public bool isMenuScreen4GameScreen3PanelVisible;
    public bool isMenuScreen4GameScreen4PanelVisible;

    /// <summary>
    /// Selects MenuScreen or MenuScreenOld. CreateMenuScreenPanel and ShowRequiredScreen must see
    /// the same value, or UpdateScore is called on a menu class whose panel was never built.
    /// </summary>
    public bool isMultiplayerWithTwoOnlinePlayersEnabled;

    public bool isScreenPanelChanged;

    /// <summary>
    /// Added to the canvas in Start, each with a clip loaded from Resources/Sound.
    /// </summary>
    public AudioSource button_click1;
    public AudioSource beep;
    /// <summary>
    /// Gates the console and CSV output of Debugger; Start sets it false just before
    /// Debugger.ManageFile runs.
    /// </summary>
    public bool isDebuggerOn;

    public static string gameVersion = "V1.8";
    public static string serverVersion = "V1.8";
    public static string platform = "iOS";
    public static string displayVersion = "V2.0";

    /// <summary>
    /// UI-building helper; it must exist before the splash is drawn.
    /// </summary>
    CommonMethods commonMethods;
    GameObject panelObject;

    // Use this for initialization
    void Start () {
        // Instance is set first because the resets below go through it and Debugger reads
        // Instance.isDebuggerOn.
        Instance = this;

        Instance.isSplashForBraraTixScreenPanelVisible = false;
        Instance.isSplashForGameScreenPanelVisible = false;
        Instance.isMenuScreenPanelVisible = false;
        Instance.isTutorialScreenPanelVisible = false;
        Instance.isMatchScreenPanelVisible = false;
        Instance.isGameScreen1PanelVisible = false;
        Instance.isGameScreen2PanelVisible = false;
        Instance.isGameScreen3PanelVisible = false;
        Instance.isGameScreen4PanelVisible = false;
        Instance.isScreenPanelChanged = false;
        Instance.isSettingsScreenPanelVisible = false;
        Instance.isLeaderboardScreenPanelVisible = false;
        Instance.isSelectCountryScreenPanelVisible = false;
        Instance.isMatch2PlayersScreenPanelVisible = false;

        Instance.isMenuScreen4GameScreen1PanelVisible = false;
        Instance.isMenuScreen4GameScreen2PanelVisible = false;
        Instance.isMenuScreen4GameScreen3PanelVisible = false;
        Instance.isMenuScreen4GameScreen4PanelVisible = false;


        Instance.isDebuggerOn = false;

        updatePlatform ();

        commonMethods = new CommonMethods ();

        // The canvas must exist before the splash, since every panel is parented under
        // braraTixCanvas.
        CreateInitialEnvironment ();
        CreateSplashForBraraTixScreenPanel ();

        // Leaves the splash visible for one second before StartGame builds the menus. The method
        // is named by string, so renaming StartGame breaks this call without a compile error.
        Invoke ("StartGame",1.0f);

        // button_click1 is used for generic button clicks
        Instance.button_click1 = braraTixCanvas.AddComponent<AudioSource>();
        Instance.button_click1.clip = Resources.Load("Sound/multimedia_button_click_007") as AudioClip;

        // beep is used for menu screens by default
        Instance.beep = braraTixCanvas.AddComponent<AudioSource>();
        Instance.beep.clip = Resources.Load("Sound/beep") as AudioClip;


        // isDebuggerOn was set false above, so here ManageFile only records the file name and
        // writes nothing.
        Debugger.ManageFile ();

        // Any value other than No, including an unset key, is replaced with Yes, so sound defaults
        // to on.
        if (!PlayerPrefs.GetString ("IsSoundOn").Equals ("No")) {
            PlayerPrefs.SetString ("IsSoundOn", "Yes");
        }

        isMultiplayerWithTwoOnlinePlayersEnabled = false;

        // GetInt returns 0 for a missing key, so a first run gets 10 free single-player games. A
        // counter that was used down to 0 is refilled to 10 the same way.
        if (PlayerPrefs.GetInt("SinglePlayerFreeGameCounter") == 0) {
            PlayerPrefs.SetInt ("SinglePlayerFreeGameCounter", 10);
        }
    }

    void StartGame() {
        CreateMenuScreenPanel ();

        CreateMenuScreen4GameScreen1Panel ();
        CreateMenuScreen4GameScreen2Panel ();
        CreateMenuScreen4GameScreen3Panel ();
        CreateMenuScreen4GameScreen4Panel ();

        // The leaderboard and two-player panels are not deactivated on creation; the
        // HideAllScreens call below hides them.
        CreateLeaderboardScreenPanel ();
        CreateSelectCountryScreenPanel ();
        CreateMatch2PlayersScreenPanel ();

        // Show MenuScreenPanel at start of the game.		
        HideAllScreens ();
        // HideAllScreens above also destroyed the splash panel, which is what removes the splash
        // from view.
        isMenuScreenPanelVisible = true;
        ShowRequiredScreen ();
    }

    /// <summary>
    /// The event system is parented under the canvas; both must exist before any panel is built.
    /// </summary>
    void CreateInitialEnvironment() {
        braraTixCanvas = CreateACanvas (this.transform);
        braraTixEventSystem = CreateEventSystem (braraTixCanvas.transform);
    }

    /// <summary>
    /// Also called by ShowRequiredScreen. HideAllScreens destroys this panel, so each showing
    /// builds a new one.
    /// </summary>
    void CreateSplashForBraraTixScreenPanel() {
        splashForBraraTixScreenPanel = commonMethods.CreateImageFullScreen (braraTixCanvas.transform, "splash_background", 100);

        /* set base font name */
        commonMethods.setFontName ("New Walt Disney");

        // The black copy sits 5 units off and is created first, so the white copy created after it
        // is drawn on top, giving a drop shadow.
        commonMethods.CreateText (splashForBraraTixScreenPanel.transform, 5f, 5f, 100f, 100f, "BraraTix", 60, "black");
        commonMethods.CreateText (splashForBraraTixScreenPanel.transform, 0f, 0f, 100f, 100f, "BraraTix", 60, "white");
        commonMethods.CreateText (splashForBraraTixScreenPanel.transform, 0f, -205f, 0f, 0f, "Vasudhaiva Kutumbakam - The Whole World is One Family", 18, "white");
    }

    /// <summary>
    /// Both branches store their panel in menuScreenPanel, so later code can toggle it without
    /// knowing which class built it.
    /// </summary>
    void CreateMenuScreenPanel() {
        // toggle between old and new menu
        if (Instance.isMultiplayerWithTwoOnlinePlayersEnabled) {
            menuScreenPanel = MenuScreen.Instance.CreateMenuScreenPanel(braraTixCanvas.transform);
            menuScreenPanel.SetActive (false);
        } else {
            menuScreenPanel = MenuScreenOld.Instance.CreateMenuScreenPanel(braraTixCanvas.transform);
            menuScreenPanel.SetActive (false);
        }
    }

    /// <summary>
    /// Built hidden; ShowRequiredScreen later activates it and refreshes its score. The other three
    /// per-game menus follow the same pattern.
    /// </summary>
    void CreateMenuScreen4GameScreen1Panel() {
        Debugger.Log (string.Empty);

        menuScreen4GameScreen1Panel = MenuScreen4GameScreen1.Instance.CreateMenu4GameScreen1Panel (braraTixCanvas.transform);
        menuScreen4GameScreen1Panel.SetActive (false);
    }

    void CreateMenuScreen4GameScreen2Panel() {
        Debugger.Log (string.Empty);

        menuScreen4GameScreen2Panel = MenuScreen4GameScreen2.Instance.CreateMenu4GameScreen2Panel (braraTixCanvas.transform);
        menuScreen4GameScreen2Panel.SetActive (false);
    }

    void CreateMenuScreen4GameScreen3Panel() {
        Debugger.Log (string.Empty);

        menuScreen4GameScreen3Panel = MenuScreen4GameScreen3.Instance.CreateMenu4GameScreen3Panel (braraTixCanvas.transform);
        menuScreen4GameScreen3Panel.SetActive (false);
    }

    void CreateMenuScreen4GameScreen4Panel() {
        Debugger.Log (string.Empty);

        menuScreen4GameScreen4Panel = MenuScreen4GameScreen4.Instance.CreateMenu4GameScreen4Panel (braraTixCanvas.transform);
        menuScreen4GameScreen4Panel.SetActive (false);
    }

    /// <summary>
    /// Destroys the previous panel first, so calling this twice leaves one game screen rather than
    /// two stacked on the canvas.
    /// </summary>
    public void CreateGameScreen1Panel() {
        Debugger.Log (string.Empty);
        Destroy (gameScreen1Panel);
        gameScreen1Panel = GameScreen1.Instance.CreateGameScreenPanel (braraTixCanvas.transform);
        gameScreen1Panel.SetActive (true);
    }

    public void CreateGameScreen2Panel() {
        Debugger.Log (string.Empty);
        Destroy (gameScreen2Panel);
        gameScreen2Panel = GameScreen2.Instance.CreateGameScreenPanel (braraTixCanvas.transform);
        gameScreen2Panel.SetActive (true);
    }

    /// <summary>
    /// Destroys and activates nothing itself; it depends on HideAllScreens having destroyed the
    /// previous game screen 3 panel before ShowRequiredScreen calls it.
    /// </summary>
    public void CreateGameScreen3Panel() {
        Debugger.Log (string.Empty);
        gameScreen3Panel = GameScreen3.Instance.CreateGameScreenPanel (braraTixCanvas.transform);
    }

    public void CreateGameScreen4Panel() {
        Debugger.Log (string.Empty);
        gameScreen4Panel = GameScreen4.Instance.CreateGameScreenPanel (braraTixCanvas.transform);
    }

    public void CreateSettingsScreenPanel() {
        Debugger.Log (string.Empty);
    }

    public void CreateMatchScreenPanel() {
        Debugger.Log (string.Empty);
    }

    public void CreateTutorialScreenPanel() {
        Debugger.Log (string.Empty);
    }

    public void CreateLeaderboardScreenPanel() {
        Debugger.Log (string.Empty);

        leaderboardScreenPanel = Leaderboard.Instance.CreateLeaderboardScreenPanel (braraTixCanvas.transform);
    }

    public void CreateSelectCountryScreenPanel() {
        Debugger.Log (string.Empty);

        selectCountryScreenPanel = SelectCountryScreen.Instance.CreateSelectCountryScreenPanel (braraTixCanvas.transform);
        selectCountryScreenPanel.SetActive (false);
    }

    public void CreateMatch2PlayersScreenPanel() {
        Debugger.Log (string.Empty);

        match2PlayersScreenPanel = Match2PlayersScreen.Instance.CreateMatch2PlayersScreenPanel (braraTixCanvas.transform);       
    }

    /// <summary>
    /// Clears every visibility flag and destroys the splash and the four game panels outright. The
    /// persistent panels are only deactivated, so they keep their built content. Callers then set
    /// one flag and call ShowRequiredScreen.
    /// </summary>
    public void HideAllScreens() {
        Debugger.Log (string.Empty);

        Instance.isSplashForBraraTixScreenPanelVisible = false;
        Instance.isSplashForGameScreenPanelVisible = false;
        Instance.isMenuScreenPanelVisible = false;

        Instance.isMenuScreen4GameScreen1PanelVisible = false;
        Instance.isMenuScreen4GameScreen2PanelVisible = false;
        Instance.isMenuScreen4GameScreen3PanelVisible = false;
        Instance.isMenuScreen4GameScreen4PanelVisible = false;

        Instance.isTutorialScreenPanelVisible = false;
        Instance.isMatchScreenPanelVisible = false;
        Instance.isGameScreen1PanelVisible = false;
        Instance.isGameScreen2PanelVisible = false;
        Instance.isGameScreen3PanelVisible = false;
        Instance.isGameScreen4PanelVisible = false;
        Instance.isSettingsScreenPanelVisible = false;
        Instance.isLeaderboardScreenPanelVisible = false;
        Instance.isSelectCountryScreenPanelVisible = false;
        Instance.isMatch2PlayersScreenPanelVisible = false;

        // Unity's Destroy takes effect at the end of the current frame, so these objects still
        // exist until then.
        Destroy (splashForBraraTixScreenPanel);
        Destroy (gameScreen1Panel);
        Destroy (gameScreen2Panel);
        Destroy (gameScreen3Panel);
        Destroy (gameScreen4Panel);

        if (menuScreenPanel != null)
            menuScreenPanel.SetActive (false);

        if (menuScreen4GameScreen1Panel != null)
            menuScreen4GameScreen1Panel.SetActive (false);
        if (menuScreen4GameScreen2Panel != null)
            menuScreen4GameScreen2Panel.SetActive (false);
        if (menuScreen4GameScreen3Panel != null)
            menuScreen4GameScreen3Panel.SetActive (false);
        if (menuScreen4GameScreen4Panel != null)
            menuScreen4GameScreen4Panel.SetActive (false);

        if (tutorialScreenPanel != null)
            tutorialScreenPanel.SetActive (false);
        if (matchScreenPanel != null)
            matchScreenPanel.SetActive (false);
        if (settingsScreenPanel != null)
            settingsScreenPanel.SetActive (false);
        if (leaderboardScreenPanel != null)
            leaderboardScreenPanel.SetActive (false);
        if (selectCountryScreenPanel != null)
            selectCountryScreenPanel.SetActive (false);
        if (match2PlayersScreenPanel != null)
            match2PlayersScreenPanel.SetActive (false);
    }

    /// <summary>
    /// Handles only the first set flag in this order, so the splash and menus take priority over
    /// game screens. Game screens are rebuilt on each call, while the other panels are just
    /// reactivated.
    /// </summary>
    public void ShowRequiredScreen() {
        Debugger.Log (string.Empty);

        if (isSplashForBraraTixScreenPanelVisible) {
            CreateSplashForBraraTixScreenPanel ();
        }
        else if (isMenuScreenPanelVisible) {
            // Menus hide the banner ad; of the game screens, only game screen 1 shows it.
            GameAdManager.Instance.HideBannerAd ();

            menuScreenPanel.SetActive (true);
            // handle toggling of old and new menu
            if (isMultiplayerWithTwoOnlinePlayersEnabled) {                
                MenuScreen.Instance.UpdateScore ();
            } else {                
                MenuScreenOld.Instance.UpdateScore ();
            }
        }
        else if (isMenuScreen4GameScreen1PanelVisible) {
            menuScreen4GameScreen1Panel.SetActive (true);
            MenuScreen4GameScreen1.Instance.UpdateScore ();
        }
        else if (isMenuScreen4GameScreen2PanelVisible) {
            menuScreen4GameScreen2Panel.SetActive (true);
            MenuScreen4GameScreen2.Instance.UpdateScore ();
        }
        else if (isMenuScreen4GameScreen3PanelVisible) {
            menuScreen4GameScreen3Panel.SetActive (true);
            MenuScreen4GameScreen3.Instance.UpdateScore ();
        }
        else if (isMenuScreen4GameScreen4PanelVisible) {
            menuScreen4GameScreen4Panel.SetActive (true);
            MenuScreen4GameScreen4.Instance.UpdateScore ();
        }
        else if (isTutorialScreenPanelVisible) {
            tutorialScreenPanel.SetActive (true);
        }
        else if (isMatchScreenPanelVisible) {
            matchScreenPanel.SetActive (true);
        }
        else if (isSettingsScreenPanelVisible) {
            settingsScreenPanel.SetActive (true);
        }
        else if (isLeaderboardScreenPanelVisible) {
            leaderboardScreenPanel.SetActive (true);
        }
        else if (isSelectCountryScreenPanelVisible) {
            selectCountryScreenPanel.SetActive (true);
        }
        else if (isMatch2PlayersScreenPanelVisible) {
            match2PlayersScreenPanel.SetActive (true);
        }
        else if (isGameScreen1PanelVisible) {
            CreateGameScreen1Panel ();
            GameAdManager.Instance.ShowBannerAd ();
        }
        else if (isGameScreen2PanelVisible) {
            CreateGameScreen2Panel ();
        }
        else if (isGameScreen3PanelVisible) {
            CreateGameScreen3Panel ();
        }
        else if (isGameScreen4PanelVisible) {
            CreateGameScreen4Panel ();
        }
    }

    /// <summary>
    /// A screen-space overlay draws the canvas over the scene without a camera, and pixelPerfect
    /// snaps UI elements to whole pixels.
    /// </summary>
    private GameObject CreateACanvas(Transform parent) {
        GameObject go = new GameObject ("Canvas");
        go.layer = LayerUI;
        go.transform.SetParent (this.transform);

        Canvas c = go.AddComponent<Canvas> ();
        c.renderMode = RenderMode.ScreenSpaceOverlay;
        c.pixelPerfect = true;

        CanvasScaler cs = go.AddComponent<CanvasScaler> ();
        cs.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        // With ScaleWithScreenSize and an 800x600 reference, a 1600x1200 screen scales every UI
        // unit by 2, so panel coordinates are written in reference units.
        cs.referenceResolution = new Vector2 (800, 600);

        go.AddComponent<GraphicRaycaster> ();

        return go;
    }

    private GameObject CreateEventSystem(Transform parent) {
        GameObject go = new GameObject ("EventSystem");
        go.transform.SetParent (parent);
        EventSystem es = go.AddComponent<EventSystem> ();
        es.sendNavigationEvents = true;
        // The pointer must move 5 pixels before a press turns into a drag, so slight finger
        // movement still counts as a click.
        es.pixelDragThreshold = 5;

        StandaloneInputModule sim = go.AddComponent<StandaloneInputModule> ();
        sim.horizontalAxis = "Horizontal";
        sim.verticalAxis = "Vertical";

        return go;
    }

    /// <summary>
    /// Called from Start, so platform reads Android from then on unless other code changes it.
    /// </summary>
    void updatePlatform () {
        platform = "Android";
    }

}
// End of the BraraTix.cs
