/*
 * Holds the state of one four-player card game, taken from a single comma-separated text record,
 * and turns part of it into per-player arrays for other code to read. parse splits the record and
 * sends each field to its setter by fixed position: table seat, status flags, last play, toss
 * data, bot markers, current-round bids, five rounds of scores, final scores, then thirteen card
 * ids and thirteen played markers for each of the four users. populateCardSet, which populate
 * calls, then copies those card fields into four 13-slot id arrays and four 13-slot visibility
 * arrays, so parse has to run first. populateScoreBoard separately passes the current round number
 * to the ScoreBoard this object owns. The remaining methods are plain getters and setters over
 * single fields.
 */
using UnityEngine;

using System.Globalization;

/// <summary>
/// Instances are plain mutable holders. Nothing is validated and nothing is derived when a setter
/// runs. The arrays that populateCardSet builds are snapshots of the card fields at the moment it
/// runs, so later changes to single card fields are not reflected until populateCardSet runs again.
/// Users are numbered 1 to 4 in member names, and user N's cards go to playerNCardSetId and
/// playerNCardSetVisible.
/// </summary>
public class ActiveGame
{
    /*------------------------Scoring Section------------------------*/
    private int myPlayerNumberOnTheGameTable;

    /// <summary>
    /// parse never writes gameKey. It changes only through setGameKey, so after a parse it still
    /// holds null or whatever an earlier setGameKey stored.
    /// </summary>
    private string gameKey;
    /// <summary>
    /// isGameOver, isCoinDivided and isPlayerBlocked keep the raw text of record fields 1, 2 and 3
    /// with no conversion or trimming. Code that tests them must compare against the exact text the
    /// sender writes, including case and any surrounding spaces.
    /// </summary>
    private string isGameOver;
    private string isCoinDivided;
    private string isPlayerBlocked;
    /// <summary>
    /// Record field 4, parsed as an int. A non-numeric or empty field makes parse throw when it
    /// reaches this value.
    /// </summary>
    private int gameTurnPlayed;

    /// <summary>
    /// whoPlayed and cardIdPlayed come from record fields 5 and 6. They hold a single most recent
    /// play, not a history, and each parse overwrites them.
    /// </summary>
    private int whoPlayed;
    private int cardIdPlayed;

    /// <summary>
    /// tossWinner is field 7, and the four toss card ids follow in seat order as fields 8 to 11.
    /// For example, user3TossCardId is field 10.
    /// </summary>
    private int tossWinner;
    private int user1TossCardId;
    private int user2TossCardId;
    private int user3TossCardId;
    private int user4TossCardId;

    /// <summary>
    /// Bot markers for seats 1 to 4 come from fields 12 to 15. Like the status flags above, they
    /// are stored as raw strings and are not converted to bool.
    /// </summary>
    private string isUser1Bot;
    private string isUser2Bot;
    private string isUser3Bot;
    private string isUser4Bot;

    /// <summary>
    /// Fields 16 to 24 hold the round number and then a bid/obtained pair for each user in turn.
    /// User u's bid is at 15 + 2u and the obtained count at 16 + 2u; for user 3 that is fields 21
    /// and 22. Only the current round is kept, so each parse replaces the previous round's pairs.
    /// </summary>
    private int currentRoundNumber;
    private int currentRoundUser1Bid;
    private int currentRoundUser1Obtained;
    private int currentRoundUser2Bid;
    private int currentRoundUser2Obtained;
    private int currentRoundUser3Bid;
    private int currentRoundUser3Obtained;
    private int currentRoundUser4Bid;
    private int currentRoundUser4Obtained;

    /// <summary>
    /// Per-round scores are floats laid out round by round, four users per round. Round r, user u
    /// is field 20 + 4r + u, so round 1 user 1 is field 25 and round 5 user 4 is field 44.
    /// </summary>
    private float round1User1Score;
    private float round1User2Score;
    private float round1User3Score;
    private float round1User4Score;

    private float round2User1Score;
    private float round2User2Score;
    private float round2User3Score;
    private float round2User4Score;

    private float round3User1Score;
    private float round3User2Score;
    private float round3User3Score;
    private float round3User4Score;

    private float round4User1Score;
    private float round4User2Score;
    private float round4User3Score;
    private float round4User4Score;

    private float round5User1Score;
    private float round5User2Score;
    private float round5User3Score;
    private float round5User4Score;

    /// <summary>
    /// Final totals for users 1 to 4 are fields 45 to 48, that is, 44 + u. parse stores them as
    /// given and does not compare them with the five round fields.
    /// </summary>
    private float user1ScoreFinal;
    private float user2ScoreFinal;
    private float user3ScoreFinal;
    private float user4ScoreFinal;

    /*------------------------Cards Section------------------------*/
    private int user1Card1Id;
    private int user1Card2Id;
    private int user1Card3Id;
    private int user1Card4Id;
    private int user1Card5Id;
    private int user1Card6Id;
    private int user1Card7Id;
    private int user1Card8Id;
    private int user1Card9Id;
    private int user1Card10Id;
    private int user1Card11Id;
    private int user1Card12Id;
    private int user1Card13Id;

    /// <summary>
    /// Each user's card block is 26 fields: thirteen ids, then thirteen played markers. For user 1
    /// the ids are fields 49 to 61 and the markers are 62 to 74, so card k's marker sits 13 fields
    /// after its id.
    /// </summary>
    private string user1Card1Played;
    private string user1Card2Played;
    private string user1Card3Played;
    private string user1Card4Played;
    private string user1Card5Played;
    private string user1Card6Played;
    private string user1Card7Played;
    private string user1Card8Played;
    private string user1Card9Played;
    private string user1Card10Played;
    private string user1Card11Played;
    private string user1Card12Played;
    private string user1Card13Played;

    /// <summary>
    /// User 2's block starts 26 fields later, with ids at 75 to 87 and markers at 88 to 100. In
    /// general, user u card k has its id at field 22 + 26u + k and its marker at 35 + 26u + k; for
    /// user 2 card 1 that gives 75 and 88.
    /// </summary>
    private int user2Card1Id;
    private int user2Card2Id;
    private int user2Card3Id;
    private int user2Card4Id;
    private int user2Card5Id;
    private int user2Card6Id;
    private int user2Card7Id;
    private int user2Card8Id;
    private int user2Card9Id;
    private int user2Card10Id;
    private int user2Card11Id;
    private int user2Card12Id;
    private int user2Card13Id;

    private string user2Card1Played;
    private string user2Card2Played;
    private string user2Card3Played;
    private string user2Card4Played;
    private string user2Card5Played;
    private string user2Card6Played;
    private string user2Card7Played;
    private string user2Card8Played;
    private string user2Card9Played;
    private string user2Card10Played;
    private string user2Card11Played;
    private string user2Card12Played;
    private string user2Card13Played;

    /// <summary>
    /// User 3 has ids at fields 101 to 113 and markers at 114 to 126. By the formula, card 5's id
    /// is at 22 + 78 + 5 = 105.
    /// </summary>
    private int user3Card1Id;
    private int user3Card2Id;
    private int user3Card3Id;
    private int user3Card4Id;
    private int user3Card5Id;
    private int user3Card6Id;
    private int user3Card7Id;
    private int user3Card8Id;
    private int user3Card9Id;
    private int user3Card10Id;
    private int user3Card11Id;
    private int user3Card12Id;
    private int user3Card13Id;

    private string user3Card1Played;
    private string user3Card2Played;
    private string user3Card3Played;
    private string user3Card4Played;
    private string user3Card5Played;
    private string user3Card6Played;
    private string user3Card7Played;
    private string user3Card8Played;
    private string user3Card9Played;
    private string user3Card10Played;
    private string user3Card11Played;
    private string user3Card12Played;
    private string user3Card13Played;

    /// <summary>
    /// User 4 closes the card section, with ids at 127 to 139 and markers at 140 to 152. Field 152
    /// is the highest index parse reads, so the record needs at least 153 fields.
    /// </summary>
    private int user4Card1Id;
    private int user4Card2Id;
    private int user4Card3Id;
    private int user4Card4Id;
    private int user4Card5Id;
    private int user4Card6Id;
    private int user4Card7Id;
    private int user4Card8Id;
    private int user4Card9Id;
    private int user4Card10Id;
    private int user4Card11Id;
    private int user4Card12Id;
    private int user4Card13Id;

    private string user4Card1Played;
    private string user4Card2Played;
    private string user4Card3Played;
    private string user4Card4Played;
    private string user4Card5Played;
    private string user4Card6Played;
    private string user4Card7Played;
    private string user4Card8Played;
    private string user4Card9Played;
    private string user4Card10Played;
    private string user4Card11Played;
    private string user4Card12Played;
    private string user4Card13Played;

    // Gameplay data auxiliary fields
    private string isActive;

    /// <summary>
    /// Created in the constructor and reached through getScoreBoard. populateScoreBoard writes into
    /// it, and setScoreBoard can swap in another instance, which populateScoreBoard then writes to.
    /// </summary>
    private ScoreBoard scoreBoard;

