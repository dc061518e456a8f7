/*
 * Persists a four-player, five-round scoring table and lifetime counters in Unity PlayerPrefs, one
 * key per value, through static getter and setter pairs. Bids and obtained counts are stored as
 * ints, round points and totals as floats. updateRoundScore reads each player's bid and obtained
 * count and scores them. It files each result in the round slot chosen by the 0-based round
 * number, then recomputes every player's total from all five slots. resetValues clears the table
 * between games, and resetBidAndObtainedValues clears only the per-round inputs; because the state
 * lives in PlayerPrefs, it outlives the running scene.
 */
using UnityEngine;

public static class ScoreBoardDBVsComputer
{
    /// <summary>
    /// Zeroes the round number, all twenty round slots, the four totals and the bid and obtained
    /// values. The coin, games played, games completed and rank counters are left as they are, so
    /// they carry over from game to game.
    /// </summary>
    public static void resetValues()
    {
        // With the round number at 0, the next updateRoundScore writes into the Round1 slots.
        setRoundNumberVsComputer(0);

        // Zeroing every round slot matters because updateRoundScore sums all five slots; points
        // left from an earlier game would otherwise flow into the new totals.
        setPlayer1Round1PointsVsComputer(0);
        setPlayer1Round2PointsVsComputer(0);
        setPlayer1Round3PointsVsComputer(0);
        setPlayer1Round4PointsVsComputer(0);
        setPlayer1Round5PointsVsComputer(0);

        setPlayer2Round1PointsVsComputer(0);
        setPlayer2Round2PointsVsComputer(0);
        setPlayer2Round3PointsVsComputer(0);
        setPlayer2Round4PointsVsComputer(0);
        setPlayer2Round5PointsVsComputer(0);

        setPlayer3Round1PointsVsComputer(0);
        setPlayer3Round2PointsVsComputer(0);
        setPlayer3Round3PointsVsComputer(0);
        setPlayer3Round4PointsVsComputer(0);
        setPlayer3Round5PointsVsComputer(0);

        setPlayer4Round1PointsVsComputer(0);
        setPlayer4Round2PointsVsComputer(0);
        setPlayer4Round3PointsVsComputer(0);
        setPlayer4Round4PointsVsComputer(0);
        setPlayer4Round5PointsVsComputer(0);

        // Totals are zeroed too, so reads before the first updateRoundScore of a game show 0
        // rather than the last game's result.
        setPlayer1TotalPointsVsComputer(0);
        setPlayer2TotalPointsVsComputer(0);
        setPlayer3TotalPointsVsComputer(0);
        setPlayer4TotalPointsVsComputer(0);

        setPlayer1BidVsComputer(0);
        setPlayer2BidVsComputer(0);
        setPlayer3BidVsComputer(0);
        setPlayer4BidVsComputer(0);

        setPlayer1ObtainedVsComputer(0);
        setPlayer2ObtainedVsComputer(0);
        setPlayer3ObtainedVsComputer(0);
        setPlayer4ObtainedVsComputer(0);
    }

    /// <summary>
    /// Clears only the eight per-round inputs and keeps round points, totals and the round number.
    /// That suits the gap between rounds of one game: scores already filed by updateRoundScore stay
    /// as they are.
    /// </summary>
    public static void resetBidAndObtainedValues()
    {
        setPlayer1BidVsComputer(0);
        setPlayer2BidVsComputer(0);
        setPlayer3BidVsComputer(0);
        setPlayer4BidVsComputer(0);

        setPlayer1ObtainedVsComputer(0);
        setPlayer2ObtainedVsComputer(0);
        setPlayer3ObtainedVsComputer(0);
        setPlayer4ObtainedVsComputer(0);
    }

