using System.Linq;
using Games.LogicObj;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class TargetSelectTests
{
    [Fact]
    public void TappingAMonsterShowsTheTargetFrame()
    {
        // The role's attributes (GC_DetailAttribute) open the attribute-change board, which stays up.
        using var play = new Play("hunter", "GC_CREATE_NPC {\"serverId\": 31, \"dataId\": 526000, \"posX\": 104, \"posZ\": 100, \"curforce\": 1, \"name\": \"Wolf\", \"Level\": 3, \"HpMax\": 100, \"CurHp\": 80}\n"
            + "GC_DetailAttribute {\"CombatPower\": 100}\n");
        try
        {
            GameStart.RunUntil(() => Singleton<ObjManager>.Instance.FindObjInScene(31) != null && UIManager.GetUIByUIInfo(UIInfo.LeftPropertyChangeUI) != null, 600);
            var wolf = (Obj_Character)Singleton<ObjManager>.Instance.FindObjInScene(31);
            Assert.Equal(CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE, Reputation.GetObjReputionType(wolf));
            // It stands where the server put it, under its server id, with its name over its head.
            Assert.Equal(526000, ((Obj_NPC)wolf).RoleBaseId);
            Assert.Equal(104f, wolf.Position.x);
            Assert.Equal(100f, wolf.Position.z);
            Assert.Equal("31", wolf.gameObject.name);
            EngineHost.RunFrames(2);
            Assert.Contains("31/HeadInfo  [UILabel: Wolf]", EngineHost.Screen());

            // A tap on it (ProcessInput.CharacterClick), which the attribute board lets through.
            EngineHost.Tap(Camera.main.WorldToScreenPoint(wolf.Position));
            EngineHost.RunFrames(5);
            string[] frame = EngineHost.Screen().Split('\n').Where(l => l.Contains("Target_Boss/")).ToArray();
            Assert.Contains(frame, l => l.EndsWith("[UILabel: Wolf]"));
            Assert.Contains(frame, l => l.EndsWith("[UILabel: 80/100]"));
        }
        finally
        {
            Singleton<ObjManager>.Instance.ClearSceneObj();
        }
    }
}
