using System;
using System.IO;
using System.Threading;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class RechargeTierTests
{
    static void RunUntil(Func<bool> cond, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !cond(); i++) { EngineHost.RunFrame(); Thread.Sleep(2); }
        Assert.True(cond());
    }

    [Fact]
    public void ARechargeTierClickIsAnsweredUnpaidAndGivesNothing()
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
            EngineHost.Type("UI Root/BaseUIRoot/LoginUI/m_lstGameObj/0", "payer");
            EngineHost.Click("UI Root/BaseUIRoot/LoginUI/m_lstUIButton/0");
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.MainUI) != null && !LoadingWindow.IsLoading, 1200);
            var pool = GameManager.gameManager.PlayerDataPool;
            RunUntil(() => pool.Money.GetMoney_YuanBao() == 20, 300);

            // As a money bar's "+" opens it (UiMoneyOpt.OnAddYuanBaoBtnClick); the 60-yuanbao tier.
            UIManager.ShowUI(UIInfo.RMBRechargeMainPanel);
            Func<GameObject> tier = () =>
            {
                GameObject grid = EngineHost.Find("UI Root/PopUIRoot/RMBRechargeLogic/m_lstGameObj/1");
                for (int i = 0; grid != null && i < grid.transform.childCount; i++)
                {
                    GameObject row = grid.transform.GetChild(i).gameObject;
                    if (row.activeInHierarchy
                        && row.transform.Find("m_lstLabel/1").GetComponent<UILabel>().text == "60元宝")
                        return row;
                }
                return null;
            };
            RunUntil(() => tier() != null, 300);
            EngineHost.RunFrames(30);
            tier().SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
            Assert.Contains("orderid", PlayerPreferenceData.BillingCallback);
            // A second buy within 2 s (past the button's 0.3 s click guard) is refused with the code's tip (Utils.Pay).
            EngineHost.RunFrames(15);
            tier().SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
            RunUntil(() => EngineHost.Screen().Contains(StrDictionary.GetClientDictionaryString(711002)), 600);
            RunUntil(() => !PlayerPreferenceData.BillingCallback.Contains("orderid"), 600);
            lock (server.Received)
                Assert.Contains("CG_BillingCallback_Ask", server.Received);
            Assert.Equal(20, pool.Money.GetMoney_YuanBao());
            Assert.Equal(0, pool.VipLvl);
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
