/*
 * Runs the deal and the bidding for a two-player online game. Each device shows its own seat at
 * the bottom, and seat 1's device computes the bids for seats 2 and 4. Card ids from activeGame
 * are mapped onto the screen slots player1 to player4 by the local seat. StartAnimation and its
 * callback sync the two devices through shared memory keys, and bids travel over HTTP. Bidding
 * follows seat order 1, 2, 3, 4, and each device waits for the game key's value to change from its
 * stored baseline before it reads the next bid. On both devices the fourth bid leads to
 * InitiateGamePlay, where seat 1 moves first.
 */
using UnityEngine;
using System.Collections;
using System;
using ClsLib;
using StreamHandleLib;
using Facebook.Unity;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using ExitGames.Client.Photon;
using Photon;

public partial class GameScreen4 : MonoBehaviour
{
    //******************** START ********** VsOnePlayer GAME PLAY *************************************************************
    private void StopTimerForP4()
    {
        Debugger.Log(string.Empty);
        // Stops the left-hand turn timer: the flag goes off and all four strips of its frame are
        // hidden. The bid handlers below repeat these same steps inline for the other slots.
        bidTimerForPlayer4OnTable = false;
        bidTimerForPlayer4GO1.SetActive(false); bidTimerForPlayer4GO2.SetActive(false); bidTimerForPlayer4GO3.SetActive(false); bidTimerForPlayer4GO4.SetActive(false);
    }

    /// <summary>
    /// Builds the card images for all four hands from activeGame's card ids; no shuffling happens
    /// here. Seat 1's device maps game players 1, 2, 3 and 4 onto slots player1 to player4 in that
    /// order. Seat 3's device maps them as 3, 4, 1 and 2, so on either device slot player1 is the
    /// local hand. On any other seat number the id and name arrays keep their old contents.
    /// </summary>
    private void shuffleAndDistributeCards()
    {
        Debugger.Log(string.Empty);
        int i;

        // SORT THE PLAYER'S CARD ID AND CARD NAME
        for (i = 0; i < 13; i++)
        {
            // A card id is also an index into allCards, which gives the sprite name loaded from
            // the Card folder.
            if (activeGame.getMyPlayerNumberOnTheGameTable() == 1){player1CardSetId[i] = activeGame.getPlayer1CardSetId()[i];player1CardSetName[i] = allCards[activeGame.getPlayer1CardSetId()[i]];}
            else if (activeGame.getMyPlayerNumberOnTheGameTable() == 3) { player1CardSetId[i] = activeGame.getPlayer3CardSetId()[i]; player1CardSetName[i] = allCards[activeGame.getPlayer3CardSetId()[i]]; }
        }

        //DISPLAY CARDS FOR PLAYER1
        for (i = 0; i < 13; i++)
        {
            // The local hand gets two objects per card, a plain image and a button with the same
            // sprite. Both are placed at the current projection values and hidden, and
            // ShowUser1CardsAnimation later reveals only the plain images.
            player1CardSet[i] = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player1CardSetName[i], player1CardSetXLocation[i], player1CardSetYLocationProjection[i], 80, 116);
            player1CardSet[i].SetActive(false);
            // imageNo is a fresh copy on each pass. The lambda captures it instead of i because i
            // is declared outside the loop and ends at 13, so capturing i would make every card
            // report 13.
            int imageNo = i;
            player1CardSetAsButton[i] = commonMethods.CreateButtonWithImage(panelObject.transform, "Card/" + player1CardSetName[i], player1CardSetXLocation[i], player1CardSetYLocationProjection[i], 80, 116, () => { Player1CardClicked(imageNo); });
            player1CardSetAsButton[i].SetActive(false);
        }

        // SORT THE PLAYER'S CARD ID AND CARD NAME 
        for (i = 0; i < 13; i++)
        {
            if (activeGame.getMyPlayerNumberOnTheGameTable() == 1) { player2CardSetId[i] = activeGame.getPlayer2CardSetId()[i]; player2CardSetName[i] = allCards[activeGame.getPlayer2CardSetId()[i]]; }
            else if (activeGame.getMyPlayerNumberOnTheGameTable() == 3) { player2CardSetId[i] = activeGame.getPlayer4CardSetId()[i]; player2CardSetName[i] = allCards[activeGame.getPlayer4CardSetId()[i]]; }
        }

