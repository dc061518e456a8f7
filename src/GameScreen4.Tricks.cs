/*
 * Chooses cards and settles each four-card trick in a trick-taking game. Card ids 0–51 form four
 * blocks of 13 (suiteId 1–4), and the 0–12 block beats every other block. whichCardToPlay returns
 * a slot in a seat's 13-slot hand by trying fixed rule tiers in turn; when the seat leads, it also
 * writes the shared suiteId, which later calls and the comparisons read.
 * decideWinnerAndMoveTableCardsTowardsTheWinner folds the four selected cards through the pairwise
 * comparison, finds which hand holds the winner, redraws that table image, raises that seat's move
 * flag 0.1 s later and clears the table ids. ifCardAlreadyPlayed treats a slot whose visible flag
 * is false as a card gone from that hand.
 */
#define DebugModeOn
using Facebook.Unity;
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class GameScreen4 : MonoBehaviour
{
    /// <summary>
    /// Settles the current trick. The four playerNCardSelectedIndex values must point at the card
    /// each seat played, and suiteId must hold the led block. The winning id is found first, then
    /// its owner, then that seat's table image is redrawn and its move is scheduled. The order of
    /// the last steps matters: the table ids are cleared only after the owner lookup, which does
    /// not read them.
    /// </summary>
    private void decideWinnerAndMoveTableCardsTowardsTheWinner()
    {

        Debugger.Log(string.Empty);


        // The cards go in by seat order 1–4, not play order. The fold keeps the earlier argument
        // only when neither card lies in 0–12 or the led block, so the order changes nothing as
        // long as one of the four cards is in one of those blocks.
        int winnerCardSetId = decideWhichCardIsBigger(player1CardSetId[player1CardSelectedIndex], player2CardSetId[player2CardSelectedIndex], player3CardSetId[player3CardSelectedIndex], player4CardSetId[player4CardSelectedIndex]);


        // The winning id is read from one of the four selected slots, so at least one of these
        // flags gets set. Whole hands are scanned, played slots included, because a played card
        // keeps its id in its owner's array.
        bool player1CardIsWinner = false;
        bool player2CardIsWinner = false;
        bool player3CardIsWinner = false;
        bool player4CardIsWinner = false;
        for (int i = 0; i < 13; i++)
        {
            if (player1CardSetId[i] == winnerCardSetId)
            {
                player1CardIsWinner = true;
            }
            if (player2CardSetId[i] == winnerCardSetId)
            {
                player2CardIsWinner = true;
            }
            if (player3CardSetId[i] == winnerCardSetId)
            {
                player3CardIsWinner = true;
            }
            if (player4CardSetId[i] == winnerCardSetId)
            {
                player4CardIsWinner = true;
            }
        }




        // If more than one flag were set, this else-if chain takes the lowest seat number. The
        // winner's ChanceNo (its position in the trick, 1–4) picks which of
        // chance1Card..chance4Card shows its card. A ChanceNo outside 1–4 skips the redraw, but
        // the move is still scheduled.
        if (player1CardIsWinner)
        {

            if (player1ChanceNo == 1)
            {
                // Unity's Destroy takes effect at the end of the frame, so the old object is still
                // alive while its replacement is created on the next line; only the field's
                // reference changes at once.
                Destroy(chance1Card);
                // Rebuilds the image from the same card name at the winner's projected point, with
                // size 80×116, under panelObject; the new object replaces the old one in the same
                // chanceNCard field.
                chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player1CardSetName[player1CardSelectedIndex], player1CardSetXLocationProjection[player1CardSelectedIndex], player1CardSetYLocationProjection[player1CardSelectedIndex], 80f, 116f);
            }
            else if (player1ChanceNo == 2)
            {
                Destroy(chance2Card);
                chance2Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player1CardSetName[player1CardSelectedIndex], player1CardSetXLocationProjection[player1CardSelectedIndex], player1CardSetYLocationProjection[player1CardSelectedIndex], 80f, 116f);
            }
            else if (player1ChanceNo == 3)
            {
                Destroy(chance3Card);
                chance3Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player1CardSetName[player1CardSelectedIndex], player1CardSetXLocationProjection[player1CardSelectedIndex], player1CardSetYLocationProjection[player1CardSelectedIndex], 80f, 116f);
            }
            else if (player1ChanceNo == 4)
            {
                Destroy(chance4Card);
                chance4Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player1CardSetName[player1CardSelectedIndex], player1CardSetXLocationProjection[player1CardSelectedIndex], player1CardSetYLocationProjection[player1CardSelectedIndex], 80f, 116f);
            }

            // Invoke finds the method by its string name, so renaming
            // startMovingTableCardTowardsPlayer1 without changing this string breaks the move. The
            // flag is raised 0.1 s later, not during this call.
            Invoke("startMovingTableCardTowardsPlayer1", 0.1f);
        }
        else if (player2CardIsWinner)
        {

            // Same redraw as seat 1, using seat 2's names, projection arrays and selected index.
            if (player2ChanceNo == 1)
            {
                Destroy(chance1Card);
                chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player2CardSetName[player2CardSelectedIndex], player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80f, 116f);
            }
            else if (player2ChanceNo == 2)
            {
                Destroy(chance2Card);
                chance2Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player2CardSetName[player2CardSelectedIndex], player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80f, 116f);
            }
            else if (player2ChanceNo == 3)
            {
                Destroy(chance3Card);
                chance3Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player2CardSetName[player2CardSelectedIndex], player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80f, 116f);
            }
            else if (player2ChanceNo == 4)
            {
                Destroy(chance4Card);
                chance4Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player2CardSetName[player2CardSelectedIndex], player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80f, 116f);
            }

            // Schedules seat 2's move flag by name, 0.1 s later.
            Invoke("startMovingTableCardTowardsPlayer2", 0.1f);
        }
        else if (player3CardIsWinner)
        {
            // Same redraw for seat 3, keyed on player3ChanceNo.
            if (player3ChanceNo == 1)
            {
                Destroy(chance1Card);
                chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player3CardSetName[player3CardSelectedIndex], player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex], 80f, 116f);
            }
            else if (player3ChanceNo == 2)
            {
                Destroy(chance2Card);
                chance2Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player3CardSetName[player3CardSelectedIndex], player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex], 80f, 116f);
            }
            else if (player3ChanceNo == 3)
            {
                Destroy(chance3Card);
                chance3Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player3CardSetName[player3CardSelectedIndex], player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex], 80f, 116f);
            }
            else if (player3ChanceNo == 4)
            {
                Destroy(chance4Card);
                chance4Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player3CardSetName[player3CardSelectedIndex], player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex], 80f, 116f);
            }

            // Schedules seat 3's move flag by name, 0.1 s later.
            Invoke("startMovingTableCardTowardsPlayer3", 0.1f);
        }
        else if (player4CardIsWinner)
        {

            // Same redraw for seat 4, keyed on player4ChanceNo.
            if (player4ChanceNo == 1)
            {
                Destroy(chance1Card);
                chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player4CardSetName[player4CardSelectedIndex], player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80f, 116f);
            }
            else if (player4ChanceNo == 2)
            {
                Destroy(chance2Card);
                chance2Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player4CardSetName[player4CardSelectedIndex], player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80f, 116f);
            }
            else if (player4ChanceNo == 3)
            {
                Destroy(chance3Card);
                chance3Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player4CardSetName[player4CardSelectedIndex], player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80f, 116f);
            }
            else if (player4ChanceNo == 4)
            {
                Destroy(chance4Card);
                chance4Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player4CardSetName[player4CardSelectedIndex], player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80f, 116f);
            }

            // Schedules seat 4's move flag by name, 0.1 s later.
            Invoke("startMovingTableCardTowardsPlayer4", 0.1f);
        }

        // Clears the table ids that whichCardToPlay and ifCardAlreadyPlayed read, so the next
        // trick starts with no table cards. -1 fails every block range check, so it never counts
        // as a 0–12 card or as a led-block card.
        this.chance1CardId = -1;
        this.chance2CardId = -1;
        this.chance3CardId = -1;


    }



    /// <summary>
    /// A left fold: the running winner meets each next card in turn. For example, with suiteId 2
    /// and cards 20, 5, 22, 40: 20 vs 5 gives 5 (the 0–12 block wins), 5 vs 22 gives 5, and 5 vs 40
    /// gives 5. The parameter names hide the fields of the same name inside this method.
    /// </summary>
    private int decideWhichCardIsBigger(int chance1CardId, int chance2CardId, int chance3CardId, int chance4CardId)
    {

        Debugger.Log(string.Empty);


        int chanceWinnerCardId = chance1CardId;
        chanceWinnerCardId = DecideWhichOfTheTwoCardIsBigger(chanceWinnerCardId, chance2CardId);
        chanceWinnerCardId = DecideWhichOfTheTwoCardIsBigger(chanceWinnerCardId, chance3CardId);
        chanceWinnerCardId = DecideWhichOfTheTwoCardIsBigger(chanceWinnerCardId, chance4CardId);
        return chanceWinnerCardId;
    }


    /// <summary>
    /// Returns whichever of the two ids wins under the current suiteId; cardId1 stays unless
    /// cardId2 beats it. Two 0–12 cards compare by id. When only one card is in 0–12, the smaller
    /// id wins, and that is always the 0–12 card, since every other id is 13 or more. Next, two
    /// led-block cards compare by id, and a lone led-block card wins. If neither card is in 0–12 or
    /// the led block, or suiteId is outside 1–4, cardId1 is returned.
    /// </summary>
    private int DecideWhichOfTheTwoCardIsBigger(int cardId1, int cardId2)
    {

        Debugger.Log(string.Empty);


        int cardIdWinner = cardId1;


        // With the 0–12 block led, it is both the led block and the winning block, so only two
        // rules apply. Two cards outside 0–12 leave cardId1 in place.
        if (suiteId == 1)
        {
            // Within a block a higher id beats a lower one, e.g. 3 vs 9 gives 9.
            if (cardIdWinner < 13 && cardId2 < 13)
            {
                if (cardIdWinner < cardId2)
                {
                    cardIdWinner = cardId2;
                }
            }
            else if (cardIdWinner < 13 || cardId2 < 13)
            {
                // Exactly one card is below 13, so the smaller id is that card, e.g. 20 vs 5 gives
                // 5 and 5 vs 20 stays 5.
                if (cardIdWinner > cardId2)
                {
                    cardIdWinner = cardId2;
                }
            }
        }
        else if (suiteId == 2)
        {
            // Led block 13–25: the 0–12 rules come first, so a 0–12 card beats any led-block card.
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
            else if (cardIdWinner >= 13 && cardIdWinner < 26 && cardId2 >= 13 && cardId2 < 26)
            {
                // Both cards are in the led block, so the higher id wins, e.g. 15 vs 22 gives 22.
                if (cardIdWinner < cardId2)
                {
                    cardIdWinner = cardId2;
                }
            }
            else if ((cardIdWinner >= 13 && cardIdWinner < 26) || ((cardId2 >= 13 && cardId2 < 26)))
            {
                // Only one card is in 13–25, and it wins from either side. For example, 40 vs 20
                // gives 20 (taken from cardId2), and 20 vs 40 stays 20 (kept as cardId1).
                if (cardId2 >= 13 && cardId2 < 26)
                {
                    cardIdWinner = cardId2;
                }
            }
        }
        else if (suiteId == 3)
        {
            // Led block 26–38, same order of rules: 0–12 first, then the led block, then cardId1
            // by default.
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
            else if (cardIdWinner >= 26 && cardIdWinner < 39 && cardId2 >= 26 && cardId2 < 39)
            {
                // Both cards are in 26–38, so the higher id wins.
                if (cardIdWinner < cardId2)
                {
                    cardIdWinner = cardId2;
                }
            }
            else if ((cardIdWinner >= 26 && cardIdWinner < 39) || ((cardId2 >= 26 && cardId2 < 39)))
            {
                // A lone 26–38 card wins, e.g. 45 vs 30 gives 30.
                if (cardId2 >= 26 && cardId2 < 39)
                {
                    cardIdWinner = cardId2;
                }
            }

        }
        else if (suiteId == 4)
        {
            // Led block 39–51, same order of rules as the other led blocks.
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
            else if (cardIdWinner >= 39 && cardIdWinner < 52 && cardId2 >= 39 && cardId2 < 52)
            {
                // Both cards are in 39–51, so the higher id wins.
                if (cardIdWinner < cardId2)
                {
                    cardIdWinner = cardId2;
                }
            }
            else if ((cardIdWinner >= 39 && cardIdWinner < 52) || ((cardId2 >= 39 && cardId2 < 52)))
            {
                // A lone 39–51 card wins, e.g. 20 vs 44 gives 44.
                if (cardId2 >= 39 && cardId2 < 52)
                {
                    cardIdWinner = cardId2;
                }
            }
        }

        // Falls through here unchanged when no rule applies, including any suiteId outside 1–4.
        return cardIdWinner;


    }

    /// <summary>
    /// Each of these four methods is reached through Invoke by its name string and only sets its
    /// seat's move flag; it does not clear the other seats' flags.
    /// </summary>
    private void startMovingTableCardTowardsPlayer1()
    {
        Debugger.Log(string.Empty);
        this.moveTableCardTowardsPlayer1 = true;
    }
    private void startMovingTableCardTowardsPlayer2()
    {
        Debugger.Log(string.Empty);
        this.moveTableCardTowardsPlayer2 = true;
    }
    private void startMovingTableCardTowardsPlayer3()
    {
        Debugger.Log(string.Empty);
        this.moveTableCardTowardsPlayer3 = true;
    }

    private void startMovingTableCardTowardsPlayer4()
    {
        Debugger.Log(string.Empty);
        this.moveTableCardTowardsPlayer4 = true;
    }




    private void DisplayCards()
    {
        // Logs each hand twice: once as raw ids, once as allCards entries with each slot's visible
        // flag in brackets. The player1 string variables are reused for all four seats.
        string player1CardSetIdString = string.Empty;
        string player1CardSetFinal = string.Empty;
        for (int i = 0; i < 13; i++)
        {
            player1CardSetIdString = player1CardSetIdString + player1CardSetId[i] + ",";
            // allCards is indexed by card id, so it needs an entry for every id any hand holds.
            player1CardSetFinal = player1CardSetFinal + allCards[player1CardSetId[i]] + "(" + player1CardSetVisible[i] + "),";
        }
        Debugger.Log("P1 -> " + player1CardSetIdString);
        Debugger.Log("P1 -> " + player1CardSetFinal);

        // Resets the reused buffers before building seat 2's lines; without this, seat 1's text
        // would be repeated in every later log line.
        player1CardSetIdString = string.Empty;
        player1CardSetFinal = string.Empty;
        for (int i = 0; i < 13; i++)
        {
            player1CardSetIdString = player1CardSetIdString + player2CardSetId[i] + ",";
            player1CardSetFinal = player1CardSetFinal + allCards[player2CardSetId[i]] + "(" + player2CardSetVisible[i] + "),";
        }
        Debugger.Log("P2 -> " + player1CardSetIdString);
        Debugger.Log("P2 -> " + player1CardSetFinal);

        player1CardSetIdString = string.Empty;
        player1CardSetFinal = string.Empty;
        for (int i = 0; i < 13; i++)
        {
            player1CardSetIdString = player1CardSetIdString + player3CardSetId[i] + ",";
            player1CardSetFinal = player1CardSetFinal + allCards[player3CardSetId[i]] + "(" + player3CardSetVisible[i] + "),";
        }
        Debugger.Log("P3 -> " + player1CardSetIdString);
        Debugger.Log("P3 -> " + player1CardSetFinal);

        player1CardSetIdString = string.Empty;
        player1CardSetFinal = string.Empty;
        for (int i = 0; i < 13; i++)
        {
            player1CardSetIdString = player1CardSetIdString + player4CardSetId[i] + ",";
            player1CardSetFinal = player1CardSetFinal + allCards[player4CardSetId[i]] + "(" + player4CardSetVisible[i] + "),";
        }
        Debugger.Log("P4 -> " + player1CardSetIdString);
        Debugger.Log("P4 -> " + player1CardSetFinal);


    }

    /// <summary>
    /// Returns the card name in one hand slot for seat playerNo, where the slot index comes from a
    /// stored game value rather than from this class's selected index. A playerNo outside 1–4
    /// returns an empty string.
    /// </summary>
    private string DisplayCard(int playerNo)
    {
        // The stored value is split on ';', and field [1] is parsed as the slot index, e.g. "a;7"
        // gives slot 7. int.Parse throws on non-numeric text, and a value with fewer than two
        // fields throws IndexOutOfRangeException.
        string[] gameKeyValues = ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer().Trim().Split(';');
        int cardIndex = int.Parse(gameKeyValues[1]);

        string cardName = string.Empty;
        switch (playerNo)
        {
            case 1:
                cardName = player1CardSetName[cardIndex];
                break;
            case 2:
                cardName = player2CardSetName[cardIndex];
                break;
            case 3:
                cardName = player3CardSetName[cardIndex];
                break;
            case 4:
                cardName = player4CardSetName[cardIndex];
                break;
        }
        return cardName;
    }







    /// <summary>
    /// Returns a slot index 0–12 into playerCardSetId for the seat to play. Rule tiers are tried in
    /// order, and each tier runs only while cardNoToBet is still -1. Every tier scans slots 0..12
    /// and takes the first visible match, so hand order decides between equal candidates. chanceNo
    /// is the seat's position in the trick, where 1 means leading. When leading, the method writes
    /// suiteId, so the leader must be asked before the other three seats.
    /// </summary>
    private int whichCardToPlay(int[] playerCardSetId, bool[] playerCardSetVisible, int chanceNo, int chance1Id, int chance2Id, int chance3Id, string playerName)
    {
        Debugger.Log(string.Empty);

        int cardNoToBet = -1;
        // The table ids are taken from the fields, whatever values were passed in. -1 marks a
        // table slot that is still empty.
        chance1Id = chance1CardId;
        chance2Id = chance2CardId;
        chance3Id = chance3CardId;



        // Holds the name of the tier that picked the card; it is only read by the debug log at the
        // end.
        string whichRuleApplied = string.Empty;

        // Following seats must follow the led block when they hold it. Otherwise they may play
        // from the 0–12 block.
        if (chanceNo != 1)
        {




            // Becomes true when any visible slot holds a card of the led block (suiteId 1 → 0–12,
            // 2 → 13–25, 3 → 26–38, 4 → 39–51). Played slots are skipped by the visible check.
            bool playerDoseContaintSuite = false;
            for (int j = 0; j < 13; j++)
            {
                if (playerCardSetVisible[j] == true)
                {
                    if (suiteId == 1 && playerCardSetId[j] >= 0 && playerCardSetId[j] < 13)
                    {
                        playerDoseContaintSuite = true;
                        break;
                    }
                    else if (suiteId == 2 && playerCardSetId[j] >= 13 && playerCardSetId[j] < 26)
                    {
                        playerDoseContaintSuite = true;
                        break;
                    }
                    else if (suiteId == 3 && playerCardSetId[j] >= 26 && playerCardSetId[j] < 39)
                    {
                        playerDoseContaintSuite = true;
                        break;
                    }
                    else if (suiteId == 4 && playerCardSetId[j] >= 39 && playerCardSetId[j] < 52)
                    {
                        playerDoseContaintSuite = true;
                        break;
                    }
                }
            }



            // When the led block is not 0–12, the three table ids are checked for 0–12 cards.
            // tableCardVisible records that at least one is there, and biggestSpade holds the
            // highest one, e.g. table 20, 3, 7 gives true and 7. With suiteId 1 they stay false
            // and -1.
            bool tableCardVisible = false;
            int biggestSpade = -1;

            if (suiteId != 1)
            {
                // The >= 0 test keeps empty table slots (-1) from counting as 0–12 cards.
                if (chance1Id >= 0 && chance1Id < 13)
                {
                    tableCardVisible = true;
                    biggestSpade = chance1Id;
                }
                if (chance2Id >= 0 && chance2Id < 13)
                {
                    tableCardVisible = true;
                    if (chance2Id > biggestSpade)
                    {
                        biggestSpade = chance2Id;
                    }
                }
                if (chance3Id >= 0 && chance3Id < 13)
                {
                    tableCardVisible = true;
                    if (chance3Id > biggestSpade)
                    {
                        biggestSpade = chance3Id;
                    }
                }
            }


            // The seat holds the led block. The top-card tiers below run only while no 0–12 card
            // is on the table, at any position in the trick.
            if (playerDoseContaintSuite)
            {

                if (cardNoToBet == -1 && (!tableCardVisible))
                {
                    //The player is starting the hand and has A card(of any suite)
                    for (int j = 0; j < 13; j++)
                    {
                        // Tier one: the top id of the led block (12, 25, 38 or 51) if the seat
                        // still holds it.
                        if (playerCardSetVisible[j] == true)
                        {
                            if (suiteId == 1 && playerCardSetId[j] == 12)
                            {
                                cardNoToBet = j;
                                whichRuleApplied = "Play A's if not killed";
                                break;
                            }
                            else if (suiteId == 2 && playerCardSetId[j] == 25)
                            {
                                cardNoToBet = j;
                                whichRuleApplied = "Play A's if not killed";
                                break;
                            }
                            else if (suiteId == 3 && playerCardSetId[j] == 38)
                            {
                                cardNoToBet = j;
                                whichRuleApplied = "Play A's if not killed";
                                break;
                            }
                            else if (suiteId == 4 && playerCardSetId[j] == 51)
                            {
                                cardNoToBet = j;
                                whichRuleApplied = "Play A's if not killed";
                                break;
                            }
                        }
                    }

                }


                if (cardNoToBet == -1 && (!tableCardVisible))
                {
                    //The may there is K but A is already played
                    for (int j = 0; j < 13; j++)
                    {
                        // Tier two: the next id down (11, 24, 37, 50), but only once
                        // ifCardAlreadyPlayed reports the top id gone. For example, suiteId 3
                        // needs 37 in hand and 38 played.
                        if (playerCardSetVisible[j] == true)
                        {
                            if (suiteId == 1 && playerCardSetId[j] == 11 && ifCardAlreadyPlayed(12) == true)
                            {
                                cardNoToBet = j;
                                whichRuleApplied = "Play K's if not killed and if A's already played";
                                break;
                            }
                            else if (suiteId == 2 && playerCardSetId[j] == 24 && ifCardAlreadyPlayed(25) == true)
                            {
                                cardNoToBet = j;
                                whichRuleApplied = "Play K's if not killed and if A's already played";
                                break;
                            }
                            else if (suiteId == 3 && playerCardSetId[j] == 37 && ifCardAlreadyPlayed(38) == true)
                            {
                                cardNoToBet = j;
                                whichRuleApplied = "Play K's if not killed and if A's already played";
                                break;
                            }
                            else if (suiteId == 4 && playerCardSetId[j] == 50 && ifCardAlreadyPlayed(51) == true)
                            {
                                cardNoToBet = j;
                                whichRuleApplied = "Play K's if not killed and if A's already played";
                                break;
                            }
                        }
                    }

                }





                if (cardNoToBet == -1 && (!tableCardVisible))
                {
                    //The player may there is Q and A, K are already played
                    for (int j = 0; j < 13; j++)
                    {
                        if (playerCardSetVisible[j] == true)
                        {

                            // Tier three: the third id down in the block, but only when both
                            // higher ids of that block are reported played, e.g. 10 with 11 and 12
                            // gone.
                            if (suiteId == 1 && playerCardSetId[j] == 10
                                        && ifCardAlreadyPlayed(11) == true
                                            && ifCardAlreadyPlayed(12) == true)
                            {
                                cardNoToBet = j;
                                whichRuleApplied = "Play Q's if not killed and if A's & K's are already played";
                                break;
                            }
                            else if (suiteId == 2 && playerCardSetId[j] == 23
                                        && ifCardAlreadyPlayed(24) == true
                                            && ifCardAlreadyPlayed(25) == true)
                            {
                                cardNoToBet = j;
                                whichRuleApplied = "Play Q's if not killed and if A's & K's are already played";
                                break;
                            }
                            else if (suiteId == 3 && playerCardSetId[j] == 36
                                        && ifCardAlreadyPlayed(37) == true
                                            && ifCardAlreadyPlayed(38) == true)
                            {
                                cardNoToBet = j;
                                whichRuleApplied = "Play Q's if not killed and if A's & K's are already played";
                                break;
                            }
                            else if (suiteId == 4 && playerCardSetId[j] == 49
                                        && ifCardAlreadyPlayed(50) == true
                                            && ifCardAlreadyPlayed(51) == true)
                            {
                                cardNoToBet = j;
                                whichRuleApplied = "Play Q's if not killed and if A's & K's are already played";
                                break;
                            }
                        }
                    }

                }

                if (cardNoToBet == -1 && (!tableCardVisible))
                {
                    //The player may there is J and A, K, Q are already played
                    for (int j = 0; j < 13; j++)
                    {
                        if (playerCardSetVisible[j] == true)
                        {

                            // Tier four: the fourth id down, when all three higher ids of the
                            // block are reported played, e.g. 48 with 49, 50 and 51 gone.
                            if (suiteId == 1 && playerCardSetId[j] == 9
                                        && ifCardAlreadyPlayed(10) == true
                                            && ifCardAlreadyPlayed(11) == true
                                                && ifCardAlreadyPlayed(12) == true)
                            {
                                cardNoToBet = j;
                                whichRuleApplied = "Play J's if not killed and if A's & K's & Q's are already played";
                                break;
                            }
                            else if (suiteId == 2 && playerCardSetId[j] == 22
                                        && ifCardAlreadyPlayed(23) == true
                                            && ifCardAlreadyPlayed(24) == true
                                                && ifCardAlreadyPlayed(25) == true)
                            {
                                cardNoToBet = j;
                                whichRuleApplied = "Play J's if not killed and if A's & K's & Q's are already played";
                                break;
                            }
                            else if (suiteId == 3 && playerCardSetId[j] == 35
                                        && ifCardAlreadyPlayed(36) == true
                                            && ifCardAlreadyPlayed(37) == true
                                                && ifCardAlreadyPlayed(38) == true)
                            {
                                cardNoToBet = j;
                                whichRuleApplied = "Play J's if not killed and if A's & K's & Q's are already played";
                                break;
                            }
                            else if (suiteId == 4 && playerCardSetId[j] == 48
                                        && ifCardAlreadyPlayed(49) == true
                                            && ifCardAlreadyPlayed(50) == true
                                                && ifCardAlreadyPlayed(51) == true)
                            {
                                cardNoToBet = j;
                                whichRuleApplied = "Play J's if not killed and if A's & K's & Q's are already played";
                                break;
                            }
                        }
                    }

                }







                // Last seat only: take the first visible led-block card that beats every led-block
                // card on the table. No check is made against 0–12 cards on the table here,
                // because a table id outside the led block adds to the count like a beaten card.
                if (cardNoToBet == -1 && chanceNo == 4)
                {

                    // Counts how many of the three table ids the candidate slot gets past; a slot
                    // is chosen only when the count reaches 3.
                    int countOfPlayedCardsLessThanMine = 0;
                    if (suiteId == 1)
                    {
                        for (int j = 0; j < 13; j++)
                        {
                            // Reset for every slot, so a count never carries over from an earlier
                            // candidate. Slots outside the led block stay at 0 and are never
                            // chosen.
                            countOfPlayedCardsLessThanMine = 0;
                            if (playerCardSetVisible[j] == true)
                            {
                                if (playerCardSetId[j] >= 0 && playerCardSetId[j] < 13)
                                {
                                    // A table id in the led block counts only when the candidate
                                    // is higher. An id outside the block (including -1) counts at
                                    // once on the next branch.
                                    if (chance1Id >= 0 && chance1Id < 13 && playerCardSetId[j] > chance1Id)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                    else if (chance1Id < 0 || chance1Id >= 13)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                    if (chance2Id >= 0 && chance2Id < 13 && playerCardSetId[j] > chance2Id)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                    else if (chance2Id < 0 || chance2Id >= 13)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                    if (chance3Id >= 0 && chance3Id < 13 && playerCardSetId[j] > chance3Id)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                    else if (chance3Id < 0 || chance3Id >= 13)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                }
                                // For example, with suiteId 1 and table ids 4, -1, 30: a slot
                                // holding 6 scores 1+1+1 = 3 and is chosen, while a slot holding 2
                                // scores 0+1+1 = 2.
                                if (countOfPlayedCardsLessThanMine == 3)
                                {
                                    cardNoToBet = j;
                                    whichRuleApplied = "Play maximum card if I am fourth player and if I am winning if not killed 1";
                                    break;
                                }
                            }
                        }
                    }
                    else if (suiteId == 2)
                    {
                        // Same count for led block 13–25. For example, table ids 15, 20, 40: 22
                        // scores 3 and is chosen, 18 scores 1+0+1 = 2 and is skipped.
                        for (int j = 0; j < 13; j++)
                        {
                            countOfPlayedCardsLessThanMine = 0;
                            if (playerCardSetVisible[j] == true)
                            {
                                if (playerCardSetId[j] >= 13 && playerCardSetId[j] < 26)
                                {
                                    if (chance1Id >= 13 && chance1Id < 26 && playerCardSetId[j] > chance1Id)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                    else if (chance1Id < 13 || chance1Id >= 26)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                    if (chance2Id >= 13 && chance2Id < 26 && playerCardSetId[j] > chance2Id)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                    else if (chance2Id < 13 || chance2Id >= 26)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                    if (chance3Id >= 13 && chance3Id < 26 && playerCardSetId[j] > chance3Id)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                    else if (chance3Id < 13 || chance3Id >= 26)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                }
                                if (countOfPlayedCardsLessThanMine == 3)
                                {
                                    cardNoToBet = j;
                                    whichRuleApplied = "Play maximum card if I am fourth player and if I am winning if not killed 2";
                                    break;
                                }
                            }
                        }
                    }
                    else if (suiteId == 3)
                    {
                        // Same count for led block 26–38; ids outside 26–38 on the table always
                        // add 1.
                        for (int j = 0; j < 13; j++)
                        {
                            countOfPlayedCardsLessThanMine = 0;
                            if (playerCardSetVisible[j] == true)
                            {
                                if (playerCardSetId[j] >= 26 && playerCardSetId[j] < 39)
                                {
                                    if (chance1Id >= 26 && chance1Id < 39 && playerCardSetId[j] > chance1Id)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                    else if (chance1Id < 26 || chance1Id >= 39)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                    if (chance2Id >= 26 && chance2Id < 39 && playerCardSetId[j] > chance2Id)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                    else if (chance2Id < 26 || chance2Id >= 39)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                    if (chance3Id >= 26 && chance3Id < 39 && playerCardSetId[j] > chance3Id)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                    else if (chance3Id < 26 || chance3Id >= 39)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                }
                                if (countOfPlayedCardsLessThanMine == 3)
                                {
                                    cardNoToBet = j;
                                    whichRuleApplied = "Play maximum card if I am fourth player and if I am winning if not killed 3";
                                    break;
                                }
                            }
                        }
                    }
                    else if (suiteId == 4)
                    {
                        // Same count for led block 39–51; ids outside 39–51 on the table always
                        // add 1.
                        for (int j = 0; j < 13; j++)
                        {
                            countOfPlayedCardsLessThanMine = 0;
                            if (playerCardSetVisible[j] == true)
                            {
                                if (playerCardSetId[j] >= 39 && playerCardSetId[j] < 52)
                                {
                                    if (chance1Id >= 39 && chance1Id < 52 && playerCardSetId[j] > chance1Id)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                    else if (chance1Id < 39 || chance1Id >= 52)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                    if (chance2Id >= 39 && chance2Id < 52 && playerCardSetId[j] > chance2Id)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                    else if (chance2Id < 39 || chance2Id >= 52)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                    if (chance3Id >= 39 && chance3Id < 52 && playerCardSetId[j] > chance3Id)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                    else if (chance3Id < 39 || chance3Id >= 52)
                                    {
                                        countOfPlayedCardsLessThanMine++;
                                    }
                                }
                                if (countOfPlayedCardsLessThanMine == 3)
                                {
                                    cardNoToBet = j;
                                    whichRuleApplied = "Play maximum card if I am fourth player and if I am winning if not killed 4";
                                    break;
                                }
                            }
                        }
                    }
                }


                // Fallback while holding the led block: the first visible led-block slot in hand
                // order. Because the seat holds such a card, this tier always picks one when it is
                // reached.
                if (cardNoToBet == -1)
                {


                    if (suiteId == 1)
                    {
                        for (int j = 0; j < 13; j++)
                        {
                            if (playerCardSetVisible[j] == true && playerCardSetId[j] >= 0 && playerCardSetId[j] < 13)
                            {
                                cardNoToBet = j;
                                whichRuleApplied = "Play smallest card of same suite";
                                break;
                            }
                        }
                    }
                    else if (suiteId == 2)
                    {
                        for (int j = 0; j < 13; j++)
                        {
                            if (playerCardSetVisible[j] == true && playerCardSetId[j] >= 13 && playerCardSetId[j] < 26)
                            {
                                cardNoToBet = j;
                                whichRuleApplied = "Play smallest card of same suite";
                                break;
                            }
                        }
                    }
                    else if (suiteId == 3)
                    {
                        for (int j = 0; j < 13; j++)
                        {
                            if (playerCardSetVisible[j] == true && playerCardSetId[j] >= 26 && playerCardSetId[j] < 39)
                            {
                                cardNoToBet = j;
                                whichRuleApplied = "Play smallest card of same suite";
                                break;
                            }
                        }
                    }
                    else if (suiteId == 4)
                    {
                        for (int j = 0; j < 13; j++)
                        {
                            if (playerCardSetVisible[j] == true && playerCardSetId[j] >= 39 && player2CardSetId[j] < 52)
                            {
                                cardNoToBet = j;
                                whichRuleApplied = "Play smallest card of same suite";
                                break;
                            }
                        }
                    }


                }



            }
            else
            {
                //If the player is there are no cards from starting suite, then play other suite(Spade, if available)


                if (cardNoToBet == -1 && (!tableCardVisible))
                {
                    //If Spade is not comeing then Kill the hand
                    for (int j = 0; j < 13; j++)
                    {
                        // Void in the led block and no 0–12 card on the table: play the first
                        // visible 0–12 card. With suiteId 1, being void means no visible 0–12 card
                        // is held, so this tier finds nothing and later fallbacks pick.
                        if (playerCardSetVisible[j] == true && playerCardSetId[j] >= 0 && playerCardSetId[j] < 13)
                        {
                            cardNoToBet = j;
                            whichRuleApplied = "Kill the hand with minimum color";
                            break;
                        }
                    }
                }


                // A 0–12 card is already on the table, so only a higher 0–12 card is played here.
                if (cardNoToBet == -1 && (tableCardVisible))
                {
                    //If Spade is comeing then Kill the hand
                    for (int j = 0; j < 13; j++)
                    {
                        // For example, with biggestSpade 7, a 9 qualifies and a 5 does not. If no
                        // 0–12 card above it is held, the shared fallback after this block plays a
                        // card from 13 upward.
                        if (playerCardSetVisible[j] == true && playerCardSetId[j] >= 0 && playerCardSetId[j] < 13 && playerCardSetId[j] > biggestSpade)
                        {
                            cardNoToBet = j;
                            whichRuleApplied = "Kill the hand with with comparatively large color";
                            break;
                        }
                    }
                }



            }

        }
        else
        {

            // Leading: the first visible top id of any block (12, 25, 38, 51), in hand order
            // rather than block order.
            if (cardNoToBet == -1)
            {
                for (int j = 0; j < 13; j++)
                {
                    if (playerCardSetVisible[j] == true)
                    {
                        if (playerCardSetId[j] == 12 || playerCardSetId[j] == 25 || playerCardSetId[j] == 38 || playerCardSetId[j] == 51)
                        {
                            cardNoToBet = j;
                            whichRuleApplied = "Play A's if possible (Play Spade first)";
                            break;
                        }
                    }
                }
            }

            if (cardNoToBet == -1)
            {
                for (int j = 0; j < 13; j++)
                {
                    if (playerCardSetVisible[j] == true)
                    {
                        // Leading with a block's second-highest id, but only once that block's top
                        // id is reported played; for each id only its own block's top is checked.
                        if ((playerCardSetId[j] == 11 && ifCardAlreadyPlayed(12) == true)
                            || (playerCardSetId[j] == 24 && ifCardAlreadyPlayed(25) == true)
                            || (playerCardSetId[j] == 37 && ifCardAlreadyPlayed(38) == true)
                            || (playerCardSetId[j] == 50 && ifCardAlreadyPlayed(51) == true))
                        {
                            cardNoToBet = j;
                            whichRuleApplied = "Play K's if A is already played (Play Spade first)";
                            break;
                        }
                    }
                }
            }


            if (cardNoToBet == -1)
            {
                for (int j = 0; j < 13; j++)
                {
                    if (playerCardSetVisible[j] == true)
                    {
                        // Leading with a block's third-highest id when both higher ids of the same
                        // block are reported played.
                        if ((playerCardSetId[j] == 10 && ifCardAlreadyPlayed(11) == true && ifCardAlreadyPlayed(12) == true)
                            || (playerCardSetId[j] == 23 && ifCardAlreadyPlayed(24) == true && ifCardAlreadyPlayed(25) == true)
                            || (playerCardSetId[j] == 36 && ifCardAlreadyPlayed(37) == true && ifCardAlreadyPlayed(38) == true)
                            || (playerCardSetId[j] == 49 && ifCardAlreadyPlayed(50) == true && ifCardAlreadyPlayed(51) == true))
                        {
                            cardNoToBet = j;
                            whichRuleApplied = "Play Q's if A & K is already played (Play Spade first)";
                            break;
                        }
                    }
                }
            }


            if (cardNoToBet == -1)
            {
                // Counts visible cards in 13–25, 26–38 and 39–51 and leads from the shortest of
                // these; 0–12 cards are not counted. For example, counts 3, 0, 2 become 3,
                // MaxValue, 2, so the first visible 39–51 card is led.
                int playerSuiteCardCountH1 = 0;
                int playerSuiteCardCountH2 = 0;
                int playerSuiteCardCountH3 = 0;
                for (int j = 0; j < 13; j++)
                {
                    // Played slots are left out, so the counts reflect what the seat still holds.
                    if (playerCardSetVisible[j] == true)
                    {
                        if (playerCardSetId[j] >= 13 && playerCardSetId[j] < 26)
                        {
                            playerSuiteCardCountH1++;
                        }
                        else if (playerCardSetId[j] >= 26 && playerCardSetId[j] < 39)
                        {
                            playerSuiteCardCountH2++;
                        }
                        //Let's not work on spade suite because they are often dealers 
                        else if (playerCardSetId[j] >= 39 && playerCardSetId[j] < 52)
                        {
                            playerSuiteCardCountH3++;
                        }
                    }
                }



                // When counts are tied, the earlier block wins (13-25 before 26-38 before 39-51).
                // A block that is not held never counts as the shortest.
                if (playerSuiteCardCountH1 == 0) { playerSuiteCardCountH1 = int.MaxValue; }
                if (playerSuiteCardCountH2 == 0) { playerSuiteCardCountH2 = int.MaxValue; }
                if (playerSuiteCardCountH3 == 0) { playerSuiteCardCountH3 = int.MaxValue; }
                // If the seat holds only 0–12 cards, all three counts are int.MaxValue and this
                // first branch is taken. Its loop then finds nothing, and the any-card tier picks.
                if (playerSuiteCardCountH1 <= playerSuiteCardCountH2 && playerSuiteCardCountH1 <= playerSuiteCardCountH3)
                {
                    //Remove the h1 suite cards first
                    for (int j = 0; j < 13; j++)
                    {
                        if (playerCardSetVisible[j] == true && playerCardSetId[j] >= 13 && playerCardSetId[j] < 26)
                        {
                            cardNoToBet = j;
                            whichRuleApplied = "Play minimum count card (Other than Spade) to finish it off";
                            break;
                        }
                    }
                }
                else if (playerSuiteCardCountH2 <= playerSuiteCardCountH1 && playerSuiteCardCountH2 <= playerSuiteCardCountH3)
                {
                    //Remove the h2 suite cards first
                    for (int j = 0; j < 13; j++)
                    {
                        if (playerCardSetVisible[j] == true && playerCardSetId[j] >= 26 && playerCardSetId[j] < 39)
                        {
                            cardNoToBet = j;
                            whichRuleApplied = "Play minimum count card (Other than Spade) to finish it off";
                            break;
                        }
                    }
                }
                else if (playerSuiteCardCountH3 <= playerSuiteCardCountH1 && playerSuiteCardCountH3 <= playerSuiteCardCountH2)
                {
                    //Remove the h3 suite cards first
                    for (int j = 0; j < 13; j++)
                    {
                        if (playerCardSetVisible[j] == true && playerCardSetId[j] >= 39 && playerCardSetId[j] < 52)
                        {
                            cardNoToBet = j;
                            whichRuleApplied = "Play minimum count card (Other than Spade) to finish it off";
                            break;
                        }
                    }
                }
            }



            // Last tier when leading: the first visible slot of any block. The seat must still
            // hold a visible card. Otherwise cardNoToBet stays -1, and the suiteId update that
            // follows reads slot -1 and throws IndexOutOfRangeException.
            if (cardNoToBet == -1)
            {

                // A 0–12 card can be led here, and suiteId then becomes that card's block, as the
                // update after this tier sets it from whatever card was chosen.
                for (int j = 0; j < 13; j++)
                {
                    if (playerCardSetVisible[j] == true)
                    {
                        cardNoToBet = j;
                        whichRuleApplied = "Play any card~";
                        break;
                    }
                }
            }





            //After discovering the card then make changes in the suiteId
            suiteId = findSuiteFromCardId(playerCardSetId[cardNoToBet]);



        }




        //There is nothing to play, return with normal card
        if (cardNoToBet == -1)
        {
            // Shared fallback, reached in practice by following seats: the first visible card with
            // id 13 or more, so 0–12 cards are kept back while any other card remains.
            for (int j = 0; j < 13; j++)
            {
                if (playerCardSetVisible[j] == true && playerCardSetId[j] >= 13)
                {
                    cardNoToBet = j;
                    whichRuleApplied = "Play any card";
                    break;
                }
            }
        }
        // Only 0–12 cards remain visible, so the first one is played.
        if (cardNoToBet == -1)
        {
            for (int j = 0; j < 13; j++)
            {
                if (playerCardSetVisible[j] == true)
                {
                    cardNoToBet = j;
                    whichRuleApplied = "Play any card";
                    break;
                }
            }
        }







        // The debug output lists each slot's name and visible flag, then the chosen card and the
        // tier text. It reads playerCardSetId[cardNoToBet], so a -1 result throws here when the
        // debugger flag is on.
        if (BraraTix.Instance.isDebuggerOn)
        {
            string cardsDetails = string.Empty;
            for (int j = 0; j < 13; j++)
            {
                cardsDetails = cardsDetails + "|" + findCardNameFromCardId(playerCardSetId[j]) + "(" + playerCardSetVisible[j] + ")";
            }

            Debug.Log(playerName + "-(" + chanceNo + "," + suiteId + ")-# player's Card " + cardsDetails + "||||||||| Selected Card - " + findCardNameFromCardId(playerCardSetId[cardNoToBet]) + "||||||||| " + whichRuleApplied);

            Debug.Log("**********************************************************************************=>");
        }

        // Returns -1 only when a following seat has no visible slot left.
        return cardNoToBet;
    }




    /// <summary>
    /// Returns true when some hand holds cardSetId in a slot whose visible flag is false, i.e. the
    /// card has left that hand. A card lying in the current trick is reported as not played. For
    /// example, with chance2CardId 25, ifCardAlreadyPlayed(25) is false whatever the slot's flag,
    /// so a tier that needs 25 gone does not fire yet.
    /// </summary>
    private bool ifCardAlreadyPlayed(int cardSetId)
    {

        bool cardAlreadyPlayed = false;
        for (int i = 0; i < 13; i++)
        {
            // Each index checks the four hands in seat order. The else-if chain only makes a
            // difference if an id appears in more than one hand.
            if (player1CardSetId[i] == cardSetId && player1CardSetVisible[i] == false)
            {
                cardAlreadyPlayed = true;
            }
            else if (player2CardSetId[i] == cardSetId && player2CardSetVisible[i] == false)
            {
                cardAlreadyPlayed = true;
            }
            else if (player3CardSetId[i] == cardSetId && player3CardSetVisible[i] == false)
            {
                cardAlreadyPlayed = true;
            }
            else if (player4CardSetId[i] == cardSetId && player4CardSetVisible[i] == false)
            {
                cardAlreadyPlayed = true;
            }
            // Stops at the first hidden match; later slots cannot change the answer, since the
            // flag is never set back to false inside the loop.
            if (cardAlreadyPlayed)
            {
                break;
            }
        }

        // The three table-id fields override the scan. They are -1 between tricks, and -1 never
        // equals a card id, so the override has no effect then.
        if (this.chance1CardId == cardSetId || this.chance2CardId == cardSetId || this.chance3CardId == cardSetId)
        {
            cardAlreadyPlayed = false;
        }

        return cardAlreadyPlayed;
    }




}
