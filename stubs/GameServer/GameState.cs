// Stand-in for the game's server, which cannot be had here: the in-memory state behind the calls the
// client makes (players, coins with the time they were earned, likes, the key-value store, match
// requests, active games) and the reply to each call, computed only from what clients have sent.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace GameServer {
    sealed class GameState {
        sealed class Player {
            public string MobileId, UniqueId, GuestName, FacebookId = "", FacebookName = "", City = "";
            public bool FacebookIn;
            public int CountryId, Coins, Stars, Games;
            public List<KeyValuePair<DateTime, int>> Earned = new List<KeyValuePair<DateTime, int>>(); // coin deltas with their time

            public int CoinsSince(DateTime start) { return Earned.Where(e => e.Key >= start).Sum(e => e.Value); }
        }

        sealed class Request {
            public string Key, Owner, Acquirer, AcquirerKey;
            public DateTime Created;
            public bool Active = true, Deleted;
        }

        sealed class Game {
            public string Host, Guest;
            public int[][] Hands = new int[4][];
            public bool[][] Played = { new bool[13], new bool[13], new bool[13], new bool[13] };
            public int Turns, WhoPlayed, CardPlayed;
        }

        static readonly TimeSpan RequestLife = TimeSpan.FromSeconds(65);
        static readonly Regex MobileIdShape = new Regex("^[A-Za-z0-9]+$");

        readonly object gate = new object();
        readonly string version, flag;
        readonly List<Player> players = new List<Player>();
        readonly Dictionary<string, Player> byMobile = new Dictionary<string, Player>(), byUnique = new Dictionary<string, Player>();
        readonly HashSet<string> issuedMobileIds = new HashSet<string>();
        readonly HashSet<(string from, string to, string mode)> likes = new HashSet<(string, string, string)>();
        readonly Dictionary<string, string> kv = new Dictionary<string, string>(); // match keys, game keys, player keys
        readonly Dictionary<string, Request> requests = new Dictionary<string, Request>();
        readonly Dictionary<string, Game> games = new Dictionary<string, Game>();
        readonly Dictionary<(string game, int round, int seat), int> bids = new Dictionary<(string, int, int), int>();
        int requestCount, gameCount, sequence;

        public GameState(string version, string flag) { this.version = version; this.flag = flag; }

        // The reply for /callbreakking/<prefix>/<path>, or null when the path is not an endpoint.
        public string Handle(string prefix, string path, Dictionary<string, string> q) {
            lock (gate) return Reply(prefix, path, q, DateTime.UtcNow);
        }

        string Reply(string prefix, string path, Dictionary<string, string> q, DateTime now) {
            Func<string, string> Q = k => q.TryGetValue(k, out string v) ? v : "";
            Func<string, int, int> I = (k, d) => int.TryParse(Q(k), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : d;
            Player me;
            Request req;
            switch (path) {
                // Reachability and version
                case "check_if_server_is_reachable.php": return "UP";
                case "get_latest_version.php": return prefix == "Common" ? version + "," + flag : version;

                // Registration
                case "get_unique_mobile_id_from_server.php": {
                    string id;
                    do id = RandomNumberGenerator.GetHexString(16); while (issuedMobileIds.Contains(id) || byMobile.ContainsKey(id));
                    issuedMobileIds.Add(id);
                    return id;
                }
                case "insert_unique_mobile_id_for_your_mobile.php": {
                    string mobileId = Q("mobileId");
                    if (!MobileIdShape.IsMatch(mobileId)) return "-1b,invalid_mobile_id";
                    if (byMobile.ContainsKey(mobileId)) return "-1a,mobile_id_exists";
                    string uniqueId;
                    do uniqueId = RandomNumberGenerator.GetHexString(64, true); while (byUnique.ContainsKey(uniqueId));
                    Player p = new Player { MobileId = mobileId, UniqueId = uniqueId, GuestName = Clean(Q("guestName")) };
                    if (p.GuestName.Length == 0) p.GuestName = "Guest";
                    players.Add(p); byMobile[mobileId] = p; byUnique[uniqueId] = p;
                    return "Success";
                }
                case "get_unique_id.php":
                    return byMobile.TryGetValue(Q("mobileId"), out me) ? me.UniqueId : "-1,unknown_mobile_id";
                case "update_with3comp_score_on_server_asper_mobile_id.php": {
                    if (!byUnique.TryGetValue(Q("uniqueId"), out me)) return "-1,unknown_unique_id";
                    int coins = I("totalCoins", int.MinValue), stars = I("totalStarValue", int.MinValue), played = I("totalGamePlayed", int.MinValue);
                    if (coins == int.MinValue || stars == int.MinValue || played == int.MinValue) return "-2,bad_totals";
                    if (coins != me.Coins) me.Earned.Add(new KeyValuePair<DateTime, int>(now, coins - me.Coins));
                    me.Coins = coins; me.Stars = stars; me.Games = played;
                    return "Updated";
                }

                // Leaderboard
                case "fetch_leaderboard_data.php": {
                    DateTime start = WindowStart(I("lastNDays", 0), now);
                    string city = Q("cityName").Replace('*', ' ').Trim();
                    int country = I("countryId", 0), page = Math.Max(1, I("screenId", 1));
                    List<Player> board = players
                        .Where(p => (country == 0 || p.CountryId == country) && (city.Length == 0 || string.Equals(p.City.Replace('*', ' ').Trim(), city, StringComparison.OrdinalIgnoreCase)))
                        .OrderByDescending(p => p.CoinsSince(start)).ThenBy(p => players.IndexOf(p)).ToList();
                    List<string> rows = board.Skip((page - 1) * 6).Take(6).Select(p => Row(p, p.CoinsSince(start))).ToList();
                    if (rows.Count == 0) return ""; // the client goes back one page
                    int myRank = board.FindIndex(p => p.MobileId == Q("mobileId")) + 1; // 0 = not on this board
                    return string.Join("|", rows) + "|" + myRank;
                }
                case "fetch_leaderboard_data_for_me.php":
                    if (!byMobile.TryGetValue(Q("mobileId"), out me)) return "-1,unknown_mobile_id";
                    return Row(me, me.CoinsSince(WindowStart(I("lastNDays", 0), now)));
                case "fetch_my_profile_data.php":
                    // A device not yet registered has a blank profile.
                    if (!byMobile.TryGetValue(Q("mobileId"), out me)) me = new Player { MobileId = Q("mobileId"), GuestName = "" };
                    return Row(me, me.CoinsSince(DateTime.MinValue));

                // Likes: a set of (from, to, mode); the replies count what "to" received.
                case "like_get_all.php":
                    return LikeCount(Q("toMobileId"), Q("mode")) + "," + (likes.Contains((Q("fromMobileId"), Q("toMobileId"), Q("mode"))) ? "Y" : "N");
                case "like_add.php":
                case "like_remove.php":
                    if (Q("fromMobileId").Length == 0 || !byMobile.ContainsKey(Q("toMobileId"))) return "-1,unknown_mobile_id";
                    if (path == "like_add.php") likes.Add((Q("fromMobileId"), Q("toMobileId"), Q("mode")));
                    else likes.Remove((Q("fromMobileId"), Q("toMobileId"), Q("mode")));
                    return LikeCount(Q("toMobileId"), Q("mode")).ToString(CultureInfo.InvariantCulture);

                // Profile updates
                case "update_city_name_on_server_if_mobile_id_exist.php":
                    if (!byUnique.TryGetValue(Q("uniqueId"), out me)) return "-1,unknown_unique_id";
                    me.City = Clean(Q("cityName"));
                    return "Updated";
                case "update_guest_name_on_server_if_mobile_id_exist.php":
                    if (!byUnique.TryGetValue(Q("uniqueId"), out me)) return "-1,unknown_unique_id";
                    if (Clean(Q("guestName")).Length == 0) return "-2,empty_guest_name";
                    me.GuestName = Clean(Q("guestName"));
                    return "Updated";
                case "update_country_id_on_server.php":
                    if (!byUnique.TryGetValue(Q("uniqueId"), out me)) return "-1,unknown_unique_id";
                    if (I("countryId", -1) < 0) return "-2,bad_country_id";
                    me.CountryId = I("countryId", 0);
                    return "Updated";
                case "update_facebook_login_on_server.php":
                    if (!byUnique.TryGetValue(Q("uniqueId"), out me)) return "-1,unknown_unique_id";
                    if (Clean(Q("facebookId")).Length == 0) return "-2,empty_facebook_id";
                    me.FacebookIn = true; me.FacebookId = Clean(Q("facebookId")); me.FacebookName = Clean(Q("facebookName"));
                    return "Updated";
                case "update_facebook_logout_on_server.php":
                    if (!byUnique.TryGetValue(Q("uniqueId"), out me)) return "-1,unknown_unique_id";
                    me.FacebookIn = false; me.FacebookId = ""; me.FacebookName = "";
                    return "Updated";

                // Matchmaking. KV[K] is "A" while nobody has acquired K, then 2 (acquired), 3 (confirmed), then the game key.
                case "match2P/insert_request_for_a_new_game.php": {
                    if (Q("uniqueId").Length == 0) return "-1,missing_unique_id";
                    Request r = new Request { Key = "mk-" + ++requestCount, Owner = Q("uniqueId"), Created = now };
                    requests[r.Key] = r; kv[r.Key] = "A";
                    return r.Key;
                }
                case "match2P/get_response_for_a_new_game.php":
                    return kv.TryGetValue(Q("memKey"), out string response) ? response : "0";
                case "match2P/deactivate_game_request.php":
                    if (!requests.TryGetValue(Q("memKey"), out req) || req.Deleted) return "no_active_game_found";
                    if (req.Acquirer != null) return "match_found";
                    req.Active = false;
                    return "game_deactivated";
                case "match2P/confirm_deactivation_of_game_request.php":
                    return requests.TryGetValue(Q("memKey"), out req) && req.Acquirer != null ? "match_found" : "game_deactivated";
                case "match2P/activate_game_request.php":
                    if (!requests.TryGetValue(Q("memKey"), out req) || req.Deleted) return "no_active_game_found";
                    if (req.Acquirer != null) return "match_found";
                    req.Active = true;
                    return "game_activated";
                case "match2P/acquire_request_for_a_new_game.php": {
                    string uid = Q("uniqueId");
                    if (uid.Length == 0) return "-1,missing_unique_id";
                    Request r = requests.Values.Where(x => x.Active && !x.Deleted && x.Acquirer == null && x.Owner != uid && now - x.Created < RequestLife)
                        .OrderBy(x => x.Created).FirstOrDefault();
                    if (r == null) return "request_not_available";
                    r.Acquirer = uid; r.Active = false;
                    r.AcquirerKey = requests.Values.Where(x => x.Owner == uid).OrderBy(x => x.Created).Select(x => x.Key).LastOrDefault();
                    kv[r.Key] = "2";
                    return r.Key;
                }
                case "match2P/check_acquisition_of_request_for_a_new_game.php":
                    return requests.TryGetValue(Q("memKey"), out req) && req.Acquirer == Q("uniqueId") && req.Acquirer.Length > 0 ? "acquisition_successful" : "acquisition_failed";
                case "match2P/get_mem_key_of_opp.php":
                    return requests.TryGetValue(Q("memKey"), out req) && req.AcquirerKey != null ? req.AcquirerKey : "-1";
                case "match2P/delete_game_request.php":
                    if (requests.TryGetValue(Q("memKey"), out req)) { req.Deleted = true; req.Active = false; }
                    return "game_request_deleted";

                // Online game
                case "play2P/insert_new_game_in_active_game.php": {
                    if (!requests.TryGetValue(Q("memKey"), out req)) return "-1,unknown_match_key";
                    Game g = new Game { Host = Q("uniqueId"), Guest = req.Owner };
                    for (int s = 0; s < 4; s++) g.Hands[s] = Cards(Q("p" + (s + 1) + "cards"));
                    if (g.Hands.Any(h => h == null) || g.Hands.SelectMany(h => h).Distinct().Count() != 52) return "-2,bad_cards";
                    string gameKey = "gk-" + ++gameCount;
                    games[gameKey] = g; kv[req.Key] = gameKey;
                    return gameKey;
                }
                case "play2P/fetch_new_game_from_active_game.php": {
                    if (!games.TryGetValue(Q("gameKey"), out Game g)) return "-1,unknown_game_key";
                    int seat = I("playerNo", 0);
                    if (seat < 1 || seat > 4) seat = Q("uniqueId") == g.Guest && g.Guest != g.Host ? 3 : 1;
                    return Record(Q("gameKey"), g, seat);
                }
                case "play2P/update_bid_value_on_the_server.php": {
                    string gameKey = Q("gameKey");
                    int round = I("roundNo", -1), seat = I("playerNo", -1), bid = I("bidValue", -1);
                    if (round < 0 || seat < 1 || seat > 4 || bid < 0) return "-2,bad_bid";
                    bids[(gameKey, round, seat)] = bid;
                    string value = "B" + round + "_" + seat + "_" + ++sequence;
                    if (gameKey.Length > 0) kv[gameKey] = value;
                    return Q("memKey").Length == 0 || Q("memKey") == gameKey ? "db_updated," + value : "db_updated";
                }
                case "play2P/get_bid_value_from_the_server.php":
                    return bids.TryGetValue((Q("gameKey"), I("roundNo", -1), I("playerNo", -1)), out int stored) ? stored.ToString(CultureInfo.InvariantCulture) : "0";
                case "play2P/update_turn_value_on_the_server.php": {
                    string gameKey = Q("gameKey");
                    int seat = I("playerNo", -1), index = I("cardIndex", -1);
                    if (gameKey.Length == 0) return "-1,missing_game_key";
                    if (seat < 1 || seat > 4 || index < 0 || index > 12) return "-2,bad_turn";
                    if (games.TryGetValue(gameKey, out Game g)) {
                        g.Played[seat - 1][index] = true; g.Turns++; g.WhoPlayed = seat; g.CardPlayed = g.Hands[seat - 1][index];
                    }
                    string value = "P" + seat + ";" + index + ";" + ++sequence;
                    kv[gameKey] = value;
                    return value;
                }

                // Shared memory (match2P/update_mem_key is the same call)
                case "memoryTools/get_mem_value.php":
                    return Get(Q("memKey"));
                case "memoryTools/get_two_mem_value_together.php":
                    return Get(Q("memKey1")) + "," + Get(Q("memKey2"));
                case "memoryTools/update_mem_key.php":
                case "match2P/update_mem_key.php":
                    if (Q("memKey").Length == 0) return "-1,missing_mem_key";
                    kv[Q("memKey")] = Q("value");
                    return "key_updated";
                case "memoryTools/delete_mem_key.php":
                    return "Deleted"; // the other device may still be polling the key, so its last value stays readable
                case "memoryTools/create_mem_key.php":
                    if (Q("memKey").Length == 0) return "-1,missing_mem_key";
                    if (kv.ContainsKey(Q("memKey"))) return "Exists";
                    kv[Q("memKey")] = Q("memValue");
                    return "Created";
                default: return null;
            }
        }

        string Get(string key) { return kv.TryGetValue(key, out string v) ? v : ""; }

        int LikeCount(string to, string mode) { return likes.Count(l => l.to == to && l.mode == mode); }

        static DateTime WindowStart(int days, DateTime now) {
            return days <= 0 || days > 36500 ? DateTime.MinValue : now.AddDays(-days);
        }

        // Free text goes into comma- and bar-separated replies, so those characters are dropped.
        static string Clean(string s) { return s.Replace(",", "").Replace("|", "").Trim(); }

        // The 10 fields of a leaderboard/profile row.
        static string Row(Player p, int score) {
            return string.Join(",", p.FacebookIn ? "Y" : "N", p.FacebookId, p.GuestName, p.FacebookName,
                p.CountryId, p.City, score, p.Stars, p.Games, p.MobileId);
        }

        // 13 distinct card ids 0..51 in the order sent, or null.
        static int[] Cards(string list) {
            string[] parts = list.Split(',');
            int[] ids = new int[parts.Length];
            for (int i = 0; i < parts.Length; i++)
                if (!int.TryParse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture, out ids[i]) || ids[i] > 51) return null;
            return ids.Length == 13 ? ids : null;
        }

        // The 153-field ActiveGame record (ActiveGame.parse). Nothing in it is negative.
        string Record(string gameKey, Game g, int seat) {
            int round = bids.Keys.Where(b => b.game == gameKey).Select(b => b.round).DefaultIfEmpty(1).Max();
            List<string> f = new List<string> { seat.ToString(CultureInfo.InvariantCulture), "N", "N", "N" };
            f.AddRange(new[] { g.Turns, g.WhoPlayed, g.CardPlayed, 1 }.Select(Str)); // tossWinner: seat 1 (the host) bids first
            f.AddRange(g.Hands.Select(h => Str(h[0]))); // toss cards: each seat's first card
            f.AddRange(new[] { "N", "Y", "N", "Y" }); // seats 2 and 4 are computer players
            f.Add(Str(round));
            for (int s = 1; s <= 4; s++) { f.Add(Str(bids.TryGetValue((gameKey, round, s), out int b) ? b : 0)); f.Add("0"); }
            for (int i = 0; i < 24; i++) f.Add("0"); // 5 rounds x 4 scores, then 4 final scores
            for (int s = 0; s < 4; s++) {
                f.AddRange(g.Hands[s].Select(Str));
                f.AddRange(g.Played[s].Select(p => p ? "Y" : "N"));
            }
            return string.Join(",", f);
        }

        static string Str(int v) { return v.ToString(CultureInfo.InvariantCulture); }
    }
}
