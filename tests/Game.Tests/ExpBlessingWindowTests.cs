using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ExpBlessingWindowTests
{
    [Fact]
    public void ThePlayerInfosBlessingButtonOpensTheBlessingWindowWithItsLevelsRow()
    {
        using var play = new Play("hero");
        UIButton.lastClickTime = -1000f;
        EngineHost.Click("UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/2/PlayerInfoBoard/m_lstUIButton/3");
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.UDPAttributePanel) != null, 300);
        UIButton.lastClickTime = -1000f;
        EngineHost.Click("UI Root/PopUIRoot/MainPlayerPropertyPanel/m_lstGameObj/37");
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.ExpBlessing) != null, 300);
        EngineHost.RunFrames(2);

        // Level 0's row of Tab_LevelSealAttr: its exp, and level 1's first attribute beside level 0's.
        string screen = EngineHost.Screen();
        Assert.Contains("UI Root/PopUIRoot/ExpBlessing/BlessingExp/ExpInfo/ExpLabel  [UILabel: 0/1000]", screen);
        Assert.Contains("UI Root/PopUIRoot/ExpBlessing/BlessingAttr/0/2  [UILabel: 100]", screen);
    }
}
