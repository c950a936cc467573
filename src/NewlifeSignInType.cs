/// <summary>
/// Cached UI ids opened after the QianKunDuoBao draw.
/// </summary>
public enum NewlifeSignInType
{
    WingSettlementNewlife = 1,
    MarriageNewlife = 2,
}
