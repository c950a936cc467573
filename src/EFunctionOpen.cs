/// <summary>
/// EFunctionOpen: numbers the code passes where a plain int is expected.
/// </summary>
public static class EFunctionOpen
{
    /// <summary>
    /// The constants run consecutively from 0 to 19 with no gaps or repeats, so each can be told
    /// apart by its value alone.
    /// </summary>
    public const int Function_ZhanJiaStory = 0;
    /// <summary>
    /// Being const, each value is copied into the code that uses it when that code is compiled, so
    /// a changed number reaches callers only once they are rebuilt.
    /// </summary>
    public const int EFO_ExpHuaShen = 1;
    public const int Eop_CollectActivity = 2;
    public const int Eop_BaiTaZhiJie = 3;
    public const int Eop_ShenWangLiLian = 4;
    public const int Eop_GrowGift = 5;
    public const int Eop_TimeGift = 6;
    public const int Eop_Survey = 7;
    public const int ArtifactActive = 8;
    public const int EF_BloodAwaken = 9;
    public const int MopUpEntranceCount = 10;
    public const int FO_QuicklyStrengthenAllMsg = 11;
    public const int EFO_SevenChange = 12;
    public const int EFO_JewelCompose = 13;
    public const int EFO_7Star = 14;
    public const int EFO_HuanMo = 15;
    public const int EFO_LingYu = 16;
    public const int EFO_LongHun = 17;
    public const int EFO_RongLian = 18;
    public const int EFO_HuiJi = 19;
}
