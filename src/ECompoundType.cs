/// <summary>
/// Numbers twelve types from EPeisongLevelUp at 0 to EZUOYETANGLEVELUP at 11.
/// </summary>
public enum ECompoundType
{
    EPeisongLevelUp = 0,
    ESTAR,
    EEQUIP,
    EWEAPON,
    EWUHUN,
    EZUOQI_PARTS,
    EZHANJIA,
    EWINGS,
    ELAOSHI,
    ECOMBAT_PET,
    EHECHENG,
    EZUOYETANGLEVELUP,
}
