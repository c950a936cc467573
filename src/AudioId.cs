public enum AudioId
{
    UI_BUTTON_OK = 0,
    UI_BUTTON_TAB,
    UI_BUTTON_CANCEL,
}