    /// <summary>
    /// Scores the current round for players 1–4 and refreshes their totals. Bids and obtained
    /// counts must already be stored. The round number must still name the round being scored,
    /// because it picks the slot and this method never advances it. A round number outside 0–4
    /// writes no round slot, yet totals are still recomputed from whatever the slots hold.
    /// </summary>
    public static void updateRoundScore()
    {
        // roundScore is reused for each player, and every branch of each if/else chain assigns it,
        // so no player's value carries into the next block.
        float roundScore = 0.0f;
        float totalScore = 0.0f;
        // Falling short scores the bid negated, e.g. bid 4, obtained 2 gives -4.
        if (getPlayer1BidVsComputer() > getPlayer1ObtainedVsComputer())
        {
            roundScore = (-1) * getPlayer1BidVsComputer() * 1.0f;
        }
        else if (getPlayer1BidVsComputer() < getPlayer1ObtainedVsComputer())
        {
            // Overshooting scores the bid plus a tenth per extra, e.g. bid 3, obtained 5 gives 3 +
            // 2 / 10f = 3.2. The difference is an int, and dividing by 10f makes it a float
            // division; dividing by 10 would truncate 2 / 10 to 0 and drop the bonus.
            roundScore = getPlayer1BidVsComputer() * 1.0f + (getPlayer1ObtainedVsComputer() - getPlayer1BidVsComputer()) / 10f;
        }
        else

        {
            // An exact match scores the bid itself, so bid 0, obtained 0 gives 0 and bid 2,
            // obtained 2 gives 2.
            roundScore = getPlayer1BidVsComputer() * 1.0f;
        }
        // Round numbers 0–4 map to the Round1–Round5 slots, e.g. round number 2 writes Round3.
        if (getRoundNumberVsComputer() == 0)
        {
            setPlayer1Round1PointsVsComputer(roundScore);
        }
        else if (getRoundNumberVsComputer() == 1)
        {
            setPlayer1Round2PointsVsComputer(roundScore);
        }
        else if (getRoundNumberVsComputer() == 2)
        {
            setPlayer1Round3PointsVsComputer(roundScore);
        }
        else if (getRoundNumberVsComputer() == 3)
        {
            setPlayer1Round4PointsVsComputer(roundScore);
        }
        else if (getRoundNumberVsComputer() == 4)
        {
            setPlayer1Round5PointsVsComputer(roundScore);
        }

        // Player 2's block repeats player 1's rule and slot choice with its own keys; a change to
        // the scoring rule has to be made in all four player blocks to keep them equal.
        if (getPlayer2BidVsComputer() > getPlayer2ObtainedVsComputer())
        {
            roundScore = (-1) * getPlayer2BidVsComputer() * 1.0f;
        }
        else if (getPlayer2BidVsComputer() < getPlayer2ObtainedVsComputer())
        {
            roundScore = getPlayer2BidVsComputer() * 1.0f + (getPlayer2ObtainedVsComputer() - getPlayer2BidVsComputer()) / 10f;
        }
        else

        {
            roundScore = getPlayer2BidVsComputer() * 1.0f;
        }
        // The round number is read from PlayerPrefs again for each player rather than cached, so
        // all four players land in the same slot because nothing between the reads changes it.
        if (getRoundNumberVsComputer() == 0)
        {
            setPlayer2Round1PointsVsComputer(roundScore);
        }
        else if (getRoundNumberVsComputer() == 1)
        {
            setPlayer2Round2PointsVsComputer(roundScore);
        }
        else if (getRoundNumberVsComputer() == 2)
        {
            setPlayer2Round3PointsVsComputer(roundScore);
        }
        else if (getRoundNumberVsComputer() == 3)
        {
            setPlayer2Round4PointsVsComputer(roundScore);
        }
        else if (getRoundNumberVsComputer() == 4)
        {
            setPlayer2Round5PointsVsComputer(roundScore);
        }

        // Player 3 follows the same rule, e.g. bid 1, obtained 4 gives 1 + 3 / 10f = 1.3.
        if (getPlayer3BidVsComputer() > getPlayer3ObtainedVsComputer())
        {
            roundScore = (-1) * getPlayer3BidVsComputer() * 1.0f;
        }
        else if (getPlayer3BidVsComputer() < getPlayer3ObtainedVsComputer())
        {
            roundScore = getPlayer3BidVsComputer() * 1.0f + (getPlayer3ObtainedVsComputer() - getPlayer3BidVsComputer()) / 10f;
        }
        else

        {
            roundScore = getPlayer3BidVsComputer() * 1.0f;
        }
        if (getRoundNumberVsComputer() == 0)
        {
            setPlayer3Round1PointsVsComputer(roundScore);
        }
        else if (getRoundNumberVsComputer() == 1)
        {
            setPlayer3Round2PointsVsComputer(roundScore);
        }
        else if (getRoundNumberVsComputer() == 2)
        {
            setPlayer3Round3PointsVsComputer(roundScore);
        }
        else if (getRoundNumberVsComputer() == 3)
        {
            setPlayer3Round4PointsVsComputer(roundScore);
        }
        else if (getRoundNumberVsComputer() == 4)
        {
            setPlayer3Round5PointsVsComputer(roundScore);
        }

        // Player 4 follows the same rule, e.g. bid 5, obtained 0 gives -5.
        if (getPlayer4BidVsComputer() > getPlayer4ObtainedVsComputer())
        {
            roundScore = (-1) * getPlayer4BidVsComputer() * 1.0f;
        }
        else if (getPlayer4BidVsComputer() < getPlayer4ObtainedVsComputer())
        {
            roundScore = getPlayer4BidVsComputer() * 1.0f + (getPlayer4ObtainedVsComputer() - getPlayer4BidVsComputer()) / 10f;
        }
        else

        {
            roundScore = getPlayer4BidVsComputer() * 1.0f;
        }
        // Like the other players, player 4 gets no round slot written when the round number is
        // outside 0–4.
        if (getRoundNumberVsComputer() == 0)
        {
            setPlayer4Round1PointsVsComputer(roundScore);
        }
        else if (getRoundNumberVsComputer() == 1)
        {
            setPlayer4Round2PointsVsComputer(roundScore);
        }
        else if (getRoundNumberVsComputer() == 2)
        {
            setPlayer4Round3PointsVsComputer(roundScore);
        }
        else if (getRoundNumberVsComputer() == 3)
        {
            setPlayer4Round4PointsVsComputer(roundScore);
        }
        else if (getRoundNumberVsComputer() == 4)
        {
            setPlayer4Round5PointsVsComputer(roundScore);
        }

        // Totals are summed fresh from all five round slots rather than added to. Calling
        // updateRoundScore twice for the same round with the same inputs therefore leaves them
        // unchanged. Unplayed rounds add whatever their slots hold, which is 0 after resetValues,
        // e.g. slots 3.2, -4, 2, 0, 0 give 1.2.
        totalScore = getPlayer1Round1PointsVsComputer() + getPlayer1Round2PointsVsComputer() + getPlayer1Round3PointsVsComputer() + getPlayer1Round4PointsVsComputer() + getPlayer1Round5PointsVsComputer();
        setPlayer1TotalPointsVsComputer(totalScore);

        totalScore = getPlayer2Round1PointsVsComputer() + getPlayer2Round2PointsVsComputer() + getPlayer2Round3PointsVsComputer() + getPlayer2Round4PointsVsComputer() + getPlayer2Round5PointsVsComputer();
        setPlayer2TotalPointsVsComputer(totalScore);

        totalScore = getPlayer3Round1PointsVsComputer() + getPlayer3Round2PointsVsComputer() + getPlayer3Round3PointsVsComputer() + getPlayer3Round4PointsVsComputer() + getPlayer3Round5PointsVsComputer();
        setPlayer3TotalPointsVsComputer(totalScore);

        // Player 4's total is summed after its round slot above has been written, so the current
        // round counts, as it does for the other three.
        totalScore = getPlayer4Round1PointsVsComputer() + getPlayer4Round2PointsVsComputer() + getPlayer4Round3PointsVsComputer() + getPlayer4Round4PointsVsComputer() + getPlayer4Round5PointsVsComputer();
        setPlayer4TotalPointsVsComputer(totalScore);

    }

