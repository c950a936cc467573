using Shark;
using UnityEngine;

/// <summary>
/// The server's answer to a second-password check (CG_Level2PwdShow). Show 0: no password is asked
/// and the bag's action (type LEVEL2PWD_TYPE_UI_BAG: the sale the tips' sell button began) goes on.
/// </summary>
public class GC_Level2PwdShowHandler
{
    public static void Execute(object msg)
    {
        GC_Level2PwdShow vMsg = msg as GC_Level2PwdShow;
        if (vMsg == null || vMsg.show != 0)
            return;

        // Type 1: the auction's buy row asked (NewThirdTypeItemcs.AskForLevel2PwdShow); the row the auction
        // window keeps opens its buy tip.
        if (vMsg.type == 1)
        {
            GameObject auctionObj = UIManager.GetUIByUIInfo(UIInfo.AuctionUI);
            NewAuctionUIControl auction = auctionObj != null ? ComponentFactory.Inst.CheckAndCreateComponent<NewAuctionUIControl>(auctionObj) : null;
            if (auction != null && auction.m_curSelectBuyItem != null)
            {
                auction.m_curSelectBuyItem.BuyBtnOnClick();
            }
        }
        else if (vMsg.type == (int)Level2PwdType.LEVEL2PWD_TYPE_UI_BAG)
        {
            GameObject uiObj = UIManager.GetUIByUIInfo(UIInfo.UIBag);
            if (uiObj != null)
            {
                ComponentFactory.Inst.CheckAndCreateComponent<UIBagCtrl>(uiObj).OnLevel2PwdPassed();
            }
        }
    }
}
