/*
 * Runs every timed animation of the card table from FixedUpdate: the deal of card backs, the
 * spread of player 1's hand, the scaling of the bid popup, the raising and lowering of player 1's
 * playable cards, the slide of each player's played card onto the table, the sweep of the four
 * table cards to the trick winner, and the shrinking borders of the four bid timers. Each
 * animation is a boolean flag with its own time accumulator, and its block steps it until the
 * block clears the flag. A block that finishes passes control on in one of three ways: it sets the
 * next flag, calls the next stage, or schedules a method with Invoke. The blocks share chanceNo,
 * the selected card indices and the per-card location arrays.
 */
using System.Text;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class GameScreen4 : MonoBehaviour
{
    /// <summary>
    /// Inside FixedUpdate, Time.deltaTime returns the fixed time step, so each accumulator grows by
    /// that step on every call. Any threshold below the step fires on every call. The blocks are
    /// independent `if`s checked in order, so several animations can advance in one call. A flag
    /// set by an earlier block can also be acted on later in the same call, for example when the
    /// deal ends and the spread of the hand starts.
    /// </summary>
    private void FixedUpdate() {
        // The deal moves one card back per step through three waypoints and then on to the next
        // card. cardIndexOfCardDistribution selects the card in allCardsBack, and
        // directionOfCardDistribution selects which of four destinations it goes to.
        if(isCardDistributionOn){
            timerCardDistribution += Time.deltaTime;
            // 5e-06 seconds is smaller than any realistic fixed step, so in practice one waypoint
            // is drawn per call. Each card needs three calls, so 28 cards take 84 calls.
            if(timerCardDistribution >= 5e-06f){
                // timesCardDistribution counts the waypoints of the current card: 1 and 2 are
                // intermediate positions, and 3 is the final spot, after which the counter returns
                // to 0.
                timesCardDistribution++;
                // The branches for round numbers 0 to 4 place cards at identical coordinates. For
                // any other round number no branch runs, so no card moves,
                // cardIndexOfCardDistribution never advances and the deal never reaches its end
                // check.
                if(ScoreBoardDBVsComputer.getRoundNumberVsComputer() == 0){
                    switch (timesCardDistribution) {
                        // Each direction has its own first waypoint. Direction 1 starts at
                        // (-120,-42), direction 2 at (23,35), direction 3 at (-120,102) and
                        // direction 4 at (-263,35).
                        case 1:
                            // Placement happens only when fromLocationOfCardDistribution is 4.
                            // With any other value the card stays where it is, but case 3 still
                            // rotates the direction and advances the card index, so the deal still
                            // ends after 28 steps of case 3.
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 1){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120f, -42f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 2){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(23f, 35f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 3){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120f, 102f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 4){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-263f, 35f);
                            }
                        break;
                        // The second waypoint lies halfway to the final spot. Direction 1 moves by
                        // (+60,-77) per waypoint: (-120,-42) to (-60,-119) to (0,-196). Direction
                        // 2 moves by +203 in x: 23, 226, 429. Direction 3 moves by (+60,+67), and
                        // direction 4 moves by -83 in x.
                        case 2:
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 1){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-60f, -119f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 2){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(226f, 35f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 3){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-60f, 169f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 4){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-346f, 35f);
                            }
                        break;
                        // On the third waypoint the card is set to its final position for its
                        // direction. After that the direction and the card index advance for the
                        // next card.
                        case 3:
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 1){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(0f, -196f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 2){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(429f, 35f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 3){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(0f, 236f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 4){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-429f, 35f);
                            }
                            // The direction rotates 1→2→3→4→1, so consecutive cards go to
                            // consecutive destinations. Because 28 is 4 × 7, each destination
                            // receives exactly seven cards, whichever direction the deal starts
                            // with.
                            if(directionOfCardDistribution == 1) {
                                directionOfCardDistribution = 2;
                            } else if(directionOfCardDistribution == 2) {
                                directionOfCardDistribution = 3;
                            } else if(directionOfCardDistribution == 3) {
                                directionOfCardDistribution = 4;
                            } else if(directionOfCardDistribution == 4) {
                                directionOfCardDistribution = 1;
                            }
                            
                            // The card index must stay below the length of allCardsBack until the
                            // end check below stops the deal at 28. Resetting
                            // timesCardDistribution to 0 makes the next increment land on case 1
                            // for the new card.
                            cardIndexOfCardDistribution++;
                            timesCardDistribution = 0;
                        break;
                    }
                } else if(ScoreBoardDBVsComputer.getRoundNumberVsComputer() == 1){
                    switch (timesCardDistribution) {
                        case 1:
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 1){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120f, -42f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 2){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(23f, 35f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 3){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120f, 102f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 4){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-263f, 35f);
                            }
                        break;
                        case 2:
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 1){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-60f, -119f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 2){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(226f, 35f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 3){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-60f, 169f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 4){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-346f, 35f);
                            }
                        break;
                        // The final spots match those of round 0. A card left at (0,-196),
                        // (429,35), (0,236) or (-429,35) is not moved again by this block.
                        case 3:
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 1){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(0f, -196f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 2){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(429f, 35f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 3){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(0f, 236f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 4){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-429f, 35f);
                            }
                            // The same four-step rotation as in round 0 keeps the
                            // seven-cards-per-destination split for this round.
                            if(directionOfCardDistribution == 1) {
                                directionOfCardDistribution = 2;
                            } else if(directionOfCardDistribution == 2) {
                                directionOfCardDistribution = 3;
                            } else if(directionOfCardDistribution == 3) {
                                directionOfCardDistribution = 4;
                            } else if(directionOfCardDistribution == 4) {
                                directionOfCardDistribution = 1;
                            }
                            
                            cardIndexOfCardDistribution++;
                            timesCardDistribution = 0;
                        break;
                    }
                } else if(ScoreBoardDBVsComputer.getRoundNumberVsComputer() == 2){
                    switch (timesCardDistribution) {
                        case 1:
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 1){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120f, -42f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 2){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(23f, 35f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 3){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120f, 102f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 4){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-263f, 35f);
                            }
                        break;
                        case 2:
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 1){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-60f, -119f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 2){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(226f, 35f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 3){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-60f, 169f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 4){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-346f, 35f);
                            }
                        break;
                        case 3:
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 1){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(0f, -196f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 2){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(429f, 35f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 3){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(0f, 236f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 4){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-429f, 35f);
                            }
                            // After the direction rotates, the next call places the next card at
                            // the first waypoint of the new direction.
                            if(directionOfCardDistribution == 1) {
                                directionOfCardDistribution = 2;
                            } else if(directionOfCardDistribution == 2) {
                                directionOfCardDistribution = 3;
                            } else if(directionOfCardDistribution == 3) {
                                directionOfCardDistribution = 4;
                            } else if(directionOfCardDistribution == 4) {
                                directionOfCardDistribution = 1;
                            }
                            
                            cardIndexOfCardDistribution++;
                            timesCardDistribution = 0;
                        break;
                    }
                } else if(ScoreBoardDBVsComputer.getRoundNumberVsComputer() == 3){
                    switch (timesCardDistribution) {
                        case 1:
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 1){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120f, -42f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 2){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(23f, 35f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 3){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120f, 102f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 4){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-263f, 35f);
                            }
                        break;
                        case 2:
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 1){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-60f, -119f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 2){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(226f, 35f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 3){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-60f, 169f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 4){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-346f, 35f);
                            }
                        break;
                        case 3:
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 1){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(0f, -196f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 2){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(429f, 35f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 3){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(0f, 236f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 4){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-429f, 35f);
                            }
                            if(directionOfCardDistribution == 1) {
                                directionOfCardDistribution = 2;
                            } else if(directionOfCardDistribution == 2) {
                                directionOfCardDistribution = 3;
                            } else if(directionOfCardDistribution == 3) {
                                directionOfCardDistribution = 4;
                            } else if(directionOfCardDistribution == 4) {
                                directionOfCardDistribution = 1;
                            }
                            
                            // Each card takes three calls, so card n is at its final spot after
                            // call 3(n+1) of the deal.
                            cardIndexOfCardDistribution++;
                            timesCardDistribution = 0;
                        break;
                    }
                } else if(ScoreBoardDBVsComputer.getRoundNumberVsComputer() == 4){
                    switch (timesCardDistribution) {
                        case 1:
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 1){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120f, -42f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 2){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(23f, 35f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 3){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120f, 102f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 4){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-263f, 35f);
                            }
                        break;
                        case 2:
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 1){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-60f, -119f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 2){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(226f, 35f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 3){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-60f, 169f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 4){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-346f, 35f);
                            }
                        break;
                        case 3:
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 1){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(0f, -196f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 2){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(429f, 35f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 3){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(0f, 236f);
                            }
                            if(fromLocationOfCardDistribution == 4 && directionOfCardDistribution == 4){
                                allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-429f, 35f);
                            }
                            if(directionOfCardDistribution == 1) {
                                directionOfCardDistribution = 2;
                            } else if(directionOfCardDistribution == 2) {
                                directionOfCardDistribution = 3;
                            } else if(directionOfCardDistribution == 3) {
                                directionOfCardDistribution = 4;
                            } else if(directionOfCardDistribution == 4) {
                                directionOfCardDistribution = 1;
                            }
                            
                            // For round 4, the card index and the waypoint counter are reset the
                            // same way as in the other rounds, so the end check below applies to
                            // every branch.
                            cardIndexOfCardDistribution++;
                            timesCardDistribution = 0;
                        break;
                    }
                }
                
                // 28 is both the number of card backs dealt and the index that ends the deal. The
                // check compares with ==, so the index has to hit 28 exactly.
                if(cardIndexOfCardDistribution == 28) {
                    isCardDistributionOn = false;
                    // This increments the scoreBoard instance's round counter. The deal branches
                    // above read a separate counter from ScoreBoardDBVsComputer.
                    scoreBoard.setCurrentRoundNumber(scoreBoard.getCurrentRoundNumber()+1);
                    // The index is reset so that the next deal starts again at allCardsBack[0].
                    cardIndexOfCardDistribution = 0;
                    // Player 1's 13 cards are all made visible before they spread, and none are
                    // playable until bidding and play mark some as movable.
                    for(int l=0;l<13;l++) {
                        player1CardSetVisible[l] = true;
                    }
                    for(int j=0;j<13;j++) {
                        player1CardSetMovable[j] = false;
                    }
                    for(int n=0;n<13;n++) {
                        // All 13 cards start stacked at x = 42. The spread block then moves each
                        // one out to its own slot.
                        player1CardSetXLocation[n] = 42;
                    }
                    for(int q=0;q<13;q++) {
                        // Slot q sits at x = -270 + 52q, so slot 0 is at -270, slot 6 at 42 and
                        // slot 12 at 354, all on the row y = -150.
                        player1CardSetXLocationProjection[q] = -270 + 52*q;
                        player1CardSetYLocationProjection[q] = -150;
                    }
                    // The spread block below runs while isShowUser1CardsOn is true.
                    ShowUser1CardsAnimation();
                }
                // The accumulator is set to zero rather than reduced by the threshold, so any time
                // beyond the threshold is discarded and each step waits a full threshold again.
                timerCardDistribution = 0f;
            }
        }
        // The spread moves each of player 1's cards 13 units per step toward its slot x. When the
        // cards are in place, bidding starts.
        if(isShowUser1CardsOn){
            timerShowUser1Cards += Time.deltaTime;
            if(timerShowUser1Cards >= 0.0005f){
                for(int o=0;o<13;o++) {
                    // The start minus the target is 42 - (-270 + 52q) = 52(6 - q), always a
                    // multiple of 13, so each card lands exactly on its slot. Card 0 needs 24
                    // steps, card 6 needs none, and card 12 needs 24 steps in the other direction.
                    // If the start x, the spacing or the step size changes so that the gap is no
                    // longer a multiple of 13, a card will step back and forth around its target.
                    if(player1CardSetXLocationProjection[o] < player1CardSetXLocation[o]) {
                        player1CardSetXLocation[o] = player1CardSetXLocation[o] - 13;
                    } else if(player1CardSetXLocationProjection[o] > player1CardSetXLocation[o]) {
                        player1CardSetXLocation[o] = player1CardSetXLocation[o] + 13;
                    }
                    // The card image and its button twin are moved to the same point, so the
                    // clickable copy stays over the visible one.
                    player1CardSet[o].transform.localPosition = new Vector2(player1CardSetXLocation[o],player1CardSetYLocationProjection[o]);
                    player1CardSetAsButton[o].transform.localPosition = new Vector2(player1CardSetXLocation[o],player1CardSetYLocationProjection[o]);
                }
                // Card 0 is tied with card 12 for the longest trip (24 steps), so once card 0 is
                // in place every card has arrived. The test relies on exact equality, which the
                // multiple-of-13 gap guarantees.
                if(player1CardSetXLocation[0] == player1CardSetXLocationProjection[0]) {
                    isShowUser1CardsOn = false;
                    isMovementOn = false;
                    // isMovementOn is cleared before bidding begins, and StartBiddingProcess is
                    // called only once per spread, because the flag is cleared first.
                    StartBiddingProcess();
                }
                timerShowUser1Cards = 0f;
            }
        }
        // The bid popup grows by showing it at a scale of 1/scaleFactor each step while the factor
        // counts down.
        if(startBidBoxAnimation){
            timerBidBoxAnimation += Time.deltaTime;
            if(timerBidBoxAnimation >= 0.005f){
                // Starting from 10, the scales are 1/10, 1/9, …, 1/2 and then 1/1. The popup
                // reaches full size on the tenth step, because the scale is applied before the
                // decrement.
                makeABidPopup.transform.localScale = new Vector3(1f/(float)scaleFactorBidBoxAnimation,1f/(float)scaleFactorBidBoxAnimation,1f/(float)scaleFactorBidBoxAnimation);
                makeABidPopup.SetActive(true);
                scaleFactorBidBoxAnimation--;
                // When the factor reaches 0, the number picker is shown. Resetting the factor to
                // 10 means the next run starts small again and never divides by zero on its first
                // step.
                if(scaleFactorBidBoxAnimation == 0) {
                    selectBidNumber.SetActive(true);
                    startBidBoxAnimation = false;
                    scaleFactorBidBoxAnimation = 10;
                }
                timerBidBoxAnimation = 0f;
            }
        }
        // Each step lifts every visible, movable card of player 1 by one unit. The image and the
        // button twin move together.
        if(movePlayableCardsUp){
            timerMovePlayableCardsUp += Time.deltaTime;
            if(timerMovePlayableCardsUp >= 0.005f){
                for(int chkm=0;chkm<13;chkm++) {
                    if(player1CardSetVisible[chkm]) {
                        if(player1CardSetMovable[chkm]) {
                            // Only the Y projection changes. X stays at the card's current slot,
                            // so raised cards rise straight up.
                            player1CardSetYLocationProjection[chkm]++;
                            player1CardSet[chkm].transform.localPosition = new Vector2(player1CardSetXLocation[chkm], player1CardSetYLocationProjection[chkm]);
                            player1CardSetAsButton[chkm].transform.localPosition = new Vector2(player1CardSetXLocation[chkm], player1CardSetYLocationProjection[chkm]);
                        }
                    }
                }
                // countFactorMovePlayableCardsUp is reset to 1, not 0. Moves therefore happen at
                // counts 1 to 14, and the block stops when the count reaches 15. A card at y =
                // -150 ends at y = -136.
                countFactorMovePlayableCardsUp++;
                if(countFactorMovePlayableCardsUp == 15) {
                    Debugger.Log("FixedUpdate-movePlayableCardsUp");
                    for(int chkm5=0;chkm5<13;chkm5++) {
                        if(player1CardSetVisible[chkm5]) {
                            if(player1CardSetMovable[chkm5]) {
                                // Once the cards are fully raised, the plain image is hidden and
                                // the button is shown, so only the playable cards can be pressed.
                                // Cards that are not movable keep their plain image.
                                player1CardSet[chkm5].SetActive(false);
                                player1CardSetAsButton[chkm5].SetActive(true);
                            }
                        }
                    }
                    countFactorMovePlayableCardsUp = 1;
                    movePlayableCardsUp = false;
                }
                timerMovePlayableCardsUp = 0f;
            }
        }
        // Lowering mirrors raising: 14 one-unit steps down, so a card raised to -136 returns to
        // -150. Only cards still marked movable move.
        if(movePlayableCardsDown){
            timerMovePlayableCardsDown += Time.deltaTime;
            if(timerMovePlayableCardsDown >= 0.005f){
                for(int chkm=0;chkm<13;chkm++) {
                    if(player1CardSetVisible[chkm]) {
                        if(player1CardSetMovable[chkm]) {
                            player1CardSetYLocationProjection[chkm]--;
                            player1CardSet[chkm].transform.localPosition = new Vector2(player1CardSetXLocation[chkm], player1CardSetYLocationProjection[chkm]);
                            player1CardSetAsButton[chkm].transform.localPosition = new Vector2(player1CardSetXLocation[chkm], player1CardSetYLocationProjection[chkm]);
                        }
                    }
                }
                countFactorMovePlayableCardsDown++;
                if(countFactorMovePlayableCardsDown == 15) {
                    Debugger.Log("FixedUpdate-movePlayableCardsDown");
                    // At the end, every movable flag is cleared. The next raise therefore needs
                    // the flags to be set again, as the player 4 and trick-winner blocks do.
                    for(int chkm=0;chkm<13;chkm++) {
                        player1CardSetMovable[chkm] = false;
                    }
                    countFactorMovePlayableCardsDown = 1;
                    movePlayableCardsDown = false;
                }
                timerMovePlayableCardsDown = 0f;
            }
        }
        // Player 1's played card slides from its hand slot to the table in ten steps of (deltaX,
        // deltaY) each, drawn into whichever table slot object chanceNo points to.
        if(movePlayer1PlayedCardOnTable){
            timerMovePlayer1PlayedCardOnTable += Time.deltaTime;
            if(timerMovePlayer1PlayedCardOnTable >= 0.05f){
                // chanceNo is the position of this card within the current trick (1 to 4). It
                // selects which of chance1Card to chance4Card holds the card and, later, which
                // saved start point the sweep uses.
                if(chanceNo == 1) {
                    // At step k the card sits at projection - k·delta. For example, a projection
                    // of (-270,-136) with delta (-27,-14) gives (-243,-122) at k = 1 and (0,4) at
                    // k = 10.
                    chance1Card.transform.localPosition = new Vector2(player1CardSetXLocationProjection[player1CardSelectedIndex]-(player1CardSelectedPartMovement*player1CardSelectedDeltaX),player1CardSetYLocationProjection[player1CardSelectedIndex]-(player1CardSelectedPartMovement*player1CardSelectedDeltaY));
                } else if(chanceNo == 2) {
                    chance2Card.transform.localPosition = new Vector2(player1CardSetXLocationProjection[player1CardSelectedIndex]-(player1CardSelectedPartMovement*player1CardSelectedDeltaX),player1CardSetYLocationProjection[player1CardSelectedIndex]-(player1CardSelectedPartMovement*player1CardSelectedDeltaY));
                } else if(chanceNo == 3) {
                    chance3Card.transform.localPosition = new Vector2(player1CardSetXLocationProjection[player1CardSelectedIndex]-(player1CardSelectedPartMovement*player1CardSelectedDeltaX),player1CardSetYLocationProjection[player1CardSelectedIndex]-(player1CardSelectedPartMovement*player1CardSelectedDeltaY));
                } else if(chanceNo == 4) {
                    chance4Card.transform.localPosition = new Vector2(player1CardSetXLocationProjection[player1CardSelectedIndex]-(player1CardSelectedPartMovement*player1CardSelectedDeltaX),player1CardSetYLocationProjection[player1CardSelectedIndex]-(player1CardSelectedPartMovement*player1CardSelectedDeltaY));
                }
                player1CardSelectedPartMovement++;
                // player1CardSelectedPartMovement is drawn at values 1 to 10. When it reaches 11
                // the slide ends, so the card comes to rest one full delta×10 away from its slot.
                if(player1CardSelectedPartMovement == 11) {
                    Debugger.Log("FixedUpdate-movePlayer1PlayedCardOnTable");
                    // The end point is saved back into the projection arrays. The cast truncates
                    // toward zero, so a deltaX of 12.34 gives 123 rather than 123.4 and the saved
                    // point can differ from the last drawn point by less than one unit.
                    player1CardSetXLocationProjection[player1CardSelectedIndex] = player1CardSetXLocationProjection[player1CardSelectedIndex] - (int)(player1CardSelectedDeltaX*10);
                    player1CardSetYLocationProjection[player1CardSelectedIndex] = player1CardSetYLocationProjection[player1CardSelectedIndex] - (int)(player1CardSelectedDeltaY*10);
                    if(chanceNo == 1) {
                        // The saved chanceN location is the start point that the trick-winner
                        // sweep interpolates from.
                        chance1XLocation = player1CardSetXLocationProjection[player1CardSelectedIndex];
                        chance1YLocation = player1CardSetYLocationProjection[player1CardSelectedIndex];
                    } else if(chanceNo == 2) {
                        chance2XLocation = player1CardSetXLocationProjection[player1CardSelectedIndex];
                        chance2YLocation = player1CardSetYLocationProjection[player1CardSelectedIndex];
                    } else if(chanceNo == 3) {
                        chance3XLocation = player1CardSetXLocationProjection[player1CardSelectedIndex];
                        chance3YLocation = player1CardSetYLocationProjection[player1CardSelectedIndex];
                    } else if(chanceNo == 4) {
                        chance4XLocation = player1CardSetXLocationProjection[player1CardSelectedIndex];
                        chance4YLocation = player1CardSetYLocationProjection[player1CardSelectedIndex];
                    }
                    isMovementOn = false;
                    movePlayer1PlayedCardOnTable = false;
                    player1CardSelectedPartMovement = 1;
                    // Starting the lowering here returns player 1's still-raised playable cards to
                    // the row now that a card has been played.
                    movePlayableCardsDown = true;
                    // If player 1 led the trick, the chance numbers follow seat order 1, 2, 3, 4
                    // from player 1.
                    if(chanceNo == 1) {
                        player1ChanceNo = 1;
                        player2ChanceNo = 2;
                        player3ChanceNo = 3;
                        player4ChanceNo = 4;
                    }
                    // chanceNo moves to the next position in the trick. A value of 5 means all
                    // four cards are down.
                    chanceNo++;
                    if(chanceNo != 5) {
                        // If the local player number is 1, player 2's turn starts with its timer,
                        // and PlayP2TurnInGamePlay runs half a second later so the slide has
                        // visibly finished.
                        if(ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 1) {
                            StartTimerForP2();
                            Invoke("PlayP2TurnInGamePlay",0.5f);
                        }
                    } else if(chanceNo == 5) {
                        // With four cards on the table, the winner is decided 0.3 seconds later.
                        // That method is expected to set one of the moveTableCardTowardsPlayerN
                        // flags.
                        Invoke("decideWinnerAndMoveTableCardsTowardsTheWinner",0.3f);
                    }
                }
                timerMovePlayer1PlayedCardOnTable = 0f;
            }
        }
        // Player 2's slide uses the same ten-step formula with player 2's arrays. Its step counter
        // is compared after an int cast and reset to 1f.
        if(movePlayer2PlayedCardOnTable){
            timerMovePlayer2PlayedCardOnTable += Time.deltaTime;
            if(timerMovePlayer2PlayedCardOnTable >= 0.05f){
                if(chanceNo == 1) {
                    chance1Card.transform.localPosition = new Vector2(player2CardSetXLocationProjection[player2CardSelectedIndex]-(player2CardSelectedPartMovement*player2CardSelectedDeltaX),player2CardSetYLocationProjection[player2CardSelectedIndex]-(player2CardSelectedPartMovement*player2CardSelectedDeltaY));
                } else if(chanceNo == 2) {
                    chance2Card.transform.localPosition = new Vector2(player2CardSetXLocationProjection[player2CardSelectedIndex]-(player2CardSelectedPartMovement*player2CardSelectedDeltaX),player2CardSetYLocationProjection[player2CardSelectedIndex]-(player2CardSelectedPartMovement*player2CardSelectedDeltaY));
                } else if(chanceNo == 3) {
                    chance3Card.transform.localPosition = new Vector2(player2CardSetXLocationProjection[player2CardSelectedIndex]-(player2CardSelectedPartMovement*player2CardSelectedDeltaX),player2CardSetYLocationProjection[player2CardSelectedIndex]-(player2CardSelectedPartMovement*player2CardSelectedDeltaY));
                } else if(chanceNo == 4) {
                    chance4Card.transform.localPosition = new Vector2(player2CardSetXLocationProjection[player2CardSelectedIndex]-(player2CardSelectedPartMovement*player2CardSelectedDeltaX),player2CardSetYLocationProjection[player2CardSelectedIndex]-(player2CardSelectedPartMovement*player2CardSelectedDeltaY));
                }
                player2CardSelectedPartMovement++;
                if((int)player2CardSelectedPartMovement == 11) {
                    Debugger.Log("FixedUpdate-movePlayer2PlayedCardOnTable");
                    player2CardSetXLocationProjection[player2CardSelectedIndex] = player2CardSetXLocationProjection[player2CardSelectedIndex] - (int)(player2CardSelectedDeltaX*10);
                    player2CardSetYLocationProjection[player2CardSelectedIndex] = player2CardSetYLocationProjection[player2CardSelectedIndex] - (int)(player2CardSelectedDeltaY*10);
                    if(chanceNo == 1) {
                        chance1XLocation = player2CardSetXLocationProjection[player2CardSelectedIndex];
                        chance1YLocation = player2CardSetYLocationProjection[player2CardSelectedIndex];
                    } else if(chanceNo == 2) {
                        chance2XLocation = player2CardSetXLocationProjection[player2CardSelectedIndex];
                        chance2YLocation = player2CardSetYLocationProjection[player2CardSelectedIndex];
                    } else if(chanceNo == 3) {
                        chance3XLocation = player2CardSetXLocationProjection[player2CardSelectedIndex];
                        chance3YLocation = player2CardSetYLocationProjection[player2CardSelectedIndex];
                    } else if(chanceNo == 4) {
                        chance4XLocation = player2CardSetXLocationProjection[player2CardSelectedIndex];
                        chance4YLocation = player2CardSetYLocationProjection[player2CardSelectedIndex];
                    }
                    isMovementOn = false;
                    // The counter is reset to 1 before the next play, so the next slide again
                    // draws steps 1 to 10.
                    player2CardSelectedPartMovement = 1f;
                    movePlayer2PlayedCardOnTable = false;
                    // If player 2 led, chance numbers rotate so that player 2 is 1, player 3 is 2,
                    // player 4 is 3 and player 1 is 4.
                    if(chanceNo == 1) {
                        player2ChanceNo = 1;
                        player3ChanceNo = 2;
                        player4ChanceNo = 3;
                        player1ChanceNo = 4;
                    }
                    chanceNo++;
                    // While the trick is unfinished, what happens next depends on the local player
                    // number: 1 stops player 2's timer, and 3 calls Player3WaitingForPlayer1Move.
                    if(chanceNo < 5) {
                        if(ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 1) {
                            StopTimerForP2();
                        } else if(ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 3) {
                            Player3WaitingForPlayer1Move();
                        }
                    } else if(chanceNo == 5) {
                        Invoke("decideWinnerAndMoveTableCardsTowardsTheWinner",0.3f);
                    }
                }
                timerMovePlayer2PlayedCardOnTable = 0f;
            }
        }
        // Player 3's slide uses the same ten-step formula with player 3's arrays.
        if(movePlayer3PlayedCardOnTable){
            timerMovePlayer3PlayedCardOnTable += Time.deltaTime;
            if(timerMovePlayer3PlayedCardOnTable >= 0.05f){
                if(chanceNo == 1) {
                    chance1Card.transform.localPosition = new Vector2(player3CardSetXLocationProjection[player3CardSelectedIndex]-(player3CardSelectedPartMovement*player3CardSelectedDeltaX),player3CardSetYLocationProjection[player3CardSelectedIndex]-(player3CardSelectedPartMovement*player3CardSelectedDeltaY));
                } else if(chanceNo == 2) {
                    chance2Card.transform.localPosition = new Vector2(player3CardSetXLocationProjection[player3CardSelectedIndex]-(player3CardSelectedPartMovement*player3CardSelectedDeltaX),player3CardSetYLocationProjection[player3CardSelectedIndex]-(player3CardSelectedPartMovement*player3CardSelectedDeltaY));
                } else if(chanceNo == 3) {
                    chance3Card.transform.localPosition = new Vector2(player3CardSetXLocationProjection[player3CardSelectedIndex]-(player3CardSelectedPartMovement*player3CardSelectedDeltaX),player3CardSetYLocationProjection[player3CardSelectedIndex]-(player3CardSelectedPartMovement*player3CardSelectedDeltaY));
                } else if(chanceNo == 4) {
                    chance4Card.transform.localPosition = new Vector2(player3CardSetXLocationProjection[player3CardSelectedIndex]-(player3CardSelectedPartMovement*player3CardSelectedDeltaX),player3CardSetYLocationProjection[player3CardSelectedIndex]-(player3CardSelectedPartMovement*player3CardSelectedDeltaY));
                }
                player3CardSelectedPartMovement++;
                if((int)player3CardSelectedPartMovement == 11) {
                    Debugger.Log("FixedUpdate-movePlayer3PlayedCardOnTable");
                    player3CardSetXLocationProjection[player3CardSelectedIndex] = player3CardSetXLocationProjection[player3CardSelectedIndex] - (int)(player3CardSelectedDeltaX*10);
                    player3CardSetYLocationProjection[player3CardSelectedIndex] = player3CardSetYLocationProjection[player3CardSelectedIndex] - (int)(player3CardSelectedDeltaY*10);
                    if(chanceNo == 1) {
                        chance1XLocation = player3CardSetXLocationProjection[player3CardSelectedIndex];
                        chance1YLocation = player3CardSetYLocationProjection[player3CardSelectedIndex];
                    } else if(chanceNo == 2) {
                        chance2XLocation = player3CardSetXLocationProjection[player3CardSelectedIndex];
                        chance2YLocation = player3CardSetYLocationProjection[player3CardSelectedIndex];
                    } else if(chanceNo == 3) {
                        chance3XLocation = player3CardSetXLocationProjection[player3CardSelectedIndex];
                        chance3YLocation = player3CardSetYLocationProjection[player3CardSelectedIndex];
                    } else if(chanceNo == 4) {
                        chance4XLocation = player3CardSetXLocationProjection[player3CardSelectedIndex];
                        chance4YLocation = player3CardSetYLocationProjection[player3CardSelectedIndex];
                    }
                    isMovementOn = false;
                    player3CardSelectedPartMovement = 1f;
                    movePlayer3PlayedCardOnTable = false;
                    // If player 3 led, the order is 3, 4, 1, 2.
                    if(chanceNo == 1) {
                        player3ChanceNo = 1;
                        player4ChanceNo = 2;
                        player1ChanceNo = 3;
                        player2ChanceNo = 4;
                    }
                    chanceNo++;
                    // If the local player number is 1, player 4's timer starts and player 4's play
                    // is invoked half a second later. If it is 3, Player3WaitingForPlayer2Move is
                    // called and the turn number is logged.
                    if(chanceNo != 5) {
                        if(ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 1) {
                            StartTimerForP4();
                            Invoke("PlayP4TurnInGamePlay",0.5f);
                        } else if(ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 3) {
                            Player3WaitingForPlayer2Move();
                            Debugger.Log("ScoreBoardDBVsOnePlayer.getTurnNumberPlayedVsOnePlayer = "+ScoreBoardDBVsOnePlayer.getTurnNumberPlayedVsOnePlayer());
                        }
                    } else if(chanceNo == 5) {
                        Invoke("decideWinnerAndMoveTableCardsTowardsTheWinner",0.3f);
                    }
                }
                timerMovePlayer3PlayedCardOnTable = 0f;
            }
        }
        // Player 4's slide uses the same ten-step formula. When player 4 is not last in the trick,
        // player 1 plays next.
        if(movePlayer4PlayedCardOnTable){
            timerMovePlayer4PlayedCardOnTable += Time.deltaTime;
            if(timerMovePlayer4PlayedCardOnTable >= 0.05f){
                if(chanceNo == 1) {
                    chance1Card.transform.localPosition = new Vector2(player4CardSetXLocationProjection[player4CardSelectedIndex]-(player4CardSelectedPartMovement*player4CardSelectedDeltaX),player4CardSetYLocationProjection[player4CardSelectedIndex]-(player4CardSelectedPartMovement*player4CardSelectedDeltaY));
                } else if(chanceNo == 2) {
                    chance2Card.transform.localPosition = new Vector2(player4CardSetXLocationProjection[player4CardSelectedIndex]-(player4CardSelectedPartMovement*player4CardSelectedDeltaX),player4CardSetYLocationProjection[player4CardSelectedIndex]-(player4CardSelectedPartMovement*player4CardSelectedDeltaY));
                } else if(chanceNo == 3) {
                    chance3Card.transform.localPosition = new Vector2(player4CardSetXLocationProjection[player4CardSelectedIndex]-(player4CardSelectedPartMovement*player4CardSelectedDeltaX),player4CardSetYLocationProjection[player4CardSelectedIndex]-(player4CardSelectedPartMovement*player4CardSelectedDeltaY));
                } else if(chanceNo == 4) {
                    chance4Card.transform.localPosition = new Vector2(player4CardSetXLocationProjection[player4CardSelectedIndex]-(player4CardSelectedPartMovement*player4CardSelectedDeltaX),player4CardSetYLocationProjection[player4CardSelectedIndex]-(player4CardSelectedPartMovement*player4CardSelectedDeltaY));
                }
                player4CardSelectedPartMovement++;
                if((int)player4CardSelectedPartMovement == 11) {
                    Debugger.Log("FixedUpdate-movePlayer4PlayedCardOnTable");
                    player4CardSetXLocationProjection[player4CardSelectedIndex] = player4CardSetXLocationProjection[player4CardSelectedIndex] - (int)(player4CardSelectedDeltaX*10);
                    player4CardSetYLocationProjection[player4CardSelectedIndex] = player4CardSetYLocationProjection[player4CardSelectedIndex] - (int)(player4CardSelectedDeltaY*10);
                    if(chanceNo == 1) {
                        chance1XLocation = player4CardSetXLocationProjection[player4CardSelectedIndex];
                        chance1YLocation = player4CardSetYLocationProjection[player4CardSelectedIndex];
                    } else if(chanceNo == 2) {
                        chance2XLocation = player4CardSetXLocationProjection[player4CardSelectedIndex];
                        chance2YLocation = player4CardSetYLocationProjection[player4CardSelectedIndex];
                    } else if(chanceNo == 3) {
                        chance3XLocation = player4CardSetXLocationProjection[player4CardSelectedIndex];
                        chance3YLocation = player4CardSetYLocationProjection[player4CardSelectedIndex];
                    } else if(chanceNo == 4) {
                        chance4XLocation = player4CardSetXLocationProjection[player4CardSelectedIndex];
                        chance4YLocation = player4CardSetYLocationProjection[player4CardSelectedIndex];
                    }
                    isMovementOn = false;
                    player4CardSelectedPartMovement = 1f;
                    movePlayer4PlayedCardOnTable = false;
                    // If player 4 led, the order is 4, 1, 2, 3.
                    if(chanceNo == 1) {
                        player4ChanceNo = 1;
                        player1ChanceNo = 2;
                        player2ChanceNo = 3;
                        player3ChanceNo = 4;
                    }
                    chanceNo++;
                    // A chanceNo of 4 or less after the increment means player 1 still has to
                    // play. All timers stop, player 1's timer starts, and the playable cards are
                    // marked.
                    if(chanceNo <= 4) {
                        StopAllTimers();
                        StartTimerForP1();
                        // Player 1 has to follow the led suit. Only visible cards whose id lies in
                        // that suit's range of 13 become movable.
                        bool anyCardMatches = false;
                        for(int chkm=0;chkm<13;chkm++) {
                            player1CardSetMovable[chkm] = false;
                            // suiteId s covers ids 13(s-1) through 13s-1. For example, suiteId 3
                            // covers ids 26 to 38, so card id 30 is playable and id 39 is not.
                            if(suiteId == 1) {
                                if(player1CardSetId[chkm] >= 0 && player1CardSetId[chkm] < 13) {
                                    if(player1CardSetVisible[chkm]) {
                                        player1CardSetMovable[chkm] = true;
                                        anyCardMatches = true;
                                    }
                                }
                            } else if(suiteId == 2) {
                                if(player1CardSetId[chkm] >= 13 && player1CardSetId[chkm] < 26) {
                                    if(player1CardSetVisible[chkm]) {
                                        player1CardSetMovable[chkm] = true;
                                        anyCardMatches = true;
                                    }
                                }
                            } else if(suiteId == 3) {
                                if(player1CardSetId[chkm] >= 26 && player1CardSetId[chkm] < 39) {
                                    if(player1CardSetVisible[chkm]) {
                                        player1CardSetMovable[chkm] = true;
                                        anyCardMatches = true;
                                    }
                                }
                            } else if(suiteId == 4) {
                                if(player1CardSetId[chkm] >= 39 && player1CardSetId[chkm] < 52) {
                                    if(player1CardSetVisible[chkm]) {
                                        player1CardSetMovable[chkm] = true;
                                        anyCardMatches = true;
                                    }
                                }
                            }
                        }
                        // With no card of the led suit, every card is marked movable. Hidden cards
                        // are also flagged, but the raise block skips them because it checks
                        // visibility first.
                        if(anyCardMatches == false) {
                            for(int chkm=0;chkm<13;chkm++) {
                                player1CardSetMovable[chkm] = true;
                            }
                        }
                        // The marked cards then rise by 14 units and are swapped to their buttons.
                        movePlayableCardsUp = true;
                    } else {
                        // When player 4 played last, the winner is decided 0.3 seconds later.
                        Invoke("decideWinnerAndMoveTableCardsTowardsTheWinner",0.3f);
                    }
                }
                timerMovePlayer4PlayedCardOnTable = 0f;
            }
        }
        // The sweep moves all four table cards together to player 1's final point in ten steps.
        // The blocks for the four winners share one timer and one step counter, so only one of
        // them is meant to run at a time.
        if(moveTableCardTowardsPlayer1){
            timerMoveTableCardTowardsWinner += Time.deltaTime;
            if(timerMoveTableCardTowardsWinner >= 0.06f){
                // Each card sits at start - k·(start - final)/10. With a start x of 0 and a final
                // x of -300, each step moves 30: k = 1 gives -30 and k = 10 reaches -300.
                chance1Card.transform.localPosition = new Vector2(chance1XLocation - (moveTableCardTowardsWinnerPartMovement*((chance1XLocation-player1XLocationFinal)/10)),chance1YLocation - (moveTableCardTowardsWinnerPartMovement*((chance1YLocation-player1YLocationFinal)/10)));
                chance2Card.transform.localPosition = new Vector2(chance2XLocation - (moveTableCardTowardsWinnerPartMovement*((chance2XLocation-player1XLocationFinal)/10)),chance2YLocation - (moveTableCardTowardsWinnerPartMovement*((chance2YLocation-player1YLocationFinal)/10)));
                chance3Card.transform.localPosition = new Vector2(chance3XLocation - (moveTableCardTowardsWinnerPartMovement*((chance3XLocation-player1XLocationFinal)/10)),chance3YLocation - (moveTableCardTowardsWinnerPartMovement*((chance3YLocation-player1YLocationFinal)/10)));
                chance4Card.transform.localPosition = new Vector2(chance4XLocation - (moveTableCardTowardsWinnerPartMovement*((chance4XLocation-player1XLocationFinal)/10)),chance4YLocation - (moveTableCardTowardsWinnerPartMovement*((chance4YLocation-player1YLocationFinal)/10)));
                moveTableCardTowardsWinnerPartMovement++;
                // The counter is drawn at 1 to 10. When it reaches 11, the trick is credited and
                // the table is cleared.
                if((int)moveTableCardTowardsWinnerPartMovement == 11) {
                    Debugger.Log("FixedUpdate-moveTableCardTowardsPlayer1");
                    // The trick is counted twice: in ScoreBoardDBVsOnePlayer's running total and
                    // in scoreBoard's tally for the current round, for player 1.
                    ScoreBoardDBVsOnePlayer.setPlayer1ObtainedVsOnePlayer(ScoreBoardDBVsOnePlayer.getPlayer1ObtainedVsOnePlayer()+1);
                    scoreBoard.setPlayerObtained(scoreBoard.getCurrentRoundNumber(), 1, scoreBoard.getPlayerObtained(scoreBoard.getCurrentRoundNumber(), 1)+1);
                    updateScoreOnGameScreen();
                    // The four table objects are destroyed. New chance cards are created when the
                    // next trick's cards are played.
                    Destroy(chance1Card);
                    Destroy(chance2Card);
                    Destroy(chance3Card);
                    Destroy(chance4Card);
                    moveTableCardTowardsWinnerPartMovement = 1f;
                    moveTableCardTowardsPlayer1 = false;
                    // The four played cards are hidden only when the local player number is 1.
                    // This has to happen before the selected indices are set to -1, because it
                    // uses them as array indices.
                    if(ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 1) {
                        player1CardSetVisible[player1CardSelectedIndex] = false;
                        player2CardSetVisible[player2CardSelectedIndex] = false;
                        player3CardSetVisible[player3CardSelectedIndex] = false;
                        player4CardSetVisible[player4CardSelectedIndex] = false;
                    }
                    StopAllTimers();
                    StartTimerForP1();
                    // chanceNo returns to 1, so the next card played becomes the lead of a new
                    // trick.
                    chanceNo = 1;
                    
                    // -1 marks that no card is selected in the new trick. Any code that reads
                    // these indices before the next selection must allow for it.
                    player1CardSelectedIndex = -1;
                    player2CardSelectedIndex = -1;
                    player3CardSelectedIndex = -1;
                    player4CardSelectedIndex = -1;
                    // After the 13th trick every hand is empty and the round ends, as in GameScreen1.
                    if(checkGameOverCondition()) {
                        OnGameOver();
                    }
                    // Player 1 leads the next trick, so any card may be played. Every flag is set,
                    // and the raise block moves only the visible ones.
                    for(int chkm=0;chkm<13;chkm++) {
                        player1CardSetMovable[chkm] = true;
                    }
                    movePlayableCardsUp = true;
                }
                timerMoveTableCardTowardsWinner = 0f;
            }
        }
        // This sweep moves the trick to player 2's final point with the same ten-step
        // interpolation and the shared counter.
        if(moveTableCardTowardsPlayer2){
            timerMoveTableCardTowardsWinner += Time.deltaTime;
            if(timerMoveTableCardTowardsWinner >= 0.06f){
                chance1Card.transform.localPosition = new Vector2(chance1XLocation - (moveTableCardTowardsWinnerPartMovement*((chance1XLocation-player2XLocationFinal)/10))
                                                                    ,chance1YLocation - (moveTableCardTowardsWinnerPartMovement*((chance1YLocation-player2YLocationFinal)/10)));
                chance2Card.transform.localPosition = new Vector2(chance2XLocation - (moveTableCardTowardsWinnerPartMovement*((chance2XLocation-player2XLocationFinal)/10))
                                                                    ,chance2YLocation - (moveTableCardTowardsWinnerPartMovement*((chance2YLocation-player2YLocationFinal)/10)));
                chance3Card.transform.localPosition = new Vector2(chance3XLocation - (moveTableCardTowardsWinnerPartMovement*((chance3XLocation-player2XLocationFinal)/10))
                                                                    ,chance3YLocation - (moveTableCardTowardsWinnerPartMovement*((chance3YLocation-player2YLocationFinal)/10)));
                chance4Card.transform.localPosition = new Vector2(chance4XLocation - (moveTableCardTowardsWinnerPartMovement*((chance4XLocation-player2XLocationFinal)/10))
                                                                    ,chance4YLocation - (moveTableCardTowardsWinnerPartMovement*((chance4YLocation-player2YLocationFinal)/10)));
                moveTableCardTowardsWinnerPartMovement++;
                if((int)moveTableCardTowardsWinnerPartMovement == 11) {
                    Debugger.Log("FixedUpdate-moveTableCardTowardsPlayer2");
                    // Player 2 is credited in both score stores before the table cards are
                    // destroyed.
                    ScoreBoardDBVsOnePlayer.setPlayer2ObtainedVsOnePlayer(ScoreBoardDBVsOnePlayer.getPlayer2ObtainedVsOnePlayer()+1);
                    scoreBoard.setPlayerObtained(scoreBoard.getCurrentRoundNumber(), 2, scoreBoard.getPlayerObtained(scoreBoard.getCurrentRoundNumber(), 2)+1);
                    updateScoreOnGameScreen();
                    Destroy(chance1Card);
                    Destroy(chance2Card);
                    Destroy(chance3Card);
                    Destroy(chance4Card);
                    moveTableCardTowardsWinnerPartMovement = 1f;
                    moveTableCardTowardsPlayer2 = false;
                    // The played cards are hidden by index first, and only then are the indices
                    // reset to -1.
                    if(ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 1) {
                        player1CardSetVisible[player1CardSelectedIndex] = false;
                        player2CardSetVisible[player2CardSelectedIndex] = false;
                        player3CardSetVisible[player3CardSelectedIndex] = false;
                        player4CardSetVisible[player4CardSelectedIndex] = false;
                    }
                    chanceNo = 1;
                    
                    player1CardSelectedIndex = -1;
                    player2CardSelectedIndex = -1;
                    player3CardSelectedIndex = -1;
                    player4CardSelectedIndex = -1;
                    StopAllTimers();
                    // Player 2's timer starts before the game-over check, because player 2 leads
                    // the next trick.
                    StartTimerForP2();
                    if(checkGameOverCondition()) {
                        OnGameOver();
                    } else if(ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 1) {
                        // If the local player number is 1, player 2's lead card is chosen at once
                        // with whichCardToPlay over player 2's ids and visibility.
                        player2CardSelectedIndex = whichCardToPlay(player2CardSetId,player2CardSetVisible,1,0,0,0,"P2");
                        // The chosen card is drawn at its hand slot as chance1Card at size 80×116.
                        // With chanceNo at 1, the slide block moves it into the first table
                        // position.
                        chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/"+player2CardSetName[player2CardSelectedIndex],player2CardSetXLocationProjection[player2CardSelectedIndex],player2CardSetYLocationProjection[player2CardSelectedIndex],80f,116f);
                        // chance1CardId records which card led, so the trick can be judged once
                        // all four cards are down.
                        chance1CardId = player2CardSetId[player2CardSelectedIndex];
                        movePlayer2PlayedCardOnTable = true;
                        // The play is sent with the seat number and hand index after the slide has
                        // been started.
                        UpdatePlayerTurnOnTheServer(2, player2CardSelectedIndex);
                    } else if(ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 3) {
                        // If the local player number is 3, player 3 waits for player 4's move.
                        Player3WaitingForPlayer4Move();
                    }
                }
                timerMoveTableCardTowardsWinner = 0f;
            }
        }
        // This sweep moves the trick to player 3's final point with the same ten-step
        // interpolation.
        if(moveTableCardTowardsPlayer3){
            timerMoveTableCardTowardsWinner += Time.deltaTime;
            if(timerMoveTableCardTowardsWinner >= 0.06f){
                chance1Card.transform.localPosition = new Vector2(chance1XLocation - (moveTableCardTowardsWinnerPartMovement*((chance1XLocation-player3XLocationFinal)/10))
                                                                    ,chance1YLocation - (moveTableCardTowardsWinnerPartMovement*((chance1YLocation-player3YLocationFinal)/10)));
                chance2Card.transform.localPosition = new Vector2(chance2XLocation - (moveTableCardTowardsWinnerPartMovement*((chance2XLocation-player3XLocationFinal)/10))
                                                                    ,chance2YLocation - (moveTableCardTowardsWinnerPartMovement*((chance2YLocation-player3YLocationFinal)/10)));
                chance3Card.transform.localPosition = new Vector2(chance3XLocation - (moveTableCardTowardsWinnerPartMovement*((chance3XLocation-player3XLocationFinal)/10))
                                                                    ,chance3YLocation - (moveTableCardTowardsWinnerPartMovement*((chance3YLocation-player3YLocationFinal)/10)));
                chance4Card.transform.localPosition = new Vector2(chance4XLocation - (moveTableCardTowardsWinnerPartMovement*((chance4XLocation-player3XLocationFinal)/10))
                                                                    ,chance4YLocation - (moveTableCardTowardsWinnerPartMovement*((chance4YLocation-player3YLocationFinal)/10)));
                moveTableCardTowardsWinnerPartMovement++;
                if((int)moveTableCardTowardsWinnerPartMovement == 11) {
                    Debugger.Log("FixedUpdate-moveTableCardTowardsPlayer3");
                    ScoreBoardDBVsOnePlayer.setPlayer3ObtainedVsOnePlayer(ScoreBoardDBVsOnePlayer.getPlayer3ObtainedVsOnePlayer()+1);
                    scoreBoard.setPlayerObtained(scoreBoard.getCurrentRoundNumber(), 3, scoreBoard.getPlayerObtained(scoreBoard.getCurrentRoundNumber(), 3)+1);
                    updateScoreOnGameScreen();
                    Destroy(chance1Card);
                    Destroy(chance2Card);
                    Destroy(chance3Card);
                    Destroy(chance4Card);
                    moveTableCardTowardsWinnerPartMovement = 1f;
                    moveTableCardTowardsPlayer3 = false;
                    if(ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 1) {
                        player1CardSetVisible[player1CardSelectedIndex] = false;
                        player2CardSetVisible[player2CardSelectedIndex] = false;
                        player3CardSetVisible[player3CardSelectedIndex] = false;
                        player4CardSetVisible[player4CardSelectedIndex] = false;
                    }
                    chanceNo = 1;
                    
                    player1CardSelectedIndex = -1;
                    player2CardSelectedIndex = -1;
                    player3CardSelectedIndex = -1;
                    player4CardSelectedIndex = -1;
                    // All timers stop. This branch starts no new timer before handing over to the
                    // waiting method for the local player number.
                    StopAllTimers();
                    if(checkGameOverCondition()) {
                        OnGameOver();
                    } else if(ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 1) {
                        // If the local player number is 1, player 1 waits for player 3's move. If
                        // it is 3, player 3 waits for player 1's move.
                        Player1WaitingForPlayer3Move();
                    } else if(ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 3) {
                        Player3WaitingForPlayer1Move();
                    }
                }
                timerMoveTableCardTowardsWinner = 0f;
            }
        }
        // This sweep moves the trick to player 4's final point with the same ten-step
        // interpolation.
        if(moveTableCardTowardsPlayer4){
            timerMoveTableCardTowardsWinner += Time.deltaTime;
            if(timerMoveTableCardTowardsWinner >= 0.06f){
                chance1Card.transform.localPosition = new Vector2(chance1XLocation - (moveTableCardTowardsWinnerPartMovement*((chance1XLocation-player4XLocationFinal)/10))
                                                                    ,chance1YLocation - (moveTableCardTowardsWinnerPartMovement*((chance1YLocation-player4YLocationFinal)/10)));
                chance2Card.transform.localPosition = new Vector2(chance2XLocation - (moveTableCardTowardsWinnerPartMovement*((chance2XLocation-player4XLocationFinal)/10))
                                                                    ,chance2YLocation - (moveTableCardTowardsWinnerPartMovement*((chance2YLocation-player4YLocationFinal)/10)));
                chance3Card.transform.localPosition = new Vector2(chance3XLocation - (moveTableCardTowardsWinnerPartMovement*((chance3XLocation-player4XLocationFinal)/10))
                                                                    ,chance3YLocation - (moveTableCardTowardsWinnerPartMovement*((chance3YLocation-player4YLocationFinal)/10)));
                chance4Card.transform.localPosition = new Vector2(chance4XLocation - (moveTableCardTowardsWinnerPartMovement*((chance4XLocation-player4XLocationFinal)/10))
                                                                    ,chance4YLocation - (moveTableCardTowardsWinnerPartMovement*((chance4YLocation-player4YLocationFinal)/10)));
                moveTableCardTowardsWinnerPartMovement++;
                if((int)moveTableCardTowardsWinnerPartMovement == 11) {
                    Debugger.Log("FixedUpdate-moveTableCardTowardsPlayer4");
                    ScoreBoardDBVsOnePlayer.setPlayer4ObtainedVsOnePlayer(ScoreBoardDBVsOnePlayer.getPlayer4ObtainedVsOnePlayer()+1);
                    scoreBoard.setPlayerObtained(scoreBoard.getCurrentRoundNumber(), 4, scoreBoard.getPlayerObtained(scoreBoard.getCurrentRoundNumber(), 4)+1);
                    updateScoreOnGameScreen();
                    Destroy(chance1Card);
                    Destroy(chance2Card);
                    Destroy(chance3Card);
                    Destroy(chance4Card);
                    moveTableCardTowardsWinnerPartMovement = 1f;
                    moveTableCardTowardsPlayer4 = false;
                    if(ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 1) {
                        player1CardSetVisible[player1CardSelectedIndex] = false;
                        player2CardSetVisible[player2CardSelectedIndex] = false;
                        player3CardSetVisible[player3CardSelectedIndex] = false;
                        player4CardSetVisible[player4CardSelectedIndex] = false;
                    }
                    chanceNo = 1;
                    
                    player1CardSelectedIndex = -1;
                    player2CardSelectedIndex = -1;
                    player3CardSelectedIndex = -1;
                    player4CardSelectedIndex = -1;
                    StopAllTimers();
                    // Player 4's timer starts, because player 4 leads the next trick.
                    StartTimerForP4();
                    if(checkGameOverCondition()) {
                        OnGameOver();
                    } else if(ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 1) {
                        // If the local player number is 1, player 4's lead is chosen and slid to
                        // the table exactly as for player 2, then sent with seat number 4.
                        player4CardSelectedIndex = whichCardToPlay(player4CardSetId,player4CardSetVisible,1,0,0,0,"P4");
                        chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/"+player4CardSetName[player4CardSelectedIndex],player4CardSetXLocationProjection[player4CardSelectedIndex],player4CardSetYLocationProjection[player4CardSelectedIndex],80f,116f);
                        chance1CardId = player4CardSetId[player4CardSelectedIndex];
                        movePlayer4PlayedCardOnTable = true;
                        UpdatePlayerTurnOnTheServer(4, player4CardSelectedIndex);
                    } else if(ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 3) {
                        // If the local player number is 3, player 3 waits for player 2's move.
                        Player3WaitingForPlayer2Move();
                    }
                }
                timerMoveTableCardTowardsWinner = 0f;
            }
        }
        // Player 1's turn timer is drawn as a four-sided border that shrinks one side at a time.
        // Three pink sides are followed by a red side with beeps.
        if(bidTimerForPlayer1OnTable){
            timerbidTimerForPlayer1OnTable += Time.deltaTime;
            // LOCAL_TIMER_SPEED sets the time per step. A full run takes 36 + 16 + 36 + 16 = 104
            // steps, because each side counts from its start value down to 0.
            if(timerbidTimerForPlayer1OnTable >= LOCAL_TIMER_SPEED){
                if(directionBidTimerForPlayer1OnTable == 1) {
                    // On the first step of a run (count 35), all four side objects are activated,
                    // so the sides not yet shrinking are shown.
                    if(bidTimerForPlayer1OnTablePartMovement == 35) {
                        bidTimerForPlayer1GO1.SetActive(true);
                        bidTimerForPlayer1GO2.SetActive(true);
                        bidTimerForPlayer1GO3.SetActive(true);
                        bidTimerForPlayer1GO4.SetActive(true);
                    }
                    // Each step destroys the previous patch and creates a new one, because the
                    // size is fixed at creation. Every newly created object is kept so the next
                    // step can destroy it.
                    Destroy(bidTimerForPlayer1GO1);
                    // The width is 2p and x = -320 - p, so x plus half the width stays at -320.
                    // For p = 35 the width is 70 at x -355. For p = 20 the width is 40 at x -340.
                    bidTimerForPlayer1GO1 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch",(int)(-355+((70f-(bidTimerForPlayer1OnTablePartMovement*2f))/2f)),-93f,(bidTimerForPlayer1OnTablePartMovement*2),5f);
                    bidTimerForPlayer1OnTablePartMovement--;
                    // After the width-0 patch is drawn, the count drops below 0 and the vertical
                    // side begins with 15, giving a height of 30.
                    if(bidTimerForPlayer1OnTablePartMovement < 0) {
                        directionBidTimerForPlayer1OnTable = 2;
                        bidTimerForPlayer1OnTablePartMovement = 15;
                    }
                } else if(directionBidTimerForPlayer1OnTable == 2) {
                    Destroy(bidTimerForPlayer1GO2);
                    // The height is 2p and y = -125 + p, so y minus half the height stays at -125.
                    // For p = 15 the patch is 30 tall at y -110.
                    bidTimerForPlayer1GO2 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch",-323f,(int)(-110-((30-(bidTimerForPlayer1OnTablePartMovement*2))/2)),5f,(bidTimerForPlayer1OnTablePartMovement*2));
                    bidTimerForPlayer1OnTablePartMovement--;
                    if(bidTimerForPlayer1OnTablePartMovement < 0) {
                        directionBidTimerForPlayer1OnTable = 3;
                        bidTimerForPlayer1OnTablePartMovement = 35;
                    }
                } else if(directionBidTimerForPlayer1OnTable == 3) {
                    Destroy(bidTimerForPlayer1GO3);
                    // x = -390 + p with a width of 2p, so x minus half the width stays at -390.
                    // This is the other end from the first side.
                    bidTimerForPlayer1GO3 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch",(int)(-355-((70f-(bidTimerForPlayer1OnTablePartMovement*2f))/2f)),-127f,(bidTimerForPlayer1OnTablePartMovement*2),5f);
                    bidTimerForPlayer1OnTablePartMovement--;
                    if(bidTimerForPlayer1OnTablePartMovement < 0) {
                        directionBidTimerForPlayer1OnTable = 4;
                        bidTimerForPlayer1OnTablePartMovement = 15;
                    }
                } else if(directionBidTimerForPlayer1OnTable == 4) {
                    Destroy(bidTimerForPlayer1GO4);
                    // The last side is red, at x -388. y = -95 - p with a height of 2p, so y plus
                    // half the height stays at -95.
                    bidTimerForPlayer1GO4 = commonMethods.CreateImageAtLoc(panelObject.transform, "red_patch",-388f,(int)(-110+((30-(bidTimerForPlayer1OnTablePartMovement*2))/2)),5f,(bidTimerForPlayer1OnTablePartMovement*2));
                    // A beep plays when p is a multiple of 3 and the sound preference is "Yes".
                    // For p = 15, 12, 9, 6, 3 and 0 this gives six beeps.
                    if((bidTimerForPlayer1OnTablePartMovement%3) == 0 && PlayerPrefs.GetString("IsSoundOn") == "Yes"){
                        BraraTix.Instance.beep.Play();
                    }
                    bidTimerForPlayer1OnTablePartMovement--;
                    // The run ends after the last side reaches height 0. Nothing here resets the
                    // direction or the count, so another run needs them set back to 1 and 35.
                    if(bidTimerForPlayer1OnTablePartMovement < 0) {
                        bidTimerForPlayer1OnTable = false;
                    }
                }
                // As with the other timers, the accumulator restarts at zero after each drawn
                // step.
                timerbidTimerForPlayer1OnTable = 0f;
            }
        }
        // Player 2's timer follows the same 36/16/36/16 step pattern at different coordinates.
        if(bidTimerForPlayer2OnTable){
            timerbidTimerForPlayer2OnTable += Time.deltaTime;
            if(timerbidTimerForPlayer2OnTable >= LOCAL_TIMER_SPEED){
                if(directionBidTimerForPlayer2OnTable == 1) {
                    if(bidTimerForPlayer2OnTablePartMovement == 35) {
                        bidTimerForPlayer2GO1.SetActive(true);
                        bidTimerForPlayer2GO2.SetActive(true);
                        bidTimerForPlayer2GO3.SetActive(true);
                        bidTimerForPlayer2GO4.SetActive(true);
                    }
                    Destroy(bidTimerForPlayer2GO1);
                    // x = 400 - p with a width of 2p, so x plus half the width stays at 400 on the
                    // row y 114.
                    bidTimerForPlayer2GO1 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch",(int)(365+((70f-(bidTimerForPlayer2OnTablePartMovement*2f))/2f)),114f,(bidTimerForPlayer2OnTablePartMovement*2),5f);
                    bidTimerForPlayer2OnTablePartMovement--;
                    if(bidTimerForPlayer2OnTablePartMovement < 0) {
                        directionBidTimerForPlayer2OnTable = 2;
                        bidTimerForPlayer2OnTablePartMovement = 15;
                    }
                } else if(directionBidTimerForPlayer2OnTable == 2) {
                    Destroy(bidTimerForPlayer2GO2);
                    // The vertical side at x 397 has y = 82 + p and a height of 2p, so y minus
                    // half the height stays at 82.
                    bidTimerForPlayer2GO2 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch",397f,(int)(97-((30f-(bidTimerForPlayer2OnTablePartMovement*2f))/2f)),5f,(bidTimerForPlayer2OnTablePartMovement*2));
                    bidTimerForPlayer2OnTablePartMovement--;
                    if(bidTimerForPlayer2OnTablePartMovement < 0) {
                        directionBidTimerForPlayer2OnTable = 3;
                        bidTimerForPlayer2OnTablePartMovement = 35;
                    }
                } else if(directionBidTimerForPlayer2OnTable == 3) {
                    Destroy(bidTimerForPlayer2GO3);
                    // x = 330 + p with a width of 2p, so x minus half the width stays at 330 on
                    // the row y 80.
                    bidTimerForPlayer2GO3 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch",(int)(365-((70f-(bidTimerForPlayer2OnTablePartMovement*2f))/2f)),80f,(bidTimerForPlayer2OnTablePartMovement*2),5f);
                    bidTimerForPlayer2OnTablePartMovement--;
                    if(bidTimerForPlayer2OnTablePartMovement < 0) {
                        directionBidTimerForPlayer2OnTable = 4;
                        bidTimerForPlayer2OnTablePartMovement = 15;
                    }
                } else if(directionBidTimerForPlayer2OnTable == 4) {
                    Destroy(bidTimerForPlayer2GO4);
                    // The red side at x 332 has y = 112 - p, so y plus half the height stays at
                    // 112. It beeps six times as the side shrinks.
                    bidTimerForPlayer2GO4 = commonMethods.CreateImageAtLoc(panelObject.transform, "red_patch",332f,(int)(97+((30f-(bidTimerForPlayer2OnTablePartMovement*2f))/2f)),5f,(bidTimerForPlayer2OnTablePartMovement*2));
                    if((bidTimerForPlayer2OnTablePartMovement%3) == 0 && PlayerPrefs.GetString("IsSoundOn") == "Yes"){
                        BraraTix.Instance.beep.Play();
                    }
                    bidTimerForPlayer2OnTablePartMovement--;
                    if(bidTimerForPlayer2OnTablePartMovement < 0) {
                        bidTimerForPlayer2OnTable = false;
                    }
                }
                timerbidTimerForPlayer2OnTable = 0f;
            }
        }
        // Player 3's timer follows the same pattern in its own position.
        if(bidTimerForPlayer3OnTable){
            timerbidTimerForPlayer3OnTable += Time.deltaTime;
            if(timerbidTimerForPlayer3OnTable >= LOCAL_TIMER_SPEED){
                if(directionBidTimerForPlayer3OnTable == 1) {
                    if(bidTimerForPlayer3OnTablePartMovement == 35) {
                        bidTimerForPlayer3GO1.SetActive(true);
                        bidTimerForPlayer3GO2.SetActive(true);
                        bidTimerForPlayer3GO3.SetActive(true);
                        bidTimerForPlayer3GO4.SetActive(true);
                    }
                    Destroy(bidTimerForPlayer3GO1);
                    // x = 100 - p with a width of 2p, so x plus half the width stays at 100 on the
                    // row y 223.
                    bidTimerForPlayer3GO1 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch",(int)(65+((70f-(bidTimerForPlayer3OnTablePartMovement*2f))/2f)),223f,(bidTimerForPlayer3OnTablePartMovement*2),5f);
                    bidTimerForPlayer3OnTablePartMovement--;
                    if(bidTimerForPlayer3OnTablePartMovement < 0) {
                        directionBidTimerForPlayer3OnTable = 2;
                        bidTimerForPlayer3OnTablePartMovement = 15;
                    }
                } else if(directionBidTimerForPlayer3OnTable == 2) {
                    Destroy(bidTimerForPlayer3GO2);
                    // At x 97, y = 191 + p, so y minus half the height stays at 191.
                    bidTimerForPlayer3GO2 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch",97f,(int)(206-((30f-(bidTimerForPlayer3OnTablePartMovement*2f))/2f)),5f,(bidTimerForPlayer3OnTablePartMovement*2));
                    bidTimerForPlayer3OnTablePartMovement--;
                    if(bidTimerForPlayer3OnTablePartMovement < 0) {
                        directionBidTimerForPlayer3OnTable = 3;
                        bidTimerForPlayer3OnTablePartMovement = 35;
                    }
                } else if(directionBidTimerForPlayer3OnTable == 3) {
                    Destroy(bidTimerForPlayer3GO3);
                    // x = 30 + p with a width of 2p, so x minus half the width stays at 30 on the
                    // row y 189.
                    bidTimerForPlayer3GO3 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch",(int)(65-((70f-(bidTimerForPlayer3OnTablePartMovement*2f))/2f)),189f,(bidTimerForPlayer3OnTablePartMovement*2),5f);
                    bidTimerForPlayer3OnTablePartMovement--;
                    if(bidTimerForPlayer3OnTablePartMovement < 0) {
                        directionBidTimerForPlayer3OnTable = 4;
                        bidTimerForPlayer3OnTablePartMovement = 15;
                    }
                } else if(directionBidTimerForPlayer3OnTable == 4) {
                    Destroy(bidTimerForPlayer3GO4);
                    // The red side at x 32 has y = 221 - p, so y plus half the height stays at
                    // 221.
                    bidTimerForPlayer3GO4 = commonMethods.CreateImageAtLoc(panelObject.transform, "red_patch",32f,(int)(206+((30f-(bidTimerForPlayer3OnTablePartMovement*2f))/2f)),5f,(bidTimerForPlayer3OnTablePartMovement*2));
                    if((bidTimerForPlayer3OnTablePartMovement%3) == 0 && PlayerPrefs.GetString("IsSoundOn") == "Yes"){
                        BraraTix.Instance.beep.Play();
                    }
                    bidTimerForPlayer3OnTablePartMovement--;
                    if(bidTimerForPlayer3OnTablePartMovement < 0) {
                        bidTimerForPlayer3OnTable = false;
                    }
                }
                timerbidTimerForPlayer3OnTable = 0f;
            }
        }
        // Player 4's timer follows the same pattern in its own position.
        if(bidTimerForPlayer4OnTable){
            timerbidTimerForPlayer4OnTable += Time.deltaTime;
            if(timerbidTimerForPlayer4OnTable >= LOCAL_TIMER_SPEED){
                if(directionBidTimerForPlayer4OnTable == 1) {
                    if(bidTimerForPlayer4OnTablePartMovement == 35) {
                        bidTimerForPlayer4GO1.SetActive(true);
                        bidTimerForPlayer4GO2.SetActive(true);
                        bidTimerForPlayer4GO3.SetActive(true);
                        bidTimerForPlayer4GO4.SetActive(true);
                    }
                    Destroy(bidTimerForPlayer4GO1);
                    // x = -329 - p with a width of 2p, so x plus half the width stays at -329 on
                    // the row y 113.
                    bidTimerForPlayer4GO1 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch",(int)(-364+((70f-(bidTimerForPlayer4OnTablePartMovement*2f))/2f)),113f,(bidTimerForPlayer4OnTablePartMovement*2),5f);
                    bidTimerForPlayer4OnTablePartMovement--;
                    if(bidTimerForPlayer4OnTablePartMovement < 0) {
                        directionBidTimerForPlayer4OnTable = 2;
                        bidTimerForPlayer4OnTablePartMovement = 15;
                    }
                } else if(directionBidTimerForPlayer4OnTable == 2) {
                    Destroy(bidTimerForPlayer4GO2);
                    // At x -332, y = 81 + p, so y minus half the height stays at 81.
                    bidTimerForPlayer4GO2 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch",-332f,(int)(96-((30f-(bidTimerForPlayer4OnTablePartMovement*2f))/2f)),5f,(bidTimerForPlayer4OnTablePartMovement*2));
                    bidTimerForPlayer4OnTablePartMovement--;
                    if(bidTimerForPlayer4OnTablePartMovement < 0) {
                        directionBidTimerForPlayer4OnTable = 3;
                        bidTimerForPlayer4OnTablePartMovement = 35;
                    }
                } else if(directionBidTimerForPlayer4OnTable == 3) {
                    Destroy(bidTimerForPlayer4GO3);
                    // x = -399 + p with a width of 2p, so x minus half the width stays at -399 on
                    // the row y 79.
                    bidTimerForPlayer4GO3 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch",(int)(-364-((70f-(bidTimerForPlayer4OnTablePartMovement*2f))/2f)),79f,(bidTimerForPlayer4OnTablePartMovement*2),5f);
                    bidTimerForPlayer4OnTablePartMovement--;
                    if(bidTimerForPlayer4OnTablePartMovement < 0) {
                        directionBidTimerForPlayer4OnTable = 4;
                        bidTimerForPlayer4OnTablePartMovement = 15;
                    }
                } else if(directionBidTimerForPlayer4OnTable == 4) {
                    Destroy(bidTimerForPlayer4GO4);
                    // The red side at x -397 has y = 111 - p, so y plus half the height stays at
                    // 111. It beeps on multiples of 3.
                    bidTimerForPlayer4GO4 = commonMethods.CreateImageAtLoc(panelObject.transform, "red_patch",-397f,(int)(96+((30f-(bidTimerForPlayer4OnTablePartMovement*2f))/2f)),5f,(bidTimerForPlayer4OnTablePartMovement*2));
                    if((bidTimerForPlayer4OnTablePartMovement%3) == 0 && PlayerPrefs.GetString("IsSoundOn") == "Yes"){
                        BraraTix.Instance.beep.Play();
                    }
                    bidTimerForPlayer4OnTablePartMovement--;
                    if(bidTimerForPlayer4OnTablePartMovement < 0) {
                        // Clearing the flag stops player 4's border. The last red patch drawn has
                        // height 0.
                        bidTimerForPlayer4OnTable = false;
                    }
                }
                // The accumulator restarts at zero, so each border step waits a full
                // LOCAL_TIMER_SPEED.
                timerbidTimerForPlayer4OnTable = 0f;
            }
        }
    }
}
