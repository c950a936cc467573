/// <summary>
/// Numbers three items: eAwardItemSV 0, eAwardItemGrid 1, eAwardItem 2.
/// </summary>
public enum EStateItem
{
    eAwardItemSV = 0,
    eAwardItemGrid,
    eAwardItem,
}
