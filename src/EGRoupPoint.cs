/// <summary>
/// Numbers six point objects from BigMineObj at 0 to SmallChestObj2 at 5.
/// </summary>
public enum EGRoupPoint
{
    BigMineObj = 0,
    SmallMineObj,
    BigChestObj,
    BigChestObj2,
    SmallChestObj,
    SmallChestObj2,
}
