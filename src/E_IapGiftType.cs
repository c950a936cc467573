/// <summary>
/// Defines one gift type, E_IAPGIFT_TYPE_PRIVILEGE_BUY_TESSERA, explicitly set to zero.
/// </summary>
public enum E_IapGiftType
{
    E_IAPGIFT_TYPE_PRIVILEGE_BUY_TESSERA = 0,
}
