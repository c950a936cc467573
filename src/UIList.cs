/// <summary>
/// The screen list: eUIName names screens by their Tab_UIInfo Id.
/// </summary>
public class UIList
{
    /// <summary>
    /// Screens named by UIList.eUIName. Each value is the screen's Tab_UIInfo Id: the UIInfo number of the same name where there is one, otherwise a number past all others that needs its own Tab_UIInfo row.
    /// </summary>
    public enum eUIName
    {
        ArenaPanel = 2326,
        ComPayPanel = 2327,
        EquipForgePanel = 2328,
        FirstRechargePanel = 320,
        GoldHandsPanel = 2329,
        SpLotteryPanel = 2330,
        TipTreasurePlace = 2331,
        TranslateCopyPanel = 2332,
    }
}
