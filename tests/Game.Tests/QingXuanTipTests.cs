using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class QingXuanTipTests
{
    [Fact]
    public void TheCrossServerQingXuanPagesBuildButtonOpensTheTipWithItsReward()
    {
        using var play = new Play("hero");
        GameStart.RunUntil(() => ObjManager.Instance.MainPlayer != null, 3000);

        // A chat line's cross-server link (ChatTool.OnClickLink, as a click on it calls) opens the
        // cross-server window (385) on its QingXuan page; the page's build button opens the tip.
        typeof(UIManager).Assembly.GetType("ChatTool").GetMethod("OnClickLink").Invoke(null,
            new object[] { (int)EChatUrlType.TYPE_TITAN + "_3", true, false, null });
        GameStart.RunUntil(() => EngineHost.Find("UI Root/PopUIRoot/WorldServerUIControlcs/MainPanel/QingXuanBattleUILogic") != null, 300);
        UIButton.lastClickTime = -1000f;
        EngineHost.Click("UI Root/PopUIRoot/WorldServerUIControlcs/MainPanel/QingXuanBattleUILogic/m_lstUIButton/2");
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo((int)EUI.TipQingXuanCtrl) != null, 300);
        EngineHost.RunFrames(2);

        // The build tip lists Tab_BattlefieldCollectionRew's first row.
        Assert.Contains("UI Root/TipUIRoot/TipQingXuanControl/m_lstGameObj/1/m_lstGameObj/0/2/ItemName  [UILabel: 金钱]", EngineHost.Screen());
    }
}
