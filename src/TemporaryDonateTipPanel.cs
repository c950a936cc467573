/*
 * Shows the donation choice for a pending request. When Event_GuildTemporaryAttrItemsTip arrives
 * with a donation type, a target player id and a requester name, it lists the backpack items that
 * the Tab_GuildPresent row for that type accepts. The player then donates either one of those
 * items or vitality. mHaveItemToDonate is the shared mode flag (true for item, false for vitality)
 * read by the two choice icons, the validation checks and the outgoing message. The donate button
 * validates the current mode, then sends CG_TemporaryIncantationDonation.
 */
using Games.Item;
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;

//使用待捐献试用feature后的弹窗
public class TemporaryDonateTipPanel : ComponentBase
{
    public GameObject m_ChooseItemIcon;
    public GameObject m_ChooseVitalityIcon;
    public GameObject m_Grid;
    
    private int mDonateType;
    private List<int> CanDonateItemsList = new List<int>();
    private bool mHaveItemToDonate;
    /// <summary>
    /// -1 means no item slot is selected; SetChooseItemStateDefualt restores it.
    /// </summary>
    private int mClickedDonatedItemId = -1;
    /// <summary>
    /// The slot whose SelectIcon is lit, kept so the highlight can be switched off when another
    /// slot is picked or the selection is reset.
    /// </summary>
    private GameObject mLastClickedDonateItem;

