/// <summary>
/// Numbers five string entries from EST_PleaseSelectItemCompounedFirst at 0 to EST_ComposeFailed at
/// 4.
/// </summary>
public enum EStringTable
{
    EST_PleaseSelectItemCompounedFirst = 0,
    EST_BeibaoNotEnough,
    EST_ItemsOrMaterialNotEnough,
    EST_MoneyNotEnoughToExecute,
    EST_ComposeFailed,
}
