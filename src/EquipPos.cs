/// <summary>
/// Equipment positions; ShouHu, value 0, is the only one defined.
/// </summary>
public enum EquipPos
{
    ShouHu = 0,
}
