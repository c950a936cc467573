/// <summary>
/// One card in a card list: its id, quality, how many are owned, how many breaks it has and
/// whether the next copy breaks it, and the table item showing it (cti).
/// </summary>
public class ListCardInfo
{
    public int Id;
    public CardGameData.eCardQuanlity Quanlity;
    public int Count;
    public int BreakCount;
    public bool IsAboutToBreaking;
    public CardTableItem cti;
}
