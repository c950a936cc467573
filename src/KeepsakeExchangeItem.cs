/*
 * Drives one entry of an exchange shop. InitItem binds the widgets, stores the entry, and fills in
 * the name, the reward icon and the cost icon. OnEcharge then picks which of the two buttons shows
 * and writes the owned/needed cost text. Clicking the active button runs EchargeBtn, which sends a
 * one-unit purchase request. Each entry's remaining count is its CanBuyNum minus a mission counter
 * found by offsetting from EMDI_KeepsakeExchange_1, and OnEcharge can be called again to refresh
 * the entry after that counter or the holdings change.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using Games.GlobeDefine;
using Games.Item;
using Games.FakeObject;

public class KeepsakeExchangeItem : ComponentBase
{

    public UILabel m_ItemName;
    public UILabel m_Cost;
    public UIItemCtrl m_CostItem;
    public UIItemCtrl m_ShowItem;
    /// <summary>
    /// Set by InitItem; EchargeBtn and OnEcharge read it directly, so InitItem must have run before
    /// either of them.
    /// </summary>
    public FestivalShopItemInfo vInfo = null;

    public GameObject CanBtn;
    public GameObject NoBtn;
    private GameObject m_effectRoot;

    public const int ShopMoneyId = 150000009;

    int m_BitNum = 0;

    /// <summary>
    /// Binds by fixed index. Objects 0–4 are the cost icon, reward icon, active button, disabled
    /// button and effect root; labels 0–1 are the name and cost. The effect is created only when
    /// the root has no children, so running this on every InitItem does not stack effects.
    /// Assigning onClick, rather than adding to it, likewise keeps a single handler.
    /// </summary>
    private void SetAttributeList()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(9003);
        AttributeList list = GetAttrList();
        List<GameObject> gameObjList = list.m_lstGameObj;
        m_CostItem = CheckAndAddComp<UIItemCtrl>(gameObjList[0]);
        m_ShowItem = CheckAndAddComp<UIItemCtrl>(gameObjList[1]);
        CanBtn = gameObjList[2];
        NoBtn = gameObjList[3];
        m_effectRoot = gameObjList[4];


        List<UILabel> lstLabel = list.m_lstLabel;

        m_ItemName = lstLabel[0];
        m_Cost = lstLabel[1];

        UIEventListener.Get(CanBtn).onClick = EchargeBtn;

        if (m_effectRoot.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_anniutishi_01_smaller", m_effectRoot, 0, "WS_UI_anniutishi_01_smaller");
        }

    }

    public void EchargeBtn(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // Example: CanBuyNum 5 with ItemIndex 3 reads the counter two ids after
        // EMDI_KeepsakeExchange_1; if that counter holds 2, three buys remain.
        int CanBuyNum = vInfo.CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)((int)EMissionDataId.EMDI_KeepsakeExchange_1 + vInfo.ItemIndex - 1));
        // A request goes out only when the remaining count is above zero, the cost (items or
        // money) is at hand and there is at least one free bag slot; each click buys one.
        if (CanBuyNum > 0)
        {
            // Item-priced entries check the item count; money-priced entries check the money of that type.
            long ItemCount = (vInfo.ConsumMoney < 0) ? (long)GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vInfo.ConsumItemId) : GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(vInfo.ConsumMoney);
            if (ItemCount < vInfo.ConsumNum)
            {
                // The tip names the cost item for item-priced entries and ShopMoneyId for
                // money-priced ones, whatever money type was checked.
                Tab_CommonItem Info = DataInstance<Tab_CommonItem>.Instance.GetDataById((vInfo.ConsumMoney < 0) ? vInfo.ConsumItemId : ShopMoneyId);
                MessageTipManager.ShowTips(2713, Info.Name);
            }
            else
            {

                if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() > 0)
                {
                    CG_TimeLimitActivity_Ask msg = new CG_TimeLimitActivity_Ask();
                    // Activity id 8 and the entry's ShopId pick the entry. Nothing local changes
                    // here, so the view updates only when OnEcharge runs again.
                    msg.TimeLimitActivityId = 8;
                    msg.SelectIndex = vInfo.ShopId;
                    msg.BuyNum = 1;
                    NetworkSystem.Instance.SendMessage(msg);
                }
                else
                {
                    MessageTipManager.ShowTips(13050);
                }
            }

        }

    }

    /// <summary>
    /// Both branches apply the same rule, reading items by id when ConsumMoney &lt; 0 and money by
    /// type otherwise. The remaining count is clamped to zero, and the usable button shows only if
    /// that count is above zero and the holdings cover ConsumNum. Example: 7 owned with ConsumNum
    /// 10 gives "7/10" under the shortage colour tag and shows the disabled button.
    /// </summary>
    public void OnEcharge()
    {
        if (vInfo.ConsumMoney < 0)
        {
            int Count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vInfo.ConsumItemId);
            int CanBuyNum = vInfo.CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)((int)EMissionDataId.EMDI_KeepsakeExchange_1 + vInfo.ItemIndex - 1));
            if (CanBuyNum < 0)
            {
                CanBuyNum = 0;
            }

            if (CanBuyNum <= 0 || vInfo.ConsumNum > Count)
            {
                CanBtn.SetActive(false);
                NoBtn.SetActive(true);
            }
            else
            {
                CanBtn.SetActive(true);
                NoBtn.SetActive(false);
            }
            if (vInfo.ConsumNum > Count)
            {
                m_Cost.text = "[F93F4C]" + Count.ToString() + '/' + vInfo.ConsumNum.ToString();
            }
            else
            {
                m_Cost.text = "[FBFFFF]" + Count.ToString() + '/' + vInfo.ConsumNum.ToString();
            }
        }
        else
        {
            long Count = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(vInfo.ConsumMoney);
            int CanBuyNum = vInfo.CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)((int)EMissionDataId.EMDI_KeepsakeExchange_1 + vInfo.ItemIndex - 1));
            if (CanBuyNum < 0)
            {
                CanBuyNum = 0;
            }

            if (CanBuyNum <= 0 || vInfo.ConsumNum > Count)
            {
                CanBtn.SetActive(false);
                NoBtn.SetActive(true);
            }
            else
            {
                CanBtn.SetActive(true);
                NoBtn.SetActive(false);
            }

            if (vInfo.ConsumNum > Count)
            {
                m_Cost.text = "[F93F4C]" + Count.ToString() + '/' + vInfo.ConsumNum.ToString();
            }
            else
            {
                m_Cost.text = "[FBFFFF]" + Count.ToString() + '/' + vInfo.ConsumNum.ToString();
            }
        }
    }
    /// <summary>
    /// SetAttributeList runs first on every call, so the widgets are bound before anything is
    /// written. If the item id is missing from the item table, the method returns with Info stored
    /// and the display unchanged. Money-priced entries show ShopMoneyId with no get-path; the
    /// others show the cost item with its get-path on.
    /// </summary>
    public void InitItem(FestivalShopItemInfo Info)
    {
        SetAttributeList();
        vInfo = Info;
        Tab_CommonItem itemInfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(Info.ItemId);
        if (itemInfo == null)
        {
            return;
        }
        m_ItemName.text = itemInfo.Name;
        OnEcharge();

        CItem ShowItem = new CItem();
        ShowItem.ItemId = vInfo.ItemId;
        m_ShowItem.ChangeItem(ShowItem, m_BitNum);
        m_ShowItem.SetBtnOnClickNoneBtnAndNoneGetPath();

        if (vInfo.ConsumMoney > 0)
        {
            CItem ConsumItem = new CItem();
            ConsumItem.ItemId = ShopMoneyId;
            m_CostItem.ChangeItem(ConsumItem, m_BitNum);
            m_CostItem.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        else
        {
            CItem ConsumItem = new CItem();
            ConsumItem.ItemShowGetPath = true;
            ConsumItem.ItemId = vInfo.ConsumItemId;
            m_CostItem.ChangeItem(ConsumItem, m_BitNum);
            m_CostItem.m_ShowGetPath = true;
            m_CostItem.SetBtnOnClickNoneBtn();
        }
    }


}
