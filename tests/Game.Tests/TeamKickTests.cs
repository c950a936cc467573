/*
 * Joins a two-member team, opens the team window, and kicks the second member through its menu.
 * The answer to CG_QuitTeam_Ask removes the member, and the test checks that the manager and the
 * screen no longer have it.
 */
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class TeamKickTests
{
    /// <summary>
    /// The team window's member area, which holds the member rows and the member menu.
    /// </summary>
    const string MyTeam = "UI Root/PopUIRoot/TeamRootUILogic/m_lstGameObj/2";

    [Fact]
    public void AKickedMemberLeavesTheTeamWindow()
    {
        // The quit answer names guid 100077 with SelfLeave false and keeps only 100001 in the
        // team.
        using var play = new Play("hero", "on CG_ENTER_SCENE_OK GC_JoinTeam {\"TeamId\": 5, \"LeaderGuid\": 100001, \"TargetId\": -1, \"TeamShipId\": -1, \"TeamMemData\": ["
            + "{\"UserGuid\": 100001, \"UserName\": \"hero\", \"Level\": 2, \"MenPai\": 10, \"OnLine\": true},"
            + "{\"UserGuid\": 100077, \"UserName\": \"Bob\", \"Level\": 3, \"MenPai\": 10, \"OnLine\": true}]}\n"
            + "on CG_QuitTeam_Ask GC_QuitTeam {\"UserGuid\": 100077, \"SelfLeave\": false, \"TeamMemData\": [100001]}\n");
        // Both the window and the member must exist before the member's row can be clicked.
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.TeamRoot) != null && GameManager.gameManager.TeamManager.GetMemberByGuid(100077) != null, 3000);
        EngineHost.RunFrames(5);
        Assert.Contains(MyTeam + "/Members/1/Name  [UILabel: Bob]", EngineHost.Screen());

        // The member's menu, then its 踢出.
        EngineHost.Click(MyTeam + "/Members/1");
        // The member menu needs these frames to open before its button is clicked.
        EngineHost.RunFrames(20);
        EngineHost.Click(MyTeam + "/m_lstGameObj/10/m_lstUIButton/6");
        GameStart.RunUntil(() => GameManager.gameManager.TeamManager.GetMemberByGuid(100077) == null, 1000);
        EngineHost.RunFrames(5);

        // One kick click sends exactly one ask.
        Assert.Equal(1, play.Received("CG_QuitTeam_Ask"));
        Assert.DoesNotContain("[UILabel: Bob]", EngineHost.Screen());
    }
}
