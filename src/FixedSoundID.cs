public enum FixedSoundID
{
    TAB_BASE_ATTR_BTN = 0,
    WX_UI_XULIAN_OFF,
}
