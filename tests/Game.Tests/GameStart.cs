using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Shark;
using UnityEngine;
using Xunit;

/// <summary>
/// A new start in this test process, after another test may have run a game: the first screen's
/// setup runs once a process, a button takes no click within 0.3 s of the last one (Click clicks past
/// that) and a pay none within 2 s of the last, and the last game's windows neither listen nor update.
/// </summary>
static class GameStart
{
    public static void Reset()
    {
        EngineHost.Reset();
        typeof(UpdateUILogic).GetField("m_bVideoFinished", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        UIButton.lastClickTime = -1000f;
        CEventManager.Instance.Clear();
        typeof(Utils).GetField("nextPayTime", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0f);
        typeof(TimerManager).GetField("inst", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    /// <summary>The first scene as the Player makes it, run until the login UI shows.</summary>
    public static void FirstScene()
    {
        GameObject uiRoot = EngineHost.CreateScenePlaceholder("UIRoot");
        uiRoot.AddComponent<UIRoot>();
        GameObject scene = EngineHost.CreateScenePlaceholder("UpdateUI");
        scene.transform.SetParent(uiRoot.transform);
        scene.SetActive(false);
        scene.AddComponent<UpdateUILogic>().m_UIRoot = uiRoot.transform;
        scene.SetActive(true);
        RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.UILoginInfo) != null, 1200);
    }

    /// <summary>A new start with only the window manager and its rows, no game: windows opened by id.</summary>
    public static void WindowsOnly()
    {
        Reset();
        DataInstance<Tab_UIInfo>.Instance.Load(DataProvider.ReadTableText("Tab_UIInfo"));
        new UIManager().Awake();
    }

    /// <summary>Runs frames until cond holds, at most maxFrames; fails the test if it never does.</summary>
    public static void RunUntil(Func<bool> cond, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !cond(); i++) { EngineHost.RunFrame(); Thread.Sleep(2); }
        Assert.True(cond());
    }

    /// <summary>A player's click on the object at path, a while after the last click (past the buttons' 0.3 s).</summary>
    public static GameObject Click(string path)
    {
        UIButton.lastClickTime = -1000f;
        return EngineHost.Click(path);
    }

    /// <summary>The function menu (the mini map's menu button) and its entry at row (Tab_BottomRightMenu's order).</summary>
    public static void ClickMenuEntry(int row)
    {
        string entry = "UI Root/PopUIRoot/FunctionSetLogic/m_lstGameObj/1/" + row + "/m_lstUIButton/0";
        Click("UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/1/MiniMapRoot/m_lstUIButton/2");
        RunUntil(() => EngineHost.Find(entry) != null, 300);
        Click(entry);
    }

    /// <summary>The object's path from its root, as Click and Screen name it.</summary>
    public static string PathOf(GameObject go)
    {
        string path = go.name;
        for (Transform t = go.transform.parent; t != null; t = t.parent)
            path = t.name + "/" + path;
        return path;
    }
}

/// <summary>
/// The README start in one test: the server stand-in with a script, the first scene as the Player
/// makes it, the account typed into the login UI, until the main UI shows. Disposing it ends the play.
/// </summary>
sealed class Play : IDisposable
{
    public readonly GameServer.Server Server;
    /// <summary>The server's script file: what a test writes here later is read at the next ask.</summary>
    public readonly string Script = Path.GetTempFileName();

    public Play(string account, string script = "")
    {
        GameStart.Reset();
        File.WriteAllText(Script, script);
        Server = new GameServer.Server(0, Script);
        Server.Start();
        Environment.SetEnvironmentVariable("GAME_SERVER_PORT", Server.Port.ToString());
        GameStart.FirstScene();
        EngineHost.Type("UI Root/BaseUIRoot/LoginUI/m_lstGameObj/0", account);
        EngineHost.Click("UI Root/BaseUIRoot/LoginUI/m_lstUIButton/0");
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.MainUI) != null && !LoadingWindow.IsLoading, 1200);
    }

    /// <summary>How many messages of that class the server has received.</summary>
    public int Received(string name)
    {
        lock (Server.Received)
            return Server.Received.FindAll(m => m == name).Count;
    }

    public void Dispose()
    {
        NetworkSystem.Instance.Reset(true);
        Server.Stop();
        Environment.SetEnvironmentVariable("GAME_SERVER_PORT", null);
        File.Delete(Script);
    }
}
