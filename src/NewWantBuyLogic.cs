/// <summary>
/// The auction's buy page (sub-panel 501), which NewAuctionUIControl.InitPageOfCommond adds. The page's rows
/// (NewFirstTypeItem, NewSecondTypeItem, NewThirdTypeItemcs) exist but the page itself has no logic and no
/// Tab_UIInfo row, so this class keeps only what other code calls (its type).
/// </summary>
public class NewWantBuyLogic : ComponentBase
{
}
