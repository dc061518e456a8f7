/*
 * Plays one card per turn of a trick, where chanceNo (1 to 4) picks the table slot and a value
 * above 4 schedules decideWinnerAndMoveTableCardsTowardsTheWinner after 0.3 seconds. A local
 * click, a bot pick from whichCardToPlay, or a remote move read from GameMemoryManager each lead
 * to the same steps: the played card's image is created at its projected hand position in the
 * chanceN slot, chanceNCardId is recorded, and isMovementOn with the matching
 * movePlayerNPlayedCardOnTable flag is raised. Local and bot moves are posted by a coroutine that
 * retries until acknowledged. It stores the reply as the game key value, which each wait then
 * passes to WaitForAMemoryValueChange. Turn count, game key and round number live in
 * ScoreBoardDBVsOnePlayer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;
using System.Linq;
using System;


public partial class GameScreen4 : MonoBehaviour
{
    /// <summary>
    /// Handles a click on slot cardIndex of the local hand. Turn count, timer, server post and hand
    /// state are all updated here before the chanceNo slot is filled, and
    /// movePlayer1PlayedCardOnTable is raised last.
    /// </summary>
    void Player1CardClicked(int cardIndex)
    {
        Debugger.Log("cardIndex - " + cardIndex);

        // Counts the turn as soon as the click lands, before the server has acknowledged the move.
        ScoreBoardDBVsOnePlayer.setTurnNumberPlayedVsOnePlayer(ScoreBoardDBVsOnePlayer.getTurnNumberPlayedVsOnePlayer() + 1);
        StopTimerForP1();
        // Posts the move under the seat number stored in ScoreBoardDBVsOnePlayer rather than a
        // fixed 1. WWW_UpdatePlayerTurnOnTheServer uses that number to choose which wait starts
        // next.
        UpdatePlayerTurnOnTheServer(ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer(), cardIndex);
        player1CardSelectedIndex = cardIndex;
        // One tenth of the card's projected position, with Y first shifted by 2. For example, X
        // 150 gives 15.0 and Y -200 gives -20.2. The 1.0f makes the division floating point even
        // if the projections are integers.
        player1CardSelectedDeltaX = player1CardSetXLocationProjection[cardIndex] * 1.0f / 10;
        player1CardSelectedDeltaY = (player1CardSetYLocationProjection[cardIndex] - 2) * 1.0f / 10;
        isMovementOn = true;


        // Paired with the visibility flag below, so the remaining-count and the set of visible
        // slots stay in step.
        player1NoOfCardsRemaining--;


        player1CardSetVisible[cardIndex] = false;
        player1CardSet[cardIndex].SetActive(false);
        player1CardSetAsButton[cardIndex].SetActive(false);



        // Assumes a 13-slot hand. Every still-visible card is shown again with its button switched
        // off, so no card in the hand stays clickable after this click.
        for (int i = 0; i < 13; i++)
        {
            if (player1CardSetVisible[i] == true)
            {
                player1CardSet[i].SetActive(true);
                player1CardSetAsButton[i].SetActive(false);
            }
        }

        player1CardSet[cardIndex].SetActive(false);

        //Moving the selected card on the center chance1 location
        if (chanceNo == 1)
        {
            // At chance 1 the played card's suit is stored in suiteId before the image is created.
            suiteId = findSuiteFromCardId(player1CardSetId[cardIndex]);
            // The new image is placed at the card's own hand projection, not at the table slot; 80
            // by 116 is the size given for every played-card image in this file.
            chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player1CardSetName[cardIndex], player1CardSetXLocationProjection[cardIndex], player1CardSetYLocationProjection[cardIndex], 80.0f, 116.0f);
            chance1CardId = player1CardSetId[player1CardSelectedIndex];
        }
        else if (chanceNo == 2)
        {

            chance2Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player1CardSetName[cardIndex], player1CardSetXLocationProjection[cardIndex], player1CardSetYLocationProjection[cardIndex], 80.0f, 116.0f);
            chance2CardId = player1CardSetId[player1CardSelectedIndex];
        }
        else if (chanceNo == 3)
        {
            chance3Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player1CardSetName[cardIndex], player1CardSetXLocationProjection[cardIndex], player1CardSetYLocationProjection[cardIndex], 80.0f, 116.0f);
            chance3CardId = player1CardSetId[player1CardSelectedIndex];
        }
        else if (chanceNo == 4)
        {
            chance4Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player1CardSetName[cardIndex], player1CardSetXLocationProjection[cardIndex], player1CardSetYLocationProjection[cardIndex], 80.0f, 116.0f);
        }

        // Builds "|name(visible)" for all 13 slots so the log shows the whole hand beside the
        // chosen card.
        if (BraraTix.Instance.isDebuggerOn == true)
        {
            string stringToDisplay = string.Empty;
            for (int i = 0; i < 13; i++)
            {
                stringToDisplay = stringToDisplay + "|" + findCardNameFromCardId(player1CardSetId[i]) + "(" + player1CardSetVisible[i] + ")";
            }

            Debug.Log("P1-(" + chanceNo + "," + suiteId + ")-# player's Card " + stringToDisplay + "||||||||| Selected Card - " + findCardNameFromCardId(player1CardSetId[player1CardSelectedIndex]));
        }
        movePlayer1PlayedCardOnTable = true;
    }
    /// <summary>
    /// Maps a card id in 0 to 51 to one of four suits in blocks of 13. For example, 12 gives 1, 13
    /// gives 2 and 27 gives 3; any id below 0 or above 51 gives -1.
    /// </summary>
    private int findSuiteFromCardId(int cardId)
    {
        int suite = -1;

        if ((cardId >= 0) && (cardId < 13))
        {
            suite = 1;
        }
        else if ((cardId >= 13) && (cardId < 26))
        {
            suite = 2;
        }
        else if ((cardId >= 26) && (cardId < 39))
        {
            suite = 3;
        }
        else if ((cardId >= 39) && (cardId < 52))
        {
            suite = 4;
        }
        else
        {
            suite = -1;
        }

        return suite;
    }
    /// <summary>
    /// cardId is used directly as an index into allCards, so it must be a valid position there.
    /// </summary>
    private string findCardNameFromCardId(int cardId)
    {
        return allCards[cardId];
    }
    /// <summary>
    /// Reads the played slot from the second ';'-separated field of a stored memory value. For
    /// example, "a;7" with cardCount 13 yields true and 7, while "a;13", "a;x" or a value with no
    /// ';' yields false. Callers must use cardIndex only when this returns true: a failed parse
    /// leaves 0, and an out-of-range number leaves that number.
    /// </summary>
    private bool TryGetPlayedCardIndex(string memoryValue, int cardCount, out int cardIndex)
    {
        cardIndex = -1;
        // A null or empty value fails at once with cardIndex left at -1.
        if (string.IsNullOrEmpty(memoryValue))
        {
            return false;
        }
        string[] parts = memoryValue.Split(';');
        return parts.Length > 1 && int.TryParse(parts[1], out cardIndex) && cardIndex >= 0 && cardIndex < cardCount;
    }
    /// <summary>
    /// Returns at once. The post, its retries and the wait that follows it all run in the
    /// coroutine.
    /// </summary>
    public void UpdatePlayerTurnOnTheServer(int playerNo, int cardIndex)
    {
        Debugger.Log("playerNo - " + playerNo + ", cardIndex - " + cardIndex);
        StartCoroutine(WWW_UpdatePlayerTurnOnTheServer(playerNo, cardIndex)); //this is coroutine
    }
    IEnumerator WWW_UpdatePlayerTurnOnTheServer(int playerNo, int cardIndex)
    {
        // roundNo is sent one higher than the stored round number. uniqueId comes from PlayerPrefs
        // and gameKey from ScoreBoardDBVsOnePlayer, so both must be set before any move is posted.
        string makeURL = "http://game-server.example/callbreakking/" + BraraTix.gameVersion + "/play2P/update_turn_value_on_the_server.php?uniqueId=" + PlayerPrefs.GetString("unique_id") + "&companyId=1&appId=1&appModeId=1&gameKey=" + ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer() + "&roundNo=" + (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() + 1) + "&playerNo=" + playerNo + "&cardIndex=" + cardIndex;
        // The loop below yields one frame at a time until the request finishes or reports an
        // error.
        WWW www = new WWW(makeURL);
        // Wait for download to complete
        while (www.isDone == false && string.IsNullOrEmpty(www.error))
            yield return null;

        // A reply only counts as a move acknowledgement when its trimmed text contains "P". Any
        // other reply, or an error, sends the same move again at once, so that it reaches the
        // server before the next one and the wait for the next player still starts.
        if ((string.IsNullOrEmpty(www.error)) && (www.text.Trim().Contains("P")))
        {
            // The trimmed reply becomes the stored game key value. Each wait started afterwards
            // passes it to WaitForAMemoryValueChange along with the game key.
            ScoreBoardDBVsOnePlayer.setGameKeyValueVsOnePlayer(www.text.Trim());
            Debugger.Log("CURRENT_LOCAL_MEMORY_VALUE = " + ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer() + ", Card = " + DisplayCard(playerNo));
            // Chooses what to wait for next. Local seat 3 waits through
            // Player3WaitingForPlayer4Move, and a posted move numbered 2 (from
            // PlayP2TurnInGamePlay) waits through Player1WaitingForPlayer3Move. The two checks are
            // independent, so both can start.
            if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 3)
            {
                Player3WaitingForPlayer4Move();
            }

            if (playerNo == 2)
            {
                Player1WaitingForPlayer3Move();
            }
        }
        else
        {
            StartCoroutine(WWW_UpdatePlayerTurnOnTheServer(playerNo, cardIndex));
        }
    }

    /// <summary>
    /// Starts P3's timer and waits on the game key, naming this class and the callback as strings.
    /// Those strings must match the callback method's name exactly.
    /// </summary>
    private void Player3WaitingForPlayer1Move()
    {
        Debugger.Log("");

        StartTimerForP3();
        GameMemoryManager.Instance.WaitForAMemoryValueChange(ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer(), ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer(), 20.0f, "GameScreen4", "callback_WFAMVC_Player3WaitingForPlayer1Move");
    }

    /// <summary>
    /// Reads a remote move into player 3's hand arrays. The new value is stored whatever
    /// getIsSuccess reports. If the value does not parse to a valid slot, the method returns with
    /// no card played and P3's timer still running.
    /// </summary>
    private void callback_WFAMVC_Player3WaitingForPlayer1Move(GameMemoryCallbackVar gameMemoryCallbackVar)
    {
        Debugger.Log("Is Success - " + gameMemoryCallbackVar.getIsSuccess() + ", New Memory Value - " + gameMemoryCallbackVar.getNewMemoryValue());

        ScoreBoardDBVsOnePlayer.setGameKeyValueVsOnePlayer(gameMemoryCallbackVar.getNewMemoryValue());
        Debugger.Log("CURRENT_LOCAL_MEMORY_VALUE = " + ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer() + ", Card = " + DisplayCard(3));
        int selectedIndex;
        if (!TryGetPlayedCardIndex(ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer(), player3CardSetVisible.Length, out selectedIndex))
        {
            return;
        }
        player3CardSelectedIndex = selectedIndex;
        // The slot is marked played before chanceNo is checked, so it is cleared even on the
        // winner path.
        player3CardSetVisible[player3CardSelectedIndex] = false;
        if (chanceNo <= 4)
        {
            //Moving the selected card on the center chance1 location
            if (chanceNo == 1)
            {
                chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player3CardSetName[selectedIndex], player3CardSetXLocationProjection[selectedIndex], player3CardSetYLocationProjection[selectedIndex], 80.0f, 116.0f);
                chance1CardId = player3CardSetId[player3CardSelectedIndex];
                // At chance 1 the remote card's suit sets suiteId.
                suiteId = findSuiteFromCardId(player3CardSetId[selectedIndex]);
            }
            else if (chanceNo == 2)
            {
                chance2Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player3CardSetName[selectedIndex], player3CardSetXLocationProjection[selectedIndex], player3CardSetYLocationProjection[selectedIndex], 80.0f, 116.0f);
                chance2CardId = player3CardSetId[player3CardSelectedIndex];
            }
            else if (chanceNo == 3)
            {
                chance3Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player3CardSetName[selectedIndex], player3CardSetXLocationProjection[selectedIndex], player3CardSetYLocationProjection[selectedIndex], 80.0f, 116.0f);
                chance3CardId = player3CardSetId[player3CardSelectedIndex];
            }
            else if (chanceNo == 4)
            {
                chance4Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player3CardSetName[selectedIndex], player3CardSetXLocationProjection[selectedIndex], player3CardSetYLocationProjection[selectedIndex], 80.0f, 116.0f);
            }
            isMovementOn = true;
            movePlayer3PlayedCardOnTable = true;
            // The turn count is incremented here.
            ScoreBoardDBVsOnePlayer.setTurnNumberPlayedVsOnePlayer(ScoreBoardDBVsOnePlayer.getTurnNumberPlayedVsOnePlayer() + 1);
            // Every timer is stopped here, not only P3's.
            StopAllTimers();
        }
        else
        {
            // Unity's Invoke calls the method by name after 0.3 seconds. On this path no image is
            // created and the turn count is not raised.
            Invoke("decideWinnerAndMoveTableCardsTowardsTheWinner", 0.3f);
        }
    }

    /// <summary>
    /// Plays seat 2 locally. whichCardToPlay receives the hand ids, the visibility flags and the
    /// current chanceNo, and its result indexes player 2's arrays. The chosen card is then posted
    /// as player 2, which, once acknowledged, starts Player1WaitingForPlayer3Move.
    /// </summary>
    private void PlayP2TurnInGamePlay()
    {
        Debugger.Log("chanceNo - " + chanceNo);


        if (chanceNo <= 4)
        {
            if (chanceNo == 1)
            {
                //=========== P2 Moving the selected card on the center chance1 location==============
                player2CardSelectedIndex = whichCardToPlay(player2CardSetId, player2CardSetVisible, 1, 0, 0, 0, "P2");
                chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player2CardSetName[player2CardSelectedIndex], player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80.0f, 116.0f);
                chance1CardId = player2CardSetId[player2CardSelectedIndex];

            }
            else if (chanceNo == 2)
            {
                player2CardSelectedIndex = whichCardToPlay(player2CardSetId, player2CardSetVisible, 2, 0, 0, 0, "P2");
                chance2Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player2CardSetName[player2CardSelectedIndex], player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80.0f, 116.0f);
                chance2CardId = player2CardSetId[player2CardSelectedIndex];
            }
            else if (chanceNo == 3)
            {
                player2CardSelectedIndex = whichCardToPlay(player2CardSetId, player2CardSetVisible, 3, 0, 0, 0, "P2");
                chance3Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player2CardSetName[player2CardSelectedIndex], player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80.0f, 116.0f);
                chance3CardId = player2CardSetId[player2CardSelectedIndex];
            }
            else if (chanceNo == 4)
            {
                player2CardSelectedIndex = whichCardToPlay(player2CardSetId, player2CardSetVisible, 4, 0, 0, 0, "P2");
                chance4Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player2CardSetName[player2CardSelectedIndex], player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80.0f, 116.0f);
            }

            isMovementOn = true;
            movePlayer2PlayedCardOnTable = true;
            // The post runs as a coroutine, so it returns before the hand state below is updated.
            // The acknowledgement arrives in a later frame.
            UpdatePlayerTurnOnTheServer(2, player2CardSelectedIndex);
            player2NoOfCardsRemaining--;
            player2CardSetVisible[player2CardSelectedIndex] = false;
            player2CardSet[player2CardSelectedIndex].SetActive(false);
        }
        else
        {
            Invoke("decideWinnerAndMoveTableCardsTowardsTheWinner", 0.3f);
        }
        // Runs on both paths, so P2's timer stops whether or not a card was played.
        StopTimerForP2();
    }

    /// <summary>
    /// Starts P4's timer and waits for a value change whose callback reads player 4's hand.
    /// </summary>
    private void Player3WaitingForPlayer2Move()
    {
        Debugger.Log("");
        StartTimerForP4();
        GameMemoryManager.Instance.WaitForAMemoryValueChange(ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer(), ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer(), 20.0f, "GameScreen4", "callback_WFAMVC_Player3WaitingForPlayer2Move");
    }

    /// <summary>
    /// Follows the same pattern as the player 3 callback, but with player 4's arrays. An unparsable
    /// value returns with P4's timer still running.
    /// </summary>
    private void callback_WFAMVC_Player3WaitingForPlayer2Move(GameMemoryCallbackVar gameMemoryCallbackVar)
    {
        Debugger.Log("Is Success - " + gameMemoryCallbackVar.getIsSuccess() + ", New Memory Value - " + gameMemoryCallbackVar.getNewMemoryValue());

        ScoreBoardDBVsOnePlayer.setGameKeyValueVsOnePlayer(gameMemoryCallbackVar.getNewMemoryValue());
        Debugger.Log("CURRENT_LOCAL_MEMORY_VALUE = " + ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer() + ", Card = " + DisplayCard(4));
        int selectedIndex;
        if (!TryGetPlayedCardIndex(ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer(), player4CardSetVisible.Length, out selectedIndex))
        {
            return;
        }

        player4CardSelectedIndex = selectedIndex;
        // As in the player 3 callback, the slot is cleared before chanceNo is checked.
        player4CardSetVisible[player4CardSelectedIndex] = false;
        if (chanceNo <= 4)
        {
            //Moving the selected card on the center chance1 location
            if (chanceNo == 1)
            {
                chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player4CardSetName[player4CardSelectedIndex], player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80.0f, 116.0f);
                chance1CardId = player4CardSetId[player4CardSelectedIndex];
                suiteId = findSuiteFromCardId(player4CardSetId[selectedIndex]);
            }
            else if (chanceNo == 2)
            {
                chance2Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player4CardSetName[player4CardSelectedIndex], player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80.0f, 116.0f);
                chance2CardId = player4CardSetId[player4CardSelectedIndex];
            }
            else if (chanceNo == 3)
            {
                chance3Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player4CardSetName[player4CardSelectedIndex], player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80.0f, 116.0f);
                chance3CardId = player4CardSetId[player4CardSelectedIndex];
            }
            else if (chanceNo == 4)
            {
                chance4Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player4CardSetName[player4CardSelectedIndex], player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80.0f, 116.0f);
            }
            isMovementOn = true;
            movePlayer4PlayedCardOnTable = true;
            // The turn count is incremented here, as in the P3 callback above.
            ScoreBoardDBVsOnePlayer.setTurnNumberPlayedVsOnePlayer(ScoreBoardDBVsOnePlayer.getTurnNumberPlayedVsOnePlayer() + 1);
            // Only P4's timer is stopped here, unlike the callbacks that call StopAllTimers.
            StopTimerForP4();
        }
        else
        {
            Invoke("decideWinnerAndMoveTableCardsTowardsTheWinner", 0.3f);
        }
    }

    /// <summary>
    /// Reached after seat 2's move is acknowledged. It starts P3's timer, logs the key and its
    /// current value, then waits for the next change.
    /// </summary>
    private void Player1WaitingForPlayer3Move()
    {
        Debugger.Log("");

        StartTimerForP3();
        Debugger.Log("ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer = " + ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer());
        Debugger.Log("ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer = " + ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer());
        GameMemoryManager.Instance.WaitForAMemoryValueChange(ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer(), ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer(), 20.0f, "GameScreen4", "callback_WFAMVC_Player1WaitingForPlayer3Move");
    }

    /// <summary>
    /// Reads player 3's move. Unlike the other callbacks, the slot is hidden, the remaining-count
    /// lowered and the card object deactivated only when chanceNo is 4 or less.
    /// </summary>
    private void callback_WFAMVC_Player1WaitingForPlayer3Move(GameMemoryCallbackVar gameMemoryCallbackVar)
    {
        Debugger.Log("Is Success - " + gameMemoryCallbackVar.getIsSuccess() + ", New Memory Value - " + gameMemoryCallbackVar.getNewMemoryValue());
        ScoreBoardDBVsOnePlayer.setGameKeyValueVsOnePlayer(gameMemoryCallbackVar.getNewMemoryValue());
        Debugger.Log("CURRENT_LOCAL_MEMORY_VALUE = " + ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer() + ", Card = " + DisplayCard(3));

        int selectedIndex;
        if (!TryGetPlayedCardIndex(ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer(), player3CardSetVisible.Length, out selectedIndex))
        {
            return;
        }
        player3CardSelectedIndex = selectedIndex;
        if (chanceNo <= 4)
        {
            //Moving the selected card on the center chance1 location
            if (chanceNo == 1)
            {
                chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player3CardSetName[player3CardSelectedIndex], player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex], 80.0f, 116.0f);
                chance1CardId = player3CardSetId[player3CardSelectedIndex];
                suiteId = findSuiteFromCardId(player3CardSetId[selectedIndex]);
            }
            else if (chanceNo == 2)
            {
                chance2Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player3CardSetName[player3CardSelectedIndex], player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex], 80.0f, 116.0f);
                chance2CardId = player3CardSetId[player3CardSelectedIndex];
            }
            else if (chanceNo == 3)
            {
                chance3Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player3CardSetName[player3CardSelectedIndex], player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex], 80.0f, 116.0f);
                chance3CardId = player3CardSetId[player3CardSelectedIndex];
            }
            else if (chanceNo == 4)
            {
                chance4Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player3CardSetName[player3CardSelectedIndex], player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex], 80.0f, 116.0f);
            }
            isMovementOn = true;
            movePlayer3PlayedCardOnTable = true;
            player3NoOfCardsRemaining--;
            player3CardSetVisible[player3CardSelectedIndex] = false;
            player3CardSet[player3CardSelectedIndex].SetActive(false);

        }
        else
        {
            Invoke("decideWinnerAndMoveTableCardsTowardsTheWinner", 0.3f);
        }

        // Outside the chanceNo branch, so the turn count rises and P3's timer stops on the winner
        // path too. That happens only when the value parsed; an invalid value returns earlier.
        ScoreBoardDBVsOnePlayer.setTurnNumberPlayedVsOnePlayer(ScoreBoardDBVsOnePlayer.getTurnNumberPlayedVsOnePlayer() + 1);
        StopTimerForP3();
    }


    /// <summary>
    /// Plays seat 4 locally, as PlayP2TurnInGamePlay does for seat 2. It posts the move as player
    /// 4, which by itself starts no wait once acknowledged.
    /// </summary>
    private void PlayP4TurnInGamePlay()
    {
        Debugger.Log("chanceNo - " + chanceNo);

        if (chanceNo <= 4)
        {
            if (chanceNo == 1)
            {
                //=========== P4 Moving the selected card on the center chance1 location==============
                player4CardSelectedIndex = whichCardToPlay(player4CardSetId, player4CardSetVisible, 1, 0, 0, 0, "P4");
                chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player4CardSetName[player4CardSelectedIndex], player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80.0f, 116.0f);
                chance1CardId = player4CardSetId[player4CardSelectedIndex];

            }
            else if (chanceNo == 2)
            {
                player4CardSelectedIndex = whichCardToPlay(player4CardSetId, player4CardSetVisible, 2, 0, 0, 0, "P4");
                chance2Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player4CardSetName[player4CardSelectedIndex], player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80.0f, 116.0f);
                chance2CardId = player4CardSetId[player4CardSelectedIndex];
            }
            else if (chanceNo == 3)
            {
                player4CardSelectedIndex = whichCardToPlay(player4CardSetId, player4CardSetVisible, 3, 0, 0, 0, "P4");
                chance3Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player4CardSetName[player4CardSelectedIndex], player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80.0f, 116.0f);
                chance3CardId = player4CardSetId[player4CardSelectedIndex];
            }
            else if (chanceNo == 4)
            {
                player4CardSelectedIndex = whichCardToPlay(player4CardSetId, player4CardSetVisible, 4, 0, 0, 0, "P4");
                chance4Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player4CardSetName[player4CardSelectedIndex], player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80.0f, 116.0f);
            }

            isMovementOn = true;
            movePlayer4PlayedCardOnTable = true;
            // Posted before the hand is updated. The coroutine only reaches the server in later
            // frames.
            UpdatePlayerTurnOnTheServer(4, player4CardSelectedIndex);
            player4NoOfCardsRemaining--;
            player4CardSetVisible[player4CardSelectedIndex] = false;
            player4CardSet[player4CardSelectedIndex].SetActive(false);
        }
        else
        {
            Invoke("decideWinnerAndMoveTableCardsTowardsTheWinner", 0.3f);
        }
        // Stops P4's timer on both the play path and the winner path.
        StopTimerForP4();
    }


    /// <summary>
    /// Entered from the acknowledgement when the local seat is 3. It starts P2's timer and waits
    /// for a change whose callback reads player 2's hand.
    /// </summary>
    private void Player3WaitingForPlayer4Move()
    {
        Debugger.Log("");

        StartTimerForP2();
        GameMemoryManager.Instance.WaitForAMemoryValueChange(ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer(), ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer(), 20.0f, "GameScreen4", "callback_WFAMVC_Player3WaitingForPlayer4Move");
    }

    /// <summary>
    /// Parses the callback's own new value rather than the stored copy. The two are equal here
    /// because the stored copy was set from it just before.
    /// </summary>
    private void callback_WFAMVC_Player3WaitingForPlayer4Move(GameMemoryCallbackVar gameMemoryCallbackVar)
    {
        Debugger.Log("Is Success - " + gameMemoryCallbackVar.getIsSuccess() + ", New Memory Value - " + gameMemoryCallbackVar.getNewMemoryValue());

        ScoreBoardDBVsOnePlayer.setGameKeyValueVsOnePlayer(gameMemoryCallbackVar.getNewMemoryValue());
        Debugger.Log("CURRENT_LOCAL_MEMORY_VALUE = " + ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer() + ", Card = " + DisplayCard(2));
        int selectedIndex;
        if (!TryGetPlayedCardIndex(gameMemoryCallbackVar.getNewMemoryValue(), player2CardSetVisible.Length, out selectedIndex))
        {
            return;
        }

        player2CardSelectedIndex = selectedIndex;
        // Marks player 2's slot played before the chanceNo check, as the other remote callbacks
        // do.
        player2CardSetVisible[player2CardSelectedIndex] = false;

        if (chanceNo <= 4)
        {
            //Moving the selected card on the center chance1 location
            if (chanceNo == 1)
            {
                chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player2CardSetName[player2CardSelectedIndex], player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80.0f, 116.0f);
                chance1CardId = player2CardSetId[player2CardSelectedIndex];
                suiteId = findSuiteFromCardId(player2CardSetId[selectedIndex]);
            }
            else if (chanceNo == 2)
            {
                chance2Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player2CardSetName[player2CardSelectedIndex], player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80.0f, 116.0f);
                chance2CardId = player2CardSetId[player2CardSelectedIndex];
            }
            else if (chanceNo == 3)
            {
                chance3Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player2CardSetName[player2CardSelectedIndex], player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80.0f, 116.0f);
                chance3CardId = player2CardSetId[player2CardSelectedIndex];
            }
            else if (chanceNo == 4)
            {
                chance4Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player2CardSetName[player2CardSelectedIndex], player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80.0f, 116.0f);
            }
            isMovementOn = true;
            movePlayer2PlayedCardOnTable = true;
            ScoreBoardDBVsOnePlayer.setTurnNumberPlayedVsOnePlayer(ScoreBoardDBVsOnePlayer.getTurnNumberPlayedVsOnePlayer() + 1);
            // All timers stop once the remote card is placed.
            StopAllTimers();
        }
        else
        {
            Invoke("decideWinnerAndMoveTableCardsTowardsTheWinner", 0.3f);
        }
    }
}
