public enum EBootUIID
{
    BOOTUIID_Vip_Info = 0,
}
