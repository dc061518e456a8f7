/*
 * Builds and drives the opening of a four-seat card table screen. A first call lays down the
 * background, a popup layer and a loading overlay, then starts a handshake through
 * GameMemoryManager2 that waits until both this player's and the opponent's memory keys read "0".
 * Once both match, a coroutine fetches the active game over HTTP, retrying every second on a
 * network error or a negative status reply; only a good reply is parsed into activeGame and
 * triggers the parameterless CreateGameScreenPanel. That second build removes the overlay and adds
 * the table, buttons, seat badges, card pile, popups and turn-timer frames, placed by local player
 * number and round. The timer methods share per-player state fields: starting sets a flag,
 * stopping clears it and hides bars.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;
using System;
using System.Linq;

public partial class GameScreen4 : MonoBehaviour
{
    /// <summary>
    /// Must run before anything else here: it creates panelObject, panelObjectForPopup and
    /// startingGameGO, which the later build, the popups and the timer bars use as parents or
    /// destroy. The popup container is a white_patch of size 0 and alpha 0, so it draws nothing
    /// itself and only carries the popups added to it later. The panel is returned at once, while
    /// the table contents arrive only after the server fetch succeeds.
    /// </summary>
    public GameObject CreateGameScreenPanel(Transform parent)
    {
        Debugger.Log("Transform parent for panelObject creation");
        panelObject = commonMethods.CreateImageFullScreen(parent, "background3", 100);
        panelObjectForPopupBkg = commonMethods.CreateImageFullScreenWithTransparency(parent, "black_patch", 100, 0.4f);
        // The dimming layer for popups starts hidden, so the screen is not darkened by it during
        // loading.
        panelObjectForPopupBkg.SetActive(false);
        panelObjectForPopup = commonMethods.CreateImageAtLocWithTransparency(parent, "white_patch", 0, 0, 0, 0, 0);

        startingGameGO = commonMethods.CreateImageFullScreenWithTransparency(parent, "black_patch", 100, 0.4f);
        // Five strips 1400 px wide, all centred at (0,0), shrink in height from 160 to 80 while
        // their alpha falls from 0.3 to 0.08; because they overlap, the central 80 px band gets
        // all five layers and is darkest, fading outward.
        commonMethods.CreateImageAtLocWithTransparency(startingGameGO.transform, "black_patch", 0, 0, 1400, 160, 0.3f);
        commonMethods.CreateImageAtLocWithTransparency(startingGameGO.transform, "black_patch", 0, 0, 1400, 140, 0.2f);
        commonMethods.CreateImageAtLocWithTransparency(startingGameGO.transform, "black_patch", 0, 0, 1400, 120, 0.1f);
        commonMethods.CreateImageAtLocWithTransparency(startingGameGO.transform, "black_patch", 0, 0, 1400, 100, 0.09f);
        commonMethods.CreateImageAtLocWithTransparency(startingGameGO.transform, "black_patch", 0, 0, 1400, 80, 0.08f);
        // A faint 938x126 copy of the loading image, about 1.4 times larger, sits behind the
        // opaque 670x90 one.
        commonMethods.CreateImageAtLocWithTransparency(startingGameGO.transform, "loading_game", 0, 0, 938, 126, 0.2f);
        commonMethods.CreateImageAtLoc(startingGameGO.transform, "loading_game", 0, 0, 670, 90);
        // Starting the handshake here means the network wait begins as soon as the overlay exists;
        // startingGameGO is destroyed only once the fetched game is built, so the overlay covers
        // the whole wait and every retry.
        InitiateGame();
        return panelObject;
    }

    /// <summary>
    /// unique_id comes from PlayerPrefs and is an empty string if it was never stored. The game key
    /// is registered with value "0", this player's memory key is set to "0", and both keys are then
    /// watched until they read "0". The 1, 1, 1 arguments sit where the fixed companyId, appId and
    /// appModeId sit in the fetch URL below.
    /// </summary>
    public void InitiateGame()
    {
        Debugger.Log("");

        string uniqueId = PlayerPrefs.GetString("unique_id");
        GameMemoryManager2.Instance.CreateAMemoryKey(uniqueId, 1, 1, 1, ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer(), "0", ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer(), "GameScreen4", "");
        GameMemoryManager2.Instance.SetAMemoryValue(uniqueId, 1, 1, 1, ScoreBoardDBVsOnePlayer.getMyMemKeyVsOnePlayer(), "0", "GameScreen4", "");
        // The callback is named by a string together with "GameScreen4", so renaming
        // callback_WaitFor2MemoryValues_synchronizeBothPlayers breaks the link without any compile
        // error.
        GameMemoryManager2.Instance.WaitFor2MemoryValues(ScoreBoardDBVsOnePlayer.getMyMemKeyVsOnePlayer(), "0", ScoreBoardDBVsOnePlayer.getOppMemKeyVsOnePlayer(), "0", 20, "GameScreen4", "callback_WaitFor2MemoryValues_synchronizeBothPlayers");
        GameAdManager.Instance.HideBannerAd();
    }

    /// <summary>
    /// Reached only through the string name given to WaitFor2MemoryValues; it moves on to the
    /// server fetch once both players' keys match.
    /// </summary>
    void callback_WaitFor2MemoryValues_synchronizeBothPlayers()
    {
        Debugger.Log("");

        fetchActiveGameFormServerAndUpdateLocal();
    }

    /// <summary>
    /// Wraps the coroutine so it can be restarted by name: the retry paths call Invoke with this
    /// method's name, and Invoke on an IEnumerator method would not run it as a coroutine.
    /// </summary>
    public void fetchActiveGameFormServerAndUpdateLocal()
    {
        Debugger.Log("");

        StartCoroutine(WWW_fetchActiveGameFormServerAndUpdateLocal());
    }

    /// <summary>
    /// Sends a GET request whose query carries the stored unique_id, fixed company, app and mode
    /// ids of 1, the game key and this player's number; all are read when the coroutine starts, so
    /// each retry sends current values.
    /// </summary>
    IEnumerator WWW_fetchActiveGameFormServerAndUpdateLocal()
    {
        string makeURL = "http://www.cardgames.example/callbreakking/" + BraraTix.gameVersion + "/play2P/" +
                "fetch_new_game_from_active_game.php?" +
                "uniqueId=" + PlayerPrefs.GetString("unique_id") + "&" +
                "companyId=1&" +
                "appId=1&" +
                "appModeId=1&" +
                "gameKey=" + ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer() + "&" +
                "playerNo=" + ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer()
                ;

        WWW www = new WWW(makeURL);

        // Yields one frame per pass so the game keeps running while the request is pending; the
        // loop ends when the request finishes or its error text becomes non-empty.
        while (!www.isDone && string.IsNullOrEmpty(www.error))
        {
            yield return null;
        }

        // On a network error the game is fetched again a second later, while the loading overlay
        // created in the other CreateGameScreenPanel overload stays on screen.
        if (string.IsNullOrEmpty(www.error))
        {
            // A reply whose first field is -1, -2 or -3 counts as a failure; the text is not
            // parsed, the loading overlay stays up and the game is fetched again a second later.
            if (www.text.TrimStart().StartsWith("-1,", StringComparison.Ordinal) || www.text.TrimStart().StartsWith("-2,", StringComparison.Ordinal) || www.text.TrimStart().StartsWith("-3,", StringComparison.Ordinal))
            {
                Debugger.Log("Fetch Active Game data from server and update ActiveGame data structure: FAILED");
                Invoke("fetchActiveGameFormServerAndUpdateLocal", 1f);
            }
            else
            {
                // parse runs before populate, and the parameterless CreateGameScreenPanel is
                // called only after both, so the table is built from the fetched game.
                activeGame.parse(www.text);
                activeGame.populate();
                CreateGameScreenPanel();
            }
        }
        else
        {
            Invoke("fetchActiveGameFormServerAndUpdateLocal", 1f);
        }
    }

    /// <summary>
    /// Builds the table once the game data is in: the loading overlay is destroyed first, the game
    /// is started and cards dealt before any seat, card or popup graphics are made, and
    /// StartAnimation runs last. It relies on panelObject and panelObjectForPopup from the
    /// Transform overload and creates new objects on every call.
    /// </summary>
    public void CreateGameScreenPanel()
    {
        Debugger.Log("");

        Destroy(startingGameGO);
        // The table is three layers at (0,35): a glow from GS_Table_Shade, the 550x250 table, then
        // a 0.2-alpha shade inset to 535x243, leaving a rim of 7.5 px at each side and 3.5 px at
        // top and bottom.
        getRectGlow("GS_Table_Shade", 0, 35, 550, 250, 4);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Table", 0, 35, 550, 250);
        commonMethods.CreateImageAtLocWithTransparency(panelObject.transform, "GS_Table_Shade", 0, 35, 535, 243, 0.2f);

        // Starting the game and dealing run before any of the buttons, badges or card backs below
        // are created.
        startANewGame();
        shuffleAndDistributeCards();
        gameScreenCommonMethods.CreateBaseCommonGameScreenPanel(panelObject, commonMethods);
        // Each round button is a 40x40 base with a glow, a 34x34 front and a 25x25 icon stacked on
        // it; the exit button sits at (370,195), 50 px along x from the sound buttons.
        exitButton = commonMethods.CreateButtonWithImage(panelObject.transform, "Button1_Base", 370, 195, 40, 40,
            delegate { OnExitClicked(); }
            );
        getRectGlow(exitButton, "orange_patch", 0, 0, 40, 40, 1);
        commonMethods.CreateImageAtLoc(exitButton.transform, "Button1_Front", 0, 0, 34, 34);
        commonMethods.CreateImageAtLoc(exitButton.transform, "exit_white", 0, 0, 25, 25);
        // The sound-on and sound-off buttons share the spot (320,195) and both start hidden, so
        // the check below decides which one shows.
        soundOnButton = commonMethods.CreateButtonWithImage(panelObject.transform, "Button1_Base", 320, 195, 40, 40,
            delegate { OnSoundOnClicked(); }
            );
        getRectGlow(soundOnButton, "orange_patch", 0, 0, 40, 40, 1);
        commonMethods.CreateImageAtLoc(soundOnButton.transform, "Button1_Front", 0, 0, 34, 34);
        commonMethods.CreateImageAtLoc(soundOnButton.transform, "sound_white", 0, 0, 25, 25);
        soundOnButton.SetActive(false);

        soundOffButton = commonMethods.CreateButtonWithImage(panelObject.transform, "Button1_Base", 320, 195, 40, 40,
            delegate { OnSoundOffClicked(); }
            );
        getRectGlow(soundOffButton, "orange_patch", 0, 0, 40, 40, 1);
        commonMethods.CreateImageAtLoc(soundOffButton.transform, "Button1_Front", 0, 0, 34, 34);
        commonMethods.CreateImageAtLoc(soundOffButton.transform, "sound_off_white", 0, 0, 25, 25);
        soundOffButton.SetActive(false);

        // PlayerPrefs.GetString returns an empty string for a missing key, so a player who never
        // set the option counts as sound on; any other stored value, such as "No", shows the
        // sound-off button instead.
        if ((PlayerPrefs.GetString("IsSoundOn") == "Yes") || (PlayerPrefs.GetString("IsSoundOn") == ""))
        {
            soundOnButton.SetActive(true);
            soundOffButton.SetActive(false);
        }
        else
        {
            soundOnButton.SetActive(false);
            soundOffButton.SetActive(true);
        }
        // The score button at (-370,195) gets two 45x45 glows, one on the panel behind it and one
        // on the button, with 4 as last argument, while the exit and sound buttons use one 40x40
        // glow with 1.
        getRectGlow("orange_patch", -370, 195, 45, 45, 4);
        scoreButton = commonMethods.CreateButtonWithImage(panelObject.transform, "Button1_Base", -370, 195, 40, 40,
            delegate { OnScoreClicked(); }
            );
        getRectGlow(scoreButton, "orange_patch", 0, 0, 45, 45, 4);
        commonMethods.CreateImageAtLoc(scoreButton.transform, "Button1_Front", 0, 0, 34, 34);
        commonMethods.CreateImageAtLoc(scoreButton.transform, "score_white", 0, 0, 23, 23);

        // Badges go to four fixed spots, the local player's own at (-305,-175). For player 3 the
        // set is turned by two seats: badge 3 takes the local spot, 4 takes 2's spot (381,131), 1
        // takes 3's spot (-49,207) and 2 takes 4's spot (-381,131). Any other player number draws
        // no badges.
        if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 1)
        {
            commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Player1Id_Front", -305, -175, 30, 30);
            commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Player2Id_Front", 381, 131, 30, 30);
            commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Player3Id_Front", -49, 207, 30, 30);
            commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Player4Id_Front", -381, 131, 30, 30);
        }
        else if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 3)
        {
            commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Player3Id_Front", -305, -175, 30, 30);
            commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Player4Id_Front", 381, 131, 30, 30);
            commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Player1Id_Front", -49, 207, 30, 30);
            commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Player2Id_Front", -381, 131, 30, 30);
        }

        // All 52 card backs, 80x116 and turned 90 degrees, are stacked at one pile spot chosen by
        // round. For player 1 the pile moves (-180,35), (0,-28), (180,35), (0,100) for rounds 0 to
        // 3 and returns to (-180,35) for round 4. Player 3 uses the same cycle two rounds ahead,
        // so rounds 0 and 4 are (180,35), matching the two-seat turn of the badges. Other round or
        // player numbers create no backs and leave allCardsBack as it was; the array needs at
        // least 52 slots.
        if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 1)
        {
            if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 0)
            {
                for (int cardNumber = 0; cardNumber < 52; cardNumber++)
                {
                    allCardsBack[cardNumber] = commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "Card/Back", -180, 35, 80, 116, 90);
                    allCardsBack[cardNumber].SetActive(true);
                }
            }
            else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 1)
            {
                for (int cardNumber = 0; cardNumber < 52; cardNumber++)
                {
                    allCardsBack[cardNumber] = commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "Card/Back", 0, -28, 80, 116, 90);
                    allCardsBack[cardNumber].SetActive(true);
                }
            }
            else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 2)
            {
                for (int cardNumber = 0; cardNumber < 52; cardNumber++)
                {
                    allCardsBack[cardNumber] = commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "Card/Back", 180, 35, 80, 116, 90);
                    allCardsBack[cardNumber].SetActive(true);
                }
            }
            else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 3)
            {
                for (int cardNumber = 0; cardNumber < 52; cardNumber++)
                {
                    allCardsBack[cardNumber] = commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "Card/Back", 0, 100, 80, 116, 90);
                    allCardsBack[cardNumber].SetActive(true);
                }
            }
            else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 4)
            {
                for (int cardNumber = 0; cardNumber < 52; cardNumber++)
                {
                    allCardsBack[cardNumber] = commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "Card/Back", -180, 35, 80, 116, 90);
                    allCardsBack[cardNumber].SetActive(true);
                }
            }
        }
        else if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 3)
        {
            if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 3)
            {
                for (int cardNumber = 0; cardNumber < 52; cardNumber++)
                {
                    allCardsBack[cardNumber] = commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "Card/Back", 0, -28, 80, 116, 90);
                    allCardsBack[cardNumber].SetActive(true);
                }
            }
            else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 4)
            {
                for (int cardNumber = 0; cardNumber < 52; cardNumber++)
                {
                    allCardsBack[cardNumber] = commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "Card/Back", 180, 35, 80, 116, 90);
                    allCardsBack[cardNumber].SetActive(true);
                }
            }
            else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 0)
            {
                for (int cardNumber = 0; cardNumber < 52; cardNumber++)
                {
                    allCardsBack[cardNumber] = commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "Card/Back", 180, 35, 80, 116, 90);
                    allCardsBack[cardNumber].SetActive(true);
                }
            }
            else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 1)
            {
                for (int cardNumber = 0; cardNumber < 52; cardNumber++)
                {
                    allCardsBack[cardNumber] = commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "Card/Back", 0, 100, 80, 116, 90);
                    allCardsBack[cardNumber].SetActive(true);
                }
            }
            else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 2)
            {
                for (int cardNumber = 0; cardNumber < 52; cardNumber++)
                {
                    allCardsBack[cardNumber] = commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "Card/Back", -180, 35, 80, 116, 90);
                    allCardsBack[cardNumber].SetActive(true);
                }
            }
        }

        UpdateScoreScreenPopup();

        // Timer bars are children of panelObject, so this must run after the panel exists; it also
        // destroys bars from an earlier build.
        CreateTimerGraphics();

        // Each popup is a 450x225 popup1 image turned by 180 with an unturned 440x215 copy inside,
        // leaving a 5 px border; popups hang off panelObjectForPopup and are hidden once built. In
        // this one Cancel sits at x = 70 and Ok at x = -70.
        exitPopup = commonMethods.CreateImageAtLocWithRotation(panelObjectForPopup.transform, "popup1", 0, 35, 450, 225,180);
        commonMethods.CreateImageAtLoc(exitPopup.transform, "popup1", 0, 0, 440, 215);
        commonMethods.CreateText(exitPopup.transform, 0, -65, 0, 0, "Are you sure,", 30, "black");
        commonMethods.CreateText(exitPopup.transform, 0, -10, 0, 0, "You want to close this game?", 30, "black");
        commonMethods.CreateButton(exitPopup.transform, 70, 70, 120, 40, "Cancel", 25,
        delegate { OnExitCancel(); });
        commonMethods.CreateButton(exitPopup.transform, -70, 70, 120, 40, "Ok", 25,
        delegate { OnExitOk(); }
            );
        exitPopup.SetActive(false);

        gameOverPopup = commonMethods.CreateImageAtLocWithRotation(panelObjectForPopup.transform, "popup1", 0, 35, 450, 225, 180);
        commonMethods.CreateImageAtLoc(gameOverPopup.transform, "popup1", 0, 0, 440, 215);
        commonMethods.CreateImageAtLoc(gameOverPopup.transform, "game_over", 0, -70, 303, 57);
        // The two game-over lines are kept in fields, so their default texts can be replaced
        // before the popup is shown.
        gameOverPopupMsg1 = commonMethods.CreateText(gameOverPopup.transform, 0, -20, 0, 0, "Congratulations !!! Well done", 32, "black");
        gameOverPopupMsg2 = commonMethods.CreateText(gameOverPopup.transform, 0, 20, 0, 0, "You got First Position", 32, "black");

        commonMethods.CreateButton(gameOverPopup.transform, 90, 70, 150, 40, "Score Board", 25,
            delegate { OnGameOverScoreBoardClicked(); }
            );

        commonMethods.CreateButton(gameOverPopup.transform, -90, 70, 150, 40, "Menu", 25,
            delegate { OnGameOverMenuClicked(); }
            );
        gameOverPopup.SetActive(false);

                makeABidPopup = commonMethods.CreateImageAtLocWithRotation(panelObjectForPopup.transform, "popup1", 0, 35, 450, 225, 180);
                commonMethods.CreateImageAtLoc(makeABidPopup.transform, "popup1", 0, 0, 440, 215);

                // The title is written twice: a yellow copy 1 px off in x and y is drawn first,
                // then the black one on top, giving a thin coloured edge; each bid number uses the
                // same trick with white under black.
                commonMethods.CreateText(makeABidPopup.transform, 1, -84, 0, 0, "Make a Bid", 35, "yellow");
                commonMethods.CreateText(makeABidPopup.transform, 0, -85, 0, 0, "Make a Bid", 35, "black");

                // Hiding the popup before its buttons are added is enough, since children of an
                // inactive GameObject are inactive in the hierarchy too.
                makeABidPopup.SetActive(false);
                // Bid buttons form two rows of four at x = 150, 50, -50, -150: bids 1 to 4 at y =
                // -40, bids 5 to 8 at y = -40 + 70 = 30, and Ok at y = -40 + 125 = 85. Each button
                // passes its own number to OnBidButtonClicked.
                int verticalShift = 40;
                GameObject bidButton1 = commonMethods.CreateButtonWithImage(makeABidPopup.transform, "popup1", 150, -verticalShift, 55, 55,
                    delegate { OnBidButtonClicked(1); });
                getRectGlow(bidButton1, "orange_patch", 0, 0, 55, 55, 4);
                commonMethods.CreateImageAtLocWithRotation(bidButton1.transform, "popup1", 0, 0, 50, 50, 180);
                commonMethods.CreateText(bidButton1.transform, 1, 1, 0, 0, "1", 35, "white");
                commonMethods.CreateText(bidButton1.transform, 0, 0, 0, 0, "1", 35, "black");

                GameObject bidButton2 = commonMethods.CreateButtonWithImage(makeABidPopup.transform, "popup1", 50, -verticalShift, 55, 55,
                    delegate { OnBidButtonClicked(2); });
                getRectGlow(bidButton2, "orange_patch", 0, 0, 55, 55, 4);
                commonMethods.CreateImageAtLocWithRotation(bidButton2.transform, "popup1", 0, 0, 50, 50, 180);
                commonMethods.CreateText(bidButton2.transform, 1, 1, 0, 0, "2", 35, "white");
                commonMethods.CreateText(bidButton2.transform, 0, 0, 0, 0, "2", 35, "black");

                GameObject bidButton3 = commonMethods.CreateButtonWithImage(makeABidPopup.transform, "popup1", -50, -verticalShift, 55, 55,
                    delegate { OnBidButtonClicked(3); });
                getRectGlow(bidButton3, "orange_patch", 0, 0, 55, 55, 4);
                commonMethods.CreateImageAtLocWithRotation(bidButton3.transform, "popup1", 0, 0, 50, 50, 180);
                commonMethods.CreateText(bidButton3.transform, 1, 1, 0, 0, "3", 35, "white");
                commonMethods.CreateText(bidButton3.transform, 0, 0, 0, 0, "3", 35, "black");

                GameObject bidButton4 = commonMethods.CreateButtonWithImage(makeABidPopup.transform, "popup1", -150, -verticalShift, 55, 55,
                    delegate { OnBidButtonClicked(4); });
                getRectGlow(bidButton4, "orange_patch", 0, 0, 55, 55, 4);
                commonMethods.CreateImageAtLocWithRotation(bidButton4.transform, "popup1", 0, 0, 50, 50, 180);
                commonMethods.CreateText(bidButton4.transform, 1, 1, 0, 0, "4", 35, "white");
                commonMethods.CreateText(bidButton4.transform, 0, 0, 0, 0, "4", 35, "black");

                GameObject bidButton5 = commonMethods.CreateButtonWithImage(makeABidPopup.transform, "popup1", 150, -verticalShift + 70, 55, 55,
                    delegate { OnBidButtonClicked(5); });
                getRectGlow(bidButton5, "orange_patch", 0, 0, 55, 55, 4);
                commonMethods.CreateImageAtLocWithRotation(bidButton5.transform, "popup1", 0, 0, 50, 50, 180);
                commonMethods.CreateText(bidButton5.transform, 1, 1, 0, 0, "5", 35, "white");
                commonMethods.CreateText(bidButton5.transform, 0, 0, 0, 0, "5", 35, "black");

                GameObject bidButton6 = commonMethods.CreateButtonWithImage(makeABidPopup.transform, "popup1", 50, -verticalShift + 70, 55, 55,
                    delegate { OnBidButtonClicked(6); });
                getRectGlow(bidButton6, "orange_patch", 0, 0, 55, 55, 4);
                commonMethods.CreateImageAtLocWithRotation(bidButton6.transform, "popup1", 0, 0, 50, 50, 180);
                commonMethods.CreateText(bidButton6.transform, 1, 1, 0, 0, "6", 35, "white");
                commonMethods.CreateText(bidButton6.transform, 0, 0, 0, 0, "6", 35, "black");

                GameObject bidButton7 = commonMethods.CreateButtonWithImage(makeABidPopup.transform, "popup1", -50, -verticalShift + 70, 55, 55,
                    delegate { OnBidButtonClicked(7); });
                getRectGlow(bidButton7, "orange_patch", 0, 0, 55, 55, 4);
                commonMethods.CreateImageAtLocWithRotation(bidButton7.transform, "popup1", 0, 0, 50, 50, 180);
                commonMethods.CreateText(bidButton7.transform, 1, 1, 0, 0, "7", 35, "white");
                commonMethods.CreateText(bidButton7.transform, 0, 0, 0, 0, "7", 35, "black");

                GameObject bidButton8 = commonMethods.CreateButtonWithImage(makeABidPopup.transform, "popup1", -150, -verticalShift + 70, 55, 55,
                    delegate { OnBidButtonClicked(8); });
                getRectGlow(bidButton8, "orange_patch", 0, 0, 55, 55, 4);
                commonMethods.CreateImageAtLocWithRotation(bidButton8.transform, "popup1", 0, 0, 50, 50, 180);
                commonMethods.CreateText(bidButton8.transform, 1, 1, 0, 0, "8", 35, "white");
                commonMethods.CreateText(bidButton8.transform, 0, 0, 0, 0, "8", 35, "black");

                commonMethods.CreateButton(makeABidPopup.transform, 0, -verticalShift + 125, 120, 40, "Ok", 25,
                    delegate { OnBidButtonOk(); }
                );

                // The marker is 70x70, larger than the 55x55 bid buttons, and is a child of the
                // popup container rather than of makeABidPopup, so hiding the bid popup does not
                // hide it.
                selectBidNumber = commonMethods.CreateImageAtLoc(panelObjectForPopup.transform, "select_bid_number", -150, 75, 70, 70);
                selectBidNumber.SetActive(false);

        // Two 900x150 bands frame the screen: a black patch at y = 302 under a green patch turned
        // 180 at y = 303, and a green patch at y = -270.
        commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", 0, 302, 900, 150);
        commonMethods.CreateImageAtLocWithRotation(panelObject.transform, "green_patch", 0, 303, 900, 150, 180);
        commonMethods.CreateImageAtLoc(panelObject.transform, "green_patch", 0, -270, 900, 150);

        // Runs last, after every table, button, card and popup object has been created.
        StartAnimation();
    }

    /// <summary>
    /// Resets the four players' timer state and rebuilds their bars. Per player the on-table flag
    /// goes false, part movement to 35, timer to 0, direction to 1, and X/Y get fixed start values,
    /// so a running timer restarts from scratch. Each frame is four hidden pink bars: two 70x5 bars
    /// 17 px either side of a centre on y and two 5x30 bars about 32 px either side on x. Old bars
    /// are destroyed before new ones replace the fields.
    /// </summary>
    void CreateTimerGraphics()
    {
        Debugger.Log("");

        bidTimerForPlayer1OnTable = false;
        bidTimerForPlayer1OnTablePartMovement = 35;
        timerbidTimerForPlayer1OnTable = 0f;
        directionBidTimerForPlayer1OnTable = 1;
        bidTimerForPlayer1X = -344;
        bidTimerForPlayer1Y = -119;

        bidTimerForPlayer2OnTable = false;
        bidTimerForPlayer2OnTablePartMovement = 35;
        timerbidTimerForPlayer2OnTable = 0f;
        directionBidTimerForPlayer2OnTable = 1;
        bidTimerForPlayer2X = -344;
        bidTimerForPlayer2Y = -119;

        bidTimerForPlayer3OnTable = false;
        bidTimerForPlayer3OnTablePartMovement = 35;
        timerbidTimerForPlayer3OnTable = 0f;
        directionBidTimerForPlayer3OnTable = 1;
        bidTimerForPlayer3X = -344;
        bidTimerForPlayer3Y = 81;

        bidTimerForPlayer4OnTable = false;
        bidTimerForPlayer4OnTablePartMovement = 35;
        timerbidTimerForPlayer4OnTable = 0f;
        directionBidTimerForPlayer4OnTable = 1;
        bidTimerForPlayer4X = -544;
        bidTimerForPlayer4Y = -119;

        Destroy(bidTimerForPlayer1GO1);
        Destroy(bidTimerForPlayer1GO2);
        Destroy(bidTimerForPlayer1GO3);
        Destroy(bidTimerForPlayer1GO4);

        Destroy(bidTimerForPlayer2GO1);
        Destroy(bidTimerForPlayer2GO2);
        Destroy(bidTimerForPlayer2GO3);
        Destroy(bidTimerForPlayer2GO4);

        Destroy(bidTimerForPlayer3GO1);
        Destroy(bidTimerForPlayer3GO2);
        Destroy(bidTimerForPlayer3GO3);
        Destroy(bidTimerForPlayer3GO4);

        Destroy(bidTimerForPlayer4GO1);
        Destroy(bidTimerForPlayer4GO2);
        Destroy(bidTimerForPlayer4GO3);
        Destroy(bidTimerForPlayer4GO4);

        bidTimerForPlayer1GO1 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch", -355, -93, 70, 5);
        bidTimerForPlayer1GO2 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch", -323, -110, 5, 30);
        bidTimerForPlayer1GO3 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch", -355, -127, 70, 5);
        bidTimerForPlayer1GO4 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch", -388, -110, 5, 30);

        bidTimerForPlayer1GO1.SetActive(false);
        bidTimerForPlayer1GO2.SetActive(false);
        bidTimerForPlayer1GO3.SetActive(false);
        bidTimerForPlayer1GO4.SetActive(false);

        // Player 3's frame is player 1's moved by (420,316): the centre goes from (-355,-110) to
        // (65,206), so the top bar lands at (-355 + 420, -93 + 316) = (65,223). Its side bars use
        // -322 and -387 instead of -323 and -388, one pixel further along x.
        int shiftFromLeft = 420;
        int shiftFromDown = 316;
        bidTimerForPlayer3GO1 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch", -355 + shiftFromLeft, -93 + shiftFromDown, 70, 5);
        bidTimerForPlayer3GO2 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch", -322 + shiftFromLeft, -110 + shiftFromDown, 5, 30);
        bidTimerForPlayer3GO3 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch", -355 + shiftFromLeft, -127 + shiftFromDown, 70, 5);
        bidTimerForPlayer3GO4 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch", -387 + shiftFromLeft, -110 + shiftFromDown, 5, 30);

        bidTimerForPlayer3GO1.SetActive(false);
        bidTimerForPlayer3GO2.SetActive(false);
        bidTimerForPlayer3GO3.SetActive(false);
        bidTimerForPlayer3GO4.SetActive(false);

        // Player 2's frame is moved by (720,207), putting its centre at (-355 + 720, -110 + 207) =
        // (365,97).
        shiftFromLeft = 720;
        shiftFromDown = 207;

        bidTimerForPlayer2GO1 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch", -355+shiftFromLeft, -93+ shiftFromDown, 70, 5);
        bidTimerForPlayer2GO2 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch", -322+shiftFromLeft, -110+ shiftFromDown, 5, 30);
        bidTimerForPlayer2GO3 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch", -355+shiftFromLeft, -127+ shiftFromDown, 70, 5);
        bidTimerForPlayer2GO4 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch", -387+shiftFromLeft, -110+ shiftFromDown, 5, 30);

        bidTimerForPlayer2GO1.SetActive(false);
        bidTimerForPlayer2GO2.SetActive(false);
        bidTimerForPlayer2GO3.SetActive(false);
        bidTimerForPlayer2GO4.SetActive(false);

        // Player 4's frame is moved by (-9,206), putting its centre at (-364,96), with the same
        // side-bar offsets as player 1.
        shiftFromLeft = - 9;
        shiftFromDown = 206;
        //patch size is 70x5 and 5x30
        bidTimerForPlayer4GO1 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch", -355+shiftFromLeft, -93+ shiftFromDown, 70, 5);
        bidTimerForPlayer4GO2 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch", -323+shiftFromLeft, -110+ shiftFromDown, 5, 30);
        bidTimerForPlayer4GO3 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch", -355+shiftFromLeft, -127+ shiftFromDown, 70, 5);
        bidTimerForPlayer4GO4 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch", -388+shiftFromLeft, -110+ shiftFromDown, 5, 30);

        bidTimerForPlayer4GO1.SetActive(false);
        bidTimerForPlayer4GO2.SetActive(false);
        bidTimerForPlayer4GO3.SetActive(false);
        bidTimerForPlayer4GO4.SetActive(false);
    }

    /// <summary>
    /// Stops every timer by rebuilding all graphics: unlike the per-player stop methods, this also
    /// resets movement, timer, direction and position values and replaces all sixteen bars with
    /// fresh hidden ones.
    /// </summary>
    void StopAllTimers()
    {
        Debugger.Log("");

        CreateTimerGraphics();
    }

    /// <summary>
    /// Only raises player 1's flag; no bar is made visible here, so the bars stay hidden until
    /// other code acts on the flag. The log line records the current chance, suit and turn number.
    /// </summary>
    void StartTimerForP1()
    {
        Debugger.Log("chanceNo = " + chanceNo + ", suiteId (S = 1; H = 2; C = 3; D = 4) = " + suiteId + ", turnNo = " + ScoreBoardDBVsOnePlayer.getTurnNumberPlayedVsOnePlayer());

        bidTimerForPlayer1OnTable = true;
    }

    /// <summary>
    /// Same as StartTimerForP1, for player 2's flag only.
    /// </summary>
    void StartTimerForP2()
    {
        Debugger.Log("chanceNo = " + chanceNo + ", suiteId (S = 1; H = 2; C = 3; D = 4) = " + suiteId + ", turnNo = " + ScoreBoardDBVsOnePlayer.getTurnNumberPlayedVsOnePlayer());

        bidTimerForPlayer2OnTable = true;
    }

    /// <summary>
    /// Same as StartTimerForP1, for player 3's flag only.
    /// </summary>
    void StartTimerForP3()
    {
        Debugger.Log("chanceNo = " + chanceNo + ", suiteId (S = 1; H = 2; C = 3; D = 4) = " + suiteId + ", turnNo = " + ScoreBoardDBVsOnePlayer.getTurnNumberPlayedVsOnePlayer());

        bidTimerForPlayer3OnTable = true;
    }

    /// <summary>
    /// Same as StartTimerForP1, for player 4's flag only.
    /// </summary>
    void StartTimerForP4()
    {
        Debugger.Log("chanceNo = " + chanceNo + ", suiteId (S = 1; H = 2; C = 3; D = 4) = " + suiteId + ", turnNo = " + ScoreBoardDBVsOnePlayer.getTurnNumberPlayedVsOnePlayer());

        bidTimerForPlayer4OnTable = true;
    }

    /// <summary>
    /// Clears player 1's flag and hides its four bars but leaves movement, timer, direction and
    /// position as they were; only CreateTimerGraphics resets those. The bars must already exist,
    /// so CreateTimerGraphics has to have run first.
    /// </summary>
    void StopTimerForP1()
    {
        Debugger.Log("");

        bidTimerForPlayer1OnTable = false;
        bidTimerForPlayer1GO1.SetActive(false);
        bidTimerForPlayer1GO2.SetActive(false);
        bidTimerForPlayer1GO3.SetActive(false);
        bidTimerForPlayer1GO4.SetActive(false);
    }

    /// <summary>
    /// Same as StopTimerForP1, for player 2's flag and bars.
    /// </summary>
    void StopTimerForP2()
    {
        Debugger.Log("");

        bidTimerForPlayer2OnTable = false;
        bidTimerForPlayer2GO1.SetActive(false);
        bidTimerForPlayer2GO2.SetActive(false);
        bidTimerForPlayer2GO3.SetActive(false);
        bidTimerForPlayer2GO4.SetActive(false);
    }

    /// <summary>
    /// Same as StopTimerForP1, for player 3's flag and bars.
    /// </summary>
    void StopTimerForP3()
    {
        Debugger.Log("");

        bidTimerForPlayer3OnTable = false;
        bidTimerForPlayer3GO1.SetActive(false);
        bidTimerForPlayer3GO2.SetActive(false);
        bidTimerForPlayer3GO3.SetActive(false);
        bidTimerForPlayer3GO4.SetActive(false);
    }
}
