/// <summary>Effect ids of the player's own fixed effects (played and stopped through Obj.PlayEffect/StopEffect).</summary>
public enum EGT
{
    GT_LEVELUP = 1,
    GT_LEVELUPSPE150 = 2,
    GT_TELEPORT = 3,
    GT_WING = 4,
}
