/// <summary>
/// Defines two results: Success is 0 and BagNotEnough is 1.
/// </summary>
public enum ERunesTreasureRetType
{
    Success = 0,
    BagNotEnough,
}
