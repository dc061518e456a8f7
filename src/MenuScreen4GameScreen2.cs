/*
 * Builds a placeholder screen: a full-screen white panel with two faint background images, a dark
 * header strip with a yellow title and a back button that returns to the main menu through the
 * BraraTix singleton. Start must run before CreateMenu4GameScreen2Panel, because the panel builder
 * uses the commonMethods helper created there. Pressing back plays a click sound when sound is on,
 * hides every screen, raises the menu flag and asks BraraTix to show the required screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuScreen4GameScreen2 : MonoBehaviour
{
    CommonMethods commonMethods;
    GameObject panelObject, panelObjectForPopupBkg, panelObjectForPopup;
    private bool isPopupVisible;
    Country country;
    GameObject backButtonGO;
    /// <summary>
    /// Assigned in Start, so anything reading Instance before Start has run gets null.
    /// </summary>
    public static MenuScreen4GameScreen2 Instance { get; set; }
    string mode;

    void Start()
    {
        Instance = this;
        commonMethods = new CommonMethods();
        isPopupVisible = false;
        commonMethods.setFontName("Calibri");
        country = new Country();
        country.FillAllCountries();
        mode = "with3Comp";
    }

    public GameObject CreateMenu4GameScreen2Panel(Transform parent)
    {
        if (BraraTix.Instance.isDebuggerOn)
        {
            Debug.Log("********** MenuScreen4GameScreen1 : CreateMenuScreenPanel **********");
        }
        panelObject = commonMethods.CreateImageFullScreen(parent, "white_patch", 100);
        // Popup layers are siblings of the panel under parent; being created later, they draw
        // above it, and the dimmed backing starts hidden.
        panelObjectForPopupBkg = commonMethods.CreateImageFullScreenWithTransparency(parent, "black_patch", 100, 0.4f);
        panelObjectForPopupBkg.SetActive(false);
        panelObjectForPopup = commonMethods.CreateImageAtLocWithTransparency(parent, "white_patch", 0, 0, 0, 0, 0);

        
        //Backgrounds
        commonMethods.CreateImageFullScreenWithTransparency(panelObject.transform, "background1", 100, 0.1f);
        commonMethods.CreateImageFullScreenWithTransparency(panelObject.transform, "background2", 100, 0.2f);

        //HEader
        commonMethods.CreateImageAtLocWithTransparency(panelObject.transform, "black_patch", 0f, 195f, 900f, 60f, 0.5f);
        commonMethods.CreateText(panelObject.transform, 0f, 195f, 0, 0, "<Menu Screen 4 Game Screen 2>", 40, "yellow");

        // Placed at the header's left end (x -370, same y 195 as the strip) so it sits inside the
        // header bar.
        backButtonGO = commonMethods.CreateButtonWithImage(panelObject.transform, "back", -370, 195f, 50f, 45f,
            delegate
            {
                OnBackClick();
            });
        backButtonGO.SetActive(true);
        return (panelObject);
    }
    public void UpdateScore()
    {
    }

    void OnBackClick()
    {
        // Only the exact string "Yes" enables the click; any other stored value skips the sound.
        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }
        // Screens are hidden and the menu flag set before ShowRequiredScreen is called, so the
        // call sees the updated flags.
        BraraTix.Instance.HideAllScreens();
        BraraTix.Instance.isMenuScreenPanelVisible = true;
        BraraTix.Instance.ShowRequiredScreen();
    }

}
