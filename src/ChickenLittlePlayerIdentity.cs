/// <summary>
/// Three ChickenLittlePlayerIdentity values: Chicken 0, BattleChicken 1, Eagle 2.
/// </summary>
public enum ChickenLittlePlayerIdentity
{
    Chicken = 0,
    BattleChicken,
    Eagle,
}
