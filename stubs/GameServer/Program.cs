// Stand-in for the game's server, which cannot be had here: it answers the calls the client makes
// from in-memory state. This file holds the HTTP side: the command line, the listener and the
// routing; GameState.cs holds the state and the replies. Pictures are not served (404), so the game
// keeps its placeholder faces.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace GameServer {
    static class Program {
        static GameState state;

        static int Main(string[] args) {
            string url = "http://127.0.0.1:5080/", version = "V1.8", flag = "N";
            for (int i = 0; i < args.Length; i++) {
                string next = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i]) {
                    case "--url" when next != null: url = next; i++; break;
                    case "--version" when next != null: version = next; i++; break;
                    case "--flag" when next != null: flag = next; i++; break;
                    default:
                        Console.Error.WriteLine("usage: GameServer [--url http://127.0.0.1:5080/] [--version V1.8] [--flag N]");
                        return 2;
                }
            }
            if (!url.EndsWith("/")) url += "/";
            state = new GameState(version, flag);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url);
            try { listener.Start(); } catch (Exception e) {
                Console.Error.WriteLine("cannot listen on " + url + ": " + e.Message);
                return 1;
            }
            Console.WriteLine("game server stand-in listening on " + url);
            while (true) {
                HttpListenerContext ctx = listener.GetContext();
                Task.Run(() => Serve(ctx));
            }
        }

        static void Serve(HttpListenerContext ctx) {
            string raw = ctx.Request.RawUrl ?? "/";
            int q = raw.IndexOf('?');
            string path = q < 0 ? raw : raw.Substring(0, q);
            int status = 200;
            byte[] body;
            // The game's start handshake on two devices (GameScreen4: both keys "0", then the fetch,
            // then "1") relies on the other device polling while this fetch is under way, as it does
            // over a real network; an instant reply would leave the other device waiting for "0,0".
            if (path.EndsWith("/play2P/fetch_new_game_from_active_game.php")) Thread.Sleep(600);
            try {
                string[] seg = path.Trim('/').Split('/');
                string reply = null;
                if (seg.Length >= 3 && seg[0] == "callbreakking" && seg[1].Length > 0)
                    reply = state.Handle(seg[1], string.Join("/", seg, 2, seg.Length - 2), ParseQuery(q < 0 ? "" : raw.Substring(q + 1)));
                if (reply != null) body = Encoding.UTF8.GetBytes(reply);
                else { status = 404; body = Encoding.UTF8.GetBytes("not found"); }
            } catch (Exception e) {
                status = 500;
                body = Encoding.UTF8.GetBytes(e.Message);
            }
            try {
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "text/plain; charset=utf-8";
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            } catch (Exception) { } // the client went away
        }

        // Values arrive raw (commas in card lists, '*' for spaces) or escaped (GameMemoryManager, where '+' is a space).
        static Dictionary<string, string> ParseQuery(string query) {
            Dictionary<string, string> d = new Dictionary<string, string>(StringComparer.Ordinal);
            foreach (string part in query.Split('&', StringSplitOptions.RemoveEmptyEntries)) {
                int eq = part.IndexOf('=');
                string k = eq < 0 ? part : part.Substring(0, eq), v = eq < 0 ? "" : part.Substring(eq + 1);
                d[WebUtility.UrlDecode(k)] = WebUtility.UrlDecode(v);
            }
            return d;
        }
    }
}
