/// <summary>
/// Defines one id, StarCraftPrivilege, explicitly set to zero.
/// </summary>
public enum EPrivilegeId
{
    StarCraftPrivilege = 0,
}