    private long mToDonatePlayerGuid;
    private string mRequestPlayerName;
    #region Override
    public override void Awake()
    {
        // Registered here and removed in OnDestroy with the same handler, so the event stops
        // reaching this panel once it is destroyed.
        CEventManager.Instance.RegisterEvent<int, long, string>(EEventType.Event_GuildTemporaryAttrItemsTip, ShowCanDonateItems);
    }
    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<int, long, string>(EEventType.Event_GuildTemporaryAttrItemsTip, ShowCanDonateItems);
    }
    #endregion

    #region Initialize 
    private void ShowCanDonateItems(int Type, long toDonatePlayerId, string requestName)
    {
        //为界面赋值
        mDonateType = Type;
        mToDonatePlayerGuid = toDonatePlayerId;
        mRequestPlayerName = requestName;
        // The old selection is cleared before the list is rebuilt because the slot objects are
        // reused, and a stale highlight or item id would otherwise carry into the new list.
        SetChooseItemStateDefualt();

        GetCanDonateItemIdList(Type);
        // The mode starts on items when at least one qualifying item is in the backpack, and on
        // vitality otherwise.
        SetHaveItemToDonateStateDefualt();
        SetDonateChooseIcon();
        ShowDonateListItems();
    }

    private void GetCanDonateItemIdList(int Type)
    {
        Tab_GuildPresent gladPresentData = DataInstance<Tab_GuildPresent>.Instance.GetDataById(Type);
        if (gladPresentData == null)
        { 
            return;
        }
        else
        {
            //每次筛选前都进行重置
            if(CanDonateItemsList.Count != 0)
            {
                CanDonateItemsList.Clear();
            }

            int backPackCount = GameManager.gameManager.PlayerDataPool.BackPack.ItemList.Count;
            // The table list is walked from its end, so matches come out in reverse table order.
            // The inner break adds each item id once even when the backpack holds several stacks
            // of it. Example: table [A, B, C] with A and C in the backpack gives [C, A].
            for (int i = gladPresentData.ItemIDList.Count-1; i >= 0; i--)
            {
                int CommonItemId = gladPresentData.ItemIDList[i];
                for (int BackPackindex = 0; BackPackindex < backPackCount; BackPackindex++)
                {
                    if(CommonItemId == GameManager.gameManager.PlayerDataPool.BackPack.ItemList[BackPackindex].ItemId)
                    {
                        CanDonateItemsList.Add(CommonItemId);
                        break;
                    }
                }
            }
        }
    }
    private void SetHaveItemToDonateStateDefualt()
    {
        if(CanDonateItemsList.Count == 0)
        {
            mHaveItemToDonate = false;
        }
        else
        {
            mHaveItemToDonate = true;
        }
    }
    /// <summary>
    /// Switches to item mode only from vitality mode; the item list may still be empty, which
    /// CanDonateByItem reports when the donate button is pressed.
    /// </summary>
    public void OnClickChooseItemIcon()
    {
        if(mHaveItemToDonate)
        {

        }
        else
        {
            mHaveItemToDonate = true;
            SetDonateChooseIcon();
        }
    }
    /// <summary>
    /// Leaving item mode also drops the selected item, so a vitality donation is sent with item id
    /// -1.
    /// </summary>
    public void OnClickChooseVitalityIcon()
    {
        if(!mHaveItemToDonate)
        {

        }
        else
        {
            mHaveItemToDonate = false;
            SetChooseItemStateDefualt();
            SetDonateChooseIcon();
        }
    }
    private void SetChooseItemStateDefualt()
    {
        mClickedDonatedItemId = -1;
        if (mLastClickedDonateItem != null)
        {
            mLastClickedDonateItem.transform.Find("SelectIcon").gameObject.SetActive(false);
        }
        mLastClickedDonateItem = null;
    }
    private void SetDonateChooseIcon()
    {
        m_ChooseItemIcon.gameObject.SetActive(mHaveItemToDonate);
        m_ChooseVitalityIcon.gameObject.SetActive(!mHaveItemToDonate);
    }
    /// <summary>
    /// Expects at least 10 children under m_Grid, each with an Icon that holds Quality,
    /// ItemCountTxt, ItemId and SelectIcon children; at most 10 items are shown.
    /// </summary>
    private void ShowDonateListItems()
    {
        Transform ItemContainer = m_Grid.transform;
        for(int index = 0;index < 10;index++)
        {
            if(index < CanDonateItemsList.Count)//Item数量不足10个时,按照当前CanDonateItems的数量进行显示其他的进行隐藏
            {
                GameObject Item = ItemContainer.GetChild(index).transform.Find("Icon").gameObject;
                Item.gameObject.SetActive(true);
                Item.GetComponent<UISprite>().spriteName = GetDonateItemIconContent(CanDonateItemsList[index]);

                CItem BackpackItem = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(CanDonateItemsList[index]);
                if (BackpackItem == null)
                {
                    LogModule.ErrorLog("Can not Get This item in backPack");
                    // continue skips the quality, count, id and click handler updates for this
                    // slot.
                    continue;
                }
                Item.transform.Find("Quality").GetComponent<UISprite>().spriteName = GetItemQualityContent(BackpackItem.GetQuality());
                Item.transform.Find("ItemCountTxt").GetComponent<UILabel>().text = BackpackItem.ItemCount.ToString();
                // The item id is kept as label text so OnPressDonateItem can recover it with
                // int.Parse.
                Item.transform.Find("ItemId").GetComponent<UILabel>().text = CanDonateItemsList[index].ToString();
                UIEventListener.Get(Item).onClick = OnPressDonateItem;
            }
            else
            {
                ItemContainer.GetChild(index).transform.Find("Icon").gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// An icon from the sex-specific table wins over the common one: Sex 1 takes MenIcon and any
    /// other value WomenIcon. Without a common row the result is null.
    /// </summary>
    private string GetDonateItemIconContent(int itemId)
    {
        string iconName = null;
        Tab_CommonItem data = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId);
        if (data == null)
        {
            LogModule.ErrorLog("Can not Get CommonItem Table");
            return null;
        }
        Tab_CommonItemDataAboutSex dataById = DataInstance<Tab_CommonItemDataAboutSex>.Instance.GetDataById(itemId);
        if (dataById != null)
        {
            if (GameManager.Instance.PlayerDataPool.AttrData.Sex == 1)//男
            {
                iconName = dataById.MenIcon;
            }
            else
            {
                iconName = dataById.WomenIcon;
            }
        }
        else
        {
            iconName = data.Icon;
        }
        return iconName;
    }
    /// <summary>
    /// Only qualities 1 to 6 map to a sprite name, e.g. 3 gives "common_border_3"; anything else
    /// returns an empty string.
    /// </summary>
    public static string GetItemQualityContent(int nQuality)
    {
        string qualityStr = string.Empty;
        if (nQuality > 0 && nQuality < 7)
        {
            qualityStr = "common_border_" + nQuality;
        }
        return qualityStr;
    }
    #endregion

    #region UI Event
    private void OnClickDonateItem(GameObject go)
    {
        OnClickChooseItemIcon();

        if (mLastClickedDonateItem == go)
        {
            //重复查看同一条目则直接返回
            return;
        }
        else
        {
            if (mLastClickedDonateItem != null)
            {
                mLastClickedDonateItem.transform.Find("SelectIcon").gameObject.SetActive(false);
            }
            go.transform.Find("SelectIcon").gameObject.SetActive(true);
            mClickedDonatedItemId = int.Parse(go.transform.Find("ItemId").GetComponent<UILabel>().text);
            mLastClickedDonateItem = go;
        }
    }

    /// <summary>
    /// Picking a slot forces item mode first, then moves the highlight and reads the item id from
    /// the slot's ItemId label.
    /// </summary>
    private void OnPressDonateItem(GameObject go)
    {
        OnClickChooseItemIcon();
        if (mLastClickedDonateItem != null)
        {
            mLastClickedDonateItem.transform.Find("SelectIcon").gameObject.SetActive(false);
        }
        go.transform.Find("SelectIcon").gameObject.SetActive(true);
        mClickedDonatedItemId = int.Parse(go.transform.Find("ItemId").GetComponent<UILabel>().text);

        CItem itemObject = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(mClickedDonatedItemId);
        if (itemObject == null)
        {
            LogModule.ErrorLog("Can not Get Item Form backPack");
            return;
        }
  
        mLastClickedDonateItem = go;
    }

    public void OnClickDonateBtn()
    {
        if (!CanDonate()) return;
        SendDonateMsg();
    }
    #endregion

    #region 捐献条件判断
    /// <summary>
    /// Only one of the two checks has an effect, chosen by mHaveItemToDonate; each shows its own
    /// tip before returning false.
    /// </summary>
    private bool CanDonate()
    {
        bool result = true;
        if (!CanDonateByItem()) return false;
        if (!CanDonateByVitality()) return false;
        return result;
    }
    private bool CanDonateByItem()
    {
        if (mHaveItemToDonate)
        {
            if (CanDonateItemsList.Count == 0)
            {
                MessageTipManager.ShowTips(1663163);
                return false;
            }
            if (mClickedDonatedItemId == -1)
            {
                MessageTipManager.ShowTips(1663164);
                return false;
            }
        }
        return true;
    }
    private bool CanDonateByVitality()
    {
        if (!mHaveItemToDonate)
        {
            int NowPlayerVitality = GameManager.gameManager.PlayerDataPool.Money.GetMoney_Vitality();
            Tab_GuildPresent gladPresentData = DataInstance<Tab_GuildPresent>.Instance.GetDataById(mDonateType);
            if(gladPresentData == null)
            {
                LogModule.ErrorLog("Can not get guildPresent table");
                return false;
            }
            Tab_GodWordCharm godWordCharm = DataInstance<Tab_GodWordCharm>.Instance.GetDataById(gladPresentData.JobLimit);//复用jobLimit字段
            if (godWordCharm == null)
            {
                LogModule.ErrorLog("Can not get godWordCharm table");
                return false;
            }
            // Vitality must reach the CraftReq of the Tab_GodWordCharm row. For example, CraftReq
            // 50 with 40 vitality shows tip 1663165 and nothing is sent.
            if(NowPlayerVitality < godWordCharm.CraftReq)
            {
                MessageTipManager.ShowTips(1663165);
                return false;
            }
        }
        return true;
    }

    private void SendDonateMsg()
    {
        CG_TemporaryIncantationDonation req = new CG_TemporaryIncantationDonation();
        
        req.RequestPlayerId = mToDonatePlayerGuid;
        // DonateType is 2 for an item donation and 1 for vitality.
        req.DonateType = mHaveItemToDonate ? 2 : 1;
        req.RequestItemId = mClickedDonatedItemId;
        req.RequestPlayerName = mRequestPlayerName;

        NetworkSystem.Instance.SendMessage(req);
    }
    #endregion

    #region CloseWindow
    public void OnClickCloseBtn()
    {
        UIManager.CloseUI(UIInfo.TemporaryDonateTipPanel);
    }
    #endregion

}