    /// <summary>
    /// PlayerPrefs.GetInt without a default returns 0 for a key never written, so a fresh install
    /// reads round number 0 and scores into the Round1 slots.
    /// </summary>
    public static int getRoundNumberVsComputer()
    {
        return PlayerPrefs.GetInt("RoundNumberVsComputer");
    }

    // Set RoundNumberVsComputer
    public static void setRoundNumberVsComputer(int RoundNumberVsComputer)
    {
        // Stores the 0-based index that updateRoundScore uses to choose a slot; values of 5 or
        // more leave the round slots unwritten.
        PlayerPrefs.SetInt("RoundNumberVsComputer", RoundNumberVsComputer);
    }

    // Get TotalCoinsVsComputer
    public static int getTotalCoinsVsComputer()
    {
        // Coins and the counters below are not touched by resetValues or updateRoundScore; in this
        // class, only their own setters change them.
        return PlayerPrefs.GetInt("TotalCoinsVsComputer");
    }

    // Set TotalCoinsVsComputer
    public static void setTotalCoinsVsComputer(int TotalCoinsVsComputer)
    {
        PlayerPrefs.SetInt("TotalCoinsVsComputer", TotalCoinsVsComputer);
    }

    // Get TotalGamePlayedVsComputer
    public static int getTotalGamePlayedVsComputer()
    {
        // Reads 0 until first written, as every GetInt key here does.
        return PlayerPrefs.GetInt("TotalGamePlayedVsComputer");
    }