    /// <summary>
    /// Per-user card ids in card order, with slot k-1 holding card k. parse does not touch these
    /// arrays; only populateCardSet fills them, or the setters replace them whole. They stay all
    /// zeros from construction until populateCardSet runs.
    /// </summary>
    private int[] player1CardSetId;
    private int[] player2CardSetId;
    private int[] player3CardSetId;
    private int[] player4CardSetId;

    /// <summary>
    /// Per-user visibility flags in the same slot order as the id arrays. After populateCardSet, a
    /// slot is false exactly when that card's played marker is the text "N". They start false from
    /// the constructor.
    /// </summary>
    private bool[] player1CardSetVisible;
    private bool[] player2CardSetVisible;
    private bool[] player3CardSetVisible;
    private bool[] player4CardSetVisible;

    /// <summary>
    /// Only the eight arrays and the score board are created here. The scalar fields keep their
    /// defaults (0 for ints and floats, null for strings) until parse or a setter assigns them.
    /// </summary>
    public ActiveGame()
    {
        // Array of meaningful length
        player1CardSetId = new int[13];
        // Thirteen slots per user match the thirteen card fields per user that populateCardSet
        // copies. Because populateCardSet writes slots 0 to 12 directly, a shorter array would
        // make it throw IndexOutOfRangeException.
        player1CardSetVisible = new bool[13];

        player2CardSetId = new int[13];
        player2CardSetVisible = new bool[13];

        player3CardSetId = new int[13];
        player3CardSetVisible = new bool[13];

        player4CardSetId = new int[13];
        player4CardSetVisible = new bool[13];

        // Each game gets its own score board instance. Two ActiveGame objects share scoring state
        // only if setScoreBoard hands them the same instance.
        scoreBoard = new ScoreBoard();
    }

    /// <summary>
    /// Fills every field from one record by fixed position, except gameKey, the score board and the
    /// eight arrays. Fields are assigned in record order with no rollback. If a value fails to
    /// parse or the record is too short, the exception leaves the earlier fields overwritten with
    /// new values and the later ones holding old values. Because the arrays are untouched, callers
    /// follow parse with populate or populateCardSet to see the new cards.
    /// </summary>
    public void parse(string commaSeparatedData)
    {
    	// Split(',') keeps empty entries and does not trim, so ",," yields an empty field that the
    	// next int.Parse rejects. int.Parse tolerates spaces around a number, but a space beside a
    	// flag stays part of its text. A null record throws NullReferenceException here. Fewer
    	// than 153 pieces makes a later index throw IndexOutOfRangeException, and extra trailing
    	// pieces are ignored.
    	string[] fieldDataList = commaSeparatedData.Split(',');

        // int.Parse uses the current culture, but plain digit strings such as 2 read the same
        // everywhere. Non-digits throw FormatException, and values beyond the int range throw
        // OverflowException.
        setMyPlayerNumberOnTheGameTable(int.Parse(fieldDataList[0]));
        // Status flags are copied verbatim with no case folding, so "y" and "Y" stay different
        // values.
        setIsGameOver(fieldDataList[1]);
        setIsCoinDivided(fieldDataList[2]);
        setIsPlayerBlocked(fieldDataList[3]);
        // The turn count, the seat that played and the card played arrive as three consecutive
        // integer fields, 4 to 6. All of them must be numeric, even when no play has happened yet.
        setGameTurnPlayed(int.Parse(fieldDataList[4]));
        setWhoPlayed(int.Parse(fieldDataList[5]));
        setCardIdPlayed(int.Parse(fieldDataList[6]));
        // Toss data comes in the order winner first, then one toss card id per seat from 1 to 4.
        // Moving any of these five fields in the record would shift every later field by position.
        setTossWinner(int.Parse(fieldDataList[7]));
        setUser1TossCardId(int.Parse(fieldDataList[8]));
        setUser2TossCardId(int.Parse(fieldDataList[9]));
        setUser3TossCardId(int.Parse(fieldDataList[10]));
        setUser4TossCardId(int.Parse(fieldDataList[11]));
        
        // Bot markers are stored as text like the flags above. parse does not check that they hold
        // any particular value.
        setIsUser1Bot(fieldDataList[12]);
        setIsUser2Bot(fieldDataList[13]);
        setIsUser3Bot(fieldDataList[14]);
        setIsUser4Bot(fieldDataList[15]);
        
        // The round number comes first, then a bid/obtained pair per user with the bid first.
        // Swapping a pair in the record would silently swap the two meanings, because nothing
        // checks them.
        setCurrentRoundNumber(int.Parse(fieldDataList[16]));
        setCurrentRoundUser1Bid(int.Parse(fieldDataList[17]));
        setCurrentRoundUser1Obtained(int.Parse(fieldDataList[18]));
        setCurrentRoundUser2Bid(int.Parse(fieldDataList[19]));
        setCurrentRoundUser2Obtained(int.Parse(fieldDataList[20]));
        setCurrentRoundUser3Bid(int.Parse(fieldDataList[21]));
        setCurrentRoundUser3Obtained(int.Parse(fieldDataList[22]));
        setCurrentRoundUser4Bid(int.Parse(fieldDataList[23]));
        setCurrentRoundUser4Obtained(int.Parse(fieldDataList[24]));
        
        // Scores use the invariant culture, so "12.5" means twelve and a half on every device.
        // Under a culture whose decimal separator is a comma, the same text could be read
        // differently or rejected. A comma can never reach a score here anyway, because Split
        // would already have cut the field at it.
        setRound1User1Score(float.Parse(fieldDataList[25], CultureInfo.InvariantCulture.NumberFormat));
        setRound1User2Score(float.Parse(fieldDataList[26], CultureInfo.InvariantCulture.NumberFormat));
        setRound1User3Score(float.Parse(fieldDataList[27], CultureInfo.InvariantCulture.NumberFormat));
        setRound1User4Score(float.Parse(fieldDataList[28], CultureInfo.InvariantCulture.NumberFormat));
        
        // Round 2 scores are fields 29 to 32. With the formula 20 + 4r + u, round 2 user 1 is 20 +
        // 8 + 1 = 29.
        setRound2User1Score(float.Parse(fieldDataList[29], CultureInfo.InvariantCulture.NumberFormat));
        setRound2User2Score(float.Parse(fieldDataList[30], CultureInfo.InvariantCulture.NumberFormat));
        setRound2User3Score(float.Parse(fieldDataList[31], CultureInfo.InvariantCulture.NumberFormat));
        setRound2User4Score(float.Parse(fieldDataList[32], CultureInfo.InvariantCulture.NumberFormat));
        
        // Round 3 scores are fields 33 to 36. A float holds about seven significant digits, so a
        // score such as 1234567.8 is stored rounded.
        setRound3User1Score(float.Parse(fieldDataList[33], CultureInfo.InvariantCulture.NumberFormat));
        setRound3User2Score(float.Parse(fieldDataList[34], CultureInfo.InvariantCulture.NumberFormat));
        setRound3User3Score(float.Parse(fieldDataList[35], CultureInfo.InvariantCulture.NumberFormat));
        setRound3User4Score(float.Parse(fieldDataList[36], CultureInfo.InvariantCulture.NumberFormat));
        
        // Round 4 scores are fields 37 to 40, parsed the same way as the rounds before.
        setRound4User1Score(float.Parse(fieldDataList[37], CultureInfo.InvariantCulture.NumberFormat));
        setRound4User2Score(float.Parse(fieldDataList[38], CultureInfo.InvariantCulture.NumberFormat));
        setRound4User3Score(float.Parse(fieldDataList[39], CultureInfo.InvariantCulture.NumberFormat));
        setRound4User4Score(float.Parse(fieldDataList[40], CultureInfo.InvariantCulture.NumberFormat));
        
        // Round 5 scores are fields 41 to 44, the last per-round block before the final totals.
        setRound5User1Score(float.Parse(fieldDataList[41], CultureInfo.InvariantCulture.NumberFormat));
        setRound5User2Score(float.Parse(fieldDataList[42], CultureInfo.InvariantCulture.NumberFormat));
        setRound5User3Score(float.Parse(fieldDataList[43], CultureInfo.InvariantCulture.NumberFormat));
        setRound5User4Score(float.Parse(fieldDataList[44], CultureInfo.InvariantCulture.NumberFormat));
        
        // Final totals are fields 45 to 48, parsed the same way as round scores. A blank final
        // score throws FormatException rather than reading as 0.
        setUser1ScoreFinal(float.Parse(fieldDataList[45], CultureInfo.InvariantCulture.NumberFormat));
        setUser2ScoreFinal(float.Parse(fieldDataList[46], CultureInfo.InvariantCulture.NumberFormat));
        setUser3ScoreFinal(float.Parse(fieldDataList[47], CultureInfo.InvariantCulture.NumberFormat));
        setUser4ScoreFinal(float.Parse(fieldDataList[48], CultureInfo.InvariantCulture.NumberFormat));
        
        /*------------------------Cards Section------------------------*/
        setUser1Card1Id(int.Parse(fieldDataList[49]));
        // User 1's card ids continue at field 50 for card 2, after card 1 at 49. Each of these
        // values is later copied by populateCardSet into the matching slot of player1CardSetId.
        setUser1Card2Id(int.Parse(fieldDataList[50]));
        setUser1Card3Id(int.Parse(fieldDataList[51]));
        setUser1Card4Id(int.Parse(fieldDataList[52]));
        setUser1Card5Id(int.Parse(fieldDataList[53]));
        setUser1Card6Id(int.Parse(fieldDataList[54]));
        setUser1Card7Id(int.Parse(fieldDataList[55]));
        setUser1Card8Id(int.Parse(fieldDataList[56]));
        setUser1Card9Id(int.Parse(fieldDataList[57]));
        setUser1Card10Id(int.Parse(fieldDataList[58]));
        setUser1Card11Id(int.Parse(fieldDataList[59]));
        setUser1Card12Id(int.Parse(fieldDataList[60]));
        setUser1Card13Id(int.Parse(fieldDataList[61]));

        // Played markers are kept as text. populateCardSet later turns each one into a visibility
        // flag by comparing it with "N".
        setUser1Card1Played(fieldDataList[62]);
        setUser1Card2Played(fieldDataList[63]);
        setUser1Card3Played(fieldDataList[64]);
        setUser1Card4Played(fieldDataList[65]);
        setUser1Card5Played(fieldDataList[66]);
        setUser1Card6Played(fieldDataList[67]);
        setUser1Card7Played(fieldDataList[68]);
        setUser1Card8Played(fieldDataList[69]);
        setUser1Card9Played(fieldDataList[70]);
        setUser1Card10Played(fieldDataList[71]);
        setUser1Card11Played(fieldDataList[72]);
        setUser1Card12Played(fieldDataList[73]);
        setUser1Card13Played(fieldDataList[74]);
                
        // User 2's ids start at field 75, exactly 26 after user 1's, because each user block holds
        // thirteen ids plus thirteen markers.
        setUser2Card1Id(int.Parse(fieldDataList[75]));
        setUser2Card2Id(int.Parse(fieldDataList[76]));
        setUser2Card3Id(int.Parse(fieldDataList[77]));
        setUser2Card4Id(int.Parse(fieldDataList[78]));
        setUser2Card5Id(int.Parse(fieldDataList[79]));
        setUser2Card6Id(int.Parse(fieldDataList[80]));
        setUser2Card7Id(int.Parse(fieldDataList[81]));
        setUser2Card8Id(int.Parse(fieldDataList[82]));
        setUser2Card9Id(int.Parse(fieldDataList[83]));
        setUser2Card10Id(int.Parse(fieldDataList[84]));
        setUser2Card11Id(int.Parse(fieldDataList[85]));
        setUser2Card12Id(int.Parse(fieldDataList[86]));
        setUser2Card13Id(int.Parse(fieldDataList[87]));

        // User 2's markers are fields 88 to 100, each 13 fields after the id of the same card.
        setUser2Card1Played(fieldDataList[88]);
        setUser2Card2Played(fieldDataList[89]);
        setUser2Card3Played(fieldDataList[90]);
        setUser2Card4Played(fieldDataList[91]);
        setUser2Card5Played(fieldDataList[92]);
        setUser2Card6Played(fieldDataList[93]);
        setUser2Card7Played(fieldDataList[94]);
        setUser2Card8Played(fieldDataList[95]);
        setUser2Card9Played(fieldDataList[96]);
        setUser2Card10Played(fieldDataList[97]);
        setUser2Card11Played(fieldDataList[98]);
        setUser2Card12Played(fieldDataList[99]);
        setUser2Card13Played(fieldDataList[100]);
                       
        // User 3's ids start at field 101, following the same 26-field stride.
        setUser3Card1Id(int.Parse(fieldDataList[101]));
        setUser3Card2Id(int.Parse(fieldDataList[102]));
        setUser3Card3Id(int.Parse(fieldDataList[103]));
        setUser3Card4Id(int.Parse(fieldDataList[104]));
        setUser3Card5Id(int.Parse(fieldDataList[105]));
        setUser3Card6Id(int.Parse(fieldDataList[106]));
        setUser3Card7Id(int.Parse(fieldDataList[107]));
        setUser3Card8Id(int.Parse(fieldDataList[108]));
        setUser3Card9Id(int.Parse(fieldDataList[109]));
        setUser3Card10Id(int.Parse(fieldDataList[110]));
        setUser3Card11Id(int.Parse(fieldDataList[111]));
        setUser3Card12Id(int.Parse(fieldDataList[112]));
        setUser3Card13Id(int.Parse(fieldDataList[113]));

        // User 3's markers are fields 114 to 126.
        setUser3Card1Played(fieldDataList[114]);
        setUser3Card2Played(fieldDataList[115]);
        setUser3Card3Played(fieldDataList[116]);
        setUser3Card4Played(fieldDataList[117]);
        setUser3Card5Played(fieldDataList[118]);
        setUser3Card6Played(fieldDataList[119]);
        setUser3Card7Played(fieldDataList[120]);
        setUser3Card8Played(fieldDataList[121]);
        setUser3Card9Played(fieldDataList[122]);
        setUser3Card10Played(fieldDataList[123]);
        setUser3Card11Played(fieldDataList[124]);
        setUser3Card12Played(fieldDataList[125]);
        setUser3Card13Played(fieldDataList[126]);

        // User 4's ids start at field 127, the last id block in the record.
        setUser4Card1Id(int.Parse(fieldDataList[127]));
        setUser4Card2Id(int.Parse(fieldDataList[128]));
        setUser4Card3Id(int.Parse(fieldDataList[129]));
        setUser4Card4Id(int.Parse(fieldDataList[130]));
        setUser4Card5Id(int.Parse(fieldDataList[131]));
        setUser4Card6Id(int.Parse(fieldDataList[132]));
        setUser4Card7Id(int.Parse(fieldDataList[133]));
        setUser4Card8Id(int.Parse(fieldDataList[134]));
        setUser4Card9Id(int.Parse(fieldDataList[135]));
        setUser4Card10Id(int.Parse(fieldDataList[136]));
        setUser4Card11Id(int.Parse(fieldDataList[137]));
        setUser4Card12Id(int.Parse(fieldDataList[138]));
        setUser4Card13Id(int.Parse(fieldDataList[139]));

        // User 4's markers are fields 140 to 152. Field 152 is the deepest index parse reads.
        setUser4Card1Played(fieldDataList[140]);
        setUser4Card2Played(fieldDataList[141]);
        setUser4Card3Played(fieldDataList[142]);
        setUser4Card4Played(fieldDataList[143]);
        setUser4Card5Played(fieldDataList[144]);
        setUser4Card6Played(fieldDataList[145]);
        setUser4Card7Played(fieldDataList[146]);
        setUser4Card8Played(fieldDataList[147]);
        setUser4Card9Played(fieldDataList[148]);
        setUser4Card10Played(fieldDataList[149]);
        setUser4Card11Played(fieldDataList[150]);
        setUser4Card12Played(fieldDataList[151]);
        setUser4Card13Played(fieldDataList[152]);

        setIsActive(fieldDataList[149]);        
    }

