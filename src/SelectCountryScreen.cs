/*
 * Builds and runs a paged country picker: CreateSelectCountryScreenPanel lays out a title bar, a
 * back button, 229 flag-and-name button pairs, up and down arrows and a column of 29 page strips,
 * then shows page 0. initializeFlagDisplay fills displayFalg, which maps each list entry to a
 * country id, and both buttons of an entry call countrySelected with that entry's id. The
 * flagScreen array records which page is current; the arrows, the strips and selectFlagScreen
 * change it, and countryShowHide reads it to activate the eight entries of that page (five on the
 * last page) while greenSlider marks the matching strip. Start must run before the panel is built,
 * because it creates the helper, the Country object and every array the builder writes into.
 * Choosing a country passes its file name and id to the leaderboard and switches back to the
 * leaderboard screen; the back button makes the same switch without a choice.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds every widget of the country list and its page state; the static Instance points at this
/// component once Start has run.
/// </summary>
public class SelectCountryScreen : MonoBehaviour
{

	/// <summary>
	/// Assigned in Start, so it stays null until Unity has called Start on this component.
	/// </summary>
	public static SelectCountryScreen Instance
	{
		get;
		set;
	}

	/// <summary>
	/// Root panel that every list widget is parented to; CreateSelectCountryScreenPanel fills it
	/// and also returns it to the caller.
	/// </summary>
	GameObject panelObject;
	/// <summary>
	/// Black full-screen overlay at 0.4 opacity, created on the same parent and layer as
	/// panelObject and switched off straight after creation.
	/// </summary>
	public GameObject panelObjectForPopupBkg;
	/// <summary>
	/// Created on the same parent as the panel, with every numeric argument zero.
	/// </summary>
	GameObject panelObjectForPopup;
	/// <summary>
	/// Builds every image, text and button on this screen; Start creates it and sets the Calibri
	/// font before any widget exists.
	/// </summary>
	CommonMethods commonMethods;
	bool isPopupDisplayed;

	/// <summary>
	/// Last id passed to countrySelected; it stays 0 until a country is picked, and the same id
	/// goes to the leaderboard together with the country's file name.
	/// </summary>
	public int selectedCountryId;

	/// <summary>
	/// Allocates everything the builder writes into: the helper, the Country object, the three
	/// 250-slot arrays and the 30 page flags. CreateSelectCountryScreenPanel dereferences all of
	/// them, so it must be called only after this method has run.
	/// </summary>
	void Start ()
	{
		Instance = this;
		commonMethods = new CommonMethods ();
		// The builder sets the same font name again before it creates the first text.
		commonMethods.setFontName ("Calibri");
		isPopupDisplayed = false;

		// Supplies file names and display names by country id; its table is loaded later, by
		// FillAllCountries inside the builder, not here.
		country = new Country ();
		// 250 slots cover the 229 list entries, which use indices 1 to 229; slot 0 and slots 230
		// to 249 remain null.
		flag = new GameObject[250];
		countryName = new GameObject[250];
		// Entry-to-country map; initializeFlagDisplay writes indices 1 to 229 and the other slots
		// keep their default 0.
		displayFalg = new int[250];
		// Becomes 229 once initializeFlagDisplay has run.
		totalDisplayFalg = 0;
		// Only pages 0 to 28 exist, so of these 30 slots the page logic reads and writes indices 0
		// to 28.
		flagScreen = new bool[30];
	}
		
	Country country;

	/// <summary>
	/// Flag image buttons indexed by list entry 1 to 229, in the same order as countryName and
	/// displayFalg.
	/// </summary>
	GameObject[] flag;
	/// <summary>
	/// Name buttons; entry k here pairs with flag[k], and countryShowHide always hides or shows the
	/// two together.
	/// </summary>
	GameObject[] countryName;
	int[] displayFalg;
	/// <summary>
	/// Number of filled entries in displayFalg: 5 leading ids plus the 224-id run gives 229.
	/// </summary>
	int totalDisplayFalg = 0;
	/// <summary>
	/// After initializeFlagDisplay or any page change exactly one slot is true, and its index is
	/// the current page number.
	/// </summary>
	bool[] flagScreen;

	/// <summary>
	/// Green marker over the page strips; its local position is (370, 110 - 10 * page), so page 0
	/// sits at y 110 and page 28 at y -170, on the grey strip for that page.
	/// </summary>
	GameObject greenSlider;

	/// <summary>
	/// Builds the whole screen under parent and returns the root panel. Order matters:
	/// FillAllCountries must load the country table and initializeFlagDisplay must fill displayFalg
	/// before the loop reads both for every entry, and greenSlider must exist before
	/// selectFlagScreen(0) moves it and narrows the list to page 0.
	/// </summary>
	public GameObject CreateSelectCountryScreenPanel (Transform parent)
	{
		// The same layer value, 100, is passed for the panel, the overlay and both background
		// tints.
		const int backgroundLayer = 100;
		panelObject = commonMethods.CreateImageFullScreen (parent, "white_patch", backgroundLayer);
		panelObjectForPopupBkg = commonMethods.CreateImageFullScreenWithTransparency (parent, 
            "black_patch", 
            backgroundLayer, 0.4f);
		panelObjectForPopupBkg.SetActive (false);
		// Created on the outer parent rather than on panelObject, like the overlay above it.
		panelObjectForPopup = commonMethods.CreateImageAtLocWithTransparency (parent, "white_patch", 0, 0, 0, 0, 0);

		// Set again here; Start already set the same name, and the title text below is the first
		// text created with it.
		commonMethods.setFontName ("Calibri");
        // Two full-screen tints at 0.1 and 0.2 opacity are layered over the white base, both
        // parented to panelObject so they hide and show with the panel.
        commonMethods.CreateImageFullScreenWithTransparency(panelObject.transform, "background1", 
            100, 0.1f);
        commonMethods.CreateImageFullScreenWithTransparency(panelObject.transform, "background2",
            100, 0.2f);
        // Dark bar across the top at y 195; the title text and the back button use the same y so
        // they sit on it.
        commonMethods.CreateImageAtLocWithTransparency(panelObject.transform, "black_patch", 
            0, 195f, 900f, 60f, 0.5f);
		// Title drawn in yellow, size 40, centred at x 0 on the bar.
		commonMethods.CreateText (panelObject.transform, 0f, 195f, 0f, 0, "Select Country", 40, "yellow");
        // Back button at x -370 on the title bar; OnBackClick leaves the screen without changing
        // selectedCountryId.
        commonMethods.CreateButtonWithImage(panelObject.transform, "back", -370, 
        195, 50, 45f, OnBackClick);

		// Loads the country table before any file name or display name is looked up in the loop
		// below.
		country.FillAllCountries ();

		// Must come before the loop, which reads displayFalg[tempFlag] for every entry; it also
		// marks page 0 as current.
		initializeFlagDisplay ();

		// Vertical offset of the current row below y 135; it grows by 48 after each entry and the
		// first case of each page resets it to 0, which yields eight rows per page.
		int yAxisMapLeft = 0;
		// Font size shared by all 229 name buttons.
		int yAxisMapLeftCountryFontSize = 26;
		// List entries are numbered from 1, which is why flag, countryName and displayFalg leave
		// slot 0 empty.
		int tempFlag = 1;
		//Create onclick buttons for Flag - country name
		while (tempFlag <= 229) {
			// Each case k builds the pair for entry k: a flag button at x -250 and a left-aligned
			// name button at x -160, both at y 135 - yAxisMapLeft and both calling countrySelected
			// with a literal id equal to displayFalg[k]. Cases 1, 9, 17 and every eighth case
			// after that reset the offset, so each page starts at the top row.
			switch (tempFlag) {
			case 1:
				// Entry 1 opens page 0 at row 0, y 135; the offset is already 0 on this first
				// pass, and the reset matches the one at the start of every later page. Id 90 is
				// displayFalg[1] and is listed again at entry 95.
				yAxisMapLeft = 0 * 48; 

				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
                    -250, 135 - yAxisMapLeft, 55, 40f, () => {
					// A literal id is used instead of reading tempFlag or displayFalg inside the
					// lambda: tempFlag is one variable shared by every closure, so at click time
					// it would hold 230, one past the last entry.
					countrySelected(90);
				});
				// The name button shows the display name of the same country id the flag image
				// came from, so both buttons of an entry show and select one country.
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(90);
				});
				break;
			// Entry 2, page 0 row 1: offset 48 gives y 87; id 137 equals displayFalg[2] and is
			// listed again at entry 142.
			case 2:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f,() => {
					countrySelected(137);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(137);
				});
				break;
			// Entry 3, row 2: offset 96 gives y 39; id 118, listed again at entry 123.
			case 3:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(118);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(118);
				});
				break;
			// Entry 4, row 3: offset 144 gives y -9; id 103, listed again at entry 108.
			case 4:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(103);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(103);
				});
				break;
			// Entry 5, row 4: offset 192 gives y -57; id 17 is the last of the five leading ids
			// and is listed again at entry 22.
			case 5:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(17);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(17);
				});
				break;
			// Entry 6, row 5: offset 240 gives y -105; from here to entry 229 the id is the entry
			// number minus 5, so this one selects 1.
			case 6:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(1);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(1);
				});
				break;
			// Entry 7, row 6: offset 288 gives y -153; id 2.
			case 7:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(2);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(2);
				});
				break;
			// Entry 8, row 7: offset 336 gives y -201, the lowest row; it closes page 0 with id 3.
			case 8:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(3);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(3);
				});
				break;
			case 9:
				// Entry 9 opens page 1. Without this reset the offset would be 8 × 48 = 384 and
				// the pair would land at y -249, below every other row; with it the pair reuses y
				// 135. Id 4 = 9 - 5.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(4);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(4);
				});
				break;
			// Entry 10, page 1 row 1: y 87, id 5.
			case 10:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(5);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(5);
				});
				break;

			// Entry 11, row 2: y 39, id 6.
			case 11:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(6);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(6);
				});
				break;
			// Entry 12, row 3: y -9, id 7.
			case 12:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(7);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(7);
				});
				break;
			// Entry 13, row 4: y -57, id 8.
			case 13:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(8);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(8);
				});
				break;
			// Entry 14, row 5: y -105, id 9.
			case 14:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(9);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(9);
				});
				break;
			// Entry 15, row 6: y -153, id 10.
			case 15:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(10);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(10);
				});
				break;
			// Entry 16, row 7: y -201, id 11; countryShowHide's page-1 block ends with this entry.
			case 16:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(11);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(11);
				});
				break;
			case 17:
				// Entry 17 starts page 2 at y 135 with id 12; this page appears when flagScreen[2]
				// is set, for example by the strip at y 90.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(12);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(12);
				});
				break;
			// Entry 18, page 2 row 1: y 87, id 13.
			case 18:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(13);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(13);
				});
				break;
			// Entry 19, row 2: y 39, id 14.
			case 19:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(14);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(14);
				});
				break;
			// Entry 20, row 3: y -9, id 15.
			case 20:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(15);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(15);
				});
				break;
			// Entry 21, row 4: y -57, id 16.
			case 21:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(16);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(16);
				});
				break;
			// Entry 22, row 5: y -105, id 17, the same id as entry 5, so that country is listed on
			// both page 0 and page 2.
			case 22:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(17);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(17);
				});
				break;
			// Entry 23, row 6: y -153, id 18.
			case 23:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(18);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(18);
				});
				break;
			// Entry 24, row 7: y -201, id 19.
			case 24:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(19);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(19);
				});
				break;
			case 25:
				// Entry 25 opens page 3 (entries 25 to 32): the offset returns to 0 and the row
				// sits at y 135; id 20. This page's strip and slider mark are at y 80.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(20);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(20);
				});
				break;

			// Entry 26, page 3 row 1: y 87, id 21.
			case 26:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(21);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(21);
				});
				break;
			// Entry 27, row 2: y 39, id 22.
			case 27:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(22);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(22);
				});
				break;
			// Entry 28, row 3: y -9, id 23.
			case 28:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(23);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(23);
				});
				break;
			// Entry 29, row 4: y -57, id 24.
			case 29:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(24);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(24);
				});
				break;
			// Entry 30, row 5: y -105, id 25.
			case 30:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(25);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(25);
				});
				break;
			// Entry 31, row 6: y -153, id 26.
			case 31:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(26);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(26);
				});
				break;
			// Entry 32, row 7: y -201, id 27.
			case 32:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(27);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(27);
				});
				break;
			case 33:
				// Entry 33 opens page 4 (entries 33 to 40) at y 135 with id 28; the strip for this
				// page is at y 70.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(28);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(28);
				});
				break;
			// Entry 34, page 4 row 1: y 87, id 29.
			case 34:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(29);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(29);
				});
				break;
			// Entry 35, row 2: y 39, id 30.
			case 35:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(30);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(30);
				});
				break;
			// Entry 36, row 3: y -9, id 31.
			case 36:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(31);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(31);
				});
				break;
			// Entry 37, row 4: y -57, id 32.
			case 37:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(32);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(32);
				});
				break;
			// Entry 38, row 5: y -105, id 33.
			case 38:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(33);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(33);
				});
				break;
			// Entry 39, row 6: y -153, id 34.
			case 39:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(34);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(34);
				});
				break;
			// Entry 40, row 7: y -201, id 35.
			case 40:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(35);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(35);
				});
				break;
			case 41:
				// Entry 41 opens page 5 (entries 41 to 48): offset 0, y 135, id 36; slider mark at
				// 110 - 50 = 60.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(36);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(36);
				});

				break;
			// Entry 42, page 5 row 1: y 87, id 37.
			case 42:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(37);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(37);
				});
				break;
			// Entry 43, row 2: y 39, id 38.
			case 43:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(38);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(38);
				});
				break;
			// Entry 44, row 3: y -9, id 39.
			case 44:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(39);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(39);
				});
				break;
			// Entry 45, row 4: y -57, id 40.
			case 45:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(40);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(40);
				});
				break;
			// Entry 46, row 5: y -105, id 41.
			case 46:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(41);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(41);
				});
				break;
			// Entry 47, row 6: y -153, id 42.
			case 47:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(42);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(42);
				});
				break;
			// Entry 48, row 7: y -201, id 43.
			case 48:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(43);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(43);
				});
				break;
			case 49:
				// Entry 49 opens page 6 (entries 49 to 56) at y 135 with id 44; slider mark at y
				// 50.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(44);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(44);
				});
				break;
			// Entry 50, page 6 row 1: y 87, id 45.
			case 50:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(45);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(45);
				});
				break;
			// Entry 51, row 2: y 39, id 46.
			case 51:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(46);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(46);
				});

				break;
			// Entry 52, row 3: y -9, id 47.
			case 52:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(47);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(47);
				});
				break;
			// Entry 53, row 4: y -57, id 48.
			case 53:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(48);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(48);
				});
				break;
			// Entry 54, row 5: y -105, id 49.
			case 54:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(49);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(49);
				});
				break;
			// Entry 55, row 6: y -153, id 50.
			case 55:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(50);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(50);
				});
				break;
			// Entry 56, row 7: y -201, id 51.
			case 56:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(51);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(51);
				});
				break;
			case 57:
				// Entry 57 opens page 7 (entries 57 to 64): offset 0, y 135, id 52; slider mark at
				// y 40.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(52);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(52);
				});
				break;
			// Entry 58, page 7 row 1: y 87, id 53.
			case 58:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(53);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(53);
				});
				break;
			// Entry 59, row 2: y 39, id 54.
			case 59:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(54);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(54);
				});
				break;
			// Entry 60, row 3: y -9, id 55.
			case 60:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(55);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(55);
				});
				break;
			// Entry 61, row 4: y -57, id 56.
			case 61:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(56);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(56);
				});

				break;
			// Entry 62, row 5: y -105, id 57.
			case 62:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(57);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(57);
				});
				break;
			// Entry 63, row 6: y -153, id 58.
			case 63:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(58);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(58);
				});
				break;
			// Entry 64, row 7: y -201, id 59.
			case 64:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(59);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(59);
				});
				break;
			case 65:
				// Entry 65 opens page 8 (entries 65 to 72) at y 135 with id 60; slider mark at 110
				// - 80 = 30.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(60);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(60);
				});
				break;
			// Entry 66, page 8 row 1: y 87, id 61.
			case 66:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(61);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(61);
				});
				break;
			// Entry 67, row 2: y 39, id 62.
			case 67:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(62);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(62);
				});
				break;
			// Entry 68, row 3: y -9, id 63.
			case 68:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(63);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(63);
				});
				break;
			// Entry 69, row 4: y -57, id 64.
			case 69:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(64);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(64);
				});
				break;
			// Entry 70, row 5: y -105, id 65.
			case 70:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(65);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(65);
				});
				break;
			// Entry 71, row 6: y -153, id 66.
			case 71:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(66);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(66);
				});
				break;
			// Entry 72, row 7: y -201, id 67.
			case 72:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f,() => {
					countrySelected(67);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(67);
				});
				break;
			case 73:
				// Entry 73 opens page 9 (entries 73 to 80): offset 0, y 135, id 68; slider mark at
				// y 20.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(68);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(68);
				});
				break;
			// Entry 74, page 9 row 1: y 87, id 69.
			case 74:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(69);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(69);
				});
				break;
			// Entry 75, row 2: y 39, id 70.
			case 75:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(70);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(70);
				});
				break;
			// Entry 76, row 3: y -9, id 71.
			case 76:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(71);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(71);
				});
				break;
			// Entry 77, row 4: y -57, id 72.
			case 77:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(72);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(72);
				});
				break;
			// Entry 78, row 5: y -105, id 73.
			case 78:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(73);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(73);
				});
				break;
			// Entry 79, row 6: y -153, id 74.
			case 79:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(74);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(74);
				});
				break;
			// Entry 80, row 7: y -201, id 75.
			case 80:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(75);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(75);
				});
				break;
			case 81:
				// Entry 81 opens page 10 (entries 81 to 88) at y 135 with id 76; slider mark at
				// 110 - 100 = 10.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(76);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(76);
				});
				
				break;
			// Entry 82, page 10 row 1: y 87, id 77.
			case 82:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(77);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(77);
				});
				break;
			// Entry 83, row 2: y 39, id 78.
			case 83:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(78);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(78);
				});
				break;
			// Entry 84, row 3: y -9, id 79.
			case 84:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(79);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(79);
				});
				break;
			// Entry 85, row 4: y -57, id 80.
			case 85:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(80);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(80);
				});

				break;
			// Entry 86, row 5: y -105, id 81.
			case 86:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(81);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(81);
				});
				break;
			// Entry 87, row 6: y -153, id 82.
			case 87:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(82);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(82);
				});
				break;
			// Entry 88, row 7: y -201, id 83.
			case 88:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, "country/" + 
                    country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(83);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(83);
				});
				break;
			case 89:
				// Entry 89 opens page 11 (entries 89 to 96): offset 0, y 135, id 84; slider mark
				// at y 0.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(84);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(84);
				});
				break;
			// Entry 90, page 11 row 1: y 87, id 85.
			case 90:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(85);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(85);
				});
				break;
			// Entry 91, row 2: y 39, id 86.
			case 91:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(86);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(86);
				});
				break;
			// Entry 92, row 3: y -9, id 87.
			case 92:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(87);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(87);
				});
				break;
			// Entry 93, row 4: y -57, id 88.
			case 93:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(88);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(88);
				});
				break;
			// Entry 94, row 5: y -105, id 89.
			case 94:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(89);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(89);
				});
				break;
			// Entry 95, row 6: y -153, id 90, the same id as entry 1, so that country is listed on
			// pages 0 and 11.
			case 95:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(90);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(90);
				});
				break;
			// Entry 96, row 7: y -201, id 91.
			case 96:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(91);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(91);
				});

				break;
			case 97:
				// Entry 97 opens page 12 (entries 97 to 104) at y 135 with id 92; slider mark at
				// 110 - 120 = -10.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(92);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(92);
				});
				break;
			// Entry 98, page 12 row 1: y 87, id 93.
			case 98:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(93);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(93);
				});
				break;
			// Entry 99, row 2: y 39, id 94.
			case 99:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(94);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(94);
				});
				break;
			// Entry 100, row 3: y -9, id 95.
			case 100:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(95);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(95);
				});
				break;
			// Entry 101, row 4: y -57, id 96.
			case 101:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(96);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(96);
				});
				break;
			// Entry 102, row 5: y -105, id 97.
			case 102:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(97);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(97);
				});
				break;
			// Entry 103, row 6: y -153, id 98.
			case 103:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(98);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(98);
				});
				break;
			// Entry 104, row 7: y -201, id 99.
			case 104:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(99);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(99);
				});
				break;
			case 105:
				// Entry 105 opens page 13 (entries 105 to 112): offset 0, y 135, id 100; slider
				// mark at y -20.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(100);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(100);
				});
				break;
			// Entry 106, page 13 row 1: y 87, id 101.
			case 106:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(101);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(101);
				});
				break;
			// Entry 107, row 2: y 39, id 102.
			case 107:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(102);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(102);
				});
				break;
			// Entry 108, row 3: y -9, id 103, the same id as entry 4, so that country is listed on
			// pages 0 and 13.
			case 108:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(103);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(103);
				});
				break;
			// Entry 109, row 4: y -57, id 104.
			case 109:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(104);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(104);
				});
				break;
			// Entry 110, row 5: y -105, id 105.
			case 110:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(105);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(105);
				});
				break;
			// Entry 111, row 6: y -153, id 106.
			case 111:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(106);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(106);
				});
				break;
			// Entry 112, row 7: y -201, id 107.
			case 112:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f,() => {
					countrySelected(107);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(107);
				});
				break;
			case 113:
				// Entry 113 opens page 14 (entries 113 to 120) at y 135 with id 108; slider mark
				// at 110 - 140 = -30.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(108);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(108);
				});
				break;
			// Entry 114, page 14 row 1: y 87, id 109.
			case 114:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(109);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(109);
				});
				break;
			// Entry 115, row 2: y 39, id 110.
			case 115:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(110);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(110);
				});
				break;
			// Entry 116, row 3: y -9, id 111.
			case 116:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(111);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(111);
				});
				break;
			// Entry 117, row 4: y -57, id 112.
			case 117:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(112);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(112);
				});
				break;
			// Entry 118, row 5: y -105, id 113.
			case 118:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f,() => {
					countrySelected(113);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(113);
				});
				break;
			// Entry 119, row 6: y -153, id 114.
			case 119:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(114);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(114);
				});
				break;
			// Entry 120, row 7: y -201, id 115.
			case 120:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(115);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(115);
				});
				break;
			case 121:
				// Entry 121 opens page 15 (entries 121 to 128): offset 0, y 135, id 116; slider
				// mark at y -40.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(116);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(116);
				});
				break;
			// Entry 122, page 15 row 1: y 87, id 117.
			case 122:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f,() => {
					countrySelected(117);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(117);
				});
				break;
			// Entry 123, row 2: y 39, id 118, the same id as entry 3, so that country is listed on
			// pages 0 and 15.
			case 123:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(118);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(118);
				});
				break;
			// Entry 124, row 3: y -9, id 119.
			case 124:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(119);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(119);
				});
				break;
			// Entry 125, row 4: y -57, id 120.
			case 125:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f,() => {
					countrySelected(120);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(120);
				});
				break;
			// Entry 126, row 5: y -105, id 121.
			case 126:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f,() => {
					countrySelected(121);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(121);
				});
				break;
			// Entry 127, row 6: y -153, id 122.
			case 127:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(122);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(122);
				});
				break;
			// Entry 128, row 7: y -201, id 123.
			case 128:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(123);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(123);
				});
				break;
			case 129:
				// Entry 129 opens page 16 (entries 129 to 136) at y 135 with id 124; slider mark
				// at 110 - 160 = -50.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(124);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(124);
				});
				break;
			// Entry 130, page 16 row 1: y 87, id 125.
			case 130:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(125);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(125);
				});
				break;
			// Entry 131, row 2: y 39, id 126.
			case 131:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(126);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(126);
				});
				break;
			// Entry 132, row 3: y -9, id 127.
			case 132:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(127);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(127);
				});
				break;
			// Entry 133, row 4: y -57, id 128.
			case 133:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(128);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(128);
				});
				break;
			// Entry 134, row 5: y -105, id 129.
			case 134:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(129);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(129);
				});
				break;
			// Entry 135, row 6: y -153, id 130.
			case 135:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(130);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(130);
				});
				break;
			// Entry 136, row 7: y -201, id 131.
			case 136:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(131);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(131);
				});
				break;
			case 137:
				// Entry 137 opens page 17 (entries 137 to 144): offset 0, y 135, id 132; slider
				// mark at y -60.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(132);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(132);
				});
				break;
			// Entry 138, page 17 row 1: y 87, id 133.
			case 138:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(133);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(133);
				});
				break;
			// Entry 139, row 2: y 39, id 134.
			case 139:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(134);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(134);
				});
				break;
			// Entry 140, row 3: y -9, id 135.
			case 140:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(135);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(135);
				});
				break;
			// Entry 141, row 4: y -57, id 136.
			case 141:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(136);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(136);
				});
				break;
			// Entry 142, row 5: y -105, id 137, the same id as entry 2, so that country is listed
			// on pages 0 and 17.
			case 142:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(137);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(137);
				});
				break;
			// Entry 143, row 6: y -153, id 138.
			case 143:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(138);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(138);
				});
				break;
			// Entry 144, row 7: y -201, id 139.
			case 144:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform,
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(139);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(139);
				});
				break;
			case 145:
				// Entry 145 opens page 18 (entries 145 to 152) at y 135 with id 140; slider mark
				// at 110 - 180 = -70.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(140);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(140);
				});
				break;
			// Entry 146, page 18 row 1: y 87, id 141.
			case 146:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(141);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(141);
				});
				break;
			// Entry 147, row 2: y 39, id 142.
			case 147:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(142);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(142);
				});
				break;
			// Entry 148, row 3: y -9, id 143.
			case 148:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(143);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(143);
				});
				break;
			// Entry 149, row 4: y -57, id 144.
			case 149:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(144);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(144);
				});
				break;
			// Entry 150, row 5: y -105, id 145.
			case 150:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(145);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(145);
				});
				break;
			// Entry 151, row 6: y -153, id 146.
			case 151:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(146);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(146);
				});
				break;
			// Entry 152, row 7: y -201, id 147.
			case 152:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(147);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(147);
				});
				break;
			case 153:
				// Entry 153 opens page 19 (entries 153 to 160): offset 0, y 135, id 148; slider
				// mark at y -80.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(148);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(148);
				});
				break;
			// Entry 154, page 19 row 1: y 87, id 149.
			case 154:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(149);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(149);
				});
				break;
			// Entry 155, row 2: y 39, id 150.
			case 155:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(150);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(150);
				});
				break;
			// Entry 156, row 3: y -9, id 151.
			case 156:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(151);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(151);
				});
				break;
			// Entry 157, row 4: y -57, id 152.
			case 157:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f,() => {
					countrySelected(152);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(152);
				});
				break;
			// Entry 158, row 5: y -105, id 153.
			case 158:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(153);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(153);
				});
				break;
			// Entry 159, row 6: y -153, id 154.
			case 159:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(154);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(154);
				});
				break;
			// Entry 160, row 7: y -201, id 155.
			case 160:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(155);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(155);
				});
				break;
			case 161:
				// Entry 161 opens page 20 (entries 161 to 168) at y 135 with id 156; slider mark
				// at 110 - 200 = -90.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f,() => {
					countrySelected(156);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100,
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(156);
				});
				break;
			// Entry 162, page 20 row 1: y 87, id 157.
			case 162:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(157);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100,
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(157);
				});
				break;
			// Entry 163, row 2: y 39, id 158.
			case 163:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(158);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100,
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(158);
				});
				break;
			// Entry 164, row 3: y -9, id 159.
			case 164:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(159);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100,
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(159);
				});
				break;
			// Entry 165, row 4: y -57, id 160.
			case 165:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(160);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100,
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(160);
				});
				break;
			// Entry 166, row 5: y -105, id 161.
			case 166:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(161);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(161);
				});
				break;
			// Entry 167, row 6: y -153, id 162.
			case 167:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(162);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(162);
				});
				break;
			// Entry 168, row 7: y -201, id 163.
			case 168:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(163);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(163);
				});
				break;
			case 169:
				// Entry 169 opens page 21 (entries 169 to 176): offset 0, y 135, id 164; slider
				// mark at y -100.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(164);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(164);
				});
				break;
			// Entry 170, page 21 row 1: y 87, id 165.
			case 170:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(165);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(165);
				});
				break;
			// Entry 171, row 2: y 39, id 166.
			case 171:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(166);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100,
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(166);
				});
				break;
			// Entry 172, row 3: y -9, id 167.
			case 172:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(167);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(167);
				});
				break;
			// Entry 173, row 4: y -57, id 168.
			case 173:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(168);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(168);
				});
				break;
			// Entry 174, row 5: y -105, id 169.
			case 174:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform,
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(169);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(169);
				});
				break;
			// Entry 175, row 6: y -153, id 170.
			case 175:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(170);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(170);
				});
				break;
			// Entry 176, row 7: y -201, id 171.
			case 176:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform,
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(171);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(171);
				});
				break;
			case 177:
				// Entry 177 opens page 22 (entries 177 to 184) at y 135 with id 172; slider mark
				// at 110 - 220 = -110.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(172);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(172);
				});
				break;
			// Entry 178, page 22 row 1: y 87, id 173.
			case 178:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(173);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(173);
				});
				break;
			// Entry 179, row 2: y 39, id 174.
			case 179:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(174);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(174);
				});
				break;
			// Entry 180, row 3: y -9, id 175.
			case 180:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(175);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(175);
				});
				break;
			// Entry 181, row 4: y -57, id 176.
			case 181:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(176);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(176);
				});
				break;
			// Entry 182, row 5: y -105, id 177.
			case 182:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(177);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(177);
				});
				break;
			// Entry 183, row 6: y -153, id 178.
			case 183:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(178);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(178);
				});
				break;
			// Entry 184, row 7: y -201, id 179.
			case 184:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(179);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(179);
				});
				break;
			case 185:
				// Entry 185 opens page 23 (entries 185 to 192): offset 0, y 135, id 180; slider
				// mark at y -120.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(180);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(180);
				});
				break;
			// Entry 186, page 23 row 1: y 87, id 181.
			case 186:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(181);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(181);
				});
				break;
			// Entry 187, row 2: y 39, id 182.
			case 187:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(182);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(182);
				});
				break;
			// Entry 188, row 3: y -9, id 183.
			case 188:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(183);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(183);
				});
				break;
			// Entry 189, row 4: y -57, id 184.
			case 189:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(184);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]), 
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(184);
				});

				break;
			// Entry 190, row 5: y -105, id 185.
			case 190:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(185);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(185);
				});
				break;
			// Entry 191, row 6: y -153, id 186.
			case 191:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(186);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(186);
				});
				break;
			// Entry 192, row 7: y -201, id 187.
			case 192:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(187);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(187);
				});
				break;
			case 193:
				// Entry 193 opens page 24 (entries 193 to 200) at y 135 with id 188; slider mark
				// at 110 - 240 = -130.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(188);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(188);
				});
				break;
			// Entry 194, page 24 row 1: y 87, id 189.
			case 194:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(189);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(189);
				});
				break;
			// Entry 195, row 2: y 39, id 190.
			case 195:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(190);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(190);
				});
				break;
			// Entry 196, row 3: y -9, id 191.
			case 196:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(191);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(191);
				});
				break;
			// Entry 197, row 4: y -57, id 192.
			case 197:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(192);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(192);
				});
				break;
			// Entry 198, row 5: y -105, id 193.
			case 198:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(193);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(193);
				});
				break;
			// Entry 199, row 6: y -153, id 194.
			case 199:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(194);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(194);
				});
				break;
			// Entry 200, row 7: y -201, id 195.
			case 200:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(195);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(195);
				});
				break;
			case 201:
				// Entry 201 opens page 25 (entries 201 to 208): offset 0, y 135, id 196; slider
				// mark at y -140.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(196);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(196);
				});
				break;
			// Entry 202, page 25 row 1: y 87, id 197.
			case 202:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(197);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(197);
				});
				break;
			// Entry 203, row 2: y 39, id 198.
			case 203:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(198);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(198);
				});
				break;
			// Entry 204, row 3: y -9, id 199.
			case 204:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(199);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(199);
				});
				break;
			// Entry 205, row 4: y -57, id 200.
			case 205:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(200);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(200);
				});
				break;
			// Entry 206, row 5: y -105, id 201.
			case 206:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(201);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(201);
				});
				break;
			// Entry 207, row 6: y -153, id 202.
			case 207:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(202);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(202);
				});
				break;
			// Entry 208, row 7: y -201, id 203.
			case 208:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(203);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(203);
				});
				break;
			case 209:
				// Entry 209 opens page 26 (entries 209 to 216) at y 135 with id 204; slider mark
				// at 110 - 260 = -150.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(204);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100,
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(204);
				});
				break;
			// Entry 210, page 26 row 1: y 87, id 205.
			case 210:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f,() => {
					countrySelected(205);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(205);
				});
				break;
			// Entry 211, row 2: y 39, id 206.
			case 211:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(206);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(206);
				});
				break;
			// Entry 212, row 3: y -9, id 207.
			case 212:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(207);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(207);
				});
				break;
			// Entry 213, row 4: y -57, id 208.
			case 213:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(208);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(208);
				});
				break;
			// Entry 214, row 5: y -105, id 209.
			case 214:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(209);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(209);
				});
				break;
			// Entry 215, row 6: y -153, id 210.
			case 215:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform,
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f,() => {
					countrySelected(210);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(210);
				});
				break;
			// Entry 216, row 7: y -201, id 211.
			case 216:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f,() => {
					countrySelected(211);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(211);
				});
				break;
			case 217:
				// Entry 217 opens page 27 (entries 217 to 224): offset 0, y 135, id 212; slider
				// mark at y -160.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(212);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(212);
				});
				break;
			// Entry 218, page 27 row 1: y 87, id 213.
			case 218:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(213);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(213);
				});
				break;
			// Entry 219, row 2: y 39, id 214.
			case 219:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(214);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(214);
				});
				break;
			// Entry 220, row 3: y -9, id 215.
			case 220:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(215);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(215);
				});
				break;
			// Entry 221, row 4: y -57, id 216.
			case 221:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(216);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(216);
				});
				break;
			// Entry 222, row 5: y -105, id 217.
			case 222:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(217);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(217);
				});
				break;
			// Entry 223, row 6: y -153, id 218.
			case 223:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(218);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(218);
				});

				break;
			// Entry 224, row 7: y -201, id 219; the last full page ends here.
			case 224:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(219);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(219);
				});
				break;
			case 225:
				// Entry 225 opens page 28, the last one, at y 135 with id 220; this page holds
				// only entries 225 to 229, and its slider mark is at 110 - 280 = -170.
				yAxisMapLeft = 0 * 48; 
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(220);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(220);
				});
				break;
			// Entry 226, page 28 row 1: y 87, id 221.
			case 226:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(221);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(221);
				});
				break;
			// Entry 227, row 2: y 39, id 222.
			case 227:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f,() => {
					countrySelected(222);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(222);
				});
				break;
			// Entry 228, row 3: y -9, id 223.
			case 228:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform, 
                    "country/" +  country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f,() => {
					countrySelected(223);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100, 
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(223);
				});
				break;
			// Entry 229, row 4: y -57, id 224, the final entry, which leaves rows 5 to 7 of page
			// 28 empty.
			case 229:
				flag [tempFlag] = commonMethods.CreateButtonWithImage (panelObject.transform,
                    "country/" + country.getCountryFileName (displayFalg [tempFlag]),
					-250, 135 - yAxisMapLeft, 55, 40f, () => {
					countrySelected(224);
				});
				countryName [tempFlag] = commonMethods.CreateButtonWithTextLeftSide (panelObject.transform,
					-160, 135 - yAxisMapLeft, 100f, 100,
                    country.getCountryDispName (displayFalg [tempFlag]),
					yAxisMapLeftCountryFontSize, "black", () => {
					countrySelected(224);
				});
				break;
			}
			// Advances to the next entry; the loop stops after entry 229 with tempFlag at 230.
			tempFlag++;
			// One row height, 48, is added after every entry, including the last of a page, whose
			// value the next page's first case overwrites with 0.
			yAxisMapLeft += 48;
		}

		//Create right arrow showing Flag screen numbers
		commonMethods.CreateButtonWithImage (panelObject.transform, "green_arrow_up", 370, 
            140, 50, 50f, upperArrowClicked);
		// The up arrow sits at y 140 above the first strip at 110, and this down arrow at y -200
		// below the last strip at -170; each moves the list one page.
		commonMethods.CreateButtonWithImage (panelObject.transform, "green_arrow_down", 370,
            -200, 50, 50f,lowerArrowClicked);

		// Strip for page 0 at y 110, the slider's start position; it shows entries 1 to 8. Each
		// strip's y is 110 - 10 * page, the same formula that places greenSlider.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370, 
            110, 50, 10f,() => {
			flagScreenSelected(0);
		});
		// Page 1 strip at y 100: entries 9 to 16.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370, 
            100, 50, 10f,() => {
			flagScreenSelected(1);
		});
		// Page 2 strip at y 90: entries 17 to 24.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370, 
            90, 50, 10f,() => {
			flagScreenSelected(2);
		});
		// Page 3 strip at y 80: entries 25 to 32.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370, 
            80, 50, 10f,() => {
			flagScreenSelected(3);
		});
		// Page 4 strip at y 70: entries 33 to 40.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370, 
            70, 50, 10f,() => {
			flagScreenSelected(4);
		});

		// Page 5 strip at y 60: entries 41 to 48.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370,
            60, 50, 10f,() => {
			flagScreenSelected(5);
		});
		// Page 6 strip at y 50: entries 49 to 56.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370,
            50, 50, 10f,() => {
			flagScreenSelected(6);
		});
		// Page 7 strip at y 40: entries 57 to 64.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370,
            40, 50, 10f,() => {
			flagScreenSelected(7);
		});
		// Page 8 strip at y 30: entries 65 to 72.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370,
            30, 50, 10f,() => {
			flagScreenSelected(8);
		});
		// Page 9 strip at y 20: entries 73 to 80.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370,
            20, 50, 10f,() => {
			flagScreenSelected(9);
		});

		// Page 10 strip at y 10: entries 81 to 88.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370,
            10, 50, 10f,() => {
			flagScreenSelected(10);
		});
		// Page 11 strip at y 0: entries 89 to 96.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370,
            0, 50, 10f,() => {
			flagScreenSelected(11);
		});
		// Page 12 strip at y -10: entries 97 to 104.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370,
            -10, 50, 10f,() => {
			flagScreenSelected(12);
		});
		// Page 13 strip at y -20: entries 105 to 112.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370,
            -20, 50, 10f,() => {
			flagScreenSelected(13);
		});
		// Page 14 strip at y -30: entries 113 to 120.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370,
            -30, 50, 10f,() => {
			flagScreenSelected(14);
		});

		// Page 15 strip at y -40: entries 121 to 128.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370,
            -40, 50, 10f,() => {
			flagScreenSelected(15);
		});
		// Page 16 strip at y -50: entries 129 to 136.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370,
            -50, 50, 10f,() => {
			flagScreenSelected(16);
		});
		// Page 17 strip at y -60: entries 137 to 144.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370,
            -60, 50, 10f,() => {
			flagScreenSelected(17);
		});
		// Page 18 strip at y -70: entries 145 to 152.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370,
            -70, 50, 10f,() => {
			flagScreenSelected(18);
		});
		// Page 19 strip at y -80: entries 153 to 160.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370,
            -80, 50, 10f,() => {
			flagScreenSelected(19);
		});

		// Page 20 strip at y -90: entries 161 to 168.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370,
            -90, 50, 10f,() => {
			flagScreenSelected(20);
		});
		// Page 21 strip at y -100: entries 169 to 176.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370,
            -100, 50, 10f,() => {
			flagScreenSelected(21);
		});
		// Page 22 strip at y -110: entries 177 to 184.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch" , 370,
            -110, 50, 10f,() => {
			flagScreenSelected(22);
		});
		// Page 23 strip at y -120: entries 185 to 192.
		commonMethods.CreateButtonWithImage (panelObject.transform, "grey_patch", 370,
            -120, 50, 10f,() => {
			flagScreenSelected(23);
		});
		// Page 24 strip at y -130: entries 193 to 200.
		commonMethods.CreateButtonWithImage(panelObject.transform, "grey_patch", 370,
            -130, 50, 10f,() => {
			flagScreenSelected(24);
		});

		// Page 25 strip at y -140: entries 201 to 208.
		commonMethods.CreateButtonWithImage(panelObject.transform, "grey_patch", 370,
            -140, 50, 10f,() => {
			flagScreenSelected(25);
		});
		// Page 26 strip at y -150: entries 209 to 216.
		commonMethods.CreateButtonWithImage(panelObject.transform, "grey_patch", 370,
            -150, 50, 10f,() => {
			flagScreenSelected(26);
		});
		// Page 27 strip at y -160: entries 217 to 224.
		commonMethods.CreateButtonWithImage(panelObject.transform, "grey_patch", 370,
            -160, 50, 10f,() => {
			flagScreenSelected(27);
		});
		// Page 28 strip at y -170, the last of the 29: entries 225 to 229 only.
		commonMethods.CreateButtonWithImage(panelObject.transform, "grey_patch", 370,
            -170, 50, 10f,() => {
			flagScreenSelected(28);
		});

		//Create green slider for flag slection
		greenSlider = commonMethods.CreateImageAtLoc (panelObject.transform,
            "green_patch", 370, 110, 50, 10f);

		// Runs only after greenSlider is created, since it moves the slider; it also hides every
		// entry outside 1 to 8, so the panel comes back showing page 0.
		selectFlagScreen (0);
		return panelObject;
	}

	/// <summary>
	/// Leaves for the leaderboard without a choice: it plays the click sound, hides every screen,
	/// sets the leaderboard visibility flag and calls ShowRequiredScreen, the same switch
	/// countrySelected ends with, but leaves selectedCountryId and the leaderboard's country as
	/// they were.
	/// </summary>
	private void OnBackClick ()
	{
		// The click sound plays only when the stored IsSoundOn string is exactly "Yes"; every
		// other stored value keeps it silent. The same check opens each click handler in this
		// class.
		if (PlayerPrefs.GetString ("IsSoundOn") == "Yes") {
            BraraTix.Instance.button_click1.Play ();
		}
		// The visibility flag is set between hiding and showing, in the same order countrySelected
		// uses.
		BraraTix.Instance.HideAllScreens ();
		BraraTix.Instance.isLeaderboardScreenPanelVisible = true;
		BraraTix.Instance.ShowRequiredScreen ();
	}

	/// <summary>
	/// Fills displayFalg so entry k holds the country id its buttons select: entries 1 to 5 get 90,
	/// 137, 118, 103 and 17, then entries 6 to 229 get ids 1 to 224 in order, so from entry 6 on
	/// entry k maps to k - 5. The switch in the builder hard-codes these same ids, so changing this
	/// order means changing those literals too, or flag images and selections will disagree.
	/// </summary>
	void initializeFlagDisplay ()
	{
		// Starts at 1 because entry indices are 1-based throughout.
		int tempFlag = 1;

		displayFalg [tempFlag] = 90;
		tempFlag++;
		displayFalg [tempFlag] = 137;
		tempFlag++;
		displayFalg [tempFlag] = 118;
		tempFlag++;
		displayFalg [tempFlag] = 103;
		tempFlag++;
		displayFalg [tempFlag] = 17;
		tempFlag++;
		// Run of 224 ids; afterwards tempFlag is 230, one past the last entry written.
		for (int i = 1; i <= 224; i++) {
			displayFalg [tempFlag] = i;
			tempFlag++;
		}
		// 230 - 1 = 229, the number of entries, matching the 229 cases in the builder's switch.
		totalDisplayFalg = tempFlag - 1;
		// Clears pages 0 to 28 before marking page 0, so exactly one page flag is true.
		for (int i = 0; i < 29; i++) {
			flagScreen [i] = false;
		}
		flagScreen [0] = true;
	}

	/// <summary>
	/// Moves one page up. The loop leaves screenId at the highest true flag, which is the only one,
	/// and selectFlagScreen is asked for that page minus one; from page 0 the request is -1, which
	/// selectFlagScreen returns on, so the list stays on page 0.
	/// </summary>
	void upperArrowClicked ()
	{
		if (PlayerPrefs.GetString ("IsSoundOn") == "Yes") {
            BraraTix.Instance.button_click1.Play ();
		}
		int tempFlag = 0;
		int screenId=-10;
		for (tempFlag = 0; tempFlag < 29; tempFlag++) {
			if (flagScreen [tempFlag]) {
				screenId = tempFlag;
			}
		}
		if (tempFlag == 0) {
			
		} else {
			// From page 5 this requests page 4, which shows entries 33 to 40 and moves the slider
			// from y 60 to 70.
			selectFlagScreen (screenId - 1);
		}
	}

	/// <summary>
	/// Moves one page down the same way: it finds the current page and requests the next one; from
	/// page 28 the request is 29, which selectFlagScreen returns on, so the list stays on the last
	/// page.
	/// </summary>
	void lowerArrowClicked ()
	{
		if (PlayerPrefs.GetString ("IsSoundOn") == "Yes") {
            BraraTix.Instance.button_click1.Play ();
		}
		int tempFlag = 0;
		int screenId=-1;
		for (tempFlag = 0; tempFlag < 29; tempFlag++) {
			if (flagScreen [tempFlag]) {
				screenId = tempFlag;
			}
		}
		if (tempFlag == 28) {
		
		} else {
			// From page 3 this requests page 4, which shows entries 33 to 40 and moves the slider
			// from y 80 to 70.
			selectFlagScreen (screenId + 1);
		}
	}

	/// <summary>
	/// Jumps straight to the page of the clicked strip. screenId comes only from the 29 strip
	/// closures, so it is always 0 to 28 and never meets the guard in selectFlagScreen.
	/// </summary>
	void flagScreenSelected (int screenId)
	{
		if (PlayerPrefs.GetString ("IsSoundOn") == "Yes") {
            BraraTix.Instance.button_click1.Play ();
		}
        // Places the slider on the clicked strip before selectFlagScreen sets the same position;
        // for strip 12 that is y 110 - 120 = -10.
        greenSlider.transform.localPosition = new Vector2 (370, 110 - 10 * screenId);
		selectFlagScreen (screenId);

		// selectFlagScreen has already left only this page set, so clearing and setting again ends
		// in the same single true flag.
		for (int i = 0; i < 29; i++) {
			flagScreen [i] = false;
		}
		flagScreen [screenId] = true;
	}

	/// <summary>
	/// Final step of a pick: it records the id, hands the leaderboard the country's file name and
	/// id, then closes this screen and shows the leaderboard. Each entry button passes its entry's
	/// displayFalg value, so countryId is always between 1 and 224.
	/// </summary>
	void countrySelected (int countryId)
	{
		if (PlayerPrefs.GetString ("IsSoundOn") == "Yes") {
            BraraTix.Instance.button_click1.Play ();
		}
		selectedCountryId = countryId;
		// getCountryFileName is the same lookup that chose the flag image, so the leaderboard
		// receives the name behind the flag the player tapped.
		Leaderboard.Instance.UpdateCountry (country.getCountryFileName (countryId), countryId);
		// The leaderboard is updated before the screens switch, so it already holds the new
		// country when it is shown.
		BraraTix.Instance.HideAllScreens ();
		BraraTix.Instance.isLeaderboardScreenPanelVisible = true;
		BraraTix.Instance.ShowRequiredScreen ();
	}

	/// <summary>
	/// Central page switch used by the arrows, the strips and the builder: it sets the single
	/// current-page flag, refreshes which entries are active and moves the slider.
	/// </summary>
	void selectFlagScreen (int screenId)
	{
		// The arrows step one past either end, to -1 or 29; returning here keeps the current page,
		// its entries and the slider unchanged.
		if (screenId == -1 || screenId == 29) {
			return;
		}
		// Clearing every used flag first keeps exactly one page true, which countryShowHide relies
		// on because it shows only the first true page it finds.
		for (int i = 0; i < 29; i++) {
			flagScreen [i] = false;
		}
		flagScreen [screenId] = true;
		// Runs after the flag is set, since it reads flagScreen to choose which entries to show.
		countryShowHide ();

		// For page 7 the slider goes to y 110 - 70 = 40, on the strip that calls
		// flagScreenSelected(7).
		greenSlider.transform.localPosition = new Vector2 (370, 110 - 10 * screenId);
	}

	/// <summary>
	/// Hides all 229 entry pairs, then activates the block for the first true page flag: page p
	/// shows entries 8p + 1 to 8p + 8, and page 28 shows only 225 to 229. With no flag true, the
	/// whole list stays hidden.
	/// </summary>
	void countryShowHide ()
	{
		int i = 0;
		// Relies on every slot 1 to 229 of flag and countryName being filled, which the builder's
		// loop does before its first call here.
		for (i = 1; i <= 229; i++) {
			// Hiding everything first means a shorter page, such as page 28, shows no leftover
			// rows from the page before it.
			flag [i].SetActive (false);
			countryName [i].SetActive (false);
		}

		if (flagScreen [0]) {
			// Page 0: entries 1 to 8, the five leading ids 90, 137, 118, 103 and 17 followed by
			// ids 1 to 3.
			for (i = 1; i <= 8; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [1]) {
			// Page 1: entries 9 to 16, ids 4 to 11.
			for (i = 9; i <= 16; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [2]) {
			// Page 2: entries 17 to 24, ids 12 to 19.
			for (i = 17; i <= 24; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [3]) {
			// Page 3: entries 25 to 32, ids 20 to 27.
			for (i = 25; i <= 32; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [4]) {
			// Page 4: entries 33 to 40, ids 28 to 35.
			for (i = 33; i <= 40; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [5]) {
			// Page 5: entries 41 to 48, ids 36 to 43.
			for (i = 41; i <= 48; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [6]) {
			// Page 6: entries 49 to 56, ids 44 to 51.
			for (i = 49; i <= 56; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [7]) {
			// Page 7: entries 57 to 64, ids 52 to 59.
			for (i = 57; i <= 64; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [8]) {
			// Page 8: entries 65 to 72, ids 60 to 67.
			for (i = 65; i <= 72; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [9]) {
			// Page 9: entries 73 to 80, ids 68 to 75.
			for (i = 73; i <= 80; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [10]) {
			// Page 10: entries 81 to 88, ids 76 to 83.
			for (i = 81; i <= 88; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [11]) {
			// Page 11: entries 89 to 96, ids 84 to 91.
			for (i = 89; i <= 96; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [12]) {
			// Page 12: entries 97 to 104, ids 92 to 99.
			for (i = 97; i <= 104; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [13]) {
			// Page 13: entries 105 to 112, ids 100 to 107.
			for (i = 105; i <= 112; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [14]) {
			// Page 14: entries 113 to 120, ids 108 to 115.
			for (i = 113; i <= 120; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [15]) {
			// Page 15: entries 121 to 128, ids 116 to 123.
			for (i = 121; i <= 128; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [16]) {
			// Page 16: entries 129 to 136, ids 124 to 131.
			for (i = 129; i <= 136; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [17]) {
			// Page 17: entries 137 to 144, ids 132 to 139.
			for (i = 137; i <= 144; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [18]) {
			// Page 18: entries 145 to 152, ids 140 to 147.
			for (i = 145; i <= 152; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [19]) {
			// Page 19: entries 153 to 160, ids 148 to 155.
			for (i = 153; i <= 160; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [20]) {
			// Page 20: entries 161 to 168, ids 156 to 163.
			for (i = 161; i <= 168; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [21]) {
			// Page 21: entries 169 to 176, ids 164 to 171.
			for (i = 169; i <= 176; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [22]) {
			// Page 22: entries 177 to 184, ids 172 to 179.
			for (i = 177; i <= 184; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [23]) {
			// Page 23: entries 185 to 192, ids 180 to 187.
			for (i = 185; i <= 192; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [24]) {
			// Page 24: entries 193 to 200, ids 188 to 195.
			for (i = 193; i <= 200; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [25]) {
			// Page 25: entries 201 to 208, ids 196 to 203.
			for (i = 201; i <= 208; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [26]) {
			// Page 26: entries 209 to 216, ids 204 to 211.
			for (i = 209; i <= 216; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [27]) {
			// Page 27: entries 217 to 224, ids 212 to 219.
			for (i = 217; i <= 224; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		} else if (flagScreen [28]) {
			// Page 28: only five entries, 225 to 229, ids 220 to 224, since 229 = 28 × 8 + 5.
			for (i = 225; i <= 229; i++) {
				flag [i].SetActive (true);
				countryName [i].SetActive (true);
			}
		}
	}
}
