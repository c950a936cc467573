/*
 * Two team checks: a GC_JoinTeam answered on scene entry must set team id 5, put the main player
 * in a team and name both members in the main screen's team panel; and RequestChangeMemberPos must
 * reach the server as CG_ChangeMemberPosition_Ask.
 */
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class TeamJoinTests
{
    const string TeamPanel = "UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/7/MissionShortCut/MissionAndTeam/Panel/MainPanel/TeamRoot";

    [Fact]
    public void JoiningATeamShowsItsMembers()
    {
        using var play = new Play("hero", "on CG_ENTER_SCENE_OK GC_JoinTeam {\"TeamId\": 5, \"LeaderGuid\": 100001, \"TargetId\": -1, \"TeamShipId\": -1, \"TeamMemData\": ["
            + "{\"UserGuid\": 100001, \"UserName\": \"hero\", \"Level\": 2, \"MenPai\": 10, \"OnLine\": true},"
            + "{\"UserGuid\": 100077, \"UserName\": \"Bob\", \"Level\": 3, \"MenPai\": 10, \"OnLine\": true}]}\n");
        // A long wait, since the join is only sent after CG_ENTER_SCENE_OK.
        GameStart.RunUntil(() => GameManager.gameManager.TeamManager.TeamId == 5, 3000);
        // Frames for the team panel to draw the members.
        EngineHost.RunFrames(5);

        Assert.True(ObjManager.Instance.MainPlayer.IsInTeam());
        string screen = EngineHost.Screen();
        Assert.Contains(TeamPanel + "/m_lstGameObj/0/Name  [UILabel: hero]", screen);
        Assert.Contains(TeamPanel + "/m_lstGameObj/1/Name  [UILabel: Bob]", screen);
    }

    // A member's move to another place (the team window's swap) reaches the server as that ask,
    // not as another message sharing its id.
    [Fact]
    public void AMemberPositionChangeReachesTheServerAsItself()
    {
        using var play = new Play("hero");
        GameManager.gameManager.TeamManager.RequestChangeMemberPos(100077, 2);
        // Either message ends the wait, so a send under the wrong one fails the assert below
        // instead of timing out.
        GameStart.RunUntil(() => play.Received("CG_ChangeMemberPosition_Ask") + play.Received("CG_MemoryChallenge_Ask") > 0, 300);

        // Exactly one send of the right message.
        Assert.Equal(1, play.Received("CG_ChangeMemberPosition_Ask"));
    }
}
