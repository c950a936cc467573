using Shark;

/// <summary>
/// The player's life skills: a skill learned or a thing made keeps nothing here, as nothing reads it.
/// </summary>
public class LifeSkillData
{
    public void CleanUp()
    {
    }

    public void Learn(GC_LifeSkillLearn_Ret rMsg)
    {
    }

    public void Make(GC_LifeSkillMake_Ret rMsg)
    {
    }
}
