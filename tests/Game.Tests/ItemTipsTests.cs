/*
 * Exercises two bag and shop flows against a scripted server. First, using an item through its
 * tips sends CG_USE_ITEM, and the answer removes the item. Second, the shop shows the yuanbao
 * balance of the chosen goods, and a buy changes it through the following coin sync.
 */
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ItemTipsTests
{
    [Fact]
    public void UsingAnItemFromItsTipsSendsTheAskAndTheReplyRemovesIt()
    {
        // Item guid 101 is in the bag with count 1, and the use ask is answered for that guid, so
        // one use removes it.
        using var play = new Play("user", "GC_ItemList {\"m_lstComItemInBag\": [{\"ItemGuid\": 101, \"ItemId\": 102000001, \"ItemCount\": 1}]}\n" +
            "on CG_USE_ITEM GC_USE_ITEM_RET {\"ItemGuid\": 101, \"ItemNum\": 1, \"Resoult\": 0}\n");
        var bag = GameManager.gameManager.PlayerDataPool.BackPack;
        // The bag must hold the item before its cell exists to be clicked.
        GameStart.RunUntil(() => bag.GetItemByGuid(101) != null, 300);

        // The skill bar's bag button (SkillBarLogic.OnBagBtnClick), the item's cell, its tips' first button.
        GameStart.Click("UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/3/SkillRoot/m_lstUIButton/7");
        // The bag window's first cell appears only once the window is built.
        GameStart.RunUntil(() => EngineHost.Find("UI Root/PopUIRoot/UIBagCtrl/m_lstGameObj/0/0/m_lstGameObj/0") != null, 300);
        GameStart.Click("UI Root/PopUIRoot/UIBagCtrl/m_lstGameObj/0/0/m_lstGameObj/0");
        const string UseBtn = "UI Root/TipUIRoot/CommonItemTipsUILogic/m_lstGameObj/0/1/m_lstGameObj/0/1/Button";
        GameStart.RunUntil(() => EngineHost.Find(UseBtn) != null && EngineHost.Find(UseBtn).activeInHierarchy, 300);
        GameStart.Click(UseBtn);
        // Removal depends on the server's answer, so the test waits for it rather than asserting
        // right away.
        GameStart.RunUntil(() => bag.GetItemByGuid(101) == null, 600);
        Assert.True(play.Received("CG_USE_ITEM") > 0);
    }

    // The shop's balance label switches on the money type numbers (MONEYTYPE: yuanbao 1), which the money sync fires.
    [Fact]
    public void TheShopShowsTheBalanceOfTheChosenGoodsCurrencyAndABuyChangesIt()
    {
        const string P = "UI Root/PopUIRoot/ShopTabLogic/ShopPanel/ShopChengPanel/";
        // The balance starts at 20, the goods cost 5 in money type 1, and the buy ask is answered
        // with a sync of 15, which is 20 - 5.
        using var play = new Play("user", "GC_Sync_Coin {\"m_YuanBao\": 20, \"m_ObjId\": 1}\n" +
            "on CG_RequestShopGoods GC_RetShopGoods {\"GoodsList\": [{\"GoodsId\": 1, \"ItemId\": 102000001, \"Count\": 10, \"Price\": 5, \"MoneyType\": 1}]}\n" +
            "on CG_ShopBuy_Ask GC_Sync_Coin {\"m_YuanBao\": 15, \"m_ObjId\": 1}\n");
        GameStart.Click("UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/1/TopRightMenu/m_lstGameObj/0/Shop");
        GameStart.RunUntil(() => EngineHost.Find(P + "m_lstGameObj/7/1") != null, 300);
        // Choosing this goods item makes the label show its currency's balance.
        EngineHost.Click(P + "m_lstGameObj/7/1");
        UILabel have = EngineHost.Find(P + "m_lstGameObj/12/HaveGold/GoldNumTxt").GetComponent<UILabel>();
        Assert.Equal("20", have.text);
        // The buy button sends CG_ShopBuy_Ask, and the label follows the sync that answers it.
        GameStart.Click(P + "m_lstUIButton/8");
        GameStart.RunUntil(() => have.text == "15", 300);
    }
}
