/// <summary>
/// Kinds the character code switches on: how a target stands to the player (reputation), the
/// skill target bits and skill classes, the NPC force camps and NPC types, the four sects
/// (MenPai) and the character animation ids.
/// </summary>
public class CharacterDefine
{
    public enum REPUTATION_TYPE
    {
        REPUTATION_INVALID = -1,
        REPUTATION_FRIEND = 0,
        REPUTATION_FRIENDLY,
        REPUTATION_NEUTRAL,
        REPUTATION_HOSTILE,
    }

    /// <summary>Bits of Tab_SkillBase.TargetType.</summary>
    public enum SKILL_TARGET_TYPE
    {
        ST_SELF = 1 << 0,
        ST_ALLY = 1 << 1,
        ST_ENTUOMY = 1 << 2,
    }

    /// <summary>Bits of Tab_SkillBase.SkillClass.</summary>
    public enum SKILLCLASS
    {
        Skill_Normal = 1 << 0,
        Skill_Parry = 1 << 1,
    }

    public enum NPC_FORCE
    {
        TYPE_FORCE_INVALID = -1,
        TYPE_FORCE_NPC = 0,
        TYPE_FORCE_CAMP1 = 1,
        TYPE_FORCE_CAMP2 = 2,
    }

    /// <summary>Tab_RoleBaseAttr.NpcType values.</summary>
    public enum NPCTYPEDEFINE
    {
        TYPE_NORMAL_NPC = 0,
        TYPE_BATTLE_BUFF_NPC = 1,
    }

    public enum MenPai
    {
        SHENFENG = 0,
        DUANQING = 1,
        FEIYUN = 2,
        MENGWU = 3,
    }

    public enum CharacterAnimId
    {
        Stand = 0,
        Walk = 1,
        Run = 2,
        Attack = 3,
        Hit = 4,
        Die = 5,
    }
}
