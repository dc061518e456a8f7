/*
 * Runs one match of a four-seat trick-taking card game in which a human plays against three
 * computer hands, and builds and animates everything from code on a UI panel.
 * CreateGameScreenPanel resets the state, deals 52 shuffled card ids into four sorted hands of 13
 * and lays out the table. FixedUpdate then drives a chain of stages, each switched on by a flag
 * and paced by its own timer: the deal animation, revealing the human hand, the bid popup, raising
 * the cards that may be played, flying each played card to the table, and sweeping a finished
 * trick to its winner. Player 1 plays by clicking a raised card, players 2 to 4 choose through
 * whichCardToPlay, and turns go P1, P2, P3, P4 in a repeating cycle. Trick counts and bids are
 * kept in the static ScoreBoardDBVsComputer store. When no cards remain, OnGameOver shows the
 * score popup, which either starts the next round through the menu screen or, after the fifth
 * round, ranks the totals and awards coins.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// A MonoBehaviour that keeps the whole match state in its own fields and registers itself as
/// GameScreen1.Instance. Most behaviour sits in FixedUpdate as a run of independent if-blocks, each
/// gated by a bool flag. One stage hands over to the next by setting the next flag, either directly
/// or through an Invoke delay, so a new stage must be started by setting its flag, not by calling
/// anything.
/// </summary>
public class GameScreen1 : MonoBehaviour 
{
	/// <summary>
	/// Factory for every image, button and text object this screen creates. It is constructed in
	/// Start, so CreateGameScreenPanel and the deal code that use it must run after Start.
	/// </summary>
	CommonMethods commonMethods;
	/// <summary>
	/// Full-screen background that parents nearly all in-game images, including the hands, the card
	/// backs and the table cards. DestroyAllGameObjectsOnGameEnd removes it together with the rest
	/// of the screen.
	/// </summary>
	GameObject panelObject;
	/// <summary>
	/// Semi-transparent full-screen layer that is switched on behind the bid, exit and score popups
	/// and off again when they close.
	/// </summary>
	GameObject panelObjectForPopupBkg;
	/// <summary>
	/// Holder for the popups themselves. It is created after the dim layer under the same parent,
	/// and the bid, exit, game-over and score popups are built as its children.
	/// </summary>
	GameObject panelObjectForPopup;
	/// <summary>
	/// True while the deal, the bid or a card flight is under way. OnExitClicked, OnSoundOnClicked,
	/// OnSoundOffClicked and OnScoreClicked ignore clicks while it is set. startANewGame sets it,
	/// and it is cleared by the bid Ok and whenever a played card has landed.
	/// </summary>
	bool isMovementOn;
	/// <summary>
	/// Set when the bid popup opens and cleared by OnBidButtonOk. It blocks the same top buttons as
	/// isMovementOn.
	/// </summary>
	bool isPopupVisible;
	/// <summary>
	/// Deal-animation flag. StartAnimation sets it, and it is cleared once 28 card backs have been
	/// sent out.
	/// </summary>
	bool isCardDistributionOn;
	/// <summary>
	/// Seconds gathered since the last deal step; it returns to 0 after each step.
	/// </summary>
	float timerCardDistribution;
	/// <summary>
	/// timesCardDistribution counts the stages of the current back's flight, 1 to 3, and goes back
	/// to 0 after the third stage so the next back starts at stage 1.
	/// </summary>
	int timesCardDistribution, deltaXCardDistribution, deltaYCardDistribution, deltaMaxCardDistribution;
	/// <summary>
	/// directionOfCardDistribution chooses which of four paths the current back follows and rotates
	/// 1, 2, 3, 4, 1. cardIndexOfCardDistribution is the allCardsBack entry being moved. The path
	/// branches also require fromLocationOfCardDistribution to be 4, the value startANewGame
	/// assigns.
	/// </summary>
	int whichPlayerToStartCardDistribution, directionOfCardDistribution, fromLocationOfCardDistribution, cardIndexOfCardDistribution, deltaSendCardDistributionToCenter;
	/// <summary>
	/// Flag and timer for sliding the 13 face-up cards of player 1 from x = 42 out to their fanned
	/// x positions.
	/// </summary>
	bool isShowUser1CardsOn;
	float timerShowUser1Cards;
	/// <summary>
	/// Flag for the grow-in animation of the bid popup. It is started when the hand has finished
	/// sliding out.
	/// </summary>
	bool startBidBoxAnimation;
	float timerBidBoxAnimation;
	/// <summary>
	/// Divisor for the popup scale. A value of 10 gives one tenth of full size; it drops by one per
	/// step until scale 1, and is then set back to 10 for the next use.
	/// </summary>
	int scaleFactorBidBoxAnimation;
	/// <summary>
	/// Raise animation for the cards player 1 may play. The counter starts at 1 and the stage ends
	/// when it reaches 15, which is 14 steps of one unit each.
	/// </summary>
	bool movePlayableCardsUp;
	float timerMovePlayableCardsUp;
	int countFactorMovePlayableCardsUp;
	/// <summary>
	/// Lowers the same cards by the same 14 units after player 1's card has landed, and clears the
	/// movable flags at the end.
	/// </summary>
	bool movePlayableCardsDown;
	float timerMovePlayableCardsDown;
	int countFactorMovePlayableCardsDown;
	/// <summary>
	/// Flight of player 1's played card to the table. The part-movement counter runs from 1 to 10,
	/// one position per step, and the card counts as landed when the counter reaches 11.
	/// </summary>
	bool movePlayer1PlayedCardOnTable;
	int player1CardSelectedPartMovement;
	float timerMovePlayer1PlayedCardOnTable;
	/// <summary>
	/// The flights for players 2 to 4 use the same scheme. Their counters are floats that are
	/// multiplied into that player's per-step delta vector.
	/// </summary>
	bool movePlayer2PlayedCardOnTable;
	float player2CardSelectedPartMovement;
	float timerMovePlayer2PlayedCardOnTable;
	bool movePlayer3PlayedCardOnTable;
	float player3CardSelectedPartMovement;
	float timerMovePlayer3PlayedCardOnTable;
	bool movePlayer4PlayedCardOnTable;
	float player4CardSelectedPartMovement;
	float timerMovePlayer4PlayedCardOnTable;
	/// <summary>
	/// At most one of these is set at a time, chosen by the trick winner. They share
	/// timerMoveTableCardTowardsWinner and moveTableCardTowardsWinnerPartMovement, which runs from
	/// 1 to 10 in the same way as the card flights.
	/// </summary>
	bool moveTableCardTowardsPlayer1,moveTableCardTowardsPlayer2,moveTableCardTowardsPlayer3,moveTableCardTowardsPlayer4;
	float timerMoveTableCardTowardsWinner;
	float moveTableCardTowardsWinnerPartMovement;
	/// <summary>
	/// Card names indexed by card id: 0–12 are spades 2 to ace, 13–25 hearts, 26–38 clubs and 39–51
	/// diamonds. So a card's suit is id / 13 + 1, and a higher id within a suit is a higher rank.
	/// Each name is appended to "Card/" to name the card's image.
	/// </summary>
	string[] allCards;
	/// <summary>
	/// Suit of the card that led the current trick, 1 to 4 as returned by findSuiteFromCardId, or
	/// -1 before the first lead. Player1CardClicked sets it when the human leads, and
	/// whichCardToPlay sets it when a computer leads. The card choice, the playable-card filter and
	/// the winner comparison all read it.
	/// </summary>
	int suiteId;
	/// <summary>
	/// Player 1's bid, 1 to 8 from the bid buttons. It defaults to 1 if Ok is pressed before any
	/// number.
	/// </summary>
	int bidNumber;
	/// <summary>
	/// 52 face-down images used for the deal animation. All of them are hidden when player 1's hand
	/// is revealed.
	/// </summary>
	GameObject[] allCardsBack;
	/// <summary>
	/// Table images by trick position. chance1Card holds the first card played in the trick and
	/// chance4Card the fourth, whoever played them.
	/// </summary>
	GameObject chance1Card,chance2Card,chance3Card,chance4Card;
	/// <summary>
	/// chanceNo is the trick position the next card will take, 1 to 4, and becomes 5 once the trick
	/// is complete. chanceNCardId holds the ids already on the table for the computer's choice,
	/// with -1 meaning empty. chanceNX/YLocation hold where each table card came to rest, which is
	/// the starting point of the later sweep to the winner.
	/// </summary>
	int chanceNo, chance1CardId, chance2CardId, chance3CardId, chance1XLocation, chance1YLocation, chance2XLocation, chance2YLocation, chance3XLocation, chance3YLocation, chance4XLocation, chance4YLocation;
	/// <summary>
	/// Points the four table cards are swept to when each player wins a trick. They are assigned in
	/// startANewGame.
	/// </summary>
	int player1XLocationFinal,player1YLocationFinal,player2XLocationFinal,player2YLocationFinal,player3XLocationFinal,player3YLocationFinal,player4XLocationFinal,player4YLocationFinal;
	GameObject gamePointTablePopup;
	GameObject exitPopup;
	GameObject makeABidPopup;
	GameObject gameOverPopup;
	GameObject gameOverPopupMsg1;
	GameObject gameOverPopupMsg2;
	GameObject exitButton;
	GameObject scoreButton;
	GameObject soundOnButton;
	GameObject soundOffButton;
	/// <summary>
	/// Marker image moved over the chosen bid button. It appears at the end of the popup animation
	/// and is hidden again by the bid Ok.
	/// </summary>
	GameObject selectBidNumber;
	private string isSoundOn;
	/// <summary>
	/// isGameOver marks that the current round's hand is finished. isGameOverFinal marks that the
	/// round numbered 4, the fifth, has ended, and it switches the score popup into ranking mode.
	/// </summary>
	bool isGameOver;
	bool isGameOverFinal;




//==============================================================================Player1==================================================================================
	GameObject[] player1CardSet;
	/// <summary>
	/// Clickable copies of player1CardSet at the same positions. A card shows either its image or
	/// its button, and the button is switched on only while the card is raised as playable.
	/// </summary>
	GameObject[] player1CardSetAsButton;
	/// <summary>
	/// Card ids of the hand, sorted ascending after the deal, so spades come first and ranks rise
	/// within each suit.
	/// </summary>
	int[] player1CardSetId;
	/// <summary>
	/// Card names, kept in step with player1CardSetId through every swap of the sort.
	/// </summary>
	string[] player1CardSetName;
	/// <summary>
	/// True while the card is still held. For player 1 it is cleared on click; for all four hands
	/// it is cleared at the end of each trick.
	/// </summary>
	bool[] player1CardSetVisible;
	/// <summary>
	/// Cards allowed this turn: those of the led suit when any are held, otherwise the whole
	/// remaining hand. The raise and lower loops also require the card to be visible.
	/// </summary>
	bool[] player1CardSetMovable;
	/// <summary>
	/// Current x of each card during the slide-out. All cards start at 42.
	/// </summary>
	int[] player1CardSetXLocation;
	/// <summary>
	/// Target positions: x = -270 + 52·i fans the cards from -270 to 354, all at y = -150. The Y
	/// entry also carries the 14-unit raise, and once a card is played both entries are moved to
	/// the table spot where it landed.
	/// </summary>
	int[] player1CardSetXLocationProjection;
	int[] player1CardSetYLocationProjection;
	int player1NoOfCardsRemaining;
	bool player1IsTurn;
	GameObject player1CardSelected;
	float player1CardSelectedDeltaX;
	float player1CardSelectedDeltaY;
	/// <summary>
	/// Index of the card player 1 played in the current trick, or -1 between tricks.
	/// </summary>
	int player1CardSelectedIndex;
	GameObject player1Coins;
	GameObject player1GamePoints;
	GameObject player1Arrow;
	/// <summary>
	/// Player 1's position in the current trick, 1 to 4. It tells which table image belongs to
	/// player 1 when player 1 wins.
	/// </summary>
	int player1ChanceNo;
	/// <summary>
	/// Avatar image: the guest face, or the downloaded profile picture that replaces it.
	/// </summary>
	GameObject userFace;
	/// <summary>
	/// Shown name: "You", or the stored user name cut down to 29 characters when it is longer than
	/// 30.
	/// </summary>
	string userNameStr;


//==============================================================================Player2==================================================================================
	GameObject[] player2CardSet;
	int[] player2CardSetId;
	string[] player2CardSetName;
	bool[] player2CardSetVisible;
	/// <summary>
	/// Start point of a played card. Every card starts at (400,35), and the landed card's entries
	/// then become its table spot.
	/// </summary>
	int[] player2CardSetXLocationProjection;
	int[] player2CardSetYLocationProjection;
	int player2NoOfCardsRemaining;
	bool player2IsTurn;
	/// <summary>
	/// Per-step offsets subtracted ten times during a flight. A step of 34 on x moves a card from x
	/// = 400 to x = 60.
	/// </summary>
	float player2CardSelectedDeltaX;
	float player2CardSelectedDeltaY;
	/// <summary>
	/// Index chosen by whichCardToPlay for the current trick, or -1 between tricks.
	/// </summary>
	int player2CardSelectedIndex;
	GameObject player2Coins;
	GameObject player2GamePoints;
	/// <summary>
	/// Player 2's position in the current trick, 1 to 4.
	/// </summary>
	int player2ChanceNo;

//==============================================================================Player3==================================================================================
	GameObject[] player3CardSet;
	int[] player3CardSetId;
	int player3NoOfCardsRemaining;
	bool player3IsTurn;
	int player3CardSelectedIndex;
	GameObject player3Coins;
	GameObject player3GamePoints;
	string[] player3CardSetName;
	bool[] player3CardSetVisible;
	int[] player3CardSetXLocationProjection;
	int[] player3CardSetYLocationProjection;
	float player3CardSelectedDeltaX;
	float player3CardSelectedDeltaY;
	/// <summary>
	/// Player 3's position in the current trick.
	/// </summary>
	int player3ChanceNo;

//==============================================================================Player4==================================================================================
	GameObject[] player4CardSet;
	int[] player4CardSetId;
	int player4NoOfCardsRemaining;
	bool player4IsTurn;
	int player4CardSelectedIndex;
	GameObject player4Coins;
	GameObject player4GamePoints;
	string[] player4CardSetName;
	bool[] player4CardSetVisible;
	int[] player4CardSetXLocationProjection;
	int[] player4CardSetYLocationProjection;
	float player4CardSelectedDeltaX;
	float player4CardSelectedDeltaY;
	/// <summary>
	/// Player 4's position in the current trick.
	/// </summary>
	int player4ChanceNo;

//================================================================Table============================================================================================
	GameObject player1ObtainedVsBidGO, player2ObtainedVsBidGO, player3ObtainedVsBidGO, player4ObtainedVsBidGO;

	/// <summary>
	/// Score popup, rebuilt from ScoreBoardDBVsComputer by UpdateScoreScreenPopup and kept hidden
	/// until it is asked for.
	/// </summary>
	GameObject scoreScreenPopup;
	/// <summary>
	/// Per-round tallies and score label objects for this panel, created anew by startANewGame.
	/// </summary>
	ScoreBoard scoreBoard;
	
	/// <summary>
	/// The last GameScreen1 whose Start has run.
	/// </summary>
	public static GameScreen1 Instance
	{
		get;set;
	}
	
	/// <summary>
	/// Registers the singleton and creates the UI factory. Both must exist before
	/// CreateGameScreenPanel is called.
	/// </summary>
	void Start()
	{
		Debug.Log("********** GameScreen1 : Start **********");
		Instance = this;
		commonMethods=new CommonMethods();
	}


	/// <summary>
	/// Advances whichever animation stages have their flags set, once per physics step. The
	/// handovers run deal → reveal → bid popup, then raise → player 1 plays → computers play →
	/// sweep → next lead, some of them through Invoke delays. In FixedUpdate, Time.deltaTime is the
	/// fixed step length, so each timer reaches its threshold after a whole number of steps.
	/// </summary>
	void FixedUpdate()
	{
		//***********************************Start-  Card Distribution****************************************
		if(isCardDistributionOn)
		{
			// The 0.000005 s threshold is smaller than a physics step, so in practice the deal
			// moves on by one stage per call.
			timerCardDistribution+=(Time.deltaTime);
			if(timerCardDistribution>=0.000005)
			{
				// Stages 1 and 2 move the back part of the way, and stage 3 puts it at the end
				// point and then moves on to the next back.
				timesCardDistribution++;
				
				// The five round branches hold identical targets, so a change to the deal path has
				// to be repeated in each of them.
				if(ScoreBoardDBVsComputer.getRoundNumberVsComputer()==0)
				{
					switch(timesCardDistribution)
					{
					// First stage. Direction 1 heads down toward player 1's row, 2 right, 3 up and
					// 4 left; for example, direction 2 places the back at (23,35).
					case 1:
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==1)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-120,-42);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==2)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(23,35);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==3)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-120,102);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==4)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-263,35);
						break;
					// Second stage, further along the same line; direction 2 reaches (226,35).
					case 2:
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==1)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-60,-119);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==2)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(226,35);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==3)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-60,169);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==4)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-346,35);
						break;
					// Final stage, at the edge of the seat's area. Direction 2 ends at (429,35),
					// beyond player 2's card spot at x = 400.
					case 3:
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==1)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(000,-196);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==2)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(429,35);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==3)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(000,236);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==4)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-429,35);
						// Rotates to the next seat, so successive backs go 1, 2, 3, 4, 1 and so
						// on.
						if(directionOfCardDistribution==1)
							directionOfCardDistribution=2;
						else if(directionOfCardDistribution==2)
							directionOfCardDistribution=3;
						else if(directionOfCardDistribution==3)
							directionOfCardDistribution=4;
						else if(directionOfCardDistribution==4)
							directionOfCardDistribution=1;
						// Next back. The stage counter restarts, so the following call begins
						// again at stage 1.
						cardIndexOfCardDistribution++;
						timesCardDistribution=0;
						break;
					}
				}
				else if(ScoreBoardDBVsComputer.getRoundNumberVsComputer()==1)
				{
					// Round 1 uses the same three stages, although in this round
					// CreateGameScreenPanel stacks the backs at (0,-28).
					switch(timesCardDistribution)
					{
					case 1:
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==1)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-120,-42);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==2)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(23,35);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==3)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-120,102);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==4)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-263,35);
						break;
					case 2:
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==1)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-60,-119);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==2)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(226,35);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==3)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-60,169);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==4)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-346,35);
						break;
					case 3:
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==1)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(000,-196);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==2)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(429,35);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==3)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(000,236);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==4)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-429,35);
						if(directionOfCardDistribution==1)
							directionOfCardDistribution=2;
						else if(directionOfCardDistribution==2)
							directionOfCardDistribution=3;
						else if(directionOfCardDistribution==3)
							directionOfCardDistribution=4;
						else if(directionOfCardDistribution==4)
							directionOfCardDistribution=1;
						cardIndexOfCardDistribution++;
						timesCardDistribution=0;
						break;
					}
				}
				else if(ScoreBoardDBVsComputer.getRoundNumberVsComputer()==2)
				{
					// Round 2 uses the same stages; its stack of backs starts at (180,35).
					switch(timesCardDistribution)
					{
					case 1:
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==1)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-120,-42);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==2)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(23,35);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==3)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-120,102);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==4)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-263,35);
						break;
					case 2:
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==1)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-60,-119);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==2)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(226,35);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==3)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-60,169);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==4)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-346,35);
						break;
					case 3:
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==1)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(000,-196);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==2)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(429,35);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==3)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(000,236);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==4)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-429,35);
						if(directionOfCardDistribution==1)
							directionOfCardDistribution=2;
						else if(directionOfCardDistribution==2)
							directionOfCardDistribution=3;
						else if(directionOfCardDistribution==3)
							directionOfCardDistribution=4;
						else if(directionOfCardDistribution==4)
							directionOfCardDistribution=1;
						cardIndexOfCardDistribution++;
						timesCardDistribution=0;
						break;
					}
				}
				else if(ScoreBoardDBVsComputer.getRoundNumberVsComputer()==3)
				{
					// Round 3 uses the same stages; its stack starts at (0,100).
					switch(timesCardDistribution)
					{
					case 1:
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==1)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-120,-42);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==2)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(23,35);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==3)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-120,102);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==4)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-263,35);
						break;
					case 2:
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==1)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-60,-119);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==2)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(226,35);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==3)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-60,169);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==4)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-346,35);
						break;
					case 3:
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==1)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(000,-196);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==2)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(429,35);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==3)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(000,236);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==4)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-429,35);
						if(directionOfCardDistribution==1)
							directionOfCardDistribution=2;
						else if(directionOfCardDistribution==2)
							directionOfCardDistribution=3;
						else if(directionOfCardDistribution==3)
							directionOfCardDistribution=4;
						else if(directionOfCardDistribution==4)
							directionOfCardDistribution=1;
						cardIndexOfCardDistribution++;
						timesCardDistribution=0;
						break;
					}
				}
				else if(ScoreBoardDBVsComputer.getRoundNumberVsComputer()==4)
				{
					// Round 4 uses the same stages; its stack starts at (-180,35), as in round 0.
					switch(timesCardDistribution)
					{
					case 1:
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==1)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-120,-42);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==2)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(23,35);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==3)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-120,102);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==4)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-263,35);
						break;
					case 2:
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==1)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-60,-119);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==2)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(226,35);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==3)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-60,169);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==4)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-346,35);
						break;
					case 3:
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==1)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(000,-196);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==2)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(429,35);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==3)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(000,236);
						if(fromLocationOfCardDistribution==4 && directionOfCardDistribution==4)
							allCardsBack[cardIndexOfCardDistribution].transform.localPosition=new Vector2(-429,35);
						if(directionOfCardDistribution==1)
							directionOfCardDistribution=2;
						else if(directionOfCardDistribution==2)
							directionOfCardDistribution=3;
						else if(directionOfCardDistribution==3)
							directionOfCardDistribution=4;
						else if(directionOfCardDistribution==4)
							directionOfCardDistribution=1;
						cardIndexOfCardDistribution++;
						timesCardDistribution=0;
						break;
					}
				}
				
				// After 28 backs, seven in each direction, the deal stops. The backs still on the
				// stack remain until ShowUser1CardsAnimation hides all 52.
				if(cardIndexOfCardDistribution==28)
				{
					if(BraraTix.Instance.isDebuggerOn)
						Debug.Log("********** GameScreen1 : Update-isCardDistributionOn **********");
					isCardDistributionOn=false;
					// Advances the round number in this panel's ScoreBoard. Trick scores below are
					// filed under this number.
					scoreBoard.setCurrentRoundNumber(scoreBoard.getCurrentRoundNumber()+1);
					
					// Resets the positions so the reveal slide starts from x = 42 for every card
					// and aims at the fan -270 + 52·i.
					cardIndexOfCardDistribution=0;
					int i;
					for (i=0; i<13; i++) 
					{
						player1CardSetVisible[i]=true;
					}
					for (i=0; i<13; i++) 
					{
						player1CardSetMovable[i]=false;
					}
					for (i=0; i<13; i++) 
					{
						player1CardSetXLocation[i]=42;
					}
					for (i=0; i<13; i++) 
					{
						player1CardSetXLocationProjection[i]=-270+(i*52);
						player1CardSetYLocationProjection[i]=-150;
					}
					
					// After a half-second pause the backs are hidden and player 1's face images
					// are shown.
					Invoke("ShowUser1CardsAnimation",0.5f);
				}
				timerCardDistribution=0;
			}
		}
		//***********************************End  -  Card Distribution****************************************
		
		//***********************************Start-  ShowPlayer1Cards   ****************************************
		if(isShowUser1CardsOn)
		{
			timerShowUser1Cards+=(Time.deltaTime);
			// Each step moves every card that has not arrived 13 units toward its target. Every
			// distance 52·i − 312 is a multiple of 13, so the cards stop exactly on target; for
			// example, card 5 goes from 42 to -10 in four steps.
			if(timerShowUser1Cards>=0.0005)
			{
				for (int i=0; i<13; i++) 
				{
					if(player1CardSetXLocationProjection[i]<player1CardSetXLocation[i])
					{
						player1CardSetXLocation[i]=player1CardSetXLocation[i]-13;
					}
					else if(player1CardSetXLocationProjection[i]>player1CardSetXLocation[i])
					{
						player1CardSetXLocation[i]=player1CardSetXLocation[i]+13;
					}
					// The image and the hidden button move together, so the button is already in
					// place when it is switched on.
					player1CardSet[i].transform.localPosition=new Vector2(player1CardSetXLocation[i],player1CardSetYLocationProjection[i]);
					player1CardSetAsButton[i].transform.localPosition=new Vector2(player1CardSetXLocation[i],player1CardSetYLocationProjection[i]);
				}
				
				// Cards 0 and 12 are both 312 units away, the longest distance, so when card 0
				// arrives after 24 steps the whole hand has arrived.
				if(player1CardSetXLocation[0]==player1CardSetXLocationProjection[0])
				{
					if(BraraTix.Instance.isDebuggerOn)
						Debug.Log("********** GameScreen1 : Update-isShowUser1CardsOn **********");
					isShowUser1CardsOn=false;
					// Opens the bid: the dim layer and isPopupVisible block the other buttons
					// until Ok is pressed.
					isPopupVisible=true;
					panelObjectForPopupBkg.SetActive(true);
					startBidBoxAnimation=true;
				}
				timerShowUser1Cards=0;
			}
		}
		//***********************************End  -  ShowPlayer1Cards   ****************************************


		//***********************************Start-  startBidBoxAnimation   ****************************************
		if(startBidBoxAnimation)
		{
			timerBidBoxAnimation+=(Time.deltaTime);
			if(timerBidBoxAnimation>=0.005)
			{
				// The scale runs 1/10, 1/9 … 1/1 over ten steps, so the popup grows to full size.
				makeABidPopup.transform.localScale=new Vector3(1f/(float)scaleFactorBidBoxAnimation, 1f/(float)scaleFactorBidBoxAnimation, 1f/(float)scaleFactorBidBoxAnimation);
				makeABidPopup.SetActive(true);
				scaleFactorBidBoxAnimation--;
				// After the step at scale 1 the factor reaches 0; the selector then appears and
				// the factor is set back to 10.
				if(scaleFactorBidBoxAnimation==0)
				{
					if(BraraTix.Instance.isDebuggerOn)
						Debug.Log("********** GameScreen1 : Update-startBidBoxAnimation **********");
					selectBidNumber.SetActive(true);
					startBidBoxAnimation=false;
					scaleFactorBidBoxAnimation=10;
				}
				timerBidBoxAnimation=0;
			}
		}
		//***********************************End  -  startBidBoxAnimation ****************************************
		
		
		//***********************************Start   - movePlayableCardsUp ****************************************
		if(movePlayableCardsUp)
		{
			timerMovePlayableCardsUp+=(Time.deltaTime);
			if(timerMovePlayableCardsUp>=0.005)
			{
				// Only cards that are still held and allowed this turn rise, by one unit per step.
				for (int i=0; i<13; i++) 
				{
					if(player1CardSetVisible[i] && player1CardSetMovable[i])
					{
						player1CardSetYLocationProjection[i]+=1;
						player1CardSet[i].transform.localPosition=new Vector2(player1CardSetXLocation[i],player1CardSetYLocationProjection[i]);
						player1CardSetAsButton[i].transform.localPosition=new Vector2(player1CardSetXLocation[i],player1CardSetYLocationProjection[i]);
					}
				}
				
				countFactorMovePlayableCardsUp++;
				// The counter starts at 1, so the raise stops after 14 steps with the cards 14
				// units higher.
				if(countFactorMovePlayableCardsUp==15)
				{
					if(BraraTix.Instance.isDebuggerOn)
						Debug.Log("********** GameScreen1 : Update-movePlayableCardsUp **********");
					// Raised playable cards swap from image to button, so only they accept clicks.
					for (int i=0; i<13; i++) 
					{
						if(player1CardSetVisible[i] && player1CardSetMovable[i])
						{
							player1CardSet[i].SetActive(false);
							player1CardSetAsButton[i].SetActive(true);
						}
					}
					
					// Set back to 1 for the next raise; starting from 0 would add a fifteenth
					// step.
					countFactorMovePlayableCardsUp=1;
					movePlayableCardsUp=false;
				}
				timerMovePlayableCardsUp=0;
			}
		}
		//***********************************End   - movePlayableCardsUp ****************************************

		//***********************************Start   - movePlayableCardsDown ****************************************
		if(movePlayableCardsDown)
		{
			timerMovePlayableCardsDown+=(Time.deltaTime);
			if(timerMovePlayableCardsDown>=0.005)
			{
				// Lowers the cards raised for this turn. The played card is already marked not
				// visible, so it is skipped and keeps its table position.
				for (int i=0; i<13; i++) 
				{
					if(player1CardSetVisible[i] && player1CardSetMovable[i])
					{
						player1CardSetYLocationProjection[i]-=1;
						player1CardSet[i].transform.localPosition=new Vector2(player1CardSetXLocation[i],player1CardSetYLocationProjection[i]);
						player1CardSetAsButton[i].transform.localPosition=new Vector2(player1CardSetXLocation[i],player1CardSetYLocationProjection[i]);
					}
				}
				
				countFactorMovePlayableCardsDown++;
				if(countFactorMovePlayableCardsDown==15)
				{
					if(BraraTix.Instance.isDebuggerOn)
						Debug.Log("********** GameScreen1 : Update-movePlayableCardsDown **********");
					for (int i=0; i<13; i++) 
					{
						// Clearing movable here, and not earlier, is what keeps the lowering loop
						// working on the same cards for all 14 of its steps.
						player1CardSetMovable[i]=false;
					}
					
					countFactorMovePlayableCardsDown=1;
					movePlayableCardsDown=false;
				}
				timerMovePlayableCardsDown=0;
			}
		}
		//***********************************End  - movePlayableCardsDown ****************************************
		
		//***********************************Start    -  movePlayer1PlayedCardOnTable     ****************************************
		if(movePlayer1PlayedCardOnTable)
		{
			timerMovePlayer1PlayedCardOnTable+=(Time.deltaTime);
			// Player 1's card flies in ten steps, 0.05 s apart, to position = start − k·delta for
			// k = 1 to 10. Delta is a tenth of the start point (using y − 2 for y), so the card
			// ends near (0,2). A card at x = -270 has delta -27 and moves 27 units right per step.
			if(timerMovePlayer1PlayedCardOnTable>=0.05)
			{
				// The image for this play lives in the table slot of its trick position.
				if(chanceNo==1)
				{
					chance1Card.transform.localPosition=new Vector2(player1CardSetXLocationProjection[player1CardSelectedIndex],
					                                                player1CardSetYLocationProjection[player1CardSelectedIndex])-(player1CardSelectedPartMovement*new Vector2(player1CardSelectedDeltaX,player1CardSelectedDeltaY));
				}
				else if(chanceNo==2)
				{
					chance2Card.transform.localPosition=new Vector2(player1CardSetXLocationProjection[player1CardSelectedIndex],
					                                                player1CardSetYLocationProjection[player1CardSelectedIndex])-(player1CardSelectedPartMovement*new Vector2(player1CardSelectedDeltaX,player1CardSelectedDeltaY));
				}
				else if(chanceNo==3)
				{
					chance3Card.transform.localPosition=new Vector2(player1CardSetXLocationProjection[player1CardSelectedIndex],
					                                                player1CardSetYLocationProjection[player1CardSelectedIndex])-(player1CardSelectedPartMovement*new Vector2(player1CardSelectedDeltaX,player1CardSelectedDeltaY));
				}
				else if(chanceNo==4)
				{
					chance4Card.transform.localPosition=new Vector2(player1CardSetXLocationProjection[player1CardSelectedIndex],
					                                                player1CardSetYLocationProjection[player1CardSelectedIndex])-(player1CardSelectedPartMovement*new Vector2(player1CardSelectedDeltaX,player1CardSelectedDeltaY));
				}
				
				player1CardSelectedPartMovement++;
				// After k = 10 the landing point is written back into the projection arrays and
				// into the chance location, where it becomes the start of the later sweep to the
				// winner.
				if(player1CardSelectedPartMovement==11)
				{
					if(BraraTix.Instance.isDebuggerOn)
						Debug.Log("********** GameScreen1 : Update-movePlayer1PlayedCardOnTable **********");
					// The same ten deltas are applied to the integer projection; the int cast
					// truncates the product toward zero.
					player1CardSetXLocationProjection[player1CardSelectedIndex]=player1CardSetXLocationProjection[player1CardSelectedIndex]-(int)(player1CardSelectedDeltaX*10);
					
					player1CardSetYLocationProjection[player1CardSelectedIndex]=player1CardSetYLocationProjection[player1CardSelectedIndex]-(int)(player1CardSelectedDeltaY*10);
					
					if(chanceNo==1)
					{
						chance1XLocation=player1CardSetXLocationProjection[player1CardSelectedIndex];
						chance1YLocation=player1CardSetYLocationProjection[player1CardSelectedIndex];
					}
					else if(chanceNo==2)
					{
						chance2XLocation=player1CardSetXLocationProjection[player1CardSelectedIndex];
						chance2YLocation=player1CardSetYLocationProjection[player1CardSelectedIndex];
					}
					else if(chanceNo==3)
					{
						chance3XLocation=player1CardSetXLocationProjection[player1CardSelectedIndex];
						chance3YLocation=player1CardSetYLocationProjection[player1CardSelectedIndex];
					}
					else if(chanceNo==4)
					{
						chance4XLocation=player1CardSetXLocationProjection[player1CardSelectedIndex];
						chance4YLocation=player1CardSetYLocationProjection[player1CardSelectedIndex];
					}
					// Landed: the other raised cards are lowered, and the trick order is recorded
					// if player 1 led.
					isMovementOn=false;
					movePlayer1PlayedCardOnTable=false;
					player1CardSelectedPartMovement=1;
					movePlayableCardsDown=true;

					// Trick order is recorded when the leader's card lands. Here player 1 led, so
					// the order is P1, P2, P3, P4.
					if(chanceNo==1)
					{
						player1ChanceNo=1;
						player2ChanceNo=2;
						player3ChanceNo=3;
						player4ChanceNo=4;
					}

					// Passes the turn to player 2. If the trick already holds four cards, the
					// winner is decided after 0.3 s instead.
					chanceNo++;
					if(chanceNo<=4)
					{
						if(chanceNo==1)
						{
							// Player 2 chooses for the position it is taking. The image is created
							// at its hand spot (400,35), and the id is stored so later choices in
							// this trick can see it.
							player2CardSelectedIndex=whichCardToPlay(player2CardSetId,player2CardSetVisible,1,0,0,0,"P2");
							chance1Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player2CardSetName[player2CardSelectedIndex],
							                                           player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex],
							                                           80, 116);
							chance1CardId=player2CardSetId[player2CardSelectedIndex];
						}
						else if(chanceNo==2)
						{
							player2CardSelectedIndex=whichCardToPlay(player2CardSetId,player2CardSetVisible,2,0,0,0,"P2");
							chance2Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player2CardSetName[player2CardSelectedIndex],
							                                           player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex],
							                                           80, 116);
							chance2CardId=player2CardSetId[player2CardSelectedIndex];
						}
						else if(chanceNo==3)
						{
							player2CardSelectedIndex=whichCardToPlay(player2CardSetId,player2CardSetVisible,3,0,0,0,"P2");
							chance3Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player2CardSetName[player2CardSelectedIndex],
							                                           player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex],
							                                           80, 116);
							chance3CardId=player2CardSetId[player2CardSelectedIndex];
						}
						else if(chanceNo==4)
						{
							player2CardSelectedIndex=whichCardToPlay(player2CardSetId,player2CardSetVisible,4,0,0,0,"P2");
							chance4Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player2CardSetName[player2CardSelectedIndex],
							                                           player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex],
							                                           80, 116);
						}
						
						// isMovementOn blocks the top buttons while the computer's card is in
						// flight.
						isMovementOn=true;
						movePlayer2PlayedCardOnTable=true;
					}
					else
					{
						Invoke("decideWinnerAndMoveTableCardsTowardsTheWinner",0.3f);
					}
				}
				timerMovePlayer1PlayedCardOnTable=0;
			}
		}
		//***********************************End   - etc ****************************************
		
		
		//***********************************Start    -  movePlayer2PlayedCardOnTable     ****************************************
		if(movePlayer2PlayedCardOnTable)
		{
			timerMovePlayer2PlayedCardOnTable+=(Time.deltaTime);
			// Player 2's card moves in ten steps of (34,0), from (400,35) to (60,35).
			if(timerMovePlayer2PlayedCardOnTable>=0.05)
			{
				if(chanceNo==1)
				{
					chance1Card.transform.localPosition=new Vector2(player2CardSetXLocationProjection[player2CardSelectedIndex],
					                                                player2CardSetYLocationProjection[player2CardSelectedIndex])-(player2CardSelectedPartMovement*new Vector2(player2CardSelectedDeltaX,player2CardSelectedDeltaY));
				}
				else if(chanceNo==2)
				{
					chance2Card.transform.localPosition=new Vector2(player2CardSetXLocationProjection[player2CardSelectedIndex],
					                                                player2CardSetYLocationProjection[player2CardSelectedIndex])-(player2CardSelectedPartMovement*new Vector2(player2CardSelectedDeltaX,player2CardSelectedDeltaY));
				}
				else if(chanceNo==3)
				{
					chance3Card.transform.localPosition=new Vector2(player2CardSetXLocationProjection[player2CardSelectedIndex],
					                                                player2CardSetYLocationProjection[player2CardSelectedIndex])-(player2CardSelectedPartMovement*new Vector2(player2CardSelectedDeltaX,player2CardSelectedDeltaY));
				}
				else if(chanceNo==4)
				{
					chance4Card.transform.localPosition=new Vector2(player2CardSetXLocationProjection[player2CardSelectedIndex],
					                                                player2CardSetYLocationProjection[player2CardSelectedIndex])-(player2CardSelectedPartMovement*new Vector2(player2CardSelectedDeltaX,player2CardSelectedDeltaY));
				}
				player2CardSelectedPartMovement++;
				if(player2CardSelectedPartMovement==11)
				{
					if(BraraTix.Instance.isDebuggerOn)
						Debug.Log("********** GameScreen1 : Update-movePlayer2PlayedCardOnTable **********");
					// The projection keeps the landing point: with delta (34,0) the x entry drops
					// by 340 and the y entry is unchanged.
					player2CardSetXLocationProjection[player2CardSelectedIndex]=player2CardSetXLocationProjection[player2CardSelectedIndex]-(int)(player2CardSelectedDeltaX*10);
					
					player2CardSetYLocationProjection[player2CardSelectedIndex]=player2CardSetYLocationProjection[player2CardSelectedIndex]-(int)(player2CardSelectedDeltaY*10);
					
					if(chanceNo==1)
					{
						chance1XLocation=player2CardSetXLocationProjection[player2CardSelectedIndex];
						chance1YLocation=player2CardSetYLocationProjection[player2CardSelectedIndex];
					}
					else if(chanceNo==2)
					{
						chance2XLocation=player2CardSetXLocationProjection[player2CardSelectedIndex];
						chance2YLocation=player2CardSetYLocationProjection[player2CardSelectedIndex];
					}
					else if(chanceNo==3)
					{
						chance3XLocation=player2CardSetXLocationProjection[player2CardSelectedIndex];
						chance3YLocation=player2CardSetYLocationProjection[player2CardSelectedIndex];
					}
					else if(chanceNo==4)
					{
						chance4XLocation=player2CardSetXLocationProjection[player2CardSelectedIndex];
						chance4YLocation=player2CardSetYLocationProjection[player2CardSelectedIndex];
					}
					
					isMovementOn=false;
					player2CardSelectedPartMovement=1;
					movePlayer2PlayedCardOnTable=false;

					// Player 2 led, so the order is P2, P3, P4, P1.
					if(chanceNo==1)
					{
						player2ChanceNo=1;
						player3ChanceNo=2;
						player4ChanceNo=3;
						player1ChanceNo=4;
					}

					// Next comes player 3, or the winner decision when this was the fourth card.
					chanceNo++;
					if(chanceNo<=4)
					{
						if(chanceNo==1)
						{
							// Player 3's choice and image are set up in the same way as player 2's
							// above, starting from (0,250).
							player3CardSelectedIndex=whichCardToPlay(player3CardSetId,player3CardSetVisible,1,0,0,0,"P3");
							chance1Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player3CardSetName[player3CardSelectedIndex],
							                                           player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex],
							                                           80, 116);
							chance1CardId=player3CardSetId[player3CardSelectedIndex];
						}
						else if(chanceNo==2)
						{
							player3CardSelectedIndex=whichCardToPlay(player3CardSetId,player3CardSetVisible,2,0,0,0,"P3");
							chance2Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player3CardSetName[player3CardSelectedIndex],
							                                           player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex],
							                                           80, 116);
							chance2CardId=player3CardSetId[player3CardSelectedIndex];
						}
						else if(chanceNo==3)
						{
							player3CardSelectedIndex=whichCardToPlay(player3CardSetId,player3CardSetVisible,3,0,0,0,"P3");
							chance3Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player3CardSetName[player3CardSelectedIndex],
							                                           player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex],
							                                           80, 116);
							chance3CardId=player3CardSetId[player3CardSelectedIndex];
						}
						else if(chanceNo==4)
						{
							player3CardSelectedIndex=whichCardToPlay(player3CardSetId,player3CardSetVisible,4,0,0,0,"P3");
							chance4Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player3CardSetName[player3CardSelectedIndex],
							                                           player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex],
							                                           80, 116);
						}
						isMovementOn=true;
						movePlayer3PlayedCardOnTable=true;
					}
					else
					{
						Invoke("decideWinnerAndMoveTableCardsTowardsTheWinner",0.3f);
					}
				}
				timerMovePlayer2PlayedCardOnTable=0;
			}
		}
		//***********************************End   - etc ****************************************
		

		//***********************************Start    -  movePlayer3PlayedCardOnTable     ****************************************
		if(movePlayer3PlayedCardOnTable)
		{
			timerMovePlayer3PlayedCardOnTable+=(Time.deltaTime);
			// Player 3's card moves down in ten steps of 18.2, from y = 250 to y = 68.
			if(timerMovePlayer3PlayedCardOnTable>=0.05)
			{
				if(chanceNo==1)
				{
					chance1Card.transform.localPosition=new Vector2(player3CardSetXLocationProjection[player3CardSelectedIndex],
					                                                player3CardSetYLocationProjection[player3CardSelectedIndex])-(player3CardSelectedPartMovement*new Vector2(player3CardSelectedDeltaX,player3CardSelectedDeltaY));
				}
				else if(chanceNo==2)
				{
					chance2Card.transform.localPosition=new Vector2(player3CardSetXLocationProjection[player3CardSelectedIndex],
					                                                player3CardSetYLocationProjection[player3CardSelectedIndex])-(player3CardSelectedPartMovement*new Vector2(player3CardSelectedDeltaX,player3CardSelectedDeltaY));
				}
				else if(chanceNo==3)
				{
					chance3Card.transform.localPosition=new Vector2(player3CardSetXLocationProjection[player3CardSelectedIndex],
					                                                player3CardSetYLocationProjection[player3CardSelectedIndex])-(player3CardSelectedPartMovement*new Vector2(player3CardSelectedDeltaX,player3CardSelectedDeltaY));
				}
				else if(chanceNo==4)
				{
					chance4Card.transform.localPosition=new Vector2(player3CardSetXLocationProjection[player3CardSelectedIndex],
					                                                player3CardSetYLocationProjection[player3CardSelectedIndex])-(player3CardSelectedPartMovement*new Vector2(player3CardSelectedDeltaX,player3CardSelectedDeltaY));
				}
				player3CardSelectedPartMovement++;
				if(player3CardSelectedPartMovement==11)
				{
					if(BraraTix.Instance.isDebuggerOn)
						Debug.Log("********** GameScreen1 : Update-movePlayer3PlayedCardOnTable **********");
					// The x entry stays at 0 because player 3's x delta is 0, and the y entry is
					// lowered by the ten steps of 18.2.
					player3CardSetXLocationProjection[player3CardSelectedIndex]=player3CardSetXLocationProjection[player3CardSelectedIndex]-(int)(player3CardSelectedDeltaX*10);
					
					player3CardSetYLocationProjection[player3CardSelectedIndex]=player3CardSetYLocationProjection[player3CardSelectedIndex]-(int)(player3CardSelectedDeltaY*10);
					
					if(chanceNo==1)
					{
						chance1XLocation=player3CardSetXLocationProjection[player3CardSelectedIndex];
						chance1YLocation=player3CardSetYLocationProjection[player3CardSelectedIndex];
					}
					else if(chanceNo==2)
					{
						chance2XLocation=player3CardSetXLocationProjection[player3CardSelectedIndex];
						chance2YLocation=player3CardSetYLocationProjection[player3CardSelectedIndex];
					}
					else if(chanceNo==3)
					{
						chance3XLocation=player3CardSetXLocationProjection[player3CardSelectedIndex];
						chance3YLocation=player3CardSetYLocationProjection[player3CardSelectedIndex];
					}
					else if(chanceNo==4)
					{
						chance4XLocation=player3CardSetXLocationProjection[player3CardSelectedIndex];
						chance4YLocation=player3CardSetYLocationProjection[player3CardSelectedIndex];
					}
					
					isMovementOn=false;
					player3CardSelectedPartMovement=1;
					movePlayer3PlayedCardOnTable=false;

					// Player 3 led, so the order is P3, P4, P1, P2.
					if(chanceNo==1)
					{
						player3ChanceNo=1;
						player4ChanceNo=2;
						player1ChanceNo=3;
						player2ChanceNo=4;
					}

					chanceNo++;
					if(chanceNo<=4)
					{
						if(chanceNo==1)
						{
							player4CardSelectedIndex=whichCardToPlay(player4CardSetId,player4CardSetVisible,1,0,0,0,"P4");
							chance1Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player4CardSetName[player4CardSelectedIndex],
							                                           player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex],
							                                           80, 116);
							chance1CardId=player4CardSetId[player4CardSelectedIndex];
						}
						else if(chanceNo==2)
						{
							player4CardSelectedIndex=whichCardToPlay(player4CardSetId,player4CardSetVisible,2,0,0,0,"P4");
							chance2Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player4CardSetName[player4CardSelectedIndex],
							                                           player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex],
							                                           80, 116);
							chance2CardId=player4CardSetId[player4CardSelectedIndex];
						}
						else if(chanceNo==3)
						{
							player4CardSelectedIndex=whichCardToPlay(player4CardSetId,player4CardSetVisible,3,0,0,0,"P4");
							chance3Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player4CardSetName[player4CardSelectedIndex],
							                                           player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex],
							                                           80, 116);
							chance3CardId=player4CardSetId[player4CardSelectedIndex];
						}
						else if(chanceNo==4)
						{
							player4CardSelectedIndex=whichCardToPlay(player4CardSetId,player4CardSetVisible,4,0,0,0,"P4");
							chance4Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player4CardSetName[player4CardSelectedIndex],
							                                           player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex],
							                                           80, 116);
						}
						isMovementOn=true;
						movePlayer4PlayedCardOnTable=true;
					}
					else
					{
						Invoke("decideWinnerAndMoveTableCardsTowardsTheWinner",0.3f);
					}
				}
				timerMovePlayer3PlayedCardOnTable=0;
			}
		}
		//***********************************End   - etc ****************************************
		

		//***********************************Start    -  movePlayer4PlayedCardOnTable     ****************************************
		if(movePlayer4PlayedCardOnTable)
		{
			timerMovePlayer4PlayedCardOnTable+=(Time.deltaTime);
			// Player 4's card moves in ten steps of (-34,0), from (-400,35) to (-60,35).
			if(timerMovePlayer4PlayedCardOnTable>=0.05)
			{
				if(chanceNo==1)
				{
					chance1Card.transform.localPosition=new Vector2(player4CardSetXLocationProjection[player4CardSelectedIndex],
					                                                player4CardSetYLocationProjection[player4CardSelectedIndex])-(player4CardSelectedPartMovement*new Vector2(player4CardSelectedDeltaX,player4CardSelectedDeltaY));
				}
				else if(chanceNo==2)
				{
					chance2Card.transform.localPosition=new Vector2(player4CardSetXLocationProjection[player4CardSelectedIndex],
					                                                player4CardSetYLocationProjection[player4CardSelectedIndex])-(player4CardSelectedPartMovement*new Vector2(player4CardSelectedDeltaX,player4CardSelectedDeltaY));
				}
				else if(chanceNo==3)
				{
					chance3Card.transform.localPosition=new Vector2(player4CardSetXLocationProjection[player4CardSelectedIndex],
					                                                player4CardSetYLocationProjection[player4CardSelectedIndex])-(player4CardSelectedPartMovement*new Vector2(player4CardSelectedDeltaX,player4CardSelectedDeltaY));
				}
				else if(chanceNo==4)
				{
					chance4Card.transform.localPosition=new Vector2(player4CardSetXLocationProjection[player4CardSelectedIndex],
					                                                player4CardSetYLocationProjection[player4CardSelectedIndex])-(player4CardSelectedPartMovement*new Vector2(player4CardSelectedDeltaX,player4CardSelectedDeltaY));
				}
				player4CardSelectedPartMovement++;
				if(player4CardSelectedPartMovement==11)
				{
					if(BraraTix.Instance.isDebuggerOn)
						Debug.Log("********** GameScreen1 : Update-movePlayer4PlayedCardOnTable **********");
					player4CardSetXLocationProjection[player4CardSelectedIndex]=player4CardSetXLocationProjection[player4CardSelectedIndex]-(int)(player4CardSelectedDeltaX*10);
					
					player4CardSetYLocationProjection[player4CardSelectedIndex]=player4CardSetYLocationProjection[player4CardSelectedIndex]-(int)(player4CardSelectedDeltaY*10);
					
					if(chanceNo==1)
					{
						chance1XLocation=player4CardSetXLocationProjection[player4CardSelectedIndex];
						chance1YLocation=player4CardSetYLocationProjection[player4CardSelectedIndex];
					}
					else if(chanceNo==2)
					{
						chance2XLocation=player4CardSetXLocationProjection[player4CardSelectedIndex];
						chance2YLocation=player4CardSetYLocationProjection[player4CardSelectedIndex];
					}
					else if(chanceNo==3)
					{
						chance3XLocation=player4CardSetXLocationProjection[player4CardSelectedIndex];
						chance3YLocation=player4CardSetYLocationProjection[player4CardSelectedIndex];
					}
					else if(chanceNo==4)
					{
						chance4XLocation=player4CardSetXLocationProjection[player4CardSelectedIndex];
						chance4YLocation=player4CardSetYLocationProjection[player4CardSelectedIndex];
					}
					
					isMovementOn=false;
					player4CardSelectedPartMovement=1;
					movePlayer4PlayedCardOnTable=false;

					// Player 4 led, so the order is P4, P1, P2, P3.
					if(chanceNo==1)
					{
						player4ChanceNo=1;
						player1ChanceNo=2;
						player2ChanceNo=3;
						player3ChanceNo=4;
					}

					chanceNo++;
					// Player 1 is next. The held cards of the led suit are marked playable, or the
					// whole hand when none are held, and then raised.
					if(chanceNo<=4)
					{
						// Records whether any card of the led suit was found.
						bool movable=false;
						for (int i =0; i<13; i++) 
						{
							player1CardSetMovable[i]=false;
							if(suiteId == 1)
							{
								// Spades are ids 0–12, and each following suit is the next block
								// of 13 ids.
								if(player1CardSetId[i]>=0 && player1CardSetId[i]<13 && player1CardSetVisible[i])
								{
									player1CardSetMovable[i]=true;
									movable=true;
								}
							}
							else if(suiteId == 2)
							{
								if(player1CardSetId[i]>=13 && player1CardSetId[i]<26 && player1CardSetVisible[i])
								{
									player1CardSetMovable[i]=true;
									movable=true;
								}
							}
							else if(suiteId == 3)
							{
								if(player1CardSetId[i]>=26 && player1CardSetId[i]<39 && player1CardSetVisible[i])
								{
									player1CardSetMovable[i]=true;
									movable=true;
								}
							}
							else if(suiteId == 4)
							{
								if(player1CardSetId[i]>=39 && player1CardSetId[i]<52 && player1CardSetVisible[i])
								{
									player1CardSetMovable[i]=true;
									movable=true;
								}
							}
						}
						// No card of the led suit: every slot is marked movable, and the visible
						// check in the raise loop keeps cards already played from rising.
						if(!movable)
						{
							for (int i =0; i<13; i++) 
							{
								player1CardSetMovable[i]=true;
							}
						}
						
						movePlayableCardsUp=true;
					}
					else
					{
						Invoke("decideWinnerAndMoveTableCardsTowardsTheWinner",0.3f);
					}
				}
				timerMovePlayer4PlayedCardOnTable=0;
			}
		}
		//***********************************End   - etc ****************************************
		

		//***********************************Start - moveTableCardTowardsPlayer1   ****************************************
		if(moveTableCardTowardsPlayer1)
		{
			// Each table card moves from its landing point toward the winner's point in ten steps,
			// 0.1 s apart.
			timerMoveTableCardTowardsWinner+=(Time.deltaTime);
			if(timerMoveTableCardTowardsWinner>=.1)
			{
				// The step is (start − target) / 10 in integer division, so the end point can be a
				// few units off the target. For example, a card at (60,35) heading for (0,-200)
				// steps by (6,23) and ends at (0,-195).
				chance1Card.transform.localPosition=new Vector2(chance1XLocation,chance1YLocation)-(moveTableCardTowardsWinnerPartMovement*
			                                                                                    new Vector2((chance1XLocation-player1XLocationFinal)/10,(chance1YLocation-player1YLocationFinal)/10));
				chance2Card.transform.localPosition=new Vector2(chance2XLocation,chance2YLocation)-(moveTableCardTowardsWinnerPartMovement*
			                                                                                    new Vector2((chance2XLocation-player1XLocationFinal)/10,(chance2YLocation-player1YLocationFinal)/10));
				chance3Card.transform.localPosition=new Vector2(chance3XLocation,chance3YLocation)-(moveTableCardTowardsWinnerPartMovement*
			                                                                                    new Vector2((chance3XLocation-player1XLocationFinal)/10,(chance3YLocation-player1YLocationFinal)/10));
				chance4Card.transform.localPosition=new Vector2(chance4XLocation,chance4YLocation)-(moveTableCardTowardsWinnerPartMovement*
			                                                                                    new Vector2((chance4XLocation-player1XLocationFinal)/10,(chance4YLocation-player1YLocationFinal)/10));
				
				moveTableCardTowardsWinnerPartMovement+=1;
				// After the tenth step the trick is scored for player 1, both in the static store
				// and in this panel's ScoreBoard under the current round.
				if(moveTableCardTowardsWinnerPartMovement==11)
				{
					if(BraraTix.Instance.isDebuggerOn)
						Debug.Log("********** GameScreen1 : Update-moveTableCardTowardsPlayer1 **********");
					// The static tally is what the "obtained/bid" labels and the end-of-round
					// scoring read.
					ScoreBoardDBVsComputer.setPlayer1ObtainedVsComputer(ScoreBoardDBVsComputer.getPlayer1ObtainedVsComputer()+1);

					scoreBoard.setPlayerObtained(scoreBoard.getCurrentRoundNumber(),1,
					                             scoreBoard.getPlayerObtained(scoreBoard.getCurrentRoundNumber(),1)+1);

					updateScoreOnGameScreen();

					// The four table images are removed here, so chance1Card to chance4Card must
					// be created anew for the next trick.
					Destroy(chance1Card);
					Destroy(chance2Card);
					Destroy(chance3Card);
					Destroy(chance4Card);
					moveTableCardTowardsWinnerPartMovement=1;
					moveTableCardTowardsPlayer1=false;
					// Marks each played card as gone; for player 1 this repeats the flag already
					// set on click.
					player1CardSetVisible[player1CardSelectedIndex]=false;
					player2CardSetVisible[player2CardSelectedIndex]=false;
					player3CardSetVisible[player3CardSelectedIndex]=false;
					player4CardSetVisible[player4CardSelectedIndex]=false;
					
					// The round ends when no hand has a visible card left.
					if(checkGameOverCondition())
					{
						OnGameOver();
					}
					else
					{
						// Player 1 won and leads the next trick. Every remaining card may be
						// played and is raised for clicking; suiteId is set again when a card is
						// clicked.
						chanceNo=1;
						player1CardSelectedIndex=-1;
						player2CardSelectedIndex=-1;
						player3CardSelectedIndex=-1;
						player4CardSelectedIndex=-1;
						
						for (int i =0; i<13; i++) 
						{
							player1CardSetMovable[i]=true;
						}
						movePlayableCardsUp=true;
					}
				}
				timerMoveTableCardTowardsWinner=0;
			}
		}
		//***********************************End - moveTableCardTowardsPlayer1   ****************************************

		//***********************************Start - moveTableCardTowardsPlayer2   ****************************************
		if(moveTableCardTowardsPlayer2)
		{
			// The same sweep, toward player 2's point at (400,60).
			timerMoveTableCardTowardsWinner+=(Time.deltaTime);
			if(timerMoveTableCardTowardsWinner>=.1)
			{
				chance1Card.transform.localPosition=new Vector2(chance1XLocation,chance1YLocation)-(moveTableCardTowardsWinnerPartMovement*
			                                                                                    new Vector2((chance1XLocation-player2XLocationFinal)/10,(chance1YLocation-player2YLocationFinal)/10));
				chance2Card.transform.localPosition=new Vector2(chance2XLocation,chance2YLocation)-(moveTableCardTowardsWinnerPartMovement*
			                                                                                    new Vector2((chance2XLocation-player2XLocationFinal)/10,(chance2YLocation-player2YLocationFinal)/10));
				chance3Card.transform.localPosition=new Vector2(chance3XLocation,chance3YLocation)-(moveTableCardTowardsWinnerPartMovement*
			                                                                                    new Vector2((chance3XLocation-player2XLocationFinal)/10,(chance3YLocation-player2YLocationFinal)/10));
				chance4Card.transform.localPosition=new Vector2(chance4XLocation,chance4YLocation)-(moveTableCardTowardsWinnerPartMovement*
			                                                                                    new Vector2((chance4XLocation-player2XLocationFinal)/10,(chance4YLocation-player2YLocationFinal)/10));
				
				moveTableCardTowardsWinnerPartMovement+=1;
				if(moveTableCardTowardsWinnerPartMovement==11)
				{
					if(BraraTix.Instance.isDebuggerOn)
						Debug.Log("********** GameScreen1 : Update-moveTableCardTowardsPlayer2 **********");
					// Credits the trick to player 2 in both the static store and the panel's
					// ScoreBoard.
					ScoreBoardDBVsComputer.setPlayer2ObtainedVsComputer(ScoreBoardDBVsComputer.getPlayer2ObtainedVsComputer()+1);

					scoreBoard.setPlayerObtained(scoreBoard.getCurrentRoundNumber(),2,
					                             scoreBoard.getPlayerObtained(scoreBoard.getCurrentRoundNumber(),2)+1);
					updateScoreOnGameScreen();

					Destroy(chance1Card);
					Destroy(chance2Card);
					Destroy(chance3Card);
					Destroy(chance4Card);
					moveTableCardTowardsWinnerPartMovement=1;
					moveTableCardTowardsPlayer2=false;
					player1CardSetVisible[player1CardSelectedIndex]=false;
					player2CardSetVisible[player2CardSelectedIndex]=false;
					player3CardSetVisible[player3CardSelectedIndex]=false;
					player4CardSetVisible[player4CardSelectedIndex]=false;
					
					if(checkGameOverCondition())
					{
						OnGameOver();
					}
					else
					{
						// Player 2 leads the next trick. Its card is chosen for position 1, which
						// also sets suiteId, and the trick order is recorded when the card lands.
						chanceNo=1;
						player1CardSelectedIndex=-1;
						player2CardSelectedIndex=-1;
						player3CardSelectedIndex=-1;
						player4CardSelectedIndex=-1;
						
						player2CardSelectedIndex=whichCardToPlay(player2CardSetId,player2CardSetVisible,1,0,0,0,"P2");
						chance1Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player2CardSetName[player2CardSelectedIndex],
						                                           player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex],
						                                           80, 116);
						chance1CardId=player2CardSetId[player2CardSelectedIndex];
						
						movePlayer2PlayedCardOnTable=true;
					}
				}
				timerMoveTableCardTowardsWinner=0;
			}
		}
		//***********************************End - moveTableCardTowardsPlayer2   ****************************************

		//***********************************Start - moveTableCardTowardsPlayer3   ****************************************
		if(moveTableCardTowardsPlayer3)
		{
			// The same sweep, toward player 3's point at (0,200).
			timerMoveTableCardTowardsWinner+=(Time.deltaTime);
			if(timerMoveTableCardTowardsWinner>=.1)
			{
				chance1Card.transform.localPosition=new Vector2(chance1XLocation,chance1YLocation)-(moveTableCardTowardsWinnerPartMovement*
			                                                                                    new Vector2((chance1XLocation-player3XLocationFinal)/10,(chance1YLocation-player3YLocationFinal)/10));
				chance2Card.transform.localPosition=new Vector2(chance2XLocation,chance2YLocation)-(moveTableCardTowardsWinnerPartMovement*
			                                                                                    new Vector2((chance2XLocation-player3XLocationFinal)/10,(chance2YLocation-player3YLocationFinal)/10));
				chance3Card.transform.localPosition=new Vector2(chance3XLocation,chance3YLocation)-(moveTableCardTowardsWinnerPartMovement*
			                                                                                    new Vector2((chance3XLocation-player3XLocationFinal)/10,(chance3YLocation-player3YLocationFinal)/10));
				chance4Card.transform.localPosition=new Vector2(chance4XLocation,chance4YLocation)-(moveTableCardTowardsWinnerPartMovement*
			                                                                                    new Vector2((chance4XLocation-player3XLocationFinal)/10,(chance4YLocation-player3YLocationFinal)/10));
				
				moveTableCardTowardsWinnerPartMovement++;
				
				if(moveTableCardTowardsWinnerPartMovement==11)
				{
					if(BraraTix.Instance.isDebuggerOn)
						Debug.Log("********** GameScreen1 : Update-moveTableCardTowardsPlayer3 **********");

					// Credits the trick to player 3.
					ScoreBoardDBVsComputer.setPlayer3ObtainedVsComputer(ScoreBoardDBVsComputer.getPlayer3ObtainedVsComputer()+1);

					scoreBoard.setPlayerObtained(scoreBoard.getCurrentRoundNumber(),3,
					                             scoreBoard.getPlayerObtained(scoreBoard.getCurrentRoundNumber(),3)+1);
					updateScoreOnGameScreen();

					Destroy(chance1Card);
					Destroy(chance2Card);
					Destroy(chance3Card);
					Destroy(chance4Card);
					moveTableCardTowardsWinnerPartMovement=1;
					moveTableCardTowardsPlayer3=false;
					player1CardSetVisible[player1CardSelectedIndex]=false;
					player2CardSetVisible[player2CardSelectedIndex]=false;
					player3CardSetVisible[player3CardSelectedIndex]=false;
					player4CardSetVisible[player4CardSelectedIndex]=false;
					
					if(checkGameOverCondition())
					{
						OnGameOver();
					}
					else
					{
						// Player 3 leads the next trick, starting its flight from (0,250).
						chanceNo=1;
						player1CardSelectedIndex=-1;
						player2CardSelectedIndex=-1;
						player3CardSelectedIndex=-1;
						player4CardSelectedIndex=-1;
						
						player3CardSelectedIndex=whichCardToPlay(player3CardSetId,player3CardSetVisible,1,0,0,0,"P3");
						chance1Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player3CardSetName[player3CardSelectedIndex],
						                                           player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex],
						                                           80, 116);
						chance1CardId=player3CardSetId[player3CardSelectedIndex];
						
						movePlayer3PlayedCardOnTable=true;
					}
				}
				timerMoveTableCardTowardsWinner=0;
			}
		}
		//***********************************End - moveTableCardTowardsPlayer3   ****************************************

		//***********************************Start - moveTableCardTowardsPlayer4   ****************************************
		if(moveTableCardTowardsPlayer4)
		{
			// The same sweep, toward player 4's point at (-400,60).
			timerMoveTableCardTowardsWinner+=(Time.deltaTime);
			if(timerMoveTableCardTowardsWinner>=.1)
			{
				chance1Card.transform.localPosition=new Vector2(chance1XLocation,chance1YLocation)-(moveTableCardTowardsWinnerPartMovement*
			                                                                                    new Vector2((chance1XLocation-player4XLocationFinal)/10,(chance1YLocation-player4YLocationFinal)/10));
				chance2Card.transform.localPosition=new Vector2(chance2XLocation,chance2YLocation)-(moveTableCardTowardsWinnerPartMovement*
			                                                                                    new Vector2((chance2XLocation-player4XLocationFinal)/10,(chance2YLocation-player4YLocationFinal)/10));
				chance3Card.transform.localPosition=new Vector2(chance3XLocation,chance3YLocation)-(moveTableCardTowardsWinnerPartMovement*
			                                                                                    new Vector2((chance3XLocation-player4XLocationFinal)/10,(chance3YLocation-player4YLocationFinal)/10));
				chance4Card.transform.localPosition=new Vector2(chance4XLocation,chance4YLocation)-(moveTableCardTowardsWinnerPartMovement*
			                                                                                    new Vector2((chance4XLocation-player4XLocationFinal)/10,(chance4YLocation-player4YLocationFinal)/10));
				
				moveTableCardTowardsWinnerPartMovement++;
				if(moveTableCardTowardsWinnerPartMovement==11)
				{
					if(BraraTix.Instance.isDebuggerOn)
						Debug.Log("********** GameScreen1 : Update-moveTableCardTowardsPlayer4 **********");

					// Credits the trick to player 4.
					ScoreBoardDBVsComputer.setPlayer4ObtainedVsComputer(ScoreBoardDBVsComputer.getPlayer4ObtainedVsComputer()+1);
					

					scoreBoard.setPlayerObtained(scoreBoard.getCurrentRoundNumber(),4,
					                             scoreBoard.getPlayerObtained(scoreBoard.getCurrentRoundNumber(),4)+1);
					updateScoreOnGameScreen();

					Destroy(chance1Card);
					Destroy(chance2Card);
					Destroy(chance3Card);
					Destroy(chance4Card);
					moveTableCardTowardsWinnerPartMovement=1;
					moveTableCardTowardsPlayer4=false;
					player1CardSetVisible[player1CardSelectedIndex]=false;
					player2CardSetVisible[player2CardSelectedIndex]=false;
					player3CardSetVisible[player3CardSelectedIndex]=false;
					player4CardSetVisible[player4CardSelectedIndex]=false;
					
					if(checkGameOverCondition())
					{
						OnGameOver();
					}
					else
					{
						// Player 4 leads the next trick, starting its flight from (-400,35).
						chanceNo=1;
						player1CardSelectedIndex=-1;
						player2CardSelectedIndex=-1;
						player3CardSelectedIndex=-1;
						player4CardSelectedIndex=-1;
						
						player4CardSelectedIndex=whichCardToPlay(player4CardSetId,player4CardSetVisible,1,0,0,0,"P4");
						chance1Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player4CardSetName[player4CardSelectedIndex],
						                                           player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex],
						                                           80, 116);
						chance1CardId=player4CardSetId[player4CardSelectedIndex];
						
						movePlayer4PlayedCardOnTable=true;
					}
				}
				timerMoveTableCardTowardsWinner=0;
			}
		}
		//***********************************End - moveTableCardTowardsPlayer4   ****************************************
	}
	
	/// <summary>
	/// Builds the game screen for a new round and starts the deal. It returns the background panel
	/// for the caller to manage.
	/// </summary>
	public GameObject CreateGameScreenPanel(Transform parent)
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : CreateGameScreenPanel **********");

		// Resets the state and allocates the hand arrays first, because the deal below writes into
		// them.
		startANewGame();
		// The background must exist before shuffleAndDistributeCards, which parents the card
		// images to it.
		panelObject=commonMethods.CreateImageFullScreen(parent,"background3",100);
		panelObjectForPopupBkg=commonMethods.CreateImageFullScreenWithTransparency(parent,"black_patch",100,0.4f);
		panelObjectForPopupBkg.SetActive(false);
		// Popup holder created with zero size and zero transparency; the popups are built as its
		// children.
		panelObjectForPopup=commonMethods.CreateImageAtLocWithTransparency(parent,"white_patch",0,0,0,0,0);

		commonMethods.setFontName("Calibri");
		// The glow is created before the table image, so the table image is drawn over the glow's
		// centre, as later UI siblings draw on top.
		getRectGlow("GS_Table_Shade",0,35,550,250,4);
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Table",0,35,550,250);
		commonMethods.CreateImageAtLocWithTransparency(panelObject.transform,"GS_Table_Shade",0,35,535,243,0.2f);

		// Deals here, so the card images come after the table but before the bars, frames and
		// popups.
		shuffleAndDistributeCards();

		getRectGlow("orange_patch",0,226,825,15,4);
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Horiz_Bar",0,226,820,10);

		getRectGlow("orange_patch",0,-194,825,15,4);
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Horiz_Bar",0,-194,820,10);

		getRectGlow("orange_patch",-401,0,15,475,4);
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Vert_Bar",-401,0,10,470);

		getRectGlow("orange_patch",401,0,15,475,4);
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Vert_Bar",401,0,10,470);

		// Frame for the top seat, player 3: photo base, score base and id badge. Its
		// "obtained/bid" label is placed at (65,205).
		getRectGlow("orange_patch",0,206,75,105,4);
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Photo_Base",0,206,70,100);

		getRectGlow("orange_patch",65,204,75,40,4);
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Score_Base",65,204,70,35);
		commonMethods.CreateImageAtLoc(panelObject.transform,"orange_patch",64,205,70,35);

		commonMethods.CreateImageAtLoc(panelObject.transform,"orange_patch",0,206,68,98);
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Photo_Front",0,191,62,62);
		commonMethods.CreateImageAtLoc(panelObject.transform,"computer_player",0,191,55,55);
		
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Score_Front",65,206,62,32);

		getRectGlow("orange_patch",-51,206,40,40,4);
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Score_Base",-51,206,35,35);
		commonMethods.CreateImageAtLoc(panelObject.transform,"orange_patch",-50,207,35,35);
		
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Player3Id_Front",-49,207,30,30);


		// Frame for player 1 at the bottom left. The photo spot at (-355,-160) is where userFace
		// goes.
		getRectGlow("orange_patch",-355,-176,75,105,4);
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Photo_Base",-355,-176,70,100);
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Photo_Front",-355,-161,62,62);




		// A stored login flag of "Y" starts the profile picture download. Anything else, including
		// a missing key, which PlayerPrefs reads as an empty string, shows the guest face.
		if(PlayerPrefs.GetString("is_facebook_logged_in")=="Y")
		{
			StartCoroutine(WWW_callFacebookUserProfilePhoto(PlayerPrefs.GetString("facebook_user_id")));
			// Names longer than 30 characters are cut to their first 29; a name of exactly 30
			// characters is kept whole.
			if(PlayerPrefs.GetString("facebook_user_name").Length>30)
				userNameStr=PlayerPrefs.GetString("facebook_user_name").Substring(0,29);
			else
				userNameStr=PlayerPrefs.GetString("facebook_user_name");
		}
		else
		{
			userNameStr="You";
			userFace=commonMethods.CreateImageAtLoc(panelObject.transform,"guest_face",-355,-160,55,55);
		}
		getRectGlow("orange_patch",-355,-109,75,40,4);
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Score_Base",-355,-109,70,35);
		commonMethods.CreateImageAtLoc(panelObject.transform,"orange_patch",-355,-112,69,34);

		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Score_Front",-355,-111,62,32);

		getRectGlow("orange_patch",-303,-173,40,40,4);
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Score_Base",-303,-173,35,35);
		commonMethods.CreateImageAtLoc(panelObject.transform,"orange_patch",-304,-174,35,35);
		
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Player1Id_Front",-305,-175,30,30);


		// Frame for player 2 on the right; its score label sits at (365,96).
		getRectGlow("orange_patch",377,46,105,75,4);
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Photo_Base",380,46,100,70);
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Photo_Front",365,46,62,62);
		commonMethods.CreateImageAtLoc(panelObject.transform,"computer_player",365,46,55,55);
		
		getRectGlow("orange_patch",365,99,75,40,4);
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Score_Base",365,99,70,35);
		commonMethods.CreateImageAtLoc(panelObject.transform,"orange_patch",366,96,69,34);

		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Score_Front",365,96,62,32);

		getRectGlow("orange_patch",379,133,40,40,4);
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Score_Base",379,133,35,35);
		commonMethods.CreateImageAtLoc(panelObject.transform,"orange_patch",380,132,35,35);

		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Player2Id_Front",381,131,30,30);


		// Frame for player 4 on the left; its score label sits at (-365,96).
		getRectGlow("orange_patch",-377,46,105,75,4);
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Photo_Base",-380,46,100,70);
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Photo_Front",-365,46,62,62);
		commonMethods.CreateImageAtLoc(panelObject.transform,"computer_player",-365,46,55,55);

		getRectGlow("orange_patch",-365,99,75,40,4);
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Score_Base",-365,99,70,35);
		commonMethods.CreateImageAtLoc(panelObject.transform,"orange_patch",-366,96,69,34);

		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Score_Front",-365,96,62,32);

		getRectGlow("orange_patch",-379,133,40,40,4);
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Score_Base",-379,133,35,35);
		commonMethods.CreateImageAtLoc(panelObject.transform,"orange_patch",-380,132,35,35);
		
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_Player4Id_Front",-381,131,30,30);

		// The four bars are drawn again in solid orange over their glows.
		commonMethods.CreateImageAtLoc(panelObject.transform,"orange_patch",0,227,820,10);
		commonMethods.CreateImageAtLoc(panelObject.transform,"orange_patch",0,-195,820,10);
		commonMethods.CreateImageAtLoc(panelObject.transform,"orange_patch",-402,0,10,470);
		commonMethods.CreateImageAtLoc(panelObject.transform,"orange_patch",402,0,10,470);
		
		// The exit, sound and score buttons each get a small glow, a front plate and an icon as
		// children, so hiding a button hides all of them.
		exitButton=commonMethods.CreateButtonWithImage(panelObject.transform,"Button1_Base",370,195,40,40,delegate() {OnExitClicked();});
		getRectGlow(exitButton,"orange_patch",0,0,40,40,1);
		commonMethods.CreateImageAtLoc(exitButton.transform,"Button1_Front",0,0,34,34);
		commonMethods.CreateImageAtLoc(exitButton.transform,"exit_white",0,0,25,25);
		
		soundOnButton=commonMethods.CreateButtonWithImage(panelObject.transform,"Button1_Base",320,195,40,40,delegate() {OnSoundOnClicked();});
		getRectGlow(soundOnButton,"orange_patch",0,0,40,40,1);
		commonMethods.CreateImageAtLoc(soundOnButton.transform,"Button1_Front",0,0,34,34);
		commonMethods.CreateImageAtLoc(soundOnButton.transform,"sound_white",0,0,25,25);

		Debug.Log("While Loading IsSoundOn = "+PlayerPrefs.GetString("IsSoundOn"));
		// Both sound buttons share one spot, and only one is shown after the check below.
		soundOnButton.SetActive(false);

		soundOffButton=commonMethods.CreateButtonWithImage(panelObject.transform,"Button1_Base",320,195,40,40,delegate() {OnSoundOffClicked();});
		getRectGlow(soundOffButton,"orange_patch",0,0,40,40,1);
		commonMethods.CreateImageAtLoc(soundOffButton.transform,"Button1_Front",0,0,34,34);
		commonMethods.CreateImageAtLoc(soundOffButton.transform,"sound_off_white",0,0,25,25);
		soundOffButton.SetActive(false);

		// An empty IsSoundOn, as on a first run, counts as sound on.
		if(PlayerPrefs.GetString("IsSoundOn") == "Yes" || PlayerPrefs.GetString("IsSoundOn") == string.Empty)
		{
			soundOnButton.SetActive(true);
			soundOffButton.SetActive(false);
		}
		else
		{
			soundOnButton.SetActive(false);
			soundOffButton.SetActive(true);
		}

		getRectGlow("orange_patch",-370,195,45,45,4);
		scoreButton=commonMethods.CreateButtonWithImage(panelObject.transform,"Button1_Base",-370,195,40,40,delegate() {OnScoreClicked();});
		getRectGlow(scoreButton,"orange_patch",0,0,45,45,4);
		commonMethods.CreateImageAtLoc(scoreButton.transform,"Button1_Front",0,0,34,34);
		commonMethods.CreateImageAtLoc(scoreButton.transform,"score_white",0,0,23,23);
		
		commonMethods.CreateImageAtLoc(panelObject.transform,"GS_AdBar",0,-210,820,34);

		// From the second round on, the seat labels also show each player's total to one decimal:
		// player 2 is East, 3 North and 4 West.
		if(ScoreBoardDBVsComputer.getRoundNumberVsComputer()==0)
		{
			commonMethods.CreateTextLeftSide(panelObject.transform,-340,-75,0,0,userNameStr,22,"black");
			commonMethods.CreateTextLeftSide(panelObject.transform,-305,130,0,0,"West",22,"black");
			commonMethods.CreateTextRightSide(panelObject.transform,-125,205,0,0,"North",22,"black");
			commonMethods.CreateTextRightSide(panelObject.transform,305,130,0,0,"East",22,"black");
		}
		else
		{
			commonMethods.CreateTextLeftSide(panelObject.transform,-340,-75,0,0,userNameStr+" ("+ScoreBoardDBVsComputer.getPlayer1TotalPointsVsComputer().ToString("0.0")+")",22,"black");
			commonMethods.CreateTextLeftSide(panelObject.transform,-305,130,0,0,"West ("+ScoreBoardDBVsComputer.getPlayer4TotalPointsVsComputer().ToString("0.0")+")",22,"black");
			commonMethods.CreateTextRightSide(panelObject.transform,-125,205,0,0,"North ("+ScoreBoardDBVsComputer.getPlayer3TotalPointsVsComputer().ToString("0.0")+")",22,"black");
			commonMethods.CreateTextRightSide(panelObject.transform,305,130,0,0,"East ("+ScoreBoardDBVsComputer.getPlayer2TotalPointsVsComputer().ToString("0.0")+")",22,"black");
		}

		// All 52 backs start stacked and rotated by 90 at a spot that depends on the round:
		// (-180,35) in rounds 0 and 4, (0,-28) in round 1, (180,35) in round 2 and (0,100) in
		// round 3.
		if(ScoreBoardDBVsComputer.getRoundNumberVsComputer()==0)
		{
			for (int i=0; i<52; i++) 
			{
				allCardsBack[i]=commonMethods.CreateImageAtLocWithRotation(panelObject.transform,"Card/Back",-180,35,80,116,90);
				allCardsBack[i].SetActive(true);
			}
		}
		else if(ScoreBoardDBVsComputer.getRoundNumberVsComputer()==1)
		{
			for (int i=0; i<52; i++) 
			{
				allCardsBack[i]=commonMethods.CreateImageAtLocWithRotation(panelObject.transform,"Card/Back",0,-28,80,116,90);
				allCardsBack[i].SetActive(true);
			}
		}
		else if(ScoreBoardDBVsComputer.getRoundNumberVsComputer()==2)
		{
			for (int i=0; i<52; i++) 
			{
				allCardsBack[i]=commonMethods.CreateImageAtLocWithRotation(panelObject.transform,"Card/Back",180,35,80,116,90);
				allCardsBack[i].SetActive(true);
			}
		}
		else if(ScoreBoardDBVsComputer.getRoundNumberVsComputer()==3)
		{
			for (int i=0; i<52; i++) 
			{
				allCardsBack[i]=commonMethods.CreateImageAtLocWithRotation(panelObject.transform,"Card/Back",0,100,80,116,90);
				allCardsBack[i].SetActive(true);
			}
		}
		else if(ScoreBoardDBVsComputer.getRoundNumberVsComputer()==4)
		{
			for (int i=0; i<52; i++) 
			{
				allCardsBack[i]=commonMethods.CreateImageAtLocWithRotation(panelObject.transform,"Card/Back",-180,35,80,116,90);
				allCardsBack[i].SetActive(true);
			}
		}

		// Builds the score popup now, hidden, so the score button works before the first round
		// ends.
		UpdateScoreScreenPopup();

		// The bid popup is created hidden and grows in through the startBidBoxAnimation stage.
		makeABidPopup=commonMethods.CreateImageAtLocWithRotation(panelObjectForPopup.transform,"popup1",0,45,450,225,180);
		commonMethods.CreateImageAtLoc(makeABidPopup.transform,"popup1",0,0,440,215);
		// Two copies of the heading, one unit apart, give a yellow edge behind the black text.
		commonMethods.CreateText(makeABidPopup.transform,1f,-84,0,0,"Make a Bid",35,"yellow");
		commonMethods.CreateText(makeABidPopup.transform,0f,-85,0,0,"Make a Bid",35,"black");
		makeABidPopup.SetActive(false);

		// Exit confirmation: Ok destroys the screen through OnExitOk, and Cancel only closes the
		// popup.
		exitPopup=commonMethods.CreateImageAtLocWithRotation(panelObjectForPopup.transform,"popup1",0,35,450,225,180);
		commonMethods.CreateImageAtLoc(exitPopup.transform,"popup1",0,0,440,215);
		commonMethods.CreateText(exitPopup.transform,0,-65,0,0,"Are you sure,",30,"black");
		commonMethods.CreateText(exitPopup.transform,0,-10,0,0,"You want to close this game?",30,"black");
		commonMethods.CreateButton(exitPopup.transform,70,70,120,40,"Cancel",25,delegate() {OnExitCancel();});
		commonMethods.CreateButton(exitPopup.transform,-70,70,120,40,"Ok",25,delegate() {OnExitOk();});
		exitPopup.SetActive(false);

		gameOverPopup=commonMethods.CreateImageAtLocWithRotation(panelObjectForPopup.transform,"popup1",0,35,450,225,180);
		commonMethods.CreateImageAtLoc(gameOverPopup.transform,"popup1",0,0,440,215);
		commonMethods.CreateImageAtLoc(gameOverPopup.transform,"game_over",0,-70,303,57);
		// The message objects are kept in fields so DestroyAllGameObjectsOnGameEnd can remove
		// them.
		gameOverPopupMsg1=commonMethods.CreateText(gameOverPopup.transform,0,-20,0,0,"Congratulations !!! Well done",32,"black");
		gameOverPopupMsg2=commonMethods.CreateText(gameOverPopup.transform,0,20,0,0,"You got First Position",32,"black");
		commonMethods.CreateButton(gameOverPopup.transform,90,70,150,40,"Score Board",25,delegate() {OnGameOverScoreBoardClicked();});
		commonMethods.CreateButton(gameOverPopup.transform,-90,70,150,40,"Menu",25,delegate() {OnGameOverMenuClicked();});
		gameOverPopup.SetActive(false);

		// Row offset: buttons 1–4 sit at local y = -40 and buttons 5–8 at y = +30.
		int deltaY=40;

		// The selector spots in OnBidButtonClicked match these offsets mirrored through the popup
		// centre (0,45): bid 1 at local (150,-40) lines up with the selector at (-150,85).
		GameObject bidButton1=commonMethods.CreateButtonWithImage(makeABidPopup.transform,"popup1",150, -deltaY,55,55,delegate() {OnBidButtonClicked(1);});
		getRectGlow(bidButton1,"orange_patch",0,0,55,55,4);
		commonMethods.CreateImageAtLocWithRotation(bidButton1.transform,"popup1",0,0,50,50,180);
		commonMethods.CreateText(bidButton1.transform,1,1,0,0,"1",35,"white");
		commonMethods.CreateText(bidButton1.transform,0,0,0,0,"1",35,"black");

		GameObject bidButton2=commonMethods.CreateButtonWithImage(makeABidPopup.transform,"popup1",50, -deltaY,55,55,delegate() {OnBidButtonClicked(2);});
		getRectGlow(bidButton2,"orange_patch",0,0,55,55,4);
		commonMethods.CreateImageAtLocWithRotation(bidButton2.transform,"popup1",0,0,50,50,180);
		commonMethods.CreateText(bidButton2.transform,1,1,0,0,"2",35,"white");
		commonMethods.CreateText(bidButton2.transform,0,0,0,0,"2",35,"black");

		GameObject bidButton3=commonMethods.CreateButtonWithImage(makeABidPopup.transform,"popup1",-50, -deltaY,55,55,delegate() {OnBidButtonClicked(3);});
		getRectGlow(bidButton3,"orange_patch",0,0,55,55,4);
		commonMethods.CreateImageAtLocWithRotation(bidButton3.transform,"popup1",0,0,50,50,180);
		commonMethods.CreateText(bidButton3.transform,1,1,0,0,"3",35,"white");
		commonMethods.CreateText(bidButton3.transform,0,0,0,0,"3",35,"black");

		GameObject bidButton4=commonMethods.CreateButtonWithImage(makeABidPopup.transform,"popup1",-150, -deltaY,55,55,delegate() {OnBidButtonClicked(4);});
		getRectGlow(bidButton4,"orange_patch",0,0,55,55,4);
		commonMethods.CreateImageAtLocWithRotation(bidButton4.transform,"popup1",0,0,50,50,180);
		commonMethods.CreateText(bidButton4.transform,1,1,0,0,"4",35,"white");
		commonMethods.CreateText(bidButton4.transform,0,0,0,0,"4",35,"black");

		GameObject bidButton5=commonMethods.CreateButtonWithImage(makeABidPopup.transform,"popup1",150, -deltaY+70,55,55,delegate() {OnBidButtonClicked(5);});
		getRectGlow(bidButton5,"orange_patch",0,0,55,55,4);
		commonMethods.CreateImageAtLocWithRotation(bidButton5.transform,"popup1",0,0,50,50,180);
		commonMethods.CreateText(bidButton5.transform,1,1,0,0,"5",35,"white");
		commonMethods.CreateText(bidButton5.transform,0,0,0,0,"5",35,"black");

		GameObject bidButton6=commonMethods.CreateButtonWithImage(makeABidPopup.transform,"popup1",50, -deltaY+70,55,55,delegate() {OnBidButtonClicked(6);});
		getRectGlow(bidButton6,"orange_patch",0,0,55,55,4);
		commonMethods.CreateImageAtLocWithRotation(bidButton6.transform,"popup1",0,0,50,50,180);
		commonMethods.CreateText(bidButton6.transform,1,1,0,0,"6",35,"white");
		commonMethods.CreateText(bidButton6.transform,0,0,0,0,"6",35,"black");

		GameObject bidButton7=commonMethods.CreateButtonWithImage(makeABidPopup.transform,"popup1",-50, -deltaY+70,55,55,delegate() {OnBidButtonClicked(7);});
		getRectGlow(bidButton7,"orange_patch",0,0,55,55,4);
		commonMethods.CreateImageAtLocWithRotation(bidButton7.transform,"popup1",0,0,50,50,180);
		commonMethods.CreateText(bidButton7.transform,1,1,0,0,"7",35,"white");
		commonMethods.CreateText(bidButton7.transform,0,0,0,0,"7",35,"black");

		GameObject bidButton8=commonMethods.CreateButtonWithImage(makeABidPopup.transform,"popup1",-150, -deltaY+70,55,55,delegate() {OnBidButtonClicked(8);});
		getRectGlow(bidButton8,"orange_patch",0,0,55,55,4);
		commonMethods.CreateImageAtLocWithRotation(bidButton8.transform,"popup1",0,0,50,50,180);
		commonMethods.CreateText(bidButton8.transform,1,1,0,0,"8",35,"white");
		commonMethods.CreateText(bidButton8.transform,0,0,0,0,"8",35,"black");

		// Ok confirms whatever bidNumber holds, which is 1 if no number was clicked.
		commonMethods.CreateButton(makeABidPopup.transform,0, -deltaY+125,120,40,"Ok",25,delegate() {OnBidButtonOk();});
		
		// The selector starts over bid 1, matching the default bidNumber.
		selectBidNumber=commonMethods.CreateImageAtLoc(panelObjectForPopup.transform,"select_bid_number",-150,85,70,70);
		selectBidNumber.SetActive(false);
		
		// Strips above and below the play area, created last among the background pieces.
		commonMethods.CreateImageAtLoc(panelObject.transform,"black_patch",0,302,900,150);
		commonMethods.CreateImageAtLocWithRotation(panelObject.transform,"green_patch",0,303,900,150,180);
		commonMethods.CreateImageAtLoc(panelObject.transform,"green_patch",0,-270,900,150);
		
		
		// Sets the deal flag; FixedUpdate takes over from here.
		StartAnimation();
		
		return panelObject;
	}
	
	/// <summary>
	/// Coroutine that downloads the profile picture for the given id. If it loads without error, it
	/// replaces userFace with that picture at (-355,-160).
	/// </summary>
	IEnumerator WWW_callFacebookUserProfilePhoto(string profileId)
	{
		string makeURL="http://graph.facebook.com/"+profileId+"/picture?type=square";
		Debugger.Log("WWW_callFacebookUserProfilePhoto","makeURL - "+makeURL);
		
		WWW www=new WWW(makeURL);
		// Yields while the request is pending. An error ends the wait, and then no image is
		// loaded.
		while (!www.isDone && string.IsNullOrEmpty(www.error)) 
		{
			yield return www;
		}
		if(string.IsNullOrEmpty(www.error)) 
		{
			// LoadImageIntoTexture resizes the texture to the downloaded image, so 55×55 is only
			// its starting size; the on-screen size comes from the 55×55 passed when the image is
			// created.
			Texture2D profilePhotoImage= new Texture2D(55,55);
			www.LoadImageIntoTexture(profilePhotoImage);
			Destroy(userFace);
			userFace=commonMethods.CreateImageAtLocUsingTexture2D(panelObject.transform,profilePhotoImage,-355,-160,55,55);
		}
	}
		
//=======================================================================================================

	private void startANewGame()
	{
		// Resets every flag, counter and array for a fresh round and allocates the hands. It runs
		// before any UI exists, so apart from the new ScoreBoard it creates no objects.
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : startANewGame **********");

		isMovementOn=true;
		isPopupVisible=false;
		bidNumber=1;
		isCardDistributionOn=false;
		deltaXCardDistribution=0;
		deltaYCardDistribution=0;
		// The deal starts with direction 1 from location 4, the origin the deal paths test for.
		whichPlayerToStartCardDistribution=4;
		directionOfCardDistribution=1;
		cardIndexOfCardDistribution=0;
		fromLocationOfCardDistribution=4;
		deltaMaxCardDistribution=230;
		deltaSendCardDistributionToCenter=0;
		timesCardDistribution=0;
		isShowUser1CardsOn=false;
		timerShowUser1Cards=0;
		// Allocated first because the loop further down fills it.
		player1CardSetXLocation=new int[13];
		// Suit detection, ranking, the computer's card choice and the bid estimate all test id
		// ranges, so changing this order changes all of them.
		allCards=new string[52];
		allCards[0]="S2";allCards[1]="S3";allCards[2]="S4";
		allCards[3]="S5";allCards[4]="S6";allCards[5]="S7";allCards[6]="S8";
		allCards[7]="S9";allCards[8]="S10";allCards[9]="SJ";
		allCards[10]="SQ";allCards[11]="SK";allCards[12]="SA";
		allCards[13]="H2";allCards[14]="H3";allCards[15]="H4";
		allCards[16]="H5";allCards[17]="H6";allCards[18]="H7";allCards[19]="H8";
		allCards[20]="H9";allCards[21]="H10";allCards[22]="HJ";
		allCards[23]="HQ";allCards[24]="HK";allCards[25]="HA";
		allCards[26]="C2";allCards[27]="C3";allCards[28]="C4";
		allCards[29]="C5";allCards[30]="C6";allCards[31]="C7";allCards[32]="C8";
		allCards[33]="C9";allCards[34]="C10";allCards[35]="CJ";
		allCards[36]="CQ";allCards[37]="CK";allCards[38]="CA";
		allCards[39]="D2";allCards[40]="D3";allCards[41]="D4";
		allCards[42]="D5";allCards[43]="D6";allCards[44]="D7";allCards[45]="D8";
		allCards[46]="D9";allCards[47]="D10";allCards[48]="DJ";
		allCards[49]="DQ";allCards[50]="DK";allCards[51]="DA";
		// -1 until someone leads; findSuiteFromCardId returns 1 to 4.
		suiteId=-1;
		player1CardSet=new GameObject[13];
		player1CardSetAsButton=new GameObject[13];
		player1CardSetId=new int[13];
		player1CardSetName=new string[13];
		player1NoOfCardsRemaining=13;
		player1IsTurn=true;
		player1CardSelectedIndex=-1;
		player1CardSelectedPartMovement=1;
		movePlayer1PlayedCardOnTable=false;
		player1CardSetVisible=new bool[13];
		for (int i=0; i<13; i++) 
		{
			player1CardSetVisible[i]=true;
		}
		player1CardSetMovable=new bool[13];
		for (int i=0; i<13; i++) 
		{
			player1CardSetMovable[i]=false;
		}
		// Every card starts the reveal slide at x = 42.
		for (int i=0; i<13; i++) 
		{
			player1CardSetXLocation[i]=42;
		}
	  	player1CardSetXLocationProjection=new int[13];
		player1CardSetYLocationProjection=new int[13];
		for (int i=0; i<13; i++) 
		{
			// Fan positions: card 0 at -270, card 6 at 42, which is already its start point, and
			// card 12 at 354.
			player1CardSetXLocationProjection[i]=-270+(i*52);
			player1CardSetYLocationProjection[i]=-150;
		}
		player1ChanceNo=-1;
		userNameStr=string.Empty;


		player2CardSet=new GameObject[13];
		player2CardSetId=new int[13];
		player2CardSetName=new string[13];
		player2NoOfCardsRemaining=13;
		player2IsTurn=false;
		player2CardSelectedIndex=-1;
		player2CardSelectedPartMovement=1;
		movePlayer2PlayedCardOnTable=false;
		player2CardSetVisible=new bool[13];
		for (int i=0; i<13; i++) 
		{
			player2CardSetVisible[i]=true;
		}
		player2CardSetXLocationProjection=new int[13];
		player2CardSetYLocationProjection=new int[13];
		for (int i=0; i<13; i++) 
		{
			// Hidden start spot for player 2's cards and for its played cards.
			player2CardSetXLocationProjection[i]=400;
			player2CardSetYLocationProjection[i]=35;
		}
		// Ten steps of 34 carry a played card 340 units left, to x = 60.
		player2CardSelectedDeltaX=34;
		player2CardSelectedDeltaY=0;
		player2ChanceNo=-1;


		player3CardSet=new GameObject[13];
		player3CardSetId=new int[13];
		player3CardSetName=new string[13];
		player3NoOfCardsRemaining=13;
		player3IsTurn=false;
		player3CardSelectedIndex=-1;
		player3CardSelectedPartMovement=1;
		movePlayer3PlayedCardOnTable=false;
		player3CardSetVisible=new bool[13];
		for (int i=0; i<13; i++) 
		{
			player3CardSetVisible[i]=true;
		}
		player3CardSetXLocationProjection=new int[13];
		player3CardSetYLocationProjection=new int[13];
		for (int i=0; i<13; i++) 
		{
			player3CardSetXLocationProjection[i]=0;
			player3CardSetYLocationProjection[i]=250;
		}
		player3CardSelectedDeltaX=0;
		// Ten steps of 18.2 carry a played card from y = 250 down to 68.
		player3CardSelectedDeltaY=18.2f;
		player3ChanceNo=-1;


	 	player4CardSet=new GameObject[13];
		player4CardSetId=new int[13];
		player4CardSetName=new string[13];
		player4NoOfCardsRemaining=13;
		player4IsTurn=false;
		player4CardSelectedIndex=-1;
		player4CardSelectedPartMovement=1;
		movePlayer4PlayedCardOnTable=false;
		player4CardSetVisible=new bool[13];
		for (int i=0; i<13; i++) 
		{
			player4CardSetVisible[i]=true;
		}
		player4CardSetXLocationProjection=new int[13];
		player4CardSetYLocationProjection=new int[13];
		for (int i=0; i<13; i++) 
		{
			player4CardSetXLocationProjection[i]=-400;
			player4CardSetYLocationProjection[i]=35;
		}
		// Ten steps of -34 carry a played card right, to x = -60.
		player4CardSelectedDeltaX=-34;
		player4CardSelectedDeltaY=0;
		player4ChanceNo=-1;

		allCardsBack=new GameObject[52];
		// The popup animation starts at one tenth of full size.
		scaleFactorBidBoxAnimation=10;
		startBidBoxAnimation=false;
		movePlayableCardsUp=false;
		// Both counters start at 1; the raise and lower stages stop when they reach 15.
		countFactorMovePlayableCardsUp=1;
		movePlayableCardsDown=false;
		countFactorMovePlayableCardsDown=1;
		// The first card of a trick takes position 1.
		chanceNo=1;
		moveTableCardTowardsPlayer1=false;
		moveTableCardTowardsPlayer2=false;
		moveTableCardTowardsPlayer3=false;
		moveTableCardTowardsPlayer4=false;
		moveTableCardTowardsWinnerPartMovement=1;
		// Sweep targets: player 1 below the table at (0,-200), player 2 right at (400,60), player
		// 3 at the top (0,200) and player 4 left at (-400,60).
		player1XLocationFinal=0;
		player1YLocationFinal=-200;
		player2XLocationFinal=400;
		player2YLocationFinal=60;
		player3XLocationFinal=0;
		player3YLocationFinal=200;
		player4XLocationFinal=-400;
		player4YLocationFinal=60;
		// No table cards yet; whichCardToPlay and ifCardAlreadyPlayed read these ids.
		chance1CardId=-1;
		chance2CardId=-1;
		chance3CardId=-1;


		isSoundOn="Y";
		isGameOver=false;
		isGameOverFinal=false;

		// Fresh ScoreBoard for this panel. Its round counter advances when the deal finishes.
		scoreBoard=new ScoreBoard();

	}
	
	/// <summary>
	/// Picks the index of the card a computer hand plays at trick position chanceNo. It tries a
	/// fixed list of rules in order and stops at the first rule that finds a card. When the hand
	/// leads, it also sets suiteId from the chosen card.
	/// </summary>
	private int whichCardToPlay(int[] playerCardSetId,bool[] playerCardSetVisible,int chanceNo, int chance1Id, int chance2Id, int chance3Id,string playerName)
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : whichCardToPlay **********");

		int index=-1;

		// The passed chance ids are replaced by the fields, so the callers' zeros are not used.
		// The table so far is read here, with -1 marking an empty position.
		chance1Id=chance1CardId;
		chance2Id=chance2CardId;
		chance3Id=chance3CardId;
		string logDumper="";
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("=>**********************************************************************************");





		// Following: the first step is to find whether the hand holds any card of the led suit.
		if(chanceNo!=1)
		{
			bool hand=false;
			for (int i=0; i<13; i++) 
			{
				if(playerCardSetVisible[i])
				{
					if(suiteId==1 && playerCardSetId[i]>=0 && playerCardSetId[i]<13)
					{
						hand=true;
						break;
					}
					else if(suiteId==2 && playerCardSetId[i]>=13 && playerCardSetId[i]<26)
					{
						hand=true;
						break;
					}
					else if(suiteId==3 && playerCardSetId[i]>=26 && playerCardSetId[i]<39)
					{
						hand=true;
						break;
					}
					else if(suiteId==4 && playerCardSetId[i]>=39 && playerCardSetId[i]<52)
					{
						hand=true;
						break;
					}
				}
			}

			// Spades act as trump. When another suit was led, this notes whether any card already
			// on the table is a spade and the highest such id; when spades were led it stays
			// false.
			bool chance123SuiteSpade=false;
			int chanceMaxSpade=-1;
			if(suiteId!=1){
				if(chance1Id>=0 && chance1Id<13)
				{
					chance123SuiteSpade=true;
					chanceMaxSpade=chance1Id;
				}
				if(chance2Id>=0 && chance2Id<13)
				{
					chance123SuiteSpade=true;
					if(chance2Id>chanceMaxSpade)
						chanceMaxSpade=chance2Id;
				}
				if(chance3Id>=0 && chance3Id<13)
				{
					chance123SuiteSpade=true;
					if(chance3Id>chanceMaxSpade)
						chanceMaxSpade=chance3Id;
				}
			}

			// The hand can follow suit.
			if(hand==true)
			{

				// With no spade on the table, the led suit's ace is played when held.
				if(index==-1 && !chance123SuiteSpade)
				{
					for (int i=0; i<13; i++) 
					{
						if(playerCardSetVisible[i])
						{
							if(suiteId==1 && playerCardSetId[i]==12)
							{
								index=i;
								logDumper="Play A's if not killed";
								break;
							}
							else if(suiteId==2 && playerCardSetId[i]==25)
							{
								index=i;
								logDumper="Play A's if not killed";
								break;
							}
							else if(suiteId==3 && playerCardSetId[i]==38)
							{
								index=i;
								logDumper="Play A's if not killed";
								break;
							}
							else if(suiteId==4 && playerCardSetId[i]==51)
							{
								index=i;
								logDumper="Play A's if not killed";
								break;
							}
						}
					}
				}

				// Then the king, but only once the ace is out of play.
				if(index==-1  && !chance123SuiteSpade)
				{
					for (int i=0; i<13; i++) 
					{
						if(playerCardSetVisible[i])
						{
							if(suiteId==1 && playerCardSetId[i]==11 && ifCardAlreadyPlayed(12))
							{
								index=i;
								logDumper="Play K's if not killed and if A's already played";
								break;
							}
							else if(suiteId==2 && playerCardSetId[i]==24 && ifCardAlreadyPlayed(25))
							{
								index=i;
								logDumper="Play K's if not killed and if A's already played";
								break;
							}
							else if(suiteId==3 && playerCardSetId[i]==37 && ifCardAlreadyPlayed(38))
							{
								index=i;
								logDumper="Play K's if not killed and if A's already played";
								break;
							}
							else if(suiteId==4 && playerCardSetId[i]==50 && ifCardAlreadyPlayed(51))
							{
								index=i;
								logDumper="Play K's if not killed and if A's already played";
								break;
							}
						}
					}
				}

				// Then the queen, once both ace and king are out.
				if(index==-1  && !chance123SuiteSpade)
				{
					for (int i=0; i<13; i++) 
					{
						if(playerCardSetVisible[i])
						{
							if(suiteId==1 && playerCardSetId[i]==10 && ifCardAlreadyPlayed(11) && ifCardAlreadyPlayed(12))
							{
								index=i;
								logDumper="Play Q's if not killed and if A's & K's are already played";
								break;
							}
							else if(suiteId==2 && playerCardSetId[i]==23 && ifCardAlreadyPlayed(24) && ifCardAlreadyPlayed(25))
							{
								index=i;
								logDumper="Play Q's if not killed and if A's & K's are already played";
								break;
							}
							else if(suiteId==3 && playerCardSetId[i]==36 && ifCardAlreadyPlayed(37) && ifCardAlreadyPlayed(38))
							{
								index=i;
								logDumper="Play Q's if not killed and if A's & K's are already played";
								break;
							}
							else if(suiteId==4 && playerCardSetId[i]==49 && ifCardAlreadyPlayed(50) && ifCardAlreadyPlayed(51))
							{
								index=i;
								logDumper="Play Q's if not killed and if A's & K's are already played";
								break;
							}
						}
					}
				}

				// Then the jack, once ace, king and queen are out.
				if(index==-1  && !chance123SuiteSpade)
				{
					for (int i=0; i<13; i++) 
					{
						if(playerCardSetVisible[i])
						{
							if(suiteId==1 && playerCardSetId[i]==9 && ifCardAlreadyPlayed(10) && ifCardAlreadyPlayed(11) && ifCardAlreadyPlayed(12))
							{
								index=i;
								logDumper="Play J's if not killed and if A's & K's & Q's are already played";
								break;
							}
							else if(suiteId==2 && playerCardSetId[i]==22 && ifCardAlreadyPlayed(23) && ifCardAlreadyPlayed(24) && ifCardAlreadyPlayed(25))
							{
								index=i;
								logDumper="Play J's if not killed and if A's & K's & Q's are already played";
								break;
							}
							else if(suiteId==3 && playerCardSetId[i]==35 && ifCardAlreadyPlayed(36) && ifCardAlreadyPlayed(37) && ifCardAlreadyPlayed(38))
							{
								index=i;
								logDumper="Play J's if not killed and if A's & K's & Q's are already played";
								break;
							}
							else if(suiteId==4 && playerCardSetId[i]==48 && ifCardAlreadyPlayed(49) && ifCardAlreadyPlayed(50) && ifCardAlreadyPlayed(51))
							{
								index=i;
								logDumper="Play J's if not killed and if A's & K's & Q's are already played";
								break;
							}
						}
					}
				}

				// As fourth to play, the hand looks for a led-suit card above every led-suit card
				// on the table. compare counts the three table cards that are either of another
				// suit, spades included, or lower; a count of 3 means this card beats them. The
				// hand is sorted ascending and the loop stops at the first hit, so the result is
				// the lowest card that wins.
				if(index==-1 && chanceNo==4)
				{
					int compare=0;
					if(suiteId==1)
					{
						for (int i=0; i<13; i++) 
						{
							// Reset for each card. A card outside the led suit keeps compare at 0
							// and is passed over.
							compare=0;
							if(playerCardSetVisible[i])
							{
								if(playerCardSetId[i]>=0 && playerCardSetId[i]<13)
								{
									// Example: spades led with 4, 9 and 7 on the table. A held 10
									// beats all three and is chosen; a held 8 scores only 2.
									if(chance1Id>=0 && chance1Id<13 && playerCardSetId[i]>chance1Id)
										compare++;
									else if(chance1Id<0 || chance1Id>=13)
										compare++;
									
									if(chance2Id>=0 && chance2Id<13 && playerCardSetId[i]>chance2Id)
										compare++;
									else if(chance2Id<0 || chance2Id>=13)
										compare++;

									if(chance3Id>=0 && chance3Id<13 && playerCardSetId[i]>chance3Id)
										compare++;
									else if(chance3Id<0 || chance3Id>=13)
										compare++;
								}

								if(compare==3 )
								{
									index=i;
									logDumper="Play maximum card if I am fourth player and if I am winning if not killed 1";
									break;
								}
							}
						}
					}
					else if(suiteId==2)
					{
						for (int i=0; i<13; i++) 
						{
							compare=0;
							if(playerCardSetVisible[i])
							{
								if(playerCardSetId[i]>=13 && playerCardSetId[i]<26)
								{
									// Example: hearts led with table ids 15, 20 and 3. The 3 is a
									// spade and counts as beaten, so a held 22 scores 3 while a
									// held 18 scores 2.
									if(chance1Id>=13 && chance1Id<26 && playerCardSetId[i]>chance1Id)
										compare++;
									else if(chance1Id<13 || chance1Id>=26)
										compare++;
									
									if(chance2Id>=13 && chance2Id<26 && playerCardSetId[i]>chance2Id)
										compare++;
									else if(chance2Id<13 || chance2Id>=26)
										compare++;
									
									if(chance3Id>=13 && chance3Id<26 && playerCardSetId[i]>chance3Id)
										compare++;
									else if(chance3Id<13 || chance3Id>=26)
										compare++;
								}
								
								if(compare==3 )
								{
									index=i;
									logDumper="Play maximum card if I am fourth player and if I am winning if not killed 2";
									break;
								}
							}
						}
					}
					else if(suiteId==3)
					{
						for (int i=0; i<13; i++) 
						{
							compare=0;
							if(playerCardSetVisible[i])
							{
								if(playerCardSetId[i]>=26 && playerCardSetId[i]<39)
								{
									if(chance1Id>=26 && chance1Id<39 && playerCardSetId[i]>chance1Id)
										compare++;
									else if(chance1Id<26 || chance1Id>=39)
										compare++;
									
									if(chance2Id>=26 && chance2Id<39 && playerCardSetId[i]>chance2Id)
										compare++;
									else if(chance2Id<26 || chance2Id>=39)
										compare++;
									
									if(chance3Id>=26 && chance3Id<39 && playerCardSetId[i]>chance3Id)
										compare++;
									else if(chance3Id<26 || chance3Id>=39)
										compare++;
								}
								
								if(compare==3 )
								{
									index=i;
									logDumper="Play maximum card if I am fourth player and if I am winning if not killed 3";
									break;
								}
							}
						}
					}
					else if(suiteId==4)
					{
						for (int i=0; i<13; i++) 
						{
							compare=0;
							if(playerCardSetVisible[i])
							{
								if(playerCardSetId[i]>=39 && playerCardSetId[i]<52)
								{
									if(chance1Id>=39 && chance1Id<52 && playerCardSetId[i]>chance1Id)
										compare++;
									else if(chance1Id<39 || chance1Id>=52)
										compare++;
									
									if(chance2Id>=39 && chance2Id<52 && playerCardSetId[i]>chance2Id)
										compare++;
									else if(chance2Id<39 || chance2Id>=52)
										compare++;
									
									if(chance3Id>=39 && chance3Id<52 && playerCardSetId[i]>chance3Id)
										compare++;
									else if(chance3Id<39 || chance3Id>=52)
										compare++;
								}
								
								if(compare==3)
								{
									index=i;
									logDumper="Play maximum card if I am fourth player and if I am winning if not killed 4";
									break;
								}
							}
						}
					}
				}
				
				// Otherwise the lowest held card of the led suit is played, found as the first one
				// in the sorted hand.
				if(index==-1)
				{
					if(suiteId==1)
					{
						for (int i=0; i<13; i++) 
						{
							if(playerCardSetVisible[i] && (playerCardSetId[i]>=0 && playerCardSetId[i]<13))
							{
								index=i;
								logDumper="Play smallest card of same suite";
								break;
							}
						}
					}
					else if(suiteId==2)
					{
						for (int i=0; i<13; i++) 
						{
							if(playerCardSetVisible[i]&& (playerCardSetId[i]>=13 && playerCardSetId[i]<26))
							{
								index=i;
								logDumper="Play smallest card of same suite";
								break;
							}
						}
					}
					else if(suiteId==3)
					{
						for (int i=0; i<13; i++) 
						{
							if(playerCardSetVisible[i] && (playerCardSetId[i]>=26 && playerCardSetId[i]<39))
							{
								index=i;
								logDumper="Play smallest card of same suite";
								break;
							}
						}
					}
					else if(suiteId==4)
					{
						for (int i=0; i<13; i++) 
						{
							if(playerCardSetVisible[i] && (playerCardSetId[i]>=39 && player2CardSetId[i]<52))
							{
								index=i;
								logDumper="Play smallest card of same suite";
								break;
							}
						}
					}
				}
			}
			else
			{
				// Cannot follow suit and no spade is on the table: trump with the lowest held
				// spade.
				if(index==-1  && !chance123SuiteSpade)
				{
					for (int i=0; i<13; i++) 
					{
						if(playerCardSetVisible[i])
						{
							if(playerCardSetId[i]>=0 && playerCardSetId[i]<13)
							{
								index=i;
								logDumper="Kill the hand with minimum color";
								break;
							}
						}
					}
				}
				
				// A spade is already down: play the lowest held spade above the highest one on the
				// table, if there is one.
				if(index==-1  && chance123SuiteSpade)
				{
					for (int i=0; i<13; i++) 
					{
						if(playerCardSetVisible[i])
						{
							if(playerCardSetId[i]>=0 && playerCardSetId[i]<13 && playerCardSetId[i]>chanceMaxSpade)
							{
								index=i;
								logDumper="Kill the hand with with comparatively large color";
								break;
							}
						}
					}
				}
			}
		}
		else
		{
			// Leading: an ace first. Because the hand is sorted, the spade ace (id 12) comes ahead
			// of the other aces.
			if(index==-1)
			{
				for (int i=0; i<13; i++) 
				{
					if(playerCardSetVisible[i])
					{
						if(playerCardSetId[i]==12 || playerCardSetId[i]==25 || playerCardSetId[i]==38 || playerCardSetId[i]==51 )
						{
							index=i;
							logDumper="Play A's if possible (Play Spade first)";
							break;
						}
					}
				}
			}

			// Then a king whose ace is already out, with spades checked first because of the id
			// order.
			if(index==-1)
			{
				for (int i=0; i<13; i++) 
				{
					if(playerCardSetVisible[i])
					{
						if( (playerCardSetId[i]==11 && ifCardAlreadyPlayed(12)) ||
						   (playerCardSetId[i]==24 && ifCardAlreadyPlayed(25)) ||
						   (playerCardSetId[i]==37 && ifCardAlreadyPlayed(38)) ||
						   (playerCardSetId[i]==50 && ifCardAlreadyPlayed(51)) )
						{
							index=i;
							logDumper="Play K's if A is already played (Play Spade first)";
							break;
						}
					}
				}
			}

			// Then a queen whose ace and king are both out.
			if(index==-1)
			{
				for (int i=0; i<13; i++) 
				{
					if(playerCardSetVisible[i])
					{
						if( (playerCardSetId[i]==10 && ifCardAlreadyPlayed(11) && ifCardAlreadyPlayed(12)) ||
						   (playerCardSetId[i]==23 && ifCardAlreadyPlayed(24) && ifCardAlreadyPlayed(25)) ||
						   (playerCardSetId[i]==36 && ifCardAlreadyPlayed(37) && ifCardAlreadyPlayed(38)) ||
						   (playerCardSetId[i]==49 && ifCardAlreadyPlayed(50) && ifCardAlreadyPlayed(51)) )
						{
							index=i;
							logDumper="Play Q's if A & K is already played (Play Spade first)";
							break;
						}
					}
				}
			}

			// Then the shortest non-spade suit is opened, so that suit runs out sooner. For
			// example, with 2 hearts, 4 clubs and no diamonds, hearts are led. Ties go to hearts,
			// then clubs.
			if(index==-1)
			{
				int heartCount=0;
				int clubCount=0;
				int diamondCount=0;

				for (int i=0; i<13; i++) 
				{
					if(playerCardSetVisible[i])
					{
						if(playerCardSetId[i]>=13 && playerCardSetId[i]<26)
							heartCount++;
						else if(playerCardSetId[i]>=26 && playerCardSetId[i]<39)
							clubCount++;
						else if(playerCardSetId[i]>=39 && playerCardSetId[i]<52)
							diamondCount++;
					}
				}
				// A suit that is not held never counts as the shortest.
				if(heartCount==0)
					heartCount=int.MaxValue;
				if(clubCount==0)
					clubCount=int.MaxValue;
				if(diamondCount==0)
					diamondCount=int.MaxValue;

				// With only spades left, all three counts are MaxValue and the heart test passes,
				// but no heart is found, so the any-card rule below takes the first card.
				if(heartCount <= clubCount && heartCount <= diamondCount)
				{
					for (int i=0; i<13; i++) 
					{
						if(playerCardSetVisible[i])
						{
							if(playerCardSetId[i]>=13 && playerCardSetId[i]<26)
							{
								index=i;
								logDumper="Play minimum count card (Other than Spade) to finish it off";
								break;
							}
						}
					}
				}
				else if(clubCount <= heartCount && clubCount <= diamondCount)
				{
					for (int i=0; i<13; i++) 
					{
						if(playerCardSetVisible[i])
						{
							if(playerCardSetId[i]>=26 && playerCardSetId[i]<39)
							{
								index=i;
								logDumper="Play minimum count card (Other than Spade) to finish it off";
								break;
							}
						}
					}
				}
				else if(diamondCount <= heartCount && diamondCount <= clubCount)
				{
					for (int i=0; i<13; i++) 
					{
						if(playerCardSetVisible[i])
						{
							if(playerCardSetId[i]>=39 && playerCardSetId[i]<52)
							{
								index=i;
								logDumper="Play minimum count card (Other than Spade) to finish it off";
								break;
							}
						}
					}
				}
			}
			
			// Last resort when leading: the first visible card.
			if(index==-1)
			{
				for (int i=0; i<13; i++) 
				{
					if(playerCardSetVisible[i])
					{
						index=i;
						logDumper="Play any card~";
						break;
					}
				}
			}

			// Sets the led suit for this trick from the chosen card.
			suiteId=findSuiteFromCardId(playerCardSetId[index]);
		}  

		// When following and no rule matched, the lowest non-spade card is discarded; failing
		// that, the lowest card of any suit.
		if(index==-1)
		{
			for (int i=0; i<13; i++) 
			{
				if(playerCardSetVisible[i] && playerCardSetId[i]>=13)
				{
					index=i;
					logDumper="Play any card";
					break;
				}
			}
		}

		if(index==-1)
		{
			for (int i=0; i<13; i++) 
			{
				if(playerCardSetVisible[i])
				{
					index=i;
					logDumper="Play any card";
					break;
				}
			}
		}


		// Debug dump of the hand's ids and visible flags, together with the chosen card and the
		// rule that picked it.
		if(BraraTix.Instance.isDebuggerOn)
		{
			string suiteStr=string.Empty;
			
			for (int i=0; i<13; i++) 
			{
				suiteStr+="|"+findCardNameFromCardId(playerCardSetId[i])+"("+playerCardSetVisible[i]+")";
			}

			Debug.Log(playerName+"-("+chanceNo+","+suiteId+")-# player's Card "+suiteStr+"||||||||| Selected Card - "+findCardNameFromCardId(playerCardSetId[index])+"||||||||| "+logDumper);
			Debug.Log("**********************************************************************************=>");
		}
		return index;
	}

	/// <summary>
	/// True when the id sits in a hand with its visible flag cleared, which means it left the hand
	/// in an earlier trick. Cards in the current trick are excluded through the chance ids, which
	/// decideWinnerAndMoveTableCardsTowardsTheWinner resets to -1. So player 1's card, hidden as
	/// soon as it is clicked, does not count until its trick is over.
	/// </summary>
	private bool ifCardAlreadyPlayed(int cardSetId)
	{
		bool playedCard=false;
		// Ids are unique across the four hands, so the scan stops at the first hit.
		for (int i=0; i<13; i++) 
		{
			if(player1CardSetId[i]==cardSetId && !player1CardSetVisible[i])
				playedCard=true;
			else if(player2CardSetId[i]==cardSetId && !player2CardSetVisible[i])
				playedCard=true;
			else if(player3CardSetId[i]==cardSetId && !player3CardSetVisible[i])
				playedCard=true;
			else if(player4CardSetId[i]==cardSetId && !player4CardSetVisible[i])
				playedCard=true;
			
			if(playedCard)
				break;
		}
		
		if(chance1CardId==cardSetId || chance2CardId==cardSetId || chance3CardId==cardSetId)
			playedCard=false;
		return playedCard;
	}

	private void decideWinnerAndMoveTableCardsTowardsTheWinner()
	{
		// Runs 0.3 s after the fourth card lands. It finds the winning id, maps it to its owner,
		// recreates the winner's table card as a fresh image and after 0.5 s starts the sweep
		// toward that player.
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : decideWinnerAndMoveTableCardsTowardsTheWinner **********");

		// The arguments are in player order, not trick order. The result is the highest spade if
		// one was played, otherwise the highest card of the led suit.
		int winner=decideWhichCardIsBigger(player1CardSetId[player1CardSelectedIndex], player2CardSetId[player2CardSelectedIndex],
		                                      player3CardSetId[player3CardSelectedIndex], player4CardSetId[player4CardSelectedIndex]);
		bool player1Win=false;
		bool player2Win=false;
		bool player3Win=false;
		bool player4Win=false;

		int i;
		// Each id belongs to exactly one hand, so exactly one of these flags becomes true.
		for (i=0; i<13; i++) 
		{
			if(player1CardSetId[i]==winner)
				player1Win=true;
			if(player2CardSetId[i]==winner)
				player2Win=true;
			if(player3CardSetId[i]==winner)
				player3Win=true;
			if(player4CardSetId[i]==winner)
				player4Win=true;
		}

		if(player1Win)
		{
			// The winner's card goes into the slot of its trick position: the old image is
			// destroyed and a new one is made at the same landed spot.
			if(player1ChanceNo==1)
			{
				Destroy(chance1Card);
				chance1Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player1CardSetName[player1CardSelectedIndex],
				                                           player1CardSetXLocationProjection[player1CardSelectedIndex], player1CardSetYLocationProjection[player1CardSelectedIndex],
				                                           80, 116);
			}
			else if(player1ChanceNo==2)
			{
				Destroy(chance2Card);
				chance2Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player1CardSetName[player1CardSelectedIndex],
				                                           player1CardSetXLocationProjection[player1CardSelectedIndex], player1CardSetYLocationProjection[player1CardSelectedIndex],
				                                           80, 116);
			}
			else if(player1ChanceNo==3)
			{
				Destroy(chance3Card);
				chance3Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player1CardSetName[player1CardSelectedIndex],
				                                           player1CardSetXLocationProjection[player1CardSelectedIndex], player1CardSetYLocationProjection[player1CardSelectedIndex],
				                                           80, 116);
			}
			else if(player1ChanceNo==4)
			{
				Destroy(chance4Card);
				chance4Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player1CardSetName[player1CardSelectedIndex],
				                                           player1CardSetXLocationProjection[player1CardSelectedIndex], player1CardSetYLocationProjection[player1CardSelectedIndex],
				                                           80, 116);
			}
			// Half-second pause before the sweep begins.
			Invoke("startMovingTableCardTowardsPlayer1",0.5f);
		}
		else if(player2Win)
		{
			if(player2ChanceNo==1)
			{
				Destroy(chance1Card);
				chance1Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player2CardSetName[player2CardSelectedIndex],
				                                           player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex],
				                                           80, 116);
			}
			else if(player2ChanceNo==2)
			{
				Destroy(chance2Card);
				chance2Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player2CardSetName[player2CardSelectedIndex],
				                                           player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex],
				                                           80, 116);
			}
			else if(player2ChanceNo==3)
			{
				Destroy(chance3Card);
				chance3Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player2CardSetName[player2CardSelectedIndex],
				                                           player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex],
				                                           80, 116);
			}
			else if(player2ChanceNo==4)
			{
				Destroy(chance4Card);
				chance4Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player2CardSetName[player2CardSelectedIndex],
				                                           player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex],
				                                           80, 116);
			}
			Invoke("startMovingTableCardTowardsPlayer2",0.5f);
		}
		else if(player3Win)
		{
			if(player3ChanceNo==1)
			{
				Destroy(chance1Card);
				chance1Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player3CardSetName[player3CardSelectedIndex],
				                                           player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex],
				                                           80, 116);
			}
			else if(player3ChanceNo==2)
			{
				Destroy(chance2Card);
				chance2Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player3CardSetName[player3CardSelectedIndex],
				                                           player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex],
				                                           80, 116);
			}
			else if(player3ChanceNo==3)
			{
				Destroy(chance3Card);
				chance3Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player3CardSetName[player3CardSelectedIndex],
				                                           player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex],
				                                           80, 116);
			}
			else if(player3ChanceNo==4)
			{
				Destroy(chance4Card);
				chance4Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player3CardSetName[player3CardSelectedIndex],
				                                           player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex],
				                                           80, 116);
			}
			Invoke("startMovingTableCardTowardsPlayer3",0.5f);
		}
		else if(player4Win)
		{
			if(player4ChanceNo==1)
			{
				Destroy(chance1Card);
				chance1Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player4CardSetName[player4CardSelectedIndex],
				                                           player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex],
				                                           80, 116);
			}
			else if(player4ChanceNo==2)
			{
				Destroy(chance2Card);
				chance2Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player4CardSetName[player4CardSelectedIndex],
				                                           player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex],
				                                           80, 116);
			}
			else if(player4ChanceNo==3)
			{
				Destroy(chance3Card);
				chance3Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player4CardSetName[player4CardSelectedIndex],
				                                           player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex],
				                                           80, 116);
			}
			else if(player4ChanceNo==4)
			{
				Destroy(chance4Card);
				chance4Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player4CardSetName[player4CardSelectedIndex],
				                                           player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex],
				                                           80, 116);
			}
			Invoke("startMovingTableCardTowardsPlayer4",0.5f);
		}


		if(BraraTix.Instance.isDebuggerOn)
		{
			Debug.Log("#######################################################S###############################################################");
			displayCards();
			Debug.Log("Player1 Card - "+player1CardSetName[player1CardSelectedIndex]);
			Debug.Log("Player2 Card - "+player2CardSetName[player2CardSelectedIndex]);
			Debug.Log("Player3 Card - "+player3CardSetName[player3CardSelectedIndex]);
			Debug.Log("Player4 Card - "+player4CardSetName[player4CardSelectedIndex]);
			Debug.Log("winner - "+decideWhichCardIsBigger(player1CardSetId[player1CardSelectedIndex], player2CardSetId[player2CardSelectedIndex],
			                                           player3CardSetId[player3CardSelectedIndex], player4CardSetId[player4CardSelectedIndex]));
			Debug.Log("winner card name - "+allCards[decideWhichCardIsBigger(player1CardSetId[player1CardSelectedIndex], player2CardSetId[player2CardSelectedIndex],
			                                                              player3CardSetId[player3CardSelectedIndex], player4CardSetId[player4CardSelectedIndex])]);
			Debug.Log("#######################################################E############################################################### suiteId - "+suiteId);
		}


		// Clears the trick, so from now on ifCardAlreadyPlayed counts these cards as played.
		chance1CardId=-1;
		chance2CardId=-1;
		chance3CardId=-1;
	}

	/// <summary>
	/// Invoked 0.5 s after the winner is known; the sweep itself runs in FixedUpdate.
	/// </summary>
	private void startMovingTableCardTowardsPlayer1()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : startMovingTableCardTowardsPlayer1 **********");

		moveTableCardTowardsPlayer1=true;
	}

	/// <summary>
	/// Invoked 0.5 s after player 2 is found to be the winner.
	/// </summary>
	private void startMovingTableCardTowardsPlayer2()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : startMovingTableCardTowardsPlayer2 **********");

		moveTableCardTowardsPlayer2=true;
	}
	/// <summary>
	/// Invoked 0.5 s after player 3 is found to be the winner.
	/// </summary>
	private void startMovingTableCardTowardsPlayer3()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : startMovingTableCardTowardsPlayer3 **********");

		moveTableCardTowardsPlayer3=true;
	}

	/// <summary>
	/// Invoked 0.5 s after player 4 is found to be the winner.
	/// </summary>
	private void startMovingTableCardTowardsPlayer4()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : startMovingTableCardTowardsPlayer4 **********");

		moveTableCardTowardsPlayer4=true;
	}

	/// <summary>
	/// Click handler bound to each card button at deal time with that card's index. It works out
	/// the flight deltas, takes the card out of the hand, switches all buttons back to images and
	/// creates the table image for the current trick position.
	/// </summary>
	void Player1CardClicked(int cardIndex)
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : Player1CardClicked **********");

		player1CardSelectedIndex=cardIndex;
		// Each step covers a tenth of the way to (0,2). For example, card 2 raised to (-166,-136)
		// gets delta (-16.6,-13.8).
		player1CardSelectedDeltaX=(player1CardSetXLocationProjection[cardIndex])*1f/10;
		player1CardSelectedDeltaY=(player1CardSetYLocationProjection[cardIndex]-2)*1f/10;

		isMovementOn=true;

		player1NoOfCardsRemaining--;

		player1CardSetVisible[cardIndex]=false;
		player1CardSet[cardIndex].SetActive(false);
		player1CardSetAsButton[cardIndex].SetActive(false);

		// The remaining cards go back to plain images, so no second card can be clicked during the
		// trick.
		for (int i = 0; i<13; i++) 
		{
			if(player1CardSetVisible[i])
			{
				player1CardSet[i].SetActive(true);
				player1CardSetAsButton[i].SetActive(false);
			}
		}
		player1CardSet[cardIndex].SetActive(false);

		// Leading sets suiteId from the clicked card.
		if(chanceNo==1)
		{
			suiteId=findSuiteFromCardId(player1CardSetId[cardIndex]);
			chance1Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player1CardSetName[cardIndex],
			                                           player1CardSetXLocationProjection[cardIndex], player1CardSetYLocationProjection[cardIndex],
			                                           80, 116);
			chance1CardId=player1CardSetId[player1CardSelectedIndex];
		}
		else if(chanceNo==2)
		{
			chance2Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player1CardSetName[cardIndex],
			                                           player1CardSetXLocationProjection[cardIndex], player1CardSetYLocationProjection[cardIndex],
			                                           80, 116);
			chance2CardId=player1CardSetId[player1CardSelectedIndex];
		}
		else if(chanceNo==3)
		{
			chance3Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player1CardSetName[cardIndex],
			                                           player1CardSetXLocationProjection[cardIndex], player1CardSetYLocationProjection[cardIndex],
			                                           80, 116);
			chance3CardId=player1CardSetId[player1CardSelectedIndex];
		}
		else if(chanceNo==4)
		{
			chance4Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player1CardSetName[cardIndex],
			                                           player1CardSetXLocationProjection[cardIndex], player1CardSetYLocationProjection[cardIndex],
			                                           80, 116);
		}

		if(BraraTix.Instance.isDebuggerOn)
		{
			string suiteStr=string.Empty;
			
			for (int i=0; i<13; i++) 
			{
				suiteStr+="|"+findCardNameFromCardId(player1CardSetId[i])+"("+player1CardSetVisible[i]+")";
			}
			
			Debug.Log("P1-("+chanceNo+","+suiteId+")-# player's Card "+suiteStr+"||||||||| Selected Card - "+findCardNameFromCardId(player1CardSetId[player1CardSelectedIndex]));
		}

		movePlayer1PlayedCardOnTable=true;
	}

	/// <summary>
	/// True once no hand has any visible card left.
	/// </summary>
	private bool checkGameOverCondition()
	{
		bool returnValue=true;
		for(int i=0; i<13; i++) 
		{
			if(player1CardSetVisible[i] || player2CardSetVisible[i] || player3CardSetVisible[i] || player4CardSetVisible[i])
			{
				returnValue=false;
				break;
			}
		}
		return returnValue;
	}

	/// <summary>
	/// Tears down this panel and goes back through the menu screen, calling OnHiddenPlayClick on
	/// whichever menu class the multiplayer setting selects.
	/// </summary>
	private void MoveToNextRound()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : MoveToNextRound **********");

		DestroyAllGameObjectsOnGameEnd();
	
		BraraTix.Instance.HideAllScreens();
		BraraTix.Instance.isMenuScreenPanelVisible=true;
		BraraTix.Instance.ShowRequiredScreen();

		if(BraraTix.Instance.isMultiplayerWithTwoOnlinePlayersEnabled)
			MenuScreen.Instance.OnHiddenPlayClick();
		else
			MenuScreenOld.Instance.OnHiddenPlayClick();
	}

	/// <summary>
	/// Opens the exit confirmation, but only between animations and with no popup open.
	/// </summary>
	void OnExitClicked()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : OnExitClicked **********");

		if(!isMovementOn && !isPopupVisible)
		{
			// The click sound plays only when IsSoundOn is exactly "Yes".
			if(PlayerPrefs.GetString("IsSoundOn")=="Yes")
				BraraTix.Instance.button_click1.Play(); 

			exitPopup.SetActive(true);
			panelObjectForPopupBkg.SetActive(true);
		}
	}

	/// <summary>
	/// Destroys the game screen and returns to the menu with the leaderboard loaded. The round data
	/// in ScoreBoardDBVsComputer is not reset here.
	/// </summary>
	void OnExitOk()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : OnExitOk **********");

		if(PlayerPrefs.GetString("IsSoundOn")=="Yes")
			BraraTix.Instance.button_click1.Play(); 
		panelObjectForPopupBkg.SetActive(false);
		exitPopup.SetActive(false);

		DestroyAllGameObjectsOnGameEnd();

		BraraTix.Instance.HideAllScreens();
		BraraTix.Instance.isMenuScreenPanelVisible=true;
		BraraTix.Instance.ShowRequiredScreen();

		if(BraraTix.Instance.isMultiplayerWithTwoOnlinePlayersEnabled)
			MenuScreen.Instance.LoadLeaderboardOnMenuScreen();
		else
			MenuScreenOld.Instance.LoadLeaderboardOnMenuScreen();
	}

	/// <summary>
	/// Closes the exit confirmation and the dim layer and changes nothing else.
	/// </summary>
	void OnExitCancel()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : OnExitCancel **********");

		if(PlayerPrefs.GetString("IsSoundOn")=="Yes")
			BraraTix.Instance.button_click1.Play(); 
		exitPopup.SetActive(false);
		panelObjectForPopupBkg.SetActive(false);
	}

	/// <summary>
	/// Ends a round: scores it, advances the round counter and shows the score popup.
	/// </summary>
	void OnGameOver()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : OnGameOver **********");

		isGameOver=true;
		// An interstitial is shown after rounds 1 to 4, but not after the first round, which is
		// numbered 0.
		if(ScoreBoardDBVsComputer.getRoundNumberVsComputer()==1 || ScoreBoardDBVsComputer.getRoundNumberVsComputer()==2 || ScoreBoardDBVsComputer.getRoundNumberVsComputer()==3 || ScoreBoardDBVsComputer.getRoundNumberVsComputer()==4)
		{
			GameAdManager.Instance.HideBannerAd();
			GameAdManager.Instance.ShowInterstitialAdImage();
		}
		// Scoring comes before the popup rebuild, so the new round's row appears in it.
		ScoreBoardDBVsComputer.updateRoundScore();
		UpdateScoreScreenPopup();

		// Round numbers run from 0 to 4; reaching 5 means all five rounds are done.
		ScoreBoardDBVsComputer.setRoundNumberVsComputer(ScoreBoardDBVsComputer.getRoundNumberVsComputer()+1);

		if(ScoreBoardDBVsComputer.getRoundNumberVsComputer()==5)
		{
			isGameOverFinal=true;
		}

		if(isGameOverFinal)
		{
			// The first rebuild ran before isGameOverFinal was set. This second one adds the
			// Winner and Award rows and pays out the coins.
			UpdateScoreScreenPopup();
			commonMethods.CreateImageAtLoc(scoreScreenPopup.transform,"game_over",0,175,300,80);
		}
		panelObjectForPopupBkg.SetActive(true);
		// UpdateScoreScreenPopup leaves the popup hidden, so it is shown here.
		scoreScreenPopup.SetActive(true);
	}


	/// <summary>
	/// Throws away the score popup and rebuilds it from the stored scores, leaving it hidden.
	/// </summary>
	private void UpdateScoreScreenPopup()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : UpdateScoreScreenPopup **********");

		Destroy(scoreScreenPopup);

		scoreScreenPopup=commonMethods.CreateImageAtLoc(panelObjectForPopup.transform,"grey_patch",0,15,650,350);

		getRectGlow(scoreScreenPopup,"orange_patch",0,0,650,350,6);
		commonMethods.CreateImageAtLoc(scoreScreenPopup.transform,"orange_patch",0,0,650,350);
		commonMethods.CreateImageAtLoc(scoreScreenPopup.transform,"grey_patch",0,0,640,340);
		commonMethods.CreateImageAtLoc(scoreScreenPopup.transform,"green_patch",0,150,640,40);
		commonMethods.CreateText(scoreScreenPopup.transform,0,148,0,0,"SCORE BOARD",32,"white");

		// This local variable named scoreBoard hides the field of the same name within the method.
		GameObject scoreBoard=commonMethods.CreateImageAtLoc(scoreScreenPopup.transform,"light_grey_patch",0,-28,620,246);

		commonMethods.CreateText(scoreScreenPopup.transform,-260,109,0,0,"Round",25,"white");
		commonMethods.CreateText(scoreScreenPopup.transform,-145,109,0,0,"You(P1)",25,"green");
		commonMethods.CreateText(scoreScreenPopup.transform,-10,109,0,0,"East(P2)",25,"white");
		commonMethods.CreateText(scoreScreenPopup.transform,125,109,0,0,"North(P3)",25,"white");
		commonMethods.CreateText(scoreScreenPopup.transform,250,109,0,0,"West(P4)",25,"white");
		
		int rowSpacing=30;
		// Row lines every 30 units; the text rows below sit at y = 78, 48, 18 and so on, in steps
		// of 30.
		commonMethods.CreateImageAtLoc(scoreBoard.transform,"grey_patch",0,rowSpacing*3,600,1);
		commonMethods.CreateImageAtLoc(scoreBoard.transform,"grey_patch",0,rowSpacing*2,600,1);
		commonMethods.CreateImageAtLoc(scoreBoard.transform,"grey_patch",0,rowSpacing*1,600,1);
		commonMethods.CreateImageAtLoc(scoreBoard.transform,"grey_patch",0,0,600,1);
		commonMethods.CreateImageAtLoc(scoreBoard.transform,"grey_patch",0,-rowSpacing*1,600,1);
		commonMethods.CreateImageAtLoc(scoreBoard.transform,"grey_patch",0,-rowSpacing*2,600,1);
		commonMethods.CreateImageAtLoc(scoreBoard.transform,"grey_patch",0,-rowSpacing*3,600,1);
		commonMethods.CreateImageAtLoc(scoreBoard.transform,"grey_patch",-210,0,1,240);

		commonMethods.CreateText(scoreScreenPopup.transform,-260,78,0,0,"1",22,"black");
		commonMethods.CreateText(scoreScreenPopup.transform,-260,48,0,0,"2",22,"black");
		commonMethods.CreateText(scoreScreenPopup.transform,-260,18,0,0,"3",22,"black");
		commonMethods.CreateText(scoreScreenPopup.transform,-260,-12,0,0,"4",22,"black");
		commonMethods.CreateText(scoreScreenPopup.transform,-260,-42,0,0,"5",22,"black");
		commonMethods.CreateText(scoreScreenPopup.transform,-260,-72,0,0,"Total",22,"black");
		commonMethods.CreateText(scoreScreenPopup.transform,-260,-102,0,0,"Winner",22,"black");
		commonMethods.CreateText(scoreScreenPopup.transform,-260,-132,0,0,"Award *",22,"black");
		commonMethods.CreateText(scoreScreenPopup.transform,0,-161,0,0,"* 1st: 2000 Coins, 2nd: 1000 Coins, 3rd: 500 Coins, 4th: 200 Coins ",18,"white");
		
		commonMethods.CreateButtonWithImage(scoreScreenPopup.transform,"exit_blue",296,149,42,42,delegate() {OnScoreContinue();});
		scoreScreenPopup.SetActive(false);

		// A zero score leaves the cell empty, so an unplayed round and a round scored exactly 0
		// look the same.
		if(ScoreBoardDBVsComputer.getPlayer1Round1PointsVsComputer()!=0)
			commonMethods.CreateText(scoreScreenPopup.transform,-145,78,0,0,ScoreBoardDBVsComputer.getPlayer1Round1PointsVsComputer().ToString("0.0"),22,"black");
		if(ScoreBoardDBVsComputer.getPlayer2Round1PointsVsComputer()!=0)
			commonMethods.CreateText(scoreScreenPopup.transform,-10,78,0,0,ScoreBoardDBVsComputer.getPlayer2Round1PointsVsComputer().ToString("0.0"),22,"black");
		if(ScoreBoardDBVsComputer.getPlayer3Round1PointsVsComputer()!=0)
			commonMethods.CreateText(scoreScreenPopup.transform,125,78,0,0,ScoreBoardDBVsComputer.getPlayer3Round1PointsVsComputer().ToString("0.0"),22,"black");
		if(ScoreBoardDBVsComputer.getPlayer4Round1PointsVsComputer()!=0)
			commonMethods.CreateText(scoreScreenPopup.transform,250,78,0,0,ScoreBoardDBVsComputer.getPlayer4Round1PointsVsComputer().ToString("0.0"),22,"black");
		
		if(ScoreBoardDBVsComputer.getPlayer1Round2PointsVsComputer()!=0)
			commonMethods.CreateText(scoreScreenPopup.transform,-145,48,0,0,ScoreBoardDBVsComputer.getPlayer1Round2PointsVsComputer().ToString("0.0"),22,"black");
		if(ScoreBoardDBVsComputer.getPlayer2Round2PointsVsComputer()!=0)
			commonMethods.CreateText(scoreScreenPopup.transform,-10,48,0,0,ScoreBoardDBVsComputer.getPlayer2Round2PointsVsComputer().ToString("0.0"),22,"black");
		if(ScoreBoardDBVsComputer.getPlayer3Round2PointsVsComputer()!=0)
			commonMethods.CreateText(scoreScreenPopup.transform,125,48,0,0,ScoreBoardDBVsComputer.getPlayer3Round2PointsVsComputer().ToString("0.0"),22,"black");
		if(ScoreBoardDBVsComputer.getPlayer4Round2PointsVsComputer()!=0)
			commonMethods.CreateText(scoreScreenPopup.transform,250,48,0,0,ScoreBoardDBVsComputer.getPlayer4Round2PointsVsComputer().ToString("0.0"),22,"black");
		
		if(ScoreBoardDBVsComputer.getPlayer1Round3PointsVsComputer()!=0)
			commonMethods.CreateText(scoreScreenPopup.transform,-145,18,0,0,ScoreBoardDBVsComputer.getPlayer1Round3PointsVsComputer().ToString("0.0"),22,"black");
		if(ScoreBoardDBVsComputer.getPlayer2Round3PointsVsComputer()!=0)
			commonMethods.CreateText(scoreScreenPopup.transform,-10,18,0,0,ScoreBoardDBVsComputer.getPlayer2Round3PointsVsComputer().ToString("0.0"),22,"black");
		if(ScoreBoardDBVsComputer.getPlayer3Round3PointsVsComputer()!=0)
			commonMethods.CreateText(scoreScreenPopup.transform,125,18,0,0,ScoreBoardDBVsComputer.getPlayer3Round3PointsVsComputer().ToString("0.0"),22,"black");
		if(ScoreBoardDBVsComputer.getPlayer4Round3PointsVsComputer()!=0)
			commonMethods.CreateText(scoreScreenPopup.transform,250,18,0,0,ScoreBoardDBVsComputer.getPlayer4Round3PointsVsComputer().ToString("0.0"),22,"black");
		
		if(ScoreBoardDBVsComputer.getPlayer1Round4PointsVsComputer()!=0)
			commonMethods.CreateText(scoreScreenPopup.transform,-145,-12,0,0,ScoreBoardDBVsComputer.getPlayer1Round4PointsVsComputer().ToString("0.0"),22,"black");
		if(ScoreBoardDBVsComputer.getPlayer2Round4PointsVsComputer()!=0)
			commonMethods.CreateText(scoreScreenPopup.transform,-10,-12,0,0,ScoreBoardDBVsComputer.getPlayer2Round4PointsVsComputer().ToString("0.0"),22,"black");
		if(ScoreBoardDBVsComputer.getPlayer3Round4PointsVsComputer()!=0)
			commonMethods.CreateText(scoreScreenPopup.transform,125,-12,0,0,ScoreBoardDBVsComputer.getPlayer3Round4PointsVsComputer().ToString("0.0"),22,"black");
		if(ScoreBoardDBVsComputer.getPlayer4Round4PointsVsComputer()!=0)
			commonMethods.CreateText(scoreScreenPopup.transform,250,-12,0,0,ScoreBoardDBVsComputer.getPlayer4Round4PointsVsComputer().ToString("0.0"),22,"black");
		
		if(ScoreBoardDBVsComputer.getPlayer1Round5PointsVsComputer()!=0)
			commonMethods.CreateText(scoreScreenPopup.transform,-145,-42,0,0,ScoreBoardDBVsComputer.getPlayer1Round5PointsVsComputer().ToString("0.0"),22,"black");
		if(ScoreBoardDBVsComputer.getPlayer2Round5PointsVsComputer()!=0)
			commonMethods.CreateText(scoreScreenPopup.transform,-10,-42,0,0,ScoreBoardDBVsComputer.getPlayer2Round5PointsVsComputer().ToString("0.0"),22,"black");
		if(ScoreBoardDBVsComputer.getPlayer3Round5PointsVsComputer()!=0)
			commonMethods.CreateText(scoreScreenPopup.transform,125,-42,0,0,ScoreBoardDBVsComputer.getPlayer3Round5PointsVsComputer().ToString("0.0"),22,"black");
		if(ScoreBoardDBVsComputer.getPlayer4Round5PointsVsComputer()!=0)
			commonMethods.CreateText(scoreScreenPopup.transform,250,-42,0,0,ScoreBoardDBVsComputer.getPlayer4Round5PointsVsComputer().ToString("0.0"),22,"black");

		// Totals are written even when they are zero.
		commonMethods.CreateText(scoreScreenPopup.transform,-145,-72,0,0,ScoreBoardDBVsComputer.getPlayer1TotalPointsVsComputer().ToString("0.0"),22,"black");
		commonMethods.CreateText(scoreScreenPopup.transform,-10,-72,0,0,ScoreBoardDBVsComputer.getPlayer2TotalPointsVsComputer().ToString("0.0"),22,"black");
		commonMethods.CreateText(scoreScreenPopup.transform,125,-72,0,0,ScoreBoardDBVsComputer.getPlayer3TotalPointsVsComputer().ToString("0.0"),22,"black");
		commonMethods.CreateText(scoreScreenPopup.transform,250,-72,0,0,ScoreBoardDBVsComputer.getPlayer4TotalPointsVsComputer().ToString("0.0"),22,"black");




		if(isGameOverFinal)
		{

			//========================================

			string rank1Str=string.Empty;
			string rank2Str=string.Empty;
			string rank3Str=string.Empty;
			string rank4Str=string.Empty;



			string rankCoinStr=string.Empty;
			string rank2CoinStr=string.Empty;
			string rank3CoinStr=string.Empty;
			string rank4CoinStr=string.Empty;

			
			// Ranks players by sorting the four totals high to low and giving each player the
			// first position whose value matches and is not yet taken. Ties go in the order P1,
			// P2, P3, P4: totals 10, 10, 5 and 3 give P1 1st and P2 2nd.
			float[] array=new float[4];
			array[0]=ScoreBoardDBVsComputer.getPlayer1TotalPointsVsComputer();
			array[1]=ScoreBoardDBVsComputer.getPlayer2TotalPointsVsComputer();
			array[2]=ScoreBoardDBVsComputer.getPlayer3TotalPointsVsComputer();
			array[3]=ScoreBoardDBVsComputer.getPlayer4TotalPointsVsComputer();
			
			System.Array.Sort(array);
			System.Array.Reverse(array);
			
			for (int i=0; i<array.Length; i++) 
			{
				// Player 1's rank also adds the rank's coins, a star value of 5, 4, 3 or 2 and one
				// game played to the stored totals, and sends the score through the menu screen.
				// This branch runs only when isGameOverFinal is set, which happens once, in
				// OnGameOver.
				if(ScoreBoardDBVsComputer.getPlayer1TotalPointsVsComputer()==array[i] && rank1Str==string.Empty)
				{
					int rank=i+1;
					rank1Str=getRankString(rank);
					ScoreBoardDBVsComputer.setTotalCoinsVsComputer(ScoreBoardDBVsComputer.getTotalCoinsVsComputer()+getCoins(rank));
					
					int starValue=0;
					switch(rank)
					{
					case 1:starValue=5;break;
					case 2:starValue=4;break;
					case 3:starValue=3;break;
					case 4:starValue=2;break;
					}
					PlayerPrefs.SetInt("TotalStarValueVsComputer", PlayerPrefs.GetInt("TotalStarValueVsComputer")+starValue);
					PlayerPrefs.SetInt("TotalGamePlayedVsComputer", PlayerPrefs.GetInt("TotalGamePlayedVsComputer")+1);
					if(BraraTix.Instance.isMultiplayerWithTwoOnlinePlayersEnabled)
						MenuScreen.Instance.updateWith3CompScoreOnServer();
					else
						MenuScreenOld.Instance.updateWith3CompScoreOnServer();
					rankCoinStr=string.Empty+getCoins(rank);
				}
				else if(ScoreBoardDBVsComputer.getPlayer2TotalPointsVsComputer()==array[i] && rank2Str==string.Empty)
				{
					int rank=i+1;
					rank2Str=getRankString(rank);
					rank2CoinStr=string.Empty+getCoins(rank);
				}
				else if(ScoreBoardDBVsComputer.getPlayer3TotalPointsVsComputer()==array[i] && rank3Str==string.Empty)
				{
					int rank=i+1;
					rank3Str=getRankString(rank);
					rank3CoinStr=string.Empty+getCoins(rank);
				}
				else if(ScoreBoardDBVsComputer.getPlayer4TotalPointsVsComputer()==array[i] && rank4Str==string.Empty)
				{
					int rank=i+1;
					rank4Str=getRankString(rank);
					rank4CoinStr=string.Empty+getCoins(rank);
				}
			}

			// The Winner row holds rank texts and the Award row holds coin amounts, in the same
			// columns as the round scores.
			commonMethods.CreateText(scoreScreenPopup.transform,-145,-102,0,0,rank1Str,22,"black");
			commonMethods.CreateText(scoreScreenPopup.transform,-10,-102,0,0,rank2Str,22,"black");
			commonMethods.CreateText(scoreScreenPopup.transform,125,-102,0,0,rank3Str,22,"black");
			commonMethods.CreateText(scoreScreenPopup.transform,250,-102,0,0,rank4Str,22,"black");

			commonMethods.CreateText(scoreScreenPopup.transform,-145,-132,0,0,rankCoinStr,22,"black");
			commonMethods.CreateText(scoreScreenPopup.transform,-10,-132,0,0,rank2CoinStr,22,"black");
			commonMethods.CreateText(scoreScreenPopup.transform,125,-132,0,0,rank3CoinStr,22,"black");
			commonMethods.CreateText(scoreScreenPopup.transform,250,-132,0,0,rank4CoinStr,22,"black");

		}
	}

	/// <summary>
	/// Ordinal text for ranks 1 to 4; any other value gives an empty string.
	/// </summary>
	private string getRankString(int rank)
	{
		string str=string.Empty;
		switch(rank)
		{
		case 1:str="1st";break;
		case 2:str="2nd";break;
		case 3:str="3rd";break;
		case 4:str="4th";break;
		}
		return str;
	}

	/// <summary>
	/// Coin prize for each rank, matching the note printed on the score board; 0 outside ranks 1 to
	/// 4.
	/// </summary>
	private int getCoins(int rank)
	{
		int coin=0;
		switch(rank)
		{
		case 1:coin=2000;break;
		case 2:coin=1000;break;
		case 3:coin=500;break;
		case 4:coin=200;break;
		}
		return coin;
	}

	/// <summary>
	/// Swaps the game-over popup for the score popup, with the dim layer left on.
	/// </summary>
	void OnGameOverScoreBoardClicked()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : OnGameOverScoreBoardClicked **********");

		if(PlayerPrefs.GetString("IsSoundOn")=="Yes")
			BraraTix.Instance.button_click1.Play(); 

		gameOverPopup.SetActive(false);
		panelObjectForPopupBkg.SetActive(false);
		
		scoreScreenPopup.SetActive(true);
		panelObjectForPopupBkg.SetActive(true);
	}

	/// <summary>
	/// Closes the game-over popup and leaves through OnExitOk, which plays the click sound again.
	/// </summary>
	void OnGameOverMenuClicked()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : OnGameOverMenuClicked **********");

		if(PlayerPrefs.GetString("IsSoundOn")=="Yes")
			BraraTix.Instance.button_click1.Play(); 

		gameOverPopup.SetActive(false);
		panelObjectForPopupBkg.SetActive(false);

		OnExitOk();
	}
	
	/// <summary>
	/// The visible "sound on" button turns the sound off: it swaps to the off button and stores
	/// "No". Clicks during animations and popups are ignored.
	/// </summary>
	void OnSoundOnClicked()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : OnSoundOnClicked **********");

		if(!isMovementOn && !isPopupVisible)
		{
			soundOnButton.SetActive(false);
			soundOffButton.SetActive(true);
			PlayerPrefs.SetString("IsSoundOn","No");
		}
	}

	/// <summary>
	/// Turns the sound back on by storing "Yes", and plays the click as confirmation.
	/// </summary>
	void OnSoundOffClicked()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : OnSoundOffClicked **********");

		if(!isMovementOn && !isPopupVisible)
		{
			soundOnButton.SetActive(true);
			soundOffButton.SetActive(false);
			PlayerPrefs.SetString("IsSoundOn","Yes");

			if(PlayerPrefs.GetString("IsSoundOn")=="Yes")
				BraraTix.Instance.button_click1.Play(); 
		}
	}

	/// <summary>
	/// Shows the score popup during a round. Closing it through OnScoreContinue then does nothing
	/// more, because isGameOver is false.
	/// </summary>
	void OnScoreClicked()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : OnScoreClicked **********");

		if(!isMovementOn && !isPopupVisible)
		{
			if(PlayerPrefs.GetString("IsSoundOn")=="Yes")
				BraraTix.Instance.button_click1.Play(); 

			scoreScreenPopup.SetActive(true);
			panelObjectForPopupBkg.SetActive(true);
		}
	}
	
	/// <summary>
	/// Closes the score popup and clears the score board's per-round label objects. After a
	/// finished round it either starts the next round through the menu or, after the fifth round,
	/// exits to the menu.
	/// </summary>
	void OnScoreContinue()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : OnScoreContinue **********");

		if(PlayerPrefs.GetString("IsSoundOn")=="Yes")
			BraraTix.Instance.button_click1.Play(); 

		scoreScreenPopup.SetActive(false);
		panelObjectForPopupBkg.SetActive(false);


		// Walks index pairs 0–5 by 0–4 of the ScoreBoard label getter.
		for (int i=0; i<=5; i++) 
		{
			for (int j=0; j<=4; j++) 
			{
				Destroy(scoreBoard.getPlayerObtainedVsBidGO(i,j));
			}
		}

		// A round has ended but the match has not, so the next round starts through the menu.
		if(isGameOver && !isGameOverFinal)
		{
			MoveToNextRound();
			GameAdManager.Instance.ShowBannerAd();
		}
		// The match is over: leave to the menu and hide the banner.
		if(isGameOverFinal)
		{
			OnExitOk();
			GameAdManager.Instance.HideBannerAd();
		}
	}

	/// <summary>
	/// Moves the selector over the chosen button and records the bid. Numbers outside 1 to 8 change
	/// nothing.
	/// </summary>
	void OnBidButtonClicked(int buttonNo)
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : OnBidButtonClicked **********");

		if(PlayerPrefs.GetString("IsSoundOn")=="Yes")
			BraraTix.Instance.button_click1.Play(); 

		switch (buttonNo) 
		{
		case 1:
			// The selector spots form a 4 by 2 grid: x = -150, -50, 50 and 150, with y = 85 for
			// bids 1–4 and y = 15 for bids 5–8.
			selectBidNumber.transform.localPosition=new Vector2(-150,85);
			bidNumber=1;
			break;
		case 2:
			selectBidNumber.transform.localPosition=new Vector2(-50,85);
			bidNumber=2;
			break;
		case 3:
			selectBidNumber.transform.localPosition=new Vector2(50,85);
			bidNumber=3;
			break;
		case 4:
			selectBidNumber.transform.localPosition=new Vector2(150,85);
			bidNumber=4;
			break;
		case 5:
			selectBidNumber.transform.localPosition=new Vector2(-150,15);
			bidNumber=5;
			break;
		case 6:
			selectBidNumber.transform.localPosition=new Vector2(-50,15);
			bidNumber=6;
			break;
		case 7:
			selectBidNumber.transform.localPosition=new Vector2(50,15);
			bidNumber=7;
			break;
		case 8:
			selectBidNumber.transform.localPosition=new Vector2(150,15);
			bidNumber=8;
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Confirms the bid, closes the popup and starts play. The round number picks the leader,
	/// rotating P1, P2, P3, P4, P1 over rounds 0 to 4, and the computer bids are then estimated
	/// from their dealt hands.
	/// </summary>
	void OnBidButtonOk()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : OnBidButtonOk **********");

		if(PlayerPrefs.GetString("IsSoundOn")=="Yes")
			BraraTix.Instance.button_click1.Play(); 

		selectBidNumber.SetActive(false);
	
		panelObjectForPopupBkg.SetActive(false);
		isPopupVisible=false;
		isMovementOn=false;
		makeABidPopup.SetActive(false);

		ScoreBoardDBVsComputer.setPlayer1BidVsComputer(bidNumber);

		// Player 1 leads, so the whole hand is playable and raised.
		if(ScoreBoardDBVsComputer.getRoundNumberVsComputer()==0)
		{
			for (int i = 0; i<13; i++) 
			{
				player1CardSetMovable[i]=true;
			}
			movePlayableCardsUp=true;
		}
		else
		{
			if(ScoreBoardDBVsComputer.getRoundNumberVsComputer()==1)
			{
				// Round 1: player 2 leads, in the order P2, P3, P4, P1.
				chanceNo=1;
				player2ChanceNo=1;
				player3ChanceNo=2;
				player4ChanceNo=3;
				player1ChanceNo=4;

				player2CardSelectedIndex=whichCardToPlay(player2CardSetId,player2CardSetVisible,1,0,0,0,"P2");
				chance1Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player2CardSetName[player2CardSelectedIndex],
				                                           player2CardSetXLocationProjection[player2CardSelectedIndex], player2CardSetYLocationProjection[player2CardSelectedIndex],
				                                           80, 116);
				chance1CardId=player2CardSetId[player2CardSelectedIndex];

				isMovementOn=true;
				movePlayer2PlayedCardOnTable=true;
			}
			else if(ScoreBoardDBVsComputer.getRoundNumberVsComputer()==2)
			{
				// Round 2: player 3 leads, in the order P3, P4, P1, P2.
				chanceNo=1;
				player3ChanceNo=1;
				player4ChanceNo=2;
				player1ChanceNo=3;
				player2ChanceNo=4;

				player3CardSelectedIndex=whichCardToPlay(player3CardSetId,player3CardSetVisible,1,0,0,0,"P3");
				chance1Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player3CardSetName[player3CardSelectedIndex],
				                                           player3CardSetXLocationProjection[player3CardSelectedIndex], player3CardSetYLocationProjection[player3CardSelectedIndex],
				                                           80, 116);
				chance1CardId=player3CardSetId[player3CardSelectedIndex];

				isMovementOn=true;
				movePlayer3PlayedCardOnTable=true;
			}
			else if(ScoreBoardDBVsComputer.getRoundNumberVsComputer()==3)
			{
				// Round 3: player 4 leads, in the order P4, P1, P2, P3.
				chanceNo=1;
				player4ChanceNo=1;
				player1ChanceNo=2;
				player2ChanceNo=3;
				player3ChanceNo=4;

				player4CardSelectedIndex=whichCardToPlay(player4CardSetId,player4CardSetVisible,1,0,0,0,"P4");
				chance1Card=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player4CardSetName[player4CardSelectedIndex],
				                                           player4CardSetXLocationProjection[player4CardSelectedIndex], player4CardSetYLocationProjection[player4CardSelectedIndex],
				                                           80, 116);
				chance1CardId=player4CardSetId[player4CardSelectedIndex];
				
				isMovementOn=true;
				movePlayer4PlayedCardOnTable=true;
			}
			else if(ScoreBoardDBVsComputer.getRoundNumberVsComputer()==4)
			{
				// Round 4: player 1 leads again, as in round 0.
				for (int i = 0; i<13; i++) 
				{
					player1CardSetMovable[i]=true;
				}
				movePlayableCardsUp=true;
			}
		}

		// getBidValueForAPlayer does not look at visibility, so it counts the full 13 dealt cards
		// even if a lead card has already been chosen.
		ScoreBoardDBVsComputer.setPlayer2BidVsComputer(getBidValueForAPlayer(player2CardSetId));
		ScoreBoardDBVsComputer.setPlayer3BidVsComputer(getBidValueForAPlayer(player3CardSetId));
		ScoreBoardDBVsComputer.setPlayer4BidVsComputer(getBidValueForAPlayer(player4CardSetId));

		updateScoreOnGameScreen();
	}

	/// <summary>
	/// Estimates a computer bid from the hand. Each ace counts 1. The king and queen of spades
	/// count 1. The heart king counts 1 when heartCount is at least 3, and the club king counts 1
	/// when clubCount is at least 3. lowSpadeCount counts spades 2–J, and every card above 3 of
	/// those adds 1 more. The diamond king counts 1 when diamondCount is at least 3. A zero total
	/// bids 1, and results are capped, so 5 becomes 4 and 6 or more becomes 5. For example, two
	/// aces plus 4 low spades give 2 + 2 = 4.
	/// </summary>
	private int getBidValueForAPlayer(int[] playerCardSetId)
	{
		int bidVal=1;
		int commonWinners=0;

		int lowSpadeCount=0;
		int heartCount=0;
		int clubCount=0;
		
		int diamondCount=0;
		
		// The suit counts cover all 13 dealt ids, played or not.
		for (int j=0; j<13; j++) 
		{
			if(playerCardSetId[j]>=0 && playerCardSetId[j]<=9)
				lowSpadeCount++;
			
			if(playerCardSetId[j]>=13 && playerCardSetId[j]<=25)
				heartCount++;
			
			if(playerCardSetId[j]>=26 && playerCardSetId[j]<=38)
				clubCount++;
			
			if(playerCardSetId[j]>=39 && playerCardSetId[j]<=51)
				diamondCount++;
		}
		
		for (int j=0; j<13; j++) 
		{
			if(playerCardSetId[j]==12)
				commonWinners++;
			if(playerCardSetId[j]==25)
				commonWinners++;
			if(playerCardSetId[j]==38)
				commonWinners++;
			if(playerCardSetId[j]==51)
				commonWinners++;
			
			if(playerCardSetId[j]==11)
				commonWinners++;
			
			if(playerCardSetId[j]==10)
				commonWinners++;
			
			if(playerCardSetId[j]==24 && heartCount>=3)
				commonWinners++;
			if(playerCardSetId[j]==37 && clubCount>=3)
				commonWinners++;
			if(playerCardSetId[j]==50 && diamondCount>=3)
				commonWinners++;
		}
		// For example, three low spades add 1 and five add 3.
		if(lowSpadeCount>=3)
			commonWinners+=lowSpadeCount-2;
		
		if(commonWinners!=0)
			bidVal=commonWinners;
		
		// For example, 7 counted winners bid 5; 4 or fewer are kept as they are.
		if(bidVal>=6)
			bidVal=5;
		else if (bidVal==5)
			bidVal=4;
		return bidVal;
	}

	/// <summary>
	/// Replaces the four "obtained/bid" labels with the current values from ScoreBoardDBVsComputer;
	/// for example, 2 tricks against a bid of 3 reads "2/3".
	/// </summary>
	private void updateScoreOnGameScreen()
	{
		Destroy(player1ObtainedVsBidGO);
		Destroy(player2ObtainedVsBidGO);
		Destroy(player3ObtainedVsBidGO);
		Destroy(player4ObtainedVsBidGO);

		player1ObtainedVsBidGO=commonMethods.CreateText(panelObject.transform,-355,-112,0,0,
		                                                ScoreBoardDBVsComputer.getPlayer1ObtainedVsComputer()+"/"+ScoreBoardDBVsComputer.getPlayer1BidVsComputer(),24,"white");
		player2ObtainedVsBidGO=commonMethods.CreateText(panelObject.transform,365,96,0,0,
		                                                ScoreBoardDBVsComputer.getPlayer2ObtainedVsComputer()+"/"+ScoreBoardDBVsComputer.getPlayer2BidVsComputer(),24,"white");
		player3ObtainedVsBidGO=commonMethods.CreateText(panelObject.transform,65,205,0,0,
		                                                ScoreBoardDBVsComputer.getPlayer3ObtainedVsComputer()+"/"+ScoreBoardDBVsComputer.getPlayer3BidVsComputer(),24,"white");
		player4ObtainedVsBidGO=commonMethods.CreateText(panelObject.transform,-365,96,0,0,
		                                                ScoreBoardDBVsComputer.getPlayer4ObtainedVsComputer()+"/"+ScoreBoardDBVsComputer.getPlayer4BidVsComputer(),24,"white");
	}

	/// <summary>
	/// Starts the deal; the counters it relies on were set by startANewGame.
	/// </summary>
	void StartAnimation()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : StartAnimation **********");

		isCardDistributionOn=true;
	}
	
	/// <summary>
	/// Invoked 0.5 s after the deal: hides all 52 backs, shows player 1's face images at x = 42 and
	/// starts the slide-out.
	/// </summary>
	void ShowUser1CardsAnimation()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : ShowUser1CardsAnimation **********");

		for (int i=0; i<52; i++) 
		{
			allCardsBack[i].SetActive(false);
		}

		for (int i =0; i<13; i++) 
		{
			player1CardSet[i].SetActive(true);
		}
		isShowUser1CardsOn=true;
	}
	
	/// <summary>
	/// Deals the 52 names into four hands of 13 with no repeats and creates the card images, all
	/// hidden.
	/// </summary>
	private void shuffleAndDistributeCards()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : shuffleAndDistributeCards **********");

		int i;
		int numberOfCardsLeft=52;
		int randomNumber;
				
		// Working copy whose first numberOfCardsLeft entries are the cards not yet dealt.
		string[] cardsLeftCopy=new string[52];
		
		for (i=0; i<52; i++) 
		{
			cardsLeftCopy[i]=allCards[i];
		}

		for (i=0; i<13; i++) 
		{
			// Random.Range with int arguments excludes the upper bound, so the pick is 0 to
			// numberOfCardsLeft − 1. The last undealt card is moved into the picked slot and the
			// count shrinks: with 52 left and a pick of 7, entry 51 moves to slot 7 and the range
			// becomes 0–50.
			randomNumber=Random.Range(0,numberOfCardsLeft);
			player1CardSetId[i]=findCardIdFromCardName(cardsLeftCopy[randomNumber]);
			player1CardSetName[i]=cardsLeftCopy[randomNumber];

			cardsLeftCopy[randomNumber]=cardsLeftCopy[numberOfCardsLeft-1];

			numberOfCardsLeft--;
		}

		// Sorted before the images are made, so player 1's images and buttons match the sorted
		// ids. The other hands are not filled yet and are sorted again at the end.
		arrangeCardsForAllPlayers();


		for (i=0; i<13; i++) 
		{
			// Images start at x = 42 and y = -150, the slide-out start.
			player1CardSet[i]=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player1CardSetName[i],
			                                                 player1CardSetXLocation[i], player1CardSetYLocationProjection[i],
			                                                 80, 116);
			player1CardSet[i].SetActive(false);

			// A copy of i for the closure: i is declared outside the loop, so capturing it
			// directly would give every button the final value of the loop.
			int index=i;
			player1CardSetAsButton[i]=commonMethods.CreateButtonWithImage(panelObject.transform,
			                                                             "Card/"+player1CardSetName[i],
			                                                              player1CardSetXLocation[i], player1CardSetYLocationProjection[i],
			                                                              80, 116,delegate(){Player1CardClicked(index);});
			player1CardSetAsButton[i].SetActive(false);
		}
		
		for (i=0; i<13; i++) 
		{
			randomNumber=Random.Range(0,numberOfCardsLeft);
			player2CardSetId[i]=findCardIdFromCardName(cardsLeftCopy[randomNumber]);
			player2CardSetName[i]=cardsLeftCopy[randomNumber];

			cardsLeftCopy[randomNumber]=cardsLeftCopy[numberOfCardsLeft-1];

			numberOfCardsLeft--;
		}

		for (i=0; i<13; i++) 
		{
			player2CardSet[i]=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player2CardSetName[i],
			                                                 player2CardSetXLocationProjection[i], player2CardSetYLocationProjection[i],
			                                                 80, 116);
			player2CardSet[i].SetActive(false);
		}

		for (i=0; i<13; i++) 
		{
			randomNumber=Random.Range(0,numberOfCardsLeft);
			player3CardSetId[i]=findCardIdFromCardName(cardsLeftCopy[randomNumber]);
			player3CardSetName[i]=cardsLeftCopy[randomNumber];

			cardsLeftCopy[randomNumber]=cardsLeftCopy[numberOfCardsLeft-1];

			numberOfCardsLeft--;
		}

		for (i=0; i<13; i++) 
		{
			player3CardSet[i]=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player3CardSetName[i],
			                                                 player3CardSetXLocationProjection[i], player3CardSetYLocationProjection[i],
			                                                 80, 116);
			player3CardSet[i].SetActive(false);
		}

		for (i=0; i<13; i++) 
		{
			randomNumber=Random.Range(0,numberOfCardsLeft);
			player4CardSetId[i]=findCardIdFromCardName(cardsLeftCopy[randomNumber]);
			player4CardSetName[i]=cardsLeftCopy[randomNumber];

			cardsLeftCopy[randomNumber]=cardsLeftCopy[numberOfCardsLeft-1];

			numberOfCardsLeft--;
		}

		for (i=0; i<13; i++) 
		{
			player4CardSet[i]=commonMethods.CreateImageAtLoc(panelObject.transform,"Card/"+player4CardSetName[i],
			                                                 player4CardSetXLocationProjection[i], player4CardSetYLocationProjection[i],
			                                                 80, 116);
			player4CardSet[i].SetActive(false);
		}

		// Resets the same visibility and position values that startANewGame set.
		for (i=0; i<13; i++) 
		{
			player1CardSetVisible[i]=true;
			
			player1CardSetXLocationProjection[i]=-270+(i*52);
			player1CardSetYLocationProjection[i]=-150;


			player2CardSetVisible[i]=true;
			
			player2CardSetXLocationProjection[i]=400;
			player2CardSetYLocationProjection[i]=35;


			player3CardSetVisible[i]=true;
			
			player3CardSetXLocationProjection[i]=0;
			player3CardSetYLocationProjection[i]=250;


		    player4CardSetVisible[i]=true;
			
			player4CardSetXLocationProjection[i]=-400;
			player4CardSetYLocationProjection[i]=35;
		}


		// Sorts the hands of players 2 to 4; player 1's hand is already sorted and does not
		// change.
		arrangeCardsForAllPlayers();
	}

	/// <summary>
	/// Sorts each hand by id in place, ascending, and swaps the names alongside; 13 cards take 78
	/// comparisons per hand.
	/// </summary>
	private void arrangeCardsForAllPlayers()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : arrangeCardsForAllPlayers **********");

		int p;
		string q;
		for (int k = 0; k < 13; k++)
		{
			for (int l = k+1; l < 13; l++) 
			{
				if (player1CardSetId[l] < player1CardSetId[k])
				{
					p = player1CardSetId[k];
					player1CardSetId[k] = player1CardSetId[l];
					player1CardSetId[l] = p;
					q = player1CardSetName[k];
					player1CardSetName[k] = player1CardSetName[l];
					player1CardSetName[l] = q;
				}
				if (player2CardSetId[l] < player2CardSetId[k])
				{
					p = player2CardSetId[k];
					player2CardSetId[k] = player2CardSetId[l];
					player2CardSetId[l] = p;
					q = player2CardSetName[k];
					player2CardSetName[k] = player2CardSetName[l];
					player2CardSetName[l] = q;
				}
				if (player3CardSetId[l] < player3CardSetId[k])
				{
					p = player3CardSetId[k];
					player3CardSetId[k] = player3CardSetId[l];
					player3CardSetId[l] = p;
					q = player3CardSetName[k];
					player3CardSetName[k] = player3CardSetName[l];
					player3CardSetName[l] = q;
				}
				if (player4CardSetId[l] < player4CardSetId[k])
				{
					p = player4CardSetId[k];
					player4CardSetId[k] = player4CardSetId[l];
					player4CardSetId[l] = p;
					q = player4CardSetName[k];
					player4CardSetName[k] = player4CardSetName[l];
					player4CardSetName[l] = q;
				}
			}
		}
	}

	/// <summary>
	/// Linear lookup of a name in allCards; returns -1 if the name is absent.
	/// </summary>
	private int findCardIdFromCardName(string cardName)
	{
		int index1=-1;
		for (int i=0; i<52; i++) 
		{
			if(allCards[i]==cardName)
				index1=i;
		}
		return index1;
	}
	
	/// <summary>
	/// There is no range check: an id outside 0–51, including -1, throws IndexOutOfRangeException.
	/// </summary>
	private string findCardNameFromCardId(int cardId)
	{
		return allCards[cardId]; 
	}

	/// <summary>
	/// Maps blocks of 13 ids to suits 1 to 4 and anything else to -1; for example, 30 gives 3.
	/// </summary>
	private int findSuiteFromCardId(int cardId)
	{
		int suiteNo;
		if(cardId >= 0 && cardId<13)
			suiteNo=1;
		else if(cardId >= 13 && cardId<26)
			suiteNo=2;
		else if(cardId >= 26 && cardId<39)
			suiteNo=3;
		else if(cardId >= 39 && cardId<52)
			suiteNo=4;
		else
			suiteNo=-1;
		return suiteNo;
	}

	/// <summary>
	/// Debug dump of all four hands as ids and as names with their visible flags. It indexes
	/// allCards directly, so every id must be valid.
	/// </summary>
	private void displayCards()
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : displayCards **********");

		string str=string.Empty;
		string str1=string.Empty;
		for (int i=0; i<13; i++) 
		{
			str+=(player1CardSetId[i]+",");
			
			str1+=(allCards[player1CardSetId[i]]+"("+player1CardSetVisible[i]+"),");
		}
		Debug.Log("P1 -> "+str);
		Debug.Log("P1 -> "+str1);
		
		str=string.Empty;
		str1=string.Empty;
		for (int i=0; i<13; i++) 
		{
			str+=(player2CardSetId[i]+",");
			
			str1+=(allCards[player2CardSetId[i]]+"("+player2CardSetVisible[i]+"),");
		}
		Debug.Log("P2 -> "+str);
		Debug.Log("P2 -> "+str1);
		
		str=string.Empty;
		str1=string.Empty;
		for (int i=0; i<13; i++) 
		{
			str+=(player3CardSetId[i]+",");
			
			str1+=(allCards[player3CardSetId[i]]+"("+player3CardSetVisible[i]+"),");
		}
		Debug.Log("P3 -> "+str);
		Debug.Log("P3 -> "+str1);
		
		str=string.Empty;
		str1=string.Empty;
		for (int i=0; i<13; i++) 
		{
			str+=(player4CardSetId[i]+",");
			
			str1+=(allCards[player4CardSetId[i]]+"("+player4CardSetVisible[i]+"),");
		}
		Debug.Log("P4 -> "+str);
		Debug.Log("P4 -> "+str1);
	}
	
	/// <summary>
	/// Imitates a soft glow with 12 stacked copies of an image under panelObject. They range from
	/// the base size plus 11·thickness at alpha 0.0025 down to the base size at alpha 0.1, so the
	/// overlap builds up toward the centre. For the table, 550 wide with thickness 4, the outer
	/// layer is 594 wide. The returned object is the outermost layer, which parents the rest.
	/// </summary>
	private GameObject getRectGlow(string shadowImage,int x,int y,int width,int height,int thickness)
	{
		GameObject glow=commonMethods.CreateImageAtLocWithTransparency(panelObject.transform,shadowImage,x,y,width+11*thickness,height+11*thickness,0.0025f);
		commonMethods.CreateImageAtLocWithTransparency(glow.transform,shadowImage,0,0,width+10*thickness,height+10*thickness,0.004f);
		commonMethods.CreateImageAtLocWithTransparency(glow.transform,shadowImage,0,0,width+9*thickness,height+9*thickness,0.0055f);
		commonMethods.CreateImageAtLocWithTransparency(glow.transform,shadowImage,0,0,width+8*thickness,height+8*thickness,0.007f);
		commonMethods.CreateImageAtLocWithTransparency(glow.transform,shadowImage,0,0,width+7*thickness,height+7*thickness,0.0085f);
		commonMethods.CreateImageAtLocWithTransparency(glow.transform,shadowImage,0,0,width+6*thickness,height+6*thickness,0.01f);
		commonMethods.CreateImageAtLocWithTransparency(glow.transform,shadowImage,0,0,width+5*thickness,height+5*thickness,0.025f);
		commonMethods.CreateImageAtLocWithTransparency(glow.transform,shadowImage,0,0,width+4*thickness,height+4*thickness,0.04f);
		commonMethods.CreateImageAtLocWithTransparency(glow.transform,shadowImage,0,0,width+3*thickness,height+3*thickness,0.055f);
		commonMethods.CreateImageAtLocWithTransparency(glow.transform,shadowImage,0,0,width+2*thickness,height+2*thickness,0.07f);
		commonMethods.CreateImageAtLocWithTransparency(glow.transform,shadowImage,0,0,width+thickness,height+thickness,0.085f);
		commonMethods.CreateImageAtLocWithTransparency(glow.transform,shadowImage,0,0,width+0*thickness,height+0*thickness,0.1f);
		return glow;
	}

	/// <summary>
	/// Lighter version under a given parent: the outermost layer plus four inner layers, from base
	/// + 3·thickness down to the base size.
	/// </summary>
	private GameObject getRectGlow(GameObject parentObject,string shadowImage,int x,int y,int width,int height,int thickness)
	{
		GameObject glow=commonMethods.CreateImageAtLocWithTransparency(parentObject.transform,shadowImage,x,y,width+11*thickness,height+11*thickness,0.0025f);
		commonMethods.CreateImageAtLocWithTransparency(glow.transform,shadowImage,0,0,width+3*thickness,height+3*thickness,0.055f);
		commonMethods.CreateImageAtLocWithTransparency(glow.transform,shadowImage,0,0,width+2*thickness,height+2*thickness,0.07f);
		commonMethods.CreateImageAtLocWithTransparency(glow.transform,shadowImage,0,0,width+thickness,height+thickness,0.085f);
		commonMethods.CreateImageAtLocWithTransparency(glow.transform,shadowImage,0,0,width+0*thickness,height+0*thickness,0.1f);
		return glow;
	}

	/// <summary>
	/// Reduces the four ids one after another with the pairwise rule, so the winner is the highest
	/// spade if one was played, otherwise the highest card of the led suit. The parameters hide the
	/// fields of the same names.
	/// </summary>
	private int decideWhichCardIsBigger(int chance1CardId, int chance2CardId,
	                                    int chance3CardId, int chance4CardId)
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : decideWhichCardIsBigger **********");

		int winnerCard=chance1CardId;
		winnerCard=DecideWhichOfTheTwoCardIsBigger(winnerCard, chance2CardId);
		winnerCard=DecideWhichOfTheTwoCardIsBigger(winnerCard, chance3CardId);
		winnerCard=DecideWhichOfTheTwoCardIsBigger(winnerCard, chance4CardId);
		return winnerCard;
	}

	/// <summary>
	/// Returns the stronger of two ids under the current suiteId, and keeps cardId1 when neither is
	/// a spade nor of the led suit.
	/// </summary>
	private int DecideWhichOfTheTwoCardIsBigger(int cardId1, int cardId2)
	{
		if(BraraTix.Instance.isDebuggerOn)
			Debug.Log("********** GameScreen1 : DecideWhichOfTheTwoCardIsBigger **********");

		int winnerCard=cardId1;
		if(suiteId==1)
		{
			// Both spades: the higher id wins.
			if(winnerCard<13 && cardId2<13)
			{
				if(winnerCard<cardId2)
					winnerCard=cardId2;
			}
			else if(winnerCard<13 || cardId2<13)
			{
				// Exactly one spade: the spade has the lower id, so taking the smaller id picks
				// it.
				if(winnerCard>cardId2)
					winnerCard=cardId2;
			}
		}
		else if(suiteId==2)
		{
			if(winnerCard<13 && cardId2<13)
			{
				if(winnerCard<cardId2)
					winnerCard=cardId2;
			}
			else if(winnerCard<13 || cardId2<13)
			{
				if(winnerCard>cardId2)
					winnerCard=cardId2;
			}
			else if(winnerCard>=13 && winnerCard<26 && cardId2>=13 && cardId2<26)
			{
				// Both of the led suit: the higher id wins.
				if(winnerCard<cardId2)
					winnerCard=cardId2;
			}
			else if(winnerCard>=13 && winnerCard<26 || cardId2>=13 && cardId2<26)
			{
				// Only one of the led suit: cardId2 is taken if it is that card, otherwise the
				// current winner is kept.
				if(cardId2>=13 && cardId2<26)
					winnerCard=cardId2;
			}
		}
		else if(suiteId==3)
		{
			if(winnerCard<13 && cardId2<13)
			{
				if(winnerCard<cardId2)
					winnerCard=cardId2;
			}
			else if(winnerCard<13 || cardId2<13)
			{
				if(winnerCard>cardId2)
					winnerCard=cardId2;
			}
			else if(winnerCard>=26 && winnerCard<39 && cardId2>=26 && cardId2<39)
			{
				if(winnerCard<cardId2)
					winnerCard=cardId2;
			}
			else if(winnerCard>=26 && winnerCard<39 || cardId2>=26 && cardId2<39)
			{
				if(cardId2>=26 && cardId2<39)
					winnerCard=cardId2;
			}
		}
		else if(suiteId==4)
		{
			if(winnerCard<13 && cardId2<13)
			{
				if(winnerCard<cardId2)
					winnerCard=cardId2;
			}
			else if(winnerCard<13 || cardId2<13)
			{
				if(winnerCard>cardId2)
					winnerCard=cardId2;
			}
			else if(winnerCard>=39 && winnerCard<52 && cardId2>=39 && cardId2<52)
			{
				if(winnerCard<cardId2)
					winnerCard=cardId2;
			}
			else if(winnerCard>=39 && winnerCard<52 || cardId2>=39 && cardId2<52)
			{
				if(cardId2>=39 && cardId2<52)
					winnerCard=cardId2;
			}
		}
		return winnerCard;
	}

	/// <summary>
	/// Destroys every object this screen created or refers to, including the table cards and the
	/// ScoreBoard labels, before the menu is shown. Destroy takes effect at the end of the frame.
	/// </summary>
	private void DestroyAllGameObjectsOnGameEnd()
	{
		for (int i = 0; i < 52; i++) 
		{
			Destroy(allCardsBack[i]);
		}
		
		for (int i = 0; i < 13; i++) 
		{
			Destroy(player1CardSet[i]);
			Destroy(player1CardSetAsButton[i]);
			Destroy(player2CardSet[i]);
			Destroy(player3CardSet[i]);
			Destroy(player4CardSet[i]);
		}
		Destroy(panelObject);
		Destroy(panelObjectForPopupBkg);
		Destroy(panelObjectForPopup);
		Destroy(player1CardSelected);
		Destroy(player1Coins);
		Destroy(player1GamePoints);
		Destroy(player1Arrow);
		Destroy(player2Coins);
		Destroy(player2GamePoints);
		Destroy(player3Coins);
		Destroy(player3GamePoints);
		Destroy(player4Coins);
		Destroy(player4GamePoints);
		Destroy(gamePointTablePopup);
		Destroy(exitPopup);
		Destroy(makeABidPopup);
		Destroy(scoreScreenPopup);
		Destroy(exitButton);
		Destroy(scoreButton);
		Destroy(selectBidNumber);
		Destroy(soundOnButton);
		Destroy(soundOffButton);
		Destroy(gameOverPopup);
		Destroy(gameOverPopupMsg1);
		Destroy(gameOverPopupMsg2);
		

		for (int i=0; i<=5; i++) 
		{
			for (int j=0; j<=4; j++) 
			{
				Destroy(scoreBoard.getPlayerObtainedVsBidGO(i,j));
				Destroy(scoreBoard.getRoundScoreGO(i,j));
			}
		}

		Destroy(player1ObtainedVsBidGO);
		Destroy(player2ObtainedVsBidGO);
		Destroy(player3ObtainedVsBidGO);
		Destroy(player4ObtainedVsBidGO);

		Destroy(chance1Card);
		Destroy(chance2Card);
		Destroy(chance3Card);
		Destroy(chance4Card);
		Destroy(userFace);
	}
}
