// Stand-in for Unity's WWW, which cannot be had here: a real HTTP GET started in the constructor.
// The setting GAME_SERVER (for example http://127.0.0.1:5080) takes the place of every request's
// scheme and host, so every host the game names reaches the stand-in game server on this machine.
using System;
using System.Net.Http;

namespace UnityEngine {
    public class WWW {
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
        private volatile bool done;
        private string body, failure;
        private byte[] bytes;

        public WWW(string url) {
            string server = Environment.GetEnvironmentVariable("GAME_SERVER");
            if (string.IsNullOrEmpty(server)) server = "http://127.0.0.1:5080";
            Uri uri = new Uri(url);
            Get(server.TrimEnd('/') + uri.PathAndQuery);
        }

        private async void Get(string url) {
            try {
                using (HttpResponseMessage response = await client.GetAsync(url)) {
                    bytes = await response.Content.ReadAsByteArrayAsync();
                    body = System.Text.Encoding.UTF8.GetString(bytes);
                    if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            } catch (Exception e) {
                body = "";
                failure = e.Message;
            }
            done = true;
        }

        public bool isDone { get { return done; } }
        public string text { get { return done ? body : ""; } }
        public string error { get { return done ? failure : null; } }

        public void LoadImageIntoTexture(Texture2D texture) {
            if (done) texture.data = bytes;
        }

        public static string EscapeURL(string s) { return Uri.EscapeDataString(s).Replace("%20", "+"); }
    }
}
