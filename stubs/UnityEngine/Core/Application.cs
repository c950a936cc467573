// Stand-in for Unity's UnityEngine.Application (not the real engine): paths under a folder of this machine
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WebGLPlayer = 17
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    public class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        static string s_DataRoot;
        static string s_ProjectRoot;

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event Action quitting;
        public static event Func<bool> wantsToQuit;

        internal static void CallLogCallback(string condition, string stackTrace, LogType type)
        {
            var threaded = logMessageReceivedThreaded;
            if (threaded != null) threaded(condition, stackTrace, type);
            if (logMessageReceived == null) return;
            // Unity raises logMessageReceived on the main thread only; other threads' messages wait for the next frame.
            if (EngineHost.IsMainThread) logMessageReceived(condition, stackTrace, type);
            else lock (s_PendingLogs) s_PendingLogs.Add(new Tuple<string, string, LogType>(condition, stackTrace, type));
        }

        static readonly System.Collections.Generic.List<Tuple<string, string, LogType>> s_PendingLogs = new System.Collections.Generic.List<Tuple<string, string, LogType>>();

        internal static void FlushPendingLogs()
        {
            Tuple<string, string, LogType>[] pending;
            lock (s_PendingLogs)
            {
                if (s_PendingLogs.Count == 0) return;
                pending = s_PendingLogs.ToArray();
                s_PendingLogs.Clear();
            }
            var cb = logMessageReceived;
            if (cb != null) foreach (var p in pending) cb(p.Item1, p.Item2, p.Item3);
        }

        /// <summary>This machine's folder for the player's files: env GAME_DATA_DIR, else ~/.game-standin.</summary>
        internal static string DataRoot
        {
            get
            {
                if (s_DataRoot == null)
                {
                    string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                    if (string.IsNullOrEmpty(dir))
                        dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".game-standin");
                    s_DataRoot = dir;
                }
                return s_DataRoot;
            }
        }

        /// <summary>The folder holding src/ and the shipped Resources and StreamingAssets folders: env GAME_ROOT, else searched upward.</summary>
        internal static string ProjectRoot
        {
            get
            {
                if (s_ProjectRoot != null) return s_ProjectRoot;
                string env = Environment.GetEnvironmentVariable("GAME_ROOT");
                if (!string.IsNullOrEmpty(env)) return s_ProjectRoot = env;
                foreach (var start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                {
                    for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                        if (Directory.Exists(Path.Combine(d.FullName, "src")) && Directory.Exists(Path.Combine(d.FullName, "stubs")))
                            return s_ProjectRoot = d.FullName;
                }
                return s_ProjectRoot = Directory.GetCurrentDirectory();
            }
        }

        static string Ensure(string dir)
        {
            try { Directory.CreateDirectory(dir); } catch (Exception) { }
            return dir.Replace('\\', '/');
        }

        public static string persistentDataPath { get { return Ensure(Path.Combine(DataRoot, "persistent")); } }
        public static string temporaryCachePath { get { return Ensure(Path.Combine(DataRoot, "cache")); } }
        public static string streamingAssetsPath { get { return Path.Combine(ProjectRoot, "StreamingAssets").Replace('\\', '/'); } }
        public static string dataPath { get { return ProjectRoot.Replace('\\', '/'); } }

        public static RuntimePlatform platform
        {
            get
            {
                // Only the three desktop players come back here, never an editor, mobile or WebGL
                // value, unlike Unity, which reports the platform that is actually running.
                if (OperatingSystem.IsWindows()) return RuntimePlatform.WindowsPlayer;
                if (OperatingSystem.IsMacOS()) return RuntimePlatform.OSXPlayer;
                return RuntimePlatform.LinuxPlayer;
            }
        }

        /// <summary>
        /// Always true in this stub, unlike Unity, where it is false in the editor outside play
        /// mode.
        /// </summary>
        public static bool isPlaying { get { return true; } }
        public static string version { get; set; } = "1.0.0";
        public static string identifier { get; set; } = "com.game.standin";
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.BelowNormal;
        /// <summary>
        /// Settable and fixed here, unlike Unity, whose internetReachability is read-only and
        /// reports the device's actual network state.
        /// </summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>Set by Quit; the host program ends its loop when it sees it.</summary>
        public static bool quitRequested { get; private set; }

        public static void Quit() { Quit(0); }
        /// <summary>
        /// Nothing here stops the process, unlike Unity's player, which shuts down once
        /// OnApplicationQuit and quitting have run.
        /// </summary>
        public static void Quit(int exitCode)
        {
            if (quitRequested) return;
            if (wantsToQuit != null)
                foreach (Func<bool> f in wantsToQuit.GetInvocationList())
                    if (!f()) return;
            quitRequested = true;
            EngineHost.CallEveryBehaviour("OnApplicationQuit");
            PlayerPrefs.Save();
            Debug.Log("Application.Quit(" + exitCode + ")");
            var q = quitting;
            if (q != null) q();
        }

        /// <summary>
        /// Only logs the address, where Unity opens it in the system's default handler.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
    }
}
