// Stand-in for the Facebook SDK for Unity (namespace Facebook.Unity), which cannot be had here.
// It holds only the members FBManager.cs calls and talks to no server. LogInWithReadPermissions signs
// in the one local user named by the environment variables FB_USER_ID and FB_USER_NAME (a cancelled
// login when either is unset), and API answers that user's profile queries (name, first_name,
// last_name, picture) with small JSON texts whose first key holds the value, as FBManager reads them.
using System;
using System.Collections.Generic;
using System.Text;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod { GET }

    public interface IResult { string Error { get; } string RawResult { get; } }
    public interface ILoginResult : IResult { }
    public interface IGraphResult : IResult { UnityEngine.Texture2D Texture { get; } }

    public class AccessToken
    {
        internal AccessToken(string userId) { UserId = userId; }
        public static AccessToken CurrentAccessToken { get; internal set; }
        public string UserId { get; private set; }
    }

    public static class FB
    {
        static string userName;

        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn { get; private set; }

        public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
        {
            // The SDK's Init loads the platform plugin and calls onInitComplete once that
            // finishes. Here initialization is immediate, and the callback runs before Init
            // returns.
            IsInitialized = true;
            if (onInitComplete != null) onInitComplete();
        }

        /// <summary>
        /// This body is empty. The SDK's ActivateApp logs an app activation event.
        /// </summary>
        public static void ActivateApp() { }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            string id = Environment.GetEnvironmentVariable("FB_USER_ID");
            string name = Environment.GetEnvironmentVariable("FB_USER_NAME");
            IsLoggedIn = !string.IsNullOrEmpty(id) && !string.IsNullOrEmpty(name);
            AccessToken.CurrentAccessToken = IsLoggedIn ? new AccessToken(id) : null;
            userName = IsLoggedIn ? name.Trim() : null;
            string raw = IsLoggedIn ? "{\"user_id\":" + Quote(id) + ",\"access_token\":\"local\"}" : "{\"cancelled\":true}";
            if (callback != null) callback(new Result(null, raw, null));
        }

        // Queries: "me?fields=name|first_name|last_name" and "me/picture?width=W&height=H".
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
        {
            Result result;
            int q = query.IndexOf('?');
            string path = q < 0 ? query : query.Substring(0, q), args = q < 0 ? "" : query.Substring(q + 1);
            string id = IsLoggedIn ? Quote(AccessToken.CurrentAccessToken.UserId) : null;
            string[] words = IsLoggedIn ? userName.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries) : null;
            string fields = Arg(args, "fields");
            if (!IsLoggedIn)
                result = new Result("not logged in", "{\"error\":\"not logged in\"}", null);
            else if (path == "me/picture")
            {
                int w, h;
                if (!int.TryParse(Arg(args, "width"), out w)) w = 50;
                if (!int.TryParse(Arg(args, "height"), out h)) h = 50;
                // The texture here is a blank image of the requested size. In the SDK, the result
                // carries the downloaded profile picture.
                result = new Result(null, "{\"width\":" + w + ",\"height\":" + h + ",\"id\":" + id + "}", new UnityEngine.Texture2D(w, h));
            }
            else if (path == "me" && fields == "name")
                result = new Result(null, "{\"name\":" + Quote(string.Join(" ", words)) + ",\"id\":" + id + "}", null);
            else if (path == "me" && fields == "first_name")
                result = new Result(null, "{\"first_name\":" + Quote(words.Length > 0 ? words[0] : "") + ",\"id\":" + id + "}", null);
            else if (path == "me" && fields == "last_name")
                result = new Result(null, "{\"last_name\":" + Quote(string.Join(" ", words, 1, Math.Max(words.Length - 1, 0))) + ",\"id\":" + id + "}", null);
            else
                result = new Result("unsupported query: " + query, "{\"error\":\"unsupported query\"}", null);
            if (callback != null) callback(result);
        }

        static string Arg(string args, string key)
        {
            foreach (string pair in args.Split('&'))
                if (pair.StartsWith(key + "=")) return pair.Substring(key.Length + 1);
            return null;
        }

        static string Quote(string s)
        {
            var sb = new StringBuilder("\"");
            foreach (char c in s)
            {
                if (c == '"' || c == '\\') sb.Append('\\').Append(c);
                else if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                else sb.Append(c);
            }
            return sb.Append('"').ToString();
        }
    }

    sealed class Result : ILoginResult, IGraphResult
    {
        public Result(string error, string rawResult, UnityEngine.Texture2D texture) { Error = error; RawResult = rawResult; Texture = texture; }
        public string Error { get; private set; }
        public string RawResult { get; private set; }
        public UnityEngine.Texture2D Texture { get; private set; }
    }
}
