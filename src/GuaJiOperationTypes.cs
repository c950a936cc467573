/// <summary>
/// Operation codes whose only value, Guaji_Operation_Cancle_TunShi, is 0.
/// </summary>
public enum GuaJiOperationTypes
{
    Guaji_Operation_Cancle_TunShi = 0,
}
