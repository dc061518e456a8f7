/*
 * Builds the in-game card table screen as a tree of Unity UI objects and then prepares the table
 * for play. CreateGameScreenPanel draws the background, the table, a photo and score frame for
 * each of the four seats, the exit, sound and score buttons, the hidden bid, exit and game-over
 * popups, and the pink bid-timer outlines, storing the pieces it needs later in fields. It ends by
 * asking the server for the active game. CreateGameScreenPanelPostInitialization relies on those
 * fields and on activeGame. It places the seat badges so the local player sits at the bottom,
 * stacks 52 card backs in front of the seat that matches the round, deals, and then either sets a
 * waiting flag or, through askPlayer1ToStartTheGame, keeps telling the server to start the game
 * until it answers "key_updated".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityEngine.Events;
using Facebook.Unity;
using System;

public partial class GameScreen2 : MonoBehaviour
{
	/// <summary>
	/// Builds the whole table screen under parent and returns its root, panelObject. Each framed
	/// element follows the same pattern: the orange glow is drawn first, then the base, then any
	/// inner patch and front image. Later siblings in Unity UI draw on top, so that order keeps the
	/// glow behind the frame.
	/// </summary>
	public GameObject CreateGameScreenPanel(Transform parent)
	{
		if(BraraTix.Instance.isDebuggerOn)
		{
			Debug.Log ("********** GameScreen2 : CreateGameScreenPanel **********");
		}
		Debug.Log ("********** GameScreen2 : CreateGameScreenPanel **********");

		startANewGame ();

		// panelObject is created first and the two popup layers after it as its siblings under
		// parent. Everything later added to panelObject therefore still draws beneath the popup
		// layers.
		panelObject = commonMethods.CreateImageFullScreen (parent, "background3", 100);
		// A black layer at 0.4 opacity that dims the table behind a popup. It starts hidden and is
		// shown separately from the popups themselves.
		panelObjectForPopupBkg = commonMethods.CreateImageFullScreenWithTransparency (parent, "black_patch", 100, 0.4f);
		panelObjectForPopupBkg.SetActive (false);
		// Invisible container with zero size and zero opacity. The bid, exit and game-over popups
		// and selectBidNumber all hang from it, so they draw above the table.
		panelObjectForPopup = commonMethods.CreateImageAtLocWithTransparency (parent, "white_patch",0, 0, 0, 0, 0.0f);

		// Set before any text below is created, so every label on this screen is drawn with this
		// font name.
		commonMethods.setFontName ("Calibri");
		// The table is 550x250 at (0,35). The 0.2-opacity shade on top is slightly smaller,
		// 535x243, so a rim of the table image shows around it.
		getRectGlow ("GS_Table_Shade",0,35,550,250,4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Table", 0, 35, 550, 250);
		commonMethods.CreateImageAtLocWithTransparency (panelObject.transform, "GS_Table_Shade", 0, 35, 535, 243, 0.2f);

		// Two horizontal bars at y=226 and y=-194 and two vertical bars at x=±401 frame the
		// playing area. Each bar gets a glow 5 units larger than itself.
		getRectGlow ("orange_patch",0,226,825,15,4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Horiz_Bar", 0, 226, 820, 10);

		getRectGlow ("orange_patch",0,-194,825,15,4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Horiz_Bar", 0, -194, 820, 10);

		getRectGlow ("orange_patch",-401,0,15,475,4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Vert_Bar", -401, 0, 10, 470);

		getRectGlow ("orange_patch",401,0,15,475,4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Vert_Bar", 401, 0, 10, 470);

		// Top seat: a portrait photo frame at (0,206), a score box to its right at x=65, and a
		// small square slot at x=-51 that holds a seat badge.
		getRectGlow ("orange_patch",0,206,75,105,4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Photo_Base", 0, 206, 70, 100);
		getRectGlow ("orange_patch",65,204,75,40,4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Base", 65, 204, 70, 35);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", 64, 205, 70, 35);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", 0, 206, 68, 98);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Photo_Front", 0, 191, 62, 62);
		commonMethods.CreateImageAtLoc (panelObject.transform, "computer_player", 0, 191, 55, 55);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Front", 65, 206, 62, 32);

		getRectGlow ("orange_patch",-51,206,40,40,4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Base", -51, 206, 35, 35);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", -50, 207, 35, 35);

		// Bottom-left seat, the only one showing guest_face. Its score box sits above the photo at
		// y=-109, and its badge slot at (-303,-173) is where the post-initialization step draws
		// the local player's badge.
		getRectGlow ("orange_patch",-355,-176,75,105,4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Photo_Base", -355, -176, 70, 100);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Photo_Front", -355, -161, 62, 62);
		commonMethods.CreateImageAtLoc (panelObject.transform, "guest_face", -355, -160, 55, 55);
		getRectGlow ("orange_patch",-355,-109,75,40,4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Base", -355, -109, 70, 35);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", -355, -112, 69, 34);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Front", -355, -111, 62, 32);

		getRectGlow ("orange_patch",-303,-173,40,40,4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Base", -303, -173, 35, 35);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", -304, -174, 35, 35);

		// Right seat: the photo base is landscape (100x70) at x=380, while the photo itself is
		// inset at x=365. The score box is at (365,99) and the badge slot at (379,133).
		getRectGlow ("orange_patch",377,46,105,75,4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Photo_Base", 380, 46, 100, 70);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Photo_Front", 365, 46, 62, 62);
		commonMethods.CreateImageAtLoc (panelObject.transform, "computer_player", 365, 46, 55, 55);

		getRectGlow ("orange_patch",365,99,75,40,4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Base", 365, 99, 70, 35);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", 366, 96, 69, 34);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Front", 365, 96, 62, 32);

		getRectGlow ("orange_patch",379,133,40,40,4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Base", 379, 133, 35, 35);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", 380, 132, 35, 35);


		// Left seat, the mirror image of the right seat with every x negated.
		getRectGlow ("orange_patch",-377,46,105,75,4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Photo_Base", -380, 46, 100, 70);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Photo_Front", -365, 46, 62, 62);
		commonMethods.CreateImageAtLoc (panelObject.transform, "computer_player", -365, 46, 55, 55);

		getRectGlow ("orange_patch",-365,99,75,40,4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Base", -365, 99, 70, 35);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", -366, 96, 69, 34);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Front", -365, 96, 62, 32);

		getRectGlow ("orange_patch",-379,133,40,40,4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Base", -379, 133, 35, 35);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", -380, 132, 35, 35);


		// Orange strips drawn over the four bars, each offset by one unit from its bar.
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", 0, 227, 820, 10);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", 0, -195, 820, 10);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", -402, 0, 10, 470);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", 402, 0, 10, 470);


		// The button's icon layers are parented to the button's transform, so they move and hide
		// together with it.
		exitButton = commonMethods.CreateButtonWithImage (panelObject.transform, "Button1_Base", 370, 195, 40, 40, () => {
			OnExitClicked(); });

		getRectGlow (exitButton, "orange_patch",0,0,40,40,1);
		commonMethods.CreateImageAtLoc(exitButton.transform, "Button1_Front",0,0,34,34);
		commonMethods.CreateImageAtLoc(exitButton.transform,"exit_white",0,0,25,25); 

		// The sound-on and sound-off buttons share position (320,195). Exactly one of them is made
		// active below, so they appear as a single toggle.
		soundOnButton = commonMethods.CreateButtonWithImage (panelObject.transform, "Button1_Base", 320, 195, 40, 40, () => {
			OnSoundOnClicked(); });

		getRectGlow (soundOnButton, "orange_patch",0,0,40,40,1);
		commonMethods.CreateImageAtLoc(soundOnButton.transform, "Button1_Front",0,0,34,34);
		commonMethods.CreateImageAtLoc(soundOnButton.transform,"sound_white",0,0,25,25); 

		Debug.Log ("While Loading IsSoundOn = "+PlayerPrefs.GetString ("IsSoundOn"));

		soundOnButton.SetActive (false);

		soundOffButton = commonMethods.CreateButtonWithImage (panelObject.transform, "Button1_Base", 320, 195, 40, 40, () => {
			OnSoundOffClicked(); });

		getRectGlow (soundOffButton, "orange_patch",0,0,40,40,1);
		commonMethods.CreateImageAtLoc(soundOffButton.transform, "Button1_Front",0,0,34,34);
		commonMethods.CreateImageAtLoc(soundOffButton.transform,"sound_off_white",0,0,25,25); 

		soundOffButton.SetActive (false);

		// An empty "IsSoundOn" value counts as on, so sound shows as enabled when the preference
		// has never been stored. Any value other than "Yes" or empty shows the sound-off button
		// instead.
		if(PlayerPrefs.GetString ("IsSoundOn")=="Yes" || PlayerPrefs.GetString ("IsSoundOn") == string.Empty)
		{
			soundOnButton.SetActive (true);
			soundOffButton.SetActive (false);
		}
		else
		{
			soundOnButton.SetActive (false);
			soundOffButton.SetActive (true);
		}

		// The score button gets two glows: one 45x45 on the panel behind it and one inside the
		// button itself.
		getRectGlow ("orange_patch",-370,195,45,45,4);
		scoreButton = commonMethods.CreateButtonWithImage (panelObject.transform, "Button1_Base", -370, 195, 40, 40, () => {
			OnScoreClicked(); });

		getRectGlow (scoreButton, "orange_patch",0,0,45,45,4);
		commonMethods.CreateImageAtLoc(scoreButton.transform, "Button1_Front",0,0,34,34);
		commonMethods.CreateImageAtLoc(scoreButton.transform,"score_white",0,0,23,23);

		commonMethods.CreateImageAtLoc(panelObject.transform, "GS_AdBar", 0, -210, 820, 34);
		// In round 0 the seats show bare names. Afterwards each seat shows its total points with
		// one decimal, so 12.5 becomes "You (12.5)" and 3 becomes "You (3.0)". West shows player
		// 4's total, North player 3's and East player 2's.
		if(ScoreBoardDBVsComputer.getRoundNumberVsComputer()==0)
		{
			commonMethods.CreateTextLeftSide (panelObject.transform, -340, -75, 0, 0, "You", 22, "black");
			commonMethods.CreateTextLeftSide (panelObject.transform, -305, 130, 0, 0, "West", 22, "black");
			commonMethods.CreateTextRightSide (panelObject.transform, -125, 205, 0, 0, "North", 22, "black");
			commonMethods.CreateTextRightSide (panelObject.transform, 305, 130, 0, 0, "East", 22, "black");
		}
		else
		{
			commonMethods.CreateTextLeftSide (panelObject.transform, -340, -75, 0, 0, "You ("+ScoreBoardDBVsComputer.getPlayer1TotalPointsVsComputer().ToString("0.0")+")", 22, "black");
			commonMethods.CreateTextLeftSide (panelObject.transform, -305, 130, 0, 0, "West ("+ScoreBoardDBVsComputer.getPlayer4TotalPointsVsComputer().ToString("0.0")+")", 22, "black");
			commonMethods.CreateTextRightSide (panelObject.transform, -125, 205, 0, 0, "North ("+ScoreBoardDBVsComputer.getPlayer3TotalPointsVsComputer().ToString("0.0")+")", 22, "black");
			commonMethods.CreateTextRightSide (panelObject.transform, 305, 130, 0, 0, "East ("+ScoreBoardDBVsComputer.getPlayer2TotalPointsVsComputer().ToString("0.0")+")", 22, "black");

		}

		UpdateScoreScreenPopup();

		// The bid popup is hung on the invisible popup container and stays hidden until it is
		// shown elsewhere.
		makeABidPopup = commonMethods.CreateImageAtLocWithRotation (panelObjectForPopup.transform, "popup1", 0, 35, 450, 225, 180);
		commonMethods.CreateImageAtLoc(makeABidPopup.transform, "popup1",0,0,440,215); 

		// The same title is drawn twice: yellow first at (1,-84), then black at (0,-85). The black
		// copy draws on top, leaving a one-unit yellow edge.
		commonMethods.CreateText (makeABidPopup.transform, 1f, -84, 0, 0, "Make a Bid",35, "yellow");
		commonMethods.CreateText (makeABidPopup.transform, 0f, -85, 0, 0, "Make a Bid",35, "black");

		makeABidPopup.SetActive (false);

		exitPopup = commonMethods.CreateImageAtLocWithRotation (panelObjectForPopup.transform, "popup1", 0, 35, 450, 225, 180);
		commonMethods.CreateImageAtLoc(exitPopup.transform, "popup1",0,0,440,215); 

		commonMethods.CreateText (exitPopup.transform, 0f, -65, 0, 0, "Are you sure,",30, "black");
		commonMethods.CreateText (exitPopup.transform, 0f, -10, 0, 0, "You want to close this game?",30, "black");

		// Cancel sits at x=70 and Ok at x=-70 in the popup's local coordinates. Each one routes to
		// its own handler.
		commonMethods.CreateButton (exitPopup.transform, 70, 70, 120, 40, "Cancel",25,()=>{OnExitCancel();});
		commonMethods.CreateButton (exitPopup.transform, -70, 70, 120, 40, "Ok",25,()=>{OnExitOk();});

		exitPopup.SetActive (false);

		gameOverPopup = commonMethods.CreateImageAtLocWithRotation (panelObjectForPopup.transform, "popup1", 0, 35, 450, 225, 180);
		commonMethods.CreateImageAtLoc(gameOverPopup.transform, "popup1",0,0,440,215); 
		commonMethods.CreateImageAtLoc(gameOverPopup.transform, "game_over",0,-70,303,57); 
		// Unlike the other labels, these two game-over texts are kept in fields so they can be
		// reached after creation.
		gameOverPopupMsg1 = commonMethods.CreateText (gameOverPopup.transform, 0f, -20, 0, 0, "Congratulations !!! Well done",32, "black");
		gameOverPopupMsg2 = commonMethods.CreateText (gameOverPopup.transform, 0f, 20, 0, 0, "You got First Position",32, "black");
		commonMethods.CreateButton (gameOverPopup.transform, 90, 70, 150, 40, "Score Board",25,()=>{OnGameOverScoreBoardClicked();});
		commonMethods.CreateButton (gameOverPopup.transform, -90, 70, 150, 40, "Menu",25,()=>{OnGameOverMenuClicked();});

		gameOverPopup.SetActive (false);


		//  1  2  3  4
		//  5  6  7  8
		int offsetYpos = 40;
		// Bids 1 to 4 sit at y=-40 with x = 150, 50, -50 and -150, spaced 100 apart. Bids 5 to 8
		// repeat those x values at y=-40+70=30. Each handler passes a literal number, so no loop
		// variable is captured.
		GameObject bidButton1 = commonMethods.CreateButtonWithImage (makeABidPopup.transform, "popup1", 150, -offsetYpos, 55, 55, () => {OnBidButtonClicked(1); });
		getRectGlow (bidButton1, "orange_patch",0,0,55,55,4);

		commonMethods.CreateImageAtLocWithRotation(bidButton1.transform, "popup1",0,0,50,50,180);
		commonMethods.CreateText (bidButton1.transform, 1f, 1, 0, 0, "1",35, "white");
		commonMethods.CreateText (bidButton1.transform, 0f, 0, 0, 0, "1",35, "black");


		GameObject bidButton2 = commonMethods.CreateButtonWithImage (makeABidPopup.transform, "popup1", 50, -offsetYpos, 55, 55, () => {OnBidButtonClicked(2); });
		getRectGlow (bidButton2, "orange_patch",0,0,55,55,4);

		commonMethods.CreateImageAtLocWithRotation(bidButton2.transform, "popup1",0,0,50,50,180);
		commonMethods.CreateText (bidButton2.transform, 1f, 1, 0, 0, "2",35, "white");
		commonMethods.CreateText (bidButton2.transform, 0f, 0, 0, 0, "2",35, "black");


		GameObject bidButton3 = commonMethods.CreateButtonWithImage (makeABidPopup.transform, "popup1", -50, -offsetYpos, 55, 55, () => {OnBidButtonClicked(3); });
		getRectGlow (bidButton3, "orange_patch",0,0,55,55,4);

		commonMethods.CreateImageAtLocWithRotation(bidButton3.transform, "popup1",0,0,50,50,180);
		commonMethods.CreateText (bidButton3.transform, 1f, 1, 0, 0, "3",35, "white");
		commonMethods.CreateText (bidButton3.transform, 0f, 0, 0, 0, "3",35, "black");


		GameObject bidButton4 = commonMethods.CreateButtonWithImage (makeABidPopup.transform, "popup1", -150, -offsetYpos, 55, 55, () => {OnBidButtonClicked(4); });
		getRectGlow (bidButton4, "orange_patch",0,0,55,55,4);

		commonMethods.CreateImageAtLocWithRotation(bidButton4.transform, "popup1",0,0,50,50,180);
		commonMethods.CreateText (bidButton4.transform, 1f, 1, 0, 0, "4",35, "white");
		commonMethods.CreateText (bidButton4.transform, 0f, 0, 0, 0, "4",35, "black");


		GameObject bidButton5 = commonMethods.CreateButtonWithImage (makeABidPopup.transform, "popup1", 150, -offsetYpos+70, 55, 55, () => {OnBidButtonClicked(5); });
		getRectGlow (bidButton5, "orange_patch",0,0,55,55,4);

		commonMethods.CreateImageAtLocWithRotation(bidButton5.transform, "popup1",0,0,50,50,180);
		commonMethods.CreateText (bidButton5.transform, 1f, 1, 0, 0, "5",35, "white");
		commonMethods.CreateText (bidButton5.transform, 0f, 0, 0, 0, "5",35, "black");


		GameObject bidButton6 = commonMethods.CreateButtonWithImage (makeABidPopup.transform, "popup1", 50, -offsetYpos+70, 55, 55, () => {OnBidButtonClicked(6); });
		getRectGlow (bidButton6, "orange_patch",0,0,55,55,4);

		commonMethods.CreateImageAtLocWithRotation(bidButton6.transform, "popup1",0,0,50,50,180);
		commonMethods.CreateText (bidButton6.transform, 1f, 1, 0, 0, "6",35, "white");
		commonMethods.CreateText (bidButton6.transform, 0f, 0, 0, 0, "6",35, "black");


		GameObject bidButton7 = commonMethods.CreateButtonWithImage (makeABidPopup.transform, "popup1", -50, -offsetYpos+70, 55, 55, () => {OnBidButtonClicked(7); });
		getRectGlow (bidButton7, "orange_patch",0,0,55,55,4);

		commonMethods.CreateImageAtLocWithRotation(bidButton7.transform, "popup1",0,0,50,50,180);
		commonMethods.CreateText (bidButton7.transform, 1f, 1, 0, 0, "7",35, "white");
		commonMethods.CreateText (bidButton7.transform, 0f, 0, 0, 0, "7",35, "black");


		GameObject bidButton8 = commonMethods.CreateButtonWithImage (makeABidPopup.transform, "popup1", -150, -offsetYpos+70, 55, 55, () => {OnBidButtonClicked(8); });
		getRectGlow (bidButton8, "orange_patch",0,0,55,55,4);

		commonMethods.CreateImageAtLocWithRotation(bidButton8.transform, "popup1",0,0,50,50,180);
		commonMethods.CreateText (bidButton8.transform, 1f, 1, 0, 0, "8",35, "white");
		commonMethods.CreateText (bidButton8.transform, 0f, 0, 0, 0, "8",35, "black");


		// The Ok button is placed at y=-40+125=85, below both rows of bid buttons.
		commonMethods.CreateButton (makeABidPopup.transform, 0, -offsetYpos+125, 120, 40, "Ok",25,()=>{OnBidButtonOk();});

		// A 70x70 marker at (-150,75) on the popup container. It starts hidden.
		selectBidNumber=commonMethods.CreateImageAtLoc (panelObjectForPopup.transform, "select_bid_number",-150, 75, 70, 70);
		selectBidNumber.SetActive (false);

		// Wide black and green bands at y≈302 and y=-270 cover the screen above and below the
		// framed area.
		commonMethods.CreateImageAtLoc (panelObject.transform, "black_patch", 0, 302, 900, 150);
		commonMethods.CreateImageAtLocWithRotation (panelObject.transform, "green_patch", 0, 303, 900, 150,180);
		commonMethods.CreateImageAtLoc (panelObject.transform, "green_patch", 0, -270, 900, 150);



		// Four 5-unit pink bars form a rectangle around the bottom-left score box centred at
		// (-355,-110). The top bar is at y=-93, the bottom at -127, and the sides at x=-323 and
		// x=-388. All start hidden.
		bidTimerForPlayer1GO1=commonMethods.CreateImageAtLoc(panelObject.transform,"pink_patch",-355, -93, 70, 5);
		bidTimerForPlayer1GO2=commonMethods.CreateImageAtLoc(panelObject.transform,"pink_patch",-323, -110, 5, 30);
		bidTimerForPlayer1GO3=commonMethods.CreateImageAtLoc(panelObject.transform,"pink_patch",-355, -127, 70, 5);
		bidTimerForPlayer1GO4=commonMethods.CreateImageAtLoc(panelObject.transform,"pink_patch",-388, -110, 5, 30);

		bidTimerForPlayer1GO1.SetActive (false);
		bidTimerForPlayer1GO2.SetActive (false);
		bidTimerForPlayer1GO3.SetActive (false);
		bidTimerForPlayer1GO4.SetActive (false);

		// Shifting the same outline by (420, 316) moves its centre to (65,206), around the top
		// seat's score box at (65,204).
		int offSetX=420;
		int offSetY=594-278;

		bidTimerForPlayer3GO1=commonMethods.CreateImageAtLoc(panelObject.transform,"pink_patch",-355+offSetX, -93+offSetY, 70, 5);
		bidTimerForPlayer3GO2=commonMethods.CreateImageAtLoc(panelObject.transform,"pink_patch",-322+offSetX, -110+offSetY, 5, 30);
		bidTimerForPlayer3GO3=commonMethods.CreateImageAtLoc(panelObject.transform,"pink_patch",-355+offSetX, -127+offSetY, 70, 5);
		bidTimerForPlayer3GO4=commonMethods.CreateImageAtLoc(panelObject.transform,"pink_patch",-387+offSetX, -110+offSetY, 5, 30);

		bidTimerForPlayer3GO1.SetActive (false);
		bidTimerForPlayer3GO2.SetActive (false);
		bidTimerForPlayer3GO3.SetActive (false);
		bidTimerForPlayer3GO4.SetActive (false);


		// Shifting by (720, 207) moves the outline's centre to (365,97), around the right seat's
		// score box.
		offSetX=720;
		offSetY=863-656;

		bidTimerForPlayer2GO1=commonMethods.CreateImageAtLoc(panelObject.transform,"pink_patch",-355+offSetX, -93+offSetY, 70, 5);
		bidTimerForPlayer2GO2=commonMethods.CreateImageAtLoc(panelObject.transform,"pink_patch",-322+offSetX, -110+offSetY, 5, 30);
		bidTimerForPlayer2GO3=commonMethods.CreateImageAtLoc(panelObject.transform,"pink_patch",-355+offSetX, -127+offSetY, 70, 5);
		bidTimerForPlayer2GO4=commonMethods.CreateImageAtLoc(panelObject.transform,"pink_patch",-387+offSetX, -110+offSetY, 5, 30);
	
		bidTimerForPlayer2GO1.SetActive (false);
		bidTimerForPlayer2GO2.SetActive (false);
		bidTimerForPlayer2GO3.SetActive (false);
		bidTimerForPlayer2GO4.SetActive (false);

		// The server fetch runs only after every field above has been assigned.
		fetchActiveGameFormServerAndUpdateLocal ();
		// Only panelObject is returned. The dimming layer and the popup container were parented to
		// parent directly, so they are not children of it.
		return panelObject;
	}

	/// <summary>
	/// Second setup step. It reads activeGame, so it needs the objects built by
	/// CreateGameScreenPanel to exist. Only seat numbers 1 and 3 draw badges and a deck here.
	/// </summary>
	public void CreateGameScreenPanelPostInitialization()
	{

		Debug.Log ("activeGame.getMyPlayerNumberOnTheGameTable() = "+activeGame.getMyPlayerNumberOnTheGameTable ());

		// Seat 1's view: player 1 at the bottom, player 2 on the right, player 3 at the top and
		// player 4 on the left.
		if (activeGame.getMyPlayerNumberOnTheGameTable () == 1) 
		{
			commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Player1Id_Front", -305, -175, 30, 30);
			commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Player2Id_Front", 381, 131, 30, 30);
			commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Player3Id_Front", -49, 207, 30, 30);
			commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Player4Id_Front", -381, 131, 30, 30);

			// The deck is stacked in front of the player whose number equals the round, with
			// rounds 0 and 4 both going to player 4. For example, round 2 puts it at (180,35) on
			// the right, in front of player 2. Only rounds 0 to 4 fill allCardsBack here.
			if(activeGame.getCurrentRoundNumber()==0)
			{
				for (int i = 0; i < 52;i++) 
				{
					// All 52 card backs are created at the same spot, 80x116 and rotated 90, so
					// they look like a single deck. Each pass overwrites the array entry at that
					// index.
					allCardsBack[i]=commonMethods.CreateImageAtLocWithRotation (panelObject.transform, "Card/Back", -180, 35, 80, 116,90);
					allCardsBack [i].SetActive (true);
				}
			}
			else if(activeGame.getCurrentRoundNumber()==1)
			{
				for (int i = 0; i < 52;i++) 
				{
					allCardsBack[i]=commonMethods.CreateImageAtLocWithRotation (panelObject.transform, "Card/Back", 0, -28, 80, 116,90);
					allCardsBack [i].SetActive (true);
				}
			}
			else if(activeGame.getCurrentRoundNumber()==2)
			{
				for (int i = 0; i < 52;i++) 
				{
					allCardsBack[i]=commonMethods.CreateImageAtLocWithRotation (panelObject.transform, "Card/Back", 180, 35, 80, 116,90);
					allCardsBack [i].SetActive (true);
				}
			}
			else if(activeGame.getCurrentRoundNumber()==3)
			{
				for (int i = 0; i < 52;i++) 
				{
					allCardsBack[i]=commonMethods.CreateImageAtLocWithRotation (panelObject.transform, "Card/Back", 0, 100, 80, 116,90);
					allCardsBack [i].SetActive (true);
				}
			}
			else if(activeGame.getCurrentRoundNumber()==4)
			{
				for (int i = 0; i < 52;i++) 
				{
					allCardsBack[i]=commonMethods.CreateImageAtLocWithRotation (panelObject.transform, "Card/Back", -180, 35, 80, 116,90);
					allCardsBack [i].SetActive (true);
				}
			}

		} 
		else if ( activeGame.getMyPlayerNumberOnTheGameTable () == 3 )
		{
			// Seat 3's view rotates the badges so player 3 sits at the bottom, player 4 on the
			// right, player 1 at the top and player 2 on the left.
			commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Player3Id_Front", -305, -175, 30, 30);
			commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Player4Id_Front", 381, 131, 30, 30);
			commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Player1Id_Front", -49, 207, 30, 30);
			commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Player2Id_Front", -381, 131, 30, 30);


			// Same rule as for seat 1, seen from seat 3. Round 3 puts the deck at the bottom in
			// front of player 3, and rounds 4 and 0 put it on the right in front of player 4.
			if(activeGame.getCurrentRoundNumber()==3)
			{
				for (int i = 0; i < 52;i++) 
				{
					allCardsBack[i]=commonMethods.CreateImageAtLocWithRotation (panelObject.transform, "Card/Back", 0, -28, 80, 116,90);
					allCardsBack [i].SetActive (true);
				}
			}
			else if(activeGame.getCurrentRoundNumber()==4)
			{
				for (int i = 0; i < 52;i++) 
				{
					allCardsBack[i]=commonMethods.CreateImageAtLocWithRotation (panelObject.transform, "Card/Back", 180, 35, 80, 116,90);
					allCardsBack [i].SetActive (true);
				}
			}
			else if(activeGame.getCurrentRoundNumber()==0)
			{
				for (int i = 0; i < 52;i++) 
				{
					allCardsBack[i]=commonMethods.CreateImageAtLocWithRotation (panelObject.transform, "Card/Back", 180, 35, 80, 116,90);
					allCardsBack [i].SetActive (true);
				}
			}
			else if(activeGame.getCurrentRoundNumber()==1)
			{
				for (int i = 0; i < 52;i++) 
				{
					allCardsBack[i]=commonMethods.CreateImageAtLocWithRotation (panelObject.transform, "Card/Back", 0, 100, 80, 116,90);
					allCardsBack [i].SetActive (true);
				}
			}
			else if(activeGame.getCurrentRoundNumber()==2)
			{
				for (int i = 0; i < 52;i++) 
				{
					allCardsBack[i]=commonMethods.CreateImageAtLocWithRotation (panelObject.transform, "Card/Back", -180, 35, 80, 116,90);
					allCardsBack [i].SetActive (true);
				}
			}




		}

	
		// Runs only after allCardsBack has been filled above, so the deal has the stacked card
		// objects to work with.
		shuffleAndDistributeCards ();
	


		// The local player's score slot and badge are drawn again after the cards exist. Being
		// later siblings, they draw above any card image that overlaps them.
		if (activeGame.getMyPlayerNumberOnTheGameTable () == 1) 
		{
			getRectGlow ("orange_patch",-303,-173,40,40,4);
			commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Base", -303, -173, 35, 35);
			commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", -304, -174, 35, 35);

			commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Player1Id_Front", -305, -175, 30, 30);
		} 
		else if ( activeGame.getMyPlayerNumberOnTheGameTable () == 3 )
		{
			getRectGlow ("orange_patch",-303,-173,40,40,4);
			commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Base", -303, -173, 35, 35);
			commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", -304, -174, 35, 35);

			commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Player3Id_Front", -305, -175, 30, 30);
		}

		// The choice between waiting and signalling comes from the "PlayerNumberVsOnePlayer"
		// preference, not from activeGame. Any value other than 1 or 3 does neither.
		if(PlayerPrefs.GetInt("PlayerNumberVsOnePlayer")==1)
		{
			waitForStartingAnimationInGame=true;
		}
		else if(PlayerPrefs.GetInt("PlayerNumberVsOnePlayer")==3)
		{
			askPlayer1ToStartTheGame ();
		}

	}

	/// <summary>
	/// Entry point for the retry loop. The coroutine below schedules this method again by name
	/// whenever the server does not confirm.
	/// </summary>
	public void askPlayer1ToStartTheGame()
	{
		Debug.Log ("askPlayer1ToStartTheGame");
		StartCoroutine (WWW_askPlayer1ToStartTheGame ());
	}

	/// <summary>
	/// Sends one request and decides what happens next. On "key_updated" it schedules
	/// StartAnimation; otherwise it schedules another call to askPlayer1ToStartTheGame.
	/// </summary>
	IEnumerator WWW_askPlayer1ToStartTheGame()
	{
		// The company, app and mode ids are always 1 and value is always 4. The unique id and
		// memKey come from PlayerPrefs and are concatenated into the query as they are.
		string makeURL="http://www.cardserver.example/callbreakking/"+BraraTix.gameVersion+"/match2P/update_mem_key.php?" +
			"uniqueId="+PlayerPrefs.GetString("unique_id")+
			"&companyId="+1+
			"&appId="+1+
			"&appModeId="+1+
			"&value=4"+
			"&memKey="+PlayerPrefs.GetString("Match2Players_MemKey");

		Debug.Log ("makeURL - "+makeURL);

		WWW www=new WWW(makeURL);

		// Yields once per frame until the request completes, and leaves early as soon as an error
		// is reported.
		while (!www.isDone && string.IsNullOrEmpty (www.error)) 
		{
			yield return null;
		}

		if (string.IsNullOrEmpty (www.error)) 
		{
			Debug.Log (" www.text - "+www.text);

			// Only the exact reply "key_updated", after trimming whitespace, starts the animation.
			// Any other reply or a network error asks seat 1 again a second later.
			if (www.text.Trim ().Equals ("key_updated")) 
			{
				// Invoke looks up StartAnimation by name on this component after 0.2 seconds.
				// Renaming that method would leave this call with nothing to run.
				Invoke ("StartAnimation",0.2f);
			}
			else
			{
				Invoke ("askPlayer1ToStartTheGame",1f);
			}
		} 
		else
		{
			Invoke ("askPlayer1ToStartTheGame",1f);
		}

	}

	/// <summary>
	/// Only logs and starts WWW_waitForStartingAnimationInGameByPlayer1 as a coroutine on this
	/// MonoBehaviour. Like any Unity coroutine, it stops if this object is deactivated or
	/// destroyed.
	/// </summary>
	public void waitForStartingAnimationInGameByPlayer1()
	{
		Debug.Log ("waitForStartingAnimationInGameByPlayer1");
		StartCoroutine (WWW_waitForStartingAnimationInGameByPlayer1 ());
	}



}
