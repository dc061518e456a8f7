/*
 * Creates a placeholder panel for this screen: a white full-screen base, two low-alpha background
 * images, a half-transparent header bar with a title, and a back button. The panel is returned to
 * the caller, which owns where it is parented, while a dimmed popup backing and a zero-sized popup
 * image are added beside it under the same parent. Start sets up the shared helper and the country
 * data and must run before the panel is built; the back button hands control back to BraraTix to
 * show the menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuScreen4GameScreen3 : MonoBehaviour
{
    CommonMethods commonMethods;
    GameObject panelObject, panelObjectForPopupBkg, panelObjectForPopup;
    private bool isPopupVisible;
    Country country;
    GameObject backButtonGO;
    /// <summary>
    /// Set to this component when Start runs; null until then.
    /// </summary>
    public static MenuScreen4GameScreen3 Instance { get; set; }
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

    public GameObject CreateMenu4GameScreen3Panel(Transform parent)
    {
        if (BraraTix.Instance.isDebuggerOn)
        {
            Debug.Log("********** MenuScreen4GameScreen1 : CreateMenuScreenPanel **********");
        }
        panelObject = commonMethods.CreateImageFullScreen(parent, "white_patch", 100);
        // Alpha 0.4 gives a dim overlay; it is hidden now and only shown when some later code
        // activates it.
        panelObjectForPopupBkg = commonMethods.CreateImageFullScreenWithTransparency(parent, "black_patch", 100, 0.4f);
        panelObjectForPopupBkg.SetActive(false);
        panelObjectForPopup = commonMethods.CreateImageAtLocWithTransparency(parent, "white_patch", 0, 0, 0, 0, 0);


        //Backgrounds
        commonMethods.CreateImageFullScreenWithTransparency(panelObject.transform, "background1", 100, 0.1f);
        commonMethods.CreateImageFullScreenWithTransparency(panelObject.transform, "background2", 100, 0.2f);

        //HEader
        commonMethods.CreateImageAtLocWithTransparency(panelObject.transform, "black_patch", 0f, 195f, 900f, 60f, 0.5f);
        commonMethods.CreateText(panelObject.transform, 0f, 195f, 0, 0, "<Menu Screen 4 Game Screen 3>", 40, "yellow");

        // Anonymous delegate wraps the private OnBackClick so the helper can register it as the
        // button's click action.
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
        // The click plays only when the stored preference is exactly "Yes".
        if (PlayerPrefs.GetString("IsSoundOn") == "Yes")
        {
            BraraTix.Instance.button_click1.Play();
        }
        // Hiding everything first keeps this screen from staying visible under the menu once
        // ShowRequiredScreen runs.
        BraraTix.Instance.HideAllScreens();
        BraraTix.Instance.isMenuScreenPanelVisible = true;
        BraraTix.Instance.ShowRequiredScreen();
    }

}