    /// <summary>
    /// Runs only populateCardSet. It does not call populateScoreBoard, so the score board's round
    /// number stays as it was unless populateScoreBoard is called separately. Call it after parse;
    /// on a fresh object it yields zero ids and all-true visibility, because null markers are not
    /// "N".
    /// </summary>
    public void populate()
    {
        populateCardSet();
    }

    /// <summary>
    /// Rebuilds all four id arrays and all four visibility arrays from the per-card fields. It
    /// writes into the existing array objects rather than allocating new ones, so an array
    /// reference a caller got earlier from a getter sees the new values. It reads fields, not the
    /// record, so it can be rerun after individual setters change cards.
    /// </summary>
    public void populateCardSet()
    {
        // Player 1
        player1CardSetId[0] = getUser1Card1Id();
        // The slot index is the card number minus one: card 2's id goes to slot 1 and card 13's to
        // slot 12.
        player1CardSetId[1] = getUser1Card2Id();
        player1CardSetId[2] = getUser1Card3Id();
        player1CardSetId[3] = getUser1Card4Id();
        player1CardSetId[4] = getUser1Card5Id();
        player1CardSetId[5] = getUser1Card6Id();
        player1CardSetId[6] = getUser1Card7Id();
        player1CardSetId[7] = getUser1Card8Id();
        player1CardSetId[8] = getUser1Card9Id();
        player1CardSetId[9] = getUser1Card10Id();
        player1CardSetId[10] = getUser1Card11Id();
        player1CardSetId[11] = getUser1Card12Id();
        player1CardSetId[12] = getUser1Card13Id();

        // Only the exact text "N" hides a card, because == on strings is an ordinal,
        // case-sensitive comparison. Any other text, including "n", " N", an empty string or the
        // null left on an unparsed object, makes the slot true. For example, markers N, Y, N for
        // cards 1 to 3 give false, true, false in slots 0 to 2.
        player1CardSetVisible[0] = (getUser1Card1Played() == "N") ? false : true;
        player1CardSetVisible[1] = (getUser1Card2Played() == "N") ? false : true;
        player1CardSetVisible[2] = (getUser1Card3Played() == "N") ? false : true;
        player1CardSetVisible[3] = (getUser1Card4Played() == "N") ? false : true;
        player1CardSetVisible[4] = (getUser1Card5Played() == "N") ? false : true;
        player1CardSetVisible[5] = (getUser1Card6Played() == "N") ? false : true;
        player1CardSetVisible[6] = (getUser1Card7Played() == "N") ? false : true;
        player1CardSetVisible[7] = (getUser1Card8Played() == "N") ? false : true;
        player1CardSetVisible[8] = (getUser1Card9Played() == "N") ? false : true;
        player1CardSetVisible[9] = (getUser1Card10Played() == "N") ? false : true;
        player1CardSetVisible[10] = (getUser1Card11Played() == "N") ? false : true;
        player1CardSetVisible[11] = (getUser1Card12Played() == "N") ? false : true;
        player1CardSetVisible[12] = (getUser1Card13Played() == "N") ? false : true;

        // Player 2
        player2CardSetId[0] = getUser2Card1Id();
        // Same id mapping for user 2, reading the fields that parse filled from record fields 75
        // to 87.
        player2CardSetId[1] = getUser2Card2Id();
        player2CardSetId[2] = getUser2Card3Id();
        player2CardSetId[3] = getUser2Card4Id();
        player2CardSetId[4] = getUser2Card5Id();
        player2CardSetId[5] = getUser2Card6Id();
        player2CardSetId[6] = getUser2Card7Id();
        player2CardSetId[7] = getUser2Card8Id();
        player2CardSetId[8] = getUser2Card9Id();
        player2CardSetId[9] = getUser2Card10Id();
        player2CardSetId[10] = getUser2Card11Id();
        player2CardSetId[11] = getUser2Card12Id();
        player2CardSetId[12] = getUser2Card13Id();

        // User 2's visibility follows the same rule as user 1: a slot is false only for "N".
        player2CardSetVisible[0] = (getUser2Card1Played() == "N") ? false : true;
        player2CardSetVisible[1] = (getUser2Card2Played() == "N") ? false : true;
        player2CardSetVisible[2] = (getUser2Card3Played() == "N") ? false : true;
        player2CardSetVisible[3] = (getUser2Card4Played() == "N") ? false : true;
        player2CardSetVisible[4] = (getUser2Card5Played() == "N") ? false : true;
        player2CardSetVisible[5] = (getUser2Card6Played() == "N") ? false : true;
        player2CardSetVisible[6] = (getUser2Card7Played() == "N") ? false : true;
        player2CardSetVisible[7] = (getUser2Card8Played() == "N") ? false : true;
        player2CardSetVisible[8] = (getUser2Card9Played() == "N") ? false : true;
        player2CardSetVisible[9] = (getUser2Card10Played() == "N") ? false : true;
        player2CardSetVisible[10] = (getUser2Card11Played() == "N") ? false : true;
        player2CardSetVisible[11] = (getUser2Card12Played() == "N") ? false : true;
        player2CardSetVisible[12] = (getUser2Card13Played() == "N") ? false : true;

        // Player 3
        player3CardSetId[0] = getUser3Card1Id();
        // User 3's ids go into player3CardSetId in card order, from the fields parse filled from
        // fields 101 to 113.
        player3CardSetId[1] = getUser3Card2Id();
        player3CardSetId[2] = getUser3Card3Id();
        player3CardSetId[3] = getUser3Card4Id();
        player3CardSetId[4] = getUser3Card5Id();
        player3CardSetId[5] = getUser3Card6Id();
        player3CardSetId[6] = getUser3Card7Id();
        player3CardSetId[7] = getUser3Card8Id();
        player3CardSetId[8] = getUser3Card9Id();
        player3CardSetId[9] = getUser3Card10Id();
        player3CardSetId[10] = getUser3Card11Id();
        player3CardSetId[11] = getUser3Card12Id();
        player3CardSetId[12] = getUser3Card13Id();

        // User 3's visibility follows the same rule: false only for the exact marker "N".
        player3CardSetVisible[0] = (getUser3Card1Played() == "N") ? false : true;
        player3CardSetVisible[1] = (getUser3Card2Played() == "N") ? false : true;
        player3CardSetVisible[2] = (getUser3Card3Played() == "N") ? false : true;
        player3CardSetVisible[3] = (getUser3Card4Played() == "N") ? false : true;
        player3CardSetVisible[4] = (getUser3Card5Played() == "N") ? false : true;
        player3CardSetVisible[5] = (getUser3Card6Played() == "N") ? false : true;
        player3CardSetVisible[6] = (getUser3Card7Played() == "N") ? false : true;
        player3CardSetVisible[7] = (getUser3Card8Played() == "N") ? false : true;
        player3CardSetVisible[8] = (getUser3Card9Played() == "N") ? false : true;
        player3CardSetVisible[9] = (getUser3Card10Played() == "N") ? false : true;
        player3CardSetVisible[10] = (getUser3Card11Played() == "N") ? false : true;
        player3CardSetVisible[11] = (getUser3Card12Played() == "N") ? false : true;
        player3CardSetVisible[12] = (getUser3Card13Played() == "N") ? false : true;

        // Player 4
        player4CardSetId[0] = getUser4Card1Id();
        // User 4's ids, from record fields 127 to 139, fill player4CardSetId slots 0 to 12.
        player4CardSetId[1] = getUser4Card2Id();
        player4CardSetId[2] = getUser4Card3Id();
        player4CardSetId[3] = getUser4Card4Id();
        player4CardSetId[4] = getUser4Card5Id();
        player4CardSetId[5] = getUser4Card6Id();
        player4CardSetId[6] = getUser4Card7Id();
        player4CardSetId[7] = getUser4Card8Id();
        player4CardSetId[8] = getUser4Card9Id();
        player4CardSetId[9] = getUser4Card10Id();
        player4CardSetId[10] = getUser4Card11Id();
        player4CardSetId[11] = getUser4Card12Id();
        player4CardSetId[12] = getUser4Card13Id();

        // User 4's visibility is the last block written. If an earlier block threw because an
        // array had been replaced by a shorter one, these slots keep their old values.
        player4CardSetVisible[0] = (getUser4Card1Played() == "N") ? false : true;
        player4CardSetVisible[1] = (getUser4Card2Played() == "N") ? false : true;
        player4CardSetVisible[2] = (getUser4Card3Played() == "N") ? false : true;
        player4CardSetVisible[3] = (getUser4Card4Played() == "N") ? false : true;
        player4CardSetVisible[4] = (getUser4Card5Played() == "N") ? false : true;
        player4CardSetVisible[5] = (getUser4Card6Played() == "N") ? false : true;
        player4CardSetVisible[6] = (getUser4Card7Played() == "N") ? false : true;
        player4CardSetVisible[7] = (getUser4Card8Played() == "N") ? false : true;
        player4CardSetVisible[8] = (getUser4Card9Played() == "N") ? false : true;
        player4CardSetVisible[9] = (getUser4Card10Played() == "N") ? false : true;
        player4CardSetVisible[10] = (getUser4Card11Played() == "N") ? false : true;
        player4CardSetVisible[11] = (getUser4Card12Played() == "N") ? false : true;
        player4CardSetVisible[12] = (getUser4Card13Played() == "N") ? false : true;
    }
    
