/// <summary>
/// Defines three cost kinds, numbered 0, 1 and 2 in order.
/// </summary>
public enum DiamondCostType
{
    DCT_Mail = 0,
    DCT_Gift,
    DCT_MarryFuben,
}
