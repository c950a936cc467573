/// <summary>
/// One skill the player owns: its id (-1 for an empty slot), level, auto-combat priority (0 means
/// auto-combat does not use it) and the cooldown left.
/// </summary>
public class OwnSkillData
{
    public int m_nSkillId = -1;
    public int SkillLevel = 0;
    public int PriorityAutoCombat = 0;
    public int CDTime = 0;

    public int SkillId
    {
        get { return m_nSkillId; }
        set { m_nSkillId = value; }
    }

    public void CleanUp()
    {
        m_nSkillId = -1;
        SkillLevel = 0;
        PriorityAutoCombat = 0;
        CDTime = 0;
    }
}
