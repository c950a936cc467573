/// <summary>
/// UI ids (UIInfo) the common title and its diamond tabs treat specially.
/// </summary>
public static class UiId
{
    public const int UIGMHaoLi = UIInfo.GMHaoLiMainPanel;
    public const int UIBaoZiLai = 3004;
    public const int UIJieSuo = 3005;
    public const int UIMonthCard = 3006;
    public const int UIZhanJiang = 3007;
    public const int UIGuiYuanCao = 3008;
}
