using System.Collections.Generic;
using Shark;

/// <summary>
/// The player's life skills: the skill learned for each skill type, the guild contribution left
/// after learning, and the vitality left after making something.
/// </summary>
public class LifeSkillData
{
    private Dictionary<int, int> m_Skills = new Dictionary<int, int>();
    public int CurGuildContribute = 0;
    public int Vitality = 0;

    public void CleanUp()
    {
        m_Skills.Clear();
        CurGuildContribute = 0;
        Vitality = 0;
    }

    public void Learn(GC_LifeSkillLearn_Ret rMsg)
    {
        m_Skills[rMsg.skillType] = rMsg.skillId;
        CurGuildContribute = rMsg.curGuildContribute;
    }

    public void Make(GC_LifeSkillMake_Ret rMsg)
    {
        Vitality = rMsg.vitality;
    }
}
