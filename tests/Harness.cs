using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the program as the example does, in a fresh working directory, and drives the console player.</summary>
public static class Harness {
    private static Process server;
    private static readonly HttpClient http = new HttpClient();

    /// <summary>Starts the stand-in game server on a free loopback port and points GAME_SERVER at it.</summary>
    public static void StartServer(params string[] args) {
        AppDomain.CurrentDomain.ProcessExit += (s, e) => StopServer();
        for (int attempt = 1; ; attempt++) {
            StopServer();
            string url = FreeLoopbackUrl();
            ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "GameServer.dll"));
            start.ArgumentList.Add("--url");
            start.ArgumentList.Add(url + "/");
            foreach (string arg in args) start.ArgumentList.Add(arg);
            server = Process.Start(start);
            Environment.SetEnvironmentVariable("GAME_SERVER", url);
            // A port taken meanwhile ends the server at once: another one is tried.
            for (int i = 0; i < 150 && !server.HasExited; i++) {
                if (Call("Common/check_if_server_is_reachable.php") == "UP") return;
                Thread.Sleep(100);
            }
            Assert.True(attempt < 3, "the stand-in server did not start: " + (server.HasExited ? server.StandardError.ReadToEnd() : "no answer"));
        }
    }

    private static string FreeLoopbackUrl() {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return url;
    }

    /// <summary>
    /// Puts a proxy in front of the server, which fails the first request whose URL contains each
    /// part (reply 500) and passes every other request on, and points GAME_SERVER at it.
    /// </summary>
    public static void FailFirst(params string[] parts) {
        string target = Environment.GetEnvironmentVariable("GAME_SERVER");
        var pending = new List<string>(parts);
        string url = FreeLoopbackUrl();
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(url + "/");
        listener.Start();
        Task.Run(async () => {
            while (true) {
                HttpListenerContext context = await listener.GetContextAsync();
                _ = Task.Run(async () => {
                    string part;
                    lock (pending) {
                        part = pending.Find(p => context.Request.RawUrl.Contains(p));
                        pending.Remove(part);
                    }
                    HttpResponseMessage reply = part == null ? await http.GetAsync(target + context.Request.RawUrl) : null;
                    context.Response.StatusCode = reply == null ? 500 : (int)reply.StatusCode;
                    context.Response.Close(reply == null ? new byte[0] : await reply.Content.ReadAsByteArrayAsync(), false);
                });
            }
        });
        Environment.SetEnvironmentVariable("GAME_SERVER", url);
    }

    /// <summary>Points GAME_SERVER at a closed port: the server is down.</summary>
    public static void StopServer() {
        if (server != null && !server.HasExited) server.Kill();
        server = null;
        Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:9");
    }

    /// <summary>A call to the server as another device would make it; path after /callbreakking/.</summary>
    public static string Call(string path) {
        try {
            return http.GetStringAsync(Environment.GetEnvironmentVariable("GAME_SERVER") + "/callbreakking/" + path).Result;
        } catch (AggregateException e) {
            return e.InnerException.Message;
        }
    }

    // Another player registers and posts his lifetime coins (and country, city), as his own game would.
    public static void OtherPlayer(string guestName, int coins, int countryId = 0, string city = "") {
        string mobileId = Harness.Call("V1.8/get_unique_mobile_id_from_server.php");
        Assert.Contains("Success", Harness.Call("V1.8/insert_unique_mobile_id_for_your_mobile.php?mobileId=" + mobileId + "&guestName=" + guestName));
        string uniqueId = Harness.Call("V1.8/get_unique_id.php?mobileId=" + mobileId);
        Harness.Call("V1.8/update_with3comp_score_on_server_asper_mobile_id.php?uniqueId=" + uniqueId + "&totalCoins=" + coins + "&totalStarValue=3&totalGamePlayed=2");
        if (countryId != 0) Harness.Call("V1.8/update_country_id_on_server.php?uniqueId=" + uniqueId + "&countryId=" + countryId);
        if (city != "") Harness.Call("V1.8/update_city_name_on_server_if_mobile_id_exist.php?uniqueId=" + uniqueId + "&cityName=" + city);
    }

    /// <summary>Runs frames in real time until the screen shows the text, for at most the given seconds.</summary>
    public static string RunUntil(string text, float seconds = 10f) {
        Stopwatch clock = Stopwatch.StartNew();
        float start = Player.time;
        while (clock.Elapsed.TotalSeconds < seconds && !Player.Screen().Contains(text)) {
            Player.Step();
            double ahead = Player.time - start - clock.Elapsed.TotalSeconds;
            if (ahead > 0) Thread.Sleep(TimeSpan.FromSeconds(ahead));
        }
        return Player.Screen();
    }

    /// <summary>Starts the program; with restart, again in the same working directory (its PlayerPrefs kept).</summary>
    public static string Start(float seconds = 2f, bool restart = false) {
        if (!restart) {
            string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
        }
        Player.Reset();
        Program.CreateScene();
        Player.Run(seconds);
        return Player.Screen();
    }

    public static string Click(string what, float seconds = 0.1f) {
        Assert.True(Player.Click(what), "no button " + what + " on screen:\n" + Player.Screen());
        Player.Run(seconds);
        return Player.Screen();
    }
}