    // Set TotalGamePlayedVsComputer
    public static void setTotalGamePlayedVsComputer(int TotalGamePlayedVsComputer)
    {
        PlayerPrefs.SetInt("TotalGamePlayedVsComputer", TotalGamePlayedVsComputer);
    }

    // Get TotalGameCompletedVsComputer
    public static int getTotalGameCompletedVsComputer()
    {
        return PlayerPrefs.GetInt("TotalGameCompletedVsComputer");
    }

    // Set TotalGameCompletedVsComputer
    public static void setTotalGameCompletedVsComputer(int TotalGameCompletedVsComputer)
    {
        PlayerPrefs.SetInt("TotalGameCompletedVsComputer", TotalGameCompletedVsComputer);
    }

    // Get TotalRank1VsComputer
    public static int getTotalRank1VsComputer()
    {
        // The four rank counters share this pattern, each under its own key, and each reads 0
        // until first written.
        return PlayerPrefs.GetInt("TotalRank1VsComputer");
    }

    // Set TotalRank1VsComputer
    public static void setTotalRank1VsComputer(int TotalRank1VsComputer)
    {
        PlayerPrefs.SetInt("TotalRank1VsComputer", TotalRank1VsComputer);
    }

    // Get TotalRank2VsComputer
    public static int getTotalRank2VsComputer()
    {
        return PlayerPrefs.GetInt("TotalRank2VsComputer");
    }

    // Set TotalRank2VsComputer
    public static void setTotalRank2VsComputer(int TotalRank2VsComputer)
    {
        PlayerPrefs.SetInt("TotalRank2VsComputer", TotalRank2VsComputer);
    }

    // Get TotalRank3VsComputer
    public static int getTotalRank3VsComputer()
    {
        return PlayerPrefs.GetInt("TotalRank3VsComputer");
    }

    // Set TotalRank3VsComputer
    public static void setTotalRank3VsComputer(int TotalRank3VsComputer)
    {
        PlayerPrefs.SetInt("TotalRank3VsComputer", TotalRank3VsComputer);
    }

    // Get TotalRank4VsComputer
    public static int getTotalRank4VsComputer()
    {
        return PlayerPrefs.GetInt("TotalRank4VsComputer");
    }

    // Set TotalRank4VsComputer
    public static void setTotalRank4VsComputer(int TotalRank4VsComputer)
    {
        PlayerPrefs.SetInt("TotalRank4VsComputer", TotalRank4VsComputer);
    }


