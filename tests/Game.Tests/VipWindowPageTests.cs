using System;
using System.IO;
using System.Threading;
using Games.GlobeDefine;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class VipWindowPageTests
{
    static void RunUntil(Func<bool> cond, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !cond(); i++) { EngineHost.RunFrame(); Thread.Sleep(2); }
        Assert.True(cond());
    }

    [Fact]
    public void TheVipWindowShowsItsVipPageWithTheRolesLevel()
    {
        GameStart.Reset();
        string script = Path.GetTempFileName();
        File.WriteAllText(script, "GC_VipLevel {\"VipInfo\": {\"VIPLvl\": 1, \"VIPExp\": 100, \"VIPTime\": 0}}\n");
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
            EngineHost.Type("UI Root/BaseUIRoot/LoginUI/m_lstGameObj/0", "vip");
            EngineHost.Click("UI Root/BaseUIRoot/LoginUI/m_lstUIButton/0");
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.MainUI) != null && !LoadingWindow.IsLoading, 1200);
            RunUntil(() => GameManager.gameManager.PlayerDataPool.VipLvl == 1, 300);

            // As the first commit's callers open 309 on a tab (QianKunDuoBaoUI): its VIP tab. The page
            // loads after the tab was chosen and shows under it with the role's level (SVIPLogic.InitTop).
            UIManager.AddCacheUIInfoToUI(UIInfo.VIPMainPanel, (int)GameDefine_Globe.EVIPPanelTag.VipTag);
            UIManager.ShowUI(UIInfo.VIPMainPanel);
            const string page = "UI Root/PopUIRoot/VIPMainPanel/PanelContainer/VipUILogic";
            RunUntil(() => EngineHost.Find(page) != null && EngineHost.Find(page).activeInHierarchy, 120);
            Assert.Equal("1", EngineHost.Find(page + "/m_lstLabel/1").GetComponent<UILabel>().text);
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
