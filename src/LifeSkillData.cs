using Shark;

/// <summary>
/// The player's life skills: the guild contribution left after learning one, and the vitality
/// left after making something.
/// </summary>
public class LifeSkillData
{
    public int CurGuildContribute = 0;
    public int Vitality = 0;

    public void CleanUp()
    {
        CurGuildContribute = 0;
        Vitality = 0;
    }

    public void Learn(GC_LifeSkillLearn_Ret rMsg)
    {
        CurGuildContribute = rMsg.curGuildContribute;
    }

    public void Make(GC_LifeSkillMake_Ret rMsg)
    {
        Vitality = rMsg.vitality;
    }
}
