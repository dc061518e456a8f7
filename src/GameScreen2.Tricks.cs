/*
 * Picks the card that each computer player plays, decides who wins a finished trick, and handles
 * the human player's card click. Cards are ids 0 to 51 in four bands of 13: 0–12, 13–25, 26–38 and
 * 39–51. Inside a band a higher id is a higher card, and the top id of each band is the ace. The
 * first card of a trick sets the shared field suiteId, and plays at positions 1 to 3 record their
 * ids in chance1CardId to chance3CardId. The card-choice rules and ifCardAlreadyPlayed read those
 * ids. decideWinnerAndMoveTableCardsTowardsTheWinner uses them last and then resets them to -1 for
 * the next trick.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public partial class GameScreen2 : MonoBehaviour
{
    /// <summary>
    /// Returns an index into playerCardSetId and playerCardSetVisible, not a card id, so the caller
    /// can look up and hide the chosen slot itself. chanceNo is the position of this player in the
    /// trick (1 = leader). The method tries an ordered list of rules and stops at the first one
    /// that sets selectedCardIndex. A hand slot counts as held only while its visible flag is true,
    /// and every loop assumes a 13-slot hand.
    /// </summary>
    int whichCardToPlay(
        int[] playerCardSetId, bool[] playerCardSetVisible, int chanceNo,
        int chance1Id, int chance2Id, int chance3Id, string playerName)
    {
        if (BraraTix.Instance.isDebuggerOn) { Debug.Log("********** GameScreen2 : whichCardToPlay **********"); }

        // -1 means no rule has chosen yet. Every rule block below tests for it, so the earliest
        // rule that matches wins and later rules are skipped.
        int selectedCardIndex = -1;
        // The rules below read the cards already on the table from the shared fields that the
        // click handler and the computer turns fill in. The values passed in for these three
        // parameters are replaced here.
        chance1Id = chance1CardId;
        chance2Id = chance2CardId;
        chance3Id = chance3CardId;
        // whichRuleApplied holds the name of the rule that made the choice. It is only read by the
        // debug log.
        string whichRuleApplied = string.Empty;

        if (BraraTix.Instance.isDebuggerOn) { Debug.Log("=>**********************************************************************************"); }

        // Any player who is not first must respond to the led band held in suiteId. The else
        // branch at the bottom handles leading a new trick.
        if (chanceNo != 1)
        {
            // True when any held card lies in the led band. For example, with suiteId 3, a held
            // card with id 30 sets it and stops the scan.
            bool isInHandFromSameSuit = false;
            for (int i = 0; i < 13; i++)
            {
                if (playerCardSetVisible[i])
                {
                    if (suiteId == 1 && playerCardSetId[i] >= 0 && playerCardSetId[i] < 13)
                    {
                        isInHandFromSameSuit = true;
                        break;
                    }
                    else if (suiteId == 2 && playerCardSetId[i] >= 13 && playerCardSetId[i] < 26)
                    {
                        isInHandFromSameSuit = true;
                        break;
                    }
                    else if (suiteId == 3 && playerCardSetId[i] >= 26 && playerCardSetId[i] < 39)
                    {
                        isInHandFromSameSuit = true;
                        break;
                    }
                    else if (suiteId == 4 && playerCardSetId[i] >= 39 && playerCardSetId[i] < 52)
                    {
                        isInHandFromSameSuit = true;
                        break;
                    }
                }
            }

            // Checks whether an earlier player in this trick has already played into band 0–12
            // while a different band was led. The rule names call this "killed".
            bool isWinningCardAlreadyByOtherPlayers = false;
            int winningValue = -1;
            // When band 1 itself is led, cards 0–12 just follow suit, so they are not treated as
            // kills. winningValue keeps the highest such id on the table, for example chances 5,
            // -1, 9 give 9, because the -1 fails the >= 0 test.
            if (suiteId != 1)
            {
                // An empty slot holds -1, which fails every range test here. Unfilled later
                // positions therefore never count as kills.
                if (chance1Id >= 0 && chance1Id < 13) { isWinningCardAlreadyByOtherPlayers = true; winningValue = chance1Id; }
                if (chance2Id >= 0 && chance2Id < 13) { isWinningCardAlreadyByOtherPlayers = true; if (chance2Id > winningValue) { winningValue = chance2Id; } }
                if (chance3Id >= 0 && chance3Id < 13) { isWinningCardAlreadyByOtherPlayers = true; if (chance3Id > winningValue) { winningValue = chance3Id; } }
            }

            // While the player can follow suit, the rules run in this order: ace, king, queen,
            // jack, fourth-player win, then lowest card in the led band.
            if (isInHandFromSameSuit)
            {
                // Plays the ace of the led band (ids 12, 25, 38 or 51) when nobody has killed the
                // trick yet.
                if (selectedCardIndex == -1 && !isWinningCardAlreadyByOtherPlayers)
                {
                    for (int i = 0; i < 13; i++)
                    {
                        if (playerCardSetVisible[i])
                        {
                            if ((suiteId == 1 && playerCardSetId[i] == 12) || (suiteId == 2 && playerCardSetId[i] == 25) || (suiteId == 3 && playerCardSetId[i] == 38) || (suiteId == 4 && playerCardSetId[i] == 51))
                            {
                                selectedCardIndex = i; whichRuleApplied = "Play A's if not killed"; break;
                            }
                        }
                    }
                }
                // A king (id one below the ace) is played only when ifCardAlreadyPlayed reports
                // that its band's ace has left a hand in an earlier trick. At that point no higher
                // card in the band can still beat it.
                if (selectedCardIndex == -1 && !isWinningCardAlreadyByOtherPlayers)
                {
                    for (int i = 0; i < 13; i++)
                    {
                        if (playerCardSetVisible[i])
                        {
                            if ((suiteId == 1 && playerCardSetId[i] == 11 && ifCardAlreadyPlayed(12)) ||
                                (suiteId == 2 && playerCardSetId[i] == 24 && ifCardAlreadyPlayed(25)) ||
                                (suiteId == 3 && playerCardSetId[i] == 37 && ifCardAlreadyPlayed(38)) ||
                                (suiteId == 4 && playerCardSetId[i] == 50 && ifCardAlreadyPlayed(51)))
                            {
                                selectedCardIndex = i; whichRuleApplied = "Play K's if not killed and if A's already played"; break;
                            }
                        }
                    }
                }
                // Same idea one step down: the queen needs both the king and the ace of its band
                // already played.
                if (selectedCardIndex == -1 && !isWinningCardAlreadyByOtherPlayers)
                {
                    for (int i = 0; i < 13; i++)
                    {
                        if (playerCardSetVisible[i])
                        {
                            if ((suiteId == 1 && playerCardSetId[i] == 10 && ifCardAlreadyPlayed(11) && ifCardAlreadyPlayed(12)) ||
                                (suiteId == 2 && playerCardSetId[i] == 23 && ifCardAlreadyPlayed(24) && ifCardAlreadyPlayed(25)) ||
                                (suiteId == 3 && playerCardSetId[i] == 36 && ifCardAlreadyPlayed(37) && ifCardAlreadyPlayed(38)) ||
                                (suiteId == 4 && playerCardSetId[i] == 49 && ifCardAlreadyPlayed(50) && ifCardAlreadyPlayed(51)))
                            {
                                selectedCardIndex = i; whichRuleApplied = "Play Q's if not killed and if A's & K's are already played"; break;
                            }
                        }
                    }
                }
                // The jack needs the queen, king and ace of its band all played. Below the jack no
                // such rule exists.
                if (selectedCardIndex == -1 && !isWinningCardAlreadyByOtherPlayers)
                {
                    for (int i = 0; i < 13; i++)
                    {
                        if (playerCardSetVisible[i])
                        {
                            if ((suiteId == 1 && playerCardSetId[i] == 9 && ifCardAlreadyPlayed(10) && ifCardAlreadyPlayed(11) && ifCardAlreadyPlayed(12)) ||
                                (suiteId == 2 && playerCardSetId[i] == 22 && ifCardAlreadyPlayed(23) && ifCardAlreadyPlayed(24) && ifCardAlreadyPlayed(25)) ||
                                (suiteId == 3 && playerCardSetId[i] == 35 && ifCardAlreadyPlayed(36) && ifCardAlreadyPlayed(37) && ifCardAlreadyPlayed(38)) ||
                                (suiteId == 4 && playerCardSetId[i] == 48 && ifCardAlreadyPlayed(49) && ifCardAlreadyPlayed(50) && ifCardAlreadyPlayed(51)))
                            {
                                selectedCardIndex = i; whichRuleApplied = "Play J's if not killed and if A's & K's & Q's are already played"; break;
                            }
                        }
                    }
                }
                // Only the fourth player gets this rule, since all three earlier cards are then
                // known. A card counts once per earlier play. It counts when it is higher in the
                // led suit, or when that earlier play is outside the band. It is chosen when the
                // count reaches 3.
                if (selectedCardIndex == -1 && chanceNo == 4)
                {
                    // Example with suiteId 2: chances 15, 20 and 30 and a held card 22. 22 > 15
                    // and 22 > 20 each count once, and 30 lies outside 13–25 and counts once, so
                    // 22 is chosen.
                    int count = 0;
                    if (suiteId == 1)
                    {
                        for (int i = 0; i < 13; i++)
                        {
                            // The count is reset for every hand slot, so each card is scored on
                            // its own. A slot outside the led band keeps 0 and is never chosen.
                            count = 0;
                            if (playerCardSetVisible[i])
                            {
                                if (playerCardSetId[i] >= 0 && playerCardSetId[i] < 13)
                                {
                                    // Each if/else-if pair adds at most one to the count per table
                                    // slot. A slot inside the band counts only if the held card is
                                    // strictly higher; an equal or lower card adds nothing.
                                    if (chance1Id >= 0 && chance1Id < 13 && playerCardSetId[i] > chance1Id) { count++; }
                                    else if (chance1Id < 0 || chance1Id >= 13) { count++; }
                                    if (chance2Id >= 0 && chance2Id < 13 && playerCardSetId[i] > chance2Id) { count++; }
                                    else if (chance2Id < 0 || chance2Id >= 13) { count++; }
                                    if (chance3Id >= 0 && chance3Id < 13 && playerCardSetId[i] > chance3Id) { count++; }
                                    else if (chance3Id < 0 || chance3Id >= 13) { count++; }
                                }
                                // The first qualifying card in hand order is taken. It is the
                                // highest winning card only if the hand slots are kept in
                                // ascending id order.
                                if (count == 3)
                                {
                                    selectedCardIndex = i; whichRuleApplied = "Play maximum card if I am fourth player and if I am winning if not killed 1"; break;
                                }
                            }
                        }
                    }
                    else if (suiteId == 2)
                    {
                        for (int i = 0; i < 13; i++)
                        {
                            count = 0;
                            if (playerCardSetVisible[i])
                            {
                                if (playerCardSetId[i] >= 13 && playerCardSetId[i] < 26)
                                {
                                    if (chance1Id >= 13 && chance1Id < 26 && playerCardSetId[i] > chance1Id) { count++; }
                                    else if (chance1Id < 13 || chance1Id >= 26) { count++; }
                                    if (chance2Id >= 13 && chance2Id < 26 && playerCardSetId[i] > chance2Id) { count++; }
                                    else if (chance2Id < 13 || chance2Id >= 26) { count++; }
                                    if (chance3Id >= 13 && chance3Id < 26 && playerCardSetId[i] > chance3Id) { count++; }
                                    else if (chance3Id < 13 || chance3Id >= 26) { count++; }
                                }
                                if (count == 3)
                                {
                                    selectedCardIndex = i; whichRuleApplied = "Play maximum card if I am fourth player and if I am winning if not killed 2"; break;
                                }
                            }
                        }
                    }
                    else if (suiteId == 3)
                    {
                        for (int i = 0; i < 13; i++)
                        {
                            count = 0;
                            if (playerCardSetVisible[i])
                            {
                                if (playerCardSetId[i] >= 26 && playerCardSetId[i] < 39)
                                {
                                    if (chance1Id >= 26 && chance1Id < 39 && playerCardSetId[i] > chance1Id) { count++; }
                                    else if (chance1Id < 26 || chance1Id >= 39) { count++; }
                                    if (chance2Id >= 26 && chance2Id < 39 && playerCardSetId[i] > chance2Id) { count++; }
                                    else if (chance2Id < 26 || chance2Id >= 39) { count++; }
                                    if (chance3Id >= 26 && chance3Id < 39 && playerCardSetId[i] > chance3Id) { count++; }
                                    else if (chance3Id < 26 || chance3Id >= 39) { count++; }
                                }
                                if (count == 3)
                                {
                                    selectedCardIndex = i; whichRuleApplied = "Play maximum card if I am fourth player and if I am winning if not killed 3"; break;
                                }
                            }
                        }
                    }
                    else if (suiteId == 4)
                    {
                        for (int i = 0; i < 13; i++)
                        {
                            count = 0;
                            if (playerCardSetVisible[i])
                            {
                                if (playerCardSetId[i] >= 39 && playerCardSetId[i] < 52)
                                {
                                    if (chance1Id >= 39 && chance1Id < 52 && playerCardSetId[i] > chance1Id) { count++; }
                                    else if (chance1Id < 39 || chance1Id >= 52) { count++; }
                                    if (chance2Id >= 39 && chance2Id < 52 && playerCardSetId[i] > chance2Id) { count++; }
                                    else if (chance2Id < 39 || chance2Id >= 52) { count++; }
                                    if (chance3Id >= 39 && chance3Id < 52 && playerCardSetId[i] > chance3Id) { count++; }
                                    else if (chance3Id < 39 || chance3Id >= 52) { count++; }
                                }
                                if (count == 3)
                                {
                                    selectedCardIndex = i; whichRuleApplied = "Play maximum card if I am fourth player and if I am winning if not killed 4"; break;
                                }
                            }
                        }
                    }
                }
                // Last follow rule: when no rule above chose a card, take the first visible card
                // of the led band in hand order. isInHandFromSameSuit guarantees that one exists.
                if (selectedCardIndex == -1)
                {
                    if (suiteId == 1)
                    {
                        for (int i = 0; i < 13; i++)
                        {
                            if (playerCardSetVisible[i])
                            {
                                // The band test for suiteId 1 matches the one used when
                                // isInHandFromSameSuit was computed, so this loop finds the card
                                // that set that flag.
                                if (playerCardSetId[i] >= 0 && playerCardSetId[i] < 13)
                                {
                                    selectedCardIndex = i; whichRuleApplied = "Play smallest card of same suite"; break;
                                }
                            }
                        }
                    }
                    else if (suiteId == 2)
                    {
                        for (int i = 0; i < 13; i++)
                        {
                            if (playerCardSetVisible[i])
                            {
                                if (playerCardSetId[i] >= 13 && playerCardSetId[i] < 26)
                                {
                                    selectedCardIndex = i; whichRuleApplied = "Play smallest card of same suite"; break;
                                }
                            }
                        }
                    }
                    else if (suiteId == 3)
                    {
                        for (int i = 0; i < 13; i++)
                        {
                            if (playerCardSetVisible[i])
                            {
                                if (playerCardSetId[i] >= 26 && playerCardSetId[i] < 39)
                                {
                                    selectedCardIndex = i; whichRuleApplied = "Play smallest card of same suite"; break;
                                }
                            }
                        }
                    }
                    else if (suiteId == 4)
                    {
                        for (int i = 0; i < 13; i++)
                        {
                            if (playerCardSetVisible[i])
                            {
                                if (playerCardSetId[i] >= 39 && player2CardSetId[i] < 52)
                                {
                                    selectedCardIndex = i; whichRuleApplied = "Play smallest card of same suite"; break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The player cannot follow suit. If nobody has killed the trick yet, the first
                // held card in 0–12 is played to kill it.
                if (selectedCardIndex == -1 && !isWinningCardAlreadyByOtherPlayers)
                {
                    for (int i = 0; i < 13; i++)
                    {
                        if (playerCardSetVisible[i])
                        {
                            if (playerCardSetId[i] >= 0 && playerCardSetId[i] < 13)
                            {
                                selectedCardIndex = i; whichRuleApplied = "Kill the hand with minimum color"; break;
                            }
                        }
                    }
                }
                // Someone already killed the trick, so only a band-1 card above winningValue can
                // take it. For example, with winningValue 9, held 4 and 11 give 11. If no held
                // card beats it, nothing is chosen here and the fallbacks after this branch apply.
                if (selectedCardIndex == -1 && isWinningCardAlreadyByOtherPlayers)
                {
                    for (int i = 0; i < 13; i++)
                    {
                        if (playerCardSetVisible[i])
                        {
                            if (playerCardSetId[i] >= 0 && playerCardSetId[i] < 13 && playerCardSetId[i] > winningValue)
                            {
                                selectedCardIndex = i; whichRuleApplied = "Kill the hand with with comparatively large color"; break;
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // Leading a trick, with no suit to follow. The rules run in this order: any ace, a
            // king whose ace is gone, a queen whose king and ace are gone, a card from the
            // shortest non-band-1 suit, then any card.
            if (selectedCardIndex == -1)
            {
                for (int i = 0; i < 13; i++)
                {
                    if (playerCardSetVisible[i])
                    {
                        // The first ace found in hand order, from any band.
                        if ((playerCardSetId[i] == 12 || playerCardSetId[i] == 25 || playerCardSetId[i] == 38 || playerCardSetId[i] == 51))
                        {
                            selectedCardIndex = i; whichRuleApplied = "Play A's if possible (Play Spade first)"; break;
                        }
                    }
                }
            }
            if (selectedCardIndex == -1)
            {
                for (int i = 0; i < 13; i++)
                {
                    if (playerCardSetVisible[i])
                    {
                        // The first king whose own ace has already been played, from any band.
                        if ((playerCardSetId[i] == 11 && ifCardAlreadyPlayed(12)) ||
                            (playerCardSetId[i] == 24 && ifCardAlreadyPlayed(25)) ||
                            (playerCardSetId[i] == 37 && ifCardAlreadyPlayed(38)) ||
                            (playerCardSetId[i] == 50 && ifCardAlreadyPlayed(51)))
                        {
                            selectedCardIndex = i; whichRuleApplied = "Play K's if A is already played (Play Spade first)"; break;
                        }
                    }
                }
            }
            if (selectedCardIndex == -1)
            {
                for (int i = 0; i < 13; i++)
                {
                    if (playerCardSetVisible[i])
                    {
                        // The first queen whose own ace and king have already been played.
                        if ((playerCardSetId[i] == 10 && ifCardAlreadyPlayed(11) && ifCardAlreadyPlayed(12)) ||
                            (playerCardSetId[i] == 23 && ifCardAlreadyPlayed(24) && ifCardAlreadyPlayed(25)) ||
                            (playerCardSetId[i] == 36 && ifCardAlreadyPlayed(37) && ifCardAlreadyPlayed(38)) ||
                            (playerCardSetId[i] == 49 && ifCardAlreadyPlayed(50) && ifCardAlreadyPlayed(51)))
                        {
                            selectedCardIndex = i; whichRuleApplied = "Play Q's if A & K is already played (Play Spade first)"; break;
                        }
                    }
                }
            }
            if (selectedCardIndex == -1)
            {
                // Counts only the non-trump suits still held. Ties are settled in the order
                // heart, club, diamond, so with counts 2, 2 and 3 the heart band is led.
                int heartCount = 0, clubCount = 0, diamondCount = 0;
                // Band-1 cards are left out of these counts, so they are kept back while other
                // suits are still held.
                for (int i = 0; i < 13; i++)
                {
                    if (playerCardSetVisible[i])
                    {
                        if (playerCardSetId[i] >= 13 && playerCardSetId[i] < 26)
                        {
                            heartCount++;
                        }
                        else if (playerCardSetId[i] >= 26 && playerCardSetId[i] < 39)
                        {
                            clubCount++;
                        }
                        else if (playerCardSetId[i] >= 39 && playerCardSetId[i] < 52)
                        {
                            diamondCount++;
                        }
                    }
                }
                // A suit that is not held never counts as the minimum.
                if (heartCount == 0) { heartCount = int.MaxValue; }
                if (clubCount == 0) { clubCount = int.MaxValue; }
                if (diamondCount == 0) { diamondCount = int.MaxValue; }
                // If every count is zero, the heart loop runs and finds nothing. The index stays
                // -1 and the "any card" step below takes over.
                if (heartCount <= clubCount && heartCount <= diamondCount)
                {
                    for (int i = 0; i < 13; i++)
                    {
                        if (playerCardSetVisible[i])
                        {
                            if (playerCardSetId[i] >= 13 && playerCardSetId[i] < 26)
                            {
                                selectedCardIndex = i; whichRuleApplied = "Play minimum count card (Other than Spade) to finish it off"; break;
                            }
                        }
                    }
                }
                else if (clubCount <= heartCount && clubCount <= diamondCount)
                {
                    for (int i = 0; i < 13; i++)
                    {
                        if (playerCardSetVisible[i])
                        {
                            if (playerCardSetId[i] >= 26 && playerCardSetId[i] < 39)
                            {
                                selectedCardIndex = i; whichRuleApplied = "Play minimum count card (Other than Spade) to finish it off"; break;
                            }
                        }
                    }
                }
                else if (diamondCount <= heartCount && diamondCount <= clubCount)
                {
                    for (int i = 0; i < 13; i++)
                    {
                        if (playerCardSetVisible[i])
                        {
                            if (playerCardSetId[i] >= 39 && playerCardSetId[i] < 52)
                            {
                                selectedCardIndex = i; whichRuleApplied = "Play minimum count card (Other than Spade) to finish it off"; break;
                            }
                        }
                    }
                }
            }
            // Reached only when the hand holds nothing but band-1 cards and no ace, king or queen
            // rule matched.
            if (selectedCardIndex == -1)
            {
                for (int i = 0; i < 13; i++)
                {
                    if (playerCardSetVisible[i])
                    {
                        selectedCardIndex = i; whichRuleApplied = "Play any card~"; break;
                    }
                }
            }
            // The leader's card sets the led band for the whole trick. This step requires at least
            // one visible card: with none, the index is still -1 and the array read throws.
            suiteId = findSuiteFromCardId(playerCardSetId[selectedCardIndex]);
        }
        // A follower who could neither follow suit usefully nor kill ends here. The first held
        // card with id 13 or more is thrown away, which keeps band 0–12 cards back. When leading,
        // an index is already set, so these two loops do nothing.
        if (selectedCardIndex == -1)
        {
            for (int i = 0; i < 13; i++)
            {
                if (playerCardSetVisible[i])
                {
                    if (playerCardSetId[i] >= 13)
                    {
                        selectedCardIndex = i; whichRuleApplied = "Play any card"; break;
                    }
                }
            }
        }
        // Last resort: only band-1 cards remain in the hand, so the first visible one is played.
        if (selectedCardIndex == -1)
        {
            for (int i = 0; i < 13; i++)
            {
                if (playerCardSetVisible[i])
                {
                    selectedCardIndex = i; whichRuleApplied = "Play any card"; break;
                }
            }
        }

        // Debug output: builds a pipe-separated list of all 13 slots with their visible flags,
        // then logs the chosen card and the rule name.
        if (BraraTix.Instance.isDebuggerOn)
        {
            string status = string.Empty;
            for (int i = 0; i < 13; i++) { status = status + "|" + findCardNameFromCardId(playerCardSetId[i]) + "(" + playerCardSetVisible[i] + ")"; }
            Debug.Log(playerName + "-(" + chanceNo + "," + suiteId + ")-# player's Card " + status + "||||||||| Selected Card - " + findCardNameFromCardId(playerCardSetId[selectedCardIndex]) + "||||||||| " + whichRuleApplied);
        }
        if (BraraTix.Instance.isDebuggerOn) { Debug.Log("**********************************************************************************=>"); }
        // The caller uses this index to mark the slot as played. It stays -1 only if no slot is
        // visible.
        return selectedCardIndex;
    }
    /// <summary>
    /// Returns true when card id cardSetId has left a player's hand in an earlier trick. A hand
    /// slot whose id matches and whose visible flag is false counts as played.
    /// </summary>
    bool ifCardAlreadyPlayed(int cardSetId)
    {
        bool isCardAlreadyPlayed = false;
        for (int i = 0; i < 13; i++)
        {
            // The first hand that matches ends the scan. Since each id is dealt to one slot, at
            // most one hand can match.
            if (player1CardSetId[i] == cardSetId && player1CardSetVisible[i] == false) { isCardAlreadyPlayed = true; }
            else if (player2CardSetId[i] == cardSetId && player2CardSetVisible[i] == false) { isCardAlreadyPlayed = true; }
            else if (player3CardSetId[i] == cardSetId && player3CardSetVisible[i] == false) { isCardAlreadyPlayed = true; }
            else if (player4CardSetId[i] == cardSetId && player4CardSetVisible[i] == false) { isCardAlreadyPlayed = true; }

            if (isCardAlreadyPlayed == true) { break; }
        }
        // A card lying on the table in the current trick is counted as not yet played. For
        // example, if the ace with id 12 is chance1CardId, ifCardAlreadyPlayed(12) returns false,
        // so the king rule will not treat that ace as gone.
        if (chance1CardId == cardSetId || chance2CardId == cardSetId || chance3CardId == cardSetId) { isCardAlreadyPlayed = false; }
        return isCardAlreadyPlayed;
    }
    /// <summary>
    /// Runs once all four players have a selected index. It finds whose card won, shows that card
    /// again in its table slot, and schedules the sweep toward the winner after 0.5 s. It then
    /// clears the recorded chance ids.
    /// </summary>
    void decideWinnerAndMoveTableCardsTowardsTheWinner()
    {
        if (BraraTix.Instance.isDebuggerOn) { Debug.Log("********** GameScreen2 : decideWinnerAndMoveTableCardsTowardsTheWinner **********"); }

        // decideWhichCardIsBigger returns the winning card id, not a player number. The same value
        // indexes allCards in the debug log below.
        int winnerVal = decideWhichCardIsBigger(player1CardSetId[player1CardSelectedIndex], player2CardSetId[player2CardSelectedIndex], player3CardSetId[player3CardSelectedIndex], player4CardSetId[player4CardSelectedIndex]);
        bool isIn1 = false, isIn2 = false, isIn3 = false, isIn4 = false;
        // The winner is found by searching each hand for the winning id. Played cards keep their
        // id in the hand array after being hidden, so the search still finds them.
        for (int i = 0; i < 13; i++) { if (player1CardSetId[i] == winnerVal) { isIn1 = true; } if (player2CardSetId[i] == winnerVal) { isIn2 = true; } if (player3CardSetId[i] == winnerVal) { isIn3 = true; } if (player4CardSetId[i] == winnerVal) { isIn4 = true; } }
        // Checked in the order 1, 2, 3, 4 with else-if, so only one sweep is ever scheduled per
        // trick.
        if (isIn1)
        {
            // The winner's turn position in this trick picks which table image to replace. The
            // image is destroyed and created again from the card name at the hand's projected
            // spot.
            if (player1ChanceNo == 1)
            {
                Destroy(chance1Card);
                chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, ("Card/" + (player1CardSetName[player1CardSelectedIndex])), player1CardSetXLocationProjection[player1CardSelectedIndex], player1CardSetYLocationProjection[player1CardSelectedIndex], 80, 116);
            }
            else if (player1ChanceNo == 2)
            {
                Destroy(chance2Card);
                chance2Card = commonMethods.CreateImageAtLoc(panelObject.transform, ("Card/" + (player1CardSetName[player1CardSelectedIndex])), player1CardSetXLocationProjection[player1CardSelectedIndex], player1CardSetYLocationProjection[player1CardSelectedIndex], 80, 116);
            }
            else if (player1ChanceNo == 3)
            {
                Destroy(chance3Card);
                chance3Card = commonMethods.CreateImageAtLoc(panelObject.transform, ("Card/" + (player1CardSetName[player1CardSelectedIndex])), player1CardSetXLocationProjection[player1CardSelectedIndex], player1CardSetYLocationProjection[player1CardSelectedIndex], 80, 116);
            }
            else if (player1ChanceNo == 4)
            {
                Destroy(chance4Card);
                chance4Card = commonMethods.CreateImageAtLoc(panelObject.transform, ("Card/" + (player1CardSetName[player1CardSelectedIndex])), player1CardSetXLocationProjection[player1CardSelectedIndex], player1CardSetYLocationProjection[player1CardSelectedIndex], 80, 116);
            }
            // Invoke looks the method up by its name string, so renaming
            // startMovingTableCardTowardsPlayer1 stops this delayed call without any compile
            // error. The 0.5 s delay leaves the trick on screen before it moves.
            Invoke("startMovingTableCardTowardsPlayer1", 0.5f);
        }
        else if (isIn2)
        {
            if (player2ChanceNo == 1)
            {
                Destroy(chance1Card);
                chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, ("Card/" + (player2CardSetName[player2CardSelectedIndex])), player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80, 116);
            }
            else if (player2ChanceNo == 2)
            {
                Destroy(chance2Card);
                chance2Card = commonMethods.CreateImageAtLoc(panelObject.transform, ("Card/" + (player2CardSetName[player2CardSelectedIndex])), player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80, 116);
            }
            else if (player2ChanceNo == 3)
            {
                Destroy(chance3Card);
                chance3Card = commonMethods.CreateImageAtLoc(panelObject.transform, ("Card/" + (player2CardSetName[player2CardSelectedIndex])), player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80, 116);
            }
            else if (player2ChanceNo == 4)
            {
                Destroy(chance4Card);
                chance4Card = commonMethods.CreateImageAtLoc(panelObject.transform, ("Card/" + (player2CardSetName[player2CardSelectedIndex])), player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80, 116);
            }
            Invoke("startMovingTableCardTowardsPlayer2", 0.5f);
        }
        else if (isIn3)
        {
            if (player3ChanceNo == 1)
            {
                Destroy(chance1Card);
                chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, ("Card/" + (player3CardSetName[player3CardSelectedIndex])), player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex], 80, 116);
            }
            else if (player3ChanceNo == 2)
            {
                Destroy(chance2Card);
                chance2Card = commonMethods.CreateImageAtLoc(panelObject.transform, ("Card/" + (player3CardSetName[player3CardSelectedIndex])), player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex], 80, 116);
            }
            else if (player3ChanceNo == 3)
            {
                Destroy(chance3Card);
                chance3Card = commonMethods.CreateImageAtLoc(panelObject.transform, ("Card/" + (player3CardSetName[player3CardSelectedIndex])), player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex], 80, 116);
            }
            else if (player3ChanceNo == 4)
            {
                Destroy(chance4Card);
                chance4Card = commonMethods.CreateImageAtLoc(panelObject.transform, ("Card/" + (player3CardSetName[player3CardSelectedIndex])), player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex], 80, 116);
            }
            Invoke("startMovingTableCardTowardsPlayer3", 0.5f);
        }
        else if (isIn4)
        {
            if (player4ChanceNo == 1)
            {
                Destroy(chance1Card);
                chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, ("Card/" + (player4CardSetName[player4CardSelectedIndex])), player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80, 116);
            }
            else if (player4ChanceNo == 2)
            {
                Destroy(chance2Card);
                chance2Card = commonMethods.CreateImageAtLoc(panelObject.transform, ("Card/" + (player4CardSetName[player4CardSelectedIndex])), player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80, 116);
            }
            else if (player4ChanceNo == 3)
            {
                Destroy(chance3Card);
                chance3Card = commonMethods.CreateImageAtLoc(panelObject.transform, ("Card/" + (player4CardSetName[player4CardSelectedIndex])), player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80, 116);
            }
            else if (player4ChanceNo == 4)
            {
                Destroy(chance4Card);
                chance4Card = commonMethods.CreateImageAtLoc(panelObject.transform, ("Card/" + (player4CardSetName[player4CardSelectedIndex])), player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80, 116);
            }
            Invoke("startMovingTableCardTowardsPlayer4", 0.5f);
        }

        // Debug output only. It calls decideWhichCardIsBigger twice more with the same four ids to
        // log the winner id and its name.
        if (BraraTix.Instance.isDebuggerOn)
        {
            Debug.Log("#######################################################S###############################################################");
            displayCards();
            Debug.Log("Player1 Card - " + player1CardSetName[player1CardSelectedIndex]);
            Debug.Log("Player2 Card - " + player2CardSetName[player2CardSelectedIndex]);
            Debug.Log("Player3 Card - " + player3CardSetName[player3CardSelectedIndex]);
            Debug.Log("Player4 Card - " + player4CardSetName[player4CardSelectedIndex]);
            Debug.Log("winner - " + decideWhichCardIsBigger(player1CardSetId[player1CardSelectedIndex], player2CardSetId[player2CardSelectedIndex], player3CardSetId[player3CardSelectedIndex], player4CardSetId[player4CardSelectedIndex]));
            Debug.Log("winner card name - " + allCards[decideWhichCardIsBigger(player1CardSetId[player1CardSelectedIndex], player2CardSetId[player2CardSelectedIndex], player3CardSetId[player3CardSelectedIndex], player4CardSetId[player4CardSelectedIndex])]);
            Debug.Log("#######################################################E############################################################### suiteId - " + suiteId);
        }
        
        // Cleared right away, not after the 0.5 s delay. The next trick's rules and
        // ifCardAlreadyPlayed then see an empty table.
        chance1CardId = -1;
        chance2CardId = -1;
        chance3CardId = -1;
    }
    /// <summary>
    /// Called by name through Invoke. It only raises the flag that starts the move of the table
    /// cards toward player 1.
    /// </summary>
    void startMovingTableCardTowardsPlayer1()
    {
        if (BraraTix.Instance.isDebuggerOn) { Debug.Log("********** GameScreen2 : startMovingTableCardTowardsPlayer1 **********"); }
        moveTableCardTowardsPlayer1 = true;
    }
    /// <summary>
    /// Invoke target for player 2. It only sets the move flag.
    /// </summary>
    void startMovingTableCardTowardsPlayer2()
    {
        if (BraraTix.Instance.isDebuggerOn) { Debug.Log("********** GameScreen2 : startMovingTableCardTowardsPlayer2 **********"); }
        moveTableCardTowardsPlayer2 = true;
    }
    /// <summary>
    /// Invoke target for player 3. It only sets the move flag.
    /// </summary>
    void startMovingTableCardTowardsPlayer3()
    {
        if (BraraTix.Instance.isDebuggerOn) { Debug.Log("********** GameScreen2 : startMovingTableCardTowardsPlayer3 **********"); }
        moveTableCardTowardsPlayer3 = true;
    }
    /// <summary>
    /// Invoke target for player 4. It only sets the move flag.
    /// </summary>
    void startMovingTableCardTowardsPlayer4()
    {
        if (BraraTix.Instance.isDebuggerOn) { Debug.Log("********** GameScreen2 : startMovingTableCardTowardsPlayer4 **********"); }
        moveTableCardTowardsPlayer4 = true;
    }

    /// <summary>
    /// Handles the human player's choice of hand slot cardIndex. It hides that card, places a table
    /// image for it in the slot for the current position, records its id for the rules above, and
    /// starts the move onto the table.
    /// </summary>
    void Player1CardClicked(int cardIndex)
    {
        if (BraraTix.Instance.isDebuggerOn) { Debug.Log("********** GameScreen2 : Player1CardClicked **********"); }

        player1CardSelectedIndex = cardIndex;
        // The step size is a tenth of the hand card's projected offset, and y is measured from 2.
        // The 1f forces float division, so an x of 305 gives 30.5 rather than 30. A y of -200
        // gives (-200 - 2) / 10 = -20.2.
        player1CardSelectedDeltaX = player1CardSetXLocationProjection[cardIndex] * 1f / 10;
        player1CardSelectedDeltaY = (player1CardSetYLocationProjection[cardIndex] - 2) * 1f / 10;
        isMovementOn = true;

        // Marking the slot invisible is what ifCardAlreadyPlayed and the card-choice loops treat
        // as "played".
        player1NoOfCardsRemaining--;
        player1CardSetVisible[cardIndex] = false;
        player1CardSet[cardIndex].SetActive(false);
        player1CardSetAsButton[cardIndex].SetActive(false);
        // The remaining cards are shown again with their buttons turned off, so no second card can
        // be clicked while this one moves.
        for (int i = 0; i < 13; i++) { if (player1CardSetVisible[i] == true) { player1CardSet[i].SetActive(true); player1CardSetAsButton[i].SetActive(false); } }
        player1CardSet[cardIndex].SetActive(false);

        // chanceNo is the shared turn position within the trick, not a parameter. The table image
        // starts at the clicked card's projected hand position.
        if (chanceNo == 1)
        {
            // Only the leader sets the led band. Later positions keep the suiteId set by whoever
            // led.
            suiteId = findSuiteFromCardId(player1CardSetId[cardIndex]);
            chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, ("Card/" + (player1CardSetName[cardIndex])), player1CardSetXLocationProjection[cardIndex], player1CardSetYLocationProjection[cardIndex], 80, 116);
            // Positions 1 to 3 record their id for the computer players that follow. The fourth
            // card is only shown, because no one plays after it in the trick.
            chance1CardId = player1CardSetId[player1CardSelectedIndex];
        }
        else if (chanceNo == 2)
        {
            chance2Card = commonMethods.CreateImageAtLoc(panelObject.transform, ("Card/" + (player1CardSetName[cardIndex])), player1CardSetXLocationProjection[cardIndex], player1CardSetYLocationProjection[cardIndex], 80, 116);
            chance2CardId = player1CardSetId[player1CardSelectedIndex];
        }
        else if (chanceNo == 3)
        {
            chance3Card = commonMethods.CreateImageAtLoc(panelObject.transform, ("Card/" + (player1CardSetName[cardIndex])), player1CardSetXLocationProjection[cardIndex], player1CardSetYLocationProjection[cardIndex], 80, 116);
            chance3CardId = player1CardSetId[player1CardSelectedIndex];
        }
        else if (chanceNo == 4)
        {
            chance4Card = commonMethods.CreateImageAtLoc(panelObject.transform, ("Card/" + (player1CardSetName[cardIndex])), player1CardSetXLocationProjection[cardIndex], player1CardSetYLocationProjection[cardIndex], 80, 116);
        }

        if (BraraTix.Instance.isDebuggerOn)
        {
            string status = string.Empty;
            for (int i = 0; i < 13; i++) { status = status + "|" + findCardNameFromCardId(player1CardSetId[i]) + "(" + player1CardSetVisible[i] + ")"; }
            Debug.Log("P1-(" + chanceNo + "," + suiteId + ")-# player's Card " + status + "||||||||| Selected Card - " + findCardNameFromCardId(player1CardSetId[player1CardSelectedIndex]));
        }

        // Set last, after the table image and the ids exist, so the move starts with everything
        // ready.
        movePlayer1PlayedCardOnTable = true;
    }
}
