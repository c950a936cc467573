public enum eUIID
{
    DiaGongZhenAttrDetailUI = 3143,
    Auspicious_UI = 860,
}
