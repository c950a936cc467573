using UnityEngine;
using Xunit;

[Collection("engine")]
public class WelfareWindowTests
{
    const string Welfare = "UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/1/TopRightMenu/m_lstGameObj/0/Welfare";
    const string Window = "UI Root/PopUIRoot/FuLiPanel";

    static bool Shows(string path)
    {
        GameObject go = EngineHost.Find(path);
        return go != null && go.activeInHierarchy;
    }

    [Fact]
    public void TheWelfareWindowOpensForANewRoleAndASecondTabShowsItsOwnPage()
    {
        // A new role whose 集赞 (2), 神王 (4) and 定时宝箱 (6) functions are open, with the 集赞 activity running.
        using var play = new Play("welfare",
            "GC_UserBaseData {\"CollectActivityEnd\": 662380416000000000}\n" +
            "GC_SyncFunctionOpen {\"FunctionOpenData\": \"VwAIAAgACAAAAAAAAAAAAAAAAAAAgAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAIAAAAAAAAAAAAAAgA==\"}\n");
        GameStart.RunUntil(() => BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 6), 600);

        // Its online gift is not done, so that tab shows; its page (104) has no row and loads nothing.
        EngineHost.Click(Welfare);
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.FuLi) != null, 120);
        Assert.True(Shows(Window + "/Scrollview/Grid/OnLine"));

        // 集赞 then 神王: each tab shows its own page, though the online page before them loaded none.
        EngineHost.Click(Window + "/Scrollview/Grid/KaiFuJiZi/UnActive");
        GameStart.RunUntil(() => Shows(Window + "/MainPanelInfo/CollectLogic"), 60);
        GameStart.Click(Window + "/Scrollview/Grid/ShenWang/UnActive");
        GameStart.RunUntil(() => Shows(Window + "/MainPanelInfo/ShenWangLiLian"), 60);
        Assert.False(Shows(Window + "/MainPanelInfo/CollectLogic"));
    }

    [Fact]
    public void AShenWangGoalShowsItsRewardOnceAfterItsClaimIsAnswered()
    {
        // A new role with the 神王 function open: its one goal (Tab_ShenWangLiLian 1, one reward item) is claimable,
        // and the server answers a claim (Ret_Type 1).
        using var play = new Play("welfare",
            "on CG_OpenShenWangShiLian GC_OpenShenWangShiLian {\"Ret_Type\": 1}\n" +
            "GC_SyncFunctionOpen {\"FunctionOpenData\": \"VwAIAAgACAAAAAAAAAAAAAAAAAAAgAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAIAAAAAAAAAAAAAAgA==\"}\n");
        GameStart.RunUntil(() => BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 6), 600);
        EngineHost.Click(Welfare);
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.FuLi) != null, 120);
        GameStart.Click(Window + "/Scrollview/Grid/ShenWang/UnActive");
        string row = Window + "/MainPanelInfo/ShenWangLiLian/TagList/ScrollView/Table/ShenWangLiLian";
        GameStart.RunUntil(() => Shows(row + "/ItemList/Item"), 60);

        // The claim refreshes the page, which fills the same row again: a new reward cell, and still one, not two.
        GameObject first = EngineHost.Find(row + "/ItemList/Item");
        Transform rewards = first.transform.parent;
        GameStart.Click(row + "/m_lstUIButton/0");
        GameStart.RunUntil(() => rewards.GetChild(rewards.childCount - 1).gameObject != first, 600);
        Assert.Equal(1, rewards.childCount);
    }
}
