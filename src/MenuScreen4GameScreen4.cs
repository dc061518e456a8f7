/*
 * Sets up a placeholder screen panel with layered backgrounds, a header bar showing its title and
 * a back button, all made through the CommonMethods helper. Start creates that helper, sets its
 * font and loads the country list, so it must run before CreateMenu4GameScreen4Panel is called.
 * The popup backing and the empty popup image are created next to the panel, not inside it, so
 * they sit above it in draw order. The back button checks the sound preference, plays a click if
 * allowed, then has BraraTix hide all screens and show the menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuScreen4GameScreen4 : MonoBehaviour
{
    CommonMethods commonMethods;
    GameObject panelObject, panelObjectForPopupBkg, panelObjectForPopup;
    private bool isPopupVisible;
    Country country;
    GameObject backButtonGO;
    /// <summary>
    /// Holds this component once Start has run; reads before that return null.
    /// </summary>
    public static MenuScreen4GameScreen4 Instance { get; set; }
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

    /// <summary>
    /// Unity calls this on each fixed time step; the empty body does nothing.
    /// </summary>
    private void FixedUpdate()
    {
    }
    public GameObject CreateMenu4GameScreen4Panel(Transform parent)
    {
        if (BraraTix.Instance.isDebuggerOn)
        {
            Debug.Log("********** MenuScreen4GameScreen1 : CreateMenuScreenPanel **********");
        }
        panelObject = commonMethods.CreateImageFullScreen(parent, "white_patch", 100);
        // Dark overlay at 0.4 alpha, created hidden so the panel appears without a dimmed layer.
        panelObjectForPopupBkg = commonMethods.CreateImageFullScreenWithTransparency(parent, "black_patch", 100, 0.4f);
        panelObjectForPopupBkg.SetActive(false);
        panelObjectForPopup = commonMethods.CreateImageAtLocWithTransparency(parent, "white_patch", 0, 0, 0, 0, 0);


        //Backgrounds
        commonMethods.CreateImageFullScreenWithTransparency(panelObject.transform, "background1", 100, 0.1f);
        // The second background uses alpha 0.2 over the first at 0.1, so both stay faint over the
        // white base.
        commonMethods.CreateImageFullScreenWithTransparency(panelObject.transform, "background2", 100, 0.2f);

        //HEader
        commonMethods.CreateImageAtLocWithTransparency(panelObject.transform, "black_patch", 0f, 195f, 900f, 60f, 0.5f);
        commonMethods.CreateText(panelObject.transform, 0f, 195f, 0, 0, "<Menu Screen 4 Game Screen 4>", 40, "yellow");

        // Sized 50 by 45 at the left of the header row (x -370, y 195); clicks call OnBackClick.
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
        // Sound plays only if the saved setting equals "Yes".
        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }
        // The menu flag is raised after every screen is hidden, just before ShowRequiredScreen is
        // called.
        BraraTix.Instance.HideAllScreens();
        BraraTix.Instance.isMenuScreenPanelVisible = true;
        BraraTix.Instance.ShowRequiredScreen();
    }
}
