/*
 * Keeps the state of a four-seat match in Unity PlayerPrefs, one string key per value, so every
 * read and write goes straight to the preference store and nothing is held in fields. resetValues
 * clears the match before play. resetBidAndObtainedValues clears the per-round inputs.
 * updateRoundScore turns stored bids and obtained counts into a score for the current round slot,
 * then rebuilds each seat's total from its five slots. Callers store the bids, obtained counts and
 * round index through the setters before scoring. Every getter returns PlayerPrefs' default (0,
 * 0.0f or an empty string) for a key never written.
 */
using UnityEngine;

public static class ScoreBoardDBVsOnePlayer
{
    /// <summary>
    /// Puts the match back to its starting state: round index 0, seat number 0, empty member keys,
    /// and zero for every bid, obtained count, round slot and total on all four seats. The zeroed
    /// slots matter because updateRoundScore always sums all five of them, so points left from an
    /// earlier match would flow into new totals. The turn counter and the coin, games played, games
    /// completed and rank counters are not written here.
    /// </summary>
    public static void resetValues()
    {
        // The round index is 0-based; updateRoundScore maps 0 to the Round1 slot.
        ScoreBoardDBVsOnePlayer.setRoundNumberVsOnePlayer(0);

        ScoreBoardDBVsOnePlayer.setMyMemKeyVsOnePlayer(string.Empty);
        ScoreBoardDBVsOnePlayer.setOppMemKeyVsOnePlayer(string.Empty);
        ScoreBoardDBVsOnePlayer.setGameKeyVsOnePlayer(string.Empty);
        // After this method the game key and its value key both read as the string "0", not as
        // PlayerPrefs' empty default.
        ScoreBoardDBVsOnePlayer.setGameKeyVsOnePlayer("0");
        ScoreBoardDBVsOnePlayer.setGameKeyValueVsOnePlayer("0");

        ScoreBoardDBVsOnePlayer.setPlayerNumberVsOnePlayer(0);

        // Twenty round slots, five per seat, are zeroed so that the sums in updateRoundScore start
        // from nothing.
        ScoreBoardDBVsOnePlayer.setPlayer1Round1PointsVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer1Round2PointsVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer1Round3PointsVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer1Round4PointsVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer1Round5PointsVsOnePlayer(0);

        ScoreBoardDBVsOnePlayer.setPlayer2Round1PointsVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer2Round2PointsVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer2Round3PointsVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer2Round4PointsVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer2Round5PointsVsOnePlayer(0);

        ScoreBoardDBVsOnePlayer.setPlayer3Round1PointsVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer3Round2PointsVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer3Round3PointsVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer3Round4PointsVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer3Round5PointsVsOnePlayer(0);

        ScoreBoardDBVsOnePlayer.setPlayer4Round1PointsVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer4Round2PointsVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer4Round3PointsVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer4Round4PointsVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer4Round5PointsVsOnePlayer(0);

        // Totals are cleared as well, since only updateRoundScore rebuilds them, and a screen
        // reading them before the first scored round would otherwise show old numbers.
        ScoreBoardDBVsOnePlayer.setPlayer1TotalPointsVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer2TotalPointsVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer3TotalPointsVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer4TotalPointsVsOnePlayer(0);

        // These bid and obtained clears match resetBidAndObtainedValues, except that the turn
        // counter is not reset here.
        ScoreBoardDBVsOnePlayer.setPlayer1BidVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer2BidVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer3BidVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer4BidVsOnePlayer(0);

        ScoreBoardDBVsOnePlayer.setPlayer1ObtainedVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer2ObtainedVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer3ObtainedVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer4ObtainedVsOnePlayer(0);
    }
    /// <summary>
    /// Clears the per-round inputs between rounds and leaves round slots and totals alone, so
    /// points already stored by updateRoundScore survive. Call it only after updateRoundScore has
    /// read this round's bids and obtained counts. Clearing first would score every seat as bid 0
    /// and obtained 0, which falls into the equal branch and stores 0 for that round.
    /// </summary>
    public static void resetBidAndObtainedValues()
    {
        ScoreBoardDBVsOnePlayer.setPlayer1BidVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer2BidVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer3BidVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer4BidVsOnePlayer(0);

        ScoreBoardDBVsOnePlayer.setPlayer1ObtainedVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer2ObtainedVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer3ObtainedVsOnePlayer(0);
        ScoreBoardDBVsOnePlayer.setPlayer4ObtainedVsOnePlayer(0);

        // Within this class the turn counter is reset only here, so it restarts every round rather
        // than only once per match.
        ScoreBoardDBVsOnePlayer.setTurnNumberPlayedVsOnePlayer(0);
    }
    /// <summary>
    /// Scores the round named by the stored round index for all four seats, then rebuilds every
    /// total. It reads all its inputs from PlayerPrefs, so bids, obtained counts and the round
    /// index must be stored before the call. It does not advance the round index; the caller has to
    /// do that before the next round is scored.
    /// </summary>
    public static void updateRoundScore()
    {
        // RoundScore is reused for each seat. Every arm of each three-way comparison assigns it,
        // so no value carries over from one seat to the next.
        float RoundScore = 0;
        float TotalScore = 0;
        // Falling short of the bid costs the whole bid. For example, bid 4 with obtained 2 gives
        // -4.
        if (ScoreBoardDBVsOnePlayer.getPlayer1BidVsOnePlayer() > ScoreBoardDBVsOnePlayer.getPlayer1ObtainedVsOnePlayer())
        {
            RoundScore = -1 * ScoreBoardDBVsOnePlayer.getPlayer1BidVsOnePlayer() * 1.0f;
        }
        else if (ScoreBoardDBVsOnePlayer.getPlayer1BidVsOnePlayer() < ScoreBoardDBVsOnePlayer.getPlayer1ObtainedVsOnePlayer())
        {
            // Taking more than the bid earns the bid plus one tenth per extra. The int difference
            // is divided by 10.0f, so the tenths are kept. For example, bid 3 with obtained 5
            // gives 3 + 2/10 = 3.2, stored as the nearest float.
            RoundScore = ScoreBoardDBVsOnePlayer.getPlayer1BidVsOnePlayer() * 1.0f + (ScoreBoardDBVsOnePlayer.getPlayer1ObtainedVsOnePlayer() - ScoreBoardDBVsOnePlayer.getPlayer1BidVsOnePlayer()) / 10.0f;
        }
        else
        {
            // An exact match earns the bid itself. Bid 3 with obtained 3 gives 3, and bid 0 with
            // obtained 0 gives 0.
            RoundScore = ScoreBoardDBVsOnePlayer.getPlayer1BidVsOnePlayer() * 1.0f;
        }

        // Round index 0 to 4 selects slots Round1 to Round5. Any other index writes no slot, but
        // the totals below are still recomputed from the five existing slots. Scoring the same
        // round twice overwrites its slot, so totals never count it twice.
        if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 0)
        {
            ScoreBoardDBVsOnePlayer.setPlayer1Round1PointsVsOnePlayer(RoundScore);
        }
        else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 1)
        {
            ScoreBoardDBVsOnePlayer.setPlayer1Round2PointsVsOnePlayer(RoundScore);
        }
        else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 2)
        {
            ScoreBoardDBVsOnePlayer.setPlayer1Round3PointsVsOnePlayer(RoundScore);
        }
        else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 3)
        {
            ScoreBoardDBVsOnePlayer.setPlayer1Round4PointsVsOnePlayer(RoundScore);
        }
        else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 4)
        {
            ScoreBoardDBVsOnePlayer.setPlayer1Round5PointsVsOnePlayer(RoundScore);
        }


        // Seat 2 follows seat 1's rule and slot choice, using its own bid and obtained keys.
        if (ScoreBoardDBVsOnePlayer.getPlayer2BidVsOnePlayer() > ScoreBoardDBVsOnePlayer.getPlayer2ObtainedVsOnePlayer())
        {
            RoundScore = -1 * ScoreBoardDBVsOnePlayer.getPlayer2BidVsOnePlayer() * 1.0f;
        }
        else if (ScoreBoardDBVsOnePlayer.getPlayer2BidVsOnePlayer() < ScoreBoardDBVsOnePlayer.getPlayer2ObtainedVsOnePlayer())
        {
            RoundScore = ScoreBoardDBVsOnePlayer.getPlayer2BidVsOnePlayer() * 1.0f + (ScoreBoardDBVsOnePlayer.getPlayer2ObtainedVsOnePlayer() - ScoreBoardDBVsOnePlayer.getPlayer2BidVsOnePlayer()) / 10.0f;
        }
        else
        {
            RoundScore = ScoreBoardDBVsOnePlayer.getPlayer2BidVsOnePlayer() * 1.0f;
        }

        if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 0)
        {
            ScoreBoardDBVsOnePlayer.setPlayer2Round1PointsVsOnePlayer(RoundScore);
        }
        else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 1)
        {
            ScoreBoardDBVsOnePlayer.setPlayer2Round2PointsVsOnePlayer(RoundScore);
        }
        else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 2)
        {
            ScoreBoardDBVsOnePlayer.setPlayer2Round3PointsVsOnePlayer(RoundScore);
        }
        else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 3)
        {
            ScoreBoardDBVsOnePlayer.setPlayer2Round4PointsVsOnePlayer(RoundScore);
        }
        else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 4)
        {
            ScoreBoardDBVsOnePlayer.setPlayer2Round5PointsVsOnePlayer(RoundScore);
        }


        // Seat 3 reads its bid and obtained values fresh from PlayerPrefs at each comparison;
        // nothing is cached between seats.
        if (ScoreBoardDBVsOnePlayer.getPlayer3BidVsOnePlayer() > ScoreBoardDBVsOnePlayer.getPlayer3ObtainedVsOnePlayer())
        {
            RoundScore = -1 * ScoreBoardDBVsOnePlayer.getPlayer3BidVsOnePlayer() * 1.0f;
        }
        else if (ScoreBoardDBVsOnePlayer.getPlayer3BidVsOnePlayer() < ScoreBoardDBVsOnePlayer.getPlayer3ObtainedVsOnePlayer())
        {
            RoundScore = ScoreBoardDBVsOnePlayer.getPlayer3BidVsOnePlayer() * 1.0f + (ScoreBoardDBVsOnePlayer.getPlayer3ObtainedVsOnePlayer() - ScoreBoardDBVsOnePlayer.getPlayer3BidVsOnePlayer()) / 10.0f;
        }
        else
        {
            RoundScore = ScoreBoardDBVsOnePlayer.getPlayer3BidVsOnePlayer() * 1.0f;
        }

        if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 0)
        {
            ScoreBoardDBVsOnePlayer.setPlayer3Round1PointsVsOnePlayer(RoundScore);
        }
        else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 1)
        {
            ScoreBoardDBVsOnePlayer.setPlayer3Round2PointsVsOnePlayer(RoundScore);
        }
        else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 2)
        {
            ScoreBoardDBVsOnePlayer.setPlayer3Round3PointsVsOnePlayer(RoundScore);
        }
        else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 3)
        {
            ScoreBoardDBVsOnePlayer.setPlayer3Round4PointsVsOnePlayer(RoundScore);
        }
        else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 4)
        {
            ScoreBoardDBVsOnePlayer.setPlayer3Round5PointsVsOnePlayer(RoundScore);
        }


        // Seat 4 is the last of four fixed copies. There is no loop over a player list, so the
        // seat count is set by these blocks.
        if (ScoreBoardDBVsOnePlayer.getPlayer4BidVsOnePlayer() > ScoreBoardDBVsOnePlayer.getPlayer4ObtainedVsOnePlayer())
        {
            RoundScore = -1 * ScoreBoardDBVsOnePlayer.getPlayer4BidVsOnePlayer() * 1.0f;
        }
        else if (ScoreBoardDBVsOnePlayer.getPlayer4BidVsOnePlayer() < ScoreBoardDBVsOnePlayer.getPlayer4ObtainedVsOnePlayer())
        {
            RoundScore = ScoreBoardDBVsOnePlayer.getPlayer4BidVsOnePlayer() * 1.0f + (ScoreBoardDBVsOnePlayer.getPlayer4ObtainedVsOnePlayer() - ScoreBoardDBVsOnePlayer.getPlayer4BidVsOnePlayer()) / 10.0f;
        }
        else
        {
            RoundScore = ScoreBoardDBVsOnePlayer.getPlayer4BidVsOnePlayer() * 1.0f;
        }

        if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 0)
        {
            ScoreBoardDBVsOnePlayer.setPlayer4Round1PointsVsOnePlayer(RoundScore);
        }
        else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 1)
        {
            ScoreBoardDBVsOnePlayer.setPlayer4Round2PointsVsOnePlayer(RoundScore);
        }
        else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 2)
        {
            ScoreBoardDBVsOnePlayer.setPlayer4Round3PointsVsOnePlayer(RoundScore);
        }
        else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 3)
        {
            ScoreBoardDBVsOnePlayer.setPlayer4Round4PointsVsOnePlayer(RoundScore);
        }
        else if (ScoreBoardDBVsOnePlayer.getRoundNumberVsOnePlayer() == 4)
        {
            ScoreBoardDBVsOnePlayer.setPlayer4Round5PointsVsOnePlayer(RoundScore);
        }

        // A total is the plain sum of all five slots, not a running total, so slots for rounds not
        // yet played must hold 0, which resetValues arranges. For example, rounds scored 3.2, -4
        // and 2 with two slots still 0 give a total of about 1.2.
        TotalScore = ScoreBoardDBVsOnePlayer.getPlayer1Round1PointsVsOnePlayer()
                    + ScoreBoardDBVsOnePlayer.getPlayer1Round2PointsVsOnePlayer()
                    + ScoreBoardDBVsOnePlayer.getPlayer1Round3PointsVsOnePlayer()
                    + ScoreBoardDBVsOnePlayer.getPlayer1Round4PointsVsOnePlayer()
                    + ScoreBoardDBVsOnePlayer.getPlayer1Round5PointsVsOnePlayer();
        // Each total is written after its seat's slot for this round has been stored, so it
        // includes the score just computed.
        ScoreBoardDBVsOnePlayer.setPlayer1TotalPointsVsOnePlayer(TotalScore);


        TotalScore = ScoreBoardDBVsOnePlayer.getPlayer2Round1PointsVsOnePlayer()
                    + ScoreBoardDBVsOnePlayer.getPlayer2Round2PointsVsOnePlayer()
                    + ScoreBoardDBVsOnePlayer.getPlayer2Round3PointsVsOnePlayer()
                    + ScoreBoardDBVsOnePlayer.getPlayer2Round4PointsVsOnePlayer()
                    + ScoreBoardDBVsOnePlayer.getPlayer2Round5PointsVsOnePlayer();
        ScoreBoardDBVsOnePlayer.setPlayer2TotalPointsVsOnePlayer(TotalScore);

        TotalScore = ScoreBoardDBVsOnePlayer.getPlayer3Round1PointsVsOnePlayer()
            + ScoreBoardDBVsOnePlayer.getPlayer3Round2PointsVsOnePlayer()
            + ScoreBoardDBVsOnePlayer.getPlayer3Round3PointsVsOnePlayer()
            + ScoreBoardDBVsOnePlayer.getPlayer3Round4PointsVsOnePlayer()
            + ScoreBoardDBVsOnePlayer.getPlayer3Round5PointsVsOnePlayer();
        ScoreBoardDBVsOnePlayer.setPlayer3TotalPointsVsOnePlayer(TotalScore);

        // Seat 4's total is rebuilt last, so every call ends with all four totals matching their
        // stored slots.
        TotalScore = ScoreBoardDBVsOnePlayer.getPlayer4Round1PointsVsOnePlayer()
            + ScoreBoardDBVsOnePlayer.getPlayer4Round2PointsVsOnePlayer()
            + ScoreBoardDBVsOnePlayer.getPlayer4Round3PointsVsOnePlayer()
            + ScoreBoardDBVsOnePlayer.getPlayer4Round4PointsVsOnePlayer()
            + ScoreBoardDBVsOnePlayer.getPlayer4Round5PointsVsOnePlayer();
        ScoreBoardDBVsOnePlayer.setPlayer4TotalPointsVsOnePlayer(TotalScore);
    }

    

    /// <summary>
    /// Reads 0 if the turn counter has never been written.
    /// </summary>
    public static int getTurnNumberPlayedVsOnePlayer()
    {
        return PlayerPrefs.GetInt("TurnNumberPlayedVsOnePlayer");
    }

    /// <summary>
    /// The value goes to PlayerPrefs and so outlives scene loads. This class makes no
    /// PlayerPrefs.Save call, so writing to disk follows Unity's own save timing.
    /// </summary>
    public static void setTurnNumberPlayedVsOnePlayer(int TurnNumberPlayedVsOnePlayer)
    {
        PlayerPrefs.SetInt("TurnNumberPlayedVsOnePlayer", TurnNumberPlayedVsOnePlayer);
    }

    /// <summary>
    /// Stored as a string. resetValues leaves it as "0"; a key never written reads as an empty
    /// string.
    /// </summary>
    public static string getGameKeyValueVsOnePlayer()
    {
        return PlayerPrefs.GetString("GameKeyValueVsOnePlayer");
    }

    public static void setGameKeyValueVsOnePlayer(string GameKeyValueVsOnePlayer)
    {
        PlayerPrefs.SetString("GameKeyValueVsOnePlayer", GameKeyValueVsOnePlayer);
    }

    /// <summary>
    /// Read back as a string. After resetValues it reads "0", not empty.
    /// </summary>
    public static string getGameKeyVsOnePlayer()
    {
        return PlayerPrefs.GetString("GameKeyVsOnePlayer");
    }

    public static void setGameKeyVsOnePlayer(string GameKeyVsOnePlayer)
    {
        PlayerPrefs.SetString("GameKeyVsOnePlayer", GameKeyVsOnePlayer);
    }

    /// <summary>
    /// Reads 0 when never set or after resetValues.
    /// </summary>
    public static int getPlayerNumberVsOnePlayer()
    {
        return PlayerPrefs.GetInt("PlayerNumberVsOnePlayer");
    }

    public static void setPlayerNumberVsOnePlayer(int PlayerNumberVsOnePlayer)
    {
        PlayerPrefs.SetInt("PlayerNumberVsOnePlayer", PlayerNumberVsOnePlayer);
    }

    /// <summary>
    /// This key and the opponent key below read as an empty string after resetValues or when never
    /// set.
    /// </summary>
    public static string getMyMemKeyVsOnePlayer()
    {
        return PlayerPrefs.GetString("MyMemKeyVsOnePlayer");
    }

    public static void setMyMemKeyVsOnePlayer(string MyMemKeyVsOnePlayer)
    {
        PlayerPrefs.SetString("MyMemKeyVsOnePlayer", MyMemKeyVsOnePlayer);
    }

    public static string getOppMemKeyVsOnePlayer()
    {
        return PlayerPrefs.GetString("OppMemKeyVsOnePlayer");
    }

    public static void setOppMemKeyVsOnePlayer(string OppMemKeyVsOnePlayer)
    {
        PlayerPrefs.SetString("OppMemKeyVsOnePlayer", OppMemKeyVsOnePlayer);
    }

    /// <summary>
    /// updateRoundScore reads this to pick the slot, and only the values 0 to 4 select one.
    /// </summary>
    public static int getRoundNumberVsOnePlayer()
    {
        return PlayerPrefs.GetInt("RoundNumberVsOnePlayer");
    }

    /// <summary>
    /// In this class only resetValues writes the round index, setting it to 0, so moving to the
    /// next round is up to the caller.
    /// </summary>
    public static void setRoundNumberVsOnePlayer(int RoundNumberVsOnePlayer)
    {
        PlayerPrefs.SetInt("RoundNumberVsOnePlayer", RoundNumberVsOnePlayer);
    }

    //Total Coin value Function
    public static int getTotalCoinsVsOnePlayer()
    {
        // The coin count has its own key, and neither reset method writes it, so it carries across
        // matches.
        return PlayerPrefs.GetInt("TotalCoinsVsOnePlayer");
    }

    public static void setTotalCoinsVsOnePlayer(int TotalCoinsVsOnePlayer)
    {
        PlayerPrefs.SetInt("TotalCoinsVsOnePlayer", TotalCoinsVsOnePlayer);
    }

    //Total GamePlayed value Function
    public static int getTotalGamePlayedVsOnePlayer()
    {
        // Like the coin count, neither reset method writes this counter.
        return PlayerPrefs.GetInt("TotalGamePlayedVsOnePlayer");
    }

    public static void setTotalGamePlayedVsOnePlayer(int TotalGamePlayedVsOnePlayer)
    {
        PlayerPrefs.SetInt("TotalGamePlayedVsOnePlayer", TotalGamePlayedVsOnePlayer);
    }

    //Total GameCompleted value Function
    public static int getTotalGameCompletedVsOnePlayer()
    {
        // Also untouched by both reset methods. It reads 0 until a caller first stores a value.
        return PlayerPrefs.GetInt("TotalGameCompletedVsOnePlayer");
    }

    public static void setTotalGameCompletedVsOnePlayer(int TotalGameCompletedVsOnePlayer)
    {
        PlayerPrefs.SetInt("TotalGameCompletedVsOnePlayer", TotalGameCompletedVsOnePlayer);
    }

    //Total Rank 1 value Function
    public static int getTotalRank1VsOnePlayer()
    {
        // The four rank counters are separate int keys, and neither reset method writes any of
        // them.
        return PlayerPrefs.GetInt("TotalRank1VsOnePlayer");
    }

    public static void setTotalRank1VsOnePlayer(int TotalRank1VsOnePlayer)
    {
        PlayerPrefs.SetInt("TotalRank1VsOnePlayer", TotalRank1VsOnePlayer);
    }

    //Total Rank 2 value Function
    public static int getTotalRank2VsOnePlayer()
    {
        return PlayerPrefs.GetInt("TotalRank2VsOnePlayer");
    }

    public static void setTotalRank2VsOnePlayer(int TotalRank2VsOnePlayer)
    {
        PlayerPrefs.SetInt("TotalRank2VsOnePlayer", TotalRank2VsOnePlayer);
    }

    //Total Rank 3 value Function
    public static int getTotalRank3VsOnePlayer()
    {
        return PlayerPrefs.GetInt("TotalRank3VsOnePlayer");
    }

    public static void setTotalRank3VsOnePlayer(int TotalRank3VsOnePlayer)
    {
        PlayerPrefs.SetInt("TotalRank3VsOnePlayer", TotalRank3VsOnePlayer);
    }

    //Total Rank 4 value Function
    public static int getTotalRank4VsOnePlayer()
    {
        return PlayerPrefs.GetInt("TotalRank4VsOnePlayer");
    }

    public static void setTotalRank4VsOnePlayer(int TotalRank4VsOnePlayer)
    {
        PlayerPrefs.SetInt("TotalRank4VsOnePlayer", TotalRank4VsOnePlayer);
    }


    public static int getPlayer1BidVsOnePlayer()
    {
        // updateRoundScore reads seat 1's bid as an int. An unset key reads as 0 and is scored as
        // a bid of 0.
        return PlayerPrefs.GetInt("Player1BidVsOnePlayer");
    }

    public static void setPlayer1BidVsOnePlayer(int Player1BidVsOnePlayer)
    {
        // Store the bid before updateRoundScore runs for the round; the score is computed only
        // there, not when the bid is set.
        PlayerPrefs.SetInt("Player1BidVsOnePlayer", Player1BidVsOnePlayer);
    }

    public static int getPlayer2BidVsOnePlayer()
    {
        return PlayerPrefs.GetInt("Player2BidVsOnePlayer");
    }

    public static void setPlayer2BidVsOnePlayer(int Player2BidVsOnePlayer)
    {
        PlayerPrefs.SetInt("Player2BidVsOnePlayer", Player2BidVsOnePlayer);
    }

    public static int getPlayer3BidVsOnePlayer()
    {
        return PlayerPrefs.GetInt("Player3BidVsOnePlayer");
    }

    public static void setPlayer3BidVsOnePlayer(int Player3BidVsOnePlayer)
    {
        PlayerPrefs.SetInt("Player3BidVsOnePlayer", Player3BidVsOnePlayer);
    }

    public static int getPlayer4BidVsOnePlayer()
    {
        return PlayerPrefs.GetInt("Player4BidVsOnePlayer");
    }

    public static void setPlayer4BidVsOnePlayer(int Player4BidVsOnePlayer)
    {
        PlayerPrefs.SetInt("Player4BidVsOnePlayer", Player4BidVsOnePlayer);
    }

    //Obtained value Function
    public static int getPlayer1ObtainedVsOnePlayer()
    {
        // updateRoundScore compares this count against the bid. No range check is made, so any
        // stored int is used as it is.
        return PlayerPrefs.GetInt("Player1ObtainedVsOnePlayer");
    }

    public static void setPlayer1ObtainedVsOnePlayer(int Player1ObtainedVsOnePlayer)
    {
        PlayerPrefs.SetInt("Player1ObtainedVsOnePlayer", Player1ObtainedVsOnePlayer);
    }

    public static int getPlayer2ObtainedVsOnePlayer()
    {
        return PlayerPrefs.GetInt("Player2ObtainedVsOnePlayer");
    }

    public static void setPlayer2ObtainedVsOnePlayer(int Player2ObtainedVsOnePlayer)
    {
        PlayerPrefs.SetInt("Player2ObtainedVsOnePlayer", Player2ObtainedVsOnePlayer);
    }

    public static int getPlayer3ObtainedVsOnePlayer()
    {
        return PlayerPrefs.GetInt("Player3ObtainedVsOnePlayer");
    }

    public static void setPlayer3ObtainedVsOnePlayer(int Player3ObtainedVsOnePlayer)
    {
        PlayerPrefs.SetInt("Player3ObtainedVsOnePlayer", Player3ObtainedVsOnePlayer);
    }

    public static int getPlayer4ObtainedVsOnePlayer()
    {
        return PlayerPrefs.GetInt("Player4ObtainedVsOnePlayer");
    }

    public static void setPlayer4ObtainedVsOnePlayer(int Player4ObtainedVsOnePlayer)
    {
        PlayerPrefs.SetInt("Player4ObtainedVsOnePlayer", Player4ObtainedVsOnePlayer);
    }


    public static float getPlayer1Round1PointsVsOnePlayer()
    {
        // Round slots are floats because scores carry tenths. GetFloat returns 0 for a slot never
        // written, so a round not yet played adds nothing to the total.
        return PlayerPrefs.GetFloat("Player1Round1PointsVsOnePlayer");
    }

    public static void setPlayer1Round1PointsVsOnePlayer(float Player1Round1PointsVsOnePlayer)
    {
        // Written by updateRoundScore when the round index is 0, and by resetValues with 0.
        PlayerPrefs.SetFloat("Player1Round1PointsVsOnePlayer", Player1Round1PointsVsOnePlayer);
    }

    public static float getPlayer1Round2PointsVsOnePlayer()
    {
        return PlayerPrefs.GetFloat("Player1Round2PointsVsOnePlayer");
    }

    public static void setPlayer1Round2PointsVsOnePlayer(float Player1Round2PointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player1Round2PointsVsOnePlayer", Player1Round2PointsVsOnePlayer);
    }

    public static float getPlayer1Round3PointsVsOnePlayer()
    {
        return PlayerPrefs.GetFloat("Player1Round3PointsVsOnePlayer");
    }

    public static void setPlayer1Round3PointsVsOnePlayer(float Player1Round3PointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player1Round3PointsVsOnePlayer", Player1Round3PointsVsOnePlayer);
    }

    public static float getPlayer1Round4PointsVsOnePlayer()
    {
        return PlayerPrefs.GetFloat("Player1Round4PointsVsOnePlayer");
    }

    public static void setPlayer1Round4PointsVsOnePlayer(float Player1Round4PointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player1Round4PointsVsOnePlayer", Player1Round4PointsVsOnePlayer);
    }

    public static float getPlayer1Round5PointsVsOnePlayer()
    {
        return PlayerPrefs.GetFloat("Player1Round5PointsVsOnePlayer");
    }

    public static void setPlayer1Round5PointsVsOnePlayer(float Player1Round5PointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player1Round5PointsVsOnePlayer", Player1Round5PointsVsOnePlayer);
    }

    public static float getPlayer1TotalPointsVsOnePlayer()
    {
        // The total is only as current as the last updateRoundScore call. Writing a round slot
        // directly through its setter does not refresh it.
        return PlayerPrefs.GetFloat("Player1TotalPointsVsOnePlayer");
    }

    public static void setPlayer1TotalPointsVsOnePlayer(float Player1TotalPointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player1TotalPointsVsOnePlayer", Player1TotalPointsVsOnePlayer);
    }

    public static float getPlayer2Round1PointsVsOnePlayer()
    {
        // Seat 2's slots use the same layout as seat 1's, with Round1 to Round5 matching round
        // indices 0 to 4.
        return PlayerPrefs.GetFloat("Player2Round1PointsVsOnePlayer");
    }

    public static void setPlayer2Round1PointsVsOnePlayer(float Player2Round1PointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player2Round1PointsVsOnePlayer", Player2Round1PointsVsOnePlayer);
    }

    public static float getPlayer2Round2PointsVsOnePlayer()
    {
        return PlayerPrefs.GetFloat("Player2Round2PointsVsOnePlayer");
    }

    public static void setPlayer2Round2PointsVsOnePlayer(float Player2Round2PointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player2Round2PointsVsOnePlayer", Player2Round2PointsVsOnePlayer);
    }

    public static float getPlayer2Round3PointsVsOnePlayer()
    {
        return PlayerPrefs.GetFloat("Player2Round3PointsVsOnePlayer");
    }

    public static void setPlayer2Round3PointsVsOnePlayer(float Player2Round3PointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player2Round3PointsVsOnePlayer", Player2Round3PointsVsOnePlayer);
    }

    public static float getPlayer2Round4PointsVsOnePlayer()
    {
        return PlayerPrefs.GetFloat("Player2Round4PointsVsOnePlayer");
    }

    public static void setPlayer2Round4PointsVsOnePlayer(float Player2Round4PointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player2Round4PointsVsOnePlayer", Player2Round4PointsVsOnePlayer);
    }

    public static float getPlayer2Round5PointsVsOnePlayer()
    {
        return PlayerPrefs.GetFloat("Player2Round5PointsVsOnePlayer");
    }

    public static void setPlayer2Round5PointsVsOnePlayer(float Player2Round5PointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player2Round5PointsVsOnePlayer", Player2Round5PointsVsOnePlayer);
    }

    public static float getPlayer2TotalPointsVsOnePlayer()
    {
        return PlayerPrefs.GetFloat("Player2TotalPointsVsOnePlayer");
    }

    public static void setPlayer2TotalPointsVsOnePlayer(float Player2TotalPointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player2TotalPointsVsOnePlayer", Player2TotalPointsVsOnePlayer);
    }

    public static float getPlayer3Round1PointsVsOnePlayer()
    {
        return PlayerPrefs.GetFloat("Player3Round1PointsVsOnePlayer");
    }

    public static void setPlayer3Round1PointsVsOnePlayer(float Player3Round1PointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player3Round1PointsVsOnePlayer", Player3Round1PointsVsOnePlayer);
    }

    public static float getPlayer3Round2PointsVsOnePlayer()
    {
        return PlayerPrefs.GetFloat("Player3Round2PointsVsOnePlayer");
    }

    public static void setPlayer3Round2PointsVsOnePlayer(float Player3Round2PointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player3Round2PointsVsOnePlayer", Player3Round2PointsVsOnePlayer);
    }

    public static float getPlayer3Round3PointsVsOnePlayer()
    {
        return PlayerPrefs.GetFloat("Player3Round3PointsVsOnePlayer");
    }

    public static void setPlayer3Round3PointsVsOnePlayer(float Player3Round3PointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player3Round3PointsVsOnePlayer", Player3Round3PointsVsOnePlayer);
    }

    public static float getPlayer3Round4PointsVsOnePlayer()
    {
        return PlayerPrefs.GetFloat("Player3Round4PointsVsOnePlayer");
    }

    public static void setPlayer3Round4PointsVsOnePlayer(float Player3Round4PointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player3Round4PointsVsOnePlayer", Player3Round4PointsVsOnePlayer);
    }

    public static float getPlayer3Round5PointsVsOnePlayer()
    {
        return PlayerPrefs.GetFloat("Player3Round5PointsVsOnePlayer");
    }

    public static void setPlayer3Round5PointsVsOnePlayer(float Player3Round5PointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player3Round5PointsVsOnePlayer", Player3Round5PointsVsOnePlayer);
    }

    public static float getPlayer3TotalPointsVsOnePlayer()
    {
        return PlayerPrefs.GetFloat("Player3TotalPointsVsOnePlayer");
    }

    public static void setPlayer3TotalPointsVsOnePlayer(float Player3TotalPointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player3TotalPointsVsOnePlayer", Player3TotalPointsVsOnePlayer);
    }

    public static float getPlayer4Round1PointsVsOnePlayer()
    {
        // Seat 4's slots complete the twenty. Keys follow the pattern
        // PlayerNRoundMPointsVsOnePlayer, so an extra seat or round needs new keys plus new
        // branches in updateRoundScore and resetValues.
        return PlayerPrefs.GetFloat("Player4Round1PointsVsOnePlayer");
    }

    public static void setPlayer4Round1PointsVsOnePlayer(float Player4Round1PointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player4Round1PointsVsOnePlayer", Player4Round1PointsVsOnePlayer);
    }

    public static float getPlayer4Round2PointsVsOnePlayer()
    {
        return PlayerPrefs.GetFloat("Player4Round2PointsVsOnePlayer");
    }

    public static void setPlayer4Round2PointsVsOnePlayer(float Player4Round2PointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player4Round2PointsVsOnePlayer", Player4Round2PointsVsOnePlayer);
    }

    public static float getPlayer4Round3PointsVsOnePlayer()
    {
        return PlayerPrefs.GetFloat("Player4Round3PointsVsOnePlayer");
    }

    public static void setPlayer4Round3PointsVsOnePlayer(float Player4Round3PointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player4Round3PointsVsOnePlayer", Player4Round3PointsVsOnePlayer);
    }

    public static float getPlayer4Round4PointsVsOnePlayer()
    {
        return PlayerPrefs.GetFloat("Player4Round4PointsVsOnePlayer");
    }

    public static void setPlayer4Round4PointsVsOnePlayer(float Player4Round4PointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player4Round4PointsVsOnePlayer", Player4Round4PointsVsOnePlayer);
    }

    public static float getPlayer4Round5PointsVsOnePlayer()
    {
        return PlayerPrefs.GetFloat("Player4Round5PointsVsOnePlayer");
    }

    public static void setPlayer4Round5PointsVsOnePlayer(float Player4Round5PointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player4Round5PointsVsOnePlayer", Player4Round5PointsVsOnePlayer);
    }

    public static float getPlayer4TotalPointsVsOnePlayer()
    {
        // Seat 4's total is rebuilt last in updateRoundScore and cleared by resetValues.
        return PlayerPrefs.GetFloat("Player4TotalPointsVsOnePlayer");
    }

    public static void setPlayer4TotalPointsVsOnePlayer(float Player4TotalPointsVsOnePlayer)
    {
        PlayerPrefs.SetFloat("Player4TotalPointsVsOnePlayer", Player4TotalPointsVsOnePlayer);
    }
}
