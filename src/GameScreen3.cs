/*
 * Loads one active card game's state from a web server into a local ActiveGame object and builds a
 * basic game panel. Start registers the instance in the static Instance property, sets up the
 * shared drawing helper and clears the stored game key. fetchActiveGameFormServerAndUpdateLocal
 * replaces activeGame with a fresh object and then starts a coroutine. The coroutine sends a GET
 * request built from values in PlayerPrefs, waits for it to finish, and copies a comma-separated
 * reply into that object by fixed position before calling populate. CreateGameScreenPanel draws
 * through the commonMethods helper that Start assigns.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using System.Globalization;

public class GameScreen3 : GameScreen
{
    /// <summary>
    /// Holds the game state built from the latest reply. reset replaces it with a new object, and
    /// the coroutine reads the field each time it writes. If a second fetch starts while an earlier
    /// request is still pending, both coroutines therefore fill the newest object.
    /// </summary>
    private ActiveGame activeGame;
    protected string[] allCards;
    protected int suiteId;
    /// <summary>
    /// Starts at 1 when startANewGame runs. Nothing else in this class reads or changes it.
    /// </summary>
    protected int bidNumber;
    protected GameObject[] allCardsBack;
    /// <summary>
    /// Start sets this property, so it refers to the most recently started GameScreen3.
    /// </summary>
    public static GameScreen3 Instance { get; set; }

    // Start is called before the first frame update
    private void Start()
    {
        // Assigned in Start and not in Awake, so Instance is still unset for any code that reads
        // it before this object's first frame.
        Instance = this;
        // The helper is created here, so CreateGameScreenPanel depends on Start having run first.
        commonMethods = new CommonMethods();
        commonMethods.setFontName("Calibri");
        // The stored game key is emptied on start; the pairing writes it, and the fetch URL reads
        // it back from PlayerPrefs.
        PlayerPrefs.SetString("GameKeyVsOnePlayer", string.Empty);
    } // END of 'Start' method

    private void reset()
    {
        // Each fetch starts from an empty ActiveGame, so no values from an earlier reply carry
        // over.
        activeGame = new ActiveGame();
    }

    private void FixedUpdate()
    {
    } // END of 'FixedUpdate' method

    public GameObject CreateGameScreenPanel(Transform parent)
    {
        // The base helper builds panelObject, and the next lines attach to it, so this call must
        // come first.
        CreateCommonGameScreenPanel(parent);

        // Both images are 30 by 30 and placed by offset inside the panel: this one at (-305, -175)
        // and the next at (381, 131).
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Player1Id_Front", -305f, -175f, 30f, 30f);
        commonMethods.CreateImageAtLoc(panelObject.transform, "GS_Player2Id_Front", 381f, 131f, 30f, 30f);

        commonMethods.CreateText(panelObject.transform, 0, 0, 0, 0, "Game Screen ..333333..", 40, "black");

        return panelObject;
    }

    public void fetchActiveGameFormServerAndUpdateLocal()
    {
        // reset must run before the coroutine starts, because the coroutine writes into whatever
        // activeGame holds at that moment.
        reset();
        StartCoroutine(WWW_fetchActiveGameFormServerAndUpdateLocal());
    }

    IEnumerator WWW_fetchActiveGameFormServerAndUpdateLocal()
    {
        // The fixed query values are 1 for companyId, appId and appModeId. PlayerPrefs.GetString
        // returns an empty string for a missing key, so right after Start the gameKey parameter is
        // empty until something writes it again.
        string makeURL = "http://www.game-server.example/callbreakking/" + BraraTix.gameVersion + "/play2P/fetch_new_game_from_active_game.php?uniqueId=" + PlayerPrefs.GetString("unique_id") + "&companyId=1&appId=1&appModeId=1&gameKey=" + PlayerPrefs.GetString("GameKeyVsOnePlayer");

        Debug.Log("makeURL - " + makeURL);
        WWW www = new WWW(makeURL);
        // Yields once per frame until the request completes or reports an error. On an error the
        // method ends quietly, with nothing logged and activeGame left empty.
        while (!www.isDone && string.IsNullOrEmpty(www.error))
        {
            yield return null;
        }
        if (string.IsNullOrEmpty(www.error))
        {
            Debug.Log(" www.text - " + www.text);

            // The reply counts as a failure if its first field is -1, -2 or -3. Later fields
            // holding those values do not send it down this branch.
            if (www.text.TrimStart().StartsWith("-1,", StringComparison.Ordinal) || www.text.TrimStart().StartsWith("-2,", StringComparison.Ordinal) || www.text.TrimStart().StartsWith("-3,", StringComparison.Ordinal))
            {
                Debug.Log("Fetch Active Game data from server and update ActiveGame data structure: FAILED");
            } // END for if 'www.text.TrimStart().StartsWith("-1,")
            else
            {
                // The reply is read purely by position, so it needs at least 153 fields (indexes 0
                // to 152). A shorter reply throws IndexOutOfRangeException, and a non-numeric
                // value in an int or float slot throws FormatException. Either exception ends the
                // coroutine part-way, leaving activeGame partly filled and populate never called.
                string[] allElements = www.text.Split(',');
                // Field 0 serves both as the failure code and as this player's seat number.
                // Because replies starting with -1, -2 or -3 were filtered out above, any other
                // value reaches this line.
                activeGame.setMyPlayerNumberOnTheGameTable(int.Parse(allElements[0]));
                // Flag fields such as indexes 1 to 3 and 12 to 15 are passed on as raw strings,
                // with no parsing at this point.
                activeGame.setIsGameOver(allElements[1]);
                activeGame.setIsCoinDivided(allElements[2]);
                activeGame.setIsPlayerBlocked(allElements[3]);
                activeGame.setGameTurnPlayed(int.Parse(allElements[4]));
                activeGame.setWhoPlayed(int.Parse(allElements[5]));
                activeGame.setCardIdPlayed(int.Parse(allElements[6]));
                activeGame.setTossWinner(int.Parse(allElements[7]));
                activeGame.setUser1TossCardId(int.Parse(allElements[8]));
                activeGame.setUser2TossCardId(int.Parse(allElements[9]));
                activeGame.setUser3TossCardId(int.Parse(allElements[10]));
                activeGame.setUser4TossCardId(int.Parse(allElements[11]));
                activeGame.setIsUser1Bot(allElements[12]);
                activeGame.setIsUser2Bot(allElements[13]);
                activeGame.setIsUser3Bot(allElements[14]);
                activeGame.setIsUser4Bot(allElements[15]);
                activeGame.setCurrentRoundNumber(int.Parse(allElements[16]));
                // Indexes 17 to 24 hold one bid/obtained pair per user, two fields apart. For
                // example, user 3's bid is at 17 + 2*2 = 21 and the amount they obtained is at 22.
                activeGame.setCurrentRoundUser1Bid(int.Parse(allElements[17]));
                activeGame.setCurrentRoundUser1Obtained(int.Parse(allElements[18]));
                activeGame.setCurrentRoundUser2Bid(int.Parse(allElements[19]));
                activeGame.setCurrentRoundUser2Obtained(int.Parse(allElements[20]));
                activeGame.setCurrentRoundUser3Bid(int.Parse(allElements[21]));
                activeGame.setCurrentRoundUser3Obtained(int.Parse(allElements[22]));
                activeGame.setCurrentRoundUser4Bid(int.Parse(allElements[23]));
                activeGame.setCurrentRoundUser4Obtained(int.Parse(allElements[24]));
                // Indexes 25 to 44 hold five rounds of four scores, with round r and user u at 25
                // + 4*(r-1) + (u-1). For example, round 3, user 2 is at 25 + 8 + 1 = 34. The
                // invariant format makes "12.5" parse the same way on devices whose locale uses a
                // decimal comma.
                activeGame.setRound1User1Score(float.Parse(allElements[25], NumberFormatInfo.InvariantInfo));
                activeGame.setRound1User2Score(float.Parse(allElements[26], NumberFormatInfo.InvariantInfo));
                activeGame.setRound1User3Score(float.Parse(allElements[27], NumberFormatInfo.InvariantInfo));
                activeGame.setRound1User4Score(float.Parse(allElements[28], NumberFormatInfo.InvariantInfo));
                activeGame.setRound2User1Score(float.Parse(allElements[29], NumberFormatInfo.InvariantInfo));
                activeGame.setRound2User2Score(float.Parse(allElements[30], NumberFormatInfo.InvariantInfo));
                activeGame.setRound2User3Score(float.Parse(allElements[31], NumberFormatInfo.InvariantInfo));
                activeGame.setRound2User4Score(float.Parse(allElements[32], NumberFormatInfo.InvariantInfo));
                activeGame.setRound3User1Score(float.Parse(allElements[33], NumberFormatInfo.InvariantInfo));
                activeGame.setRound3User2Score(float.Parse(allElements[34], NumberFormatInfo.InvariantInfo));
                activeGame.setRound3User3Score(float.Parse(allElements[35], NumberFormatInfo.InvariantInfo));
                activeGame.setRound3User4Score(float.Parse(allElements[36], NumberFormatInfo.InvariantInfo));
                activeGame.setRound4User1Score(float.Parse(allElements[37], NumberFormatInfo.InvariantInfo));
                activeGame.setRound4User2Score(float.Parse(allElements[38], NumberFormatInfo.InvariantInfo));
                activeGame.setRound4User3Score(float.Parse(allElements[39], NumberFormatInfo.InvariantInfo));
                activeGame.setRound4User4Score(float.Parse(allElements[40], NumberFormatInfo.InvariantInfo));
                activeGame.setRound5User1Score(float.Parse(allElements[41], NumberFormatInfo.InvariantInfo));
                activeGame.setRound5User2Score(float.Parse(allElements[42], NumberFormatInfo.InvariantInfo));
                activeGame.setRound5User3Score(float.Parse(allElements[43], NumberFormatInfo.InvariantInfo));
                activeGame.setRound5User4Score(float.Parse(allElements[44], NumberFormatInfo.InvariantInfo));
                // Indexes 45 to 48 hold the final score for each of users 1 to 4, parsed the same
                // way as the round scores.
                activeGame.setUser1ScoreFinal(float.Parse(allElements[45], NumberFormatInfo.InvariantInfo));
                activeGame.setUser2ScoreFinal(float.Parse(allElements[46], NumberFormatInfo.InvariantInfo));
                activeGame.setUser3ScoreFinal(float.Parse(allElements[47], NumberFormatInfo.InvariantInfo));
                activeGame.setUser4ScoreFinal(float.Parse(allElements[48], NumberFormatInfo.InvariantInfo));

                // Each user has a block of 26 fields: 13 card ids followed by 13 played flags.
                // User n's card k id sits at 49 + 26*(n-1) + (k-1), and its played flag is 13
                // places later. For example, user 3's card 5 id is at 49 + 52 + 4 = 105, and its
                // flag is at 118.
                activeGame.setUser1Card1Id(int.Parse(allElements[49]));
                activeGame.setUser1Card2Id(int.Parse(allElements[50]));
                activeGame.setUser1Card3Id(int.Parse(allElements[51]));
                activeGame.setUser1Card4Id(int.Parse(allElements[52]));
                activeGame.setUser1Card5Id(int.Parse(allElements[53]));
                activeGame.setUser1Card6Id(int.Parse(allElements[54]));
                activeGame.setUser1Card7Id(int.Parse(allElements[55]));
                activeGame.setUser1Card8Id(int.Parse(allElements[56]));
                activeGame.setUser1Card9Id(int.Parse(allElements[57]));
                activeGame.setUser1Card10Id(int.Parse(allElements[58]));
                activeGame.setUser1Card11Id(int.Parse(allElements[59]));
                activeGame.setUser1Card12Id(int.Parse(allElements[60]));
                activeGame.setUser1Card13Id(int.Parse(allElements[61]));

                // The played flags for user 1 sit 13 positions after the matching ids, covering
                // indexes 62 to 74.
                activeGame.setUser1Card1Played(allElements[62]);
                activeGame.setUser1Card2Played(allElements[63]);
                activeGame.setUser1Card3Played(allElements[64]);
                activeGame.setUser1Card4Played(allElements[65]);
                activeGame.setUser1Card5Played(allElements[66]);
                activeGame.setUser1Card6Played(allElements[67]);
                activeGame.setUser1Card7Played(allElements[68]);
                activeGame.setUser1Card8Played(allElements[69]);
                activeGame.setUser1Card9Played(allElements[70]);
                activeGame.setUser1Card10Played(allElements[71]);
                activeGame.setUser1Card11Played(allElements[72]);
                activeGame.setUser1Card12Played(allElements[73]);
                activeGame.setUser1Card13Played(allElements[74]);

                // user2
                activeGame.setUser2Card1Id(int.Parse(allElements[75]));
                activeGame.setUser2Card2Id(int.Parse(allElements[76]));
                activeGame.setUser2Card3Id(int.Parse(allElements[77]));
                activeGame.setUser2Card4Id(int.Parse(allElements[78]));
                activeGame.setUser2Card5Id(int.Parse(allElements[79]));
                activeGame.setUser2Card6Id(int.Parse(allElements[80]));
                activeGame.setUser2Card7Id(int.Parse(allElements[81]));
                activeGame.setUser2Card8Id(int.Parse(allElements[82]));
                activeGame.setUser2Card9Id(int.Parse(allElements[83]));
                activeGame.setUser2Card10Id(int.Parse(allElements[84]));
                activeGame.setUser2Card11Id(int.Parse(allElements[85]));
                activeGame.setUser2Card12Id(int.Parse(allElements[86]));
                activeGame.setUser2Card13Id(int.Parse(allElements[87]));

                activeGame.setUser2Card1Played(allElements[88]);
                activeGame.setUser2Card2Played(allElements[89]);
                activeGame.setUser2Card3Played(allElements[90]);
                activeGame.setUser2Card4Played(allElements[91]);
                activeGame.setUser2Card5Played(allElements[92]);
                activeGame.setUser2Card6Played(allElements[93]);
                activeGame.setUser2Card7Played(allElements[94]);
                activeGame.setUser2Card8Played(allElements[95]);
                activeGame.setUser2Card9Played(allElements[96]);
                activeGame.setUser2Card10Played(allElements[97]);
                activeGame.setUser2Card11Played(allElements[98]);
                activeGame.setUser2Card12Played(allElements[99]);
                activeGame.setUser2Card13Played(allElements[100]);

                // user3
                activeGame.setUser3Card1Id(int.Parse(allElements[101]));
                activeGame.setUser3Card2Id(int.Parse(allElements[102]));
                activeGame.setUser3Card3Id(int.Parse(allElements[103]));
                activeGame.setUser3Card4Id(int.Parse(allElements[104]));
                activeGame.setUser3Card5Id(int.Parse(allElements[105]));
                activeGame.setUser3Card6Id(int.Parse(allElements[106]));
                activeGame.setUser3Card7Id(int.Parse(allElements[107]));
                activeGame.setUser3Card8Id(int.Parse(allElements[108]));
                activeGame.setUser3Card9Id(int.Parse(allElements[109]));
                activeGame.setUser3Card10Id(int.Parse(allElements[110]));
                activeGame.setUser3Card11Id(int.Parse(allElements[111]));
                activeGame.setUser3Card12Id(int.Parse(allElements[112]));
                activeGame.setUser3Card13Id(int.Parse(allElements[113]));

                activeGame.setUser3Card1Played(allElements[114]);
                activeGame.setUser3Card2Played(allElements[115]);
                activeGame.setUser3Card3Played(allElements[116]);
                activeGame.setUser3Card4Played(allElements[117]);
                activeGame.setUser3Card5Played(allElements[118]);
                activeGame.setUser3Card6Played(allElements[119]);
                activeGame.setUser3Card7Played(allElements[120]);
                activeGame.setUser3Card8Played(allElements[121]);
                activeGame.setUser3Card9Played(allElements[122]);
                activeGame.setUser3Card10Played(allElements[123]);
                activeGame.setUser3Card11Played(allElements[124]);
                activeGame.setUser3Card12Played(allElements[125]);
                activeGame.setUser3Card13Played(allElements[126]);

                // user4
                activeGame.setUser4Card1Id(int.Parse(allElements[127]));
                activeGame.setUser4Card2Id(int.Parse(allElements[128]));
                activeGame.setUser4Card3Id(int.Parse(allElements[129]));
                activeGame.setUser4Card4Id(int.Parse(allElements[130]));
                activeGame.setUser4Card5Id(int.Parse(allElements[131]));
                activeGame.setUser4Card6Id(int.Parse(allElements[132]));
                activeGame.setUser4Card7Id(int.Parse(allElements[133]));
                activeGame.setUser4Card8Id(int.Parse(allElements[134]));
                activeGame.setUser4Card9Id(int.Parse(allElements[135]));
                activeGame.setUser4Card10Id(int.Parse(allElements[136]));
                activeGame.setUser4Card11Id(int.Parse(allElements[137]));
                activeGame.setUser4Card12Id(int.Parse(allElements[138]));
                activeGame.setUser4Card13Id(int.Parse(allElements[139]));

                activeGame.setUser4Card1Played(allElements[140]);
                activeGame.setUser4Card2Played(allElements[141]);
                activeGame.setUser4Card3Played(allElements[142]);
                activeGame.setUser4Card4Played(allElements[143]);
                activeGame.setUser4Card5Played(allElements[144]);
                activeGame.setUser4Card6Played(allElements[145]);
                activeGame.setUser4Card7Played(allElements[146]);
                activeGame.setUser4Card8Played(allElements[147]);
                activeGame.setUser4Card9Played(allElements[148]);
                activeGame.setUser4Card10Played(allElements[149]);
                activeGame.setUser4Card11Played(allElements[150]);
                activeGame.setUser4Card12Played(allElements[151]);
                activeGame.setUser4Card13Played(allElements[152]);

                activeGame.setIsActive(allElements[149]);

                // Called only after every setter above has run, so it sees the complete reply.
                activeGame.populate();

                Debug.Log("getMyPlayerNumberOnTheGameTable - " + activeGame.getMyPlayerNumberOnTheGameTable());
                // Index 12 is the thirteenth entry of the returned array.
                Debug.Log("getMyPlayerNumberOnTheGameTable - " + activeGame.getPlayer4CardSetId()[12]);
            } // END OF ELSE
        } // END OF if 'www.error'
    } // END of 'WWW_fetchActiveGameFormServerAndUpdateLocal' method

    private void startANewGame()
    {
        // The banner is logged only when the debugger flag on BraraTix.Instance is set.
        if (BraraTix.Instance.isDebuggerOn)
        {
            Debug.Log("********** GameScreen3 : startANewGame **********");
        }
        // isMovementOn and isPopupVisible are not declared in this class. This method sets them
        // together with bidNumber and changes nothing else.
        isMovementOn = true;
        isPopupVisible = false;
        bidNumber = 1;
    } //END OF 'startANewGame' method

} // END public class GameScreen3
