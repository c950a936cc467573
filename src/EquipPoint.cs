namespace Shark
{
    /// <summary>
    /// Equip slot numbers: 0 to 10 are the worn equipment (weapon ... guardian, as
    /// EEquipPoint.EquipPoint_Weapon to EquipPoint_ShouHu order them); the nine-star rings start at 11.
    /// </summary>
    public enum EquipPoint
    {
        StarRing = 11,
    }
}
