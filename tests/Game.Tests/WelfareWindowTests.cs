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
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIConfig.GmPanel) != null, 120);
        Assert.True(Shows(Window + "/Scrollview/Grid/OnLine"));

        // 集赞 then 神王: each tab shows its own page, though the online page before them loaded none.
        EngineHost.Click(Window + "/Scrollview/Grid/KaiFuJiZi/UnActive");
        GameStart.RunUntil(() => Shows(Window + "/MainPanelInfo/CollectLogic"), 60);
        GameStart.Click(Window + "/Scrollview/Grid/ShenWang/UnActive");
        GameStart.RunUntil(() => Shows(Window + "/MainPanelInfo/ShenWangLiLian"), 60);
        Assert.False(Shows(Window + "/MainPanelInfo/CollectLogic"));
    }
}