    // Get Player1BidVsComputer
    public static int getPlayer1BidVsComputer()
    {
        // A bid never written reads 0, which updateRoundScore scores as an exact match when
        // obtained is also 0.
        return PlayerPrefs.GetInt("Player1BidVsComputer");
    }

    // Set Player1BidVsComputer
    public static void setPlayer1BidVsComputer(int Player1BidVsComputer)
    {
        // The key text must match the getter's exactly; changing it in one place leaves the other
        // reading 0.
        PlayerPrefs.SetInt("Player1BidVsComputer", Player1BidVsComputer);
    }

    // Get Player2BidVsComputer
    public static int getPlayer2BidVsComputer()
    {
        return PlayerPrefs.GetInt("Player2BidVsComputer");
    }

    // Set Player2BidVsComputer
    public static void setPlayer2BidVsComputer(int Player2BidVsComputer)
    {
        PlayerPrefs.SetInt("Player2BidVsComputer", Player2BidVsComputer);
    }

    // Get Player3BidVsComputer
    public static int getPlayer3BidVsComputer()
    {
        return PlayerPrefs.GetInt("Player3BidVsComputer");
    }

    // Set Player3BidVsComputer
    public static void setPlayer3BidVsComputer(int Player3BidVsComputer)
    {
        PlayerPrefs.SetInt("Player3BidVsComputer", Player3BidVsComputer);
    }

    // Get Player4BidVsComputer
    public static int getPlayer4BidVsComputer()
    {
        // Player 4's bid is read only by the last scoring block of updateRoundScore and cleared by
        // both reset methods.
        return PlayerPrefs.GetInt("Player4BidVsComputer");
    }

    // Set Player4BidVsComputer
    public static void setPlayer4BidVsComputer(int Player4BidVsComputer)
    {
        PlayerPrefs.SetInt("Player4BidVsComputer", Player4BidVsComputer);
    }

    // Get Player1ObtainedVsComputer
    public static int getPlayer1ObtainedVsComputer()
    {
        // The obtained count is compared against the bid in updateRoundScore; being an int, its
        // surplus divided by 10f always yields whole tenths.
        return PlayerPrefs.GetInt("Player1ObtainedVsComputer");
    }

    // Set Player1ObtainedVsComputer
    public static void setPlayer1ObtainedVsComputer(int Player1ObtainedVsComputer)
    {
        PlayerPrefs.SetInt("Player1ObtainedVsComputer", Player1ObtainedVsComputer);
    }

    // Get Player2ObtainedVsComputer
    public static int getPlayer2ObtainedVsComputer()
    {
        return PlayerPrefs.GetInt("Player2ObtainedVsComputer");
    }

    // Set Player2ObtainedVsComputer
    public static void setPlayer2ObtainedVsComputer(int Player2ObtainedVsComputer)
    {
        PlayerPrefs.SetInt("Player2ObtainedVsComputer", Player2ObtainedVsComputer);
    }

    // Get Player3ObtainedVsComputer
    public static int getPlayer3ObtainedVsComputer()
    {
        return PlayerPrefs.GetInt("Player3ObtainedVsComputer");
    }

    // Set Player3ObtainedVsComputer
    public static void setPlayer3ObtainedVsComputer(int Player3ObtainedVsComputer)
    {
        PlayerPrefs.SetInt("Player3ObtainedVsComputer", Player3ObtainedVsComputer);
    }

    // Get Player4ObtainedVsComputer
    public static int getPlayer4ObtainedVsComputer()
    {
        return PlayerPrefs.GetInt("Player4ObtainedVsComputer");
    }

    // Set Player4ObtainedVsComputer
    public static void setPlayer4ObtainedVsComputer(int Player4ObtainedVsComputer)
    {
        PlayerPrefs.SetInt("Player4ObtainedVsComputer", Player4ObtainedVsComputer);
    }

    // Get Player1Round1PointsVsComputer
    public static float getPlayer1Round1PointsVsComputer()
    {
        // Round points are stored as floats because overshooting adds tenths, e.g. 3.2.
        return PlayerPrefs.GetFloat("Player1Round1PointsVsComputer");
    }