    /// <summary>
    /// Passes only the current round number to the score board; the bids, obtained counts and
    /// scores stay in this object. It uses whatever instance getScoreBoard currently returns, and
    /// throws NullReferenceException if setScoreBoard stored null. Call it after parse, or it
    /// forwards the default 0.
    /// </summary>
    public void populateScoreBoard()
    {
        scoreBoard.setCurrentRoundNumber(getCurrentRoundNumber());
    }

    /// <summary>
    /// Returns the seat number from record field 0. This class neither checks that it is between 1
    /// and 4 nor uses it to pick one of the four player arrays.
    /// </summary>
    public int getMyPlayerNumberOnTheGameTable()
    {
        return myPlayerNumberOnTheGameTable;
    }
    public void setMyPlayerNumberOnTheGameTable(int myPlayerNumberOnTheGameTable)
    {
        this.myPlayerNumberOnTheGameTable = myPlayerNumberOnTheGameTable;
    }

    /// <summary>
    /// Returns null on an object whose setGameKey was never called, since parse does not fill this
    /// field.
    /// </summary>
    public string getGameKey()
    {
        return gameKey;
    }
    public void setGameKey(string gameKey)
    {
        this.gameKey = gameKey;
    }
    /// <summary>
    /// Returns the raw flag text from field 1, or null before any parse.
    /// </summary>
    public string getIsGameOver()
    {
        return isGameOver;
    }
    public void setIsGameOver(string isGameOver)
    {
        this.isGameOver = isGameOver;
    }

