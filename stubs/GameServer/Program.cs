// Stand-in for the game's server, which cannot be had here: it answers the calls the client makes
// (server-protocol.md) from in-memory state. This file holds the HTTP side: the command line, the
// loopback listener, routing and the generated picture; GameState.cs holds the state and the replies.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace GameServer {
    static class Program {
        static GameState state;
        static bool verbose;

        static int Main(string[] args) {
            string url = "http://127.0.0.1:5080/", version = "V1.8", flag = "N";
            for (int i = 0; i < args.Length; i++) {
                string next = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i]) {
                    case "--url" when next != null: url = next; i++; break;
                    case "--version" when next != null: version = next; i++; break;
                    case "--flag" when next != null: flag = next; i++; break;
                    case "--verbose": verbose = true; break;
                    default:
                        Console.Error.WriteLine("usage: GameServer [--url http://127.0.0.1:5080/] [--version V1.8] [--flag N] [--verbose]");
                        return 2;
                }
            }
            if (!url.EndsWith("/")) url += "/";
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || uri.Scheme != "http" || !uri.IsLoopback) {
                Console.Error.WriteLine("--url must be an http prefix on the loopback address, e.g. http://127.0.0.1:5080/");
                return 2;
            }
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
            string type = "text/plain; charset=utf-8";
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
                else if (seg.Length == 2 && seg[1] == "picture" && seg[0].Length > 0) { body = Png(seg[0]); type = "image/png"; }
                else { status = 404; body = Encoding.UTF8.GetBytes("not found"); }
            } catch (Exception e) {
                status = 500;
                body = Encoding.UTF8.GetBytes(e.Message);
            }
            if (verbose) Console.WriteLine(status + " " + raw + " -> " + (type == "image/png" ? "<png>" : Encoding.UTF8.GetString(body)));
            try {
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = type;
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

        // A 16x16 picture in one colour taken from the Facebook id: a tiny PNG (8-bit RGB, one zlib IDAT).
        static byte[] Png(string seed) {
            uint h = 2166136261;
            foreach (char c in seed) h = (h ^ c) * 16777619;
            const int n = 16, stride = 1 + 3 * n;
            byte[] pixels = new byte[n * stride];
            for (int y = 0; y < n; y++)
                for (int x = 0; x < n; x++) {
                    int o = y * stride + 1 + 3 * x; // byte 0 of each row is filter type 0
                    pixels[o] = (byte)(64 + (h >> 16) % 160); pixels[o + 1] = (byte)(64 + (h >> 8) % 160); pixels[o + 2] = (byte)(64 + h % 160);
                }
            MemoryStream z = new MemoryStream();
            using (ZLibStream zs = new ZLibStream(z, CompressionLevel.Optimal, true)) zs.Write(pixels, 0, pixels.Length);
            byte[] ihdr = new byte[13];
            BigEndian(ihdr, 0, n); BigEndian(ihdr, 4, n); ihdr[8] = 8; ihdr[9] = 2;
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            Chunk(png, "IHDR", ihdr); Chunk(png, "IDAT", z.ToArray()); Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream s, string type, byte[] data) {
            byte[] t = Encoding.ASCII.GetBytes(type), word = new byte[4];
            BigEndian(word, 0, data.Length); s.Write(word, 0, 4);
            s.Write(t, 0, 4); s.Write(data, 0, data.Length);
            uint crc = 0xFFFFFFFF;
            foreach (byte[] part in new[] { t, data })
                foreach (byte b in part) {
                    crc ^= b;
                    for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
            BigEndian(word, 0, (int)~crc); s.Write(word, 0, 4);
        }

        static void BigEndian(byte[] b, int at, int v) {
            b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
        }
    }
}
