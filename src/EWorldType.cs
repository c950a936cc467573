/// <summary>
/// Defines two world types: eWT_ArenaDragon 0 and eWT_StarDragon 1.
/// </summary>
public enum EWorldType
{
    eWT_ArenaDragon = 0,
    eWT_StarDragon,
}
