/*
 * Sets up a new table game for a two-human match. startANewGame resets the screen's fields, fills
 * the 52-name card table and replaces activeGame and scoreBoard with fresh objects.
 * fetchActiveGameFormServerAndUpdateLocal starts a coroutine that requests the game record for the
 * stored game key and player number, parses the comma-separated reply into activeGame, calls
 * populate and then builds the rest of the panel. It retries a second later when the request or
 * the reply fails. shuffleAndDistributeCards reads the four hands from activeGame, turns the table
 * so the local player's hand takes the bottom seat, and creates hidden card images for each seat.
 * startANewGame allocates the arrays and the activeGame object that the other methods write into,
 * and running it again replaces them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class GameScreen2 : MonoBehaviour {

    /// <summary>
    /// Makes a single request keyed by the value stored under "Match2Players_MemKey2". Nothing here
    /// repeats it, so an unexpected reply or a network error ends the coroutine with no state
    /// changed.
    /// </summary>
    IEnumerator WWW_waitForStartingAnimationInGameByPlayer1()
    {
        // The URL is built from BraraTix.gameVersion and the stored key and is logged in full.
        // Only the reply's trimmed text is checked below.
        string makeURL = "http://www.cardgames.example/callbreakking/" + BraraTix.gameVersion + "/match2P/get_response_for_a_new_game.php?memKey=" + PlayerPrefs.GetString("Match2Players_MemKey2");
        Debug.Log("makeURL - " + makeURL);

        WWW www = new WWW(makeURL);
        // Yields one frame per pass until the download finishes or reports an error, so the game
        // keeps rendering while it waits.
        while (!www.isDone && string.IsNullOrEmpty(www.error))
        {
            // make the CallbreakGame wait
            yield return null;
        }
        // Any download error skips all handling and leaves waitForStartingAnimationInGame as it
        // was.
        if (string.IsNullOrEmpty(www.error))
        {
            Debug.Log(" www.text - " + www.text);

            // Trim removes surrounding whitespace or a trailing newline, so only a body of exactly
            // "4" matches. The two flags block a second start: nothing happens if the deal
            // animation is already running or the waiting state has already been cleared.
            if (www.text.Trim().Equals("4") && !isCardDistributionOn && waitForStartingAnimationInGame)
            {
                // Cleared before StartAnimation so that a later matching reply, from another
                // running copy of this coroutine, fails the flag check.
                waitForStartingAnimationInGame = false;

                // start the game here
                StartAnimation();

            }
        }// www error 
    }// WWW_waitForStartingAnimationInGameByPlayer1

    /// <summary>
    /// Turns the hands dealt in activeGame into local seat data and hidden UI objects. Seat 1
    /// always shows the local player's own hand. At table position 1, seats 1 to 4 take hands 1, 2,
    /// 3, 4; at position 3 they take hands 3, 4, 1, 2, a half turn of the table. Only positions 1
    /// and 3 are handled; for any other value the id and name arrays keep what they held before.
    /// </summary>
    void shuffleAndDistributeCards()
    {

        if (BraraTix.Instance.isDebuggerOn)
        {
            Debug.Log("********** GameScreen2 : shuffleAndDistributeCards **********");
        }

        Debug.Log("********** GameScreen2 : shuffleAndDistributeCards **********");

        int i;

        String[] cardInTemp = new String[52];

        // make a copy of shuffled cards
        for (i = 0; i < 52; i++)
        {
            cardInTemp[i] = allCards[i];
        }

        for (i = 0; i < 13; i++)
        {
            if (activeGame.getMyPlayerNumberOnTheGameTable() == 1)
            {
                player1CardSetId[i] = activeGame.getPlayer1CardSetId()[i];
                // Card ids index into allCards, so each id must lie in 0..51. For example, id 22
                // gives "HJ", which also becomes the sprite path "Card/HJ".
                player1CardSetName[i] = allCards[activeGame.getPlayer1CardSetId()[i]];
            }
            else if (activeGame.getMyPlayerNumberOnTheGameTable() == 3)
            {
                player1CardSetId[i] = activeGame.getPlayer3CardSetId()[i];
                player1CardSetName[i] = allCards[activeGame.getPlayer3CardSetId()[i]];
            }
        }
        // Runs after seat 1's ids and names are filled and before its objects are created, so the
        // projected Y positions read below are whatever this call leaves.
        arrangeCardsForAllPlayers();
        for (i = 0; i < 13; i++)
        {
            // The image and the button are created at the same spot, 80 by 116, and both start
            // hidden. X comes from player1CardSetXLocation, which startANewGame sets to 42 for
            // every card, while Y comes from the projection array.
            player1CardSet[i] = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player1CardSetName[i], player1CardSetXLocation[i], player1CardSetYLocationProjection[i], 80, 116);
            player1CardSet[i].SetActive(false);

            // Copies the counter into a fresh variable on each pass. The lambda would otherwise
            // capture the shared i, which is 13 once the loop ends, so every button would report
            // card 13.
            var currentIndex = i;
            player1CardSetAsButton[i] = commonMethods.CreateButtonWithImage(panelObject.transform, "Card/" + player1CardSetName[i], player1CardSetXLocation[i], player1CardSetYLocationProjection[i], 80, 116, () => { Player1CardClicked(currentIndex); });
            player1CardSetAsButton[i].SetActive(false);
        }

        for (i = 0; i < 13; i++)
        {
            if (activeGame.getMyPlayerNumberOnTheGameTable() == 1)
            {
                player2CardSetId[i] = activeGame.getPlayer2CardSetId()[i];
                player2CardSetName[i] = allCards[activeGame.getPlayer2CardSetId()[i]];
            }
            else if (activeGame.getMyPlayerNumberOnTheGameTable() == 3)
            {
                // At position 3, seat 2 takes hand 4, continuing the half turn.
                player2CardSetId[i] = activeGame.getPlayer4CardSetId()[i];
                player2CardSetName[i] = allCards[activeGame.getPlayer4CardSetId()[i]];
            }
        }
        for (i = 0; i < 13; i++)
        {
            // Seats 2 to 4 get images only; seat 1 cards are the only ones given a click handler.
            player2CardSet[i] = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player2CardSetName[i], player2CardSetXLocationProjection[i], player2CardSetYLocationProjection[i], 80, 116);
            player2CardSet[i].SetActive(false);
        }

        for (i = 0; i < 13; i++)
        {
            if (activeGame.getMyPlayerNumberOnTheGameTable() == 1)
            {
                player3CardSetId[i] = activeGame.getPlayer3CardSetId()[i];
                player3CardSetName[i] = allCards[activeGame.getPlayer3CardSetId()[i]];
            }
            else if (activeGame.getMyPlayerNumberOnTheGameTable() == 3)
            {
                // Seat 3, opposite the local player, takes hand 1 when the local player sits at
                // position 3.
                player3CardSetId[i] = activeGame.getPlayer1CardSetId()[i];
                player3CardSetName[i] = allCards[activeGame.getPlayer1CardSetId()[i]];
            }
        }
        for (i = 0; i < 13; i++)
        {
            player3CardSet[i] = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player3CardSetName[i], player3CardSetXLocationProjection[i], player3CardSetYLocationProjection[i], 80, 116);
            player3CardSet[i].SetActive(false);
        }

        for (i = 0; i < 13; i++)
        {
            if (activeGame.getMyPlayerNumberOnTheGameTable() == 1)
            {
                player4CardSetId[i] = activeGame.getPlayer4CardSetId()[i];
                player4CardSetName[i] = allCards[activeGame.getPlayer4CardSetId()[i]];
            }
            else if (activeGame.getMyPlayerNumberOnTheGameTable() == 3)
            {
                // Seat 4 takes hand 2 when the local player sits at position 3.
                player4CardSetId[i] = activeGame.getPlayer2CardSetId()[i];
                player4CardSetName[i] = allCards[activeGame.getPlayer2CardSetId()[i]];
            }
        }
        for (i = 0; i < 13; i++)
        {
            player4CardSet[i] = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player4CardSetName[i], player4CardSetXLocationProjection[i], player4CardSetYLocationProjection[i], 80, 116);
            player4CardSet[i].SetActive(false);
        }

        // set location for all cards and arrange cards
        for (i = 0; i < 13; i++)
        {
            // Restores the layout startANewGame set, so the second arrangeCardsForAllPlayers call
            // works from that base. Seat 1 is fanned along the bottom at X = -270 + 52 * i, so i =
            // 0 gives -270 and i = 12 gives 354. Each other seat's 13 cards share one point: right
            // (400, 35), top (0, 250) and left (-400, 35).
            player1CardSetVisible[i] = true;
            player1CardSetXLocationProjection[i] = -270 + 52 * i;
            player1CardSetYLocationProjection[i] = -150;
            player2CardSetVisible[i] = true;
            player2CardSetXLocationProjection[i] = 400;
            player2CardSetYLocationProjection[i] = 35;
            player3CardSetVisible[i] = true;
            player3CardSetXLocationProjection[i] = 0;
            player3CardSetYLocationProjection[i] = 250;
            player4CardSetVisible[i] = true;
            player4CardSetXLocationProjection[i] = -400;
            player4CardSetYLocationProjection[i] = 35;
        }
        arrangeCardsForAllPlayers();
    }

    /// <summary>
    /// Invoke calls methods by name with no arguments, so the one-second retries below come back
    /// through this wrapper. Each call starts a new coroutine.
    /// </summary>
    public void fetchActiveGameFormServerAndUpdateLocal()
    {
        Debug.Log("fetchActiveGameFormServerAndUpdateLocal");
        // get the new game
        StartCoroutine(WWW_fetchActiveGameFormServerAndUpdateLocal());
    }

    IEnumerator WWW_fetchActiveGameFormServerAndUpdateLocal()
    {
        // The query carries the stored unique id, fixed company, app and mode ids of 1, the game
        // key and this client's player number. A missing PlayerPrefs key yields an empty string or
        // 0.
        string makeURL = "http://www.cardgames.example/callbreakking/" + BraraTix.gameVersion + "/play2P/fetch_new_game_from_active_game.php?uniqueId=" + PlayerPrefs.GetString("unique_id") + "&companyId=1&appId=1&appModeId=1&gameKey=" + PlayerPrefs.GetString("GameKeyVsOnePlayer") + "&playerNo=" + PlayerPrefs.GetInt("PlayerNumberVsOnePlayer");
        Debug.Log("makeURL - " + makeURL);

        WWW www = new WWW(makeURL);
        // Same frame-by-frame wait as the start check. An error ends the loop early and leads to
        // the retry in the else branch.
        while (!www.isDone && string.IsNullOrEmpty(www.error))
        {
            // make the CallbreakGame wait
            yield return null;
        }
        if (string.IsNullOrEmpty(www.error))
        {
            Debug.Log(" www.text - " + www.text);

            // The failure codes are matched only in the first field, so other fields equal to -1,
            // -2 or -3 do not take this branch. A failure, like a network error, fetches the game
            // again a second later.
            if (www.text.TrimStart().StartsWith("-1,", StringComparison.Ordinal) || www.text.TrimStart().StartsWith("-2,", StringComparison.Ordinal) || www.text.TrimStart().StartsWith("-3,", StringComparison.Ordinal))
            {
                Debug.Log("Fetch Active Game data from server and update ActiveGame data structure: FAILED");
                Invoke("fetchActiveGameFormServerAndUpdateLocal", 1f);
            }
            else
            {
                // The reply is one comma-separated record with fields at indexes 0 to 152. A
                // shorter reply throws IndexOutOfRangeException, and a non-numeric field throws
                // FormatException in Int32.Parse or float.Parse. Either exception ends the
                // coroutine without scheduling a retry. Split keeps empty fields, so two adjacent
                // commas give an empty string, which fails wherever a number is parsed.
                String[] splitNew = www.text.Split(',');

                // Field 0 is this client's position at the table. shuffleAndDistributeCards later
                // tests it for 1 or 3 to turn the seats.
                activeGame.setMyPlayerNumberOnTheGameTable(Int32.Parse(splitNew[0]));
                // Fields 1 to 3 are passed on as raw strings; their format is left to the
                // ActiveGame setters.
                activeGame.setIsGameOver(splitNew[1]);
                activeGame.setIsCoinDivided(splitNew[2]);
                activeGame.setIsPlayerBlocked(splitNew[3]);
                // Fields 4 to 6 hold the turn count, who played and the card id played, all parsed
                // as integers.
                activeGame.setGameTurnPlayed(Int32.Parse(splitNew[4]));
                activeGame.setWhoPlayed(Int32.Parse(splitNew[5]));
                activeGame.setCardIdPlayed(Int32.Parse(splitNew[6]));
                // Field 7 is the toss winner, and fields 8 to 11 hold each user's toss card id,
                // user 1 first.
                activeGame.setTossWinner(Int32.Parse(splitNew[7]));
                activeGame.setUser1TossCardId(Int32.Parse(splitNew[8]));
                activeGame.setUser2TossCardId(Int32.Parse(splitNew[9]));
                activeGame.setUser3TossCardId(Int32.Parse(splitNew[10]));
                activeGame.setUser4TossCardId(Int32.Parse(splitNew[11]));
                // Fields 12 to 15 are the bot flags for users 1 to 4, kept as raw strings.
                activeGame.setIsUser1Bot(splitNew[12]);
                activeGame.setIsUser2Bot(splitNew[13]);
                activeGame.setIsUser3Bot(splitNew[14]);
                activeGame.setIsUser4Bot(splitNew[15]);
                // Field 16 is the round number. Fields 17 to 24 then alternate bid and obtained
                // for users 1 to 4, so user k's bid sits at 15 + 2k (user 3: 21) and the obtained
                // count at 16 + 2k.
                activeGame.setCurrentRoundNumber(Int32.Parse(splitNew[16]));
                activeGame.setCurrentRoundUser1Bid(Int32.Parse(splitNew[17]));
                activeGame.setCurrentRoundUser1Obtained(Int32.Parse(splitNew[18]));
                activeGame.setCurrentRoundUser2Bid(Int32.Parse(splitNew[19]));
                activeGame.setCurrentRoundUser2Obtained(Int32.Parse(splitNew[20]));
                activeGame.setCurrentRoundUser3Bid(Int32.Parse(splitNew[21]));
                activeGame.setCurrentRoundUser3Obtained(Int32.Parse(splitNew[22]));
                activeGame.setCurrentRoundUser4Bid(Int32.Parse(splitNew[23]));
                activeGame.setCurrentRoundUser4Obtained(Int32.Parse(splitNew[24]));
                // Fields 25 to 44 hold five rounds of four user scores in round-major order: round
                // r, user u sits at 20 + 4r + u (round 3, user 2: 34). InvariantCulture makes the
                // dot the decimal separator on every device, so "12.5" parses the same whatever
                // the locale.
                activeGame.setRound1User1Score(float.Parse(splitNew[25], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setRound1User2Score(float.Parse(splitNew[26], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setRound1User3Score(float.Parse(splitNew[27], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setRound1User4Score(float.Parse(splitNew[28], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setRound2User1Score(float.Parse(splitNew[29], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setRound2User2Score(float.Parse(splitNew[30], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setRound2User3Score(float.Parse(splitNew[31], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setRound2User4Score(float.Parse(splitNew[32], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setRound3User1Score(float.Parse(splitNew[33], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setRound3User2Score(float.Parse(splitNew[34], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setRound3User3Score(float.Parse(splitNew[35], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setRound3User4Score(float.Parse(splitNew[36], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setRound4User1Score(float.Parse(splitNew[37], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setRound4User2Score(float.Parse(splitNew[38], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setRound4User3Score(float.Parse(splitNew[39], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setRound4User4Score(float.Parse(splitNew[40], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setRound5User1Score(float.Parse(splitNew[41], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setRound5User2Score(float.Parse(splitNew[42], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setRound5User3Score(float.Parse(splitNew[43], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setRound5User4Score(float.Parse(splitNew[44], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                // Fields 45 to 48 are the final scores for users 1 to 4.
                activeGame.setUser1ScoreFinal(float.Parse(splitNew[45], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setUser2ScoreFinal(float.Parse(splitNew[46], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setUser3ScoreFinal(float.Parse(splitNew[47], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                activeGame.setUser4ScoreFinal(float.Parse(splitNew[48], System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                // Each user has a block of 26 fields: 13 card ids, then 13 played flags. User u's
                // card c id sits at 49 + 26(u - 1) + (c - 1), and its played flag sits 13 fields
                // later; for user 3, card 5 that gives 105 and 118.
                activeGame.setUser1Card1Id(Int32.Parse(splitNew[49]));
                activeGame.setUser1Card2Id(Int32.Parse(splitNew[50]));
                activeGame.setUser1Card3Id(Int32.Parse(splitNew[51]));
                activeGame.setUser1Card4Id(Int32.Parse(splitNew[52]));
                activeGame.setUser1Card5Id(Int32.Parse(splitNew[53]));
                activeGame.setUser1Card6Id(Int32.Parse(splitNew[54]));
                activeGame.setUser1Card7Id(Int32.Parse(splitNew[55]));
                activeGame.setUser1Card8Id(Int32.Parse(splitNew[56]));
                activeGame.setUser1Card9Id(Int32.Parse(splitNew[57]));
                activeGame.setUser1Card10Id(Int32.Parse(splitNew[58]));
                activeGame.setUser1Card11Id(Int32.Parse(splitNew[59]));
                activeGame.setUser1Card12Id(Int32.Parse(splitNew[60]));
                activeGame.setUser1Card13Id(Int32.Parse(splitNew[61]));
                // Played flags are stored as the raw strings from the reply.
                activeGame.setUser1Card1Played(splitNew[62]);
                activeGame.setUser1Card2Played(splitNew[63]);
                activeGame.setUser1Card3Played(splitNew[64]);
                activeGame.setUser1Card4Played(splitNew[65]);
                activeGame.setUser1Card5Played(splitNew[66]);
                activeGame.setUser1Card6Played(splitNew[67]);
                activeGame.setUser1Card7Played(splitNew[68]);
                activeGame.setUser1Card8Played(splitNew[69]);
                activeGame.setUser1Card9Played(splitNew[70]);
                activeGame.setUser1Card10Played(splitNew[71]);
                activeGame.setUser1Card11Played(splitNew[72]);
                activeGame.setUser1Card12Played(splitNew[73]);
                activeGame.setUser1Card13Played(splitNew[74]);
                // User 2's block starts at field 75.
                activeGame.setUser2Card1Id(Int32.Parse(splitNew[75]));
                activeGame.setUser2Card2Id(Int32.Parse(splitNew[76]));
                activeGame.setUser2Card3Id(Int32.Parse(splitNew[77]));
                activeGame.setUser2Card4Id(Int32.Parse(splitNew[78]));
                activeGame.setUser2Card5Id(Int32.Parse(splitNew[79]));
                activeGame.setUser2Card6Id(Int32.Parse(splitNew[80]));
                activeGame.setUser2Card7Id(Int32.Parse(splitNew[81]));
                activeGame.setUser2Card8Id(Int32.Parse(splitNew[82]));
                activeGame.setUser2Card9Id(Int32.Parse(splitNew[83]));
                activeGame.setUser2Card10Id(Int32.Parse(splitNew[84]));
                activeGame.setUser2Card11Id(Int32.Parse(splitNew[85]));
                activeGame.setUser2Card12Id(Int32.Parse(splitNew[86]));
                activeGame.setUser2Card13Id(Int32.Parse(splitNew[87]));
                activeGame.setUser2Card1Played(splitNew[88]);
                activeGame.setUser2Card2Played(splitNew[89]);
                activeGame.setUser2Card3Played(splitNew[90]);
                activeGame.setUser2Card4Played(splitNew[91]);
                activeGame.setUser2Card5Played(splitNew[92]);
                activeGame.setUser2Card6Played(splitNew[93]);
                activeGame.setUser2Card7Played(splitNew[94]);
                activeGame.setUser2Card8Played(splitNew[95]);
                activeGame.setUser2Card9Played(splitNew[96]);
                activeGame.setUser2Card10Played(splitNew[97]);
                activeGame.setUser2Card11Played(splitNew[98]);
                activeGame.setUser2Card12Played(splitNew[99]);
                activeGame.setUser2Card13Played(splitNew[100]);
                // User 3's block starts at field 101.
                activeGame.setUser3Card1Id(Int32.Parse(splitNew[101]));
                activeGame.setUser3Card2Id(Int32.Parse(splitNew[102]));
                activeGame.setUser3Card3Id(Int32.Parse(splitNew[103]));
                activeGame.setUser3Card4Id(Int32.Parse(splitNew[104]));
                activeGame.setUser3Card5Id(Int32.Parse(splitNew[105]));
                activeGame.setUser3Card6Id(Int32.Parse(splitNew[106]));
                activeGame.setUser3Card7Id(Int32.Parse(splitNew[107]));
                activeGame.setUser3Card8Id(Int32.Parse(splitNew[108]));
                activeGame.setUser3Card9Id(Int32.Parse(splitNew[109]));
                activeGame.setUser3Card10Id(Int32.Parse(splitNew[110]));
                activeGame.setUser3Card11Id(Int32.Parse(splitNew[111]));
                activeGame.setUser3Card12Id(Int32.Parse(splitNew[112]));
                activeGame.setUser3Card13Id(Int32.Parse(splitNew[113]));
                activeGame.setUser3Card1Played(splitNew[114]);
                activeGame.setUser3Card2Played(splitNew[115]);
                activeGame.setUser3Card3Played(splitNew[116]);
                activeGame.setUser3Card4Played(splitNew[117]);
                activeGame.setUser3Card5Played(splitNew[118]);
                activeGame.setUser3Card6Played(splitNew[119]);
                activeGame.setUser3Card7Played(splitNew[120]);
                activeGame.setUser3Card8Played(splitNew[121]);
                activeGame.setUser3Card9Played(splitNew[122]);
                activeGame.setUser3Card10Played(splitNew[123]);
                activeGame.setUser3Card11Played(splitNew[124]);
                activeGame.setUser3Card12Played(splitNew[125]);
                activeGame.setUser3Card13Played(splitNew[126]);
                // User 4's block starts at field 127, and its last played flag is field 152.
                activeGame.setUser4Card1Id(Int32.Parse(splitNew[127]));
                activeGame.setUser4Card2Id(Int32.Parse(splitNew[128]));
                activeGame.setUser4Card3Id(Int32.Parse(splitNew[129]));
                activeGame.setUser4Card4Id(Int32.Parse(splitNew[130]));
                activeGame.setUser4Card5Id(Int32.Parse(splitNew[131]));
                activeGame.setUser4Card6Id(Int32.Parse(splitNew[132]));
                activeGame.setUser4Card7Id(Int32.Parse(splitNew[133]));
                activeGame.setUser4Card8Id(Int32.Parse(splitNew[134]));
                activeGame.setUser4Card9Id(Int32.Parse(splitNew[135]));
                activeGame.setUser4Card10Id(Int32.Parse(splitNew[136]));
                activeGame.setUser4Card11Id(Int32.Parse(splitNew[137]));
                activeGame.setUser4Card12Id(Int32.Parse(splitNew[138]));
                activeGame.setUser4Card13Id(Int32.Parse(splitNew[139]));
                activeGame.setUser4Card1Played(splitNew[140]);
                activeGame.setUser4Card2Played(splitNew[141]);
                activeGame.setUser4Card3Played(splitNew[142]);
                activeGame.setUser4Card4Played(splitNew[143]);
                activeGame.setUser4Card5Played(splitNew[144]);
                activeGame.setUser4Card6Played(splitNew[145]);
                activeGame.setUser4Card7Played(splitNew[146]);
                activeGame.setUser4Card8Played(splitNew[147]);
                activeGame.setUser4Card9Played(splitNew[148]);
                activeGame.setUser4Card10Played(splitNew[149]);
                activeGame.setUser4Card11Played(splitNew[150]);
                activeGame.setUser4Card12Played(splitNew[151]);
                activeGame.setUser4Card13Played(splitNew[152]);
                activeGame.setIsActive(splitNew[149]);

                // Called only after every setter has run, so it works from the complete record.
                activeGame.populate();

                // The panel is built only after a successful parse. On every failure path the
                // screen stays as it was until a retry succeeds.
                CreateGameScreenPanelPostInitialization();

                Debug.Log("getMyPlayerNumberOnTheGameTable - " + activeGame.getMyPlayerNumberOnTheGameTable());
                Debug.Log("getMyPlayerNumberOnTheGameTable - " + activeGame.getPlayer4CardSetId()[12]);
            }

        }// www error 
        else
        {
            // There is no retry limit. An unreachable server is asked again every second for as
            // long as this component exists.
            Invoke("fetchActiveGameFormServerAndUpdateLocal", 1f);
        }

    }// fetchActiveGameFormServerAndUpdateLocal

    /// <summary>
    /// Resets every per-game field to its starting value and allocates the seat arrays; nothing is
    /// read from the server here. It ends by creating a new ActiveGame, so running it after a fetch
    /// discards the fetched record.
    /// </summary>
    void startANewGame()
    {

        if (BraraTix.Instance.isDebuggerOn)
        {
            Debug.Log("********** GameScreen2 : startANewGame **********");
        }

        isMovementOn = true;
        isPopupVisible = false;

        // bid number
        bidNumber = 1;

        // card disribution
        isCardDistributionOn = false;
        deltaXCardDistribution = 0;
        deltaYCardDistribution = 0;
        whichPlayerToStartCardDistribution = 4;
        directionOfCardDistribution = 1;
        cardIndexOfCardDistribution = 0;
        fromLocationOfCardDistribution = 4;
        deltaMaxCardDistribution = 230;
        deltaSendCardDistributionToCenter = 0;
        timesCardDistribution = 0;

        isShowUser1CardsOn = false;
        timerShowUser1Cards = 0;

        // Only seat 1 has a separate X array. It is set to 42 for every card further down and is
        // used as the creation X in shuffleAndDistributeCards.
        player1CardSetXLocation = new int[13];

        // cards
        int i;

        // Names are laid out in four blocks of 13, with the leading letters S, H, C, D in that
        // order, each ranked 2 to 10, then J, Q, K, A. Index is 13 * block + (rank - 2) for number
        // cards, so 39 is "D2" and 51 is "DA". Server card ids index straight into this table, and
        // the names double as sprite names under "Card/".
        allCards = new String[52];
        allCards[0] = "S2"; allCards[1] = "S3"; allCards[2] = "S4"; allCards[3] = "S5"; allCards[4] = "S6"; allCards[5] = "S7"; allCards[6] = "S8"; allCards[7] = "S9"; allCards[8] = "S10"; allCards[9] = "SJ"; allCards[10] = "SQ"; allCards[11] = "SK"; allCards[12] = "SA";
        allCards[13] = "H2"; allCards[14] = "H3"; allCards[15] = "H4"; allCards[16] = "H5"; allCards[17] = "H6"; allCards[18] = "H7"; allCards[19] = "H8"; allCards[20] = "H9"; allCards[21] = "H10"; allCards[22] = "HJ"; allCards[23] = "HQ"; allCards[24] = "HK"; allCards[25] = "HA";
        allCards[26] = "C2"; allCards[27] = "C3"; allCards[28] = "C4"; allCards[29] = "C5"; allCards[30] = "C6"; allCards[31] = "C7"; allCards[32] = "C8"; allCards[33] = "C9"; allCards[34] = "C10"; allCards[35] = "CJ"; allCards[36] = "CQ"; allCards[37] = "CK"; allCards[38] = "CA";
        allCards[39] = "D2"; allCards[40] = "D3"; allCards[41] = "D4"; allCards[42] = "D5"; allCards[43] = "D6"; allCards[44] = "D7"; allCards[45] = "D8"; allCards[46] = "D9"; allCards[47] = "D10"; allCards[48] = "DJ"; allCards[49] = "DQ"; allCards[50] = "DK"; allCards[51] = "DA";

        suiteId = -1;

        player1CardSet = new GameObject[13];
        player1CardSetAsButton = new GameObject[13];
        player1CardSetId = new int[13];
        player1CardSetName = new String[13];
        // Each seat starts with 13 cards, and only seat 1 starts with its turn flag set.
        player1NoOfCardsRemaining = 13;
        player1IsTurn = true;
        // Selected indexes and chance numbers use -1 for none, which lies outside the 0..12 hand
        // index range.
        player1CardSelectedIndex = -1;
        player1CardSelectedPartMovement = 1;
        movePlayer1PlayedCardOnTable = false;
        player1CardSetVisible = new bool[13];
        for (i = 0; i < 13; i++)
        {
            player1CardSetVisible[i] = true;
        }
        // No seat 1 card can move until other code marks it. A new bool array is already all
        // false, so the loop only makes that explicit.
        player1CardSetMovable = new bool[13];
        for (i = 0; i < 13; i++)
        {
            player1CardSetMovable[i] = false;
        }
        for (i = 0; i < 13; i++)
        {
            player1CardSetXLocation[i] = 42;
        }
        player1CardSetXLocationProjection = new int[13];
        player1CardSetYLocationProjection = new int[13];
        for (i = 0; i < 13; i++)
        {
            player1CardSetXLocationProjection[i] = -270 + 52 * i;
            player1CardSetYLocationProjection[i] = -150;
        }
        player1ChanceNo = -1;

        player2CardSet = new GameObject[13];
        player2CardSetId = new int[13];
        player2CardSetName = new String[13];
        player2NoOfCardsRemaining = 13;
        player2IsTurn = false;
        player2CardSelectedIndex = -1;
        player2CardSelectedPartMovement = 1;
        movePlayer2PlayedCardOnTable = false;
        player2CardSetVisible = new bool[13];
        for (i = 0; i < 13; i++)
        {
            player2CardSetVisible[i] = true;
        }
        player2CardSetXLocationProjection = new int[13];
        player2CardSetYLocationProjection = new int[13];
        for (i = 0; i < 13; i++)
        {
            player2CardSetXLocationProjection[i] = 400;
            player2CardSetYLocationProjection[i] = 35;
        }
        // Seat 2 steps +34 in X and seat 4 steps -34, mirror images of each other, while seat 3
        // steps 18.2 in Y instead.
        player2CardSelectedDeltaX = 34;
        player2CardSelectedDeltaY = 0;
        player2ChanceNo = -1;

        player3CardSet = new GameObject[13];
        player3CardSetId = new int[13];
        player3CardSetName = new String[13];
        player3NoOfCardsRemaining = 13;
        player3IsTurn = false;
        player3CardSelectedIndex = -1;
        player3CardSelectedPartMovement = 1;
        movePlayer3PlayedCardOnTable = false;
        player3CardSetVisible = new bool[13];
        for (i = 0; i < 13; i++)
        {
            player3CardSetVisible[i] = true;
        }
        player3CardSetXLocationProjection = new int[13];
        player3CardSetYLocationProjection = new int[13];
        for (i = 0; i < 13; i++)
        {
            player3CardSetXLocationProjection[i] = 0;
            player3CardSetYLocationProjection[i] = 250;
        }
        player3CardSelectedDeltaX = 0;
        player3CardSelectedDeltaY = 18.2f;
        player3ChanceNo = -1;

        player4CardSet = new GameObject[13];
        player4CardSetId = new int[13];
        player4CardSetName = new String[13];
        player4NoOfCardsRemaining = 13;
        player4IsTurn = false;
        player4CardSelectedIndex = -1;
        player4CardSelectedPartMovement = 1;
        movePlayer4PlayedCardOnTable = false;
        player4CardSetVisible = new bool[13];
        for (i = 0; i < 13; i++)
        {
            player4CardSetVisible[i] = true;
        }
        player4CardSetXLocationProjection = new int[13];
        player4CardSetYLocationProjection = new int[13];
        for (i = 0; i < 13; i++)
        {
            player4CardSetXLocationProjection[i] = -400;
            player4CardSetYLocationProjection[i] = 35;
        }
        player4CardSelectedDeltaX = -34;
        player4CardSelectedDeltaY = 0;
        player4ChanceNo = -1;

        // bid 
        bidTimerForPlayer1OnTable = false;
        // Each bid timer starts off, with a part-movement value of 35, a zero timer and direction
        // 1.
        bidTimerForPlayer1OnTablePartMovement = 35;
        timerbidTimerForPlayer1OnTable = 0;
        directionBidTimerForPlayer1OnTable = 1;
        bidTimerForPlayer1X = -344;
        bidTimerForPlayer1Y = -119;

        bidTimerForPlayer2OnTable = false;
        bidTimerForPlayer2OnTablePartMovement = 35;
        timerbidTimerForPlayer2OnTable = 0;
        directionBidTimerForPlayer2OnTable = 1;
        bidTimerForPlayer2X = -344;
        bidTimerForPlayer2Y = -119;

        bidTimerForPlayer3OnTable = false;
        bidTimerForPlayer3OnTablePartMovement = 35;
        timerbidTimerForPlayer3OnTable = 0;
        directionBidTimerForPlayer3OnTable = 1;
        bidTimerForPlayer3X = -344;
        bidTimerForPlayer3Y = 81;

        // all cards back
        allCardsBack = new GameObject[52];

        // bid animation
        scaleFactorBidBoxAnimation = 10;
        startBidBoxAnimation = false;

        // move the playable cards up
        movePlayableCardsUp = false;
        countFactorMovePlayableCardsUp = 1;

        // move the playable cards down
        movePlayableCardsDown = false;
        countFactorMovePlayableCardsDown = 1;

        // Table cards and Chance
        chanceNo = 1;

        moveTableCardTowardsPlayer1 = false;
        moveTableCardTowardsPlayer2 = false;
        moveTableCardTowardsPlayer3 = false;
        moveTableCardTowardsPlayer4 = false;
        moveTableCardTowardsWinnerPartMovement = 1;

        // Left and right end points mirror each other across X = 0, and top and bottom mirror each
        // other across Y = 0.
        player1XLocationFinal = 0;
        player1YLocationFinal = -200;
        player2XLocationFinal = 400;
        player2YLocationFinal = 60;
        player3XLocationFinal = 0;
        player3YLocationFinal = 200;
        player4XLocationFinal = -400;
        player4YLocationFinal = 60;

        // The three chance card slots start empty at -1. A real card id lies in 0..51, so -1 can
        // never be taken for a card.
        chance1CardId = -1;
        chance2CardId = -1;
        chance3CardId = -1;

        // sounds
        isSoundOn = "Y";

        // game over animation
        isGameOver = false;
        isGameOverFinal = false;

        // starting animation
        waitForStartingAnimationInGame = false;
        // Waiting starts cleared, so WWW_waitForStartingAnimationInGameByPlayer1 does nothing
        // until other code sets waitForStartingAnimationInGame to true.
        timerWaitForStartingAnimationInGame = 0f;
        countWaitForStartingAnimationInGame = 0;

        // Fresh ScoreBoard and ActiveGame objects replace any from an earlier game, and the fetch
        // coroutine fills this ActiveGame.
        scoreBoard = new ScoreBoard();
        activeGame = new ActiveGame();
    }
}
