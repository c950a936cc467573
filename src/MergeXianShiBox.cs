/*
 * Shows a time-limited box purchase in tiers for the table row that matches the player's level,
 * with one tab per tier that has a price. Opening the panel rebuilds the tabs and selects the
 * first priced tier. Selecting a tier redraws the price sprites, the reward icons, the countdown
 * and the buy or sold-out button. A purchase event, or the countdown reaching zero, refreshes only
 * the button state from the mission bit flag for the selected tier. The buy click checks bag
 * space, currency, a mission flag and the tier before calling the purchase handler.
 */
using Games.Item;
using Shark;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

public class MergeXianShiBox : ComponentBase
{
    /// <summary>
    /// Display bit mask passed to each reward icon's ChangeItem.
    /// </summary>
    private int m_BitNum = 0;
    private UILabel m_MoneyLabel2;
    private UISprite m_MoneyLabel1;
    private UISprite m_SprItemWorth;
    private GameObject m_ItemCtrl;
    private UIGrid m_ItemGrid;
    private UIScrollView m_TagScrollView;
    private UIGrid m_TagGird;
    private GameObject m_TagObj;
    private UILabel m_TimeLabel;
    private GameObject m_CanOpen;
    private GameObject m_NoOpen;
    /// <summary>
    /// Seconds component of the last countdown drawn, used so the label is rebuilt once per second
    /// instead of on every call.
    /// </summary>
    int m_lastSecond = -1;
    /// <summary>
    /// Number of reward icons shown for the selected tier, used as the free bag slots a purchase
    /// needs.
    /// </summary>
    int AwItemCount = 0;

    /// <summary>
    /// Parent nodes that NGUITools.HideChildren and GetChild use for the tab list (01) and the
    /// reward grid (02).
    /// </summary>
    private GameObject itemRoot01;
    private GameObject itemRoot02;
    /// <summary>
    /// Index of the selected tier in the row's lists, -1 when no tier has a price.
    /// </summary>
    int nIndex;
    Tab_SYHXianShiBox vTab = null;

    #region init 