    // Set Player1Round1PointsVsComputer
    public static void setPlayer1Round1PointsVsComputer(float Player1Round1PointsVsComputer)
    {
        // Written by updateRoundScore when the round number is 0 and by resetValues; its getter
        // feeds player 1's total.
        PlayerPrefs.SetFloat("Player1Round1PointsVsComputer", Player1Round1PointsVsComputer);
    }

    // Get Player1Round2PointsVsComputer
    public static float getPlayer1Round2PointsVsComputer()
    {
        return PlayerPrefs.GetFloat("Player1Round2PointsVsComputer");
    }

    // Set Player1Round2PointsVsComputer
    public static void setPlayer1Round2PointsVsComputer(float Player1Round2PointsVsComputer)
    {
        PlayerPrefs.SetFloat("Player1Round2PointsVsComputer", Player1Round2PointsVsComputer);
    }

    // Get Player1Round3PointsVsComputer
    public static float getPlayer1Round3PointsVsComputer()
    {
        return PlayerPrefs.GetFloat("Player1Round3PointsVsComputer");
    }

    // Set Player1Round3PointsVsComputer
    public static void setPlayer1Round3PointsVsComputer(float Player1Round3PointsVsComputer)
    {
        PlayerPrefs.SetFloat("Player1Round3PointsVsComputer", Player1Round3PointsVsComputer);
    }

    // Get Player1Round4PointsVsComputer
    public static float getPlayer1Round4PointsVsComputer()
    {
        return PlayerPrefs.GetFloat("Player1Round4PointsVsComputer");
    }

    // Set Player1Round4PointsVsComputer
    public static void setPlayer1Round4PointsVsComputer(float Player1Round4PointsVsComputer)
    {
        PlayerPrefs.SetFloat("Player1Round4PointsVsComputer", Player1Round4PointsVsComputer);
    }

    // Get Player1Round5PointsVsComputer
    public static float getPlayer1Round5PointsVsComputer()
    {
        return PlayerPrefs.GetFloat("Player1Round5PointsVsComputer");
    }

    // Set Player1Round5PointsVsComputer
    public static void setPlayer1Round5PointsVsComputer(float Player1Round5PointsVsComputer)
    {
        // The last slot, written when the round number is 4.
        PlayerPrefs.SetFloat("Player1Round5PointsVsComputer", Player1Round5PointsVsComputer);
    }

    // Get Player1TotalPointsVsComputer
    public static float getPlayer1TotalPointsVsComputer()
    {
        // Holds the sum of player 1's five round slots as of the latest updateRoundScore; calling
        // a slot setter directly does not recalculate it.
        return PlayerPrefs.GetFloat("Player1TotalPointsVsComputer");
    }

    // Set Player1TotalPointsVsComputer
    public static void setPlayer1TotalPointsVsComputer(float Player1TotalPointsVsComputer)
    {
        PlayerPrefs.SetFloat("Player1TotalPointsVsComputer", Player1TotalPointsVsComputer);
    }


    // Get Player2Round1PointsVsComputer
    public static float getPlayer2Round1PointsVsComputer()
    {
        // Player 2's slots mirror player 1's under keys starting with Player2.
        return PlayerPrefs.GetFloat("Player2Round1PointsVsComputer");
    }

    // Set Player2Round1PointsVsComputer
    public static void setPlayer2Round1PointsVsComputer(float Player2Round1PointsVsComputer)
    {
        PlayerPrefs.SetFloat("Player2Round1PointsVsComputer", Player2Round1PointsVsComputer);
    }

    // Get Player2Round2PointsVsComputer
    public static float getPlayer2Round2PointsVsComputer()
    {
        return PlayerPrefs.GetFloat("Player2Round2PointsVsComputer");
    }

    // Set Player2Round2PointsVsComputer
    public static void setPlayer2Round2PointsVsComputer(float Player2Round2PointsVsComputer)
    {
        PlayerPrefs.SetFloat("Player2Round2PointsVsComputer", Player2Round2PointsVsComputer);
    }

