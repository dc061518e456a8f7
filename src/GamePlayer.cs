using Facebook.MiniJSON;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Arrays passed to the setters or returned by the getters are the same array objects, not copies.
/// A change made by the caller changes this seat's state.
/// </summary>
public class GamePlayer
{
    // Represents any one of the four players in QUALATIA Flush
    private int playerId;
    // List of all the cursd dealt to a player
    private GameObject[] playerCardSet;
    // List of all the cards as buttons dealt to a player
    private GameObject[] playerCardSetAsButton;
    // Ids of all the cards dealt to a player
    private int[] playerCardSetId;
    // Cardnames of all the cards dealt to a player
    private String[] playerCardSetName;
    // Array indicating if card of a player is visible or not
    private bool[] playerCardSetVisible;
    // Array indicating if card of a player can be moved
    private bool[] playerCardSetMovable;
    // An X-axis array to indicate the real position of x-axis
    private int[] playerCardSetXLocation;
    // An X-axis array to indicate the projected position of x-axis
    private int[] playerCardSetXLocationProjection;
    // A Y-axis array to indicate the projected position of y-axis
    private int[] playerCardSetYLocationProjection;
    // no of cards remaining to be played by this player
    private int playerNoOfCardsRemaining;
    // is this player's turn to play card
    private bool playerIsTurn;
    // the card currently being played by the player
    private GameObject playerCardSelected;
    // x change in between pressing and raising mouse.
    private float playerCardSelectedDeltaX;
    // y change in between pressing and raising mouse
    private float playerCardSelectedDeltaY;
    // the index of card currently being played by the player
    private int playerCardSelectedIndex;
    // the panel to display this player's coins
    private GameObject playerCoins;
    // the panel to display this player's game points
    private GameObject playerGamePoints;
    // the panel to display this player's arrow.
    private GameObject playerArrow;
    // the CHANCE index being played by this player
    // 0 for SPADES
    // 1 for CLIBS
    // 2 for HEARTS
    // 3 for DIAMNONDS
    // 4 for NO TRUMP
    private int playerChanceNo;
    // cardnames for all standard cards to facilitate sorting
    private String[] allCards;
    // CommonMehods to access many common methods such as centering the camera.
    private CommonMethods commonMethods;

    // called at the beginning of the game
    public GamePlayer() {

        int a = 0;

        // Every per-card array holds 13 entries, one for each card dealt, and they are matched to
        // each other by index.
        playerCardSet = new GameObject[13];

        playerCardSetAsButton = new GameObject[13];

        playerCardSetId = new int[13];

        playerCardSetName = new String[13];

        // This count starts at the full hand of 13.
        playerNoOfCardsRemaining = 13;

        // Every seat starts with the turn flag set, so it has to be cleared for the seats that are
        // not playing.
        playerIsTurn = true;

        // -1 means no card is selected. Valid selected indexes are 0..12.
        playerCardSelectedIndex = -1;

        playerCardSetVisible = new bool[13];
        for (a = 0; a < 13; a++) {
            // All thirteen cards start visible and none start movable. Movability has to be
            // switched on before a card can be dragged.
            playerCardSetVisible[a] = true;
        }

        playerCardSetMovable = new bool[13];
        for (a = 0; a < 13; a++) {
            playerCardSetMovable[a] = false;
        }

        playerCardSetXLocation = new int[13];
        for (a = 0; a < 13; a++) {
            // Every real x position starts at 42, which is the same x as the middle projected slot
            // (card 6).
            playerCardSetXLocation[a] = 42;
        }

        playerCardSetXLocationProjection = new int[13];

        // Projected slots are spaced 52 apart along one row. Card 0 sits at x = -270, card 6 at 42
        // and card 12 at 354, all at y = -150.
        playerCardSetYLocationProjection = new int[13];
        for (a = 0; a < 13; a++) {
            playerCardSetXLocationProjection[a] = -270 + 52 * a;
            playerCardSetYLocationProjection[a] = -150;
        }

        // -1 means no trump has been chosen yet. Chosen values are 0..4, as listed at the field.
        playerChanceNo = -1;

        // The index of a card name is suit block * 13 + rank offset, with blocks S=0, H=1, C=2,
        // D=3 and ranks 2..A at offsets 0..12. For example "H10" is 13 + 8 = 21 and "DA" is 39 +
        // 12 = 51. Card ids rely on this order both for naming and for sorting.
        allCards = new String[52];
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

        commonMethods = new CommonMethods();
    }

    // Deprecated
    private void populate(int playerId, ActiveGame activeGame) {
        int a = 0;
        this.playerId = playerId;

        // Only seat 1 is filled here. For any other id the id and name arrays keep their default
        // values.
        if (playerId == 1) {
            for (a = 0; a < 13; a++) {
                playerCardSetId[a] = activeGame.getPlayer1CardSetId()[a];
                // Each id is used as an index into allCards, so it must be in 0..51 or this
                // throws.
                playerCardSetName[a] = allCards[activeGame.getPlayer1CardSetId()[a]];
            }
            // The hand is sorted only after all thirteen ids and names have been copied, because
            // the sort compares across the whole array.
            this.arrangeCardsForAllPlayers();
        }

    }

