/// <summary>
/// Numbers four update types from EFUOT_Active at 0 to EFUOT_Online at 3.
/// </summary>
public enum EFriendUpdateOptType
{
    EFUOT_Active = 0,
    EFUOT_Passive,
    EFUOT_Login,
    EFUOT_Online,
}
