/*
 * Auction filter kinds and the listing states of items.
 */
using UnityEngine;

namespace Games.GlobeDefine
{
    public enum EAuctionSiftType : int
    {
        Type_Item = 0,         //物品
        Type_Quality = 1,      //品质
        Type_Jie = 2,          //阶
        Type_Star = 3,         //星
        /// <summary>
        /// Type_All jumps to 10, which leaves 4 to 9 unused.
        /// </summary>
        Type_All = 10          //全部
    }

    /// <summary>
    /// States pair up by stage: even values are items and odd values are equipment, for example
    /// OnSell is 2 for an item and 3 for equipment.
    /// </summary>
    public enum EAuctionItemStateType : int
    {
        Type_OnStall_Item = 0,
        Type_OnStall_Equip = 1,
        Type_OnSell_Item = 2,
        Type_OnSell_Equip = 3,
        Type_SoldOut_Item = 4,
        Type_SoldOut_Equip = 5
    }
}
