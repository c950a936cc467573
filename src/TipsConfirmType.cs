/// <summary>
/// Kinds of confirm asked with CG_Level2PwdShow; a kind plus the row id asks for that row.
/// </summary>
public static class TipsConfirmType
{
    public const int PurchaseAndRestitut = 100000;
}
