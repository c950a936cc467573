// Stand-in for the JG resource-update plug-in (JGGame; not the real plug-in): there is no
// update server, so Init finds nothing to update and steps straight to START_RUN.
using System;
using System.Collections.Generic;

namespace JGGame
{
    public enum LogType { LOG, WARN, ERR, ASSERT }

    public enum JG_STEP
    {
        NONE, SHOW_UI, START_UPD, START_AUTO_DL, AUTO_DL_FINISH, UPD_RES, UPD_FINISH,
        NEED_ALL_PKG, NET_CANCEL, NET_RETRY, QUIT, START_RUN
    }

    public static class LogUtil
    {
        static Action<string, LogType> handler;

        public static void RegisterLogHandler(Action<string, LogType> h) { handler = h; }

        public static void Log(string msg) { Write(msg, LogType.LOG); }

        internal static void Write(string msg, LogType lvl)
        {
            if (handler != null) handler(msg, lvl); else Console.WriteLine(msg);
        }
    }

    public class YGame
    {
        public static readonly YGame Inst = new YGame();

        readonly List<Action<float>> progress = new List<Action<float>>();
        readonly List<Action<float, float, float>> sizeProgress = new List<Action<float, float, float>>();
        readonly List<Action<JG_STEP>> stepChange = new List<Action<JG_STEP>>();
        JG_STEP step = JG_STEP.NONE;

        public bool IsInit { get; private set; }
        public bool IsInUpdate { get; private set; }
        public string CurrentResVersion { get; private set; } = "0";

        public JG_STEP GetStep() { return step; }

        public void RegProgressChangeEvent(Action<float> act, bool add) { if (add) progress.Add(act); else progress.Remove(act); }
        public void RegProgressChangeEvent(Action<float, float, float> act, bool add) { if (add) sizeProgress.Add(act); else sizeProgress.Remove(act); }
        public void RegStepChangeEvent(Action<JG_STEP> act, bool add) { if (add) stepChange.Add(act); else stepChange.Remove(act); }

        public void SetPackAssetAction(Func<string, bool> act) { }

        public void Init(string updateServerUrl, string updateCacheDir, string pkgInfoUrl, string pkgBundleCacheDir)
        {
            IsInit = true;
            SetStep(JG_STEP.SHOW_UI);
            foreach (var p in progress.ToArray()) p(1f);
            SetStep(JG_STEP.START_RUN);
        }

        public void StartUpdateResDL() { SetStep(JG_STEP.UPD_FINISH); }

        public void StartBgDL() { }

        /// <summary>Per-frame tick: with no update server there is no download to advance.</summary>
        public void Update() { }

        /// <summary>The asset bundles being downloaded: none.</summary>
        public string GetInDLABInfo() { return string.Empty; }

        void SetStep(JG_STEP s)
        {
            step = s;
            foreach (var a in stepChange.ToArray()) a(s);
        }
    }
}