    /// <summary>
    /// Orders the hand by card id with a simple exchange sort, so spades come first, then hearts,
    /// clubs and diamonds, each from 2 up to ace. For example ids 13 (H2) and 12 (SA) end up as SA
    /// then H2.
    /// </summary>
    private void arrangeCardsForAllPlayers() {
        int i, j;
        int temp;
        String tempString;
        // Only the id and name arrays are reordered. The card objects, buttons, visibility and
        // movability arrays keep their old order, so sort before anything is matched to them by
        // index.
        for (i = 0; i < 13; i++) {
            for (j = i + 1; j < 13; j++) {
                // Strict less-than leaves equal ids where they are. Names are swapped in the same
                // step so that playerCardSetName[i] always stays the name of playerCardSetId[i].
                if (playerCardSetId[j] < playerCardSetId[i]) {
                    temp = playerCardSetId[i];
                    playerCardSetId[i] = playerCardSetId[j];
                    playerCardSetId[j] = temp;
                    tempString = playerCardSetName[i];
                    playerCardSetName[i] = playerCardSetName[j];
                    playerCardSetName[j] = tempString;

                }
            }
        }
    }

    public int getPlayerId() {
        return playerId;
    }

    public void setPlayerId(int playerId) {
        this.playerId = playerId;
    }

    public GameObject[] getPlayerCardSet() {
        return playerCardSet;
    }

    public void setPlayerCardSet(GameObject[] playerCardSet) {
        this.playerCardSet = playerCardSet;
    }

    public GameObject[] getPlayerCardSetAsButton() {
        return playerCardSetAsButton;
    }

    public void setPlayerCardSetAsButton(GameObject[] playerCardSetAsButton) {
        this.playerCardSetAsButton = playerCardSetAsButton;
    }

    public int[] getPlayerCardSetId() {
        return playerCardSetId;
    }

    public void setPlayerCardSetId(int[] playerCardSetId) {
        this.playerCardSetId = playerCardSetId;
    }

    public string[] getPlayerCardSetName() {
        return playerCardSetName;
    }

    public void setPlayerCardSetName(string[] playerCardSetName) {
        this.playerCardSetName = playerCardSetName;
    }

    public bool[] getPlayerCardSetVisible() {
        return playerCardSetVisible;
    }

    public void setPlayerCardSetVisible(bool[] playerCardSetVisible) {
        this.playerCardSetVisible = playerCardSetVisible;
    }

    public bool[] getPlayerCardSetMovable() {
        return playerCardSetMovable;
    }

    public void setPlayerCardSetMovable(bool[] playerCardSetMovable) {
        this.playerCardSetMovable = playerCardSetMovable;
    }

    public int[] getPlayerCardSetXLocation() {
        return playerCardSetXLocation;
    }

    public void setPlayerCardSetXLocation(int[] playerCardSetXLocation) {
        this.playerCardSetXLocation = playerCardSetXLocation;
    }

    public int[] getPlayerCardSetXLocationProjection() {
        return playerCardSetXLocationProjection;
    }

    public void setPlayerCardSetXLocationProjection(int[] playerCardSetXLocationProjection) {
        this.playerCardSetXLocationProjection = playerCardSetXLocationProjection;
    }

    public int[] getPlayerCardSetYLocationProjection() {
        return playerCardSetYLocationProjection;
    }

    public void setPlayerCardSetYLocationProjection(int[] playerCardSetYLocationProjection) {
        this.playerCardSetYLocationProjection = playerCardSetYLocationProjection;
    }

    public int getPlayerNoOfCardsRemaining() {
        return playerNoOfCardsRemaining;
    }

    public void setPlayerNoOfCardsRemaining(int playerNoOfCardsRemaining) {
        this.playerNoOfCardsRemaining = playerNoOfCardsRemaining;
    }

    public bool getPlayerIsTurn() {
        return playerIsTurn;
    }

    public void setPlayerIsTurn(bool playerIsTurn) {
        this.playerIsTurn = playerIsTurn;
    }

    public GameObject getPlayerCardSelected() {
        return playerCardSelected;
    }

    public void setPlayerCardSelected(GameObject playerCardSelected) {
        this.playerCardSelected = playerCardSelected;
    }

    public float getPlayerCardSelectedDeltaX() {
        return playerCardSelectedDeltaX;
    }

    public void setPlayerCardSelectedDeltaX(float playerCardSelectedDeltaX) {
        this.playerCardSelectedDeltaX = playerCardSelectedDeltaX;
    }

    public float getPlayerCardSelectedDeltaY() {
        return playerCardSelectedDeltaY;
    }

    public void setPlayerCardSelectedDeltaY(float playerCardSelectedDeltaY) {
        this.playerCardSelectedDeltaY = playerCardSelectedDeltaY;
    }

    public int getPlayerCardSelectedIndex() {
        return playerCardSelectedIndex;
    }

    public void setPlayerCardSelectedIndex(int playerCardSelectedIndex) {
        this.playerCardSelectedIndex = playerCardSelectedIndex;
    }

    public GameObject getPlayerCoins() {
        return playerCoins;
    }

    public void setPlayerCoins(GameObject playerCoins) {
        this.playerCoins = playerCoins;
    }

    public GameObject getPlayerGamePoints() {
        return playerGamePoints;
    }

    public void setPlayerGamePoints(GameObject playerGamePoints) {
        this.playerGamePoints = playerGamePoints;
    }

    public GameObject getPlayerArrow() {
        return playerArrow;
    }

    public void setPlayerArrow(GameObject playerArrow) {
        this.playerArrow = playerArrow;
    }

    public int getPlayerChanceNo() {
        return playerChanceNo;
    }

    public void setPlayerChanceNo(int playerChanceNo) {
        this.playerChanceNo = playerChanceNo;
    }

}
