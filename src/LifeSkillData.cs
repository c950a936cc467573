using Shark;

/// <summary>
/// The player's life skills: the vitality left after making something. A skill learned keeps
/// nothing here.
/// </summary>
public class LifeSkillData
{
    public int Vitality = 0;

    public void CleanUp()
    {
        Vitality = 0;
    }

    public void Learn(GC_LifeSkillLearn_Ret rMsg)
    {
    }

    public void Make(GC_LifeSkillMake_Ret rMsg)
    {
        Vitality = rMsg.vitality;
    }
}
