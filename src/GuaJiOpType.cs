/// <summary>
/// Operation codes whose only value, Buy_Medicine, is 0.
/// </summary>
public enum GuaJiOpType
{
    Buy_Medicine = 0,
}
