/// <summary>
/// Numbers seven ids from EActivityId_Defence at 0 to eAI_Ladder at 6.
/// </summary>
public enum EActivityId
{
    EActivityId_Defence = 0,
    EActivityId_WorldBoss,
    EActivityId_XianLv,
    JifenSai,
    Three_KFDLD,
    FactionInstance,
    eAI_Ladder,
}
