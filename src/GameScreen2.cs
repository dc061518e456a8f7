/*
 * Holds the state of a four-player card game screen as a Unity component: popup and button
 * objects, each player's cards in parallel arrays, and many animation flags paired with timers and
 * step counters. These cover card dealing, the bid box, moving playable cards up and down, cards
 * played to the table and collected by a winner, and per-player bid timers. When Unity starts the
 * component, Start publishes it through the static Instance property and creates the CommonMethods
 * helper it keeps.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameScreen2 : MonoBehaviour
{
	
	/// <summary>
	/// Null until Start runs on some GameScreen2, then points to the instance whose Start ran most
	/// recently.
	/// </summary>
	public static GameScreen2 Instance { get; set; }
	CommonMethods commonMethods;
	GameObject panelObject;
	GameObject panelObjectForPopupBkg;
	GameObject panelObjectForPopup;
	bool isMovementOn;
	bool isPopupVisible;
	bool isCardDistributionOn;
	float timerCardDistribution;
	/// <summary>
	/// Card-dealing state on one line: repetition count, x and y step sizes, a maximum step, the
	/// starting player, direction, source location, current card index and the step used to send
	/// cards to the centre.
	/// </summary>
	int timesCardDistribution,deltaXCardDistribution,deltaYCardDistribution,deltaMaxCardDistribution,whichPlayerToStartCardDistribution,directionOfCardDistribution,fromLocationOfCardDistribution,cardIndexOfCardDistribution,deltaSendCardDistributionToCenter;
	bool isShowUser1CardsOn;
	float timerShowUser1Cards;
	bool startBidBoxAnimation;
	float timerBidBoxAnimation;
	int scaleFactorBidBoxAnimation;
	bool movePlayableCardsUp;
	float timerMovePlayableCardsUp;
    int countFactorMovePlayableCardsUp;
    bool movePlayableCardsDown;
	float timerMovePlayableCardsDown;
	int countFactorMovePlayableCardsDown;
	bool movePlayer1PlayedCardOnTable;
	int player1CardSelectedPartMovement;
    float timerMovePlayer1PlayedCardOnTable;
	bool movePlayer2PlayedCardOnTable;
	/// <summary>
	/// Unlike player1CardSelectedPartMovement, which is an int, the movement progress for players
	/// two to four is a float.
	/// </summary>
	float player2CardSelectedPartMovement;
    float timerMovePlayer2PlayedCardOnTable;
	bool movePlayer3PlayedCardOnTable;
	float player3CardSelectedPartMovement;
    float timerMovePlayer3PlayedCardOnTable;
	bool movePlayer4PlayedCardOnTable;
	float player4CardSelectedPartMovement;
    float timerMovePlayer4PlayedCardOnTable;
	/// <summary>
	/// Only one timer and one progress value below serve all four winner flags.
	/// </summary>
	bool moveTableCardTowardsPlayer1,moveTableCardTowardsPlayer2,moveTableCardTowardsPlayer3,moveTableCardTowardsPlayer4;
	float timerMoveTableCardTowardsWinner,moveTableCardTowardsWinnerPartMovement;
	bool bidTimerForPlayer1OnTable;
	int bidTimerForPlayer1OnTablePartMovement;
	float timerbidTimerForPlayer1OnTable;
	int directionBidTimerForPlayer1OnTable;
	/// <summary>
	/// Each bid timer for players one to three has four GameObjects and an x and y position of its
	/// own.
	/// </summary>
	GameObject bidTimerForPlayer1GO1,bidTimerForPlayer1GO2,bidTimerForPlayer1GO3,bidTimerForPlayer1GO4;
	int bidTimerForPlayer1X,bidTimerForPlayer1Y;
	bool bidTimerForPlayer2OnTable;
	int bidTimerForPlayer2OnTablePartMovement;
	float timerbidTimerForPlayer2OnTable;
	int directionBidTimerForPlayer2OnTable;
	GameObject bidTimerForPlayer2GO1,bidTimerForPlayer2GO2,bidTimerForPlayer2GO3,bidTimerForPlayer2GO4;
	int bidTimerForPlayer2X,bidTimerForPlayer2Y;
	bool bidTimerForPlayer3OnTable;
	int bidTimerForPlayer3OnTablePartMovement;
	float timerbidTimerForPlayer3OnTable;
	int directionBidTimerForPlayer3OnTable;
	GameObject bidTimerForPlayer3GO1,bidTimerForPlayer3GO2,bidTimerForPlayer3GO3,bidTimerForPlayer3GO4;
	int bidTimerForPlayer3X,bidTimerForPlayer3Y;

	//game will wait for few seconds for starting things and animations in the game
	bool waitForStartingAnimationInGame;
	float timerWaitForStartingAnimationInGame;
	int countWaitForStartingAnimationInGame;

	string[] allCards;
	int suiteId, bidNumber;
	GameObject[] allCardsBack;
	GameObject chance1Card,chance2Card,chance3Card,chance4Card;
	int chanceNo,chance1CardId,chance2CardId,chance3CardId;
	int chance1XLocation,chance1YLocation,chance2XLocation,chance2YLocation,chance3XLocation,chance3YLocation,chance4XLocation,chance4YLocation;
	int player1XLocationFinal,player1YLocationFinal,player2XLocationFinal,player2YLocationFinal,player3XLocationFinal,player3YLocationFinal,player4XLocationFinal,player4YLocationFinal;
	GameObject gamePointTablePopup;
	GameObject exitPopup, makeABidPopup, gameOverPopup, gameOverPopupMsg1, gameOverPopupMsg2;
	GameObject exitButton, scoreButton;
	GameObject soundOnButton,soundOffButton;
	GameObject selectBidNumber;
	string isSoundOn;
	bool isGameOver,isGameOverFinal;
	
	/// <summary>
	/// These player1 arrays are parallel, so one index refers to the same card slot in each. Player
	/// 1 also has button objects, movable flags and plain x locations, which players two to four
	/// lack.
	/// </summary>
	GameObject[] player1CardSet;
	GameObject[] player1CardSetAsButton;
	int[] player1CardSetId;
	string[] player1CardSetName;
	bool[] player1CardSetVisible;
	bool[] player1CardSetMovable;
	int[] player1CardSetXLocation;
	int[] player1CardSetXLocationProjection;
	int[] player1CardSetYLocationProjection;
	/// <summary>
	/// A count that is separate from the array lengths, so it must be kept in step with the visible
	/// flags when cards are played.
	/// </summary>
	int player1NoOfCardsRemaining;
	bool player1IsTurn;
	GameObject player1CardSelected;
	float player1CardSelectedDeltaX,player1CardSelectedDeltaY;
	int player1CardSelectedIndex;
	GameObject player1Coins;
	GameObject player1GamePoints;
	GameObject player1Arrow;
	int player1ChanceNo;

	
	GameObject[] player2CardSet;
	int[] player2CardSetId;
	string[] player2CardSetName;
	bool[] player2CardSetVisible;
	int[] player2CardSetXLocationProjection;
	int[] player2CardSetYLocationProjection;
	int player2NoOfCardsRemaining;
	bool player2IsTurn;
	float player2CardSelectedDeltaX,player2CardSelectedDeltaY;
	int player2CardSelectedIndex;
	GameObject player2Coins;
	GameObject player2GamePoints;
	int player2ChanceNo;
	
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
	float player3CardSelectedDeltaX,player3CardSelectedDeltaY;
	int player3ChanceNo;
	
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
	float player4CardSelectedDeltaX,player4CardSelectedDeltaY;
	int player4ChanceNo;

	//after every chance or round, we populate relevant objects to display bid vs obtained
	GameObject player1ObtainedVsBidGO,player2ObtainedVsBidGO,player3ObtainedVsBidGO,player4ObtainedVsBidGO;

	GameObject scoreScreenPopup;
	ScoreBoard scoreBoard;
	ActiveGame activeGame;

	//game won't read the server memory everytime. We will only check for server memory at a specified intervals
	float READ_SERVER_MEMORY_FREQUENCY = 0.1f;
	float LOCAL_TIMER_SPEED = 0.16f;
	/// <summary>
	/// Unity calls Start once, before the component's first Update. Only Instance and commonMethods
	/// are set here; every other field keeps its default of null, false or 0 until something
	/// assigns it.
	/// </summary>
	void Start()
	{
		Debug.Log("********** GameScreen2 : Start **********");
		// Overwrites any earlier value, so if two GameScreen2 components exist, Instance refers to
		// whichever started last.
		GameScreen2.Instance = this;
		commonMethods = new CommonMethods();
	}
}
