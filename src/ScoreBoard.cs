/*
 * Keeps an in-memory grid of bids, obtained counts, score strings and UI GameObjects for five
 * rounds and four players. The grid is indexed from 1, so round r and player p sit at [r, p].
 * Callers store bids and obtained counts through the setters, then call updateRoundScore for that
 * round to turn them into display strings. Each array getter returns the stored array itself, so
 * edits through it change this object, and the array setters swap in a whole new array.
 */
using UnityEngine;

public class ScoreBoard
{
    /// <summary>
    /// Starts at 0 and changes only through setCurrentRoundNumber; nothing in this class reads it.
    /// </summary>
    int currentRoundNumber;

    /// <summary>
    /// Sized [6, 5] so rounds 1–5 and players 1–4 index directly; the constructor and
    /// updateRoundScore never touch row 0 or column 0.
    /// </summary>
    string[,] roundScore;
    /// <summary>
    /// totalScore and roundWinner get five slots each, left at 0; no method here fills them except
    /// by replacing the whole array.
    /// </summary>
    int[] totalScore;
    int[] roundWinner;

    int[,] playerBid;
    int[,] playerObtained;

    GameObject[,] playerObtainedVsBidGO;
    GameObject[,] roundScoreGO;

    public ScoreBoard()
    {
        currentRoundNumber = 0;
        roundScore = new string[6, 5];
        totalScore = new int[5];

        roundWinner = new int[5];

        playerBid = new int[6, 5];
        playerObtained = new int[6, 5];

        for (int roundIndex = 1; roundIndex <= 5; roundIndex++)
        {
            for (int playerIndex = 1; playerIndex <= 4; playerIndex++)
            {
                // Each bid for rounds 1–5 and players 1–4 starts at -100, while row and column 0
                // keep the default 0.
                playerBid[roundIndex, playerIndex] = -100;
                playerObtained[roundIndex, playerIndex] = 0;
            }
        }

        playerObtainedVsBidGO = new GameObject[6, 5];
        roundScoreGO = new GameObject[6, 5];
    }

    /// <summary>
    /// Writes one string for each of players 1–4 in the given round; a round outside 0–5 makes the
    /// array access throw IndexOutOfRangeException.
    /// </summary>
    public void updateRoundScore(int round)
    {
        for (int i = 1; i <= 4; i++)
        {
            // Falling short gives the bid negated, e.g. bid 3, obtained 2 gives "-3"; meeting or
            // passing it gives bid, dot, surplus, e.g. bid 3, obtained 5 gives "3.2" and bid 3,
            // obtained 3 gives "3.0".
            if (playerBid[round, i] > playerObtained[round, i])
            {
                roundScore[round, i] = string.Empty + (-1) * playerBid[round, i];
            }
            else
            {
                roundScore[round, i] = string.Empty + playerBid[round, i] + "." + (playerObtained[round, i] - playerBid[round, i]);
            }
        }
    }

    public int getPlayerBid(int round, int player)
    {
        return playerBid[round, player];
    }

    public void setPlayerBid(int round, int player, int bid)
    {
        playerBid[round, player] = bid;
    }

    public int getPlayerObtained(int round, int player)
    {
        return playerObtained[round, player];
    }

    /// <summary>
    /// The parameter named bid is stored as the obtained count, not as a bid.
    /// </summary>
    public void setPlayerObtained(int round, int player, int bid)
    {
        playerObtained[round, player] = bid;
    }

    public GameObject getPlayerObtainedVsBidGO(int round, int player)
    {
        return playerObtainedVsBidGO[round, player];
    }

    public void setPlayerObtainedVsBidGO(int round, int player, GameObject playerObtainedVsBidGO)
    {
        this.playerObtainedVsBidGO[round, player] = playerObtainedVsBidGO;
    }

    public string getRoundScore(int round, int player)
    {
        return roundScore[round, player];
    }

    public void setRoundScore(int round, int player, string roundScore)
    {
        this.roundScore[round, player] = roundScore;
    }

    public GameObject getRoundScoreGO(int round, int player)
    {
        return roundScoreGO[round, player];
    }

    public void setRoundScoreGO(int round, int player, GameObject roundScoreGO)
    {
        this.roundScoreGO[round, player] = roundScoreGO;
    }

    public int[] getTotalScore()
    {
        return totalScore;
    }

    public void setTotalScore(int[] totalScore)
    {
        this.totalScore = totalScore;
    }

    public string[,] getRoundScore()
    {
        return roundScore;
    }

    public void setRoundScore(string[,] roundScore)
    {
        this.roundScore = roundScore;
    }

    public int getCurrentRoundNumber()
    {
        return currentRoundNumber;
    }

    public void setCurrentRoundNumber(int currentRoundNumber)
    {
        this.currentRoundNumber = currentRoundNumber;
    }

    public int[] getRoundWinner()
    {
        return roundWinner;
    }

    public void setRoundWinner(int[] roundWinner)
    {
        this.roundWinner = roundWinner;
    }

    public int[,] getPlayerBid()
    {
        return playerBid;
    }

    public void setPlayerBid(int[,] playerBid)
    {
        this.playerBid = playerBid;
    }

    public int[,] getPlayerObtained()
    {
        return playerObtained;
    }

    public void setPlayerObtained(int[,] playerObtained)
    {
        this.playerObtained = playerObtained;
    }

    public GameObject[,] getPlayerObtainedVsBidGO()
    {
        return playerObtainedVsBidGO;
    }

    public void setPlayerObtainedVsBidGO(GameObject[,] playerObtainedVsBidGO)
    {
        this.playerObtainedVsBidGO = playerObtainedVsBidGO;
    }

    public GameObject[,] getRoundScoreGO()
    {
        return roundScoreGO;
    }

    public void setRoundScoreGO(GameObject[,] roundScoreGO)
    {
        this.roundScoreGO = roundScoreGO;
    }
}
