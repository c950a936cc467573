/// <summary>
/// Defines one value, MonsterEquipment_SingleCompound, explicitly set to zero.
/// </summary>
public enum ECompoundFuncType
{
    MonsterEquipment_SingleCompound = 0,
}
