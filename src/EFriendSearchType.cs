/// <summary>
/// Numbers three search types: EFST_GUID 0, EFST_NAME 1, ESFT_Remmend 2.
/// </summary>
public enum EFriendSearchType
{
    EFST_GUID = 0,
    EFST_NAME,
    ESFT_Remmend,
}
