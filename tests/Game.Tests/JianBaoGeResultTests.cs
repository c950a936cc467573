using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class JianBaoGeResultTests
{
    // A draw of an equipment item (铁剑, ClassID 0) and 3 of an ordinary one: both reach the result
    // screen with their id and count, and one star entry each.
    [Fact]
    public void AnEquipmentItemDrawnReachesTheResultWithItsIdAndCount()
    {
        using var play = new Play("appraiser",
            "on CG_JianBaoGe_Ask GC_JianBaoGe_Ret {\"Result\": 1, \"ItemId\": [10101001, 102000001], \"ItemCount\": [1, 3]}\n");
        List<string> items = null;
        CEventManager.Instance.RegisterEvent<List<CItem>, List<int>>(EEventType.Event_JianBaoGeResult,
            (i, s) => items = i.ConvertAll(x => x.ItemId + "x" + x.ItemCount + "*" + s.Count));

        NetworkSystem.Instance.SendMessage(new CG_JianBaoGe_Ask { RequestType = 1 });
        GameStart.RunUntil(() => items != null, 600);

        Assert.Equal(new[] { "10101001x1*2", "102000001x3*2" }, items);
    }

    // After a one-item result, the tip's twenty-draw button (鉴宝20次) asks about the price of twenty
    // draws (20 times 5), not of one.
    [Fact]
    public void TheTwentyDrawButtonAfterASingleResultPricesTwentyDraws()
    {
        using var play = new Play("appraiser",
            "on CG_JianBaoGe_Ask GC_JianBaoGe_Ret {\"Result\": 1, \"ItemId\": [102000001], \"ItemCount\": [1]}\n");
        GameManager.gameManager.MissionManager.Missions.SetMissionDataById(EMissionDataId.EMDI_CURRENT_PERIOD, -1);
        NetworkSystem.Instance.SendMessage(new CG_JianBaoGe_Ask { RequestType = 1 });
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.JianBaoGeTip) != null, 600);
        EngineHost.RunFrames(30);

        var buttons = UIManager.GetUIByUIInfo(UIInfo.JianBaoGeTip).GetComponent<AttributeList>().m_lstUIButton;
        GameStart.Click(GameStart.PathOf(buttons[1].gameObject));
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.MessageBox) != null, 300);
        var content = UIManager.GetUIByUIInfo(UIInfo.MessageBox).transform.Find("Content").GetComponent<UILabel>();
        Assert.Equal("道具不足，是否花费100元宝鉴宝？", content.text);
    }
}