    public string getIsCoinDivided()
    {
        return isCoinDivided;
    }
    public void setIsCoinDivided(string isCoinDivided)
    {
        this.isCoinDivided = isCoinDivided;
    }

    public string getIsPlayerBlocked()
    {
        return isPlayerBlocked;
    }
    public void setIsPlayerBlocked(string isPlayerBlocked)
    {
        this.isPlayerBlocked = isPlayerBlocked;
    }

    /// <summary>
    /// Returns field 4 as last parsed, or 0 before any parse.
    /// </summary>
    public int getGameTurnPlayed()
    {
        return gameTurnPlayed;
    }

    public void setGameTurnPlayed(int gameTurnPlayed)
    {
        this.gameTurnPlayed = gameTurnPlayed;
    }

    public int getWhoPlayed()
    {
        return whoPlayed;
    }

    public void setWhoPlayed(int whoPlayed)
    {
        this.whoPlayed = whoPlayed;
    }

    public int getCardIdPlayed()
    {
        return cardIdPlayed;
    }

    public void setCardIdPlayed(int cardIdPlayed)
    {
        this.cardIdPlayed = cardIdPlayed;
    }

    /// <summary>
    /// The toss winner is an int from field 7. This class does not relate it to the four toss card
    /// ids.
    /// </summary>
    public int getTossWinner()
    {
        return tossWinner;
    }

    public void setTossWinner(int tossWinner)
    {
        this.tossWinner = tossWinner;
    }

    public int getUser1TossCardId()
    {
        return user1TossCardId;
    }

    public void setUser1TossCardId(int user1TossCardId)
    {
        this.user1TossCardId = user1TossCardId;
    }

    public int getUser2TossCardId()
    {
        return user2TossCardId;
    }

    public void setUser2TossCardId(int user2TossCardId)
    {
        this.user2TossCardId = user2TossCardId;
    }

    public int getUser3TossCardId()
    {
        return user3TossCardId;
    }

    public void setUser3TossCardId(int user3TossCardId)
    {
        this.user3TossCardId = user3TossCardId;
    }

    public int getUser4TossCardId()
    {
        return user4TossCardId;
    }

    public void setUser4TossCardId(int user4TossCardId)
    {
        this.user4TossCardId = user4TossCardId;
    }

    /// <summary>
    /// Bot getters hand back the raw marker text, and callers decide which value means a bot.
    /// </summary>
    public string getIsUser1Bot()
    {
        return isUser1Bot;
    }

    public void setIsUser1Bot(string isUser1Bot)
    {
        this.isUser1Bot = isUser1Bot;
    }

    public string getIsUser2Bot()
    {
        return isUser2Bot;
    }

    public void setIsUser2Bot(string isUser2Bot)
    {
        this.isUser2Bot = isUser2Bot;
    }

    public string getIsUser3Bot()
    {
        return isUser3Bot;
    }

    public void setIsUser3Bot(string isUser3Bot)
    {
        this.isUser3Bot = isUser3Bot;
    }

    public string getIsUser4Bot()
    {
        return isUser4Bot;
    }

    public void setIsUser4Bot(string isUser4Bot)
    {
        this.isUser4Bot = isUser4Bot;
    }

    /// <summary>
    /// Returns the same value that populateScoreBoard forwards. Reading it here gives the parsed
    /// number whether or not the score board has been updated yet.
    /// </summary>
    public int getCurrentRoundNumber()
    {
        return currentRoundNumber;
    }

    public void setCurrentRoundNumber(int currentRoundNumber)
    {
        this.currentRoundNumber = currentRoundNumber;
    }

    /// <summary>
    /// Each bid and obtained getter returns the value as last parsed for the current round only.
    /// Earlier rounds' bids are not kept anywhere in this class.
    /// </summary>
    public int getCurrentRoundUser1Bid()
    {
        return currentRoundUser1Bid;
    }

    public void setCurrentRoundUser1Bid(int currentRoundUser1Bid)
    {
        this.currentRoundUser1Bid = currentRoundUser1Bid;
    }

    public int getCurrentRoundUser1Obtained()
    {
        return currentRoundUser1Obtained;
    }

    public void setCurrentRoundUser1Obtained(int currentRoundUser1Obtained)
    {
        this.currentRoundUser1Obtained = currentRoundUser1Obtained;
    }

    public int getCurrentRoundUser2Bid()
    {
        return currentRoundUser2Bid;
    }

    public void setCurrentRoundUser2Bid(int currentRoundUser2Bid)
    {
        this.currentRoundUser2Bid = currentRoundUser2Bid;
    }

    public int getCurrentRoundUser2Obtained()
    {
        return currentRoundUser2Obtained;
    }

    public void setCurrentRoundUser2Obtained(int currentRoundUser2Obtained)
    {
        this.currentRoundUser2Obtained = currentRoundUser2Obtained;
    }

    public int getCurrentRoundUser3Bid()
    {
        return currentRoundUser3Bid;
    }

    public void setCurrentRoundUser3Bid(int currentRoundUser3Bid)
    {
        this.currentRoundUser3Bid = currentRoundUser3Bid;
    }

    public int getCurrentRoundUser3Obtained()
    {
        return currentRoundUser3Obtained;
    }

    public void setCurrentRoundUser3Obtained(int currentRoundUser3Obtained)
    {
        this.currentRoundUser3Obtained = currentRoundUser3Obtained;
    }

    public int getCurrentRoundUser4Bid()
    {
        return currentRoundUser4Bid;
    }

    public void setCurrentRoundUser4Bid(int currentRoundUser4Bid)
    {
        this.currentRoundUser4Bid = currentRoundUser4Bid;
    }

    public int getCurrentRoundUser4Obtained()
    {
        return currentRoundUser4Obtained;
    }

    public void setCurrentRoundUser4Obtained(int currentRoundUser4Obtained)
    {
        this.currentRoundUser4Obtained = currentRoundUser4Obtained;
    }

    /// <summary>
    /// Twenty round-score getters cover five rounds for four users. They return 0 before any parse,
    /// and otherwise the float parsed from field 20 + 4r + u.
    /// </summary>
    public float getRound1User1Score()
    {
        return round1User1Score;
    }

    public void setRound1User1Score(float round1User1Score)
    {
        this.round1User1Score = round1User1Score;
    }

    public float getRound1User2Score()
    {
        return round1User2Score;
    }

    public void setRound1User2Score(float round1User2Score)
    {
        this.round1User2Score = round1User2Score;
    }

    public float getRound1User3Score()
    {
        return round1User3Score;
    }

    public void setRound1User3Score(float round1User3Score)
    {
        this.round1User3Score = round1User3Score;
    }

    public float getRound1User4Score()
    {
        return round1User4Score;
    }

    public void setRound1User4Score(float round1User4Score)
    {
        this.round1User4Score = round1User4Score;
    }

    public float getRound2User1Score()
    {
        return round2User1Score;
    }

    public void setRound2User1Score(float round2User1Score)
    {
        this.round2User1Score = round2User1Score;
    }

    public float getRound2User2Score()
    {
        return round2User2Score;
    }

    public void setRound2User2Score(float round2User2Score)
    {
        this.round2User2Score = round2User2Score;
    }

    public float getRound2User3Score()
    {
        return round2User3Score;
    }

    public void setRound2User3Score(float round2User3Score)
    {
        this.round2User3Score = round2User3Score;
    }

    public float getRound2User4Score()
    {
        return round2User4Score;
    }

    public void setRound2User4Score(float round2User4Score)
    {
        this.round2User4Score = round2User4Score;
    }

    public float getRound3User1Score()
    {
        return round3User1Score;
    }

    public void setRound3User1Score(float round3User1Score)
    {
        this.round3User1Score = round3User1Score;
    }

    public float getRound3User2Score()
    {
        return round3User2Score;
    }

    public void setRound3User2Score(float round3User2Score)
    {
        this.round3User2Score = round3User2Score;
    }

    public float getRound3User3Score()
    {
        return round3User3Score;
    }

    public void setRound3User3Score(float round3User3Score)
    {
        this.round3User3Score = round3User3Score;
    }

    public float getRound3User4Score()
    {
        return round3User4Score;
    }

    public void setRound3User4Score(float round3User4Score)
    {
        this.round3User4Score = round3User4Score;
    }

    public float getRound4User1Score()
    {
        return round4User1Score;
    }

    public void setRound4User1Score(float round4User1Score)
    {
        this.round4User1Score = round4User1Score;
    }

    public float getRound4User2Score()
    {
        return round4User2Score;
    }

    public void setRound4User2Score(float round4User2Score)
    {
        this.round4User2Score = round4User2Score;
    }

    public float getRound4User3Score()
    {
        return round4User3Score;
    }

    public void setRound4User3Score(float round4User3Score)
    {
        this.round4User3Score = round4User3Score;
    }

    public float getRound4User4Score()
    {
        return round4User4Score;
    }

    public void setRound4User4Score(float round4User4Score)
    {
        this.round4User4Score = round4User4Score;
    }

    public float getRound5User1Score()
    {
        return round5User1Score;
    }

