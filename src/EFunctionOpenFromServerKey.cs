/// <summary>
/// Numbers six keys from EFOSK_MaiDianNewDot_StarSoul at 0 to EFOSK_LongHun at 5.
/// </summary>
public enum EFunctionOpenFromServerKey
{
    EFOSK_MaiDianNewDot_StarSoul = 0,
    EFOSK_MaiDianNewDot_GZLY,
    EFOSK_RongYao,
    EFOSK_SuitCollect,
    EFOSK_Fated,
    EFOSK_LongHun,
}
