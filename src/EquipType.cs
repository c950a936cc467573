/// <summary>
/// Equipment kinds numbered from zero: wea 0, cloth 1, choker 2.
/// </summary>
public enum EquipType
{
    wea = 0,
    cloth,
    choker,
}
