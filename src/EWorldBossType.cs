/// <summary>
/// Numbers five boss types from WorldBossType_LongPianZhiYi at 0 to WorldBossType_ShenShiKuangMai
/// at 4.
/// </summary>
public enum EWorldBossType
{
    WorldBossType_LongPianZhiYi = 0,
    WorldBossType_BlackEinst,
    WorldBossType_DaXueMo,
    WorldBossType_YiLuoZhanJang,
    WorldBossType_ShenShiKuangMai,
}