        //DISPLAY CARDS FOR PLAYER2
        for (i = 0; i < 13; i++)
        {
            // Only the local hand gets buttons; the other three hands are plain images, all
            // hidden.
            player2CardSet[i] = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player2CardSetName[i], player2CardSetXLocationProjection[i], player2CardSetYLocationProjection[i], 80, 116);
            player2CardSet[i].SetActive(false);
        }

        // SORT THE PLAYER'S CARD ID AND CARD NAME 
        for (i = 0; i < 13; i++)
        {
            if (activeGame.getMyPlayerNumberOnTheGameTable() == 1){player3CardSetId[i] = activeGame.getPlayer3CardSetId()[i];player3CardSetName[i] = allCards[activeGame.getPlayer3CardSetId()[i]];}
            else if (activeGame.getMyPlayerNumberOnTheGameTable() == 3) { player3CardSetId[i] = activeGame.getPlayer1CardSetId()[i]; player3CardSetName[i] = allCards[activeGame.getPlayer1CardSetId()[i]]; }
        }

        //DISPLAY CARDS FOR PLAYER3
        for (i = 0; i < 13; i++)
        {
            player3CardSet[i] = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player3CardSetName[i], player3CardSetXLocationProjection[i], player3CardSetYLocationProjection[i], 80, 116);
            player3CardSet[i].SetActive(false);
        }

        // SORT THE PLAYER'S CARD ID AND CARD NAME 
        for (i = 0; i < 13; i++)
        {
            if (activeGame.getMyPlayerNumberOnTheGameTable() == 1) { player4CardSetId[i] = activeGame.getPlayer4CardSetId()[i]; player4CardSetName[i] = allCards[activeGame.getPlayer4CardSetId()[i]]; }
            else if (activeGame.getMyPlayerNumberOnTheGameTable() == 3) { player4CardSetId[i] = activeGame.getPlayer2CardSetId()[i]; player4CardSetName[i] = allCards[activeGame.getPlayer2CardSetId()[i]]; }
        }

        //DISPLAY CARDS FOR PLAYER4
        for (i = 0; i < 13; i++)
        {
            player4CardSet[i] = commonMethods.CreateImageAtLoc(panelObject.transform, "Card/" + player4CardSetName[i], player4CardSetXLocationProjection[i], player4CardSetYLocationProjection[i], 80, 116);
            player4CardSet[i].SetActive(false);
        }

        // This loop runs after the images exist and sets the projection arrays for the deal. The
        // local hand fans out along y -150 from x -270 in steps of 52, so card 0 sits at -270 and
        // card 12 at 354. Each other hand stacks on one point: right (400,35), top (0,250) and
        // left (-400,35).
        for (i = 0; i < 13; i++)
        {
            player1CardSetVisible[i] = true;player1CardSetXLocationProjection[i] = (-270 + (52*i)) ;player1CardSetYLocationProjection[i] = -150;
            player2CardSetVisible[i] = true;player2CardSetXLocationProjection[i] = 400;player2CardSetYLocationProjection[i] = 35;
            player3CardSetVisible[i] = true;player3CardSetXLocationProjection[i] = 0;player3CardSetYLocationProjection[i] = 250;
            player4CardSetVisible[i] = true;player4CardSetXLocationProjection[i] = -400;player4CardSetYLocationProjection[i] = 35;
        }
    }

    private void StartAnimation()
    {
        Debugger.Log(string.Empty);
        // Writes "1" to this device's memory key and then waits until both this key and the
        // opponent's key read "1". The callback is passed by name as a string, so renaming
        // callback_WaitFor2MemoryValues_StartCardDistribution gives no compile error.
        GameMemoryManager2.Instance.SetAMemoryValue(
            PlayerPrefs.GetString("unique_id"), 1, 1, 1,
            (ScoreBoardDBVsOnePlayer.getMyMemKeyVsOnePlayer()), "1",
            "GameScreen4", string.Empty);

        GameMemoryManager2.Instance.WaitFor2MemoryValues(
            ScoreBoardDBVsOnePlayer.getMyMemKeyVsOnePlayer(), "1", ScoreBoardDBVsOnePlayer.getOppMemKeyVsOnePlayer(), "1",
            10, "GameScreen4", "callback_WaitFor2MemoryValues_StartCardDistribution");
    }

    void callback_WaitFor2MemoryValues_StartCardDistribution()
    {
        Debugger.Log(string.Empty);
        // Only raises the flag that lets card distribution go ahead; no card is dealt here.
        isCardDistributionOn = true;
    }

    void ShowUser1CardsAnimation()
    {
        Debugger.Log(string.Empty);
        // Hides all 52 backs and shows the 13 plain local images, not their button copies. This
        // needs every allCardsBack entry to be set.
        for (int i = 0; i < 52; i++)
        {
            allCardsBack[i].SetActive(false);
        }

        for (int j = 0; j < 13; j++)
        {
            player1CardSet[j].SetActive(true);
        }
        // The flag is set before the cleanup. Both handshake keys from StartAnimation are then
        // deleted under the game key, and this device's game request is removed from the server.
        isShowUser1CardsOn = true;

        //ARANGE TO DELETE MEMKEYS ON THE SERVER.
        GameMemoryManager2.Instance.DeleteAMemoryKey(
          PlayerPrefs.GetString("unique_id"), 1, 1, 1,
          (ScoreBoardDBVsOnePlayer.getMyMemKeyVsOnePlayer()), (ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer()), "GameScreen4", string.Empty);

        GameMemoryManager2.Instance.DeleteAMemoryKey(
         PlayerPrefs.GetString("unique_id"), 1, 1, 1,
         (ScoreBoardDBVsOnePlayer.getOppMemKeyVsOnePlayer()), (ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer()), "GameScreen4", string.Empty);

        Match2PlayersScreen.Instance.deleteMyGameRequestOnServer(ScoreBoardDBVsOnePlayer.getMyMemKeyVsOnePlayer());
    }

    void StartBiddingProcess()
    {
        Debugger.Log(string.Empty);

        // Seat 1 bids first, so its device opens the bid popup at once with its own bottom timer
        // running.
        if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 1)
        {
            isPopupVisible = true;
            panelObjectForPopupBkg.SetActive(true); isMovementOn = true; startBidBoxAnimation = true;
            bidTimerForPlayer1OnTable = true;
        }
        else if(ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 3)
        {
            // Seat 3's device shows seat 1's timer at the top. It then waits for the game key to
            // move off the stored baseline, which marks seat 1's bid reaching the server.
            bidTimerForPlayer3OnTable = true;
            GameMemoryManager2.Instance.WaitForAMemoryValueChange(
                ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer(), ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer(),
                20, "GameScreen4", "callback_WaitForAMemoryValueChange_getP1BidValue_inP3Mobile");
        }
    }

    void callback_WaitForAMemoryValueChange_getP1BidValue_inP3Mobile(GameMemoryCallbackVar gameMemoryCallbackVar)
    {
        Debugger.Log("IsSuccess - " + gameMemoryCallbackVar.getIsSuccess());
        // The new value becomes the baseline before the bid is read, so the next
        // WaitForAMemoryValueChange fires only on a later change. The success flag is only logged,
        // and the flow goes on either way.
        ScoreBoardDBVsOnePlayer.setGameKeyValueVsOnePlayer(gameMemoryCallbackVar.getNewMemoryValue());
        Debugger.Log("CURRENT_LOCAL_MEMORY_VALUE = " + ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer());

        AcceptP1BidOnP3Mobile();
    }

    void OnBidButtonClicked(int buttonNo)
    {
        Debugger.Log("buttonNo - " + buttonNo);

        // The click sound plays only for the exact value "Yes", so a missing IsSoundOn key gives
        // no sound here.
        if (PlayerPrefs.GetString("IsSoundOn") == "Yes") { BraraTix.Instance.button_click1.Play(); }

        // The marker spots form two rows, with bids 1 to 4 at y 75 and 5 to 8 at y 5, each running
        // from x -150 to 150 in steps of 100. Any number outside 1 to 8 changes neither the marker
        // nor bidNumber.
        switch (buttonNo)
        {
            case 1: selectBidNumber.transform.localPosition = new Vector2(-150, 75); bidNumber = 1; break;
            case 2: selectBidNumber.transform.localPosition = new Vector2(-50, 75); bidNumber = 2; break;
            case 3: selectBidNumber.transform.localPosition = new Vector2(50, 75); bidNumber = 3; break;
            case 4: selectBidNumber.transform.localPosition = new Vector2(150, 75); bidNumber = 4; break;
            case 5: selectBidNumber.transform.localPosition = new Vector2(-150, 5); bidNumber = 5; break;
            case 6: selectBidNumber.transform.localPosition = new Vector2(-50, 5); bidNumber = 6; break;
            case 7: selectBidNumber.transform.localPosition = new Vector2(50, 5); bidNumber = 7; break;
            case 8: selectBidNumber.transform.localPosition = new Vector2(150, 5); bidNumber = 8; break;
        }
    }

    void OnBidButtonOk()
    {
        Debugger.Log(string.Empty);

        if (PlayerPrefs.GetString("IsSoundOn") == "Yes") { BraraTix.Instance.button_click1.Play(); }

        // Closes the popup and stores the bid in slot player1, which is the local seat on either
        // device. bidNumber is not reset, so Ok without a fresh pick sends whatever value it last
        // held.
        selectBidNumber.SetActive(false);

        panelObjectForPopupBkg.SetActive(false);
        isPopupVisible = false; isMovementOn = false;
        makeABidPopup.SetActive(false);
        ScoreBoardDBVsOnePlayer.setPlayer1BidVsOnePlayer(bidNumber);

        // Only rounds 0 and 4 make the 13 local cards movable here; rounds 1 to 3 leave
        // player1CardSetMovable unchanged.
        if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 0) { for (int j = 0; j < 13; j++) { player1CardSetMovable[j] = true; } }
        else if(ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 1) { }
        else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 2) { }
        else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 3) { }
        else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 4) { for (int j = 0; j < 13; j++) { player1CardSetMovable[j] = true; } }
        // The bid is sent under this device's real seat number, 1 or 3, even though locally it
        // sits in the player1 slot.
        updateBidValueOnTheServer(ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer(), ScoreBoardDBVsOnePlayer.getPlayer1BidVsOnePlayer());

        if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 1)
        {
            // The old text object is destroyed before the bottom score box text is rebuilt as
            // obtained/bid. For example, 0 tricks and a bid of 4 show "0/4". The text appears
            // before the server confirms the bid.
            Destroy(player1ObtainedVsBidGO);player1ObtainedVsBidGO = commonMethods.CreateText(panelObject.transform, -355, -112, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer1ObtainedVsOnePlayer() + "/" + ScoreBoardDBVsOnePlayer.getPlayer1BidVsOnePlayer(), 24, "white");
            bidTimerForPlayer1OnTable = false;bidTimerForPlayer1GO1.SetActive(false); bidTimerForPlayer1GO2.SetActive(false); bidTimerForPlayer1GO3.SetActive(false); bidTimerForPlayer1GO4.SetActive(false);
            // Only seat 1's device posts seat 2's bid, 1.5 s after its own.
            Invoke("UpdateBidForP2OnServer", 1.5f);
        }
        else if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 3)
        {
            Destroy(player1ObtainedVsBidGO);player1ObtainedVsBidGO = commonMethods.CreateText(panelObject.transform, -355, -112, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer1ObtainedVsOnePlayer() + "/" + ScoreBoardDBVsOnePlayer.getPlayer1BidVsOnePlayer(), 24, "white");
            bidTimerForPlayer1OnTable = false;bidTimerForPlayer1GO1.SetActive(false); bidTimerForPlayer1GO2.SetActive(false); bidTimerForPlayer1GO3.SetActive(false); bidTimerForPlayer1GO4.SetActive(false);
        }
    }

    void P1ActionAfterBidUpdateOnServer()
    {
        Debugger.Log(string.Empty);
        // Seat 1's bid is now on the server, so its device waits for seat 2's bid.
        WaitForGamekeyChangeForP2Bid();
    }

    void AcceptP1BidOnP3Mobile()
    {
        Debugger.Log(string.Empty);
        // Reads seat 1's bid, which arrives in UpdateP1Bid_inP3Mobile.
        getBidValueFromTheServer(1);
    }

    void UpdateP1Bid_inP3Mobile(string bidValue)
    {
        Debugger.Log("bidValue - " + bidValue);
        // Seat 3's device shows seat 1 at the top, so seat 1's bid goes into the player3 slot and
        // is drawn at (65,205). int.Parse throws on a non-numeric reply, and the steps below then
        // do not run.
        ScoreBoardDBVsOnePlayer.setPlayer3BidVsOnePlayer(int.Parse(bidValue));

        Destroy(player3ObtainedVsBidGO); player3ObtainedVsBidGO = commonMethods.CreateText(panelObject.transform, 65, 205, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer3ObtainedVsOnePlayer() + "/" + ScoreBoardDBVsOnePlayer.getPlayer3BidVsOnePlayer(), 24, "white");
        bidTimerForPlayer3OnTable = false; bidTimerForPlayer3GO1.SetActive(false); bidTimerForPlayer3GO2.SetActive(false); bidTimerForPlayer3GO3.SetActive(false); bidTimerForPlayer3GO4.SetActive(false);

        // Seat 2 bids next, and this device shows it on the left.
        WaitForGamekeyChangeForP2Bid();
    }

    void WaitForGamekeyChangeForP2Bid()
    {
        Debugger.Log(string.Empty);
        // Seat 2's timer is the right frame on seat 1's device and the left frame on seat 3's,
        // because seat 3 sees the table turned by two seats. Both devices wait on the same game
        // key with the same callback.
        if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 1)
        {
            bidTimerForPlayer2OnTable = true;
            GameMemoryManager2.Instance.WaitForAMemoryValueChange(
                ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer(), ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer(),
                20, "GameScreen4", "callback_WaitForAMemoryValueChange_getP2BidValue");
        }
        else if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 3)
        {
            bidTimerForPlayer4OnTable = true;
            GameMemoryManager2.Instance.WaitForAMemoryValueChange(
                ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer(), ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer(),
                20, "GameScreen4", "callback_WaitForAMemoryValueChange_getP2BidValue");
        }
    }

    void UpdateBidForP2OnServer()
    {
        Debugger.Log(string.Empty);
        // Seat 2's bid comes from getBidValueForAPlayer over seat 2's 13 card ids. It is stored in
        // slot player2, which is seat 2 on this device, and posted as player 2.
        ScoreBoardDBVsOnePlayer.setPlayer2BidVsOnePlayer(getBidValueForAPlayer(player2CardSetId));
        updateBidValueOnTheServer(2, ScoreBoardDBVsOnePlayer.getPlayer2BidVsOnePlayer());
    }

    void callback_WaitForAMemoryValueChange_getP2BidValue(GameMemoryCallbackVar gameMemoryCallbackVar)
    {
        Debugger.Log("IsSuccess - " + gameMemoryCallbackVar.getIsSuccess());
        ScoreBoardDBVsOnePlayer.setGameKeyValueVsOnePlayer(gameMemoryCallbackVar.getNewMemoryValue());
        Debugger.Log("CURRENT_LOCAL_MEMORY_VALUE = " + ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer());

        // Uses the same baseline step as for seat 1's bid. The reply goes to
        // UpdateP2Bid_inP1Mobile or UpdateP2Bid_inP3Mobile, depending on the local seat.
        getBidValueFromTheServer(2);
    }

    void UpdateP2Bid_inP1Mobile(string bidValue)
    {
        Debugger.Log("bidValue - " + bidValue);
        // Seat 2 sits at the right on seat 1's device, so its text goes in the score box at
        // (365,96).
        ScoreBoardDBVsOnePlayer.setPlayer2BidVsOnePlayer(int.Parse(bidValue));
        Destroy(player2ObtainedVsBidGO); player2ObtainedVsBidGO = commonMethods.CreateText(panelObject.transform, 365, 96, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer2ObtainedVsOnePlayer() + "/" + ScoreBoardDBVsOnePlayer.getPlayer2BidVsOnePlayer(), 24, "white");
        bidTimerForPlayer2OnTable = false; bidTimerForPlayer2GO1.SetActive(false); bidTimerForPlayer2GO2.SetActive(false); bidTimerForPlayer2GO3.SetActive(false); bidTimerForPlayer2GO4.SetActive(false);

        // Seat 2 has bid, so seat 3 bids next.
        StartBiddingProcessForP3();
    }

    void UpdateP2Bid_inP3Mobile(string bidValue)
    {
        Debugger.Log("bidValue - " + bidValue);
        // On seat 3's device seat 2 sits at the left, in slot player4, and is drawn at (-365,96).
        ScoreBoardDBVsOnePlayer.setPlayer4BidVsOnePlayer(int.Parse(bidValue));
        Destroy(player4ObtainedVsBidGO); player4ObtainedVsBidGO = commonMethods.CreateText(panelObject.transform, -365, 96, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer4ObtainedVsOnePlayer() + "/" + ScoreBoardDBVsOnePlayer.getPlayer4BidVsOnePlayer(), 24, "white");
        bidTimerForPlayer4OnTable = false; bidTimerForPlayer4GO1.SetActive(false); bidTimerForPlayer4GO2.SetActive(false); bidTimerForPlayer4GO3.SetActive(false); bidTimerForPlayer4GO4.SetActive(false);

        StartBiddingProcessForP3();

    }

    void StartBiddingProcessForP3()
    {
        Debugger.Log(string.Empty);
        // Seat 1's device waits for seat 3's bid with the top timer on. Seat 3's device opens its
        // own bid popup with its bottom timer on.
        if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 1)
        {
            bidTimerForPlayer3OnTable = true;
            GameMemoryManager2.Instance.WaitForAMemoryValueChange(
                ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer(), ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer(),
                20, "GameScreen4", "callback_WaitForAMemoryValueChange_getP3BidValue");
        } else if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 3)
        {
            bidTimerForPlayer1OnTable = true;
            isPopupVisible = true;
            panelObjectForPopupBkg.SetActive(true); isMovementOn = true; startBidBoxAnimation = true;
        }
    }

    void callback_WaitForAMemoryValueChange_getP3BidValue(GameMemoryCallbackVar gameMemoryCallbackVar)
    {
        Debugger.Log("IsSuccess - " + gameMemoryCallbackVar.getIsSuccess());
        ScoreBoardDBVsOnePlayer.setGameKeyValueVsOnePlayer(gameMemoryCallbackVar.getNewMemoryValue());
        Debugger.Log("CURRENT_LOCAL_MEMORY_VALUE = " + ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer());

        // The reply goes to UpdateP3Bid_inP1Mobile on seat 1's device.
        getBidValueFromTheServer(3);
    }

    void UpdateP3Bid_inP1Mobile(string bidValue)
    {
        Debugger.Log("bidValue - " + bidValue);
        ScoreBoardDBVsOnePlayer.setPlayer3BidVsOnePlayer(int.Parse(bidValue));
        Destroy(player3ObtainedVsBidGO); player3ObtainedVsBidGO = commonMethods.CreateText(panelObject.transform, 65, 205, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer3ObtainedVsOnePlayer() + "/" + ScoreBoardDBVsOnePlayer.getPlayer3BidVsOnePlayer(), 24, "white");
        bidTimerForPlayer3OnTable = false; bidTimerForPlayer3GO1.SetActive(false); bidTimerForPlayer3GO2.SetActive(false); bidTimerForPlayer3GO3.SetActive(false); bidTimerForPlayer3GO4.SetActive(false);

        // The wait for seat 4 is registered before seat 4's bid is posted 1.5 s later. This way
        // the change that the post makes is caught against the baseline the callback just stored.
        bidTimerForPlayer4OnTable = true;
        GameMemoryManager2.Instance.WaitForAMemoryValueChange(
            ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer(), ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer(),
            20, "GameScreen4", "callback_WaitForAMemoryValueChange_getP4BidValue");

        Invoke("UpdateBidForP4OnServer", 1.5f);
    }

    void P3ActionAfterBidUpdateOnServer()
    {
        Debugger.Log(string.Empty);
        // On seat 3's device, once its own bid is stored, it waits for seat 4's bid, which seat
        // 1's device posts. Seat 4 sits at the right here, so the player2 frame shows.
        bidTimerForPlayer2OnTable = true;
        GameMemoryManager2.Instance.WaitForAMemoryValueChange(
            ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer(), ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer(),
            20, "GameScreen4", "callback_WaitForAMemoryValueChange_getP4BidValue");
    }

    void UpdateBidForP4OnServer()
    {
        Debugger.Log(string.Empty);
        // Reached only on seat 1's device, from UpdateP3Bid_inP1Mobile. Seat 4's bid is computed
        // from its card ids and posted as player 4.
        ScoreBoardDBVsOnePlayer.setPlayer4BidVsOnePlayer(getBidValueForAPlayer(player4CardSetId));
        updateBidValueOnTheServer(4, ScoreBoardDBVsOnePlayer.getPlayer4BidVsOnePlayer());
    }

    void callback_WaitForAMemoryValueChange_getP4BidValue(GameMemoryCallbackVar gameMemoryCallbackVar)
    {
        Debugger.Log("IsSuccess - " + gameMemoryCallbackVar.getIsSuccess());
        ScoreBoardDBVsOnePlayer.setGameKeyValueVsOnePlayer(gameMemoryCallbackVar.getNewMemoryValue());
        Debugger.Log("CURRENT_LOCAL_MEMORY_VALUE = " + ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer());

        // The reply goes to UpdateP4Bid_inP1Mobile or UpdateP4Bid_inP3Mobile, depending on the
        // local seat.
        getBidValueFromTheServer(4);
    }

    void UpdateP4Bid_inP1Mobile(string bidValue)
    {
        Debugger.Log("bidValue - " + bidValue);
        ScoreBoardDBVsOnePlayer.setPlayer4BidVsOnePlayer(int.Parse(bidValue));
        Destroy(player4ObtainedVsBidGO); player4ObtainedVsBidGO = commonMethods.CreateText(panelObject.transform, -365, 96, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer4ObtainedVsOnePlayer() + "/" + ScoreBoardDBVsOnePlayer.getPlayer4BidVsOnePlayer(), 24, "white");
        bidTimerForPlayer4OnTable = false; bidTimerForPlayer4GO1.SetActive(false); bidTimerForPlayer4GO2.SetActive(false); bidTimerForPlayer4GO3.SetActive(false); bidTimerForPlayer4GO4.SetActive(false);

        // Seat 4's is the last bid, so play begins.
        InitiateGamePlay();
    }

    void UpdateP4Bid_inP3Mobile(string bidValue)
    {
        Debugger.Log("bidValue - " + bidValue);
        ScoreBoardDBVsOnePlayer.setPlayer2BidVsOnePlayer(int.Parse(bidValue));
        Destroy(player2ObtainedVsBidGO); player2ObtainedVsBidGO = commonMethods.CreateText(panelObject.transform, 365, 96, 0, 0, ScoreBoardDBVsOnePlayer.getPlayer2ObtainedVsOnePlayer() + "/" + ScoreBoardDBVsOnePlayer.getPlayer2BidVsOnePlayer(), 24, "white");
        bidTimerForPlayer2OnTable = false; bidTimerForPlayer2GO1.SetActive(false); bidTimerForPlayer2GO2.SetActive(false); bidTimerForPlayer2GO3.SetActive(false); bidTimerForPlayer2GO4.SetActive(false);

        // On seat 3's device seat 4 shows at the right, in slot player2. With all four bids in,
        // play begins.
        InitiateGamePlay();
    }

    public void updateBidValueOnTheServer(int playerNo, int bidValue)
    {
        Debugger.Log("playerNo - " + playerNo + ", bidValue - " + bidValue);
        StartCoroutine(WWW_updateBidValueOnTheServer(playerNo, bidValue));
    }

    IEnumerator WWW_updateBidValueOnTheServer(int playerNo, int bidValue)
    {
        // The server takes roundNo 1-based, so local round 0 is sent as 1. The game key goes out
        // as both gameKey and memKey, and companyId, appId and appModeId are always 1.
        string makeURL = "http://www.game-server.example/callbreakking/" + BraraTix.gameVersion + "/play2P/update_bid_value_on_the_server.php?" +
                "uniqueId=" + PlayerPrefs.GetString("unique_id") +
                "&companyId=1" + "&appId=1" + "&appModeId=1" +
                "&gameKey=" + ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer() +
                "&roundNo=" + (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() + 1) +
                "&playerNo=" + playerNo +
                "&bidValue=" + bidValue +
                "&memKey=" + ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer();

        WWW www = new WWW(makeURL);
        while (!www.isDone && string.IsNullOrEmpty(www.error)) { yield return null; }

        // Success needs "db_updated" somewhere in the trimmed reply and at least one comma. The
        // part after the first comma becomes the new baseline; for example, "db_updated,5" stores
        // "5", and later waits fire only on changes past it.
        if (string.IsNullOrEmpty(www.error) && www.text.Trim().Contains("db_updated"))
        {
            string[] array = www.text.Trim().Split(',');
            ScoreBoardDBVsOnePlayer.setGameKeyValueVsOnePlayer(array[1]);
            Debugger.Log("CURRENT_LOCAL_MEMORY_VALUE = " + ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer());

            // Only this device's own bid moves its flow forward. A computer bid posted here
            // returns without a next step, and the change it makes is picked up by the pending
            // wait.
            if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 1)
            {
                if (playerNo == 1)
                {
                    P1ActionAfterBidUpdateOnServer();
                }
            }
            else if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 3)
            {
                if (playerNo == 3)
                {
                    P3ActionAfterBidUpdateOnServer();
                }
            }
        }
        // An error or any other reply for this device's own bid opens the bid popup again, which
        // OnBidButtonOk had closed, so the bid can be sent again; seat 2's bid waits for it.
        else if (playerNo == ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer())
        {
            CancelInvoke("UpdateBidForP2OnServer");
            isPopupVisible = true;
            panelObjectForPopupBkg.SetActive(true); isMovementOn = true; startBidBoxAnimation = true;
        }
        // A computer seat's bid that the server did not take is sent again at once.
        else
        {
            StartCoroutine(WWW_updateBidValueOnTheServer(playerNo, bidValue));
        }
    }

    public void getBidValueFromTheServer(int playerNo)
    {
        Debugger.Log("playerNo - " + playerNo);
        StartCoroutine(WWW_getBidValueFromTheServer(playerNo));
    }

    IEnumerator WWW_getBidValueFromTheServer(int playerNo)
    {
        string makeURL = "http://www.game-server.example/callbreakking/" + BraraTix.gameVersion + "/play2P/get_bid_value_from_the_server.php?" +
            "uniqueId=" + PlayerPrefs.GetString("unique_id") +
            "&companyId=1" + "&appId=1" + "&appModeId=1" +
            "&gameKey=" + ScoreBoardDBVsOnePlayer.getGameKeyVsOnePlayer() +
            "&roundNo=" + (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() + 1) +
            "&playerNo=" + playerNo;

        WWW www = new WWW(makeURL);
        while (!www.isDone && string.IsNullOrEmpty(www.error)) { yield return null; }

        // Any reply without a network error is used as the bid, whatever its text. Which slot a
        // bid fills depends on the local seat. A request for the device's own seat number, or from
        // a device whose seat is neither 1 nor 3, does nothing.
        if (string.IsNullOrEmpty(www.error))
        {
            if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 1)
            {
                if (playerNo == 1){ }
                else if (playerNo == 2) { UpdateP2Bid_inP1Mobile(www.text); }
                else if (playerNo == 3) { UpdateP3Bid_inP1Mobile(www.text); }
                else if (playerNo == 4) { UpdateP4Bid_inP1Mobile(www.text); }
            }
            else if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 3)
            {
                if (playerNo == 1) { UpdateP1Bid_inP3Mobile(www.text); }
                else if (playerNo == 2) { UpdateP2Bid_inP3Mobile(www.text); }
                else if (playerNo == 3){  }
                else if (playerNo == 4) { UpdateP4Bid_inP3Mobile(www.text); }
            }
        }
        // On a network error the bid is read again at once.
        else
        {
            StartCoroutine(WWW_getBidValueFromTheServer(playerNo));
        }
    }

    void InitiateGamePlay()
    {
        Debugger.Log("########################################################## Hands Completed = " + noOfCardsPlayedFromHand );
        CreateTimerGraphics();
        DisplayCards();

        // Runs once all four bids are in. Seat 1 leads, so its playable cards rise and its timer
        // starts. Seat 3's device starts the player3 timer, which is seat 1 at the top, and waits
        // for seat 1's move.
        if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 1)
        {
            movePlayableCardsUp = true;
            StartTimerForP1();
        }
        else if (ScoreBoardDBVsOnePlayer.getPlayerNumberVsOnePlayer() == 3)
        {
            StartTimerForP3();
            Player3WaitingForPlayer1Move();
        }
    }
    //******************** END ********** VsOnePlayer GAME PLAY *************************************************************

}