    public void setRound5User1Score(float round5User1Score)
    {
        this.round5User1Score = round5User1Score;
    }

    public float getRound5User2Score()
    {
        return round5User2Score;
    }

    public void setRound5User2Score(float round5User2Score)
    {
        this.round5User2Score = round5User2Score;
    }

    public float getRound5User3Score()
    {
        return round5User3Score;
    }

    public void setRound5User3Score(float round5User3Score)
    {
        this.round5User3Score = round5User3Score;
    }

    public float getRound5User4Score()
    {
        return round5User4Score;
    }

    public void setRound5User4Score(float round5User4Score)
    {
        this.round5User4Score = round5User4Score;
    }

    /// <summary>
    /// Final score getters return the sender's totals as parsed from fields 45 to 48.
    /// </summary>
    public float getUser1ScoreFinal()
    {
        return user1ScoreFinal;
    }

    public void setUser1ScoreFinal(float user1ScoreFinal)
    {
        this.user1ScoreFinal = user1ScoreFinal;
    }

    public float getUser2ScoreFinal()
    {
        return user2ScoreFinal;
    }

    public void setUser2ScoreFinal(float user2ScoreFinal)
    {
        this.user2ScoreFinal = user2ScoreFinal;
    }

    public float getUser3ScoreFinal()
    {
        return user3ScoreFinal;
    }

    public void setUser3ScoreFinal(float user3ScoreFinal)
    {
        this.user3ScoreFinal = user3ScoreFinal;
    }

    public float getUser4ScoreFinal()
    {
        return user4ScoreFinal;
    }

    public void setUser4ScoreFinal(float user4ScoreFinal)
    {
        this.user4ScoreFinal = user4ScoreFinal;
    }

    /// <summary>
    /// Card id getters feed populateCardSet. Changing a card through its setter does not touch
    /// player1CardSetId until populateCardSet runs again.
    /// </summary>
    public int getUser1Card1Id()
    {
        return user1Card1Id;
    }

    public void setUser1Card1Id(int user1Card1Id)
    {
        this.user1Card1Id = user1Card1Id;
    }

    public int getUser1Card2Id()
    {
        return user1Card2Id;
    }

    public void setUser1Card2Id(int user1Card2Id)
    {
        this.user1Card2Id = user1Card2Id;
    }

    public int getUser1Card3Id()
    {
        return user1Card3Id;
    }

    public void setUser1Card3Id(int user1Card3Id)
    {
        this.user1Card3Id = user1Card3Id;
    }

    public int getUser1Card4Id()
    {
        return user1Card4Id;
    }

    public void setUser1Card4Id(int user1Card4Id)
    {
        this.user1Card4Id = user1Card4Id;
    }

    public int getUser1Card5Id()
    {
        return user1Card5Id;
    }

    public void setUser1Card5Id(int user1Card5Id)
    {
        this.user1Card5Id = user1Card5Id;
    }

    public int getUser1Card6Id()
    {
        return user1Card6Id;
    }

    public void setUser1Card6Id(int user1Card6Id)
    {
        this.user1Card6Id = user1Card6Id;
    }

    public int getUser1Card7Id()
    {
        return user1Card7Id;
    }

    public void setUser1Card7Id(int user1Card7Id)
    {
        this.user1Card7Id = user1Card7Id;
    }

    public int getUser1Card8Id()
    {
        return user1Card8Id;
    }

    public void setUser1Card8Id(int user1Card8Id)
    {
        this.user1Card8Id = user1Card8Id;
    }

    public int getUser1Card9Id()
    {
        return user1Card9Id;
    }

    public void setUser1Card9Id(int user1Card9Id)
    {
        this.user1Card9Id = user1Card9Id;
    }

    public int getUser1Card10Id()
    {
        return user1Card10Id;
    }

    public void setUser1Card10Id(int user1Card10Id)
    {
        this.user1Card10Id = user1Card10Id;
    }

    public int getUser1Card11Id()
    {
        return user1Card11Id;
    }

    public void setUser1Card11Id(int user1Card11Id)
    {
        this.user1Card11Id = user1Card11Id;
    }

    public int getUser1Card12Id()
    {
        return user1Card12Id;
    }

    public void setUser1Card12Id(int user1Card12Id)
    {
        this.user1Card12Id = user1Card12Id;
    }

    public int getUser1Card13Id()
    {
        return user1Card13Id;
    }

    public void setUser1Card13Id(int user1Card13Id)
    {
        this.user1Card13Id = user1Card13Id;
    }

    /// <summary>
    /// Marker getters return the stored text that populateCardSet compares with "N".
    /// </summary>
    public string getUser1Card1Played()
    {
        return user1Card1Played;
    }

    /// <summary>
    /// Setting a marker to "N" hides the card only after the next populateCardSet, because this
    /// setter does not update the visibility array.
    /// </summary>
    public void setUser1Card1Played(string user1Card1Played)
    {
        this.user1Card1Played = user1Card1Played;
    }

    public string getUser1Card2Played()
    {
        return user1Card2Played;
    }

    public void setUser1Card2Played(string user1Card2Played)
    {
        this.user1Card2Played = user1Card2Played;
    }

    public string getUser1Card3Played()
    {
        return user1Card3Played;
    }

    public void setUser1Card3Played(string user1Card3Played)
    {
        this.user1Card3Played = user1Card3Played;
    }

    public string getUser1Card4Played()
    {
        return user1Card4Played;
    }

    public void setUser1Card4Played(string user1Card4Played)
    {
        this.user1Card4Played = user1Card4Played;
    }

    public string getUser1Card5Played()
    {
        return user1Card5Played;
    }

    public void setUser1Card5Played(string user1Card5Played)
    {
        this.user1Card5Played = user1Card5Played;
    }

    public string getUser1Card6Played()
    {
        return user1Card6Played;
    }

    public void setUser1Card6Played(string user1Card6Played)
    {
        this.user1Card6Played = user1Card6Played;
    }

    public string getUser1Card7Played()
    {
        return user1Card7Played;
    }

    public void setUser1Card7Played(string user1Card7Played)
    {
        this.user1Card7Played = user1Card7Played;
    }

    public string getUser1Card8Played()
    {
        return user1Card8Played;
    }

    public void setUser1Card8Played(string user1Card8Played)
    {
        this.user1Card8Played = user1Card8Played;
    }

    public string getUser1Card9Played()
    {
        return user1Card9Played;
    }

    public void setUser1Card9Played(string user1Card9Played)
    {
        this.user1Card9Played = user1Card9Played;
    }

    public string getUser1Card10Played()
    {
        return user1Card10Played;
    }

    public void setUser1Card10Played(string user1Card10Played)
    {
        this.user1Card10Played = user1Card10Played;
    }

    public string getUser1Card11Played()
    {
        return user1Card11Played;
    }

    public void setUser1Card11Played(string user1Card11Played)
    {
        this.user1Card11Played = user1Card11Played;
    }

    public string getUser1Card12Played()
    {
        return user1Card12Played;
    }

    public void setUser1Card12Played(string user1Card12Played)
    {
        this.user1Card12Played = user1Card12Played;
    }

    public string getUser1Card13Played()
    {
        return user1Card13Played;
    }

    public void setUser1Card13Played(string user1Card13Played)
    {
        this.user1Card13Played = user1Card13Played;
    }

    /// <summary>
    /// User 2's id accessors behave like user 1's and feed player2CardSetId through
    /// populateCardSet.
    /// </summary>
    public int getUser2Card1Id()
    {
        return user2Card1Id;
    }

    public void setUser2Card1Id(int user2Card1Id)
    {
        this.user2Card1Id = user2Card1Id;
    }

    public int getUser2Card2Id()
    {
        return user2Card2Id;
    }

    public void setUser2Card2Id(int user2Card2Id)
    {
        this.user2Card2Id = user2Card2Id;
    }

    public int getUser2Card3Id()
    {
        return user2Card3Id;
    }

    public void setUser2Card3Id(int user2Card3Id)
    {
        this.user2Card3Id = user2Card3Id;
    }

    public int getUser2Card4Id()
    {
        return user2Card4Id;
    }

    public void setUser2Card4Id(int user2Card4Id)
    {
        this.user2Card4Id = user2Card4Id;
    }

    public int getUser2Card5Id()
    {
        return user2Card5Id;
    }

    public void setUser2Card5Id(int user2Card5Id)
    {
        this.user2Card5Id = user2Card5Id;
    }

    public int getUser2Card6Id()
    {
        return user2Card6Id;
    }

    public void setUser2Card6Id(int user2Card6Id)
    {
        this.user2Card6Id = user2Card6Id;
    }

    public int getUser2Card7Id()
    {
        return user2Card7Id;
    }

    public void setUser2Card7Id(int user2Card7Id)
    {
        this.user2Card7Id = user2Card7Id;
    }

    public int getUser2Card8Id()
    {
        return user2Card8Id;
    }

    public void setUser2Card8Id(int user2Card8Id)
    {
        this.user2Card8Id = user2Card8Id;
    }

    public int getUser2Card9Id()
    {
        return user2Card9Id;
    }