    // Get Player2Round3PointsVsComputer
    public static float getPlayer2Round3PointsVsComputer()
    {
        return PlayerPrefs.GetFloat("Player2Round3PointsVsComputer");
    }

    // Set Player2Round3PointsVsComputer
    public static void setPlayer2Round3PointsVsComputer(float Player2Round3PointsVsComputer)
    {
        PlayerPrefs.SetFloat("Player2Round3PointsVsComputer", Player2Round3PointsVsComputer);
    }

    // Get Player2Round4PointsVsComputer
    public static float getPlayer2Round4PointsVsComputer()
    {
        return PlayerPrefs.GetFloat("Player2Round4PointsVsComputer");
    }

    // Set Player2Round4PointsVsComputer
    public static void setPlayer2Round4PointsVsComputer(float Player2Round4PointsVsComputer)
    {
        PlayerPrefs.SetFloat("Player2Round4PointsVsComputer", Player2Round4PointsVsComputer);
    }

    // Get Player2Round5PointsVsComputer
    public static float getPlayer2Round5PointsVsComputer()
    {
        return PlayerPrefs.GetFloat("Player2Round5PointsVsComputer");
    }

    // Set Player2Round5PointsVsComputer
    public static void setPlayer2Round5PointsVsComputer(float Player2Round5PointsVsComputer)
    {
        PlayerPrefs.SetFloat("Player2Round5PointsVsComputer", Player2Round5PointsVsComputer);
    }

    // Get Player2TotalPointsVsComputer
    public static float getPlayer2TotalPointsVsComputer()
    {
        return PlayerPrefs.GetFloat("Player2TotalPointsVsComputer");
    }

    // Set Player2TotalPointsVsComputer
    public static void setPlayer2TotalPointsVsComputer(float Player2TotalPointsVsComputer)
    {
        // Player 2's total is rewritten on each updateRoundScore call from its five slots.
        PlayerPrefs.SetFloat("Player2TotalPointsVsComputer", Player2TotalPointsVsComputer);
    }


    // Get Player3Round1PointsVsComputer
    public static float getPlayer3Round1PointsVsComputer()
    {
        // Player 3's slots mirror player 1's under keys starting with Player3.
        return PlayerPrefs.GetFloat("Player3Round1PointsVsComputer");
    }

    // Set Player3Round1PointsVsComputer
    public static void setPlayer3Round1PointsVsComputer(float Player3Round1PointsVsComputer)
    {
        PlayerPrefs.SetFloat("Player3Round1PointsVsComputer", Player3Round1PointsVsComputer);
    }

    // Get Player3Round2PointsVsComputer
    public static float getPlayer3Round2PointsVsComputer()
    {
        return PlayerPrefs.GetFloat("Player3Round2PointsVsComputer");
    }

    // Set Player3Round2PointsVsComputer
    public static void setPlayer3Round2PointsVsComputer(float Player3Round2PointsVsComputer)
    {
        PlayerPrefs.SetFloat("Player3Round2PointsVsComputer", Player3Round2PointsVsComputer);
    }

    // Get Player3Round3PointsVsComputer
    public static float getPlayer3Round3PointsVsComputer()
    {
        return PlayerPrefs.GetFloat("Player3Round3PointsVsComputer");
    }

    // Set Player3Round3PointsVsComputer
    public static void setPlayer3Round3PointsVsComputer(float Player3Round3PointsVsComputer)
    {
        PlayerPrefs.SetFloat("Player3Round3PointsVsComputer", Player3Round3PointsVsComputer);
    }

    // Get Player3Round4PointsVsComputer
    public static float getPlayer3Round4PointsVsComputer()
    {
        return PlayerPrefs.GetFloat("Player3Round4PointsVsComputer");
    }

    // Set Player3Round4PointsVsComputer
    public static void setPlayer3Round4PointsVsComputer(float Player3Round4PointsVsComputer)
    {
        PlayerPrefs.SetFloat("Player3Round4PointsVsComputer", Player3Round4PointsVsComputer);
    }

