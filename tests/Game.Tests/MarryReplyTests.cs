/*
 * Checks that a marry reply whose Ret_Type is the wait-for-partner-online code shows the 对方不在线 tip
 * and leaves the recharge panel closed.
 */
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class MarryReplyTests
{
    const string Tip = "UI Root/MessageUIRoot/MessageTips/m_lstGameObj/0/3/Label";

    [Fact]
    public void AWaitForThePartnerAnswerShowsATipNotTheRechargePanel()
    {
        // The enum is cast to int because the scripted reply is written as JSON numbers.
        using var play = new Play("groom", "on CG_MyMarry_Ask GC_MyMarry_Ret {\"Ret_Type\": " + (int)FunctionRetType.eFunc_Ret_WaitPartnerOnlineVow + "}\n");
        NetworkSystem.Instance.SendMessage(new CG_MyMarry_Ask { MarryType = 1, OtherGuid = 100077 });
        GameStart.RunUntil(() => EngineHost.Find(Tip) != null && EngineHost.Find(Tip).GetComponent<UILabel>().text == "对方不在线", 300);
        // Extra frames let a wrongly opened recharge panel appear before the null check.
        EngineHost.RunFrames(10);
        Assert.Null(UIManager.GetUIByUIInfo(UIInfo.RechargePanel));
    }
}
