public enum eUIID
{
    DiaGongZhenAttrDetailUI = 0,
    Auspicious_UI,
}
