/// <summary>
/// UI ids with explicit, non-sequential values, here 626 and 860.
/// </summary>
public enum eUIID
{
    DiaGongZhenAttrDetailUI = 626,
    Auspicious_UI = 860,
}
