using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class RacingTaskListTests
{
    [Fact]
    public void TheRacingTasksListTheServersMissionsAndADoneOnesGetButtonAsksItsReward()
    {
        using var play = new Play("hero", "GC_UpdateXingYuData_Ret {\"SeasonStartDate\": 0, \"MenPiao\": 0, \"MenPiaoRate\": 100, \"UserScore\": 0, \"LeftScore\": 0, \"RewardInfo\": {}, \"MissionList\": [{\"StarCraftMissionId\": 1, \"CurProgress\": 1}]}\n");
        GameStart.RunUntil(() => GameManager.gameManager.XingYuRacingManager.MenPiaoRate == 100, 600);

        // The player board's voucher button (898), then its 获得更多 button: the racing tasks (634).
        UIButton.lastClickTime = -1000f;
        EngineHost.Click("UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/2/PlayerInfoBoard/m_lstUIButton/4");
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.ZhenChongQuanPanel) != null, 300);
        UIButton.lastClickTime = -1000f;
        EngineHost.Click("UI Root/BaseUIRoot/RealPayVoucherUILogic/m_lstUIButton/1");
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.RacingTask) != null, 300);
        EngineHost.RunFrames(2);

        // Mission 1 of Tab_XingYuTicketMission, its one stage reached: listed, and its get button asks the reward.
        string row = "UI Root/PopUIRoot/RacingTaskLogic/m_lstGameObj/1/4(Clone)";
        Assert.Equal("击败星域首领(1/1)", EngineHost.Find(row + "/m_lstLabel/0").GetComponent<UILabel>().text);
        UIButton.lastClickTime = -1000f;
        EngineHost.Click(row + "/m_lstUIButton/1");
        GameStart.RunUntil(() => play.Received("CG_XingYuReward_Ask") > 0, 300);
        Assert.Equal(1, play.Received("CG_XingYuReward_Ask"));
    }
}