    /// <summary>
    /// The AttributeList slots must match these fixed indexes: sprites 0 to 1, objects 0 to 6,
    /// labels 0 to 1.
    /// </summary>
    private void InitAttr()
    {
        AttributeList attr = gameObject.GetComponent<AttributeList>();
        //部分折扣图标
        m_MoneyLabel1 = attr.m_lstSprite[0];
        m_SprItemWorth = attr.m_lstSprite[1];
        //跑马灯控件
        m_ItemCtrl = attr.m_lstGameObj[0];
        m_ItemGrid = attr.m_lstGameObj[1].GetComponent<UIGrid>();
        m_TagScrollView = attr.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_TagGird = attr.m_lstGameObj[3].GetComponent<UIGrid>();
        //Tag
        m_TagObj = attr.m_lstGameObj[4];
        m_CanOpen = attr.m_lstGameObj[5];
        m_NoOpen = attr.m_lstGameObj[6];
        m_MoneyLabel2 = attr.m_lstLabel[0];
        m_TimeLabel = attr.m_lstLabel[1];

        m_CanOpen.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickBuy));
    }

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(9001);
        // 属性
        InitAttr();
        // The roots are created only once per component, so HideChildren and GetChild keep using
        // the same nodes.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }
        // The purchase event is registered here in Awake and removed in OnDestroy, not on enable
        // or disable.
        HandlerOnEnable();
        OnEnable();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_MergeXianShiBoxBuy, UpdateLimitNum);
    }

    public override void OnEnable()
    {
        UpdateTagList();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MergeXianShiBoxBuy, UpdateLimitNum);
    }

    #endregion init

    public override void Update()
    {
        UpdateLabTIme();
    }

    /// <summary>
    /// Shows the largest nonzero unit first and every smaller unit after it, for example 1 day 2
    /// hours gives days, hours, minutes and seconds. After the end time every component is zero or
    /// negative, so the ended text is shown.
    /// </summary>
    private void UpdateLabTIme()
    {
        ServerConfig vCfg = GameManager.gameManager.ServerCfg;
        TimeSpan time = vCfg.MergeXianShiQiangGouEndTime - ServerTimeHelper.GetCurDateTime();
        if (m_lastSecond == time.Seconds)
        {
            return;
        }

        StringBuilder sb = MyStrBuilder.Get();

        if (time.Days > 0)
        {
            sb.Append(time.Days);
            sb.Append(Utils.Day);
            sb.Append(time.Hours);
            sb.Append(Utils.Hour);
            sb.Append(time.Minutes);
            sb.Append(Utils.Minute);
            sb.Append(time.Seconds);
            sb.Append(Utils.Second);
        }
        else if (time.Hours > 0)
        {
            sb.Append(time.Hours);
            sb.Append(Utils.Hour);
            sb.Append(time.Minutes);
            sb.Append(Utils.Minute);
            sb.Append(time.Seconds);
            sb.Append(Utils.Second);
        }
        else if (time.Minutes > 0)
        {
            sb.Append(time.Minutes);
            sb.Append(Utils.Minute);
            sb.Append(time.Seconds);
            sb.Append(Utils.Second);
        }
        else if (time.Seconds > 0)
        {
            sb.Append(time.Seconds);
            sb.Append(Utils.Second);
        }
        else
        {
            //活动已结束
            sb.Append(StrDictionary.GetClientDictionaryString(1671001));
            // Refreshes the button state when the countdown finishes.
            UpdateLimitNum();
        }

        string value = sb.ToString();
        MyStrBuilder.Recycle(sb);
        m_TimeLabel.text = value;
        m_lastSecond = time.Seconds;
    }

    private void UpdateLimitNum()
    {
        int mergeXianShiBoxFlags = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MDID_XianShiBoxFlags);
        // A set bit at the selected tier's index marks that tier as bought, so the sold-out widget
        // replaces the buy button.
        if (BitOperator.GetBitFlag(mergeXianShiBoxFlags, nIndex))
        {
            m_CanOpen.gameObject.SetActive(false);
            m_NoOpen.gameObject.SetActive(true);
            return;
        }
        m_CanOpen.gameObject.SetActive(true);
        m_NoOpen.gameObject.SetActive(false);
    }

    /// <summary>
    /// Only tiers with a cost of 0 or more get a tab, and the first of them becomes the selection.
    /// Each tab's name holds its tier index so OnClickTag can read it back, and its label text id
    /// is offset by that index.
    /// </summary>
    private void UpdateTagList()
    {
        nIndex = -1;
        NGUITools.HideChildren(m_TagGird, itemRoot01);

        vTab = GetTab_SYHXianShiBoxInfo();
        if (vTab == null)
        {
            return;
        }

        for (int i = 0; i < vTab.ItemCostNumList.Count; i++)
        {
            if (vTab.ItemCostNumList[i] < 0)
            {
                continue;
            }

            if (nIndex == -1)
            {
                nIndex = i;
            }

            GameObject vObj = NGUITools.GetChild(m_TagGird.gameObject, itemRoot01, m_TagObj);
            vObj.transform.Find("Active/Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(170501 + i);
            vObj.transform.Find("UnActive/Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(170501 + i);
            vObj.name = i.ToString();
            UIEventListener.Get(vObj.transform.Find("UnActive").gameObject).onClick = OnClickTag;
            vObj.SetActive(true);
        }

        m_TagGird.Reposition();
        // With no priced tier the count is cleared and no panel is drawn, so a buy click stops at
        // the bag-space check.
        if (nIndex == -1)
        {
            AwItemCount = 0;
            return;
        }
        SwitchTag();
    }

    /// <summary>
    /// Scans from the end and returns the last row in list order whose LevelLimit does not exceed
    /// the player's level, or null if none qualifies.
    /// </summary>
    private Tab_SYHXianShiBox GetTab_SYHXianShiBoxInfo()
    {
        int nPlayerLv = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MDID_Lv);
        // 限时购
        List<Tab_SYHXianShiBox> TabList = DataInstance<Tab_SYHXianShiBox>.Instance.ListData;
        for (int i = TabList.Count - 1; i >= 0; --i)
        {
            Tab_SYHXianShiBox table = TabList[i];
            if (table != null && table.LevelLimit <= nPlayerLv)
            {
                return table;
            }
        }
        return null;
    }

    /// <summary>
    /// vItemNum is read at the same indexes as vItemId. An id of -1 marks an empty slot that gets
    /// no icon and no bag slot.
    /// </summary>
    private void UpdateItem(List<int> vItemId, List<int> vItemNum)
    {
        NGUITools.HideChildren(m_ItemGrid, itemRoot02);
        for (int i = 0; i < vItemId.Count; i++)
        {
            if (vItemId[i] == -1)
            {
                continue;
            }

            CItem item = new CItem();
            item.ItemId = vItemId[i];
            item.ItemCount = vItemNum[i];

            GameObject vItemObj = NGUITools.GetChild(m_ItemGrid.gameObject, itemRoot02, m_ItemCtrl);
            var comp = CheckAndAddComp<UIItemCtrl>(vItemObj);
            comp.ChangeItem(item, m_BitNum);
            comp.SetBtnOnClickNoneBtnAndNoneGetPath();
            vItemObj.SetActive(true);
            AwItemCount += 1;
        }
        m_ItemGrid.Reposition();
    }

    private void UpdatePanel()
    {
        // The count is reset before UpdateItem adds one per icon. A tier whose award index is -1,
        // or whose award row is missing, leaves it at 0.
        AwItemCount = 0;
        if (vTab == null)
        {
            return;
        }
        StringBuilder sb1 = MyStrBuilder.Get();
        // Sprite names are built from the prefix plus the tier's cost, for example a cost of 68
        // gives merge_xianshibox_68. The art needs a sprite for each cost value.
        sb1.Append("merge_xianshibox_");
        sb1.Append(vTab.ItemCostNumList[nIndex]);
        var value1 = sb1.ToString();

        MyStrBuilder.Recycle(sb1);
        m_MoneyLabel1.spriteName = value1;

        sb1 = MyStrBuilder.Get();
        sb1.Append("merge_xianshiboxworth_");
        sb1.Append(vTab.ItemCostNumList[nIndex]);
        value1 = sb1.ToString();

        MyStrBuilder.Recycle(sb1);
        m_SprItemWorth.spriteName = value1;

        m_MoneyLabel2.text = vTab.ItemCostNumList[nIndex].ToString();

        int Index = vTab.AwardIdexList[nIndex];
        if (Index != -1)
        {
            Tab_SYHBonusByStage vTabData = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(Index);
            if (vTabData != null)
                UpdateItem(vTabData.ItemIDList, vTabData.ItemNumList);
        }

        UpdateLimitNum();
        UpdateLabTIme();
    }

    private void SwitchTag()
    {
        Transform vTrans = m_TagGird.transform;
        for (int i = 0; i < vTrans.childCount; i++)
        {
            // This vTab is a child tab transform, not the table row field.
            Transform vTab = vTrans.GetChild(i);
            // Matches by the tier index stored in the tag's name.
            if (vTab.name == nIndex.ToString())
            {
                vTab.Find("Active").gameObject.SetActive(true);
                vTab.Find("UnActive").gameObject.SetActive(false);
            }
            else
            {
                vTab.Find("Active").gameObject.SetActive(false);
                vTab.Find("UnActive").gameObject.SetActive(true);
            }
        }
        UpdatePanel();
    }

    private void SwitchTagSound()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        SwitchTag();
    }

    private void OnClickTag(GameObject vObj)
    {
        // The tier index is read from the clicked child's parent, whose name UpdateTagList set.
        nIndex = int.Parse(vObj.transform.parent.name);
        SwitchTagSound();
    }

    private void OnClickBuy()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);

        // Order matters here. Bag space is checked first, then the currency balance against the
        // tier's cost, then the mission flag that opens the too-fast window. Only after these does
        // the tier check run.
        if (AwItemCount == 0 || GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() < AwItemCount)
        {
            // 背包格子不足，请清理背包再购买
            MessageTipManager.ShowTips(11636);
            return;
        }

        if (vTab != null && GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < vTab.ItemCostNumList[nIndex])
        {
            UIManager.ShowUI(UIInfo.YuanBaoJump);
            return;
        }

        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((int)EMissionFlagId.MFID_TIMELIMITSHOCKCLOSE))
        {
            UIManager.ShowUI(UIInfo.BuySomeThingTooFast);
            return;
        }

        if(nIndex == -1)
            return;
        CG_BuyMergeGiftBox_RetHandler.Execute(nIndex);
    }
}
