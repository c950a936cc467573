using Games.LogicObj;
using Shark;
using UnityEngine;

/// <summary>
/// A character's skill in use: which skill (its Tab_SkillEx and Tab_SkillBase rows), the skill queued
/// next, and the last basic attack (pu gong) with its time, from which the next combo step follows.
/// </summary>
public class SkillCore
{
    private Obj_Character m_Owner;

    public Tab_SkillEx UsingSkillExInfo = null;
    public Tab_SkillBase UsingSkillBaseInfo = null;
    public bool IsUsingSkill = false;
    public bool CanBreakAutoRepeatSkill = true;
    public bool IsCanBreakAutoRepeatSkillBySelf = true;
    public int NextSkillId = -1;
    public int LastPugongSkillId = -1;
    public float LastPugongSkillTime = 0f;
    public int TargetId = -1;

    public SkillCore(Obj_Character owner)
    {
        m_Owner = owner;
    }

    /// <summary>
    /// The server says the owner uses this skill on this target.
    /// </summary>
    public void UseSkill(int nSkillId, int nAttacker, int nTarget, string skillName = "")
    {
        UsingSkillExInfo = DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillId);
        UsingSkillBaseInfo = UsingSkillExInfo != null ? DataInstance<Tab_SkillBase>.Instance.GetDataById(UsingSkillExInfo.BaseId) : null;
        IsUsingSkill = UsingSkillExInfo != null;
        TargetId = nTarget;
        if (UsingSkillExInfo != null && UsingSkillExInfo.IsPuGong)
        {
            LastPugongSkillId = nSkillId;
            LastPugongSkillTime = Time.time;
        }
        if (m_Owner != null)
        {
            m_Owner.CurUseSkillId = nSkillId;
        }
    }

    public bool IsInPugong()
    {
        return IsUsingSkill && UsingSkillExInfo != null && UsingSkillExInfo.IsPuGong;
    }

    public void SkillFinish()
    {
        IsUsingSkill = false;
        UsingSkillExInfo = null;
        UsingSkillBaseInfo = null;
        if (m_Owner != null)
        {
            m_Owner.CurUseSkillId = -1;
        }
    }

    public void BreakCurSkill(bool bClearNext = true)
    {
        SkillFinish();
        if (bClearNext)
        {
            NextSkillId = -1;
        }
    }

    public void ResetSkillState()
    {
        BreakCurSkill(true);
        LastPugongSkillId = -1;
        LastPugongSkillTime = 0f;
        CanBreakAutoRepeatSkill = true;
        IsCanBreakAutoRepeatSkillBySelf = true;
    }
}
