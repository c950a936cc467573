using Shark;

/// <summary>
/// A character's base attributes as the server broadcasts them: name, level, role row
/// (Tab_RoleBaseAttr), force (camp), hp, speed, PK value, realm levels, job change level, title,
/// wing and the effects shown on it. The main player's copy lives in PlayerData.
/// </summary>
public class BaseAttr
{
    public string RoleName = string.Empty;
    public string ServerName = string.Empty;
    public int Level = 0;
    public int m_nRoleBaseID = -1;
    public int m_nForce = 0;
    public long CurHp = 0;
    public long HpMax = 0;
    public float MoveSpeed = 0f;
    public int PkValue = 0;
    public int ChangeJobLevel = 0;
    public eBigLevel BigLevel = eBigLevel.Level1;
    public eSmallLevel SmallLevel = default(eSmallLevel);
    public int TitleId = -1;
    public int WingId = -1;
    public int ActicityAvatarId = -1;
    public int GZLYEffectId = -1;
    public int LongHunEffectId = -1;
    public bool IsInOtherWorld = false;

    public int RoleBaseID
    {
        get { return m_nRoleBaseID; }
        set { m_nRoleBaseID = value; }
    }

    public int Force
    {
        get { return m_nForce; }
        set { m_nForce = value; }
    }

    public void CleanUp()
    {
        RoleName = string.Empty;
        ServerName = string.Empty;
        Level = 0;
        m_nRoleBaseID = -1;
        m_nForce = 0;
        CurHp = 0;
        HpMax = 0;
        MoveSpeed = 0f;
        PkValue = 0;
        ChangeJobLevel = 0;
        BigLevel = eBigLevel.Level1;
        SmallLevel = default(eSmallLevel);
        TitleId = -1;
        WingId = -1;
        ActicityAvatarId = -1;
        GZLYEffectId = -1;
        LongHunEffectId = -1;
        IsInOtherWorld = false;
    }
}
