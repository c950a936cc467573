/*
 * Sends CG_SKILL_USE and checks the scripted GC_RET_USE_SKILL reply: without a fail type the main
 * player casts skill 1001; with skillfailType 1 the 技能释放失败 tip shows and no skill is in use.
 */
using Games.LogicObj;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class SkillReplyTests
{
    const string Tip = "UI Root/MessageUIRoot/MessageTips/m_lstGameObj/0/3/Label";

    /// <summary>
    /// Read anew on each call, as the waits poll it over many frames.
    /// </summary>
    static SkillCore MySkillCore()
    {
        return Singleton<ObjManager>.Instance.MainPlayer.SkillCore;
    }

    [Fact]
    public void ASuccessfulReplyCastsTheSkill()
    {
        using var play = new Play("caster", "on CG_SKILL_USE GC_RET_USE_SKILL {\"skillId\": 1001, \"senderId\": 1, \"TargetId\": -1}\n");
        NetworkSystem.Instance.SendMessage(new CG_SKILL_USE { skillId = 1001, targetId = -1 });
        GameStart.RunUntil(() => MySkillCore().IsUsingSkill, 300);
        // The cast skill must be the one the reply named.
        Assert.Equal(1001, MySkillCore().UsingSkillExInfo.Id);
    }

    [Fact]
    public void AFailedReplyShowsItsTipAndCastsNothing()
    {
        using var play = new Play("failcaster", "on CG_SKILL_USE GC_RET_USE_SKILL {\"skillId\": 1001, \"senderId\": 1, \"TargetId\": -1, \"skillfailType\": 1}\n");
        NetworkSystem.Instance.SendMessage(new CG_SKILL_USE { skillId = 1001, targetId = -1 });
        GameStart.RunUntil(() => EngineHost.Find(Tip) != null && EngineHost.Find(Tip).GetComponent<UILabel>().text == "技能释放失败", 300);
        // Checked after the tip shows, when the failed reply has been handled.
        Assert.False(MySkillCore().IsUsingSkill);
    }
}
