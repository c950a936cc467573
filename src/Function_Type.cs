namespace Shark
{
    /// <summary>
    /// Bits of PlayerData.FunctionOpen for the equip sets: the second and the third favourite set.
    /// </summary>
    public enum Function_Type
    {
        Function_Type_EquipTeam2 = 2,
        Function_Type_EquipTeam3 = 3,
    }
}
