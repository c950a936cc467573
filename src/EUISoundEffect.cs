public enum EUISoundEffect
{
    NewModelShow = 0,
    BtnClick,
}
