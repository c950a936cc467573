public enum EUISoundDefine
{
    ButtonClick = 0,
    ButtonClose,
    ButtonClick_Exchange,
}
