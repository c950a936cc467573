using System;
using System.IO;
using System.Threading;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class BottomRightMenuTests
{
    static void RunUntil(Func<bool> cond, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !cond(); i++) { EngineHost.RunFrame(); Thread.Sleep(2); }
        Assert.True(cond());
    }

    [Fact]
    public void AMenuEntryOpensItsWindowWithItsFirstPage()
    {
        GameStart.Reset();
        string script = Path.GetTempFileName();
        var server = new GameServer.Server(0, script);
        server.Start();
        Environment.SetEnvironmentVariable("GAME_SERVER_PORT", server.Port.ToString());
        try
        {
            GameObject uiRoot = EngineHost.CreateScenePlaceholder("UIRoot");
            uiRoot.AddComponent<UIRoot>();
            GameObject scene = EngineHost.CreateScenePlaceholder("UpdateUI");
            scene.transform.SetParent(uiRoot.transform);
            scene.SetActive(false);
            scene.AddComponent<UpdateUILogic>().m_UIRoot = uiRoot.transform;
            scene.SetActive(true);
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.UILoginInfo) != null, 1200);
            EngineHost.Type("UI Root/BaseUIRoot/LoginUI/m_lstGameObj/0", "menu");
            EngineHost.Click("UI Root/BaseUIRoot/LoginUI/m_lstUIButton/0");
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.MainUI) != null && !LoadingWindow.IsLoading, 1200);

            // The mini map's menu button opens the bottom-right menu (860); its 神兽 entry (row 16)
            // opens the divine beast window (341), whose first tab loads page 2901.
            EngineHost.Click("UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/1/MiniMapRoot/m_lstUIButton/2");
            RunUntil(() => EngineHost.Find("UI Root/PopUIRoot/FunctionSetLogic/m_lstGameObj/1/16/m_lstUIButton/0") != null, 300);
            EngineHost.RunFrames(30);
            EngineHost.Click("UI Root/PopUIRoot/FunctionSetLogic/m_lstGameObj/1/16/m_lstUIButton/0");
            RunUntil(() => UIManager.GetUIByUIInfo(341) != null, 300);
            EngineHost.RunFrames(5);
            GameObject window = UIManager.GetUIByUIInfo(341);
            Assert.NotNull(ComponentFactory.Inst.GetComponent<ShenShouUIRoot>(window));
            GameObject page = EngineHost.Find("UI Root/PopUIRoot/ShenShouUIRoot/ShenShouUnitUILogic");
            Assert.NotNull(page);
            Assert.NotNull(ComponentFactory.Inst.GetComponent<ShenShouUnitUILogic>(page));
        }
        finally
        {
            NetworkSystem.Instance.Reset(true);
            server.Stop();
            Environment.SetEnvironmentVariable("GAME_SERVER_PORT", null);
            File.Delete(script);
        }
    }
}
