/// <summary>
/// Draw kinds of GC_NewTreasure_Ret.
/// </summary>
public enum ToReciveAwardType
{
    GoldOrDiamond = 1,
}
