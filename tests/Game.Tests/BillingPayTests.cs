using System;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class BillingPayTests
{
    const string Coins = "GC_Sync_Coin {\"m_Money\": 1000, \"m_YuanBao\": 20, \"m_ObjId\": 1}\n";

    /// <summary>The recharge window, as a money bar's "+" opens it (UiMoneyOpt.OnAddYuanBaoBtnClick); its 60-yuanbao tier.</summary>
    static Func<GameObject> OpenRecharge()
    {
        GameStart.RunUntil(() => GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() == 20, 300);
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
        GameStart.RunUntil(() => tier() != null, 300);
        EngineHost.RunFrames(30);
        return tier;
    }

    [Fact]
    public void ARechargeTierClickIsAnsweredUnpaidAndGivesNothing()
    {
        using var play = new Play("payer", Coins);
        var pool = GameManager.gameManager.PlayerDataPool;
        var tier = OpenRecharge();
        int items = pool.BackPack.ItemList.Count;
        tier().SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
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
        var tier = OpenRecharge();
        tier().SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
        Assert.Contains("orderid", PlayerPreferenceData.BillingCallback);
        // A second buy within 2 s (past the button's 0.3 s click guard) is refused with the code's tip (Utils.Pay).
        EngineHost.RunFrames(15);
        tier().SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
        GameStart.RunUntil(() => EngineHost.Screen().Contains(StrDictionary.GetClientDictionaryString(711002)), 600);
    }
}
