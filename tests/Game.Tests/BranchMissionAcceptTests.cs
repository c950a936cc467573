using UnityEngine;
using Xunit;

[Collection("engine")]
public class BranchMissionAcceptTests
{
    const string MissionTab = "UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/7/MissionShortCut/MissionAndTeam/m_lstUIButton/3";
    const string BranchTab = "UI Root/PopUIRoot/MissionLogic/m_lstGameObj/5/m_lstGameObj/1/0(Clone)#1";
    const string Branch = "UI Root/PopUIRoot/MissionLogic/m_lstGameObj/1/";

    static void OpenBranchPage()
    {
        GameStart.Click(MissionTab);
        GameStart.Click(MissionTab);
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.MissionList) != null, 600);
        GameStart.Click(BranchTab);
        EngineHost.RunFrames(30);
    }

    [Fact]
    public void AnOfferedBranchMissionIsTakenThroughGo()
    {
        // 铁匠的委托 (2) held, 猎户的委托 (4) offered; the server answers its accept by adding it.
        using var play = new Play("hero", "GC_Sync_MissionList {\"missionData\": {\"MissionUnits\": [{\"MissionId\": 1, \"State\": 14}, {\"MissionId\": 2, \"State\": 12}]}}\n" +
            "on CG_ACCEPTMISSION GC_AddMission {\"missionUnit\": {\"MissionId\": 4, \"State\": 12, \"Flag\": 0, \"Param\": []}}\n");
        OpenBranchPage();
        Assert.Contains(Branch + "m_lstGameObj/4/0/m_lstLabel/0  [UILabel: [B8D7FFff]猎户的委托]", EngineHost.Screen());
        // The offered row, then 前往: the role walks to 铁匠 and takes the mission there.
        GameStart.Click(Branch + "m_lstGameObj/4/0");
        GameStart.Click(Branch + "Right/m_lstUIButton/1");
        GameStart.RunUntil(() => play.Received("CG_ACCEPTMISSION") == 1, 1500);
        EngineHost.RunFrames(30);
        OpenBranchPage();
        // Both now stand in the accepted list and nothing is offered.
        string screen = EngineHost.Screen();
        Assert.Contains(Branch + "m_lstGameObj/3/0#1/m_lstLabel/0  [UILabel: [B8D7FFff]猎户的委托]", screen);
        Assert.DoesNotContain(Branch + "m_lstGameObj/4/0/", screen);
    }
}
