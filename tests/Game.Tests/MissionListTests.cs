using UnityEngine;
using Xunit;

[Collection("engine")]
public class MissionListTests
{
    const string MissionTab = "UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/7/MissionShortCut/MissionAndTeam/m_lstUIButton/3";

    [Fact]
    public void TheMissionListShowsTheSentMissions()
    {
        using var play = new Play("hero", "GC_Sync_MissionList {\"missionData\": {\"MissionUnits\": [{\"MissionId\": 1, \"State\": 12}]}}\n");
        // The mission tab a second time opens the mission list (82).
        EngineHost.Click(MissionTab);
        GameStart.Click(MissionTab);
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.MissionList) != null, 600);
        EngineHost.RunFrames(5);
        // Its main page shows the main mission the server sent, as its Tab_MissionDictionary name.
        Assert.Contains("UI Root/PopUIRoot/MissionLogic/m_lstGameObj/0/Right/m_lstLabel/1  [UILabel: [FBFFFF]拜见村长]", EngineHost.Screen());
    }
}
