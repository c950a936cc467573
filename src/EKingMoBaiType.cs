/// <summary>
/// The kind of worship shown to the king; its number picks the effect (MobaiEffect.InitEffect).
/// </summary>
public enum EKingMoBaiType
{
    EKMBT_MoBai = 0,
    EKMBT_Egg = 1,
    EKMBT_Flower = 2,
}