    public void setUser2Card9Id(int user2Card9Id)
    {
        this.user2Card9Id = user2Card9Id;
    }

    public int getUser2Card10Id()
    {
        return user2Card10Id;
    }

    public void setUser2Card10Id(int user2Card10Id)
    {
        this.user2Card10Id = user2Card10Id;
    }

    public int getUser2Card11Id()
    {
        return user2Card11Id;
    }

    public void setUser2Card11Id(int user2Card11Id)
    {
        this.user2Card11Id = user2Card11Id;
    }

    public int getUser2Card12Id()
    {
        return user2Card12Id;
    }

    public void setUser2Card12Id(int user2Card12Id)
    {
        this.user2Card12Id = user2Card12Id;
    }

    public int getUser2Card13Id()
    {
        return user2Card13Id;
    }

    public void setUser2Card13Id(int user2Card13Id)
    {
        this.user2Card13Id = user2Card13Id;
    }

    /// <summary>
    /// User 2's marker accessors return or store raw text; visibility follows only on the next
    /// populateCardSet.
    /// </summary>
    public string getUser2Card1Played()
    {
        return user2Card1Played;
    }

    public void setUser2Card1Played(string user2Card1Played)
    {
        this.user2Card1Played = user2Card1Played;
    }

    public string getUser2Card2Played()
    {
        return user2Card2Played;
    }

    public void setUser2Card2Played(string user2Card2Played)
    {
        this.user2Card2Played = user2Card2Played;
    }

    public string getUser2Card3Played()
    {
        return user2Card3Played;
    }

    public void setUser2Card3Played(string user2Card3Played)
    {
        this.user2Card3Played = user2Card3Played;
    }

    public string getUser2Card4Played()
    {
        return user2Card4Played;
    }

    public void setUser2Card4Played(string user2Card4Played)
    {
        this.user2Card4Played = user2Card4Played;
    }

    public string getUser2Card5Played()
    {
        return user2Card5Played;
    }

    public void setUser2Card5Played(string user2Card5Played)
    {
        this.user2Card5Played = user2Card5Played;
    }

    public string getUser2Card6Played()
    {
        return user2Card6Played;
    }

    public void setUser2Card6Played(string user2Card6Played)
    {
        this.user2Card6Played = user2Card6Played;
    }

    public string getUser2Card7Played()
    {
        return user2Card7Played;
    }

    public void setUser2Card7Played(string user2Card7Played)
    {
        this.user2Card7Played = user2Card7Played;
    }

    public string getUser2Card8Played()
    {
        return user2Card8Played;
    }

    public void setUser2Card8Played(string user2Card8Played)
    {
        this.user2Card8Played = user2Card8Played;
    }

    public string getUser2Card9Played()
    {
        return user2Card9Played;
    }

    public void setUser2Card9Played(string user2Card9Played)
    {
        this.user2Card9Played = user2Card9Played;
    }

    public string getUser2Card10Played()
    {
        return user2Card10Played;
    }

    public void setUser2Card10Played(string user2Card10Played)
    {
        this.user2Card10Played = user2Card10Played;
    }

    public string getUser2Card11Played()
    {
        return user2Card11Played;
    }

    public void setUser2Card11Played(string user2Card11Played)
    {
        this.user2Card11Played = user2Card11Played;
    }

    public string getUser2Card12Played()
    {
        return user2Card12Played;
    }

    public void setUser2Card12Played(string user2Card12Played)
    {
        this.user2Card12Played = user2Card12Played;
    }

    public string getUser2Card13Played()
    {
        return user2Card13Played;
    }

    public void setUser2Card13Played(string user2Card13Played)
    {
        this.user2Card13Played = user2Card13Played;
    }

    /// <summary>
    /// User 3's id accessors feed player3CardSetId; the values are 0 until parse or a setter
    /// assigns them.
    /// </summary>
    public int getUser3Card1Id()
    {
        return user3Card1Id;
    }

    public void setUser3Card1Id(int user3Card1Id)
    {
        this.user3Card1Id = user3Card1Id;
    }

    public int getUser3Card2Id()
    {
        return user3Card2Id;
    }

    public void setUser3Card2Id(int user3Card2Id)
    {
        this.user3Card2Id = user3Card2Id;
    }

    public int getUser3Card3Id()
    {
        return user3Card3Id;
    }

    public void setUser3Card3Id(int user3Card3Id)
    {
        this.user3Card3Id = user3Card3Id;
    }

    public int getUser3Card4Id()
    {
        return user3Card4Id;
    }

    public void setUser3Card4Id(int user3Card4Id)
    {
        this.user3Card4Id = user3Card4Id;
    }

    public int getUser3Card5Id()
    {
        return user3Card5Id;
    }

    public void setUser3Card5Id(int user3Card5Id)
    {
        this.user3Card5Id = user3Card5Id;
    }

    public int getUser3Card6Id()
    {
        return user3Card6Id;
    }

    public void setUser3Card6Id(int user3Card6Id)
    {
        this.user3Card6Id = user3Card6Id;
    }

    public int getUser3Card7Id()
    {
        return user3Card7Id;
    }

    public void setUser3Card7Id(int user3Card7Id)
    {
        this.user3Card7Id = user3Card7Id;
    }

    public int getUser3Card8Id()
    {
        return user3Card8Id;
    }

    public void setUser3Card8Id(int user3Card8Id)
    {
        this.user3Card8Id = user3Card8Id;
    }

    public int getUser3Card9Id()
    {
        return user3Card9Id;
    }

    public void setUser3Card9Id(int user3Card9Id)
    {
        this.user3Card9Id = user3Card9Id;
    }

    public int getUser3Card10Id()
    {
        return user3Card10Id;
    }

    public void setUser3Card10Id(int user3Card10Id)
    {
        this.user3Card10Id = user3Card10Id;
    }

    public int getUser3Card11Id()
    {
        return user3Card11Id;
    }

    public void setUser3Card11Id(int user3Card11Id)
    {
        this.user3Card11Id = user3Card11Id;
    }

    public int getUser3Card12Id()
    {
        return user3Card12Id;
    }

    public void setUser3Card12Id(int user3Card12Id)
    {
        this.user3Card12Id = user3Card12Id;
    }

    public int getUser3Card13Id()
    {
        return user3Card13Id;
    }

    public void setUser3Card13Id(int user3Card13Id)
    {
        this.user3Card13Id = user3Card13Id;
    }

    /// <summary>
    /// User 3's marker accessors hold raw text, null until parse or a setter assigns it.
    /// </summary>
    public string getUser3Card1Played()
    {
        return user3Card1Played;
    }

    public void setUser3Card1Played(string user3Card1Played)
    {
        this.user3Card1Played = user3Card1Played;
    }

    public string getUser3Card2Played()
    {
        return user3Card2Played;
    }

    public void setUser3Card2Played(string user3Card2Played)
    {
        this.user3Card2Played = user3Card2Played;
    }

    public string getUser3Card3Played()
    {
        return user3Card3Played;
    }

    public void setUser3Card3Played(string user3Card3Played)
    {
        this.user3Card3Played = user3Card3Played;
    }

    public string getUser3Card4Played()
    {
        return user3Card4Played;
    }

    public void setUser3Card4Played(string user3Card4Played)
    {
        this.user3Card4Played = user3Card4Played;
    }

    public string getUser3Card5Played()
    {
        return user3Card5Played;
    }

    public void setUser3Card5Played(string user3Card5Played)
    {
        this.user3Card5Played = user3Card5Played;
    }

    public string getUser3Card6Played()
    {
        return user3Card6Played;
    }

    public void setUser3Card6Played(string user3Card6Played)
    {
        this.user3Card6Played = user3Card6Played;
    }

    public string getUser3Card7Played()
    {
        return user3Card7Played;
    }

    public void setUser3Card7Played(string user3Card7Played)
    {
        this.user3Card7Played = user3Card7Played;
    }

    public string getUser3Card8Played()
    {
        return user3Card8Played;
    }

    public void setUser3Card8Played(string user3Card8Played)
    {
        this.user3Card8Played = user3Card8Played;
    }

    public string getUser3Card9Played()
    {
        return user3Card9Played;
    }

    public void setUser3Card9Played(string user3Card9Played)
    {
        this.user3Card9Played = user3Card9Played;
    }

    public string getUser3Card10Played()
    {
        return user3Card10Played;
    }

    public void setUser3Card10Played(string user3Card10Played)
    {
        this.user3Card10Played = user3Card10Played;
    }

    public string getUser3Card11Played()
    {
        return user3Card11Played;
    }

    public void setUser3Card11Played(string user3Card11Played)
    {
        this.user3Card11Played = user3Card11Played;
    }

    public string getUser3Card12Played()
    {
        return user3Card12Played;
    }

    public void setUser3Card12Played(string user3Card12Played)
    {
        this.user3Card12Played = user3Card12Played;
    }

    public string getUser3Card13Played()
    {
        return user3Card13Played;
    }

    public void setUser3Card13Played(string user3Card13Played)
    {
        this.user3Card13Played = user3Card13Played;
    }