    // Get Player3Round5PointsVsComputer
    public static float getPlayer3Round5PointsVsComputer()
    {
        return PlayerPrefs.GetFloat("Player3Round5PointsVsComputer");
    }

    // Set Player3Round5PointsVsComputer
    public static void setPlayer3Round5PointsVsComputer(float Player3Round5PointsVsComputer)
    {
        PlayerPrefs.SetFloat("Player3Round5PointsVsComputer", Player3Round5PointsVsComputer);
    }

    // Get Player3TotalPointsVsComputer
    public static float getPlayer3TotalPointsVsComputer()
    {
        return PlayerPrefs.GetFloat("Player3TotalPointsVsComputer");
    }

    // Set Player3TotalPointsVsComputer
    public static void setPlayer3TotalPointsVsComputer(float Player3TotalPointsVsComputer)
    {
        PlayerPrefs.SetFloat("Player3TotalPointsVsComputer", Player3TotalPointsVsComputer);
    }


    // Get Player4Round1PointsVsComputer
    public static float getPlayer4Round1PointsVsComputer()
    {
        // Player 4's slots mirror player 1's under keys starting with Player4.
        return PlayerPrefs.GetFloat("Player4Round1PointsVsComputer");
    }

    // Set Player4Round1PointsVsComputer
    public static void setPlayer4Round1PointsVsComputer(float Player4Round1PointsVsComputer)
    {
        PlayerPrefs.SetFloat("Player4Round1PointsVsComputer", Player4Round1PointsVsComputer);
    }

    // Get Player4Round2PointsVsComputer
    public static float getPlayer4Round2PointsVsComputer()
    {
        return PlayerPrefs.GetFloat("Player4Round2PointsVsComputer");
    }

    // Set Player4Round2PointsVsComputer
    public static void setPlayer4Round2PointsVsComputer(float Player4Round2PointsVsComputer)
    {
        PlayerPrefs.SetFloat("Player4Round2PointsVsComputer", Player4Round2PointsVsComputer);
    }

    // Get Player4Round3PointsVsComputer
    public static float getPlayer4Round3PointsVsComputer()
    {
        return PlayerPrefs.GetFloat("Player4Round3PointsVsComputer");
    }

    // Set Player4Round3PointsVsComputer
    public static void setPlayer4Round3PointsVsComputer(float Player4Round3PointsVsComputer)
    {
        PlayerPrefs.SetFloat("Player4Round3PointsVsComputer", Player4Round3PointsVsComputer);
    }

    // Get Player4Round4PointsVsComputer
    public static float getPlayer4Round4PointsVsComputer()
    {
        return PlayerPrefs.GetFloat("Player4Round4PointsVsComputer");
    }

    // Set Player4Round4PointsVsComputer
    public static void setPlayer4Round4PointsVsComputer(float Player4Round4PointsVsComputer)
    {
        PlayerPrefs.SetFloat("Player4Round4PointsVsComputer", Player4Round4PointsVsComputer);
    }

    // Get Player4Round5PointsVsComputer
    public static float getPlayer4Round5PointsVsComputer()
    {
        return PlayerPrefs.GetFloat("Player4Round5PointsVsComputer");
    }

    // Set Player4Round5PointsVsComputer
    public static void setPlayer4Round5PointsVsComputer(float Player4Round5PointsVsComputer)
    {
        PlayerPrefs.SetFloat("Player4Round5PointsVsComputer", Player4Round5PointsVsComputer);
    }

    // Get Player4TotalPointsVsComputer
    public static float getPlayer4TotalPointsVsComputer()
    {
        // Reads 0 on a fresh install or after resetValues, otherwise the sum from the latest
        // updateRoundScore call.
        return PlayerPrefs.GetFloat("Player4TotalPointsVsComputer");
    }

    // Set Player4TotalPointsVsComputer
    public static void setPlayer4TotalPointsVsComputer(float Player4TotalPointsVsComputer)
    {
        PlayerPrefs.SetFloat("Player4TotalPointsVsComputer", Player4TotalPointsVsComputer);
    }
}
