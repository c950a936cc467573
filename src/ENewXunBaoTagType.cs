/// <summary>
/// Numbers seven tags from New_RuneXunBaoPanel at 0 to New_ZhanHunXunBaoPanel at 6.
/// </summary>
public enum ENewXunBaoTagType
{
    New_RuneXunBaoPanel = 0,
    New_EquipXunBaoPanel,
    New_HunPuXunBaoPanel,
    New_ChaoFanXunBaoPanel,
    New_HuaShenXunBaoPanel,
    New_LingBaoXunBaoPanel,
    New_ZhanHunXunBaoPanel,
}
