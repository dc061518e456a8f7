/*
 * Runs the card side of a four-player, 13-card-per-hand game against the computer: it deals a
 * 52-card deck, sorts each hand, estimates a player's bid, picks the winner of four played cards,
 * draws glow frames and refreshes or tears down the screen's objects. A card id is its index in
 * allCards, so ids 0-12, 13-25, 26-38 and 39-51 form the four suit blocks that findSuiteFromCardId
 * numbers 1 to 4. The per-player id and name arrays are shared state: shuffleAndDistributeCards1
 * fills them, arrangeCardsForAllPlayers keeps each id/name pair aligned, and the bid and display
 * methods read them. decideWhichCardIsBigger depends on the suiteId field being set before it is
 * called, and in its comparison the 0-12 block beats every other block.
 */
using Facebook.MiniJSON;
using Facebook.Unity;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public partial class GameScreen2 : MonoBehaviour
{
    /// <summary>
    /// Gets the bid value for a player.
    /// </summary>
    /// <param name="playerCardSetId">Player card set identifier.</param>
    /// <returns></returns>
    int getBidValueForAPlayer(int[] playerCardSetId)
    {
        // Starts at 1 so that a hand with no counted winners still bids 1 rather than 0.
        int playerBid = 1;
        int commonWinners = 0;
        int lowSpadeCount = 0;
        int heartCount = 0;
        int clubCount = 0;
        int diamondCount = 0;
        int j;

        // Only the first 13 entries of the array are read, so it must hold at least 13 ids; an
        // entry of -1 (a name not found in allCards) matches none of the ranges.
        for (j = 0; j < 13; j++)
        {
            // This counts 0-9, not 0-12, so 10-12 are excluded from lowSpadeCount even though the
            // other blocks use their full 13 ids.
            if(playerCardSetId[j]>=0 && playerCardSetId[j]<=9)
            {
                lowSpadeCount += 1;
            }
            // These block counts are not used directly; they only decide, in the next loop,
            // whether the second-highest id of blocks 13-25, 26-38 and 39-51 is counted as a
            // winner.
            if (playerCardSetId[j] >= 13 && playerCardSetId[j] <= 25)
            {
                heartCount += 1;
            }
            if (playerCardSetId [j] >= 26 && playerCardSetId [j] <= 38) {
                clubCount += 1;
            }
            if (playerCardSetId [j] >= 39 && playerCardSetId [j] <= 51) {
                diamondCount += 1;
            }
        }

        // Ids 10, 11 and 12 of the first block and the top id of every other block count as
        // winners unconditionally, so ids 10-12 add to the total here even though they are left
        // out of lowSpadeCount.
        for (j = 0; j < 13; j++)
        {
            if (playerCardSetId[j] == 12) {
                commonWinners += 1;
            }
            if (playerCardSetId [j] == 25) {
                commonWinners += 1;
            }
            if (playerCardSetId [j] == 38) {
                commonWinners += 1;
            }
            if (playerCardSetId [j] == 51) {
                commonWinners += 1;
            }
            if (playerCardSetId [j] == 11) {
                commonWinners += 1;
            }
            if (playerCardSetId [j] == 10) {
                commonWinners += 1;
            }
            // Id 24 counts only with at least three cards from 13-25 in the hand; with two or
            // fewer it adds nothing.
            if (playerCardSetId [j] == 24 && heartCount >= 3) {
                commonWinners += 1;
            }
            if (playerCardSetId [j] == 37 && clubCount >= 3) {
                commonWinners += 1;
            }
            if (playerCardSetId [j] == 50 && diamondCount >= 3) {
                commonWinners += 1;
            }
        }

        // Every low card beyond the second adds one: with ids 0, 1, 2 and 3 held, lowSpadeCount is
        // 4 and 2 winners are added.
        if (lowSpadeCount >= 3) {
            commonWinners = commonWinners + (lowSpadeCount - 2);
        }
        // commonWinners can only grow from 0, so this replaces the default 1 whenever at least one
        // winner was counted.
        if (commonWinners != 0) {
            playerBid = commonWinners;
        }
        // The result always lies from 1 to 5: totals 1 to 4 stay as they are, 5 becomes 4, and 6
        // or more becomes 5. For example, ids 12, 25 and 11 give 3, and with lowSpadeCount 4 the
        // total becomes 5, so the bid is 4.
        if ((playerBid >= 6)) {
            playerBid = 5;
        } else if ((playerBid == 5)) {
            playerBid = 4;
        }
        return playerBid;
    }
    /// <summary>
    /// Rebuilds the four "obtained/bid" labels rather than editing their text: each old label is
    /// destroyed and a new one is created at a fixed position on panelObject, using the values
    /// ScoreBoardDBVsComputer currently reports.
    /// </summary>
    void updateScoreOnGameScreen()
    {
        UnityEngine.Object.Destroy(player1ObtainedVsBidGO);
        UnityEngine.Object.Destroy(player2ObtainedVsBidGO);
        UnityEngine.Object.Destroy(player3ObtainedVsBidGO);
        UnityEngine.Object.Destroy(player4ObtainedVsBidGO);
        // Player 1 sits at the bottom left, player 2 on the right, player 3 at the top and player
        // 4 on the left; each label is 24-point white text.
        player1ObtainedVsBidGO = commonMethods.CreateText(panelObject.transform, -355, -112, 0, 0, ScoreBoardDBVsComputer.getPlayer1ObtainedVsComputer() + "/" + ScoreBoardDBVsComputer.getPlayer1BidVsComputer(), 24, "white");
        player2ObtainedVsBidGO = commonMethods.CreateText(panelObject.transform, 365, 96, 0, 0, ScoreBoardDBVsComputer.getPlayer2ObtainedVsComputer() + "/" + ScoreBoardDBVsComputer.getPlayer2BidVsComputer(), 24, "white");
        player3ObtainedVsBidGO = commonMethods.CreateText(panelObject.transform, 65, 205, 0, 0, ScoreBoardDBVsComputer.getPlayer3ObtainedVsComputer() + "/" + ScoreBoardDBVsComputer.getPlayer3BidVsComputer(), 24, "white");
        player4ObtainedVsBidGO = commonMethods.CreateText(panelObject.transform, (-365), 96, 0, 0, ScoreBoardDBVsComputer.getPlayer4ObtainedVsComputer() + "/" + ScoreBoardDBVsComputer.getPlayer4BidVsComputer(), 24, "white");
    }

    /// <summary>
    /// Starts the animation is responsible for starting the animation of the card distribution.
    /// </summary>
    void StartAnimation()
    {
        // This debugger check and its log line repeat at the top of most methods here and have no
        // effect on game state.
        if (BraraTix.Instance.isDebuggerOn)
        {
            Debug.Log("********** GameScreen2 : StartAnimation **********");
        }
        // Only raises the flag; nothing in this method starts any motion itself.
        isCardDistributionOn = true;
    }

    /// <summary>
    /// Shows the user1 cards animation.
    /// </summary>
    void ShowUser1CardsAnimation()
    {
        if (BraraTix.Instance.isDebuggerOn)
        {
            Debug.Log("********** GameScreen2 : ShowUser1CardsAnimation **********");
        }

        // Hides all 52 card backs, so allCardsBack must already be filled with 52 objects.
        for (int i = 0; i < 52; i++)
        {
            allCardsBack[i].SetActive(false);
        }

        // player1CardSet is filled by shuffleAndDistributeCards1, so that method must run before
        // this one.
        for (int i = 0; i < 13; i++)
        {
            player1CardSet[i].SetActive(true);
        }

        // Only sets the flag after player 1's images are made visible.
        isShowUser1CardsOn = true;
    }

    /// <summary>
    /// Shuffles the and distribute cards1 is responsible for shuffling the cards and then distributing the cards.
    /// </summary>
    void shuffleAndDistributeCards1()
    {
        if (BraraTix.Instance.isDebuggerOn)
        {
            Debug.Log("********** GameScreen2 : shuffleAndDistributeCards1 **********");
        }

        int i;
        int cardEndIndex = 51;
        int randoNum;

        // Works on a copy so the draw can overwrite slots without changing allCards, which
        // findCardIdFromCardName still scans.
        string[] allCardsTemp = new string[52];

        for (i = 0; i < 52; i++)
        {
            allCardsTemp[i] = allCards[i];
        }

        for (i = 0; i < 13; i++)
        {
            // UnityEngine.Random.Range with int arguments excludes its upper bound, so the + 1
            // keeps the slot at cardEndIndex selectable.
            randoNum = Random.Range(0, cardEndIndex + 1);
            player1CardSetId[i] = findCardIdFromCardName(allCardsTemp[randoNum]);
            player1CardSetName[i] = allCardsTemp[randoNum];
            // The drawn slot is overwritten with the last live card and the live range shrinks by
            // one, so no card is dealt twice. Across the four hands cardEndIndex falls from 51 to
            // -1, which uses up all 52 cards.
            allCardsTemp[randoNum] = allCardsTemp[cardEndIndex];
            cardEndIndex = cardEndIndex - 1;
        }

        // Sorts before player 1's images are built, so image i and button i follow ascending card
        // id. At this point only player 1's arrays hold the new deal; the other three are sorted
        // again at the end.
        arrangeCardsForAllPlayers();

        for (i = 0; i < 13; i++)
        {
            player1CardSet[i] = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player1CardSetName[i], player1CardSetXLocation[i], player1CardSetYLocationProjection[i],80,116);
            player1CardSet[i].SetActive(false);
            // A copy per pass is needed because i is declared once for the whole method; a
            // delegate capturing i would see its final value 13 when clicked.
            int index = i;
            // Each card gets both a plain image and a clickable button at the same spot, both
            // hidden here; Player1CardClicked receives the card's sorted position, not its id.
            player1CardSetAsButton[i] = commonMethods.CreateButtonWithImage(panelObject.transform,"Card/" + player1CardSetName[i], player1CardSetXLocation[i], player1CardSetYLocationProjection[i],80,116, delegate { Player1CardClicked(index); });
            player1CardSetAsButton[i].SetActive(false);
        }

        // Continues the same draw from the remaining cards, so player 2 takes 13 of the 39 cards
        // left.
        for (i = 0; i < 13; i++)
        {
            randoNum = Random.Range(0, cardEndIndex + 1);
            player2CardSetId[i] = findCardIdFromCardName(allCardsTemp[randoNum]);
            player2CardSetName[i] = allCardsTemp[randoNum];
            allCardsTemp[randoNum] = allCardsTemp[cardEndIndex];
            cardEndIndex = cardEndIndex - 1;
        }
        // These images use the names in draw order, since this hand has not been sorted yet.
        for (i = 0; i < 13; i++)
        {
            player2CardSet[i] = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player2CardSetName[i], player2CardSetXLocationProjection[i], player2CardSetYLocationProjection[i],80,116);
            player2CardSet[i].SetActive(false);
        }

        for (i = 0; i < 13; i++)
        {
            randoNum = Random.Range(0, cardEndIndex + 1);
            player3CardSetId[i] = findCardIdFromCardName(allCardsTemp[randoNum]);
            player3CardSetName[i] = allCardsTemp[randoNum];
            allCardsTemp[randoNum] = allCardsTemp[cardEndIndex];
            cardEndIndex = cardEndIndex - 1;
        }
        for (i = 0; i < 13; i++)
        {
            player3CardSet[i] = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player3CardSetName[i], player3CardSetXLocationProjection[i], player3CardSetYLocationProjection[i],80,116);
            player3CardSet[i].SetActive(false);
        }

        for (i = 0; i < 13; i++)
        {
            randoNum = Random.Range(0, cardEndIndex + 1);
            player4CardSetId[i] = findCardIdFromCardName(allCardsTemp[randoNum]);
            player4CardSetName[i] = allCardsTemp[randoNum];
            allCardsTemp[randoNum] = allCardsTemp[cardEndIndex];
            cardEndIndex = cardEndIndex - 1;
        }
        for (i = 0; i < 13; i++)
        {
            player4CardSet[i] = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player4CardSetName[i], player4CardSetXLocationProjection[i], player4CardSetYLocationProjection[i],80,116);
            player4CardSet[i].SetActive(false);
        }

        for (i = 0; i < 13; i++)
        {
            /*** For Player1 ***/
            player1CardSetVisible[i] = true;
            // These projection positions are written after all the images above have been placed,
            // so they affect later reads only. Player 1's x steps 52 units per card, from -270 for
            // i = 0 to 354 for i = 12, with y at -150; the other players keep a single point per
            // hand.
            player1CardSetXLocationProjection[i] = -270 + (52) * i;
            player1CardSetYLocationProjection[i] = 270 - 420;
            /*** For Player2 ***/
            player2CardSetVisible[i] = true;
            player2CardSetXLocationProjection[i] = 270 + 130;
            player2CardSetYLocationProjection[i] = 270 - 235;
            /*** For Player3 ***/
            player3CardSetVisible[i] = true;
            player3CardSetXLocationProjection[i] = 0;
            player3CardSetYLocationProjection[i] = 250;
            /*** For Player4 ***/
            player4CardSetVisible[i] = true;
            player4CardSetXLocationProjection[i] = -400;
            player4CardSetYLocationProjection[i] = 270 - 235;
        }
        // Sorts all four hands again; this is the first sort that covers the cards just dealt to
        // players 2 to 4.
        arrangeCardsForAllPlayers();
    }


    /// <summary>
    /// Arranges the card for all the players. First level card arrangement is in ascending order.
    /// </summary>
    void arrangeCardsForAllPlayers()
    {
        if (BraraTix.Instance.isDebuggerOn)
        {
            Debug.Log("********** GameScreen2 : arrangeCardsForAllPlayers **********");
        }
        int temp;
        string tempStr;
        int i, j;
        // Each pass compares slot i with every later slot and swaps whenever the later id is
        // smaller, so after pass i slot i holds the smallest id left; 13 cards take 78 comparisons
        // per player.
        for (i = 0; i < 13; i++)
        {
            for (j = i + 1; j < 13; j++)
            {
                // The name moves with the id on every swap, so name[k] always matches id[k]; for
                // example, ids 40, 3, 17 end as 3, 17, 40 with their names in the same order.
                if (player1CardSetId[j] < player1CardSetId[i])
                {
                    temp = player1CardSetId[i];
                    player1CardSetId[i] = player1CardSetId[j];
                    player1CardSetId[j] = temp;
                    tempStr = player1CardSetName[i];
                    player1CardSetName[i] = player1CardSetName[j];
                    player1CardSetName[j] = tempStr;
                }
                if (player2CardSetId[j] < player2CardSetId[i])
                {
                    temp = player2CardSetId[i];
                    player2CardSetId[i] = player2CardSetId[j];
                    player2CardSetId[j] = temp;
                    tempStr = player2CardSetName[i];
                    player2CardSetName[i] = player2CardSetName[j];
                    player2CardSetName[j] = tempStr;
                }
                if (player3CardSetId[j] < player3CardSetId[i])
                {
                    temp = player3CardSetId[i];
                    player3CardSetId[i] = player3CardSetId[j];
                    player3CardSetId[j] = temp;
                    tempStr = player3CardSetName[i];
                    player3CardSetName[i] = player3CardSetName[j];
                    player3CardSetName[j] = tempStr;
                }
                if (player4CardSetId[j] < player4CardSetId[i])
                {
                    temp = player4CardSetId[i];
                    player4CardSetId[i] = player4CardSetId[j];
                    player4CardSetId[j] = temp;
                    tempStr = player4CardSetName[i];
                    player4CardSetName[i] = player4CardSetName[j];
                    player4CardSetName[j] = tempStr;
                }
            }
        }
    }

    int findCardIdFromCardName(string cardName)
    {
        int cardIdFound = -1;
        // The scan does not stop at a match, so a name listed twice would return its last index; a
        // name not found returns -1.
        for (int i = 0; i < 52; i++)
        {
            if (allCards[i] == cardName)
            {
                cardIdFound = i;
            }
        }
        return cardIdFound;
    }
    string findCardNameFromCardId(int cardId)
    {
        // Reads allCards directly, so an id outside 0-51, including -1, throws
        // IndexOutOfRangeException.
        return allCards[cardId];
    }
    int findSuiteFromCardId(int cardId)
    {
        int suiteFound;
        // Maps an id to its block number: for example, 30 falls in 26-38 and gives 3; an id
        // outside 0-51 gives -1.
        if (cardId >= 0 && cardId < 13)
        {
            suiteFound = 1;
        }
        else if (cardId >= 13 && cardId < 26)
        {
            suiteFound = 2;
        }
        else if (cardId >= 26 && cardId < 39)
        {
            suiteFound = 3;
        }
        else if (cardId >= 39 && cardId < 52)
        {
            suiteFound = 4;
        }
        else
        { suiteFound = -1; }
        return suiteFound;
    }

    /// <summary>
    /// Displays the cards. THis is only for debugging purpose.
    /// </summary>
    void displayCards()
    {
        if (BraraTix.Instance.isDebuggerOn)
        {
            Debug.Log("********** GameScreen2 : displayCards **********");
        }

        // Builds one line of ids and one line of names per player and writes both through
        // Debug.Log, whether or not the debugger flag is on.
        string cardIdStr = string.Empty;
        string cardNameStr = string.Empty;
        int i;
        for (i = 0; i < 13; i++)
        {
            cardIdStr += player1CardSetId[i] + ",";
            // Each name is followed by a visibility flag in parentheses; the name lookup throws
            // for any id of -1.
            cardNameStr += allCards[player1CardSetId[i]] + "(" + player1CardSetVisible[i] + "),";
        }
        Debug.Log("P1 -> " + cardIdStr);
        Debug.Log("P1 -> " + cardNameStr);

        cardIdStr = string.Empty;
        cardNameStr = string.Empty; ;
        for (i = 0; i < 13; i++)
        {
            cardIdStr += player2CardSetId[i] + ",";
            cardNameStr += allCards[player2CardSetId[i]] + "(" + player1CardSetVisible[i] + "),";
        }
        Debug.Log("P2 -> " + cardIdStr);
        Debug.Log("P2 -> " + cardNameStr);

        cardIdStr = string.Empty;
        cardNameStr = string.Empty; ;
        for (i = 0; i < 13; i++)
        {
            cardIdStr += player3CardSetId[i] + ",";
            cardNameStr += allCards[player3CardSetId[i]] + "(" + player1CardSetVisible[i] + "),";
        }
        Debug.Log("P3 -> " + cardIdStr);
        Debug.Log("P3 -> " + cardNameStr);

        cardIdStr = string.Empty;
        cardNameStr = string.Empty; ;
        for (i = 0; i < 13; i++)
        {
            cardIdStr += player4CardSetId[i] + ",";
            cardNameStr += allCards[player4CardSetId[i]] + "(" + player1CardSetVisible[i] + "),";
        }
        Debug.Log("P4 -> " + cardIdStr);
        Debug.Log("P4 -> " + cardNameStr);
    }

    /// <summary>
    /// Gets the rect glow for the parameters passed.
    /// </summary>
    /// <param name="shadowImage">Shadow image.</param>
    /// <param name="x">The x coordinate.</param>
    /// <param name="y">The y coordinate.</param>
    /// <param name="width">Width.</param>
    /// <param name="height">Height.</param>
    /// <returns></returns>
    GameObject getRectGlow(string shadowImage, int x, int y, int width, int height, int thickness)
    {
        // Builds 12 images of the same sprite centred on one spot: the outermost, width + 11 ×
        // thickness, is the root placed at (x, y), and the others are its children at (0, 0). Each
        // layer is one thickness smaller, down to the exact width and height, and its transparency
        // argument rises from 0.0025 to 0.1. With width 80 and thickness 2, the sizes run from 102
        // down to 80.
        GameObject temp = commonMethods.CreateImageAtLocWithTransparency(panelObject.transform, shadowImage, x, y, width + 11 * thickness, height + 11 * thickness, 2.5f / 1000);
        commonMethods.CreateImageAtLocWithTransparency(temp.transform, shadowImage, 0, 0, width + 10 * thickness, height + 10 * thickness, 4f / 1000);
        commonMethods.CreateImageAtLocWithTransparency(temp.transform, shadowImage, 0, 0, width + 9 * thickness, height + 9 * thickness, 5.5f / 1000);
        commonMethods.CreateImageAtLocWithTransparency(temp.transform, shadowImage, 0, 0, width + 8 * thickness, height + 8 * thickness, 7f / 1000);
        commonMethods.CreateImageAtLocWithTransparency(temp.transform, shadowImage, 0, 0, width + 7 * thickness, height + 7 * thickness, 8.5f / 1000);
        commonMethods.CreateImageAtLocWithTransparency(temp.transform, shadowImage, 0, 0, width + 6 * thickness, height + 6 * thickness, 10f / 1000);
        commonMethods.CreateImageAtLocWithTransparency(temp.transform, shadowImage, 0, 0, width + 5 * thickness, height + 5 * thickness, 25f / 1000);
        commonMethods.CreateImageAtLocWithTransparency(temp.transform, shadowImage, 0, 0, width + 4 * thickness, height + 4 * thickness, 40f / 1000);
        commonMethods.CreateImageAtLocWithTransparency(temp.transform, shadowImage, 0, 0, width + 3 * thickness, height + 3 * thickness, 55f / 1000);
        commonMethods.CreateImageAtLocWithTransparency(temp.transform, shadowImage, 0, 0, width + 2 * thickness, height + 2 * thickness, 70f / 1000);
        commonMethods.CreateImageAtLocWithTransparency(temp.transform, shadowImage, 0, 0, width + 1 * thickness, height + 1 * thickness, 85f / 1000);
        // Only the root is returned; because every layer is its child, moving or destroying the
        // returned object affects the whole glow. A thickness of 0 stacks all the layers at one
        // size.
        commonMethods.CreateImageAtLocWithTransparency(temp.transform, shadowImage, 0, 0, width + 0 * thickness, height + 0 * thickness, 100f / 1000);
        return temp;
    }
    GameObject getRectGlow(GameObject parentObject, string shadowImage, int x, int y, int width, int height, int thickness)
    {
        // Same layout under a caller-chosen parent, but with only 5 layers: the outer root at + 11
        // × thickness and 0.0025, then + 3, + 2, + 1 and + 0 × thickness at 0.055 to 0.1.
        GameObject temp = commonMethods.CreateImageAtLocWithTransparency(parentObject.transform, shadowImage, x, y, width + 11 * thickness, height + 11 * thickness, 2.5f / 1000);
        commonMethods.CreateImageAtLocWithTransparency(temp.transform, shadowImage, 0, 0, width + 3 * thickness, height + 3 * thickness, 55f / 1000);
        commonMethods.CreateImageAtLocWithTransparency(temp.transform, shadowImage, 0, 0, width + 2 * thickness, height + 2 * thickness, 70f / 1000);
        commonMethods.CreateImageAtLocWithTransparency(temp.transform, shadowImage, 0, 0, width + 1 * thickness, height + 1 * thickness, 85f / 1000);
        commonMethods.CreateImageAtLocWithTransparency(temp.transform, shadowImage, 0, 0, width + 0 * thickness, height + 0 * thickness, 100f / 1000);
        return temp;
    }

    /// <summary>
    ///  Decides which card is bigger in the vaid set of criteria fixed for the game.
    /// </summary>
    /// <param name="chance1CardId">Chance1 card identifier.</param>
    /// <param name="chance2CardId">Chance2 card identifier.</param>
    /// <param name="chance3CardId">Chance3 card identifier.</param>
    /// <param name="chance4CardId">Chance4 card identifier.</param>
    /// <returns></returns>
    int decideWhichCardIsBigger(int chance1CardId, int chance2CardId, int chance3CardId, int chance4CardId)
    {
        if (BraraTix.Instance.isDebuggerOn)
        {
            Debug.Log("********** GameScreen2 : decideWhichCardIsBigger **********");
        }
        // The cards are folded in play order, each compared with the current winner, so where the
        // pairwise rule keeps the first card the earlier card wins.
        int chanceWinnerCardId = chance1CardId;
        chanceWinnerCardId = DecideWhichOfTheTwoCardIsBigger(chanceWinnerCardId, chance2CardId);
        chanceWinnerCardId = DecideWhichOfTheTwoCardIsBigger(chanceWinnerCardId, chance3CardId);
        chanceWinnerCardId = DecideWhichOfTheTwoCardIsBigger(chanceWinnerCardId, chance4CardId);
        return chanceWinnerCardId;
    }
    int DecideWhichOfTheTwoCardIsBigger(int cardId1, int cardId2)
    {
        if (BraraTix.Instance.isDebuggerOn)
        {
            Debug.Log("********** GameScreen2 : DecideWhichOfTheTwoCardIsBigger **********");
        }
        int cardIdWinner = cardId1;
        // suiteId must be 1 to 4 before this is called; for any other value, cardId1 is returned
        // unchanged.
        if (suiteId == 1)
        {
            if (cardIdWinner < 13 && cardId2 < 13)
            {
                if (cardIdWinner < cardId2)
                {
                    cardIdWinner = cardId2;
                }
            }
            else if (cardIdWinner < 13 || cardId2 < 13)
            {
                // One card is in 0-12 and the other is not, so the smaller id is always the 0-12
                // card; for example, with suiteId 1, ids 30 and 5 give 5. When neither card is in
                // 0-12, cardId1 is kept.
                if (cardIdWinner > cardId2)
                {
                    cardIdWinner = cardId2;
                }
            }
        }
        else if (suiteId == 2)
        {
            if (cardIdWinner < 13 && cardId2 < 13)
            {
                if (cardIdWinner < cardId2)
                {
                    cardIdWinner = cardId2;
                }
            }
            else if (cardIdWinner < 13 || cardId2 < 13)
            {
                if (cardIdWinner > cardId2)
                {
                    cardIdWinner = cardId2;
                }
            }
            else if ((cardIdWinner >= 13 && cardIdWinner < 26) && (cardId2 >= 13 && cardId2 < 26))
            {
                if (cardIdWinner < cardId2)
                {
                    cardIdWinner = cardId2;
                }
            }
            else if ((cardIdWinner >= 13 && cardIdWinner < 26) || (cardId2 >= 13 && cardId2 < 26))
            {
                // Only one card belongs to the suiteId block: it wins whether it is cardId2 (taken
                // here) or cardId1 (kept). Two cards from other blocks keep cardId1, so with
                // suiteId 2, ids 30 and 40 return 30.
                if (cardId2 >= 13 && cardId2 < 26)
                {
                    cardIdWinner = cardId2;
                }
            }
        }
        else if (suiteId == 3)
        {
            if (cardIdWinner < 13 && cardId2 < 13)
            {
                if (cardIdWinner < cardId2)
                {
                    cardIdWinner = cardId2;
                }
            }
            else if (cardIdWinner < 13 || cardId2 < 13)
            {
                if (cardIdWinner > cardId2)
                {
                    cardIdWinner = cardId2;
                }
            }
            else if ((cardIdWinner >= 26 && cardIdWinner < 39) && (cardId2 >= 26 && cardId2 < 39))
            {
                if (cardIdWinner < cardId2)
                {
                    cardIdWinner = cardId2;
                }
            }
            else if ((cardIdWinner >= 26 && cardIdWinner < 39) || (cardId2 >= 26 && cardId2 < 39))
            {
                if (cardId2 >= 26 && cardId2 < 39)
                {
                    cardIdWinner = cardId2;
                }
            }
        }
        else if (suiteId == 4)
        {
            if (cardIdWinner < 13 && cardId2 < 13)
            {
                if (cardIdWinner < cardId2)
                {
                    cardIdWinner = cardId2;
                }
            }
            else if (cardIdWinner < 13 || cardId2 < 13)
            {
                if (cardIdWinner > cardId2)
                {
                    cardIdWinner = cardId2;
                }
            }
            else if ((cardIdWinner >= 39 && cardIdWinner < 52) && (cardId2 >= 39 && cardId2 < 52))
            {
                if (cardIdWinner < cardId2)
                {
                    cardIdWinner = cardId2;
                }
            }
            else if ((cardIdWinner >= 39 && cardIdWinner < 52) || (cardId2 >= 39 && cardId2 < 52))
            {
                if (cardId2 >= 39 && cardId2 < 52)
                {
                    cardIdWinner = cardId2;
                }
            }
        }

        // The precedence, checked in order, is: a card from 0-12 beats everything, then a card
        // from the suiteId block, and otherwise the card already held wins. Within the same block,
        // the higher id wins.
        return cardIdWinner;
    }

    /// <summary>
    /// Destroies all the game objects on game end. This method is responsible for clearing all the game objects on game ends.
    /// </summary>
    void DestroyAllGameObjectsOnGameEnd()
    {
        // Unity's Object.Destroy removes objects at the end of the current frame, and the fields
        // still hold the destroyed references afterwards.
        for (int i = 0; i < 52; i++)
        {
            UnityEngine.Object.Destroy(allCardsBack[i]);
        }

        for (int i = 0; i < 13; i++)
        {
            UnityEngine.Object.Destroy(player1CardSet[i]);
            UnityEngine.Object.Destroy(player1CardSetAsButton[i]);
            UnityEngine.Object.Destroy(player2CardSet[i]);
            UnityEngine.Object.Destroy(player3CardSet[i]);
            UnityEngine.Object.Destroy(player4CardSet[i]);
        }
        // Destroying panelObject also removes every object created under its transform, such as
        // the card images, buttons and labels; the explicit calls above and below cover the rest
        // by name.
        UnityEngine.Object.Destroy(panelObject);
        UnityEngine.Object.Destroy(panelObjectForPopupBkg);
        UnityEngine.Object.Destroy(panelObjectForPopup);
        UnityEngine.Object.Destroy(player1CardSelected);
        UnityEngine.Object.Destroy(player1Coins);
        UnityEngine.Object.Destroy(player1GamePoints);
        UnityEngine.Object.Destroy(player1Arrow);
        UnityEngine.Object.Destroy(player2Coins);
        UnityEngine.Object.Destroy(player2GamePoints);
        UnityEngine.Object.Destroy(player3Coins);
        UnityEngine.Object.Destroy(player3GamePoints);
        UnityEngine.Object.Destroy(player4Coins);
        UnityEngine.Object.Destroy(player4GamePoints);

        UnityEngine.Object.Destroy(gamePointTablePopup);
        UnityEngine.Object.Destroy(exitPopup);
        UnityEngine.Object.Destroy(makeABidPopup);
        UnityEngine.Object.Destroy(scoreScreenPopup);
        UnityEngine.Object.Destroy(exitButton);
        UnityEngine.Object.Destroy(scoreButton);
        UnityEngine.Object.Destroy(selectBidNumber);
        UnityEngine.Object.Destroy(soundOnButton);
        UnityEngine.Object.Destroy(soundOffButton);
        UnityEngine.Object.Destroy(gameOverPopup);
        UnityEngine.Object.Destroy(gameOverPopupMsg1);
        UnityEngine.Object.Destroy(gameOverPopupMsg2);

        // Covers scoreboard rows 0-5 and columns 0-4, 30 pairs, destroying both the obtained/bid
        // object and the round-score object of each.
        for (int i = 0; i <= 5; i++)
        {
            for (int j = 0; j <= 4; j++)
            {
                UnityEngine.Object.Destroy(scoreBoard.getPlayerObtainedVsBidGO(i, j));
                UnityEngine.Object.Destroy(scoreBoard.getRoundScoreGO(i, j));
            }
        }
        UnityEngine.Object.Destroy(player1ObtainedVsBidGO);
        UnityEngine.Object.Destroy(player2ObtainedVsBidGO);
        UnityEngine.Object.Destroy(player3ObtainedVsBidGO);
        UnityEngine.Object.Destroy(player4ObtainedVsBidGO);
        UnityEngine.Object.Destroy(chance1Card);
        UnityEngine.Object.Destroy(chance2Card);
        UnityEngine.Object.Destroy(chance3Card);
        UnityEngine.Object.Destroy(chance4Card);
    }
}
