using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class BillingPayTests
{
    const string Coins = "GC_Sync_Coin {\"m_Money\": 1000, \"m_YuanBao\": 20, \"m_ObjId\": 1}\n";

    const string Tier = "UI Root/PopUIRoot/RMBRechargeLogic/m_lstGameObj/1/2#1";

    /// <summary>
    /// The recharge window (881), as the realm window's (the function menu's 境界) money bar opens it
    /// with its yuanbao "+" (UiMoneyOpt.OnAddYuanBaoBtnClick); its second tier is the 60-yuanbao one.
    /// </summary>
    static void OpenRecharge()
    {
        const string YuanBao = "UI Root/PopUIRoot/RealmRootUI/m_lstGameObj/0/m_lstGameObj/4/5/m_lstGameObj/0";
        GameStart.RunUntil(() => GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() == 20, 300);
        GameStart.ClickMenuEntry(10);
        GameStart.RunUntil(() => EngineHost.Find(YuanBao) != null, 300);
        GameStart.Click(YuanBao);
        GameStart.RunUntil(() => EngineHost.Find(Tier + "/m_lstLabel/1") != null, 300);
        Assert.Equal("60元宝", EngineHost.Find(Tier + "/m_lstLabel/1").GetComponent<UILabel>().text);
    }

    [Fact]
    public void ARechargeTierClickIsAnsweredUnpaidAndGivesNothing()
    {
        using var play = new Play("payer", Coins);
        var pool = GameManager.gameManager.PlayerDataPool;
        OpenRecharge();
        int items = pool.BackPack.ItemList.Count;
        GameStart.Click(Tier);
        // The SDK's answer is pending until the server acknowledges it.
        Assert.Contains("orderid", PlayerPreferenceData.BillingCallback);
        GameStart.RunUntil(() => !PlayerPreferenceData.BillingCallback.Contains("orderid"), 600);
        Assert.True(play.Received("CG_BillingCallback_Ask") > 0);
        Assert.Equal(20, pool.Money.GetMoney_YuanBao());
        Assert.Equal(0, pool.VipLvl);
        Assert.Equal(items, pool.BackPack.ItemList.Count);
    }

    [Fact]
    public void ASecondPayWithinTwoSecondsIsRefusedWithTheCodesTip()
    {
        using var play = new Play("payer", Coins);
        OpenRecharge();
        GameStart.Click(Tier);
        Assert.Contains("orderid", PlayerPreferenceData.BillingCallback);
        // A second buy within 2 s is refused with the code's tip (Utils.Pay).
        GameStart.Click(Tier);
        GameStart.RunUntil(() => EngineHost.Screen().Contains(StrDictionary.GetClientDictionaryString(711002)), 600);
    }
}
