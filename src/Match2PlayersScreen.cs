/*
 * Runs the two-player matchmaking screen: it builds the UI, checks that the server answers, and
 * then drives a 60-second search clock from FixedUpdate whose one-second ticks start HTTP requests
 * in coroutines. On a fixed tick schedule the game switches between listing its own request for
 * another player to acquire and trying to acquire someone else's listed request.
 * isGameReadyToGetAcquired and isGameReadyToAcquireOtherGame track the role, and they switch only
 * after the server confirms a deactivation or activation. Once either side claims a match,
 * isGameWaitingForPlayer1ToConfirm moves the clock off the schedule and into polling for the
 * handshake. The acquiring side deals four hands and creates the active game as player 1, while
 * the acquired side waits for the resulting game key and registers as player 3. Both store the
 * keys in PlayerPrefs and ScoreBoardDBVsOnePlayer before switching to the game screen.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Events;
using System;
using System.Text;

/// <summary>
/// Screen controller component; Start publishes it as Instance so other code can call
/// checkIfServerIsReachable or deleteMyGameRequestOnServer on it.
/// </summary>
public class Match2PlayersScreen : MonoBehaviour {

    /// <summary>
    /// Full-screen root that holds the screen's elements; the countdown text, faces, status texts
    /// and dots are parented here, so it must exist before startTimer or FixedUpdate run.
    /// </summary>
    private GameObject panelObject;
    /// <summary>
    /// Dimmed full-screen backdrop shown behind a popup; each display*Msg method turns it on and
    /// each OK handler turns it off.
    /// </summary>
    private GameObject panelObjectForPopupBkg;
    /// <summary>
    /// Zero-sized, fully transparent holder for the two error popups, created after panelObject on
    /// the same parent so the popups draw above the panel content.
    /// </summary>
    private GameObject panelObjectForPopup;
    /// <summary>
    /// Hidden while a search runs; FixedUpdate shows it again only when the clock reaches its
    /// limit.
    /// </summary>
    private GameObject backButtonGO;

    private CommonMethods commonMethods;

    /// <summary>
    /// Set while an error popup is up and cleared by that popup's OK handler.
    /// </summary>
    private bool isPopupDisplayed;

    //Clock progess bar
    private bool startClockForMatching = false;
    /// <summary>
    /// Seconds accumulated toward the next whole-second tick; FixedUpdate resets it to zero after
    /// handling each tick.
    /// </summary>
    private float timerClockForMatching = 0;
    /// <summary>
    /// Separate accumulator for the connecting-dots animation, which advances on a 0.03 s interval
    /// instead of once per second.
    /// </summary>
    private float timerClockForMatching1 = 0;
    /// <summary>
    /// Whole seconds elapsed in the current search; every scheduled request in FixedUpdate is keyed
    /// off this count, and the countdown shows maxTimeClockForMatching minus it.
    /// </summary>
    private int countClockForMatching = 0;
    private GameObject goClockForMatching;
    /// <summary>
    /// Search length in seconds, set to 60 by ResetGameVariables; 60 ticks of 9 px empty the 540 px
    /// green bar exactly.
    /// </summary>
    private int maxTimeClockForMatching;
    private GameObject timerProgressBar;
    private GameObject greenProgressBar;
    /// <summary>
    /// Center X of the green bar inside timerProgressBar; it moves left by half the shrink amount
    /// so the left edge stays put while the bar shortens from the right.
    /// </summary>
    private int greenProgressBarX;
    /// <summary>
    /// Full bar width, 540; must match the width used when the bar is first built in
    /// CreateMatch2PlayersScreenPanel.
    /// </summary>
    private int greenProgressBarWidth;
    private int greenProgressBarWidthTemp;
    /// <summary>
    /// Total pixels removed from the bar so far, growing by 9 each second.
    /// </summary>
    private int greenProgressBarReduce;

    //Internet Connection variables
    private bool readyForCheckingForARoom;

    //Match found or not variables
    private bool isMatchFound = false;
    /// <summary>
    /// Set when either side learns that the handshake completed; FixedUpdate stops the clock on the
    /// tick where it is true.
    /// </summary>
    private bool hasOpponentAcceptedRequest = false;
    /// <summary>
    /// Seventeen dot images between the two face boxes, lit one at a time to animate the search.
    /// </summary>
    private GameObject[] connectingDots;
    /// <summary>
    /// Index of the next dot to light; hideConnectingDots resets it to 0 as soon as it reaches 17,
    /// so it stays a valid index.
    /// </summary>
    private int connectingDotsCounter = 0;
    private GameObject matchingText;
    private GameObject matchFoundText;
    private GameObject matchFoundStartingGameText;
    private GameObject matchNotFoundText;
    private GameObject opponentDidNotJoinText;
    /// <summary>
    /// Shares its Y position with matchingText, so hideAllInfo runs before either one is shown.
    /// </summary>
    private GameObject waitingForOpponentText;
    private GameObject opponentJoinedText;

    //Retry Button
    private GameObject retryButton;

    //Player Face
    private GameObject matchFoundLink;
    private GameObject player1Face;
    private GameObject player1Name;
    private GameObject player2Face;
    private GameObject player2Name;

    //Popup messsages
    private GameObject notAbleToConnectToServer;
    private GameObject internetNotAvailable;

    //Game variables
    private bool isGameRequestPlacedInMatchPlayerTable = false;         //Means request is placed in the match2P game TABLE
    private bool isGameReadyToGetAcquired = false;                      //Game is available in the match2P game TABLE to be acquired by some other GAME
    private bool isGameReadyToAcquireOtherGame = false;                 //This GAME is available and ready to acquire some other game
    private bool isGameWaitingForPlayer1ToConfirm = false;              //This GAME already enquired other GAME, and waiting for other GAME to confirm enquiry. Once other GAME confims enquiry, this GAME will proceed to create Active Game object and pass on to server.
    /// <summary>
    /// Set on the side whose request was acquired, once it has confirmed to the server; while true
    /// FixedUpdate polls every second tick for the game key, and the poll clears it when a key
    /// arrives.
    /// </summary>
    private bool isWaitForGameKeyFromPlayerWhoAcquiredMyGame = false;

    //Play screen variables
    private bool isActiveObjectPrepared;
    /// <summary>
    /// Stays 3 until PrepareActiveGameObject sets it to 1 on the acquiring side; the acquired side
    /// records player 3 in ScoreBoardDBVsOnePlayer instead.
    /// </summary>
    private int myPlayerNumberOnTheGameTable;
    /// <summary>
    /// Built only in PrepareActiveGameObject, which fills in the four hands and this device's seat.
    /// </summary>
    private ActiveGame activeGame;

    //Make Match2PlayersScreen class singleton.
    public static Match2PlayersScreen Instance { get; set; }

    // Use this for initialization
    void Start() {
        // Assigned in Start, so Instance is null until this component's Start has run.
        Instance = this;

        // Every image, text and button on this screen is created through this helper.
        commonMethods = new CommonMethods();

        //Set font for the game.
        commonMethods.setFontName("Calibri");
        // Sized for the 17 dots created in CreateMatch2PlayersScreenPanel; hideConnectingDots and
        // FixedUpdate both assume exactly 17 entries.
        connectingDots = new GameObject[17];
        connectingDotsCounter = 0;
        // If this runs before CreateMatch2PlayersScreenPanel, the status texts are still null, and
        // the try around hideAllInfo in ResetGameVariables keeps that from stopping the reset.
        ResetGameVariables();
    }

    /// <summary>
    /// Returns every search flag, timer and progress value to its starting state;
    /// checkIfServerIsReachable calls it before each search, retries included, so no flag from an
    /// earlier attempt carries into the new schedule.
    /// </summary>
    private void ResetGameVariables() {
        //General variables
        isPopupDisplayed = false;

        //ClockVariables
        startClockForMatching = false;
        countClockForMatching = 0;
        maxTimeClockForMatching = 60;
        // These three values must agree with the initial green bar built in
        // CreateMatch2PlayersScreenPanel at X 37 with width 540.
        greenProgressBarX = 37;
        greenProgressBarWidth = 540;
        greenProgressBarReduce = 0;

        //Match found or not variables
        isMatchFound = false;
        hasOpponentAcceptedRequest = false;

        //Internet Connection variables
        readyForCheckingForARoom = true;

        //Game variables
        isGameRequestPlacedInMatchPlayerTable = false;
        // Both role flags start false; only a successful insert in
        // WWW_placeGameRequestInMatchPlayerTable makes the game eligible for any later scheduled
        // step.
        isGameReadyToGetAcquired = false;
        isGameReadyToAcquireOtherGame = false;
        isGameWaitingForPlayer1ToConfirm = false;
        isWaitForGameKeyFromPlayerWhoAcquiredMyGame = false;

        //Play screen variables
        isActiveObjectPrepared = false;

        // Both stored keys are overwritten so that a key from a previous search is never sent with
        // this search's requests.
        PlayerPrefs.SetString("Match2Players_MemKey", "0");
        PlayerPrefs.SetString("Match2Players_MemKey2", "0");

        myPlayerNumberOnTheGameTable = 3;

        // hideAllInfo throws when the status texts have not been created; the exception is
        // swallowed so that the score-board reset below still runs.
        try {
            hideAllInfo();
        }
        catch (Exception) { }

        ScoreBoardDBVsOnePlayer.resetValues();
    }

    // FixedUpdate is called at a fixed time step
    void FixedUpdate() {
        // All tick work runs only while a search is active; startTimer turns this on, and a
        // confirmed match or the 60 s limit turns it off.
        if (startClockForMatching) {
            // Inside FixedUpdate Unity returns the fixed timestep from Time.deltaTime, so both
            // accumulators advance by that step on each call.
            timerClockForMatching += Time.deltaTime;
            timerClockForMatching1 += Time.deltaTime;

            // With a 0.02 s step the dots advance on every second call; after the 17th dot is lit,
            // all of them are hidden and the sweep starts again from index 0.
            if (timerClockForMatching1 > 0.03f) {
                connectingDots[connectingDotsCounter].SetActive(true);
                connectingDotsCounter++;
                if (connectingDotsCounter >= 17) {
                    hideConnectingDots();
                }
                timerClockForMatching1 = 0;
            }

            // Once per elapsed second: rebuild the countdown, shrink the bar, run the request
            // scheduled for this tick, then check for a finished match or a timeout.
            if (timerClockForMatching >= 1f) {
                countClockForMatching++;
                Debug.Log("############ CLOCK TIMER: " + countClockForMatching + " ############");

                Destroy(goClockForMatching);
                // Replaces the countdown text object instead of editing it; for example, at tick 5
                // it shows 55.
                goClockForMatching = commonMethods.CreateText(panelObject.transform, -312, -130, 0, 0, string.Empty + (maxTimeClockForMatching - countClockForMatching), 35, "white");

                //Update progress bar
                Destroy(greenProgressBar);
                // Worked example for tick 3: reduce is 27, width is 540 - 27 = 513, and X is 37 -
                // 13 = 24 using integer division, so the left edge stays near -233 while the right
                // edge moves in.
                greenProgressBarReduce += 9;
                greenProgressBarWidthTemp = greenProgressBarWidth - greenProgressBarReduce;
                greenProgressBarX = 37 - (greenProgressBarReduce / 2);
                greenProgressBar = commonMethods.CreateImageAtLoc(timerProgressBar.transform, "green_patch", greenProgressBarX, 0, greenProgressBarWidthTemp, 13);

                //Find a match based on time ticks
                if (!isGameWaitingForPlayer1ToConfirm) {
                    // While no match is claimed, ticks follow a fixed plan. Tick 1 places the
                    // request, 3-9 wait to be acquired, 11 withdraws, 13-19 try to acquire others,
                    // 21 relists, 23-29 wait, 31 withdraws, 33-39 acquire, 41 relists, 43-49 wait,
                    // 51 withdraws, and 53 and 56 acquire. Each step also checks the role flags,
                    // so it is skipped if the server has not yet confirmed the previous switch.
                    if (countClockForMatching == 1) {
                        placeGameRequestInMatchPlayerTable();
                    }

                    // Polls whether another game has acquired this listing; the flag check limits
                    // it to searches where the insert at tick 1 succeeded.
                    if (countClockForMatching == 3 || countClockForMatching == 6 || countClockForMatching == 9) {
                        //Match found or not condition
                        if (isGameRequestPlacedInMatchPlayerTable) {
                            checkIfGameGotAcquiredByOtherGame();
                        }
                    }

                    // Withdraws the listing so the game can switch to acquiring; the role flags
                    // flip only after the later confirmation request succeeds, not here.
                    if (countClockForMatching == 11) {
                        //Match found or not condition
                        if (isGameRequestPlacedInMatchPlayerTable && isGameReadyToGetAcquired) {
                            deactivateMyGameRequestInMatchPlayerTable();
                        }
                    }

                    // Searches the table for someone else's request; this runs only once a
                    // confirmed deactivation has set isGameReadyToAcquireOtherGame.
                    if (countClockForMatching == 13 || countClockForMatching == 16 || countClockForMatching == 19) {
                        //Match found or not condition
                        if (isGameRequestPlacedInMatchPlayerTable && isGameReadyToAcquireOtherGame) {
                            acquireRequestForANewGameInMatchPlayerTable();
                        }
                    }

                    // Relists the request after an acquiring phase without a match; the
                    // !isGameReadyToGetAcquired check skips the relist when the game is still
                    // listed.
                    if (countClockForMatching == 21) {
                        //Match found or not condition
                        if (isGameRequestPlacedInMatchPlayerTable && isGameReadyToAcquireOtherGame && !isGameReadyToGetAcquired) {
                            activateMyGameRequestInMatchPlayerTable();
                        }
                    }

                    // Ticks 23, 26 and 29 poll in the second listed phase, which needs the relist
                    // at tick 21 to have been confirmed first.
                    if (countClockForMatching == 23 || countClockForMatching == 26 || countClockForMatching == 29) {
                        //Match found or not condition
                        if (isGameRequestPlacedInMatchPlayerTable && isGameReadyToGetAcquired) {
                            checkIfGameGotAcquiredByOtherGame();
                        }
                    }

                    // Second and third withdrawals; the extra !isGameReadyToAcquireOtherGame check
                    // skips them while the game is already in the acquiring role.
                    if (countClockForMatching == 31 || countClockForMatching == 51) {
                        //Match found or not condition
                        if (isGameRequestPlacedInMatchPlayerTable && !isGameReadyToAcquireOtherGame && isGameReadyToGetAcquired) {
                            deactivateMyGameRequestInMatchPlayerTable();
                        }
                    }

                    // Second acquiring phase, which depends on the withdrawal at tick 31 having
                    // been confirmed.
                    if (countClockForMatching == 33 || countClockForMatching == 36 || countClockForMatching == 39) {
                        //Match found or not condition
                        if (isGameRequestPlacedInMatchPlayerTable && isGameReadyToAcquireOtherGame) {
                            acquireRequestForANewGameInMatchPlayerTable();
                        }
                    }

                    // Ticks 53 and 56 are the last acquire attempts; no relist follows before the
                    // 60 s limit.
                    if (countClockForMatching == 53 || countClockForMatching == 56) {
                        //Match found or not condition
                        if (isGameRequestPlacedInMatchPlayerTable && isGameReadyToAcquireOtherGame) {
                            acquireRequestForANewGameInMatchPlayerTable();
                        }
                    }

                    // Tick 41 relists after the second acquiring phase, under the same checks as
                    // tick 21.
                    if (countClockForMatching == 41) {
                        //Match found or not condition
                        if (isGameRequestPlacedInMatchPlayerTable && isGameReadyToAcquireOtherGame && !isGameReadyToGetAcquired) {
                            activateMyGameRequestInMatchPlayerTable();
                        }
                    }

                    // Ticks 43, 46 and 49 poll for acquisition in the third listed phase.
                    if (countClockForMatching == 43 || countClockForMatching == 46 || countClockForMatching == 49) {
                        //Match found or not condition
                        if (isGameRequestPlacedInMatchPlayerTable && isGameReadyToGetAcquired) {
                            checkIfGameGotAcquiredByOtherGame();
                        }
                    }

                }
                else {
                    // Acquiring side: after acquisition_successful it polls the acquired request
                    // on every tick until the other player's confirmation arrives.
                    if ((countClockForMatching % 1) == 0 && !isWaitForGameKeyFromPlayerWhoAcquiredMyGame) {
                        waitForPlayer1ToConfirmAquiredGameRequest();
                    }

                    // Acquired side: after confirming, it polls its own key on even ticks until a
                    // reply carries a game key.
                    if ((countClockForMatching % 2) == 0 && isWaitForGameKeyFromPlayerWhoAcquiredMyGame) {
                        waitForGameKeyFromPlayerWhoAcquiredMyGame();
                    }
                }

                //Delete game requests if time expires
                if (countClockForMatching == maxTimeClockForMatching && !hasOpponentAcceptedRequest) {
                    Debug.Log("Delete Game Request ");
                }

                //Check if game found
                if (hasOpponentAcceptedRequest) {
                    // Stops the clock after this tick, so no later tick runs scheduled requests or
                    // the timeout handling.
                    startClockForMatching = false;
                }

                //Cancel random id search once max timer counter has been reached
                if (countClockForMatching == maxTimeClockForMatching) {
                    startClockForMatching = false;
                    countClockForMatching = 0;

                    backButtonGO.SetActive(true);
                    hideConnectingDots();
                    hideAllInfo();

                    // A claimed but unfinished handshake is reported as the opponent not joining;
                    // otherwise no match was found. Either way, Retry restarts from the server
                    // check.
                    if (isGameWaitingForPlayer1ToConfirm) {
                        opponentDidNotJoinText.SetActive(true);
                        retryButton.SetActive(true);
                    }
                    else {
                        matchNotFoundText.SetActive(true);
                        retryButton.SetActive(true);
                    }
                }

                // Reset to zero rather than reduced by one second, so any overshoot past 1 s is
                // dropped instead of carried into the next tick.
                timerClockForMatching = 0;
            }
        }
    }

    /// <summary>
    /// Status texts overlap in pairs at the same positions, so callers hide all of them before
    /// showing the ones for the new state; this throws if the panel has not been built.
    /// </summary>
    private void hideAllInfo() {
        matchingText.SetActive(false);
        matchFoundText.SetActive(false);
        matchFoundStartingGameText.SetActive(false);
        matchNotFoundText.SetActive(false);
        opponentDidNotJoinText.SetActive(false);
        waitingForOpponentText.SetActive(false);
        opponentJoinedText.SetActive(false);
        retryButton.SetActive(false);
    }

    //Creation of GUI
    public GameObject CreateMatch2PlayersScreenPanel(Transform parent) {
        // Builds the whole screen once under parent and returns its root; every field used by the
        // timer, status texts, dots and popups is assigned here, so this must run before
        // startTimer, FixedUpdate or hideAllInfo touch them.
        if (BraraTix.Instance.isDebuggerOn) {
            Debug.Log("********** Match2PlayersScreen : CreateMatch2PlayersScreenPanel **********");
        }

        //BkG
        panelObject = commonMethods.CreateImageFullScreen(parent, "white_patch", 100);
        // The popup backdrop and holder are siblings of panelObject rather than children, created
        // after it so they draw over it.
        panelObjectForPopupBkg = commonMethods.CreateImageFullScreenWithTransparency(parent, "black_patch", 100, 0.4f);
        panelObjectForPopupBkg.SetActive(false);
        panelObjectForPopup = commonMethods.CreateImageAtLocWithTransparency(parent, "white_patch", 0, 0, 0, 0, 0);

        // Two faint background layers at 10% and 20% opacity over the white base.
        GameObject bkGround1 = commonMethods.CreateImageFullScreenWithTransparency(panelObject.transform, "background1", 100, 0.1f);
        GameObject bkGround2 = commonMethods.CreateImageFullScreenWithTransparency(panelObject.transform, "background2", 100, 0.2f);

        //Top panel
        GameObject GO_top_panel = commonMethods.CreateImageAtLocWithTransparency(panelObject.transform, "black_patch", 0, 195, 900, 60, 0.5f);
        commonMethods.CreateText(panelObject.transform, 0, 195, 0, 0, "Match Players (2 Players)", 40, "yellow");

        //Back Button
        backButtonGO = commonMethods.CreateButtonWithImage(panelObject.transform, "back", -370, 195, 50, 45, delegate () {
            OnBackClick();
        });
        // Hidden when built; FixedUpdate shows it at timeout, and the popup OK handlers leave the
        // screen without it.
        backButtonGO.SetActive(false);

        //Timer progress
        int progressBarX = 0;
        int progressBarY = -130;
        // The glow is drawn first so the frame created next sits on top of it.
        getRectGlow("orange_patch", progressBarX, progressBarY, 700, 75, 4);
        // The bar frame is centered 130 below the panel center; the countdown text at X -312, Y
        // -130 on panelObject lands over the dark square at X -312 inside this frame.
        timerProgressBar = commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", progressBarX, progressBarY, 700, 75);
        commonMethods.CreateImageAtLoc(timerProgressBar.transform, "light_grey_patch", 0, 0, 698, 73);
        commonMethods.CreateImageAtLoc(timerProgressBar.transform, "grey_patch", -312, 0, 58, 58);
        commonMethods.CreateImageAtLoc(timerProgressBar.transform, "black_patch", -312, 0, 52, 52);
        commonMethods.CreateImageAtLoc(timerProgressBar.transform, "black_patch", -274, 0, 1, 75);
        commonMethods.CreateImageAtLoc(timerProgressBar.transform, "black_patch", 37, 0, 602, 47);
        commonMethods.CreateImageAtLoc(timerProgressBar.transform, "grey_patch", 37, 0, 600, 45);
        commonMethods.CreateImageAtLoc(timerProgressBar.transform, "black_patch", 37, 0, 544, 17);
        commonMethods.CreateImageAtLoc(timerProgressBar.transform, "light_grey_patch", 37, 0, 542, 15);
        // Initial green bar; startTimer and FixedUpdate destroy and rebuild it each time its size
        // changes.
        greenProgressBar = commonMethods.CreateImageAtLoc(timerProgressBar.transform, "green_patch", 37, 0, 540, 13);

        //Messages
        commonMethods.CreateText(panelObject.transform, 0, -50, 0, 0, "If a Player leaves a Game or gets disconnected because of Internet issues, a bot (Computer", 19, "black");
        commonMethods.CreateText(panelObject.transform, 0, -75, 0, 0, "Player) would take over Player's seat. Player can rejoin the same Game or start a new Game.", 19, "black");

        //Finding match screen
        //Player1
        getRectGlow("orange_patch", -200, 75, 144, 144, 4);
        commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", -200, 75, 144, 144);
        commonMethods.CreateImageAtLoc(panelObject.transform, "light_grey_patch", -200, 75, 142, 142);
        commonMethods.CreateImageAtLoc(panelObject.transform, "grey_patch", -200, 75, 122, 122);
        commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", -200, 75, 112, 112);
        player1Face = commonMethods.CreateImageAtLoc(panelObject.transform, "guest_face", -200, 75, 110, 110);
        player1Name = commonMethods.CreateText(panelObject.transform, -200, -15, 0, 0, ".", 23, "blue");

        //Player2
        getRectGlow("orange_patch", 200, 75, 144, 144, 4);
        commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", 200, 75, 144, 144);
        commonMethods.CreateImageAtLoc(panelObject.transform, "light_grey_patch", 200, 75, 142, 142);
        commonMethods.CreateImageAtLoc(panelObject.transform, "grey_patch", 200, 75, 122, 122);
        commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", 200, 75, 112, 112);
        // Player2 gets a light grey placeholder under its face image, which startTimer hides for
        // the search.
        commonMethods.CreateImageAtLoc(panelObject.transform, "light_grey_patch", 200, 75, 110, 110);
        player2Name = commonMethods.CreateText(panelObject.transform, 200, -15, 0, 0, ".", 23, "blue");
        player2Face = commonMethods.CreateImageAtLoc(panelObject.transform, "guest_face", 200, 75, 110, 110);

        // Status texts are created hidden: matchingText and waitingForOpponentText share Y 45,
        // while the not-found, did-not-join, found and joined texts share Y 115.
        matchingText = commonMethods.CreateText(panelObject.transform, 0, 45, 0, 0, "Finding Match . . .", 27, "black");
        matchingText.SetActive(false);
        waitingForOpponentText = commonMethods.CreateText(panelObject.transform, 0, 45, 0, 0, "Waiting for Opponent . . .", 25, "black");
        waitingForOpponentText.SetActive(false);
        matchNotFoundText = commonMethods.CreateText(panelObject.transform, 0, 115, 0, 0, "Match Not Found !", 27, "black");
        matchNotFoundText.SetActive(false);
        opponentDidNotJoinText = commonMethods.CreateText(panelObject.transform, 0, 115, 0, 0, "Opponent did not join !", 24, "black");
        opponentDidNotJoinText.SetActive(false);

        //Retry button
        retryButton = commonMethods.CreateButtonWithImage(panelObject.transform, "button2_base", 0, 25, 100, 50, delegate () {
            OnRetryClick();
        });
        // Retry sits at Y 25, between the status line and the dots, and restarts the search
        // through checkIfServerIsReachable.
        commonMethods.CreateImageAtLoc(retryButton.transform, "button2_front", 0, 0, 90, 40);
        commonMethods.CreateText(retryButton.transform, 0, 0, 0, 0, "Retry", 24, "white");
        retryButton.SetActive(false);

        matchFoundText = commonMethods.CreateText(panelObject.transform, 0, 115, 0, 0, "Match Found !!!", 27, "black");
        matchFoundText.SetActive(false);
        opponentJoinedText = commonMethods.CreateText(panelObject.transform, 0, 115, 0, 0, "Opponent Joined !", 27, "black");
        opponentJoinedText.SetActive(false);
        matchFoundStartingGameText = commonMethods.CreateText(panelObject.transform, 0, 35, 0, 0, "Starting Game . . .", 27, "black");
        matchFoundStartingGameText.SetActive(false);
        commonMethods.CreateImageAtLoc(panelObject.transform, "grey_patch", 0, 75, 250, 16);
        commonMethods.CreateImageAtLoc(panelObject.transform, "light_grey_patch", 0, 75, 250, 12);
        // Link bar drawn between the two faces, created hidden.
        matchFoundLink = commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", 0, 75, 250, 8);
        matchFoundLink.SetActive(false);

        // Dots run from X -120 to 120 in steps of 15 at face height, filling the gap between the
        // boxes; FixedUpdate lights them in index order, left to right.
        connectingDots[0] = commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", -120, 75, 8, 8);
        connectingDots[1] = commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", -105, 75, 8, 8);
        connectingDots[2] = commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", -90, 75, 8, 8);
        connectingDots[3] = commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", -75, 75, 8, 8);
        connectingDots[4] = commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", -60, 75, 8, 8);
        connectingDots[5] = commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", -45, 75, 8, 8);
        connectingDots[6] = commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", -30, 75, 8, 8);
        connectingDots[7] = commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", -15, 75, 8, 8);
        connectingDots[8] = commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", 0, 75, 8, 8);
        connectingDots[9] = commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", 15, 75, 8, 8);
        connectingDots[10] = commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", 30, 75, 8, 8);
        connectingDots[11] = commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", 45, 75, 8, 8);
        connectingDots[12] = commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", 60, 75, 8, 8);
        connectingDots[13] = commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", 75, 75, 8, 8);
        connectingDots[14] = commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", 90, 75, 8, 8);
        connectingDots[15] = commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", 105, 75, 8, 8);
        connectingDots[16] = commonMethods.CreateImageAtLoc(panelObject.transform, "black_patch", 120, 75, 8, 8);

        // Each popup is two images, an outer one rotated 180 behind a slightly smaller inner one,
        // plus a message and an OK button; both popups start hidden under panelObjectForPopup.
        notAbleToConnectToServer = commonMethods.CreateImageAtLocWithRotation(panelObjectForPopup.transform, "popup1", 0, 0, 450, 225, 180);
        commonMethods.CreateImageAtLoc(notAbleToConnectToServer.transform, "popup1", 0, 0, 440, 215);
        commonMethods.CreateText(notAbleToConnectToServer.transform, 0, -20, 0, 0, "Server Not Reachable", 32, "black");
        commonMethods.CreateButton(notAbleToConnectToServer.transform, 0, 70, 120, 40, "Ok", 25, delegate () {
            serverNotReachableOkClick();
        });
        notAbleToConnectToServer.SetActive(false);

        // Same layout as the server popup, and its OK also returns to the menu.
        internetNotAvailable = commonMethods.CreateImageAtLocWithRotation(panelObjectForPopup.transform, "popup1", 0, 0, 450, 225, 180);
        commonMethods.CreateImageAtLoc(internetNotAvailable.transform, "popup1", 0, 0, 440, 215);
        commonMethods.CreateText(internetNotAvailable.transform, 0, -20, 0, 0, "Internet Not Available", 32, "black");
        commonMethods.CreateButton(internetNotAvailable.transform, 0, 70, 120, 40, "Ok", 25, delegate () {
            internetNotAvailableOkClick();
        });
        internetNotAvailable.SetActive(false);

        //return the BkG object.
        return panelObject;
    }

    /// <summary>
    /// Entry point for a search: resets all state, then probes the server, and only a reachable
    /// server starts the clock.
    /// </summary>
    public void checkIfServerIsReachable() {
        ResetGameVariables();
        StartCoroutine(WWW_checkIfServerIsReachable());
    }

    /// <summary>
    /// Probes the versioned server path and branches three ways. A body of exactly UP starts the
    /// timer, and any other body shows the server popup. A request error shows the internet popup
    /// when the device reports no connectivity, and the server popup otherwise.
    /// </summary>
    private IEnumerator WWW_checkIfServerIsReachable() {
        string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/check_if_server_is_reachable.php";
        WWW www = new WWW(makeURL);

        // This wait loop, repeated in every request below, ends on completion or as soon as an
        // error is reported.
        while (!www.isDone && string.IsNullOrEmpty(www.error)) {
            yield return null;
        }

        if (string.IsNullOrEmpty(www.error)) {
            // Exact comparison: whitespace or extra text around UP counts as unreachable.
            if (www.text.Equals("UP")) {
                startTimer();
            }
            else {
                displayServerNotReachableMsg();
            }
        }
        else {
            if (Application.internetReachability == NetworkReachability.NotReachable) {
                displayInternetNotAvailableMsg();
            }
            else {
                displayServerNotReachableMsg();
            }
        }
    }

    private void displayServerNotReachableMsg() {
        panelObjectForPopupBkg.SetActive(true);
        notAbleToConnectToServer.SetActive(true);
        isPopupDisplayed = true;
    }

    private void displayInternetNotAvailableMsg() {
        panelObjectForPopupBkg.SetActive(true);
        internetNotAvailable.SetActive(true);
        isPopupDisplayed = true;
    }

    /// <summary>
    /// Closing either popup leaves this screen and returns to the menu through OnBackClick, which
    /// also plays the click sound.
    /// </summary>
    private void serverNotReachableOkClick() {
        panelObjectForPopupBkg.SetActive(false);
        notAbleToConnectToServer.SetActive(false);
        isPopupDisplayed = false;
        OnBackClick();
    }

    private void internetNotAvailableOkClick() {
        panelObjectForPopupBkg.SetActive(false);
        internetNotAvailable.SetActive(false);
        isPopupDisplayed = false;
        OnBackClick();
    }

    /// <summary>
    /// Starts a search once the server answers. It shows the full countdown and bar, hides the back
    /// button and any earlier result, and fills in this player's face and name. It then lets
    /// FixedUpdate run ticks.
    /// </summary>
    private void startTimer() {
        //Reset variables
        Destroy(goClockForMatching);
        // Built before countClockForMatching is set to 0 below; after ResetGameVariables the count
        // is already 0, so it shows 60.
        goClockForMatching = commonMethods.CreateText(panelObject.transform, -312, -130, 0, 0, string.Empty + (maxTimeClockForMatching - countClockForMatching), 35, "white");
        backButtonGO.SetActive(false);
        countClockForMatching = 0;
        startClockForMatching = true;

        // With reduce at 0, the bar is rebuilt at X 37 with width 540, its full size.
        Destroy(greenProgressBar);
        greenProgressBarReduce = 0;
        greenProgressBarWidthTemp = greenProgressBarWidth - greenProgressBarReduce;
        greenProgressBarX = 37 - (greenProgressBarReduce / 2);
        greenProgressBar = commonMethods.CreateImageAtLoc(timerProgressBar.transform, "green_patch", greenProgressBarX, 0, greenProgressBarWidthTemp, 13);


        hideConnectingDots();
        matchingText.SetActive(true);
        matchNotFoundText.SetActive(false);
        retryButton.SetActive(false);
        isMatchFound = false;

        // The opponent's face and name stay hidden for the whole search.
        player2Face.SetActive(false);
        player2Name.SetActive(false);

        // When the stored login flag is exactly Y, the face is fetched asynchronously and swapped
        // in when it arrives, and the name comes from the stored user name; otherwise the guest
        // face and stored guest name are used.
        if (PlayerPrefs.GetString("is_facebook_logged_in").Equals("Y")) {
            StartCoroutine(WWW_callFacebookUserPhoto(PlayerPrefs.GetString("facebook_user_id")));
            Destroy(player1Name);
            player1Name = commonMethods.CreateText(panelObject.transform, -200, -15, 0, 0, PlayerPrefs.GetString("facebook_user_name"), 23, "blue");
            player1Name.SetActive(true);
        }
        else {
            Destroy(player1Face);
            player1Face = commonMethods.CreateImageAtLoc(panelObject.transform, "guest_face", -200, 75, 110, 110);
            player1Face.SetActive(true);

            Destroy(player1Name);
            player1Name = commonMethods.CreateText(panelObject.transform, -200, -15, 0, 0, PlayerPrefs.GetString("guest_name"), 23, "blue");
            player1Name.SetActive(true);
        }

        readyForCheckingForARoom = true;
    }

    /// <summary>
    /// Downloads the profile picture for profileId and replaces Player1's face with it; on any
    /// error the current face stays.
    /// </summary>
    private IEnumerator WWW_callFacebookUserPhoto(string profileId) {
        string makeURL = "http://graph.facebook.com/" + profileId + "/picture?type=large&width=360&height=360";
        WWW www = new WWW(makeURL);

        while (!www.isDone && string.IsNullOrEmpty(www.error)) {
            yield return www;
        }

        if (string.IsNullOrEmpty(www.error)) {
            // The 360x360 size is only a starting size, because LoadImageIntoTexture resizes the
            // texture to the downloaded image.
            Texture2D texture = new Texture2D(360, 360);
            www.LoadImageIntoTexture(texture);
            Destroy(player1Face);
            player1Face = commonMethods.CreateImageAtLocUsingTexture2D(panelObject.transform, texture, -200, 75, 110, 110);
            player1Face.SetActive(true);
        }
    }

    /// <summary>
    /// Hides all 17 dots and restarts the sweep at index 0; FixedUpdate calls this when the sweep
    /// passes the last dot.
    /// </summary>
    private void hideConnectingDots() {
        for (int counter = 0; counter < 17; counter++) {
            connectingDots[counter].SetActive(false);
        }
        connectingDotsCounter = 0;
    }

    /// <summary>
    /// Tick 1 step: lists this game as a new request that other games can acquire.
    /// </summary>
    public void placeGameRequestInMatchPlayerTable() {
        Debug.Log(">-a-> Insert game request in table");
        StartCoroutine(WWW_placeGameRequestInMatchPlayerTable());
    }

    private IEnumerator WWW_placeGameRequestInMatchPlayerTable() {
        string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/match2P/insert_request_for_a_new_game.php?uniqueId=" + PlayerPrefs.GetString("unique_id") + "&companyId=1&appId=1&appModeId=1";
        Debug.Log(">-a-> makeURL - " + makeURL);
        WWW www = new WWW(makeURL);

        while (!www.isDone && string.IsNullOrEmpty(www.error)) {
            yield return null;
        }

        if (string.IsNullOrEmpty(www.error)) {
            // A body containing -1, -2 or -3 followed by a comma counts as failure, and the flags
            // stay false, so every later scheduled step is skipped for this search.
            if (www.text.Contains("-1,") || www.text.Contains("-2,") || www.text.Contains("-3,")) {
                Debug.Log(">-a-> Insert game request in table: FAILED");
            }
            else {
                Debug.Log(">-a-> Insert game request in table: SUCCESS");
                // Otherwise the trimmed body is this game's key; it is stored as
                // Match2Players_MemKey and sent with every later listing, polling and deactivation
                // call.
                PlayerPrefs.SetString("Match2Players_MemKey", www.text.Trim());
                // The game starts in the listed role: ready to be acquired, not yet searching.
                isGameReadyToGetAcquired = true;
                isGameReadyToAcquireOtherGame = false;
                isGameRequestPlacedInMatchPlayerTable = true;
                Debug.Log(">-a-> MemKey First Player: " + PlayerPrefs.GetString("Match2Players_MemKey"));
            }
        }
    }

    /// <summary>
    /// Polls the server status stored against this game's own key.
    /// </summary>
    private void checkIfGameGotAcquiredByOtherGame() {
        Debug.Log(">-b-> Check if game is aquired by other game");
        StartCoroutine(WWW_checkIfGameGotAcquiredByOtherGame());
    }

    private IEnumerator WWW_checkIfGameGotAcquiredByOtherGame() {
        string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/match2P/get_response_for_a_new_game.php?memKey=" + PlayerPrefs.GetString("Match2Players_MemKey");
        Debug.Log(">-b-> makeURL - " + makeURL);
        WWW www = new WWW(makeURL);

        while (!www.isDone && string.IsNullOrEmpty(www.error)) {
            yield return null;
        }

        if (string.IsNullOrEmpty(www.error)) {
            Debug.Log(">-b-> Check if game is aquired by other game: SUCCESS");

            // A trimmed body of exactly 2 counts as acquired: the screen shows the found and
            // waiting texts, and this game confirms back at once. Any other body leaves the
            // schedule waiting.
            if (www.text.Trim().Equals("2")) {
                Debug.Log(">-b-> YES, game is aquired by other game");

                hideAllInfo();
                matchFoundText.SetActive(true);
                waitingForOpponentText.SetActive(true);

                giveConfirmationToGameWhichAcquiredMyGame();
            }
            else {
                Debug.Log(">-b-> NO, game is not aquired by other game");
            }
        }
    }

    private void giveConfirmationToGameWhichAcquiredMyGame() {
        Debug.Log(">-c-> Give confirmation to game which acquired my game");
        StartCoroutine(WWW_giveConfirmationToGameWhichAcquiredMyGame());
    }

    private IEnumerator WWW_giveConfirmationToGameWhichAcquiredMyGame() {
        //Also set new value of mem_key on the server.
        //Note : Here 3) is a new value the field "status" against above mem_key. It means YES, other MemKey holder will reply.
        string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/match2P/update_mem_key.php?uniqueId=" + PlayerPrefs.GetString("unique_id") + "&companyId=1&appId=1&appModeId=1&value=3&memKey=" + PlayerPrefs.GetString("Match2Players_MemKey");
        Debug.Log(">-c-> makeURL - " + makeURL);
        WWW www = new WWW(makeURL);

        while (!www.isDone && string.IsNullOrEmpty(www.error)) {
            yield return null;
        }

        if (string.IsNullOrEmpty(www.error)) {
            Debug.Log(">-c-> Give confirmation to game which acquired my game: SUCCESS");
            // Only an exact key_updated reply advances; any other reply leaves the flags
            // unchanged, so the schedule keeps running and a later tick may repeat the check.
            if (www.text.Trim().Equals("key_updated")) {
                Debug.Log(">-c-> Confirmation given to the game which acquired my game. Now wait for game key.");

                hideAllInfo();
                opponentJoinedText.SetActive(true);
                matchFoundStartingGameText.SetActive(true);

                // Setting both flags moves FixedUpdate from the schedule to polling for the game
                // key on even ticks.
                isGameWaitingForPlayer1ToConfirm = true;
                isWaitForGameKeyFromPlayerWhoAcquiredMyGame = true;
            }
        }
    }

    private void waitForGameKeyFromPlayerWhoAcquiredMyGame() {
        Debug.Log(">-k-> Wait for game key from Player who acquired my game");
        StartCoroutine(WWW_waitForGameKeyFromPlayerWhoAcquiredMyGame());
    }

    /// <summary>
    /// Polls this game's own key. A reply of exactly 3 is ignored, and any other reply containing a
    /// dash is taken as the game key.
    /// </summary>
    private IEnumerator WWW_waitForGameKeyFromPlayerWhoAcquiredMyGame() {
        string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/match2P/get_response_for_a_new_game.php?memKey=" + PlayerPrefs.GetString("Match2Players_MemKey");
        Debug.Log(">-k-> makeURL - " + makeURL);
        WWW www = new WWW(makeURL);

        while (!www.isDone && string.IsNullOrEmpty(www.error)) {
            yield return null;
        }

        if (string.IsNullOrEmpty(www.error)) {
            Debug.Log(" www.text - " + www.text);
            Debug.Log(">-k-> Wait for game key from Player who acquired my game: SUCCESS");
            if (!www.text.Equals("3")) {
                // The flag is checked again when the reply arrives because polls start every two
                // seconds and can overlap; the first key reply clears it, so later replies do
                // nothing.
                if (www.text.Contains("-") && isWaitForGameKeyFromPlayerWhoAcquiredMyGame) {
                    isWaitForGameKeyFromPlayerWhoAcquiredMyGame = false;

                    hasOpponentAcceptedRequest = true;
                    ScoreBoardDBVsOnePlayer.setMyMemKeyVsOnePlayer(PlayerPrefs.GetString("Match2Players_MemKey"));
                    // This side registers as player 3 with its own key and the game key before the
                    // opponent's key is known.
                    ScoreBoardDBVsOnePlayer.setPlayerNumberVsOnePlayer(3);
                    ScoreBoardDBVsOnePlayer.setGameKeyVsOnePlayer(www.text.Trim());
                    // The game screen opens only after the opponent's key has been fetched as
                    // well.
                    getMemKeyOfOpponentPlayer();
                }
            }
        }
    }

    private void getMemKeyOfOpponentPlayer() {
        Debug.Log(">-k1-> Get mem key of opponent player");
        StartCoroutine(WWW_getMemKeyOfOpponentPlayer());
    }

    /// <summary>
    /// Asks for the key paired with this game's key; an empty reply, -1, or a reply without a dash
    /// leaves the screen where it is, and nothing here tries again.
    /// </summary>
    private IEnumerator WWW_getMemKeyOfOpponentPlayer() {
        string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/match2P/get_mem_key_of_opp.php?uniqueId=" + PlayerPrefs.GetString("unique_id") + "&companyId=1&appId=1&appModeId=1&memKey=" + PlayerPrefs.GetString("Match2Players_MemKey");
        Debug.Log(">-k1-> makeURL - " + makeURL);
        WWW www = new WWW(makeURL);

        while (!www.isDone && string.IsNullOrEmpty(www.error)) {
            yield return null;
        }

        if (string.IsNullOrEmpty(www.error)) {
            Debug.Log(" www.text - " + www.text);
            Debug.Log(">-k1-> Get mem key of opponent player: SUCCESS");

            if (!www.text.Equals(string.Empty) && !www.text.Equals("-1")) {
                if (www.text.Contains("-")) {
                    PlayerPrefs.SetString("Match2Players_MemKey2", www.text.Trim());
                    ScoreBoardDBVsOnePlayer.setOppMemKeyVsOnePlayer(PlayerPrefs.GetString("Match2Players_MemKey2"));
                    StartTheGame();
                }
            }
        }
    }

    private void acquireRequestForANewGameInMatchPlayerTable() {
        Debug.Log(">-d-> Aquire request for a new game request in match player table");
        StartCoroutine(WWW_acquireRequestForANewGameInMatchPlayerTable());
    }

    /// <summary>
    /// Asks the server for any available request. A failure code or request_not_available leaves
    /// the game searching; any other trimmed body is taken as the other game's key and stored as
    /// Match2Players_MemKey2.
    /// </summary>
    private IEnumerator WWW_acquireRequestForANewGameInMatchPlayerTable() {
        string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/match2P/acquire_request_for_a_new_game.php?uniqueId=" + PlayerPrefs.GetString("unique_id") + "&companyId=1&appId=1&appModeId=1";
        Debug.Log(">-d-> makeURL - " + makeURL);
        WWW www = new WWW(makeURL);

        while (!www.isDone && string.IsNullOrEmpty(www.error)) {
            yield return null;
        }

        if (string.IsNullOrEmpty(www.error)) {
            if (www.text.Contains("-1,") || www.text.Contains("-2,") || www.text.Contains("-3,")) {
                Debug.Log(">-d-> Aquire request for a new game request in match player table: FAILED");
            }
            else {
                Debug.Log(">-d-> Aquire request for a new game request in match player table: SUCCESS");
                if (www.text.Contains("request_not_available")) {
                    Debug.Log(">-d-> No request available in match player table");
                }
                else {
                    PlayerPrefs.SetString("Match2Players_MemKey2", www.text.Trim());
                    Debug.Log(">-d-> Game aquired from match player table. MemKey Second Player: " + PlayerPrefs.GetString("Match2Players_MemKey2"));
                    // Invoke finds the method by its name string, so renaming
                    // checkAcquisitionOfRequestForANewGameInMatchPlayerTable breaks this call
                    // without a compile error; the double check runs 0.3 s later.
                    Invoke("checkAcquisitionOfRequestForANewGameInMatchPlayerTable", 0.3f);
                    Debug.Log(">-d-> Now check if this game aquistion still valid i.e. double check its aquisition.");
                }
            }
        }
    }

    private void checkAcquisitionOfRequestForANewGameInMatchPlayerTable() {
        Debug.Log(">-e-> Check acquisition of request for a new game in match player table");
        StartCoroutine(WWW_checkAcquisitionOfRequestForANewGameInMatchPlayerTable());
    }

    /// <summary>
    /// Verifies that this game still holds the acquired key. acquisition_successful moves
    /// FixedUpdate into waiting for the other player; any other non-failure reply clears
    /// Match2Players_MemKey2 and leaves the schedule running.
    /// </summary>
    private IEnumerator WWW_checkAcquisitionOfRequestForANewGameInMatchPlayerTable() {
        string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/match2P/check_acquisition_of_request_for_a_new_game.php?uniqueId=" + PlayerPrefs.GetString("unique_id") + "&companyId=1&appId=1&appModeId=1&memKey=" + PlayerPrefs.GetString("Match2Players_MemKey2");
        Debug.Log(">-e-> makeURL - " + makeURL);
        WWW www = new WWW(makeURL);

        while (!www.isDone && string.IsNullOrEmpty(www.error)) {
            yield return null;
        }

        if (string.IsNullOrEmpty(www.error)) {
            if (www.text.Contains("-1,") || www.text.Contains("-2,") || www.text.Contains("-3,")) {
                Debug.Log(">-e-> Check acquisition of request for a new game in match player table: FAILED");
            }
            else {
                Debug.Log(">-e-> Check acquisition of request for a new game in match player table: SUCCESS");
                if (www.text.Contains("acquisition_successful")) {
                    Debug.Log(">-e-> Your acquisition is successful. Now wait for other player to confirm.");
                    // From the next tick on, FixedUpdate polls the acquired key on every tick
                    // instead of following the schedule.
                    isGameWaitingForPlayer1ToConfirm = true;

                    hideAllInfo();
                    matchFoundText.SetActive(true);
                    waitingForOpponentText.SetActive(true);
                }
                else {
                    PlayerPrefs.SetString("Match2Players_MemKey2", string.Empty);
                    isGameWaitingForPlayer1ToConfirm = false;
                    Debug.Log(">-e-> Acquisition failed as some other game acquired the same game. So continue search.");
                }
            }
        }
    }

    private void waitForPlayer1ToConfirmAquiredGameRequest() {
        Debug.Log(">-f-> Wait for other player to confirm acquired game request");
        StartCoroutine(WWW_waitForPlayer1ToConfirmAquiredGameRequest());
    }

    /// <summary>
    /// Polls the acquired game's key, where a trimmed reply of exactly 3 means the other side
    /// confirmed. A reply of 2 is only logged, and any other reply waits for the next poll or the
    /// timeout.
    /// </summary>
    private IEnumerator WWW_waitForPlayer1ToConfirmAquiredGameRequest() {
        string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/match2P/get_response_for_a_new_game.php?memKey=" + PlayerPrefs.GetString("Match2Players_MemKey2");
        Debug.Log(">-f-> makeURL - " + makeURL);
        WWW www = new WWW(makeURL);

        while (!www.isDone && string.IsNullOrEmpty(www.error)) {
            yield return null;
        }

        if (string.IsNullOrEmpty(www.error)) {
            Debug.Log(">-f-> Wait for other player to confirm acquired game request: SUCCESS");
            if (www.text.Trim().Equals("3")) {
                Debug.Log(">-f-> Other player confirmed to your acquired game request. Now prepare active game object and send to server.");
                hasOpponentAcceptedRequest = true;
                isGameWaitingForPlayer1ToConfirm = false;

                hideAllInfo();
                opponentJoinedText.SetActive(true);
                matchFoundStartingGameText.SetActive(true);

                // Stops the clock directly so that no further polls start while the active game is
                // being created.
                startClockForMatching = false;

                // Overlapping polls can each see 3; this flag lets only the first one deal the
                // cards and create the game.
                if (!isActiveObjectPrepared) {
                    isActiveObjectPrepared = true;
                    PrepareActiveGameObject();
                }
            }
            else if (www.text.Equals("2")) {
                Debug.Log(">-f-> Still waiting for other player's reponse");
            }
        }
    }

    private void deactivateMyGameRequestInMatchPlayerTable() {
        Debug.Log(">-g-> Deactivate my game request in match player table");
        StartCoroutine(WWW_deactivateMyGameRequestInMatchPlayerTable());
    }

    /// <summary>
    /// Withdraws this game's listing. match_found sends it on to check whether it was acquired, and
    /// game_deactivated schedules a confirmation 1 s later. no_active_game_found and other replies
    /// change nothing, so the role stays listed.
    /// </summary>
    private IEnumerator WWW_deactivateMyGameRequestInMatchPlayerTable() {
        string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/match2P/deactivate_game_request.php?uniqueId=" + PlayerPrefs.GetString("unique_id") + "&companyId=1&appId=1&appModeId=1&memKey=" + PlayerPrefs.GetString("Match2Players_MemKey");
        Debug.Log(">-g-> makeURL - " + makeURL);
        WWW www = new WWW(makeURL);

        while (!www.isDone && string.IsNullOrEmpty(www.error)) {
            yield return null;
        }

        if (string.IsNullOrEmpty(www.error)) {
            if (www.text.Contains("-1,") || www.text.Contains("-2,") || www.text.Contains("-3,")) {
                Debug.Log(">-g-> Deactivate my game request in match player table: FAILED");
            }
            else {
                Debug.Log(">-g-> Deactivate my game request in match player table: SUCCESS");

                if (www.text.Contains("match_found")) {
                    Debug.Log(">-g-> Looks like some other game acquired my game. So check properly if game got acquired by other game.");
                    checkIfGameGotAcquiredByOtherGame();
                }
                else if (www.text.Contains("game_deactivated")) {
                    // Called by name through Invoke, so the method name must match this string
                    // exactly.
                    Invoke("confirmDeactivationOfMyGameRequestInMatchPlayerTable", 1f);
                    Debug.Log(">-g-> Game is deactivated. Now double check deactivation.");
                }
                else if (www.text.Contains("no_active_game_found")) {
                    Debug.Log(">-g-> No active game found in the table. Do nothing.");
                }
            }
        }
    }

    private void confirmDeactivationOfMyGameRequestInMatchPlayerTable() {
        Debug.Log(">-h-> Confirm deactivation of my game request in match player table");
        StartCoroutine(WWW_confirmDeactivationOfMyGameRequestInMatchPlayerTable());
    }

    /// <summary>
    /// Double-checks the withdrawal. Only a game_deactivated reply here switches the role to
    /// acquiring, and match_found again routes to the acquisition check.
    /// </summary>
    private IEnumerator WWW_confirmDeactivationOfMyGameRequestInMatchPlayerTable() {
        string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/match2P/confirm_deactivation_of_game_request.php?uniqueId=" + PlayerPrefs.GetString("unique_id") + "&companyId=1&appId=1&appModeId=1&memKey=" + PlayerPrefs.GetString("Match2Players_MemKey");
        Debug.Log(">-h-> makeURL - " + makeURL);
        WWW www = new WWW(makeURL);

        while (!www.isDone && string.IsNullOrEmpty(www.error)) {
            yield return null;
        }

        if (string.IsNullOrEmpty(www.error)) {
            if (www.text.Contains("-1,") || www.text.Contains("-2,") || www.text.Contains("-3,")) {
                Debug.Log(">-h-> confirm deactivation of my game request in match player table: FAILED");
            }
            else {
                Debug.Log(">-h-> Confirm deactivation of my game request in match player table: SUCCESS");

                if (www.text.Contains("match_found")) {
                    Debug.Log(">-h-> Looks like some other game acquired my game. So check properly if game got acquired by other game.");
                    checkIfGameGotAcquiredByOtherGame();
                }
                else if (www.text.Contains("game_deactivated")) {
                    // This switch is what allows the acquire steps at ticks 13-19, 33-39 and 53-56
                    // to run.
                    isGameReadyToAcquireOtherGame = true;
                    isGameReadyToGetAcquired = false;
                    Debug.Log(">-h-> Deactivation confirmed");
                }
            }
        }
    }

    private void activateMyGameRequestInMatchPlayerTable() {
        Debug.Log(">-i-> Activate my game request in match player table");
        StartCoroutine(WWW_activateMyGameRequestInMatchPlayerTable());
    }

    /// <summary>
    /// Relists this game's request; a game_activated reply switches the role back to listed,
    /// enabling the wait steps at 23-29 and 43-49, while any other reply leaves the game in the
    /// acquiring role.
    /// </summary>
    private IEnumerator WWW_activateMyGameRequestInMatchPlayerTable() {
        string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/match2P/activate_game_request.php?uniqueId=" + PlayerPrefs.GetString("unique_id") + "&companyId=1&appId=1&appModeId=1&memKey=" + PlayerPrefs.GetString("Match2Players_MemKey");
        Debug.Log(">-i-> makeURL - " + makeURL);
        WWW www = new WWW(makeURL);

        while (!www.isDone && string.IsNullOrEmpty(www.error)) {
            yield return null;
        }

        if (string.IsNullOrEmpty(www.error)) {
            if (www.text.Contains("-1,") || www.text.Contains("-2,") || www.text.Contains("-3,")) {
                Debug.Log(">-i-> Activate my game request in match player table: FAILED");
            }
            else {
                Debug.Log(">-i-> Activate my game request in match player table: SUCCESS");

                if (www.text.Contains("game_activated")) {
                    isGameReadyToAcquireOtherGame = false;
                    isGameReadyToGetAcquired = true;
                    Debug.Log(">-i-> Game activated");
                }
            }
        }
    }

    /// <summary>
    /// Runs on the acquiring side: deals a full deck into four hands, stores them and this seat in
    /// activeGame, and sends them as comma lists to create the active game.
    /// </summary>
    private void PrepareActiveGameObject() {
        Debug.Log("PrepareActiveGameObject()");

        // The side that creates the active game takes seat 1.
        myPlayerNumberOnTheGameTable = 1;

        activeGame = new ActiveGame();

        int i = 0;
        // arr holds card ids 0-51, and first counts how many ids are still undealt at the front of
        // it.
        int[] arr = new int[52];
        int first = 52;

        for (i = 0; i < 52; i++) {
            arr[i] = i;
        }

        int[] getRandomIdsPlayer1 = new int[13];
        int[] getRandomIdsPlayer2 = new int[13];
        int[] getRandomIdsPlayer3 = new int[13];
        int[] getRandomIdsPlayer4 = new int[13];

        int rand = -1;
        // Each draw picks an index below first (the int Random.Range excludes its upper bound),
        // moves the last undealt id into the taken slot, and shrinks first, so no id is dealt
        // twice. Example: with first 52, rand 10 takes arr[10], then arr[10] = arr[51] and first
        // becomes 51. After four loops of 13, first is 0 and all 52 ids are used.
        for (i = 0; i < 13; i++) {
            rand = UnityEngine.Random.Range(0, first);
            getRandomIdsPlayer1[i] = arr[rand];
            arr[rand] = arr[first - 1];
            first--;
        }
        for (i = 0; i < 13; i++) {
            rand = UnityEngine.Random.Range(0, first);
            getRandomIdsPlayer2[i] = arr[rand];
            arr[rand] = arr[first - 1];
            first--;
        }
        for (i = 0; i < 13; i++) {
            rand = UnityEngine.Random.Range(0, first);
            getRandomIdsPlayer3[i] = arr[rand];
            arr[rand] = arr[first - 1];
            first--;
        }
        for (i = 0; i < 13; i++) {
            rand = UnityEngine.Random.Range(0, first);
            getRandomIdsPlayer4[i] = arr[rand];
            arr[rand] = arr[first - 1];
            first--;
        }

        //Sort the array
        for (i = 0; i < 13; i++) {
            // Exchange sort applied to all four hands in one loop: for each i, any later smaller
            // value is swapped into position i, so each hand ends in ascending order.
            for (int j = i + 1; j < 13; j++) {
                if (getRandomIdsPlayer1[j] < getRandomIdsPlayer1[i]) {
                    int temp = getRandomIdsPlayer1[i];
                    getRandomIdsPlayer1[i] = getRandomIdsPlayer1[j];
                    getRandomIdsPlayer1[j] = temp;
                }

                if (getRandomIdsPlayer2[j] < getRandomIdsPlayer2[i]) {
                    int temp = getRandomIdsPlayer2[i];
                    getRandomIdsPlayer2[i] = getRandomIdsPlayer2[j];
                    getRandomIdsPlayer2[j] = temp;
                }

                if (getRandomIdsPlayer3[j] < getRandomIdsPlayer3[i]) {
                    int temp = getRandomIdsPlayer3[i];
                    getRandomIdsPlayer3[i] = getRandomIdsPlayer3[j];
                    getRandomIdsPlayer3[j] = temp;
                }

                if (getRandomIdsPlayer4[j] < getRandomIdsPlayer4[i]) {
                    int temp = getRandomIdsPlayer4[i];
                    getRandomIdsPlayer4[i] = getRandomIdsPlayer4[j];
                    getRandomIdsPlayer4[j] = temp;
                }
            }
        }

        string getCardSetIdsStringPlayer1 = string.Empty;
        string getCardSetIdsStringPlayer2 = string.Empty;
        string getCardSetIdsStringPlayer3 = string.Empty;
        string getCardSetIdsStringPlayer4 = string.Empty;

        //Sorting complete
        for (i = 0; i < 13; i++) {
            // Builds strings such as 2,7,...,50, with commas between the 13 ids and none after the
            // last.
            getCardSetIdsStringPlayer1 = getCardSetIdsStringPlayer1 + getRandomIdsPlayer1[i];
            if ((i + 1) != 13) {
                getCardSetIdsStringPlayer1 = getCardSetIdsStringPlayer1 + ",";
            }

            getCardSetIdsStringPlayer2 = getCardSetIdsStringPlayer2 + getRandomIdsPlayer2[i];
            if ((i + 1) != 13) {
                getCardSetIdsStringPlayer2 = getCardSetIdsStringPlayer2 + ",";
            }

            getCardSetIdsStringPlayer3 = getCardSetIdsStringPlayer3 + getRandomIdsPlayer3[i];
            if ((i + 1) != 13) {
                getCardSetIdsStringPlayer3 = getCardSetIdsStringPlayer3 + ",";
            }

            getCardSetIdsStringPlayer4 = getCardSetIdsStringPlayer4 + getRandomIdsPlayer4[i];
            if ((i + 1) != 13) {
                getCardSetIdsStringPlayer4 = getCardSetIdsStringPlayer4 + ",";
            }
        }

        // activeGame receives the sorted arrays in the same player order as the strings sent to
        // the server.
        activeGame.setPlayer1CardSetId(getRandomIdsPlayer1);
        activeGame.setPlayer2CardSetId(getRandomIdsPlayer2);
        activeGame.setPlayer3CardSetId(getRandomIdsPlayer3);
        activeGame.setPlayer4CardSetId(getRandomIdsPlayer4);

        activeGame.setMyPlayerNumberOnTheGameTable(myPlayerNumberOnTheGameTable);

        // The local object is filled first; the screen changes only after the server replies.
        insertANewActiveGameOnServer(getCardSetIdsStringPlayer1, getCardSetIdsStringPlayer2, getCardSetIdsStringPlayer3, getCardSetIdsStringPlayer4);
    }

    private void insertANewActiveGameOnServer(string p1cards, string p2cards, string p3cards, string p4cards) {
        Debug.Log(">-j-> Insert a new active game on the server");
        StartCoroutine(WWW_insertANewActiveGameOnServer(p1cards, p2cards, p3cards, p4cards));
    }

    /// <summary>
    /// Creates the active game for the acquired key with all four hands. On success the trimmed
    /// reply is the game key, and this side records both keys and seat 1 before opening the game
    /// screen. On failure or a request error nothing changes here, and the clock is already
    /// stopped.
    /// </summary>
    private IEnumerator WWW_insertANewActiveGameOnServer(string p1cards, string p2cards, string p3cards, string p4cards) {
        string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/play2P/insert_new_game_in_active_game.php?uniqueId=" + PlayerPrefs.GetString("unique_id") + "&companyId=1&appId=1&appModeId=1&p1cards=" + p1cards + "&p2cards=" + p2cards + "&p3cards=" + p3cards + "&p4cards=" + p4cards + "&memKey=" + PlayerPrefs.GetString("Match2Players_MemKey2");
        Debug.Log(">-j-> makeURL - " + makeURL);
        WWW www = new WWW(makeURL);

        while (!www.isDone && string.IsNullOrEmpty(www.error)) {
            yield return null;
        }

        if (string.IsNullOrEmpty(www.error)) {
            if (www.text.Contains("-1,") || www.text.Contains("-2,") || www.text.Contains("-3,")) {
                Debug.Log(">-j-> Insert a new active game on the server: FAILED");
            }
            else {
                ScoreBoardDBVsOnePlayer.setMyMemKeyVsOnePlayer(PlayerPrefs.GetString("Match2Players_MemKey"));
                ScoreBoardDBVsOnePlayer.setOppMemKeyVsOnePlayer(PlayerPrefs.GetString("Match2Players_MemKey2"));
                ScoreBoardDBVsOnePlayer.setPlayerNumberVsOnePlayer(1);
                ScoreBoardDBVsOnePlayer.setGameKeyVsOnePlayer(www.text.Trim());
                Debug.Log(">-j-> Insert a new active game on the server: SUCCESS");
                StartTheGame();
            }
        }
    }

    /// <summary>
    /// Hides all screens, marks the game screen visible, then asks BraraTix to show the marked
    /// screen.
    /// </summary>
    private void StartTheGame() {
        BraraTix.Instance.HideAllScreens();
        BraraTix.Instance.isGameScreen4PanelVisible = true;
        BraraTix.Instance.ShowRequiredScreen();
    }

    //A call back function when a button is clicked
    private void OnBackClick() {
        // The click sound plays only when the stored IsSoundOn value is exactly Yes.
        if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
            BraraTix.Instance.button_click1.Play();
        }
        // Returns to the menu with the same three steps StartTheGame uses.
        BraraTix.Instance.HideAllScreens();
        BraraTix.Instance.isMenuScreenPanelVisible = true;
        BraraTix.Instance.ShowRequiredScreen();
    }

    private void OnRetryClick() {
        if (PlayerPrefs.GetString("IsSoundOn") == "Yes") {
            BraraTix.Instance.button_click1.Play();
        }
        // Retry runs the full reset and server check again, so the search restarts from tick 0
        // with a new request.
        checkIfServerIsReachable();
    }

    /// <summary>
    /// Public helper that deletes a request using the key passed in rather than the stored one; it
    /// changes none of this screen's search flags.
    /// </summary>
    public void deleteMyGameRequestOnServer(string memKey) {
        if (BraraTix.Instance.isDebuggerOn) {
            Debug.Log("********** Match2PlayersScreen : deleteMyGameRequestOnServer **********");
        }
        StartCoroutine(WWW_deleteMyGameRequestOnServer(memKey));
    }

    private IEnumerator WWW_deleteMyGameRequestOnServer(string memKey) {
        string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/match2P/delete_game_request.php?uniqueId=" + PlayerPrefs.GetString("unique_id") + "&companyId=1&appId=1&appModeId=1&memKey=" + memKey;
        Debug.Log(" makeURL - " + makeURL);
        WWW www = new WWW(makeURL);

        while (!www.isDone && string.IsNullOrEmpty(www.error)) {
            yield return null;
        }

        if (string.IsNullOrEmpty(www.error)) {
            Debug.Log(" www.text - " + www.text);

            // Failure codes are only logged; no state on this screen depends on the reply.
            if (www.text.Contains("-1,") || www.text.Contains("-2,") || www.text.Contains("-3,")) {
                Debug.Log("Delete my game request from match player table: FAILED");
            }
            else if (www.text.Trim().Equals("game_request_deleted")) {
            }
        }
    }

    //Create a straight border
    private GameObject getRectGlow(string shadowImage, int x, int y, int width, int height, int thickness) {
        // Draws twelve stacked copies of shadowImage, from width+11*thickness down to the exact
        // size, with opacity rising from 0.0025 to 0.1 and the smaller layers centered as children
        // of the largest. Example: 700x75 with thickness 4 gives an outer layer of 744x119. It
        // parents to panelObject, so it must be called after panelObject exists.
        GameObject rectGlow = commonMethods.CreateImageAtLocWithTransparency(panelObject.transform, shadowImage, x, y, width + (11 * thickness), height + (11 * thickness), 0.0025f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (10 * thickness), height + (10 * thickness), 0.004f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (9 * thickness), height + (9 * thickness), 0.0055f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (8 * thickness), height + (8 * thickness), 0.007f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (7 * thickness), height + (7 * thickness), 0.0085f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (6 * thickness), height + (6 * thickness), 0.01f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (5 * thickness), height + (5 * thickness), 0.025f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (4 * thickness), height + (4 * thickness), 0.04f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (3 * thickness), height + (3 * thickness), 0.055f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (2 * thickness), height + (2 * thickness), 0.07f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (1 * thickness), height + (1 * thickness), 0.085f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (0 * thickness), height + (0 * thickness), 0.1f);

        return rectGlow;
    }

    //Create a straight border
    private GameObject getRectGlow(GameObject parentObject, string shadowImage, int x, int y, int width, int height, int thickness) {
        // Same layering as the other overload, but attached under parentObject instead of
        // panelObject.
        GameObject rectGlow = commonMethods.CreateImageAtLocWithTransparency(parentObject.transform, shadowImage, x, y, width + (11 * thickness), height + (11 * thickness), 0.0025f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (10 * thickness), height + (10 * thickness), 0.004f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (9 * thickness), height + (9 * thickness), 0.0055f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (8 * thickness), height + (8 * thickness), 0.007f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (7 * thickness), height + (7 * thickness), 0.0085f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (6 * thickness), height + (6 * thickness), 0.01f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (5 * thickness), height + (5 * thickness), 0.025f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (4 * thickness), height + (4 * thickness), 0.04f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (3 * thickness), height + (3 * thickness), 0.055f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (2 * thickness), height + (2 * thickness), 0.07f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (1 * thickness), height + (1 * thickness), 0.085f);
        commonMethods.CreateImageAtLocWithTransparency(rectGlow.transform, shadowImage, 0, 0, width + (0 * thickness), height + (0 * thickness), 0.1f);

        return rectGlow;
    }
}
