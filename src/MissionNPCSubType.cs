/// <summary>
/// Sub types of NPC missions (Tab_MissionBase.SubId).
/// </summary>
public enum MissionNPCSubType
{
    NPC_NORMAL = 0,
    NPC_COMMISSION = 1,
}
