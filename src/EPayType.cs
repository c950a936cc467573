/// <summary>
/// Numbers three pay types from EPayType_Sale17028 at 0 to EPayType_SingleCharge at 2.
/// </summary>
public enum EPayType
{
    EPayType_Sale17028 = 0,
    EPayType_DayBoonProjePay,
    EPayType_SingleCharge,
}
