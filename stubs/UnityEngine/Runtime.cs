// Stands in for the Unity engine: Time, Application, Screen, SystemInfo, PlayerPrefs (kept in memory) and Random (seeded, repeatable).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        internal static float m_Time, m_FixedTime, m_DeltaTime, m_UnscaledDeltaTime, m_SimRealtime;
        static int m_FrameCount;

        internal static void BeginFrame(float dt)
        {
            m_FrameCount++;
            m_UnscaledDeltaTime = dt;
            m_DeltaTime = dt * timeScale;
            m_Time += m_DeltaTime;
            m_SimRealtime += dt;
        }

        internal static void Reset()
        {
            m_Time = m_FixedTime = m_DeltaTime = m_UnscaledDeltaTime = m_SimRealtime = 0f;
            m_FrameCount = 0;
            timeScale = 1f;
            fixedDeltaTime = 0.02f;
        }

        public static float time => EngineLoop.s_InFixed ? m_FixedTime : m_Time;
        public static float deltaTime => EngineLoop.s_InFixed ? fixedDeltaTime : m_DeltaTime;
        public static float unscaledDeltaTime => m_UnscaledDeltaTime;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float maximumDeltaTime { get; set; } = 0.3333333f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount => m_FrameCount;
        /// <summary>Wall clock in RealTime mode; in test mode the sum of the frames' unscaled steps.</summary>
        public static float realtimeSinceStartup => EngineLoop.RealTime ? EngineLoop.RealtimeSinceStartup : m_SimRealtime;
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
    }

    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        // logMessageReceived runs on the frame loop's thread: messages logged on other threads reach it at the next frame
        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            if (EngineLoop.OnLoopThread) logMessageReceived?.Invoke(condition, stackTrace, type);
            else EngineLoop.Post(() => logMessageReceived?.Invoke(condition, stackTrace, type));
        }

        /// <summary>Set by Application.Quit; the Player stops, RunUntil returns.</summary>
        public static bool isQuitRequested { get; private set; }
        public static void Quit() { Debug.Log("Application.Quit"); isQuitRequested = true; }
        internal static void Reset() { isQuitRequested = false; }

        /// <summary>
        /// This stub only logs the URL, whereas Unity opens it in the system's browser.
        /// ExternalCall below likewise only logs, where Unity calls a script function on the web
        /// page hosting a WebGL player.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("Application.OpenURL: " + url);
        public static void ExternalCall(string functionName, params object[] args) =>
            Debug.Log("Application.ExternalCall: " + functionName + "(" + string.Join(", ", args ?? new object[0]) + ")");

        public static RuntimePlatform platform =>
            OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
        public static bool isEditor => false;

        /// <summary>UNITY_DATA_PATH when set, else &lt;current dir&gt;/Data.</summary>
        public static string dataPath =>
            Environment.GetEnvironmentVariable("UNITY_DATA_PATH") is string p && p.Length > 0 ? p : Path.Combine(Directory.GetCurrentDirectory(), "Data");
        /// <summary>UNITY_PERSISTENT_DATA_PATH when set, else a folder under the temp dir.</summary>
        public static string persistentDataPath
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(p)) p = Path.Combine(Path.GetTempPath(), "unity-persistent");
                Directory.CreateDirectory(p);
                return p;
            }
        }

        public static int targetFrameRate { get; set; } = -1;
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;
        public static bool fullScreen { get; set; }
        /// <summary>
        /// This stub always gives 1920 by 1080, whatever the display and whatever SetResolution was
        /// given, while Unity reports the monitor's current mode.
        /// </summary>
        public static Resolution currentResolution => new Resolution { width = 1920, height = 1080 };
        public static void SetResolution(int w, int h, bool fullscreen)
        {
            width = w; height = h; fullScreen = fullscreen;
        }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// A fixed string on every machine in this stub, whereas Unity reports the model of the
        /// device it runs on.
        /// </summary>
        public static string deviceModel => "stand-in";
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) => s_Values[key] = value;
        public static void SetFloat(string key, float value) => s_Values[key] = value;
        public static void SetString(string key, string value) => s_Values[key] = value;
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => s_Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue) => s_Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => s_Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static bool HasKey(string key) => s_Values.ContainsKey(key);
        public static void DeleteAll() => s_Values.Clear();
        public static void Save() { }
    }

    public static class Random
    {
        static System.Random s_Rng = new System.Random(0);
        static int s_Seed;

        public static void InitState(int seed) { s_Seed = seed; s_Rng = new System.Random(seed); }
        [Obsolete] public static int seed { get => s_Seed; set => InitState(value); }

        /// <summary>A float in [min, max] (both inclusive, as Unity).</summary>
        public static float Range(float min, float max) => min + (float)s_Rng.NextDouble() * (max - min);
        /// <summary>An int in [min, max) (max exclusive, as Unity).</summary>
        public static int Range(int min, int max) => max == min ? min : max > min ? s_Rng.Next(min, max) : s_Rng.Next(max + 1, min + 1);
        public static float value => (float)s_Rng.NextDouble();
    }
}

