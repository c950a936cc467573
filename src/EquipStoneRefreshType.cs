/// <summary>
/// Equipment stone refresh kinds; Up, value 0, is the only one.
/// </summary>
public enum EquipStoneRefreshType
{
    Up = 0,
}
