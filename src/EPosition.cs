/// <summary>
/// Defines two positions: EP_Alius is 0 and EP_Normal is 1.
/// </summary>
public enum EPosition
{
    EP_Alius = 0,
    EP_Normal,
}
