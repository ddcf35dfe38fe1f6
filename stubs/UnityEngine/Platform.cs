// Stand-in for the Unity engine (UnityEngine): input, time, the application, saved settings, the
// log and the Android-only calls. Input comes from the host; Quit and OpenURL are only logged.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public enum KeyCode { Escape, W, A, S, D }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => Host.held.Contains(key) || Host.pressed.Contains(key);
        public static bool GetKeyDown(KeyCode key) => Host.pressed.Contains(key);
        public static bool GetMouseButtonDown(int button) => button == 0 && Host.tap != null;

        /// <summary>Where the frame's tap is, in pixels from the bottom left as in Unity.</summary>
        public static Vector3 mousePosition => Host.tap is Vector3 tap ? new Vector3(tap.x, Screen.height - tap.y, 0) : Vector3.zero;
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>The frame's seconds times timeScale.</summary>
        public static float deltaTime;
        /// <summary>Scaled seconds since the host began: what WaitForSeconds and Invoke count.</summary>
        internal static double now;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>The scene changes at the end of the frame.</summary>
        public static void LoadLevel(int index) => Host.pendingLevel = index;

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            Host.quit = true;
        }

        public static void OpenURL(string url) => Debug.Log("Application.OpenURL " + url);
    }

    /// <summary>Kept in memory; Save writes them to a file that the next start reads again.</summary>
    public static class PlayerPrefs
    {
        static readonly string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
        internal static Saved saved = File.Exists(path) ? JsonSerializer.Deserialize<Saved>(File.ReadAllText(path)) : new Saved();

        internal sealed class Saved
        {
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
        }

        public static string GetString(string key) => saved.strings.TryGetValue(key, out var value) ? value : "";
        public static void SetString(string key, string value) => saved.strings[key] = value;
        public static int GetInt(string key) => saved.ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => saved.ints[key] = value;
        public static void Save() => File.WriteAllText(path, JsonSerializer.Serialize(saved));
    }

    public static class Debug
    {
        public static void Log(object message) => Host.log.Add(message?.ToString());
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 direction, Color color) { }
    }

    public enum AndroidActivityIndicatorStyle { Large = 0 }

    /// <summary>The device's spinner: there is none here.</summary>
    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
        public static void StartActivityIndicator() { }
    }

    public class AndroidJavaObject { }

    public class AndroidJavaClass : AndroidJavaObject { }
}
