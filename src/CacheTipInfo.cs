/// <summary>
/// A floating tip waiting to be shown: a plain message (Quality -1), an item gained (ItemId and
/// Count) or a currency gained (Message, ItemIcon, Quality and Count).
/// </summary>
public class CacheTipInfo
{
    public TipType Type = TipType.Normal;
    public string Message = "";
    public int ItemId = -1;
    public string ItemIcon = "";
    public int Quality = -1;
    public long Count = 0;
}
