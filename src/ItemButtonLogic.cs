/*
 * Declares the item button kinds, the scroll, grid, button and label references, and the selection
 * state for the currently chosen item of each kind.
 */
using UnityEngine;
using Games;
using Games.Item;
using Shark;
using Common;

public class ItemButtonLogic : ComponentBase
{
    /// <summary>
    /// Only Type_QianHua has an explicit number, so the rest count up from 1 in declaration order;
    /// inserting a member renumbers every member after it.
    /// </summary>
    enum EItemLeftBtnType
    {
        Type_QianHua = 0,
        Type_XiangQian,
        Type_QiLing,
        Type_XiLian,
        Type_Sell,
        Type_Abandon,
        Type_Auction,
        Type_BatchUsed,
        Type_ItemXiangQian,
        Type_Split,//分解
        Type_EquipSplit,
        Type_JuHunDecompose,
        Type_JuHunCompose,
        Type_JuHunProCompose,
        Type_JuHunUnEquip,
        Type_JuHunSplit,
        Type_BenYuanQH,
        Type_BenYuanAuction,
        Type_BenYuanSJ,
        Type_JieYuanAuction,
        Type_JieYuanFenJie,
        Type_JieYuanQH,
        Type_QiPaoFenJie,
        Type_JuHunShengLingCompose,
        Type_BenYuanSell,
    }
    public UIScrollView m_BtnScrollView;
    public UIGrid m_BtnGrid;
    public GameObject m_ButtonItemObj;
    public GameObject m_RightBtn;
    public GameObject m_LeftBtn;
    public GameObject m_Arrow;
    public UILabel m_GuildWarehousePoint;
    public GameObject m_GuildWarehouse;
    public UILabel m_ExpireTime;
    public UILabel m_MoneyLabel;
    public GameObject m_LeftRedPoint;

    Games.Item.CItem m_SelectItem = null;
    Shark.Tab_ItemButtonLogic m_CommonData = null;
    Shark.SMDShenShouItem m_SelectShenShouItem = null;
    Shark.SMDBenYuanItemUnit m_SelectBenYuanItem = null;
    Shark.SMDJieYuanItemUnit m_SelectJieYuanItem = null;
    Shark.SMDTeZhiItem m_SelectTeZhiItem = null;
    /// <summary>
    /// Starts at the enum's zero member, Type_QianHua.
    /// </summary>
    EItemLeftBtnType m_JustOne = EItemLeftBtnType.Type_QianHua;
    bool m_IsOpen = false;

    /// <summary>
    /// The three warehouse indexes start at -1, like the selected unit id below.
    /// </summary>
    int m_WarehouseIndex = -1;
    int m_GuildWarehouseIndex = -1;
    int m_TreasureWarehouseIndex = -1;


    //试练塔界面，选中的神兽单位
    int m_nShenShouUnitId = -1;
}
