/// <summary>
/// Numbers six buttons from eBossInfoBtn at 0 to eShopBtn at 5.
/// </summary>
public enum EStateItemButton
{
    eBossInfoBtn = 0,
    eKillInfoPanelBtn,
    eCloseKillInfoBtn,
    eGoto,
    eAttentionBtn,
    eShopBtn,
}
