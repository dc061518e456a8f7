/*
 * Builds a game table screen entirely from code with Unity UI and handles its toolbar buttons.
 * CreateCommonGameScreenPanel creates three layers under the given parent: the table panel, a
 * hidden dim layer, and a popup holder. It then fills the panel with the table, the frame bars,
 * four photo seats, exit, sound and score buttons, and two hidden popups, wrapping many shapes in
 * stacked translucent glows from the getRectGlow overloads. Click handlers show or hide a popup
 * together with the dim layer, or swap the two sound buttons and store the choice under the
 * PlayerPrefs key "IsSoundOn". A confirmed exit hands control to BraraTix to show the menu screen;
 * commonMethods must be set and the panel built before any handler runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameScreen : MonoBehaviour
{
    /// <summary>
    /// Static, so one value is shared by every GameScreen and can be read without an instance.
    /// </summary>
    public static string gameKey_online_with2Players = string.Empty;

    /// <summary>
    /// Full-screen background that the main screen's images and buttons are parented to; the first
    /// getRectGlow overload always attaches to it, so it must exist before any glow is made.
    /// </summary>
    protected GameObject panelObject;
    /// <summary>
    /// Dim layer shown behind a popup; it is a sibling created after panelObject, so it covers the
    /// whole table while active.
    /// </summary>
    protected GameObject panelObjectForPopupBkg;
    /// <summary>
    /// Invisible holder for both popups; created after the dim layer so popups draw above the
    /// dimming.
    /// </summary>
    protected GameObject panelObjectForPopup;
    /// <summary>
    /// When either flag is true, the exit, sound and score buttons ignore clicks.
    /// </summary>
    protected bool isMovementOn;
    protected bool isPopupVisible;
    /// <summary>
    /// Every image, text and button is built through this, so it has to be assigned before
    /// CreateCommonGameScreenPanel is called.
    /// </summary>
    protected CommonMethods commonMethods;
    protected string isSoundOn;

    private GameObject exitButton;
    private GameObject scoreButton;
    private GameObject soundOnButton;
    private GameObject soundOffButton;
    private GameObject exitPopup;
    private GameObject scoreScreenPopup;


    /// <summary>
    /// Builds the table, frame, seats, buttons, exit and score popups, and returns the panel. In
    /// Unity UI, later siblings draw on top, so the order of the calls sets the layering.
    /// </summary>
    public GameObject CreateCommonGameScreenPanel(Transform parent)
    {
        if (BraraTix.Instance.isDebuggerOn) { Debug.Log("********** GameScreen : CreateGameScreenPanel **********"); }

        // Created first because each later image, and each glow from the first getRectGlow
        // overload, is parented to this object.
        panelObject = commonMethods.CreateImageFullScreen(parent, "background3", 100);

        // Alpha 0.4 lets the table show through while a popup is open; it stays hidden until a
        // popup handler turns it on.
        panelObjectForPopupBkg = commonMethods.CreateImageFullScreenWithTransparency(parent, "black_patch", 100, 0.4f);
        panelObjectForPopupBkg.SetActive(false);

        // Width, height and alpha are all zero, so it is only a container whose children still
        // render.
        panelObjectForPopup = commonMethods.CreateImageAtLocWithTransparency(parent, "white_patch", 0, 0, 0, 0, 0);

        // The glow is made before the table so the table draws over its centre; 2200/4 and 1000/4
        // give a 550 by 250 table, and the 535 by 243 shade at alpha 0.2 is then laid over it.
        getRectGlow("GS_Table_Shade", 0, 35, 2200 / 4, 1000 / 4, 4);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Table", 0, 35, 2200 / 4, 1000 / 4);
        commonMethods.CreateImageAtLocWithTransparency(panelObject.transform, "GS_Table_Shade", 0, 35, 535, 243, 0.2f);

        //Top and Bottom Glowing Bar
        getRectGlow("orange_patch", 0, 226, 825, 15, 4);
        // Each bar's glow is 5 units larger than the bar (825 by 15 around 820 by 10), so the
        // light spills out on every side.
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Horiz_Bar", 0, 226, 820, 10);
        getRectGlow("orange_patch", 0, -194, 825, 15, 4);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Horiz_Bar", 0, -194, 820, 10);
        getRectGlow("orange_patch", -401, 0, 15, 475, 4);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Vert_Bar", -401, 0, 10, 470);
        getRectGlow("orange_patch", 401, 0, 15, 475, 4);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Vert_Bar", 401, 0, 10, 470);

        //Players
        //Player-1
        getRectGlow("orange_patch", 0, 206, 75, 105, 4);
        // Each seat repeats one stacking order: glow, base, an orange patch shifted by one unit,
        // the front frame, then the avatar on top.
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Photo_Base", 0, 206, 70, 100);
        getRectGlow("orange_patch", 65, 204, 75, 40, 4);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Score_Base", 65, 204, 70, 35);
        commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", 64, 205, 70, 35);

        commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", 0, 206, 68, 98);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Photo_Front", 0, 191, 62, 62);
        commonMethods.CreateImageAtLoc(panelObject.transform, "computer_player", 0, 191, 55, 55);

        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Score_Front", 65, 206, 62, 32);


        //Player-3
        getRectGlow("orange_patch", -51, 206, 40, 40, 4);
        // A small 35 by 35 badge next to the top seat, with the same glow, base, offset patch and
        // front order.
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Score_Base", -51, 206, 35, 35);
        commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", -50, 207, 35, 35);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Player3Id_Front", -49, 207, 30, 30);


        //Player-2
        getRectGlow("orange_patch", -355, -176, 75, 105, 4);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Photo_Base", -355, -176, 70, 100);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Photo_Front", -355, -161, 62, 62);
        commonMethods.CreateImageAtLoc(panelObject.transform, "guest_face", -355, -160, 55, 55);
        getRectGlow("orange_patch", -355, -109, 75, 40, 4);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Score_Base", -355, -109, 70, 35);

        commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", -355, -112, 69, 34);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Score_Front", -355, -111, 62, 32);
        //Player-4
        getRectGlow("orange_patch", -303, -173, 40, 40, 4);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Score_Base", -303, -173, 35, 35);
        commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", -304, -174, 35, 35);

        //Player-4
        getRectGlow("orange_patch", 377, 46, 105, 75, 4);
        // This side seat uses a base of 100 by 70 instead of 70 by 100, so its photo sits to one
        // side of the base and its score box above it.
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Photo_Base", 380, 46, 100, 70);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Photo_Front", 365, 46, 62, 62);
        commonMethods.CreateImageAtLoc(panelObject.transform, "computer_player", 365, 46, 55, 55);
        getRectGlow("orange_patch", 365, 99, 75, 40, 4);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Score_Base", 365, 99, 70, 35);
        commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", 366, 96, 69, 34);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Score_Front", 365, 96, 62, 32);
        getRectGlow("orange_patch", 379, 133, 40, 40, 4);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Score_Base", 379, 133, 35, 35);
        commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", 380, 132, 35, 35);

        //Player-2
        getRectGlow("orange_patch", -377, 46, 105, 75, 4);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Photo_Base", -380, 46, 100, 70);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Photo_Front", -365, 46, 62, 62);
        commonMethods.CreateImageAtLoc(panelObject.transform, "computer_player", -365, 46, 55, 55);
        getRectGlow("orange_patch", -365, 99, 75, 40, 4);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Score_Base", -365, 99, 70, 35);

        commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", -366, 96, 69, 34);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Score_Front", -365, 96, 62, 32);
        getRectGlow("orange_patch", -379, 133, 40, 40, 4);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Score_Base", -379, 133, 35, 35);
        commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", -380, 132, 35, 35);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Player4Id_Front", -381, 131, 30, 30);

        //Centre Table
        commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", 0, 227, 820, 10);
        // These strips and the one above copy the four frame bars at one unit further out, and are
        // drawn after the seats, so they lie over the bars.
        commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", 0, -195, 820, 10);
        commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", -402, 0, 10, 470);
        commonMethods.CreateImageAtLoc(panelObject.transform, "orange_patch", 402, 0, 10, 470);

        // Glows for the exit and sound spots go down before the buttons so the buttons cover them;
        // the one at 320 serves both sound buttons, which share that spot.
        getRectGlow("orange_patch", 370, 195, 45, 45, 4);
        getRectGlow("orange_patch", 320, 195, 45, 45, 4);
        exitButton = commonMethods.CreateButtonWithImage(panelObject.transform, "Button1_Base", 370, 195, 40, 40, () => { OnExitClicked(); });
        // The front ring and icon are children of the button, so they move and hide with it.
        commonMethods.CreateImageAtLoc(exitButton.transform, "Button1_Front", 0, 0, 34, 34);
        commonMethods.CreateImageAtLoc(exitButton.transform, "exit_white", 0, 0, 25, 25);

        soundOnButton = commonMethods.CreateButtonWithImage(panelObject.transform, "Button1_Base", 320, 195, 40, 40, () => { OnSoundOnClicked(); });
        commonMethods.CreateImageAtLoc(soundOnButton.transform, "Button1_Front", 0, 0, 34, 34);
        commonMethods.CreateImageAtLoc(soundOnButton.transform, "sound_white", 0, 0, 25, 25);
        // Both sound buttons sit at the same position; the code keeps exactly one of them active.
        soundOnButton.SetActive(false);

        soundOffButton = commonMethods.CreateButtonWithImage(panelObject.transform, "Button1_Base", 320, 195, 40, 40, () => { OnSoundOffClicked(); });
        commonMethods.CreateImageAtLoc(soundOffButton.transform, "Button1_Front", 0, 0, 34, 34);
        commonMethods.CreateImageAtLoc(soundOffButton.transform, "sound_off_white", 0, 0, 25, 25);
        soundOffButton.SetActive(false);

        // GetString returns an empty string for a missing key, so a first run with nothing stored
        // shows the sound-on button.
        if (PlayerPrefs.GetString("IsSoundOn") == "Yes" || PlayerPrefs.GetString("IsSoundOn") == string.Empty) {
            soundOnButton.SetActive(true);
            soundOffButton.SetActive(false);
        } else {
            soundOnButton.SetActive(false);
            soundOffButton.SetActive(true);
        }
        
        getRectGlow("orange_patch", -370, 195, 45, 45, 4);
        scoreButton = commonMethods.CreateButtonWithImage(panelObject.transform, "Button1_Base", -370, 195, 40, 40, () => { OnScoreClicked(); });
        // The second overload parents this glow to the button itself, so it draws over
        // Button1_Base but under the front ring and icon added after it; with 45 and thickness 4
        // its layers are 89, 57, 53, 49 and 45 square.
        getRectGlow(scoreButton, "orange_patch", 0, 0, 45, 45, 4);
        commonMethods.CreateImageAtLoc(scoreButton.transform, "Button1_Front", 0, 0, 34, 34);
        commonMethods.CreateImageAtLoc(scoreButton.transform, "score_white", 0, 0, 23, 23);

        //Ad Space
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_AdBar", 0, -210, 820, 34);

        //-----Popup-Screens---------
        //Exit-Popup
        exitPopup = commonMethods.CreateImageAtLocWithRotation(panelObjectForPopup.transform, "popup1", 0, 35, 450, 225, 180);
        // The exit popup lives under panelObjectForPopup, so it draws above the dim layer, and
        // stays hidden until OnExitClicked.
        commonMethods.CreateImageAtLoc(exitPopup.transform, "popup1", 0, 0, 440, 215);
        commonMethods.CreateText(exitPopup.transform, 0, -65, 0, 0, "Are you sure,", 30, "black");
        commonMethods.CreateText(exitPopup.transform, 0, -10, 0, 0, "You want to close this game?", 30, "black");

        // Both buttons close the popup; only Ok goes on to leave the game.
        commonMethods.CreateButton(exitPopup.transform, 70, 70, 120, 40, "Cancel", 25, () => { OnExitCancel(); });
        commonMethods.CreateButton(exitPopup.transform, -70, 70, 120, 40, "Ok", 25, () => { OnExitOk(); });

        exitPopup.SetActive(false);

        //Score-Popup: the frame and headers of the other screens' score boards; this table plays no
        // round, so no cells are filled.
        scoreScreenPopup = commonMethods.CreateImageAtLoc(panelObjectForPopup.transform, "grey_patch", 0, 15, 650, 350);
        // With 650 by 350 and thickness 6, the outermost glow layer is 716 by 416; the orange 650
        // by 350 under the grey 640 by 340 leaves a 5-unit orange border on each side.
        getRectGlow(scoreScreenPopup, "orange_patch", 0, 0, 650, 350, 6);
        commonMethods.CreateImageAtLoc(scoreScreenPopup.transform, "orange_patch", 0, 0, 650, 350);
        commonMethods.CreateImageAtLoc(scoreScreenPopup.transform, "grey_patch", 0, 0, 640, 340);
        commonMethods.CreateImageAtLoc(scoreScreenPopup.transform, "green_patch", 0, 150, 640, 40);
        commonMethods.CreateText(scoreScreenPopup.transform, 0, 148, 0, 0, "SCORE BOARD", 32, "white");
        commonMethods.CreateImageAtLoc(scoreScreenPopup.transform, "light_grey_patch", 0, -28, 620, 246);
        // Five column headers at x = -260, -145, -10, 125 and 250 across the 620-wide light grey
        // area.
        commonMethods.CreateText(scoreScreenPopup.transform, -260, 109, 0, 0, "Round", 25, "white");
        commonMethods.CreateText(scoreScreenPopup.transform, -145, 109, 0, 0, "You(P1)", 25, "green");
        commonMethods.CreateText(scoreScreenPopup.transform, -10, 109, 0, 0, "East(P2)", 25, "white");
        commonMethods.CreateText(scoreScreenPopup.transform, 125, 109, 0, 0, "North(P3)", 25, "white");
        commonMethods.CreateText(scoreScreenPopup.transform, 250, 109, 0, 0, "West(P4)", 25, "white");
        // The close button sits at the right end of the green title band (band centred at y 150,
        // 40 high).
        commonMethods.CreateButtonWithImage(scoreScreenPopup.transform, "exit_blue", 296, 149, 42, 42, () => { OnScoreContinue(); });
        scoreScreenPopup.SetActive(false);

        // Only the table panel is returned; the dim layer and popup holder are reached through
        // their fields.
        return panelObject;
    }

    protected void OnExitClicked()
    {
        if (BraraTix.Instance.isDebuggerOn) { Debug.Log("********** GameScreen1 : OnExitClicked **********"); }

        // Clicks are ignored during movement or while a popup is flagged; the click sound plays
        // only when the stored value is exactly "Yes".
        if (!isMovementOn && !isPopupVisible) {
            if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
                BraraTix.Instance.button_click1.Play();
            }

            // The popup and dim layer are shown as a pair, and OnExitOk and OnExitCancel hide
            // both.
            exitPopup.SetActive(true);
            panelObjectForPopupBkg.SetActive(true);
        }
    }

    /// <summary>
    /// No movement or popup guard here, as this runs only from the exit popup's Ok button.
    /// </summary>
    void OnExitOk()
    {
        if (BraraTix.Instance.isDebuggerOn) { Debug.Log("********** GameScreen1 : OnExitOk **********"); }

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
            BraraTix.Instance.button_click1.Play();
        }

        panelObjectForPopupBkg.SetActive(false);
        exitPopup.SetActive(false);

        // Order matters: tear down game objects, hide every screen, mark the menu screen as the
        // one to show, then let BraraTix display it.
        destroyAllCommonGameObjectsOnGameEnd();
        BraraTix.Instance.HideAllScreens();
        BraraTix.Instance.isMenuScreenPanelVisible = true;
        BraraTix.Instance.ShowRequiredScreen();
    }

    void OnExitCancel()
    {
        if (BraraTix.Instance.isDebuggerOn) { Debug.Log("********** GameScreen1 : OnExitCancel **********"); }

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
            BraraTix.Instance.button_click1.Play();
        }

        exitPopup.SetActive(false);
        panelObjectForPopupBkg.SetActive(false);
    }

    /// <summary>
    /// The sound-on button is visible while sound is on, so clicking it turns sound off; no click
    /// sound plays because sound is now off.
    /// </summary>
    void OnSoundOnClicked()
    {
        if (BraraTix.Instance.isDebuggerOn) { Debug.Log("********** GameScreen1 : OnSoundOnClicked **********"); }

        if (!isMovementOn && !isPopupVisible) {
            soundOnButton.SetActive(false);
            soundOffButton.SetActive(true);
            PlayerPrefs.SetString("IsSoundOn", "No");
        }
    }

    void OnSoundOffClicked()
    {
        if (BraraTix.Instance.isDebuggerOn) { Debug.Log("********** GameScreen1 : OnSoundOffClicked **********"); }

        if (!isMovementOn && !isPopupVisible) {
            soundOnButton.SetActive(true);
            soundOffButton.SetActive(false);
            // The value is written before the check below, so that check always passes and the
            // click is heard as sound comes back on.
            PlayerPrefs.SetString("IsSoundOn", "Yes");

            if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
                BraraTix.Instance.button_click1.Play();
            }
        }
    }

    void OnScoreClicked()
    {
        if (BraraTix.Instance.isDebuggerOn) { Debug.Log("********** GameScreen1 : OnScoreClicked **********"); }

        // Same guard as the exit button; the popup is paired with the dim layer, and
        // OnScoreContinue hides both.
        if (!isMovementOn && !isPopupVisible) {
            if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
                BraraTix.Instance.button_click1.Play();
            }

            scoreScreenPopup.SetActive(true);
            panelObjectForPopupBkg.SetActive(true);
        }
    }

    /// <summary>
    /// Closes the score view and the dim layer.
    /// </summary>
    void OnScoreContinue()
    {
        if (BraraTix.Instance.isDebuggerOn) { Debug.Log("********** GameScreen : OnScoreContinue **********"); }

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
            BraraTix.Instance.button_click1.Play();
        }

        scoreScreenPopup.SetActive(false);
        panelObjectForPopupBkg.SetActive(false);
    }

    protected void destroyAllGameObjectsOnGameEnd()
    {

    }

    /// <summary>
    /// Only forwards to destroyAllGameObjectsOnGameEnd, whose body is empty, so as written no
    /// objects are destroyed on exit.
    /// </summary>
    protected void destroyAllCommonGameObjectsOnGameEnd()
    {
        destroyAllGameObjectsOnGameEnd();
    }

	//*************Glow Effect*****************

    protected GameObject getRectGlow(string shadowImage, int x, int y, int width, int height, int thickness)
    {
        // Builds 12 centred layers from outermost to innermost, each thickness units smaller per
        // side pair and more opaque, from alpha 1/400 up to 1/10, so overlapping layers brighten
        // toward the shape. For example 75 by 105 with thickness 4 starts at 119 by 149 and ends
        // at 75 by 105; the inner layers are children of the first, so the returned object moves
        // or hides the whole glow.
        GameObject glowRectL = commonMethods.CreateImageAtLocWithTransparency(panelObject.transform, shadowImage, x, y, width + 11 * thickness, height + 11 * thickness, 1f / 400);
        commonMethods.CreateImageAtLocWithTransparency(glowRectL.transform, shadowImage, 0, 0, width + 10 * thickness, height + 10 * thickness, 1f / 250);
        commonMethods.CreateImageAtLocWithTransparency(glowRectL.transform, shadowImage, 0, 0, width + 9 * thickness, height + 9 * thickness, 0.0055f);
        commonMethods.CreateImageAtLocWithTransparency(glowRectL.transform, shadowImage, 0, 0, width + 8 * thickness, height + 8 * thickness, 0.007f);
        commonMethods.CreateImageAtLocWithTransparency(glowRectL.transform, shadowImage, 0, 0, width + 7 * thickness, height + 7 * thickness, 0.0085f);
        commonMethods.CreateImageAtLocWithTransparency(glowRectL.transform, shadowImage, 0, 0, width + 6 * thickness, height + 6 * thickness, 1f / 100);
        commonMethods.CreateImageAtLocWithTransparency(glowRectL.transform, shadowImage, 0, 0, width + 5 * thickness, height + 5 * thickness, 1f / 40);
        commonMethods.CreateImageAtLocWithTransparency(glowRectL.transform, shadowImage, 0, 0, width + 4 * thickness, height + 4 * thickness, 1f / 25);
        commonMethods.CreateImageAtLocWithTransparency(glowRectL.transform, shadowImage, 0, 0, width + 3 * thickness, height + 3 * thickness, 0.055f);
        commonMethods.CreateImageAtLocWithTransparency(glowRectL.transform, shadowImage, 0, 0, width + 2 * thickness, height + 2 * thickness, 0.07f);
        commonMethods.CreateImageAtLocWithTransparency(glowRectL.transform, shadowImage, 0, 0, width + thickness, height + thickness, 0.085f);
        // The innermost layer matches the shape's own size, so the image drawn over it hides this
        // brightest part except at its edges.
        commonMethods.CreateImageAtLocWithTransparency(glowRectL.transform, shadowImage, 0, 0, width + 0 * thickness, height + 0 * thickness, 1f / 10);
        return glowRectL;
    }

    /// <summary>
    /// A lighter glow with five layers, attached to any given parent: one faint 11-step outer
    /// layer, then the 3, 2, 1 and 0 steps of the full version, with the same alphas.
    /// </summary>
    protected GameObject getRectGlow(GameObject parentObject, string shadowImage, int x, int y, int width, int height, int thickness)
    {
        GameObject glowRectL = commonMethods.CreateImageAtLocWithTransparency(parentObject.transform, shadowImage, x, y, width + 11 * thickness, height + 11 * thickness, 1f / 400);
        commonMethods.CreateImageAtLocWithTransparency(glowRectL.transform, shadowImage, 0, 0, width + 3 * thickness, height + 3 * thickness, 0.055f);
        commonMethods.CreateImageAtLocWithTransparency(glowRectL.transform, shadowImage, 0, 0, width + 2 * thickness, height + 2 * thickness, 0.07f);
        commonMethods.CreateImageAtLocWithTransparency(glowRectL.transform, shadowImage, 0, 0, width + thickness, height + thickness, 0.085f);
        commonMethods.CreateImageAtLocWithTransparency(glowRectL.transform, shadowImage, 0, 0, width + 0 * thickness, height + 0 * thickness, 1f / 10);
        return glowRectL;
    }
}