    /// <summary>
    /// User 4's id accessors feed player4CardSetId, using the fields parse filled from record
    /// fields 127 to 139.
    /// </summary>
    public int getUser4Card1Id()
    {
        return user4Card1Id;
    }

    public void setUser4Card1Id(int user4Card1Id)
    {
        this.user4Card1Id = user4Card1Id;
    }

    public int getUser4Card2Id()
    {
        return user4Card2Id;
    }

    public void setUser4Card2Id(int user4Card2Id)
    {
        this.user4Card2Id = user4Card2Id;
    }

    public int getUser4Card3Id()
    {
        return user4Card3Id;
    }

    public void setUser4Card3Id(int user4Card3Id)
    {
        this.user4Card3Id = user4Card3Id;
    }

    public int getUser4Card4Id()
    {
        return user4Card4Id;
    }

    public void setUser4Card4Id(int user4Card4Id)
    {
        this.user4Card4Id = user4Card4Id;
    }

    public int getUser4Card5Id()
    {
        return user4Card5Id;
    }

    public void setUser4Card5Id(int user4Card5Id)
    {
        this.user4Card5Id = user4Card5Id;
    }

    public int getUser4Card6Id()
    {
        return user4Card6Id;
    }

    public void setUser4Card6Id(int user4Card6Id)
    {
        this.user4Card6Id = user4Card6Id;
    }

    public int getUser4Card7Id()
    {
        return user4Card7Id;
    }

    public void setUser4Card7Id(int user4Card7Id)
    {
        this.user4Card7Id = user4Card7Id;
    }

    public int getUser4Card8Id()
    {
        return user4Card8Id;
    }

    public void setUser4Card8Id(int user4Card8Id)
    {
        this.user4Card8Id = user4Card8Id;
    }

    public int getUser4Card9Id()
    {
        return user4Card9Id;
    }

    public void setUser4Card9Id(int user4Card9Id)
    {
        this.user4Card9Id = user4Card9Id;
    }

    public int getUser4Card10Id()
    {
        return user4Card10Id;
    }

    public void setUser4Card10Id(int user4Card10Id)
    {
        this.user4Card10Id = user4Card10Id;
    }

    public int getUser4Card11Id()
    {
        return user4Card11Id;
    }

    public void setUser4Card11Id(int user4Card11Id)
    {
        this.user4Card11Id = user4Card11Id;
    }

    public int getUser4Card12Id()
    {
        return user4Card12Id;
    }

    public void setUser4Card12Id(int user4Card12Id)
    {
        this.user4Card12Id = user4Card12Id;
    }

    public int getUser4Card13Id()
    {
        return user4Card13Id;
    }

    public void setUser4Card13Id(int user4Card13Id)
    {
        this.user4Card13Id = user4Card13Id;
    }

    /// <summary>
    /// User 4's marker accessors hold the text from record fields 140 to 152 after a parse.
    /// </summary>
    public string getUser4Card1Played()
    {
        return user4Card1Played;
    }

    public void setUser4Card1Played(string user4Card1Played)
    {
        this.user4Card1Played = user4Card1Played;
    }

    public string getUser4Card2Played()
    {
        return user4Card2Played;
    }

    public void setUser4Card2Played(string user4Card2Played)
    {
        this.user4Card2Played = user4Card2Played;
    }

    public string getUser4Card3Played()
    {
        return user4Card3Played;
    }

    public void setUser4Card3Played(string user4Card3Played)
    {
        this.user4Card3Played = user4Card3Played;
    }

    public string getUser4Card4Played()
    {
        return user4Card4Played;
    }

    public void setUser4Card4Played(string user4Card4Played)
    {
        this.user4Card4Played = user4Card4Played;
    }

    public string getUser4Card5Played()
    {
        return user4Card5Played;
    }

    public void setUser4Card5Played(string user4Card5Played)
    {
        this.user4Card5Played = user4Card5Played;
    }

    public string getUser4Card6Played()
    {
        return user4Card6Played;
    }

    public void setUser4Card6Played(string user4Card6Played)
    {
        this.user4Card6Played = user4Card6Played;
    }

    public string getUser4Card7Played()
    {
        return user4Card7Played;
    }

    public void setUser4Card7Played(string user4Card7Played)
    {
        this.user4Card7Played = user4Card7Played;
    }

    public string getUser4Card8Played()
    {
        return user4Card8Played;
    }

    public void setUser4Card8Played(string user4Card8Played)
    {
        this.user4Card8Played = user4Card8Played;
    }

    public string getUser4Card9Played()
    {
        return user4Card9Played;
    }

    public void setUser4Card9Played(string user4Card9Played)
    {
        this.user4Card9Played = user4Card9Played;
    }

    public string getUser4Card10Played()
    {
        return user4Card10Played;
    }

    public void setUser4Card10Played(string user4Card10Played)
    {
        this.user4Card10Played = user4Card10Played;
    }

    public string getUser4Card11Played()
    {
        return user4Card11Played;
    }

    public void setUser4Card11Played(string user4Card11Played)
    {
        this.user4Card11Played = user4Card11Played;
    }

    public string getUser4Card12Played()
    {
        return user4Card12Played;
    }

    public void setUser4Card12Played(string user4Card12Played)
    {
        this.user4Card12Played = user4Card12Played;
    }

    public string getUser4Card13Played()
    {
        return user4Card13Played;
    }

    public void setUser4Card13Played(string user4Card13Played)
    {
        this.user4Card13Played = user4Card13Played;
    }

    /// <summary>
    /// Returns the activity marker as stored text; like the other flags, it is never converted to
    /// bool.
    /// </summary>
    public string getIsActive()
    {
        return isActive;
    }

    public void setIsActive(string isActive)
    {
        this.isActive = isActive;
    }

    /// <summary>
    /// Returns the live instance, not a copy, so changes made through it and later
    /// populateScoreBoard calls act on the same object.
    /// </summary>
    public ScoreBoard getScoreBoard()
    {
        return scoreBoard;
    }

    /// <summary>
    /// Replaces the instance that populateScoreBoard writes to. Passing null makes the next
    /// populateScoreBoard throw NullReferenceException.
    /// </summary>
    public void setScoreBoard(ScoreBoard scoreBoard)
    {
        this.scoreBoard = scoreBoard;
    }

    /// <summary>
    /// Returns the array itself. A caller that writes into it changes this game's state, and a
    /// caller that keeps it sees the values from every later populateCardSet.
    /// </summary>
    public int[] getPlayer1CardSetId()
    {
        return player1CardSetId;
    }

    /// <summary>
    /// The replacement array becomes the one populateCardSet writes into. It needs at least 13
    /// slots, or populateCardSet throws IndexOutOfRangeException, and null makes it throw
    /// NullReferenceException. Slots past index 12 are never written.
    /// </summary>
    public void setPlayer1CardSetId(int[] player1CardSetId)
    {
        this.player1CardSetId = player1CardSetId;
    }

    public int[] getPlayer2CardSetId()
    {
        return player2CardSetId;
    }

    public void setPlayer2CardSetId(int[] player2CardSetId)
    {
        this.player2CardSetId = player2CardSetId;
    }

    public int[] getPlayer3CardSetId()
    {
        return player3CardSetId;
    }

    public void setPlayer3CardSetId(int[] player3CardSetId)
    {
        this.player3CardSetId = player3CardSetId;
    }

    public int[] getPlayer4CardSetId()
    {
        return player4CardSetId;
    }

    public void setPlayer4CardSetId(int[] player4CardSetId)
    {
        this.player4CardSetId = player4CardSetId;
    }

    /// <summary>
    /// Returns the visibility array itself, the same object populateCardSet writes into, so a kept
    /// reference updates along with it.
    /// </summary>
    public bool[] getPlayer1CardSetVisible()
    {
        return player1CardSetVisible;
    }

    /// <summary>
    /// The given array replaces the one populateCardSet fills and is neither copied nor checked. It
    /// must have at least 13 slots for the next populateCardSet to succeed.
    /// </summary>
    public void setPlayer1CardSetVisible(bool[] player1CardSetVisible)
    {
        this.player1CardSetVisible = player1CardSetVisible;
    }

    public bool[] getPlayer2CardSetVisible()
    {
        return player2CardSetVisible;
    }

    public void setPlayer2CardSetVisible(bool[] player2CardSetVisible)
    {
        this.player2CardSetVisible = player2CardSetVisible;
    }

    public bool[] getPlayer3CardSetVisible()
    {
        return player3CardSetVisible;
    }

    public void setPlayer3CardSetVisible(bool[] player3CardSetVisible)
    {
        this.player3CardSetVisible = player3CardSetVisible;
    }

    public bool[] getPlayer4CardSetVisible()
    {
        return player4CardSetVisible;
    }

    /// <summary>
    /// Last of the array setters: like the others, it stores the reference as given, so later
    /// writes by the caller and by populateCardSet go to the same array.
    /// </summary>
    public void setPlayer4CardSetVisible(bool[] player4CardSetVisible)
    {
        this.player4CardSetVisible = player4CardSetVisible;
    }
}
