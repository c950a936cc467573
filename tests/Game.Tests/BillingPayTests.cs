using System;
using System.IO;
using System.Threading;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class BillingPayTests
{
    const string FlashSaleBuy = "UI Root/PopUIRoot/XianShiMiaoSha2/m_lstUIButton/1";

    static void RunUntil(Func<bool> cond, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !cond(); i++) { EngineHost.RunFrame(); Thread.Sleep(2); }
        Assert.True(cond());
    }

    [Fact]
    public void AFlashSaleBuyIsAnsweredUnpaidAndGivesNothing()
    {
        GameStart.Reset();
        string script = Path.GetTempFileName();
        File.WriteAllText(script, "GC_Sync_Coin {\"m_Money\": 1000, \"m_YuanBao\": 20, \"m_ObjId\": 1}\n");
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
            EngineHost.Type("UI Root/BaseUIRoot/LoginUI/m_lstGameObj/0", "buyer");
            EngineHost.Click("UI Root/BaseUIRoot/LoginUI/m_lstUIButton/0");
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.MainUI) != null && !LoadingWindow.IsLoading, 1200);
            RunUntil(() => { lock (server.Received) return server.Received.Contains("CG_ENTER_SCENE_OK"); }, 600);
            var pool = GameManager.gameManager.PlayerDataPool;
            RunUntil(() => pool.Money.GetMoney_YuanBao() == 20, 300);
            int items = pool.BackPack.ItemList.Count;

            // As the flash sale's entry on the main UI opens it (XianShiMiaoSha2Enter.OnOpenBtnClick).
            UIManager.ShowUI(UIInfo.XianShiMiaoSha2);
            RunUntil(() => EngineHost.Find(FlashSaleBuy) != null && EngineHost.Find(FlashSaleBuy).activeInHierarchy, 300);
            EngineHost.RunFrames(30);
            EngineHost.Click(FlashSaleBuy);
            // The SDK's answer is pending until the server acknowledges it.
            Assert.Contains("orderid", PlayerPreferenceData.BillingCallback);
            RunUntil(() => !PlayerPreferenceData.BillingCallback.Contains("orderid"), 600);
            lock (server.Received)
                Assert.Contains("CG_BillingCallback_Ask", server.Received);
            Assert.Equal(20, pool.Money.GetMoney_YuanBao());
            Assert.Equal(0, pool.VipLvl);
            Assert.Equal(items, pool.BackPack.ItemList.Count);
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
