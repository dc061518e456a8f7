using UnityEngine;
using UnityEngine.UI;




using Facebook.Unity;


public partial class GameScreen2 : MonoBehaviour
{
	/// <summary>
	/// In FixedUpdate, Time.deltaTime returns the fixed time step, so every timer grows by the same
	/// amount per call. Thresholds of 0.000005, 0.0005 and 0.005 s are below Unity's default fixed
	/// step of 0.02 s, so those animations take one step per call, while 0.05 and 0.1 s need
	/// several calls per step. Each block sets its timer back to zero after a step rather than
	/// subtracting the interval, so leftover time is dropped.
	/// </summary>
	void FixedUpdate()
	{
		// Calls waitForStartingAnimationInGameByPlayer1 once per READ_SERVER_MEMORY_FREQUENCY
		// interval until 80 ticks have passed, then turns itself off.
		if (waitForStartingAnimationInGame)
		{
			timerWaitForStartingAnimationInGame += Time.deltaTime;

			if (timerWaitForStartingAnimationInGame >= READ_SERVER_MEMORY_FREQUENCY)
			{
				// Tick counter for this wait; the check against 80 below bounds the number of
				// calls per start.
				countWaitForStartingAnimationInGame++;

				Debug.Log("222");

				// Any integer modulo 1 is zero, so the call happens on every tick; a larger
				// divisor would call it only on every n-th tick.
				if (countWaitForStartingAnimationInGame % 1 == 0)
				{
					Debug.Log("333");

					waitForStartingAnimationInGameByPlayer1();
				}

				// The call for the 80th tick has already been made above before the wait stops,
				// and the count goes back to zero so a later start begins again at the first tick.
				if (countWaitForStartingAnimationInGame >= 80)
				{
					countWaitForStartingAnimationInGame = 0;

					waitForStartingAnimationInGame = false;
				}

				timerWaitForStartingAnimationInGame = 0;
			}
		}

		// Deals 28 face-down cards from allCardsBack, one at a time, in three steps per card: step
		// 1 places the card at a near point for the current direction, step 2 further out, and
		// step 3 at its final point, after which the next card starts. Only
		// fromLocationOfCardDistribution == 4 has coordinates. With any other value no card is
		// moved, but the direction still rotates and the card index still advances.
		if (isCardDistributionOn)
		{
			timerCardDistribution = timerCardDistribution + Time.deltaTime;

			// The threshold is far below one fixed step, so each call advances one step of one
			// card, and 28 cards take 84 calls.
			if (timerCardDistribution >= 0.000005f)
			{
				// Runs 1, 2, 3 for the current card; case 3 sets it back to 0, so the increment on
				// the next call gives case 1 for the next card.
				timesCardDistribution++;

				// The five round branches (0 to 4) hold identical coordinates, so a change to the
				// deal path must be made in every one. For a round number outside 0 to 4 no branch
				// runs: timesCardDistribution keeps rising, no card moves, and the card index
				// never reaches 28.
				if (ScoreBoardDBVsComputer.getRoundNumberVsComputer() == 0)
				{
					switch (timesCardDistribution)
					{
						// Step 1 puts the card at the first point of its direction: 1 at (-120,
						// -42), 2 at (23, 35), 3 at (-120, 102), 4 at (-263, 35).
						case 1:

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 1))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120, -42);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 2))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(23, 35);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 3))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120, 102);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 4))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-263, 35);
							}

							break;

						case 2:

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 1))
							{
								// Direction 1 moves down in equal strides. Across steps 1 to 3, x
								// runs -120, -60, 0 and y runs -42, -119, -196, so each step adds
								// 60 to x and takes 77 from y.
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120 + 2 * 30, -77 - 42);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 2))
							{
								// Direction 2 moves right along y = 35: x runs 23, 226, 429, in
								// strides of 203.
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(226, 35);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 3))
							{
								// Direction 3 mirrors direction 1 upward: x runs -120, -60, 0 and
								// y runs 102, 169, 236, in strides of 67.
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120 + 2 * 30, 102 + 67);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 4))
							{
								// Direction 4 moves left along y = 35: x runs -263, -346, -429,
								// ending at the mirror of direction 2's 429.
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-346, 35);
							}

							break;

						case 3:

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 1))
							{
								// This third point is where the card is left once the step counter
								// resets.
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120 + 2 * 30 + 2 * 30, -154 - 42);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 2))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(429, 35);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 3))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120 + 2 * 30 + 2 * 30, 102 + 134);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 4))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-429, 35);
							}

							// After a card's third step the direction cycles 1, 2, 3, 4, 1, so
							// consecutive cards go to consecutive directions. With 28 cards and
							// four directions, each direction receives 7 cards, whatever value the
							// deal started from.
							if (directionOfCardDistribution == 1)
							{
								directionOfCardDistribution = 2;
							}
							else
							if (directionOfCardDistribution == 2)
							{
								directionOfCardDistribution = 3;
							}
							else
							if (directionOfCardDistribution == 3)
							{
								directionOfCardDistribution = 4;
							}
							else
							if (directionOfCardDistribution == 4)
							{
								directionOfCardDistribution = 1;
							}

							// Moves on to the next back image. The index also counts dealt cards,
							// and the deal ends when it reaches 28.
							cardIndexOfCardDistribution++;

							timesCardDistribution = 0;

							break;
					}
				}
				else
				if (ScoreBoardDBVsComputer.getRoundNumberVsComputer() == 1)
				{
					switch (timesCardDistribution)
					{
						// Round 1 uses the same three points per direction and the same direction
						// cycle as round 0.
						case 1:

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 1))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120, -42);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 2))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(23, 35);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 3))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120, 102);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 4))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-263, 35);
							}

							break;

						case 2:

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 1))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120 + 2 * 30, -77 - 42);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 2))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(226, 35);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 3))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120 + 2 * 30, 102 + 67);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 4))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-346, 35);
							}

							break;

						case 3:

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 1))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120 + 2 * 30 + 2 * 30, -154 - 42);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 2))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(429, 35);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 3))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120 + 2 * 30 + 2 * 30, 102 + 134);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 4))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-429, 35);
							}

							if (directionOfCardDistribution == 1)
							{
								directionOfCardDistribution = 2;
							}
							else
							if (directionOfCardDistribution == 2)
							{
								directionOfCardDistribution = 3;
							}
							else
							if (directionOfCardDistribution == 3)
							{
								directionOfCardDistribution = 4;
							}
							else
							if (directionOfCardDistribution == 4)
							{
								directionOfCardDistribution = 1;
							}

							cardIndexOfCardDistribution++;

							timesCardDistribution = 0;

							break;
					}

				}
				else
				if (ScoreBoardDBVsComputer.getRoundNumberVsComputer() == 2)
				{
					// Round 2 repeats the round-0 path unchanged.
					switch (timesCardDistribution)
					{
						case 1:

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 1))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120, -42);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 2))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(23, 35);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 3))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120, 102);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 4))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-263, 35);
							}

							break;

						case 2:

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 1))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120 + 2 * 30, -77 - 42);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 2))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(226, 35);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 3))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120 + 2 * 30, 102 + 67);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 4))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-346, 35);
							}

							break;

						case 3:

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 1))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120 + 2 * 30 + 2 * 30, -154 - 42);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 2))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(429, 35);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 3))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120 + 2 * 30 + 2 * 30, 102 + 134);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 4))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-429, 35);
							}

							if (directionOfCardDistribution == 1)
							{
								directionOfCardDistribution = 2;
							}
							else
							if (directionOfCardDistribution == 2)
							{
								directionOfCardDistribution = 3;
							}
							else
							if (directionOfCardDistribution == 3)
							{
								directionOfCardDistribution = 4;
							}
							else
							if (directionOfCardDistribution == 4)
							{
								directionOfCardDistribution = 1;
							}

							cardIndexOfCardDistribution++;

							timesCardDistribution = 0;

							break;
					}
				}
				else
				if (ScoreBoardDBVsComputer.getRoundNumberVsComputer() == 3)
				{
					// Round 3 repeats the round-0 path unchanged.
					switch (timesCardDistribution)
					{
						case 1:

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 1))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120, -42);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 2))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(23, 35);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 3))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120, 102);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 4))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-263, 35);
							}

							break;

						case 2:

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 1))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120 + 2 * 30, -77 - 42);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 2))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(226, 35);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 3))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120 + 2 * 30, 102 + 67);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 4))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-346, 35);
							}

							break;

						case 3:

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 1))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120 + 2 * 30 + 2 * 30, -154 - 42);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 2))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(429, 35);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 3))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120 + 2 * 30 + 2 * 30, 102 + 134);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 4))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-429, 35);
							}

							if (directionOfCardDistribution == 1)
							{
								directionOfCardDistribution = 2;
							}
							else
							if (directionOfCardDistribution == 2)
							{
								directionOfCardDistribution = 3;
							}
							else
							if (directionOfCardDistribution == 3)
							{
								directionOfCardDistribution = 4;
							}
							else
							if (directionOfCardDistribution == 4)
							{
								directionOfCardDistribution = 1;
							}

							cardIndexOfCardDistribution++;

							timesCardDistribution = 0;

							break;
					}
				}
				else
				if (ScoreBoardDBVsComputer.getRoundNumberVsComputer() == 4)
				{
					// Round 4 repeats the round-0 path unchanged.
					switch (timesCardDistribution)
					{
						case 1:

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 1))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120, -42);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 2))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(23, 35);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 3))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120, 102);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 4))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-263, 35);
							}

							break;

						case 2:

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 1))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120 + 2 * 30, -77 - 42);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 2))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(226, 35);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 3))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120 + 2 * 30, 102 + 67);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 4))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-346, 35);
							}

							break;

						case 3:

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 1))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120 + 2 * 30 + 2 * 30, -154 - 42);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 2))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(429, 35);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 3))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-120 + 2 * 30 + 2 * 30, 102 + 134);
							}

							if ((fromLocationOfCardDistribution == 4) && (directionOfCardDistribution == 4))
							{
								allCardsBack[cardIndexOfCardDistribution].transform.localPosition = new Vector2(-429, 35);
							}

							if (directionOfCardDistribution == 1)
							{
								directionOfCardDistribution = 2;
							}
							else
							if (directionOfCardDistribution == 2)
							{
								directionOfCardDistribution = 3;
							}
							else
							if (directionOfCardDistribution == 3)
							{
								directionOfCardDistribution = 4;
							}
							else
							if (directionOfCardDistribution == 4)
							{
								directionOfCardDistribution = 1;
							}

							cardIndexOfCardDistribution++;

							timesCardDistribution = 0;

							break;
					}
				}

				// 7 * 4 = 28 cards, seven per direction. The index rises only in case 3, so this
				// is reached on the 84th step.
				if (cardIndexOfCardDistribution == 7 * 4)
				{
					if (BraraTix.Instance.isDebuggerOn)
					{
						Debug.Log("********** GameScreen2 : Update-isCardDistributionOn **********");
					}

					isCardDistributionOn = false;

					// Advances scoreBoard's own round counter. This is separate from
					// ScoreBoardDBVsComputer's round number, which chose the branch above.
					scoreBoard.setCurrentRoundNumber(scoreBoard.getCurrentRoundNumber() + 1);

					// Set back to zero so a later deal starts again at allCardsBack[0].
					cardIndexOfCardDistribution = 0;

					// Prepares the fan-out: all 13 of player 1's cards are visible, none is
					// playable yet, and every card starts stacked at x = 42.
					for (int i = 0; i < 13; i++)
					{
						player1CardSetVisible[i] = true;
					}

					for (int i = 0; i < 13; i++)
					{
						player1CardSetMovable[i] = false;
					}

					for (int i = 0; i < 13; i++)
					{
						player1CardSetXLocation[i] = 42;
					}

					for (int i = 0; i < 13; i++)
					{
						// Target x for card i is -270 + 52·i, so card 0 goes to -270, card 6 to 42
						// (where it already is), and card 12 to 354, all on y = -150.
						player1CardSetXLocationProjection[i] = -270 + 52 * i;

						player1CardSetYLocationProjection[i] = -150;
					}

					// Starts the fan-out half a second later. Invoke finds the method by its
					// string name, so renaming ShowUser1CardsAnimation breaks this call without a
					// compile error.
					Invoke("ShowUser1CardsAnimation", 0.5f);
				}

				timerCardDistribution = 0;
			}
		}

		// Slides player 1's cards from the stack at x = 42 toward their spread targets, 13 units
		// per step.
		if (isShowUser1CardsOn)
		{
			timerShowUser1Cards = timerShowUser1Cards + Time.deltaTime;

			if (timerShowUser1Cards >= 0.0005f)
			{
				for (int i = 0; i < 13; i++)
				{
					// Every start-to-target distance is a multiple of 13, since 42 − (−270 + 52i)
					// = 13·(24 − 4i). Each card therefore lands exactly on its target, after which
					// neither branch runs. For i = 2 that is 208 units in 16 steps.
					if (player1CardSetXLocationProjection[i] < player1CardSetXLocation[i])
					{
						player1CardSetXLocation[i] = player1CardSetXLocation[i] - 13;
					}
					else
					if (player1CardSetXLocationProjection[i] > player1CardSetXLocation[i])
					{
						player1CardSetXLocation[i] = player1CardSetXLocation[i] + 13;
					}

					// The button copy moves with the image, so both sit at the same point when the
					// raise later swaps one for the other.
					player1CardSet[i].transform.localPosition = new Vector2(player1CardSetXLocation[i], player1CardSetYLocationProjection[i]);

					player1CardSetAsButton[i].transform.localPosition = new Vector2(player1CardSetXLocation[i], player1CardSetYLocationProjection[i]);
				}

				// Only card 0 is tested. Cards 0 and 12 both need 24 steps, the most of any card
				// (|24 − 4i|), so when card 0 arrives every card has arrived. If the start x,
				// spacing or step size is changed so a distance is no longer a multiple of the
				// step, a card overshoots and then moves back and forth, and this equality test is
				// never met.
				if (player1CardSetXLocation[0] == player1CardSetXLocationProjection[0])
				{
					if (BraraTix.Instance.isDebuggerOn)
					{
						Debug.Log("********** GameScreen2 : Update-isShowUser1CardsOn **********");
					}

					isShowUser1CardsOn = false;

					// The popup flag and its background panel are turned on at the end of the
					// fan-out for every seat number.
					isPopupVisible = true;

					panelObjectForPopupBkg.SetActive(true);

					// Only seats 1 and 3 start anything here. Seat 1 gets the bid box and its
					// countdown, seat 3 gets only its countdown, and any other seat leaves both
					// off.
					if (activeGame.getMyPlayerNumberOnTheGameTable() == 1)
					{
						startBidBoxAnimation = true;

						bidTimerForPlayer1OnTable = true;
					}
					else
					if (activeGame.getMyPlayerNumberOnTheGameTable() == 3)
					{
						bidTimerForPlayer3OnTable = true;
					}
				}

				timerShowUser1Cards = 0;
			}
		}

		// Pops in the bid box by setting its scale to 1/scaleFactorBidBoxAnimation and then
		// lowering the factor. Starting from 10, the scale runs 0.1, 0.111, 0.125 and so on to 0.5
		// and 1.0 over ten steps.
		if (startBidBoxAnimation)
		{
			timerBidBoxAnimation += Time.deltaTime;

			if (timerBidBoxAnimation >= 0.005f)
			{
				makeABidPopup.transform.localScale = new Vector3(1.0f / scaleFactorBidBoxAnimation, 1.0f / scaleFactorBidBoxAnimation, 1.0f / scaleFactorBidBoxAnimation);

				// Activated on every step; only the first activation has any effect.
				makeABidPopup.SetActive(true);

				scaleFactorBidBoxAnimation--;

				// When the factor reaches zero, the last scale set was 1/1, full size. The factor
				// is put back to 10 so the next bid box again starts at one tenth.
				if (scaleFactorBidBoxAnimation == 0)
				{
					if (BraraTix.Instance.isDebuggerOn)
					{
						Debug.Log("********** GameScreen2 : Update-startBidBoxAnimation **********");
					}

					selectBidNumber.SetActive(true);

					startBidBoxAnimation = false;

					scaleFactorBidBoxAnimation = 10;
				}

				timerBidBoxAnimation = 0;
			}
		}

		// Lifts each visible, movable card of player 1 by one unit per step. The counter is reset
		// to 1 at the end, so a run from 1 to 15 takes 14 steps and lifts the cards 14 units,
		// assuming it also started at 1.
		if (movePlayableCardsUp)
		{
			timerMovePlayableCardsUp = timerMovePlayableCardsUp + Time.deltaTime;

			if (timerMovePlayableCardsUp >= 0.005f)
			{
				for (int i = 0; i < 13; i++)
				{
					if ((player1CardSetVisible[i] == true) && (player1CardSetMovable[i] == true))
					{
						player1CardSetYLocationProjection[i]++;

						player1CardSet[i].transform.localPosition = new Vector2(player1CardSetXLocation[i], player1CardSetYLocationProjection[i]);

						player1CardSetAsButton[i].transform.localPosition = new Vector2(player1CardSetXLocation[i], player1CardSetYLocationProjection[i]);
					}
				}

				countFactorMovePlayableCardsUp++;

				if (countFactorMovePlayableCardsUp == 15)
				{
					if (BraraTix.Instance.isDebuggerOn)
					{
						Debug.Log("********** GameScreen2 : Update-movePlayableCardsUp **********");
					}

					// Once lifted, each such card hides its plain image and shows its button copy,
					// which already sits at the same raised position.
					for (int i = 0; i < 13; i++)
					{
						if ((player1CardSetVisible[i] == true) && (player1CardSetMovable[i] == true))
						{
							player1CardSet[i].SetActive(false);

							player1CardSetAsButton[i].SetActive(true);
						}
					}

					countFactorMovePlayableCardsUp = 1;

					movePlayableCardsUp = false;
				}

				timerMovePlayableCardsUp = 0;
			}
		}

		// Lowers the same visible, movable cards one unit per step. By the same counting as the
		// lift it takes 14 steps, undoing the lift.
		if (movePlayableCardsDown)
		{
			timerMovePlayableCardsDown = timerMovePlayableCardsDown + Time.deltaTime;

			if (timerMovePlayableCardsDown >= 0.005f)
			{
				for (int i = 0; i < 13; i++)
				{
					if ((player1CardSetVisible[i] == true) && (player1CardSetMovable[i] == true))
					{
						player1CardSetYLocationProjection[i]--;

						player1CardSet[i].transform.localPosition = new Vector2(player1CardSetXLocation[i], player1CardSetYLocationProjection[i]);

						player1CardSetAsButton[i].transform.localPosition = new Vector2(player1CardSetXLocation[i], player1CardSetYLocationProjection[i]);
					}
				}

				countFactorMovePlayableCardsDown++;

				if (countFactorMovePlayableCardsDown == 15)
				{
					if (BraraTix.Instance.isDebuggerOn)
					{
						Debug.Log("********** GameScreen2 : Update-movePlayableCardsDown **********");
					}

					// All movable flags are cleared once the cards are down, so a later lift moves
					// nothing until cards are marked movable again.
					for (int i = 0; i < 13; i++)
					{
						player1CardSetMovable[i] = false;
					}

					countFactorMovePlayableCardsDown = 1;

					movePlayableCardsDown = false;
				}

				timerMovePlayableCardsDown = 0;
			}
		}

		// Slides player 1's chosen card to the table in ten steps of 0.05 s. Step n places it at
		// the card's projection point minus n times (player1CardSelectedDeltaX,
		// player1CardSelectedDeltaY), so step 10 lands at the projection minus ten deltas.
		if (movePlayer1PlayedCardOnTable)
		{
			timerMovePlayer1PlayedCardOnTable = timerMovePlayer1PlayedCardOnTable + Time.deltaTime;

			if (timerMovePlayer1PlayedCardOnTable >= 0.05f)
			{
				// chanceNo, from 1 to 4, is the card's position in the trick and picks which of
				// the four table card objects is being moved.
				if (chanceNo == 1)
				{
					chance1Card.transform.localPosition = new Vector2(player1CardSetXLocationProjection[player1CardSelectedIndex] - player1CardSelectedPartMovement * player1CardSelectedDeltaX, player1CardSetYLocationProjection[player1CardSelectedIndex] - player1CardSelectedPartMovement * player1CardSelectedDeltaY);
				}
				else
				if (chanceNo == 2)
				{
					chance2Card.transform.localPosition = new Vector2(player1CardSetXLocationProjection[player1CardSelectedIndex] - player1CardSelectedPartMovement * player1CardSelectedDeltaX, player1CardSetYLocationProjection[player1CardSelectedIndex] - player1CardSelectedPartMovement * player1CardSelectedDeltaY);
				}
				else
				if (chanceNo == 3)
				{
					chance3Card.transform.localPosition = new Vector2(player1CardSetXLocationProjection[player1CardSelectedIndex] - player1CardSelectedPartMovement * player1CardSelectedDeltaX, player1CardSetYLocationProjection[player1CardSelectedIndex] - player1CardSelectedPartMovement * player1CardSelectedDeltaY);
				}
				else
				if (chanceNo == 4)
				{
					chance4Card.transform.localPosition = new Vector2(player1CardSetXLocationProjection[player1CardSelectedIndex] - player1CardSelectedPartMovement * player1CardSelectedDeltaX, player1CardSetYLocationProjection[player1CardSelectedIndex] - player1CardSelectedPartMovement * player1CardSelectedDeltaY);
				}

				player1CardSelectedPartMovement++;

				// Reaching 11 means steps 1 to 10 have all been drawn.
				if (player1CardSelectedPartMovement == 11)
				{
					if (BraraTix.Instance.isDebuggerOn)
					{
						Debug.Log("********** GameScreen2 : Update-movePlayer1PlayedCardOnTable **********");
					}

					// Stores the landing point back into the projection arrays. The int cast
					// truncates ten deltas toward zero: with a delta of 12.35 the card was drawn
					// 123.5 units away, but the stored offset is 123.
					player1CardSetXLocationProjection[player1CardSelectedIndex] = player1CardSetXLocationProjection[player1CardSelectedIndex] - (int)(player1CardSelectedDeltaX * 10);
					player1CardSetYLocationProjection[player1CardSelectedIndex] = player1CardSetYLocationProjection[player1CardSelectedIndex] - (int)(player1CardSelectedDeltaY * 10);

					// The landing point is copied into the slot for this trick position. The sweep
					// to the winner later starts from these chanceN locations.
					if (chanceNo == 1)
					{
						chance1XLocation = player1CardSetXLocationProjection[player1CardSelectedIndex];
						chance1YLocation = player1CardSetYLocationProjection[player1CardSelectedIndex];
					}
					else
					if (chanceNo == 2)
					{
						chance2XLocation = player1CardSetXLocationProjection[player1CardSelectedIndex];
						chance2YLocation = player1CardSetYLocationProjection[player1CardSelectedIndex];
					}
					else
					if (chanceNo == 3)
					{
						chance3XLocation = player1CardSetXLocationProjection[player1CardSelectedIndex];
						chance3YLocation = player1CardSetYLocationProjection[player1CardSelectedIndex];
					}
					else
					if (chanceNo == 4)
					{
						chance4XLocation = player1CardSetXLocationProjection[player1CardSelectedIndex];
						chance4YLocation = player1CardSetYLocationProjection[player1CardSelectedIndex];
					}

					isMovementOn = false;

					movePlayer1PlayedCardOnTable = false;
					player1CardSelectedPartMovement = 1;

					// Player 1's turn is over, so the lifted playable cards are lowered again.
					movePlayableCardsDown = true;

					// When player 1 leads, the turn order within the trick is 1, 2, 3, 4. Each
					// seat's block sets its own rotation of these numbers when that seat leads.
					if (chanceNo == 1)
					{
						player1ChanceNo = 1;
						player2ChanceNo = 2;
						player3ChanceNo = 3;
						player4ChanceNo = 4;
					}

					// Moves to the next trick position. Past 4, all four cards are down and the
					// winner is decided 0.3 s later through a name-based Invoke; otherwise player
					// 2 plays next.
					chanceNo++;

					if (chanceNo <= 4)
					{
						if (chanceNo == 1)
						{
							// whichCardToPlay picks player 2's card for this trick position from
							// its ids and visibility flags. An 80 × 116 image of that card is
							// created at its projection point in player 2's hand, ready to slide.
							player2CardSelectedIndex = whichCardToPlay(player2CardSetId, player2CardSetVisible, 1, 0, 0, 0, "P2");
							chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player2CardSetName[player2CardSelectedIndex], player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80, 116);
							chance1CardId = player2CardSetId[player2CardSelectedIndex];
						}
						else
						if (chanceNo == 2)
						{
							player2CardSelectedIndex = whichCardToPlay(player2CardSetId, player2CardSetVisible, 2, 0, 0, 0, "P2");
							chance2Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player2CardSetName[player2CardSelectedIndex], player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80, 116);
							chance2CardId = player2CardSetId[player2CardSelectedIndex];
						}
						else
						if (chanceNo == 3)
						{
							player2CardSelectedIndex = whichCardToPlay(player2CardSetId, player2CardSetVisible, 3, 0, 0, 0, "P2");
							chance3Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player2CardSetName[player2CardSelectedIndex], player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80, 116);
							chance3CardId = player2CardSetId[player2CardSelectedIndex];
						}
						else
						if (chanceNo == 4)
						{
							player2CardSelectedIndex = whichCardToPlay(player2CardSetId, player2CardSetVisible, 4, 0, 0, 0, "P2");
							chance4Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player2CardSetName[player2CardSelectedIndex], player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80, 116);
						}

						// Player 2's slide block comes later in this method, so its timer starts
						// adding time in this same call.
						isMovementOn = true;
						movePlayer2PlayedCardOnTable = true;
					}
					else
					{
						Invoke("decideWinnerAndMoveTableCardsTowardsTheWinner", 0.3f);
					}
				}

				timerMovePlayer1PlayedCardOnTable = 0;
			}
		}

		// Runs the same ten-step slide for player 2's card. Afterwards player 3 plays, or the
		// trick is resolved once four cards are down.
		if (movePlayer2PlayedCardOnTable)
		{
			timerMovePlayer2PlayedCardOnTable = timerMovePlayer2PlayedCardOnTable + Time.deltaTime;

			if (timerMovePlayer2PlayedCardOnTable >= 0.05f)
			{
				if (chanceNo == 1)
				{
					chance1Card.transform.localPosition = new Vector2(player2CardSetXLocationProjection[player2CardSelectedIndex] - player2CardSelectedPartMovement * player2CardSelectedDeltaX, player2CardSetYLocationProjection[player2CardSelectedIndex] - player2CardSelectedPartMovement * player2CardSelectedDeltaY);
				}
				else
				if (chanceNo == 2)
				{
					chance2Card.transform.localPosition = new Vector2(player2CardSetXLocationProjection[player2CardSelectedIndex] - player2CardSelectedPartMovement * player2CardSelectedDeltaX, player2CardSetYLocationProjection[player2CardSelectedIndex] - player2CardSelectedPartMovement * player2CardSelectedDeltaY);
				}
				else
				if (chanceNo == 3)
				{
					chance3Card.transform.localPosition = new Vector2(player2CardSetXLocationProjection[player2CardSelectedIndex] - player2CardSelectedPartMovement * player2CardSelectedDeltaX, player2CardSetYLocationProjection[player2CardSelectedIndex] - player2CardSelectedPartMovement * player2CardSelectedDeltaY);
				}
				else
				if (chanceNo == 4)
				{
					chance4Card.transform.localPosition = new Vector2(player2CardSetXLocationProjection[player2CardSelectedIndex] - player2CardSelectedPartMovement * player2CardSelectedDeltaX, player2CardSetYLocationProjection[player2CardSelectedIndex] - player2CardSelectedPartMovement * player2CardSelectedDeltaY);
				}

				player2CardSelectedPartMovement++;

				if (player2CardSelectedPartMovement == 11)
				{
					if (BraraTix.Instance.isDebuggerOn)
					{
						Debug.Log("********** GameScreen2 : Update-movePlayer2PlayedCardOnTable **********");
					}

					// Ten deltas, truncated to int, are taken off player 2's projection to record
					// where the card now lies.
					player2CardSetXLocationProjection[player2CardSelectedIndex] = player2CardSetXLocationProjection[player2CardSelectedIndex] - (int)(player2CardSelectedDeltaX * 10);
					player2CardSetYLocationProjection[player2CardSelectedIndex] = player2CardSetYLocationProjection[player2CardSelectedIndex] - (int)(player2CardSelectedDeltaY * 10);

					if (chanceNo == 1)
					{
						chance1XLocation = player2CardSetXLocationProjection[player2CardSelectedIndex];
						chance1YLocation = player2CardSetYLocationProjection[player2CardSelectedIndex];
					}
					else
					if (chanceNo == 2)
					{
						chance2XLocation = player2CardSetXLocationProjection[player2CardSelectedIndex];
						chance2YLocation = player2CardSetYLocationProjection[player2CardSelectedIndex];
					}
					else
					if (chanceNo == 3)
					{
						chance3XLocation = player2CardSetXLocationProjection[player2CardSelectedIndex];
						chance3YLocation = player2CardSetYLocationProjection[player2CardSelectedIndex];
					}
					else
					if (chanceNo == 4)
					{
						chance4XLocation = player2CardSetXLocationProjection[player2CardSelectedIndex];
						chance4YLocation = player2CardSetYLocationProjection[player2CardSelectedIndex];
					}

					isMovementOn = false;

					player2CardSelectedPartMovement = 1;

					movePlayer2PlayedCardOnTable = false;

					if (chanceNo == 1)
					{
						// Player 2 leading gives the order 2, 3, 4, 1.
						player2ChanceNo = 1;
						player3ChanceNo = 2;
						player4ChanceNo = 3;
						player1ChanceNo = 4;
					}

					chanceNo++;

					// With positions left, player 3's card is chosen and created the same way, and
					// its slide block, further down, starts timing in this call.
					if (chanceNo <= 4)
					{
						if (chanceNo == 1)
						{
							player3CardSelectedIndex = whichCardToPlay(player3CardSetId, player3CardSetVisible, 1, 0, 0, 0, "P3");
							chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player3CardSetName[player3CardSelectedIndex], player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex], 80, 116);
							chance1CardId = player3CardSetId[player3CardSelectedIndex];
						}
						else
						if (chanceNo == 2)
						{
							player3CardSelectedIndex = whichCardToPlay(player3CardSetId, player3CardSetVisible, 2, 0, 0, 0, "P3");
							chance2Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player3CardSetName[player3CardSelectedIndex], player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex], 80, 116);
							chance2CardId = player3CardSetId[player3CardSelectedIndex];
						}
						else
						if (chanceNo == 3)
						{
							player3CardSelectedIndex = whichCardToPlay(player3CardSetId, player3CardSetVisible, 3, 0, 0, 0, "P3");
							chance3Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player3CardSetName[player3CardSelectedIndex], player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex], 80, 116);
							chance3CardId = player3CardSetId[player3CardSelectedIndex];
						}
						else
						if (chanceNo == 4)
						{
							player3CardSelectedIndex = whichCardToPlay(player3CardSetId, player3CardSetVisible, 4, 0, 0, 0, "P3");
							chance4Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player3CardSetName[player3CardSelectedIndex], player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex], 80, 116);
						}

						isMovementOn = true;
						movePlayer3PlayedCardOnTable = true;
					}
					else
					{
						Invoke("decideWinnerAndMoveTableCardsTowardsTheWinner", 0.3f);
					}
				}

				timerMovePlayer2PlayedCardOnTable = 0;
			}
		}

		// Runs the same slide for player 3's card. Afterwards player 4 plays, or the trick is
		// resolved.
		if (movePlayer3PlayedCardOnTable)
		{
			timerMovePlayer3PlayedCardOnTable = timerMovePlayer3PlayedCardOnTable + Time.deltaTime;

			if (timerMovePlayer3PlayedCardOnTable >= 0.05f)
			{
				if (chanceNo == 1)
				{
					chance1Card.transform.localPosition = new Vector2(player3CardSetXLocationProjection[player3CardSelectedIndex] - player3CardSelectedPartMovement * player3CardSelectedDeltaX, player3CardSetYLocationProjection[player3CardSelectedIndex] - player3CardSelectedPartMovement * player3CardSelectedDeltaY);
				}
				else
				if (chanceNo == 2)
				{
					chance2Card.transform.localPosition = new Vector2(player3CardSetXLocationProjection[player3CardSelectedIndex] - player3CardSelectedPartMovement * player3CardSelectedDeltaX, player3CardSetYLocationProjection[player3CardSelectedIndex] - player3CardSelectedPartMovement * player3CardSelectedDeltaY);
				}
				else
				if (chanceNo == 3)
				{
					chance3Card.transform.localPosition = new Vector2(player3CardSetXLocationProjection[player3CardSelectedIndex] - player3CardSelectedPartMovement * player3CardSelectedDeltaX, player3CardSetYLocationProjection[player3CardSelectedIndex] - player3CardSelectedPartMovement * player3CardSelectedDeltaY);
				}
				else
				if (chanceNo == 4)
				{
					chance4Card.transform.localPosition = new Vector2(player3CardSetXLocationProjection[player3CardSelectedIndex] - player3CardSelectedPartMovement * player3CardSelectedDeltaX, player3CardSetYLocationProjection[player3CardSelectedIndex] - player3CardSelectedPartMovement * player3CardSelectedDeltaY);
				}

				player3CardSelectedPartMovement++;

				if (player3CardSelectedPartMovement == 11)
				{
					if (BraraTix.Instance.isDebuggerOn)
					{
						Debug.Log("********** GameScreen2 : Update-movePlayer3PlayedCardOnTable **********");
					}

					// Ten deltas, truncated, are taken off player 3's projection.
					player3CardSetXLocationProjection[player3CardSelectedIndex] = player3CardSetXLocationProjection[player3CardSelectedIndex] - (int)(player3CardSelectedDeltaX * 10);
					player3CardSetYLocationProjection[player3CardSelectedIndex] = player3CardSetYLocationProjection[player3CardSelectedIndex] - (int)(player3CardSelectedDeltaY * 10);

					if (chanceNo == 1)
					{
						chance1XLocation = player3CardSetXLocationProjection[player3CardSelectedIndex];
						chance1YLocation = player3CardSetYLocationProjection[player3CardSelectedIndex];
					}
					else
					if (chanceNo == 2)
					{
						chance2XLocation = player3CardSetXLocationProjection[player3CardSelectedIndex];
						chance2YLocation = player3CardSetYLocationProjection[player3CardSelectedIndex];
					}
					else
					if (chanceNo == 3)
					{
						chance3XLocation = player3CardSetXLocationProjection[player3CardSelectedIndex];
						chance3YLocation = player3CardSetYLocationProjection[player3CardSelectedIndex];
					}
					else
					if (chanceNo == 4)
					{
						chance4XLocation = player3CardSetXLocationProjection[player3CardSelectedIndex];
						chance4YLocation = player3CardSetYLocationProjection[player3CardSelectedIndex];
					}

					isMovementOn = false;

					player3CardSelectedPartMovement = 1;

					movePlayer3PlayedCardOnTable = false;

					if (chanceNo == 1)
					{
						// Player 3 leading gives the order 3, 4, 1, 2.
						player3ChanceNo = 1;
						player4ChanceNo = 2;
						player1ChanceNo = 3;
						player2ChanceNo = 4;
					}

					chanceNo++;

					// With positions left, player 4 plays next through whichCardToPlay.
					if (chanceNo <= 4)
					{
						if (chanceNo == 1)
						{
							player4CardSelectedIndex = whichCardToPlay(player4CardSetId, player4CardSetVisible, 1, 0, 0, 0, "P4");
							chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player4CardSetName[player4CardSelectedIndex], player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80, 116);
							chance1CardId = player4CardSetId[player4CardSelectedIndex];
						}
						else
						if (chanceNo == 2)
						{
							player4CardSelectedIndex = whichCardToPlay(player4CardSetId, player4CardSetVisible, 2, 0, 0, 0, "P4");
							chance2Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player4CardSetName[player4CardSelectedIndex], player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80, 116);
							chance2CardId = player4CardSetId[player4CardSelectedIndex];
						}
						else
						if (chanceNo == 3)
						{
							player4CardSelectedIndex = whichCardToPlay(player4CardSetId, player4CardSetVisible, 3, 0, 0, 0, "P4");
							chance3Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player4CardSetName[player4CardSelectedIndex], player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80, 116);
							chance3CardId = player4CardSetId[player4CardSelectedIndex];
						}
						else
						if (chanceNo == 4)
						{
							player4CardSelectedIndex = whichCardToPlay(player4CardSetId, player4CardSetVisible, 4, 0, 0, 0, "P4");
							chance4Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player4CardSetName[player4CardSelectedIndex], player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80, 116);
						}

						isMovementOn = true;
						movePlayer4PlayedCardOnTable = true;
					}
					else
					{
						Invoke("decideWinnerAndMoveTableCardsTowardsTheWinner", 0.3f);
					}
				}

				timerMovePlayer3PlayedCardOnTable = 0;
			}
		}

		// Runs the same slide for player 4's card. Afterwards it is player 1's turn, or the trick
		// is resolved.
		if (movePlayer4PlayedCardOnTable)
		{
			timerMovePlayer4PlayedCardOnTable = timerMovePlayer4PlayedCardOnTable + Time.deltaTime;

			if (timerMovePlayer4PlayedCardOnTable >= 0.05f)
			{
				if (chanceNo == 1)
				{
					chance1Card.transform.localPosition = new Vector2(player4CardSetXLocationProjection[player4CardSelectedIndex] - player4CardSelectedPartMovement * player4CardSelectedDeltaX, player4CardSetYLocationProjection[player4CardSelectedIndex] - player4CardSelectedPartMovement * player4CardSelectedDeltaY);
				}
				else
				if (chanceNo == 2)
				{
					chance2Card.transform.localPosition = new Vector2(player4CardSetXLocationProjection[player4CardSelectedIndex] - player4CardSelectedPartMovement * player4CardSelectedDeltaX, player4CardSetYLocationProjection[player4CardSelectedIndex] - player4CardSelectedPartMovement * player4CardSelectedDeltaY);
				}
				else
				if (chanceNo == 3)
				{
					chance3Card.transform.localPosition = new Vector2(player4CardSetXLocationProjection[player4CardSelectedIndex] - player4CardSelectedPartMovement * player4CardSelectedDeltaX, player4CardSetYLocationProjection[player4CardSelectedIndex] - player4CardSelectedPartMovement * player4CardSelectedDeltaY);
				}
				else
				if (chanceNo == 4)
				{
					chance4Card.transform.localPosition = new Vector2(player4CardSetXLocationProjection[player4CardSelectedIndex] - player4CardSelectedPartMovement * player4CardSelectedDeltaX, player4CardSetYLocationProjection[player4CardSelectedIndex] - player4CardSelectedPartMovement * player4CardSelectedDeltaY);
				}

				player4CardSelectedPartMovement++;

				if (player4CardSelectedPartMovement == 11)
				{
					if (BraraTix.Instance.isDebuggerOn)
					{
						Debug.Log("********** GameScreen2 : Update-movePlayer4PlayedCardOnTable **********");
					}

					// Ten deltas, truncated, are taken off player 4's projection.
					player4CardSetXLocationProjection[player4CardSelectedIndex] = player4CardSetXLocationProjection[player4CardSelectedIndex] - (int)(player4CardSelectedDeltaX * 10);
					player4CardSetYLocationProjection[player4CardSelectedIndex] = player4CardSetYLocationProjection[player4CardSelectedIndex] - (int)(player4CardSelectedDeltaY * 10);

					if (chanceNo == 1)
					{
						chance1XLocation = player4CardSetXLocationProjection[player4CardSelectedIndex];
						chance1YLocation = player4CardSetYLocationProjection[player4CardSelectedIndex];
					}
					else
					if (chanceNo == 2)
					{
						chance2XLocation = player4CardSetXLocationProjection[player4CardSelectedIndex];
						chance2YLocation = player4CardSetYLocationProjection[player4CardSelectedIndex];
					}
					else
					if (chanceNo == 3)
					{
						chance3XLocation = player4CardSetXLocationProjection[player4CardSelectedIndex];
						chance3YLocation = player4CardSetYLocationProjection[player4CardSelectedIndex];
					}
					else
					if (chanceNo == 4)
					{
						chance4XLocation = player4CardSetXLocationProjection[player4CardSelectedIndex];
						chance4YLocation = player4CardSetYLocationProjection[player4CardSelectedIndex];
					}

					isMovementOn = false;

					player4CardSelectedPartMovement = 1;

					movePlayer4PlayedCardOnTable = false;

					if (chanceNo == 1)
					{
						// Player 4 leading gives the order 4, 1, 2, 3.
						player4ChanceNo = 1;
						player1ChanceNo = 2;
						player2ChanceNo = 3;
						player3ChanceNo = 4;
					}

					chanceNo++;

					// With positions left it is player 1's turn. No card is picked automatically
					// here: the code marks which of player 1's cards may be played and lifts them
					// for selection.
					if (chanceNo <= 4)
					{
						bool hasCardOfSuite = false;

						// The suit rule works on card ids. suiteId 1 allows ids 0–12, 2 allows
						// 13–25, 3 allows 26–38 and 4 allows 39–51, and only visible cards
						// qualify. For example, with suiteId 3 and a hand holding ids 5, 27 and
						// 40, only id 27 becomes movable. Any other suiteId marks no card.
						for (int i = 0; i < 13; i++)
						{
							player1CardSetMovable[i] = false;

							if (suiteId == 1)
							{
								if ((player1CardSetId[i] >= 0) && (player1CardSetId[i] < 13) && (player1CardSetVisible[i] == true))
								{
									player1CardSetMovable[i] = true;

									hasCardOfSuite = true;
								}
							}
							else
							if (suiteId == 2)
							{
								if ((player1CardSetId[i] >= 13) && (player1CardSetId[i] < 26) && (player1CardSetVisible[i] == true))
								{
									player1CardSetMovable[i] = true;

									hasCardOfSuite = true;
								}
							}
							else
							if (suiteId == 3)
							{
								if ((player1CardSetId[i] >= 26) && (player1CardSetId[i] < 39) && (player1CardSetVisible[i] == true))
								{
									player1CardSetMovable[i] = true;

									hasCardOfSuite = true;
								}
							}
							else
							if (suiteId == 4)
							{
								if ((player1CardSetId[i] >= 39) && (player1CardSetId[i] < 52) && (player1CardSetVisible[i] == true))
								{
									player1CardSetMovable[i] = true;

									hasCardOfSuite = true;
								}
							}
						}

						// If no visible card matches, every slot is marked movable, including when
						// suiteId is outside 1–4. Invisible cards among them are still skipped by
						// the lift, which also checks visibility.
						if (!hasCardOfSuite)
						{
							for (int i = 0; i < 13; i++)
							{
								player1CardSetMovable[i] = true;
							}
						}

						movePlayableCardsUp = true;
					}
					else
					{
						// After the fourth card the winner is decided 0.3 s later.
						Invoke("decideWinnerAndMoveTableCardsTowardsTheWinner", 0.3f);
					}
				}

				timerMovePlayer4PlayedCardOnTable = 0;
			}
		}

		// Sweeps all four table cards to player 1's final point in ten steps of 0.1 s. Step n
		// places each card at its landing spot minus n tenths of the gap to the target: a card
		// landed at x = 0 and swept to x = 300 goes to 30, 60, … up to 300, subject to any
		// rounding in the division by 10. The four sweep blocks share one timer and one step
		// counter, so only one of their flags should be on at a time.
		if (moveTableCardTowardsPlayer1)
		{
			timerMoveTableCardTowardsWinner = timerMoveTableCardTowardsWinner + Time.deltaTime;

			if (timerMoveTableCardTowardsWinner >= 0.1f)
			{
				chance1Card.transform.localPosition = new Vector2(chance1XLocation - moveTableCardTowardsWinnerPartMovement * ((chance1XLocation - player1XLocationFinal) / 10), chance1YLocation - moveTableCardTowardsWinnerPartMovement * ((chance1YLocation - player1YLocationFinal) / 10));
				chance2Card.transform.localPosition = new Vector2(chance2XLocation - moveTableCardTowardsWinnerPartMovement * ((chance2XLocation - player1XLocationFinal) / 10), chance2YLocation - moveTableCardTowardsWinnerPartMovement * ((chance2YLocation - player1YLocationFinal) / 10));
				chance3Card.transform.localPosition = new Vector2(chance3XLocation - moveTableCardTowardsWinnerPartMovement * ((chance3XLocation - player1XLocationFinal) / 10), chance3YLocation - moveTableCardTowardsWinnerPartMovement * ((chance3YLocation - player1YLocationFinal) / 10));
				chance4Card.transform.localPosition = new Vector2(chance4XLocation - moveTableCardTowardsWinnerPartMovement * ((chance4XLocation - player1XLocationFinal) / 10), chance4YLocation - moveTableCardTowardsWinnerPartMovement * ((chance4YLocation - player1YLocationFinal) / 10));

				moveTableCardTowardsWinnerPartMovement++;

				if (moveTableCardTowardsWinnerPartMovement == 11)
				{
					if (BraraTix.Instance.isDebuggerOn)
					{
						Debug.Log("********** GameScreen2 : Update-moveTableCardTowardsPlayer1 **********");
					}

					// The trick is counted twice: in ScoreBoardDBVsComputer's running total for
					// player 1, and in scoreBoard's entry for player 1 in the current round.
					// updateScoreOnGameScreen then refreshes the display.
					ScoreBoardDBVsComputer.setPlayer1ObtainedVsComputer(ScoreBoardDBVsComputer.getPlayer1ObtainedVsComputer() + 1);

					// The round counter was raised at the end of the deal, so the trick is
					// credited to the round that deal began.
					scoreBoard.setPlayerObtained(scoreBoard.getCurrentRoundNumber(), 1, (scoreBoard.getPlayerObtained(scoreBoard.getCurrentRoundNumber(), 1) + 1));

					updateScoreOnGameScreen();

					// The four table images are destroyed here, so nothing may move the
					// chanceNCard objects again until new ones are created for the next trick.
					Destroy(chance1Card);

					Destroy(chance2Card);

					Destroy(chance3Card);

					Destroy(chance4Card);

					moveTableCardTowardsWinnerPartMovement = 1;

					moveTableCardTowardsPlayer1 = false;


					// The four played cards leave their hands. Each selected index must still
					// point at the card played in this trick, because the indices are only set to
					// -1 after this point. The visibility flags are updated before
					// checkGameOverCondition runs.
					player1CardSetVisible[player1CardSelectedIndex] = false;

					player2CardSetVisible[player2CardSelectedIndex] = false;

					player3CardSetVisible[player3CardSelectedIndex] = false;

					player4CardSetVisible[player4CardSelectedIndex] = false;


					// If the game has ended, OnGameOver takes over and no new trick starts;
					// otherwise the winner leads the next trick at position 1.
					if (checkGameOverCondition() == true)
					{
						OnGameOver();
					}
					else
					{
						chanceNo = 1;

						// -1 marks that no card has been chosen; each index is set again when that
						// seat plays in the next trick.
						player1CardSelectedIndex = -1;
						player2CardSelectedIndex = -1;
						player3CardSelectedIndex = -1;
						player4CardSelectedIndex = -1;

						// Player 1 leads, so all 13 slots are marked movable without a suit
						// filter, and the lift raises only those still visible.
						for (int i = 0; i < 13; i++)
						{
							player1CardSetMovable[i] = true;
						}

						movePlayableCardsUp = true;
					}
				}


				timerMoveTableCardTowardsWinner = 0;
			}
		}

		// Runs the same sweep toward player 2's final point. If the game goes on, player 2 leads
		// and its card is chosen at once.
		if (moveTableCardTowardsPlayer2)
		{
			timerMoveTableCardTowardsWinner = timerMoveTableCardTowardsWinner + Time.deltaTime;

			if (timerMoveTableCardTowardsWinner >= 0.1f)
			{
				chance1Card.transform.localPosition = new Vector2(chance1XLocation - moveTableCardTowardsWinnerPartMovement * ((chance1XLocation - player2XLocationFinal) / 10), chance1YLocation - moveTableCardTowardsWinnerPartMovement * ((chance1YLocation - player2YLocationFinal) / 10));
				chance2Card.transform.localPosition = new Vector2(chance2XLocation - moveTableCardTowardsWinnerPartMovement * ((chance2XLocation - player2XLocationFinal) / 10), chance2YLocation - moveTableCardTowardsWinnerPartMovement * ((chance2YLocation - player2YLocationFinal) / 10));
				chance3Card.transform.localPosition = new Vector2(chance3XLocation - moveTableCardTowardsWinnerPartMovement * ((chance3XLocation - player2XLocationFinal) / 10), chance3YLocation - moveTableCardTowardsWinnerPartMovement * ((chance3YLocation - player2YLocationFinal) / 10));
				chance4Card.transform.localPosition = new Vector2(chance4XLocation - moveTableCardTowardsWinnerPartMovement * ((chance4XLocation - player2XLocationFinal) / 10), chance4YLocation - moveTableCardTowardsWinnerPartMovement * ((chance4YLocation - player2YLocationFinal) / 10));

				moveTableCardTowardsWinnerPartMovement++;

				if (moveTableCardTowardsWinnerPartMovement == 11)
				{
					if (BraraTix.Instance.isDebuggerOn)
					{
						Debug.Log("********** GameScreen2 : Update-moveTableCardTowardsPlayer2 **********");
					}

					// Player 2's trick is added to both score stores, as for player 1.
					ScoreBoardDBVsComputer.setPlayer2ObtainedVsComputer(ScoreBoardDBVsComputer.getPlayer2ObtainedVsComputer() + 1);

					scoreBoard.setPlayerObtained(scoreBoard.getCurrentRoundNumber(), 2, scoreBoard.getPlayerObtained(scoreBoard.getCurrentRoundNumber(), 2) + 1);

					updateScoreOnGameScreen();

					Destroy(chance1Card);

					Destroy(chance2Card);

					Destroy(chance3Card);

					Destroy(chance4Card);

					moveTableCardTowardsWinnerPartMovement = 1;

					moveTableCardTowardsPlayer2 = false;


					player1CardSetVisible[player1CardSelectedIndex] = false;

					player2CardSetVisible[player2CardSelectedIndex] = false;

					player3CardSetVisible[player3CardSelectedIndex] = false;

					player4CardSetVisible[player4CardSelectedIndex] = false;


					if (checkGameOverCondition() == true)
					{
						OnGameOver();
					}
					else
					{
						chanceNo = 1;

						player1CardSelectedIndex = -1;
						player2CardSelectedIndex = -1;
						player3CardSelectedIndex = -1;
						player4CardSelectedIndex = -1;


						// Player 2 leads, so trick position 1 is chosen and created right here.
						// Player 2's slide block comes earlier in this method, so it starts timing
						// on the next call.
						player2CardSelectedIndex = whichCardToPlay(player2CardSetId, player2CardSetVisible, 1, 0, 0, 0, "P2");
						chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player2CardSetName[player2CardSelectedIndex], player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex], 80, 116);
						chance1CardId = player2CardSetId[player2CardSelectedIndex];

						movePlayer2PlayedCardOnTable = true;
					}
				}


				timerMoveTableCardTowardsWinner = 0;
			}
		}

		// Runs the same sweep toward player 3's final point, with player 3 leading the next trick.
		if (moveTableCardTowardsPlayer3)
		{
			timerMoveTableCardTowardsWinner = timerMoveTableCardTowardsWinner + Time.deltaTime;

			if (timerMoveTableCardTowardsWinner >= 0.1f)
			{
				chance1Card.transform.localPosition = new Vector2(chance1XLocation - moveTableCardTowardsWinnerPartMovement * ((chance1XLocation - player3XLocationFinal) / 10), chance1YLocation - moveTableCardTowardsWinnerPartMovement * ((chance1YLocation - player3YLocationFinal) / 10));
				chance2Card.transform.localPosition = new Vector2(chance2XLocation - moveTableCardTowardsWinnerPartMovement * ((chance2XLocation - player3XLocationFinal) / 10), chance2YLocation - moveTableCardTowardsWinnerPartMovement * ((chance2YLocation - player3YLocationFinal) / 10));
				chance3Card.transform.localPosition = new Vector2(chance3XLocation - moveTableCardTowardsWinnerPartMovement * ((chance3XLocation - player3XLocationFinal) / 10), chance3YLocation - moveTableCardTowardsWinnerPartMovement * ((chance3YLocation - player3YLocationFinal) / 10));
				chance4Card.transform.localPosition = new Vector2(chance4XLocation - moveTableCardTowardsWinnerPartMovement * ((chance4XLocation - player3XLocationFinal) / 10), chance4YLocation - moveTableCardTowardsWinnerPartMovement * ((chance4YLocation - player3YLocationFinal) / 10));

				moveTableCardTowardsWinnerPartMovement++;

				if (moveTableCardTowardsWinnerPartMovement == 11)
				{
					if (BraraTix.Instance.isDebuggerOn)
					{
						Debug.Log("********** GameScreen2 : Update-moveTableCardTowardsPlayer3 **********");
					}

					// Player 3's trick is added to both score stores.
					ScoreBoardDBVsComputer.setPlayer3ObtainedVsComputer(ScoreBoardDBVsComputer.getPlayer3ObtainedVsComputer() + 1);

					scoreBoard.setPlayerObtained(scoreBoard.getCurrentRoundNumber(), 3, scoreBoard.getPlayerObtained(scoreBoard.getCurrentRoundNumber(), 3) + 1);

					updateScoreOnGameScreen();

					Destroy(chance1Card);

					Destroy(chance2Card);

					Destroy(chance3Card);

					Destroy(chance4Card);

					moveTableCardTowardsWinnerPartMovement = 1;

					moveTableCardTowardsPlayer3 = false;


					player1CardSetVisible[player1CardSelectedIndex] = false;

					player2CardSetVisible[player2CardSelectedIndex] = false;

					player3CardSetVisible[player3CardSelectedIndex] = false;

					player4CardSetVisible[player4CardSelectedIndex] = false;


					if (checkGameOverCondition() == true)
					{
						OnGameOver();
					}
					else
					{
						chanceNo = 1;

						player1CardSelectedIndex = -1;
						player2CardSelectedIndex = -1;
						player3CardSelectedIndex = -1;
						player4CardSelectedIndex = -1;


						// Player 3 leads at trick position 1. Its slide block comes earlier in
						// this method and starts on the next call.
						player3CardSelectedIndex = whichCardToPlay(player3CardSetId, player3CardSetVisible, 1, 0, 0, 0, "P3");
						chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player3CardSetName[player3CardSelectedIndex], player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex], 80, 116);
						chance1CardId = player3CardSetId[player3CardSelectedIndex];

						movePlayer3PlayedCardOnTable = true;
					}
				}



				timerMoveTableCardTowardsWinner = 0;
			}
		}

		// Runs the same sweep toward player 4's final point, with player 4 leading the next trick.
		if (moveTableCardTowardsPlayer4)
		{
			timerMoveTableCardTowardsWinner = timerMoveTableCardTowardsWinner + Time.deltaTime;

			if (timerMoveTableCardTowardsWinner >= 0.1f)
			{
				chance1Card.transform.localPosition = new Vector2(chance1XLocation - moveTableCardTowardsWinnerPartMovement * ((chance1XLocation - player4XLocationFinal) / 10), chance1YLocation - moveTableCardTowardsWinnerPartMovement * ((chance1YLocation - player4YLocationFinal) / 10));
				chance2Card.transform.localPosition = new Vector2(chance2XLocation - moveTableCardTowardsWinnerPartMovement * ((chance2XLocation - player4XLocationFinal) / 10), chance2YLocation - moveTableCardTowardsWinnerPartMovement * ((chance2YLocation - player4YLocationFinal) / 10));
				chance3Card.transform.localPosition = new Vector2(chance3XLocation - moveTableCardTowardsWinnerPartMovement * ((chance3XLocation - player4XLocationFinal) / 10), chance3YLocation - moveTableCardTowardsWinnerPartMovement * ((chance3YLocation - player4YLocationFinal) / 10));
				chance4Card.transform.localPosition = new Vector2(chance4XLocation - moveTableCardTowardsWinnerPartMovement * ((chance4XLocation - player4XLocationFinal) / 10), chance4YLocation - moveTableCardTowardsWinnerPartMovement * ((chance4YLocation - player4YLocationFinal) / 10));

				moveTableCardTowardsWinnerPartMovement++;

				if (moveTableCardTowardsWinnerPartMovement == 11)
				{
					if (BraraTix.Instance.isDebuggerOn)
					{
						Debug.Log("********** GameScreen2 : Update-moveTableCardTowardsPlayer4 **********");
					}

					// Player 4's trick is added to both score stores.
					ScoreBoardDBVsComputer.setPlayer4ObtainedVsComputer(ScoreBoardDBVsComputer.getPlayer4ObtainedVsComputer() + 1);

					scoreBoard.setPlayerObtained(scoreBoard.getCurrentRoundNumber(), 4, scoreBoard.getPlayerObtained(scoreBoard.getCurrentRoundNumber(), 4) + 1);

					updateScoreOnGameScreen();

					Destroy(chance1Card);

					Destroy(chance2Card);

					Destroy(chance3Card);

					Destroy(chance4Card);

					moveTableCardTowardsWinnerPartMovement = 1;

					moveTableCardTowardsPlayer4 = false;


					player1CardSetVisible[player1CardSelectedIndex] = false;

					player2CardSetVisible[player2CardSelectedIndex] = false;

					player3CardSetVisible[player3CardSelectedIndex] = false;

					player4CardSetVisible[player4CardSelectedIndex] = false;


					if (checkGameOverCondition() == true)
					{
						OnGameOver();
					}
					else
					{
						chanceNo = 1;

						player1CardSelectedIndex = -1;
						player2CardSelectedIndex = -1;
						player3CardSelectedIndex = -1;
						player4CardSelectedIndex = -1;


						// Player 4 leads at trick position 1. Its slide block comes earlier in
						// this method and starts on the next call.
						player4CardSelectedIndex = whichCardToPlay(player4CardSetId, player4CardSetVisible, 1, 0, 0, 0, "P4");
						chance1Card = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player4CardSetName[player4CardSelectedIndex], player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex], 80, 116);
						chance1CardId = player4CardSetId[player4CardSelectedIndex];

						movePlayer4PlayedCardOnTable = true;
					}
				}



				timerMoveTableCardTowardsWinner = 0;
			}

		}

		// Draws player 1's bid countdown as four shrinking edges of a rectangle, one edge per
		// phase, held in directionBidTimerForPlayer1OnTable. The phases last 36, 16, 36 and 16
		// steps (a counter running from 35 or 15 down to 0), 104 steps of LOCAL_TIMER_SPEED in
		// all.
		if (bidTimerForPlayer1OnTable)
		{
			timerbidTimerForPlayer1OnTable = timerbidTimerForPlayer1OnTable + Time.deltaTime;

			if (timerbidTimerForPlayer1OnTable >= LOCAL_TIMER_SPEED)
			{
				if (directionBidTimerForPlayer1OnTable == 1)
				{
					// On the first step of phase 1, all four bars are shown; the untouched ones
					// stay at full length until their own phase rebuilds them. This depends on the
					// phase and counter starting at 1 and 35, which this block does not restore
					// when it ends.
					if (bidTimerForPlayer1OnTablePartMovement == 35)
					{
						bidTimerForPlayer1GO1.SetActive(true);
						bidTimerForPlayer1GO2.SetActive(true);
						bidTimerForPlayer1GO3.SetActive(true);
						bidTimerForPlayer1GO4.SetActive(true);
					}

					// The old bar is destroyed before its replacement is created, so each phase
					// rebuilds its bar every step rather than resizing it.
					Destroy(bidTimerForPlayer1GO1);

					// Width is 2·part, from 70 down to 0, and x is −355 + (70 − 2·part)/2 = −320 −
					// part. At part 35 the bar is 70 wide at x = −355; at part 0 it is 0 wide at x
					// = −320. y stays at −93.
					bidTimerForPlayer1GO1 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch", -355 + (70 - bidTimerForPlayer1OnTablePartMovement * 2) / 2, -93, bidTimerForPlayer1OnTablePartMovement * 2, 5);

					bidTimerForPlayer1OnTablePartMovement--;

					// Once the counter passes zero, the next edge starts at 15, half of the
					// 30-unit vertical edges.
					if (bidTimerForPlayer1OnTablePartMovement < 0)
					{
						directionBidTimerForPlayer1OnTable = 2;

						bidTimerForPlayer1OnTablePartMovement = 15;
					}
				}
				else
				if (directionBidTimerForPlayer1OnTable == 2)
				{
					Debug.Log("2");

					Destroy(bidTimerForPlayer1GO2);

					// A vertical bar, 5 wide and 2·part tall (30 down to 0), at x = −323. Its y is
					// −110 − (30 − 2·part)/2 = −125 + part, moving from −110 at part 15 to −125 at
					// part 0.
					bidTimerForPlayer1GO2 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch", -323, -110 - (30 - bidTimerForPlayer1OnTablePartMovement * 2) / 2, 5, bidTimerForPlayer1OnTablePartMovement * 2);

					bidTimerForPlayer1OnTablePartMovement--;

					if (bidTimerForPlayer1OnTablePartMovement < 0)
					{
						directionBidTimerForPlayer1OnTable = 3;

						// The next edge is horizontal and 70 long again, so the counter restarts
						// at 35.
						bidTimerForPlayer1OnTablePartMovement = 35;
					}
				}
				else
				if (directionBidTimerForPlayer1OnTable == 3)
				{
					Debug.Log("3");

					Destroy(bidTimerForPlayer1GO3);

					// The bottom bar sits at y = −127 and is 2·part wide. Its x is −390 + part,
					// moving from −355 to −390, the opposite way from the top bar.
					bidTimerForPlayer1GO3 = commonMethods.CreateImageAtLoc(panelObject.transform, "pink_patch", -355 - (70 - bidTimerForPlayer1OnTablePartMovement * 2) / 2, -127, bidTimerForPlayer1OnTablePartMovement * 2, 5);

					bidTimerForPlayer1OnTablePartMovement--;

					if (bidTimerForPlayer1OnTablePartMovement < 0)
					{
						directionBidTimerForPlayer1OnTable = 4;

						// The last edge is vertical, so the counter restarts at 15.
						bidTimerForPlayer1OnTablePartMovement = 15;
					}
				}
				else
				if (directionBidTimerForPlayer1OnTable == 4)
				{
					Debug.Log("4");

					Destroy(bidTimerForPlayer1GO4);

					// The left bar uses red_patch at x = −388. Its y is −95 − part, moving from
					// −110 at part 15 to −95 at part 0 as the height falls from 30 to 0.
					bidTimerForPlayer1GO4 = commonMethods.CreateImageAtLoc(panelObject.transform, "red_patch", -388, -110 + (30 - bidTimerForPlayer1OnTablePartMovement * 2) / 2, 5, bidTimerForPlayer1OnTablePartMovement * 2);

					// A beep plays when the counter is a multiple of 3 and the IsSoundOn
					// preference is "Yes": at 15, 12, 9, 6, 3 and 0, six beeps over the final
					// edge.
					if ((bidTimerForPlayer1OnTablePartMovement % 3 == 0) && (PlayerPrefs.GetString("IsSoundOn") == "Yes"))
					{
						BraraTix.Instance.beep.Play();
					}

					bidTimerForPlayer1OnTablePartMovement--;

					// After the last bar the countdown simply stops; nothing further is triggered
					// from here.
					if (bidTimerForPlayer1OnTablePartMovement < 0)
					{
						bidTimerForPlayer1OnTable = false;
					}
				}


				timerbidTimerForPlayer1OnTable = 0;
			}
		}

		// Player 2's countdown, with the same four phases, lengths and beeps, drawn around another
		// rectangle.
		if(bidTimerForPlayer2OnTable)
		{
			timerbidTimerForPlayer2OnTable = timerbidTimerForPlayer2OnTable + Time.deltaTime;

			if (timerbidTimerForPlayer2OnTable >= LOCAL_TIMER_SPEED)
			{
				if (directionBidTimerForPlayer2OnTable == 1)
				{
					Debug.Log ("1++");

					if (bidTimerForPlayer2OnTablePartMovement == 35)
					{
						bidTimerForPlayer2GO1.SetActive (true);
						bidTimerForPlayer2GO2.SetActive (true);
						bidTimerForPlayer2GO3.SetActive (true);
						bidTimerForPlayer2GO4.SetActive (true);
					}

					Destroy (bidTimerForPlayer2GO1);

					// Top bar at y = 114; x = 400 − part.
					bidTimerForPlayer2GO1 = commonMethods.CreateImageAtLoc (panelObject.transform, "pink_patch", 365 + (70 - bidTimerForPlayer2OnTablePartMovement * 2) / 2, 114, bidTimerForPlayer2OnTablePartMovement * 2, 5);

					bidTimerForPlayer2OnTablePartMovement--;

					if (bidTimerForPlayer2OnTablePartMovement < 0)
					{
						directionBidTimerForPlayer2OnTable = 2;

						bidTimerForPlayer2OnTablePartMovement = 15;
					}
				}
				else
				if (directionBidTimerForPlayer2OnTable == 2)
				{
					Debug.Log ("2++");

					Destroy (bidTimerForPlayer2GO2);

					// Right bar at x = 397; y = 82 + part.
					bidTimerForPlayer2GO2 = commonMethods.CreateImageAtLoc (panelObject.transform, "pink_patch", 397, 97 - (30 - bidTimerForPlayer2OnTablePartMovement * 2) / 2, 5, bidTimerForPlayer2OnTablePartMovement * 2);

					bidTimerForPlayer2OnTablePartMovement--;

					if (bidTimerForPlayer2OnTablePartMovement < 0)
					{
						directionBidTimerForPlayer2OnTable = 3;

						bidTimerForPlayer2OnTablePartMovement = 35;
					}
				}
				else
				if (directionBidTimerForPlayer2OnTable == 3)
				{
					Debug.Log ("3++");

					Destroy (bidTimerForPlayer2GO3);

					// Bottom bar at y = 80; x = 330 + part.
					bidTimerForPlayer2GO3 = commonMethods.CreateImageAtLoc (panelObject.transform, "pink_patch", 365 - (70 - bidTimerForPlayer2OnTablePartMovement * 2) / 2, 80, bidTimerForPlayer2OnTablePartMovement * 2, 5);

					bidTimerForPlayer2OnTablePartMovement--;

					if (bidTimerForPlayer2OnTablePartMovement < 0)
					{
						directionBidTimerForPlayer2OnTable = 4;

						bidTimerForPlayer2OnTablePartMovement = 15;
					}
				}
				else
				if (directionBidTimerForPlayer2OnTable == 4)
				{
					Debug.Log ("4++");

					Destroy (bidTimerForPlayer2GO4);

					// Left bar in red_patch at x = 332; y = 112 − part.
					bidTimerForPlayer2GO4 = commonMethods.CreateImageAtLoc (panelObject.transform, "red_patch", 332, 97 + (30 - bidTimerForPlayer2OnTablePartMovement * 2) / 2, 5, bidTimerForPlayer2OnTablePartMovement * 2);

					if ((bidTimerForPlayer2OnTablePartMovement % 3 == 0) && (PlayerPrefs.GetString ("IsSoundOn") == "Yes")) 
					{
						BraraTix.Instance.beep.Play ();
					}

					bidTimerForPlayer2OnTablePartMovement--;

					if (bidTimerForPlayer2OnTablePartMovement < 0)
					{
						bidTimerForPlayer2OnTable = false;
					}
				}


				timerbidTimerForPlayer2OnTable = 0;
			}
		}

		// Player 3's countdown, started at the end of the fan-out when this seat is 3; it has the
		// same phases as player 1's.
		if (bidTimerForPlayer3OnTable)
		{
			timerbidTimerForPlayer3OnTable = timerbidTimerForPlayer3OnTable + Time.deltaTime;

			if (timerbidTimerForPlayer3OnTable >= LOCAL_TIMER_SPEED)
			{
				if (directionBidTimerForPlayer3OnTable == 1)
				{
					Debug.Log ("1++");

					if (bidTimerForPlayer3OnTablePartMovement == 35)
					{
						bidTimerForPlayer3GO1.SetActive (true);
						bidTimerForPlayer3GO2.SetActive (true);
						bidTimerForPlayer3GO3.SetActive (true);
						bidTimerForPlayer3GO4.SetActive (true);
					}

					Destroy (bidTimerForPlayer3GO1);

					// Top bar at y = 223; x = 100 − part.
					bidTimerForPlayer3GO1 = commonMethods.CreateImageAtLoc (panelObject.transform, "pink_patch", 65 + (70 - bidTimerForPlayer3OnTablePartMovement * 2) / 2, 223, bidTimerForPlayer3OnTablePartMovement * 2, 5);

					bidTimerForPlayer3OnTablePartMovement--;

					if (bidTimerForPlayer3OnTablePartMovement < 0)
					{
						directionBidTimerForPlayer3OnTable = 2;

						bidTimerForPlayer3OnTablePartMovement = 15;
					}
				}
				else
				if (directionBidTimerForPlayer3OnTable == 2)
				{
					Debug.Log ("2++");

					Destroy (bidTimerForPlayer3GO2);

					// Right bar at x = 97; y = 191 + part.
					bidTimerForPlayer3GO2 = commonMethods.CreateImageAtLoc (panelObject.transform, "pink_patch", 97, 206 - (30 - bidTimerForPlayer3OnTablePartMovement * 2) / 2, 5, bidTimerForPlayer3OnTablePartMovement * 2);

					bidTimerForPlayer3OnTablePartMovement--;

					if (bidTimerForPlayer3OnTablePartMovement < 0)
					{
						directionBidTimerForPlayer3OnTable = 3;

						bidTimerForPlayer3OnTablePartMovement = 35;
					}
				}
				else
				if (directionBidTimerForPlayer3OnTable == 3)
				{
					Debug.Log ("3++");

					Destroy (bidTimerForPlayer3GO3);

					// Bottom bar at y = 189; x = 30 + part.
					bidTimerForPlayer3GO3 = commonMethods.CreateImageAtLoc (panelObject.transform, "pink_patch", 65 - (70 - bidTimerForPlayer3OnTablePartMovement * 2) / 2, 189, bidTimerForPlayer3OnTablePartMovement * 2, 5);

					bidTimerForPlayer3OnTablePartMovement--;

					if (bidTimerForPlayer3OnTablePartMovement < 0)
					{
						directionBidTimerForPlayer3OnTable = 4;

						bidTimerForPlayer3OnTablePartMovement = 15;
					}
				}
				else
				if (directionBidTimerForPlayer3OnTable == 4)
				{
					Debug.Log ("4++");

					Destroy (bidTimerForPlayer3GO4);

					// Left bar in red_patch at x = 32; y = 221 − part.
					bidTimerForPlayer3GO4 = commonMethods.CreateImageAtLoc (panelObject.transform, "red_patch", 32, 206 + (30 - bidTimerForPlayer3OnTablePartMovement * 2) / 2, 5, bidTimerForPlayer3OnTablePartMovement * 2);

					if ((bidTimerForPlayer3OnTablePartMovement % 3 == 0) && (PlayerPrefs.GetString ("IsSoundOn") == "Yes")) 
					{
						BraraTix.Instance.beep.Play ();
					}

					bidTimerForPlayer3OnTablePartMovement--;

					// Stops when the final edge has shrunk past zero, leaving the phase at 4 and
					// the counter at −1.
					if (bidTimerForPlayer3OnTablePartMovement < 0)
					{
						bidTimerForPlayer3OnTable = false;
					}
				}


				timerbidTimerForPlayer3OnTable = 0;
			}
		}
	}
}
