/// <summary>
/// BackPackType enum with the single value ZHANJIA, equal to zero.
/// </summary>
public enum BackPackType
{
    ZHANJIA = 0,
}
