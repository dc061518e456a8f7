/*
 * Holds the state of a four-player, 52-card bidding game screen as a partial Unity MonoBehaviour:
 * card codes, each player's 13-card hand and its positions, turn and selection markers, and the
 * flags and timers behind card, bid-box and bid-timer movement. Start publishes the component
 * through the static Instance, builds the helper objects and then calls startANewGame, which
 * writes every per-round field back to its starting value. GameMemoryManager_Callback is the
 * single route by which the memory-synchronisation layer hands control back. It matches the
 * returned method name against fixed strings and runs the matching handler, passing the callback
 * object to those that read a changed value.
 */
using Connecter;
using Facebook.Unity;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameScreen4 : MonoBehaviour
{

    // Common Objects
    private CommonMethods commonMethods = null;
    private GameScreenCommonMethods gameScreenCommonMethods = null;

    // Refresh Game Data
    private GameObject panelObject = null;

    // Refresh Game Data Popup
    private GameObject panelObjectForPopupBkg = null;
    private GameObject panelObjectForPopup = null;

    // All local variables
    private bool isMovementOn = true;
    private bool isPopupVisible = false;
    /// <summary>
    /// Created once in Start; startANewGame does not replace it, so it carries over from one round
    /// to the next.
    /// </summary>
    private ActiveGame activeGame;
    private GameObject startingGameGO;
    /// <summary>
    /// Card-distribution state. startANewGame sets the starting player to 4, the direction to 1,
    /// the card index, offsets and counters to 0, and the maximum offset to 230.
    /// </summary>
    private bool isCardDistributionOn = false;
    private float timerCardDistribution;
    private int timesCardDistribution;
    private int deltaXCardDistribution = 0;
    private int deltaYCardDistribution = 0;
    private int deltaMaxCardDistribution;
    private int whichPlayerToStartCardDistribution;
    private int directionOfCardDistribution;
    private int fromLocationOfCardDistribution; // 4-from center, 1,2,3,4 four players
    private int cardIndexOfCardDistribution;
    private int deltaSendCardDistributionToCenter;
    private bool isShowUser1CardsOn;
    private float timerShowUser1Cards;
    private float LOCAL_TIMER_SPEED = 0.16f;
    private bool startBidBoxAnimation = false;
    private float timerBidBoxAnimation;
    private int scaleFactorBidBoxAnimation;
    private bool movePlayableCardsUp = false;
    private float timerMovePlayableCardsUp;
    private int countFactorMovePlayableCardsUp;
    private bool movePlayableCardsDown = false;
    private float timerMovePlayableCardsDown;
    private int countFactorMovePlayableCardsDown;
    private bool movePlayer1PlayedCardOnTable = false;
    private int player1CardSelectedPartMovement;
    private float timerMovePlayer1PlayedCardOnTable;
    private bool movePlayer2PlayedCardOnTable = false;
    private float player2CardSelectedPartMovement;
    private float timerMovePlayer2PlayedCardOnTable;
    private bool movePlayer3PlayedCardOnTable = false;
    private float player3CardSelectedPartMovement;
    private float timerMovePlayer3PlayedCardOnTable;
    private bool movePlayer4PlayedCardOnTable = false;
    private float player4CardSelectedPartMovement;
    private float timerMovePlayer4PlayedCardOnTable;
    private bool moveTableCardTowardsPlayer1 = false;
    private bool moveTableCardTowardsPlayer2 = false;
    private bool moveTableCardTowardsPlayer3 = false;
    private bool moveTableCardTowardsPlayer4 = false;
    private float timerMoveTableCardTowardsWinner;
    private float moveTableCardTowardsWinnerPartMovement;
    /// <summary>
    /// Card codes indexed 0 to 51. startANewGame fills the array in suit blocks of 13.
    /// </summary>
    private String[] allCards;
    private int suiteId = -1;
    /// <summary>
    /// Every Start overwrites this, so it returns the most recently started GameScreen4.
    /// </summary>
    public static GameScreen4 Instance { get; set; }
    private int bidNumber = 1;
    /// <summary>
    /// One slot per card in the deck. startANewGame swaps in a new, empty array.
    /// </summary>
    private GameObject[] allCardsBack = new GameObject[52];
    private GameObject chance1Card;
    private GameObject chance2Card;
    private GameObject chance3Card;
    private GameObject chance4Card;
    private int chanceNo = 1;
    /// <summary>
    /// A value of -1 means no card id has been stored for that chance yet. startANewGame puts all
    /// three back to -1.
    /// </summary>
    private int chance1CardId = -1;
    private int chance2CardId = -1;
    private int chance3CardId = -1;
    private int chance1XLocation;
    private int chance1YLocation;
    private int chance2XLocation;
    private int chance2YLocation;
    private int chance3XLocation;
    private int chance3YLocation;
    private int chance4XLocation;
    private int chance4YLocation;
    /// <summary>
    /// Seat targets: players 1 and 3 share x 0 at y -200 and 200, while players 2 and 4 mirror each
    /// other at x 400 and -400 with y 60. startANewGame writes these same values again.
    /// </summary>
    private int player1XLocationFinal = 0;
    private int player1YLocationFinal = -200;
    private int player2XLocationFinal = 400;
    private int player2YLocationFinal = 60;
    private int player3XLocationFinal = 0;
    private int player3YLocationFinal = 200;
    private int player4XLocationFinal = -400;
    private int player4YLocationFinal = 60;
    private GameObject gamePointTablePopup = null;
    private GameObject exitPopup = null;
    private GameObject makeABidPopup = null;
    private GameObject gameOverPopup = null;
    private GameObject gameOverPopupMsg1 = null;
    private GameObject gameOverPopupMsg2 = null;

    // Buttons
    private GameObject exitButton = null;
    private GameObject scoreButton = null;
    private GameObject soundOnButton = null;
    private GameObject soundOffButton = null;
    private GameObject selectBidNumber = null;
    /// <summary>
    /// Kept as a string rather than a bool. startANewGame sets it to "Y".
    /// </summary>
    private String isSoundOn;

    // Game Over variables for all players
    private bool isGameOver = false;
    private bool isGameOverFinal = false;

    // All Player 1 variables
    private GameObject[] player1CardSet; // type GameObject
    private GameObject[] player1CardSetAsButton; // type Button
    private int[] player1CardSetId; // type Int
    private String[] player1CardSetName; // type String
    private bool[] player1CardSetVisible = null;
    private bool[] player1CardSetMovable = null;
    /// <summary>
    /// Stays null until startANewGame allocates 13 entries and sets each one to 42.
    /// </summary>
    private int[] player1CardSetXLocation = null;
    private int[] player1CardSetXLocationProjection;
    private int[] player1CardSetYLocationProjection;
    /// <summary>
    /// Each count starts at 13, one quarter of the 52-card deck, and startANewGame restores it.
    /// </summary>
    private int player1NoOfCardsRemaining = 13;
    /// <summary>
    /// Only player 1 starts with the turn flag set. Players 2 to 4 start false, here and in
    /// startANewGame.
    /// </summary>
    private bool player1IsTurn = true;
    private GameObject player1CardSelected;
    private float player1CardSelectedDeltaX;
    private float player1CardSelectedDeltaY;
    /// <summary>
    /// -1 means no card from the hand is selected. This applies to all four players' selected
    /// indexes.
    /// </summary>
    private int player1CardSelectedIndex = -1;
    private GameObject player1Coins;
    private GameObject player1GamePoints;
    private GameObject player1Arrow;
    private int player1ChanceNo = -1;

    // All player 2 variables
    private GameObject[] player2CardSet;
    private int[] player2CardSetId;
    private String[] player2CardSetName;
    private bool[] player2CardSetVisible = null;
    private int[] player2CardSetXLocationProjection;
    private int[] player2CardSetYLocationProjection;
    private int player2NoOfCardsRemaining = 13;
    private bool player2IsTurn = false;
    private float player2CardSelectedDeltaX;
    private float player2CardSelectedDeltaY;
    private int player2CardSelectedIndex = -1;
    private GameObject player2Coins;
    private GameObject player2GamePoints;
    private int player2ChanceNo = -1;

    // All Player 3 variables
    private GameObject[] player3CardSet;
    private int[] player3CardSetId;
    private int player3NoOfCardsRemaining = 13;
    private bool player3IsTurn = false;
    private int player3CardSelectedIndex = -1;
    private GameObject player3Coins;
    private GameObject player3GamePoints;
    private string[] player3CardSetName;
    private bool[] player3CardSetVisible = null;
    private int[] player3CardSetXLocationProjection;
    private int[] player3CardSetYLocationProjection;
    private float player3CardSelectedDeltaX;
    private float player3CardSelectedDeltaY;
    private int player3ChanceNo = -1;

    // All Player 4 variables
    private GameObject[] player4CardSet;
    private int[] player4CardSetId;
    private int player4NoOfCardsRemaining = 13;
    private bool player4IsTurn = false;
    private int player4CardSelectedIndex = -1;
    private GameObject player4Coins;
    private GameObject player4GamePoints;
    private String[] player4CardSetName;
    private bool[] player4CardSetVisible = null;
    private int[] player4CardSetXLocationProjection;
    private int[] player4CardSetYLocationProjection;
    private float player4CardSelectedDeltaX;
    private float player4CardSelectedDeltaY;
    private int player4ChanceNo = -1;

    // Score Board
    private GameObject player1ObtainedVsBidGO;
    private GameObject player2ObtainedVsBidGO;
    private GameObject player3ObtainedVsBidGO;
    private GameObject player4ObtainedVsBidGO;
    private GameObject scoreScreenPopup = null;
    private ScoreBoard scoreBoard = null;

    // Bid timer for Player
    private bool bidTimerForPlayer1OnTable = false;
    /// <summary>
    /// Each player's bid timer starts with 35 in its part-movement counter, a timer of 0 and
    /// direction 1.
    /// </summary>
    private int bidTimerForPlayer1OnTablePartMovement = 35;
    private float timerbidTimerForPlayer1OnTable = 0;
    private int directionBidTimerForPlayer1OnTable = 1; // 1 - right, -1 - left
    private GameObject bidTimerForPlayer1GO1;
    private GameObject bidTimerForPlayer1GO2;
    private GameObject bidTimerForPlayer1GO3;
    private GameObject bidTimerForPlayer1GO4;
    private int bidTimerForPlayer1X = -344;
    private int bidTimerForPlayer1Y = -119;
    private bool bidTimerForPlayer2OnTable = false;
    private int bidTimerForPlayer2OnTablePartMovement = 35;
    private float timerbidTimerForPlayer2OnTable = 0;
    private int directionBidTimerForPlayer2OnTable = 1; // 1 - right, -1 - left
    private GameObject bidTimerForPlayer2GO1;
    private GameObject bidTimerForPlayer2GO2;
    private GameObject bidTimerForPlayer2GO3;
    private GameObject bidTimerForPlayer2GO4;
    private int bidTimerForPlayer2X = -344;
    private int bidTimerForPlayer2Y = -119;
    private bool bidTimerForPlayer3OnTable = false;
    private int bidTimerForPlayer3OnTablePartMovement = 35;
    private float timerbidTimerForPlayer3OnTable = 0;
    private int directionBidTimerForPlayer3OnTable = 1; // 1 - right, -1 - left
    private GameObject bidTimerForPlayer3GO1;
    private GameObject bidTimerForPlayer3GO2;
    private GameObject bidTimerForPlayer3GO3;
    private GameObject bidTimerForPlayer3GO4;
    private int bidTimerForPlayer3X = -344;
    private int bidTimerForPlayer3Y = 81;
    private bool bidTimerForPlayer4OnTable = false;
    private int bidTimerForPlayer4OnTablePartMovement = 35;
    private float timerbidTimerForPlayer4OnTable = 0;
    private int directionBidTimerForPlayer4OnTable = 1; // 1 - right, -1 - left
    private GameObject bidTimerForPlayer4GO1;
    private GameObject bidTimerForPlayer4GO2;
    private GameObject bidTimerForPlayer4GO3;
    private GameObject bidTimerForPlayer4GO4;
    /// <summary>
    /// The four bid timers share the same defaults except player 3's y, which is 81 instead of
    /// -119, and player 4's x, which is -544 instead of -344. startANewGame restores exactly these
    /// values.
    /// </summary>
    private int bidTimerForPlayer4X = -544;
    private int bidTimerForPlayer4Y = -119;
    /// <summary>
    /// Set back to 0 at the end of startANewGame.
    /// </summary>
    private int noOfCardsPlayedFromHand = 0;

    /// <summary>
    /// Sends a completed memory operation back to this screen by comparing getReturnCallMethod()
    /// with each known handler name in turn, using exact, case-sensitive string equality. The
    /// WaitForAMemoryValueChange and WFAMVC handlers receive the callback object, and the other
    /// handlers take no arguments. A name that matches none of the fourteen branches is only
    /// logged. A new handler needs its own branch whose literal is character-for-character the name
    /// passed as the return method.
    /// </summary>
    public void GameMemoryManager_Callback(GameMemoryCallbackVar gameMemoryCallbackVar)
    {
        // Logged before any matching, so every callback leaves a trace whether or not a branch
        // handles it.
        Debugger.Log("Control Return to Caller Class calling Method = " + gameMemoryCallbackVar.getReturnCallMethod());

        if (gameMemoryCallbackVar.getReturnCallMethod().Equals("callback_WaitFor2MemoryValues_synchronizeBothPlayers"))
        {
            callback_WaitFor2MemoryValues_synchronizeBothPlayers();
        }
        else if (gameMemoryCallbackVar.getReturnCallMethod().Equals("callback_WaitFor2MemoryValues_StartCardDistribution"))
        {
            callback_WaitFor2MemoryValues_StartCardDistribution();
        }
        else if (gameMemoryCallbackVar.getReturnCallMethod().Equals("callback_GetAMemoryValue_getP1BidValue"))
        {
            callback_GetAMemoryValue_getP1BidValue();
        }
        else if (gameMemoryCallbackVar.getReturnCallMethod().Equals("callback_WaitFor2MemoryValues_P1BidPlacedAccepted"))
        {
            callback_WaitFor2MemoryValues_P1BidPlacedAccepted();
        }
        else if (gameMemoryCallbackVar.getReturnCallMethod().Equals("callback_WaitFor2MemoryValues_P2BidPlacedAccepted"))
        {
            callback_WaitFor2MemoryValues_P2BidPlacedAccepted();
        }
        else if (gameMemoryCallbackVar.getReturnCallMethod().Equals("callback_SetAMemoryValue_P1BidPlaced"))
        {
            callback_SetAMemoryValue_P1BidPlaced();
        }
        else if (gameMemoryCallbackVar.getReturnCallMethod().Equals("callback_WaitForAMemoryValueChange_getP1BidValue_inP3Mobile"))
        {
            // This branch and the ones after it forward gameMemoryCallbackVar, so the handler can
            // read the value carried by the callback.
            callback_WaitForAMemoryValueChange_getP1BidValue_inP3Mobile(gameMemoryCallbackVar);
        }
        else if (gameMemoryCallbackVar.getReturnCallMethod().Equals("callback_WaitForAMemoryValueChange_getP2BidValue"))
        {
            callback_WaitForAMemoryValueChange_getP2BidValue(gameMemoryCallbackVar);
        }
        else if (gameMemoryCallbackVar.getReturnCallMethod().Equals("callback_WaitForAMemoryValueChange_getP3BidValue"))
        {
            callback_WaitForAMemoryValueChange_getP3BidValue(gameMemoryCallbackVar);
        }
        else if (gameMemoryCallbackVar.getReturnCallMethod().Equals("callback_WaitForAMemoryValueChange_getP4BidValue"))
        {
            callback_WaitForAMemoryValueChange_getP4BidValue(gameMemoryCallbackVar);
        }
        else if (gameMemoryCallbackVar.getReturnCallMethod().Equals("callback_WFAMVC_Player3WaitingForPlayer1Move"))
        {
            callback_WFAMVC_Player3WaitingForPlayer1Move(gameMemoryCallbackVar);
        }
        else if (gameMemoryCallbackVar.getReturnCallMethod().Equals("callback_WFAMVC_Player3WaitingForPlayer2Move"))
        {
            callback_WFAMVC_Player3WaitingForPlayer2Move(gameMemoryCallbackVar);
        }
        else if (gameMemoryCallbackVar.getReturnCallMethod().Equals("callback_WFAMVC_Player1WaitingForPlayer3Move"))
        {
            callback_WFAMVC_Player1WaitingForPlayer3Move(gameMemoryCallbackVar);
        }
        else if (gameMemoryCallbackVar.getReturnCallMethod().Equals("callback_WFAMVC_Player3WaitingForPlayer4Move"))
        {
            callback_WFAMVC_Player3WaitingForPlayer4Move(gameMemoryCallbackVar);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        Debugger.Log(String.Empty);
        // Published before the helpers and the new game are set up.
        Instance = this;
        commonMethods = new CommonMethods();
        // The font name is set on the helper right after it is created, before any other use of it
        // in this method.
        commonMethods.setFontName("Calibri");
        gameScreenCommonMethods = new GameScreenCommonMethods();
        // The only place activeGame is assigned in this code, so a new round reuses this object.
        activeGame = new ActiveGame();

        // Start a new game
        startANewGame();
    }

    /// <summary>
    /// Puts every per-round field back to its starting value: the deck codes, all four hands, turn
    /// and selection markers, animation flags and counters, seat targets, the score board and the
    /// bid timers. Most values match the field initializers, so a repeat call returns these fields
    /// to the state of a freshly loaded component. Popup, button and panel references, activeGame,
    /// the helper objects and LOCAL_TIMER_SPEED are not touched, and neither are
    /// timerCardDistribution or the chance positions.
    /// </summary>
    private void startANewGame()
    {
        Debugger.Log(String.Empty);
        // Refresh all game variables and begin a new game.
        isMovementOn = true;
        isPopupVisible = false;
        bidNumber = 1;
        isCardDistributionOn = false;
        deltaXCardDistribution = 0;
        deltaYCardDistribution = 0;
        // Distribution starts from player 4 with direction 1 and from location 4, with a maximum
        // offset of 230 and all counters at 0.
        whichPlayerToStartCardDistribution = 4;
        directionOfCardDistribution = 1;
        cardIndexOfCardDistribution = 0;
        fromLocationOfCardDistribution = 4; // Default
        deltaMaxCardDistribution = 230;
        deltaSendCardDistributionToCenter = 0;
        timesCardDistribution = 0;
        isShowUser1CardsOn = false;
        timerShowUser1Cards = 0;

        // Allocated here, ahead of the loop below that fills every entry with 42. If this line
        // moved after that loop, the loop would write into a null array.
        player1CardSetXLocation = new int[13];
        // Fullset of 52 cards
        allCards = new String[52];
        // Code is suit letter plus rank, with suits ordered S, H, C, D and ranks 2 to 10, J, Q, K,
        // A. So index = suit block × 13 + rank position; for example "HQ" is 1 × 13 + 10 = 23.
        allCards[0] = "S2";
        allCards[1] = "S3";
        allCards[2] = "S4";
        allCards[3] = "S5";
        allCards[4] = "S6";
        allCards[5] = "S7";
        allCards[6] = "S8";
        allCards[7] = "S9";
        allCards[8] = "S10";
        allCards[9] = "SJ";
        allCards[10] = "SQ";
        allCards[11] = "SK";
        allCards[12] = "SA";
        allCards[13] = "H2";
        allCards[14] = "H3";
        allCards[15] = "H4";
        allCards[16] = "H5";
        allCards[17] = "H6";
        allCards[18] = "H7";
        allCards[19] = "H8";
        allCards[20] = "H9";
        allCards[21] = "H10";
        allCards[22] = "HJ";
        allCards[23] = "HQ";
        allCards[24] = "HK";
        allCards[25] = "HA";
        allCards[26] = "C2";
        allCards[27] = "C3";
        allCards[28] = "C4";
        allCards[29] = "C5";
        allCards[30] = "C6";
        allCards[31] = "C7";
        allCards[32] = "C8";
        allCards[33] = "C9";
        allCards[34] = "C10";
        allCards[35] = "CJ";
        allCards[36] = "CQ";
        allCards[37] = "CK";
        allCards[38] = "CA";
        allCards[39] = "D2";
        allCards[40] = "D3";
        allCards[41] = "D4";
        allCards[42] = "D5";
        allCards[43] = "D6";
        allCards[44] = "D7";
        allCards[45] = "D8";
        allCards[46] = "D9";
        allCards[47] = "D10";
        allCards[48] = "DJ";
        allCards[49] = "DQ";
        allCards[50] = "DK";
        allCards[51] = "DA";

        // -1, the same as the field initializer, marks that no suite id is set.
        suiteId = -1;

        // All initializations fo Player 1 variables
        player1CardSet = new GameObject[13];
        player1CardSetAsButton = new GameObject[13];
        player1CardSetId = new int[13];
        player1CardSetName = new String[13];
        player1NoOfCardsRemaining = 13;
        player1IsTurn = true;
        player1CardSelectedIndex = -1;
        player1CardSelectedPartMovement = 1;
        movePlayer1PlayedCardOnTable = false;
        player1CardSetVisible = new bool[13];
        // All 13 cards in player 1's hand start visible and none start movable.
        for (int i = 0; i < 13; i++)
        {
            player1CardSetVisible[i] = true;
        }
        player1CardSetMovable = new bool[13];
        for (int i = 0; i < 13; i++)
        {
            player1CardSetMovable[i] = false;
        }
        for (int i = 0; i < 13; i++)
        {
            player1CardSetXLocation[i] = 42;
        }
        player1CardSetXLocationProjection = new int[13];
        player1CardSetYLocationProjection = new int[13];
        for (int i = 0; i < 13; i++)
        {
            // Player 1's cards are spread 52 apart along y -150. For example, i = 0 gives x -270
            // and i = 12 gives -270 + 624 = 354.
            player1CardSetXLocationProjection[i] = -270 + (52 * i);
            player1CardSetYLocationProjection[i] = -150;
        }
        player1ChanceNo = -1;

        // All initializations fo Player 2 variables
        player2CardSet = new GameObject[13];
        player2CardSetId = new int[13];
        player2CardSetName = new String[13];
        player2NoOfCardsRemaining = 13;
        player2IsTurn = false;
        player2CardSelectedIndex = -1;
        player2CardSelectedPartMovement = 1;
        movePlayer2PlayedCardOnTable = false;
        player2CardSetVisible = new bool[13];
        for (int i = 0; i < 13; i++)
        {
            player2CardSetVisible[i] = true;
        }
        player2CardSetXLocationProjection = new int[13];
        player2CardSetYLocationProjection = new int[13];
        for (int i = 0; i < 13; i++)
        {
            // All of player 2's cards share one point, (400, 35), instead of being spread out.
            player2CardSetXLocationProjection[i] = 400;
            player2CardSetYLocationProjection[i] = 35;
        }
        // The player 2 delta is +34 on x and the player 4 delta is -34, mirroring each other.
        // Player 3 instead uses 0 on x and 18.2 on y.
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
        for (int i = 0; i < 13; i++)
        {
            player3CardSetVisible[i] = true;
        }
        player3CardSetXLocationProjection = new int[13];
        player3CardSetYLocationProjection = new int[13];
        for (int i = 0; i < 13; i++)
        {
            // Player 3's cards all share (0, 250), and player 4's cards below share (-400, 35).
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
        for (int i = 0; i < 13; i++)
        {
            player4CardSetVisible[i] = true;
        }
        player4CardSetXLocationProjection = new int[13];
        player4CardSetYLocationProjection = new int[13];
        for (int i = 0; i < 13; i++)
        {
            player4CardSetXLocationProjection[i] = -400;
            player4CardSetYLocationProjection[i] = 35;
        }
        player4CardSelectedDeltaX = -34;
        player4CardSelectedDeltaY = 0;
        player4ChanceNo = -1;

        // A new array replaces the old one, so references to earlier card-back objects are lost.
        // The GameObjects themselves are not destroyed by this line.
        allCardsBack = new GameObject[52];
        // The bid-box animation scale restarts at 10, and both playable-card movement counters
        // restart at 1 with their flags off.
        scaleFactorBidBoxAnimation = 10;
        startBidBoxAnimation = false;

        movePlayableCardsUp = false;
        countFactorMovePlayableCardsUp = 1;
        movePlayableCardsDown = false;
        countFactorMovePlayableCardsDown = 1;

        // The chance sequence restarts at 1, no table card moves toward any player, and the winner
        // part-movement counter is back at 1.
        chanceNo = 1;
        moveTableCardTowardsPlayer1 = false;
        moveTableCardTowardsPlayer2 = false;
        moveTableCardTowardsPlayer3 = false;
        moveTableCardTowardsPlayer4 = false;
        moveTableCardTowardsWinnerPartMovement = 1;
        // Seat targets are written again with the same values as their initializers.
        player1XLocationFinal = 0;
        player1YLocationFinal = -200;
        player2XLocationFinal = 400;
        player2YLocationFinal = 60;
        player3XLocationFinal = 0;
        player3YLocationFinal = 200;
        player4XLocationFinal = -400;
        player4YLocationFinal = 60;
        chance1CardId = -1;
        chance2CardId = -1;
        chance3CardId = -1;

        // Sound is reset to "Y" on every new game, whatever it was before.
        isSoundOn = "Y";

        // Game Over Popup
        isGameOver = false;
        isGameOverFinal = false;

        // A new ScoreBoard object replaces the previous one at the start of each game.
        scoreBoard = new ScoreBoard();

        // The four bid-timer blocks are reset to the same values as their initializers, including
        // player 3's y of 81 and player 4's x of -544.
        bidTimerForPlayer1OnTable = false;
        bidTimerForPlayer1OnTablePartMovement = 35;
        timerbidTimerForPlayer1OnTable = 0;
        directionBidTimerForPlayer1OnTable = 1; // 1 - right, -1 - left
        bidTimerForPlayer1X = -344;
        bidTimerForPlayer1Y = -119;
        bidTimerForPlayer2OnTable = false;
        bidTimerForPlayer2OnTablePartMovement = 35;
        timerbidTimerForPlayer2OnTable = 0;
        directionBidTimerForPlayer2OnTable = 1; // 1 - right, -1 - left
        bidTimerForPlayer2X = -344;
        bidTimerForPlayer2Y = -119;
        bidTimerForPlayer3OnTable = false;
        bidTimerForPlayer3OnTablePartMovement = 35;
        timerbidTimerForPlayer3OnTable = 0;
        directionBidTimerForPlayer3OnTable = 1; // 1 - right, -1 - left
        bidTimerForPlayer3X = -344;
        bidTimerForPlayer3Y = 81;
        bidTimerForPlayer4OnTable = false;
        bidTimerForPlayer4OnTablePartMovement = 35;
        timerbidTimerForPlayer4OnTable = 0;
        directionBidTimerForPlayer4OnTable = 1; // 1 - right, -1 - left
        bidTimerForPlayer4X = -544;
        bidTimerForPlayer4Y = -119;

        // Resets the count of cards played from the hand to 0, matching its initializer.
        noOfCardsPlayedFromHand = 0;
    }
}
