public enum eUIID
{
    DiaGongZhenAttrDetailUI = 3145,
    Auspicious_UI = 3146,
}
