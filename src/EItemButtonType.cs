/// <summary>
/// Numbers eight button types from QiLingQH at 0 to HaemalChemicalsQH at 7.
/// </summary>
public enum EItemButtonType
{
    QiLingQH = 0,
    KnightQH,
    SpiritLengthQH,
    swordQH,
    ArchQH,
    SpiritSoulQH,
    CondorsQH,
    HaemalChemicalsQH,
}
