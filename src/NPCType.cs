namespace Shark
{
    /// <summary>
    /// The NPC kinds of Tab_RoleBaseAttr.NpcType.
    /// </summary>
    public enum NPCType
    {
        TRANSMITTER = 1,
        TRAP = 2,
        NT_ALTAR_NPC = 3,
        NT_BOT = 4,
        NT_HEARTSKILL = 5,
        NPC_CITYWAR = 6,
        NPCTYPE_KING = 7,
    }
}
