/// <summary>
/// Defines one id, BOOTUIID_Vip_Info, fixed at 3004.
/// </summary>
public enum EBootUIID
{
    BOOTUIID_Vip_Info = 3004,
}
