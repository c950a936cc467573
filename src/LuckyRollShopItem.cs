/*
 * Drives one entry of a shop list. Awake binds the prefab's objects by index, clones the item-cell
 * template once and wires the exchange button. InitItem then stores the entry data, fills the name
 * and icon, and calls OnEcharge to refresh the cost and remaining-count labels. Both OnEcharge and
 * EchargeBtn read the purchased count from mission data at LuckyRollShopSelectNum offset by the
 * entry's ItemIndex. vInfo must therefore be set through InitItem before either of them runs.
 */
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Games.GlobeDefine;
using UnityEngine;
using System.Collections.Generic;
using Shark;
using System.Text;

public  class LuckyRollShopItem : ComponentBase
{
    /// <summary>
    /// Entry data; it stays null until InitItem runs, and OnEcharge and EchargeBtn read it without
    /// a null check.
    /// </summary>
    public Shark.FestivalShopItemInfo vInfo = null;
    private GameObject m_ItemCell;
    private GameObject m_ItemParent;
    private GameObject CanBtn;
    private GameObject NoBtn;
    private GameObject m_CanEff;
    private UILabel m_ItemName;
    private UILabel m_Cost;
    private UILabel m_ItemEchNum;
    private UIItemCtrl m_ShowItem;
    public int ShopMoneyId;

    /// <summary>
    /// Computed once in Awake and passed with the item to ChangeItem in InitItem.
    /// </summary>
    private int m_BitNum = 0;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);

        // Order matters: InitInspector must fill m_ItemCell and m_ItemParent before CreatItemCell
        // clones the template.
        InitVariables();
        InitInspector();
        CreatItemCell();
    }

    private void InitInspector()
    {
        // Slots are positional, so the object, label and button indices must match the prefab's
        // AttributeList order.
        AttributeList trAttrList = GetAttrList();
        List<GameObject> goList = trAttrList.m_lstGameObj;
        m_ItemCell = goList[0];
        m_ItemParent = goList[1];
        CanBtn = goList[2];
        NoBtn = goList[3];
        m_CanEff = goList[4];

        List<UILabel> viewList = trAttrList.m_lstLabel;
        m_ItemName = viewList[0];
        m_Cost = viewList[1];
        m_ItemEchNum = viewList[2];
        List<UIButton> viewBtnlList = trAttrList.m_lstUIButton;
        viewBtnlList[0].onClick.Add(new EventDelegate(this.EchargeBtn));
    }
    
    public override void OnDestroy()
    {
        m_ItemName = null;
        m_Cost = null;
        m_ItemEchNum = null;
        m_ShowItem = null;
        CanBtn = null;
        NoBtn = null;
    }

    public void EchargeBtn()
    {
        var totalMax = vInfo.CanBuyNum;
        // Purchased count for this entry; with ItemIndex 3 it reads LuckyRollShopSelectNum + 2.
        var itemHasBuy = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(EMissionDataId.LuckyRollShopSelectNum + vInfo.ItemIndex - 1));
        var itemCanBuy = vInfo.CanBuyNum - itemHasBuy;
        // The limit message appears only for capped entries. When CanBuyNum is 0 the remainder is
        // zero or negative, so the next branch sends a single purchase.
        if (totalMax > 0 && itemCanBuy <= 0)
        {
            MessageTipManager.ShowTips(1663057);
            return;
        }

        // Five or fewer remaining buys one directly. Above that, the bulk-buy dialog opens with
        // the remainder as its maximum; for example, CanBuyNum 20 with 4 bought passes 16.
        if(itemCanBuy <= 5)
        {
            CG_TimeLimitActivity_Ask trTimeLimit = new CG_TimeLimitActivity_Ask();
            trTimeLimit.TimeLimitActivityId = 26;
            trTimeLimit.ReqType = 5;
            trTimeLimit.SelectIndex = vInfo.ShopId;
            trTimeLimit.BuyNum = 1;
            NetworkSystem.Instance.SendMessage(trTimeLimit);
        }
        else
        {
            TipsManager.Instance.ShowBulkBuyTips(BulkBuyType.StarGrainShop, vInfo.ShopId, vInfo.ConsumNum
                , vInfo.ItemId, itemCanBuy);
        }
    }

    private void InitVariables()
    {
        ShopMoneyId = 150000009;
        vInfo = null;
    }

    private void CreatItemCell()
    {
        GameObject itemobj = GameObject.Instantiate(m_ItemCell, m_ItemParent.transform);
        itemobj.SetActive(true);
        m_ShowItem = CheckAndAddComp<UIItemCtrl>(itemobj);
        m_ShowItem.ChangeItem(null);
        m_ShowItem.SetBtnOnClickNoneBtnAndNoneGetPath();
    }

    public void OnEcharge()
    {
        // Held amount, compared below against ConsumNum to decide affordability.
        long num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)EMissionDataId.MissionDataTimeLimitActivity);
        int CanGetNum = vInfo.CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(EMissionDataId.LuckyRollShopSelectNum + vInfo.ItemIndex - 1));
        if (CanGetNum < 0)
        {
            CanGetNum = 0;
        }

        // Both branches hide the effect and show CanBtn; the effect is switched back on below only
        // when the entry is still available and affordable.
        if (CanGetNum <= 0 || vInfo.ConsumNum > num)
        {
            m_CanEff.SetActive(false);
            CanBtn.SetActive(true);
        }
        else
        {
            m_CanEff.SetActive(false);
            CanBtn.SetActive(true);
        }

        if(CanGetNum > 0 && vInfo.ConsumNum <= num)
        {
            m_CanEff.SetActive(true);
        }

        StringBuilder newstr = MyStrBuilder.Get();
        // Produces text such as 3/5, prefixed by the first colour tag when 3 is below the price of
        // 5 and by the second otherwise.
        newstr.Append((vInfo.ConsumNum > num ? "[F93F4C]" : "[34BA45]"));
        newstr.Append(num);
        newstr.Append("/");
        newstr.Append(vInfo.ConsumNum);
        string str = newstr.ToString();
        // The builder returns to the MyStrBuilder pool after ToString, so it must not be used
        // afterwards.
        MyStrBuilder.Recycle(newstr);
        m_Cost.text = str;
        m_ItemEchNum.text = CanGetNum.ToString();
        // Only the sold-out case sets a colour here; a positive count leaves the label's colour as
        // it was.
        if (CanGetNum <= 0)
        {
            m_ItemEchNum.color = Utils.GetColorByString("F93F4C");
        }
    }

    public void InitItem(FestivalShopItemInfo Info)
    {
        vInfo = Info;
        var commonItemTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(Info.ItemId);
        // On a missing table row, vInfo is already stored but the name, labels and icon keep their
        // previous content.
        if (commonItemTab == null)
            return;

        m_ItemName.text = commonItemTab.Name;
        OnEcharge();
        CItem trItem = new CItem();
        trItem.ItemId = vInfo.ItemId;
        trItem.BindFlag = true;
        m_ShowItem.ChangeItem(trItem, m_BitNum);
        m_ShowItem.SetBtnOnClickNoneBtnAndNoneGetPath();
    }
}
