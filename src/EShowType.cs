/// <summary>
/// Defines two types: EST_MainRoleLevel 0 and EST_MainRoleSmallLevel 1.
/// </summary>
public enum EShowType
{
    EST_MainRoleLevel = 0,
    EST_MainRoleSmallLevel,
}
