namespace Games.GlobeDefine
{
    /// <summary>
    /// Values run from 0 to 7 with no gaps, and Type_Top (0) is the default for an unset field.
    /// </summary>
    public enum EMainUIAchorType
    {
        Type_Top = 0,           //终点靠上
        Type_TopRight = 1,           //终点靠右上
        Type_TopLeft = 2,            //终点靠左上
        Type_Bottom = 3,           //终点靠下
        TYpe_BottomRight = 4,            //终点靠右下
        Type_BottomLeft = 5,             //终点靠左下
        Type_Center = 6,           //终点靠中
        Type_Left = 7             //终点靠左
    }
}
