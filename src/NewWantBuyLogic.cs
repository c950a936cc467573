/// <summary>
/// The auction's buy page (sub-panel 501), which NewAuctionUIControl.InitPageOfCommond adds. The first commit holds
/// the page's rows (NewFirstTypeItem, NewSecondTypeItem, NewThirdTypeItemcs) but not the page's class, so the page
/// has no Tab_UIInfo row and this class keeps only what other code calls (its type). Commit 12f8984 joins the rows
/// here (Event_UpdateFirstList2, Event_UpdateSecondList, Event_UpdateThirdList) should the page be taken in.
/// </summary>
public class NewWantBuyLogic : ComponentBase
{
}
