using System;
using System.IO;
using System.Threading;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ItemTipsTests
{
    static void RunUntil(Func<bool> cond, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !cond(); i++) { EngineHost.RunFrame(); Thread.Sleep(2); }
        Assert.True(cond());
    }

    [Fact]
    public void UsingAnItemFromItsTipsSendsTheAskAndTheReplyRemovesIt()
    {
        Play("GC_ItemList {\"m_lstComItemInBag\": [{\"ItemGuid\": 101, \"ItemId\": 102000001, \"ItemCount\": 1}]}\n" +
            "on CG_USE_ITEM GC_USE_ITEM_RET {\"ItemGuid\": 101, \"ItemNum\": 1, \"Resoult\": 0}\n", null);
    }

    // The shop's balance label switches on the first commit's money numbers (yuanbao 1), which the money sync fires.
    [Fact]
    public void TheShopShowsTheBalanceOfTheChosenGoodsCurrencyAndABuyChangesIt()
    {
        const string P = "UI Root/PopUIRoot/ShopTabLogic/ShopPanel/ShopChengPanel/";
        Play("GC_Sync_Coin {\"m_YuanBao\": 20, \"m_ObjId\": 1}\n" +
            "on CG_RequestShopGoods GC_RetShopGoods {\"GoodsList\": [{\"GoodsId\": 1, \"ItemId\": 102000001, \"Count\": 10, \"Price\": 5, \"MoneyType\": 1}]}\n" +
            "on CG_ShopBuy_Ask GC_Sync_Coin {\"m_YuanBao\": 15, \"m_ObjId\": 1}\n", () =>
        {
            EngineHost.RunFrames(30);
            EngineHost.Click("UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/1/TopRightMenu/m_lstGameObj/0/Shop");
            RunUntil(() => EngineHost.Find(P + "m_lstGameObj/7/1") != null, 300);
            EngineHost.Click(P + "m_lstGameObj/7/1");
            UILabel have = EngineHost.Find(P + "m_lstGameObj/12/HaveGold/GoldNumTxt").GetComponent<UILabel>();
            Assert.Equal("20", have.text);
            EngineHost.RunFrames(30);
            EngineHost.Click(P + "m_lstUIButton/8");
            RunUntil(() => have.text == "15", 300);
        });
    }

    static void Play(string lines, Action test)
    {
        GameStart.Reset();
        string script = Path.GetTempFileName();
        File.WriteAllText(script, lines);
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
            EngineHost.Type("UI Root/BaseUIRoot/LoginUI/m_lstGameObj/0", "user");
            EngineHost.Click("UI Root/BaseUIRoot/LoginUI/m_lstUIButton/0");
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.MainUI) != null && !LoadingWindow.IsLoading, 1200);
            if (test != null) { test(); return; }
            var bag = GameManager.gameManager.PlayerDataPool.BackPack;
            RunUntil(() => bag.GetItemByGuid(101) != null, 300);
            EngineHost.RunFrames(30);

            // The skill bar's bag button (SkillBarLogic.OnBagBtnClick), the item's cell, its tips' first button.
            EngineHost.Click("UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/3/SkillRoot/m_lstUIButton/7");
            RunUntil(() => EngineHost.Find("UI Root/PopUIRoot/UIBagCtrl/m_lstGameObj/0/0/m_lstGameObj/0") != null, 300);
            EngineHost.RunFrames(30);
            EngineHost.Click("UI Root/PopUIRoot/UIBagCtrl/m_lstGameObj/0/0/m_lstGameObj/0");
            const string UseBtn = "UI Root/TipUIRoot/CommonItemTipsUILogic/m_lstGameObj/0/1/m_lstGameObj/0/1/Button";
            RunUntil(() => EngineHost.Find(UseBtn) != null && EngineHost.Find(UseBtn).activeInHierarchy, 300);
            EngineHost.RunFrames(30);
            EngineHost.Click(UseBtn);
            RunUntil(() => bag.GetItemByGuid(101) == null, 600);
            lock (server.Received)
                Assert.Contains("CG_USE_ITEM", server.Received);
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
