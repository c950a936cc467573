/*
 * Drives a VIP panel that shows either a purchase view or, once the player qualifies, a two-sided
 * SVIP browser. SetPanelState decides which side to show, and it runs again whenever
 * Event_UpdateVipUIPanel fires. On the SVIP side, InitLeft builds one selectable SVIPLItem per
 * Tab_VIPPower row. Selecting a row sets vCurrentTab, and InitRight then redraws the progress bar,
 * the description list, the title art and two VIPGift blocks. Each VIPGift reads the player's
 * level and the mission flag and data values to decide whether its claim button is shown, greyed
 * out or replaced by a "got" marker, and it refreshes itself on gift-info events.
 */
using Games.Item;
using Games.Mission;
using Games.LogicObj;
using Games.GlobeDefine;
using Shark;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Must sit on an object whose attribute list holds at least 13 game objects and 3 labels in the
/// order InitAttr reads them.
/// </summary>
public class SVIPLogic : ComponentBase
{
    #region inspector
    /// <summary>
    /// These fields are filled by position from GetAttrList in InitAttr, not from the inspector, so
    /// reordering that list breaks them.
    /// </summary>
    private UIScrollView       m_LScroll;
    private UIGrid             m_LGrid;
    private GameObject         m_LItem;

    private UISlider           m_RTSlider;
    private UILabel            m_RTProcessLabel;
    private UILabel            m_RTLevelLabel;

    private UISprite           m_RCTitleImage;
    private UILabel            m_RCDescLabel;
    private GameObject         m_RCTitleEffect;

    private GameObject         m_RBExclusiveGift;
    private GameObject         m_RBDailyGift;

    private GameObject         m_BuyVIPPanel;
    private GameObject         m_SVIPPanel;

    private UIScrollView       m_CScroll;
    private UIGrid             m_CTable;
    private GameObject         m_CItem;
    #endregion

    #region local variables
    /// <summary>
    /// Name of the title animation now set on m_titleEffectAnimation. InitCenter compares against
    /// it to skip resetting the atlas when the same effect is shown again.
    /// </summary>
    private string                              m_titleEffectName              = "";
    private UISpriteAnimation                   m_titleEffectAnimation;
    private UISprite                            m_titleEffectSprite;

    /// <summary>
    /// Left-list item whose background is currently in the selected state; its background is
    /// cleared when another item is clicked.
    /// </summary>
    private SVIPLItem                           m_LSelectObj                   = null;
    /// <summary>
    /// Tab chosen on the left. InitCenter and InitBottom read it, while InitTop only checks it for
    /// null.
    /// </summary>
    private Tab_VIPPower                        vCurrentTab                    = null;
    /// <summary>
    /// Parent node handed to NGUITools.HideChildren/GetChild for the left list; itemRoot02 plays
    /// the same role for the description list.
    /// </summary>
    private GameObject                          itemRoot01                     = null;
    private GameObject                          itemRoot02                     = null;
    #endregion

    /// <summary>
    /// The item roots must exist before InitAttr, because InitAttr ends in SetPanelState, which can
    /// reach InitLeft and its use of itemRoot01.
    /// </summary>
    public override void Awake()
    {
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        if (itemRoot02 == null) itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        InitAttr();
        OnEnable();
    }

    /// <summary>
    /// Subscribes SetPanelState, so any VIP panel update event re-evaluates which panel is visible
    /// and rebuilds the left list.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateVipUIPanel, SetPanelState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateVipUIPanel, SetPanelState);
    }

    /// <summary>
    /// Unsubscribes through OnDisable, so the event manager does not keep calling into a destroyed
    /// component.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    private void InitAttr()
    {
        // Index positions below are a fixed contract with the prefab's attribute list: game
        // objects 0–12 and labels 0–2.
        var commonAttribute    = GetAttrList();
        m_LScroll              = commonAttribute.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_LGrid                = commonAttribute.m_lstGameObj[1].GetComponent<UIGrid>();
        m_LItem                = commonAttribute.m_lstGameObj[2];
        m_RTSlider             = commonAttribute.m_lstGameObj[3].GetComponent<UISlider>();
        m_RCTitleImage         = commonAttribute.m_lstGameObj[4].GetComponent<UISprite>();
        m_RCTitleEffect        = commonAttribute.m_lstGameObj[5];
        m_RBExclusiveGift      = commonAttribute.m_lstGameObj[6];
        m_RBDailyGift          = commonAttribute.m_lstGameObj[7];
        m_BuyVIPPanel          = commonAttribute.m_lstGameObj[8];
        m_SVIPPanel            = commonAttribute.m_lstGameObj[9];
        m_CScroll              = commonAttribute.m_lstGameObj[10].GetComponent<UIScrollView>();
        m_CTable               = commonAttribute.m_lstGameObj[11].GetComponent<UIGrid>();
        m_CItem                = commonAttribute.m_lstGameObj[12];
        // The title effect object carries both a sprite and a sprite animation; InitCenter swaps
        // its atlas and animation prefix.
        m_titleEffectSprite    = m_RCTitleEffect.GetComponent<UISprite>();
        m_titleEffectAnimation = m_RCTitleEffect.GetComponent<UISpriteAnimation>();

        m_RTProcessLabel       = commonAttribute.m_lstLabel[0];
        m_RTLevelLabel         = commonAttribute.m_lstLabel[1];
        m_RCDescLabel          = commonAttribute.m_lstLabel[2];
        // Runs the first panel decision as soon as references are bound.
        SetPanelState();
    }

    /// <summary>
    /// Shows exactly one of the two panels. With no purchase it attaches SVIPBuyVIPLogic to the buy
    /// panel; otherwise it rebuilds the left list, which in turn can draw the right side.
    /// </summary>
    private void SetPanelState()
    {
        m_BuyVIPPanel.gameObject.SetActive(!HasBuyVIP());
        m_SVIPPanel.gameObject.SetActive(HasBuyVIP());
        if (!HasBuyVIP())
        {
            this.CheckAndAddComp<SVIPBuyVIPLogic>(m_BuyVIPPanel);
        }
        else
        {
            InitLeft();
        }
    }

    #region init left
    /// <summary>
    /// Creates one left-list entry per Tab_VIPPower row, each named by its ID. The row whose object
    /// is the one GetCurrentTab returns (matched by reference) starts selected and triggers
    /// InitRight. If no row matches the player's VIP level, the right side is not drawn until the
    /// player clicks an entry.
    /// </summary>
    private void InitLeft()
    {
        // init info
        var tabList = DataInstance<Tab_VIPPower>.Instance.ListData;

        // Hides the previous children before reuse, so an entry left over from a longer earlier
        // list does not stay visible.
        NGUITools.HideChildren(m_LGrid, itemRoot01);
        for (int i = 0; i < tabList.Count; ++i)
        {
            var item = NGUITools.GetChild(m_LGrid.gameObject, itemRoot01, m_LItem);
            item.name = tabList[i].ID.ToString();
            var logic = this.CheckAndAddComp<SVIPLItem>(item);
            logic.SetName(tabList[i]);
            // The cast to object forces a reference comparison, so this holds only for the same
            // table row instance, not for an equal ID.
            if ((object)tabList[i] == GetCurrentTab())
            {
                m_LSelectObj = logic;
                m_LSelectObj.SetBgState(true);
                vCurrentTab = logic.vPowerTab;
                InitRight();
            }
            else
            {
                logic.SetBgState(false);
            }
            // add btn callback
            item.GetComponent<UIButton>().onClick.Add(new EventDelegate(() =>
            {
                // The click handler clears the old selection, marks this entry and redraws the
                // right side for its tab.
                if (m_LSelectObj != null)
                {
                    m_LSelectObj.SetBgState(false);
                }
                m_LSelectObj = logic;
                vCurrentTab = logic.vPowerTab;
                m_LSelectObj.SetBgState(true);
                InitRight();
                // log dot
                if (1 == logic.vPowerTab.ID)
                {
                    // Only tabs with ID 1, 2 and 4 log a dot; other tabs log nothing.
                    DotUtil.Inst.Dot(10206);
                }
                else if (2 == logic.vPowerTab.ID)
                {
                    DotUtil.Inst.Dot(10207);
                }
                else if (4 == logic.vPowerTab.ID)
                {
                    DotUtil.Inst.Dot(10208);
                }
            }));
        }
        // Reposition and ResetPosition run after all entries exist, so the grid layout and scroll
        // offset match the final count.
        m_LGrid.Reposition();
        m_LScroll.ResetPosition();
    }
    #endregion

    #region init right
    /// <summary>
    /// Redraws the right side in a fixed order: progress, description and title, then gift blocks.
    /// </summary>
    private void InitRight()
    {
        InitTop();
        InitCenter();
        InitBottom();
    }

    /// <summary>
    /// Fills the level label and progress bar from the player's own VIP level. It does not use the
    /// selected tab; the field is only checked for null.
    /// </summary>
    private void InitTop()
    {
        if(this.vCurrentTab == null)
            return;
        m_RTLevelLabel.text = GameManager.gameManager.PlayerDataPool.VipLvl.ToString();
        // This local shadows the field and holds the row for the player's level, whose Exp is the
        // threshold shown.
        var vCurrentTab = DataInstance<Tab_VIPPower>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.VipLvl);
        if (vCurrentTab == null)
            return;
        int expTemp = GameManager.gameManager.PlayerDataPool.VipExp;
        float valueTemp      = 0f;
        // When the experience is above the threshold, the bar is full and the label shows Exp/Exp.
        // For example, 1500 experience against 1000 shows "1000/1000".
        if (expTemp > vCurrentTab.Exp)
        {
            valueTemp        = 1f;
            m_RTProcessLabel.text = vCurrentTab.Exp + "/" + vCurrentTab.Exp;
        }
        else
        {
            // Otherwise the fraction is exp/threshold. For example, 250/1000 gives 0.25. With 0
            // experience and a threshold of 0, the division yields NaN, which is handled below.
            valueTemp        = (float)expTemp / vCurrentTab.Exp;
            m_RTProcessLabel.text = expTemp + "/" + vCurrentTab.Exp;
        }

        // Turns the 0/0 case into an empty bar, because the slider cannot take NaN.
        if(float.IsNaN(valueTemp))
            valueTemp = 0;
        m_RTSlider.value     = valueTemp;
    }

    /// <summary>
    /// Lists the selected tab's description strings and shows either the animated title effect or a
    /// static title icon. Both start hidden, so at most one is visible afterwards, and neither is
    /// shown when the title row is missing.
    /// </summary>
    private void InitCenter()
    {
        if(vCurrentTab == null)
            return;

        m_RCTitleEffect.gameObject.SetActive(false);
        m_RCTitleImage.gameObject.SetActive(false);

        // desc
        NGUITools.HideChildren(m_CTable, itemRoot02);
        // The string ID range is inclusive at both ends. For example, a start of 100 and an end of
        // 102 gives three rows for 100, 101 and 102; an end below the start gives none.
        for (int i = 0; i <= vCurrentTab.ActivateEndStrID - vCurrentTab.ActivateStartStrID; ++i)
        {
            var item = NGUITools.GetChild(m_CTable.gameObject, itemRoot02, m_CItem);
            item.name = (vCurrentTab.ActivateStartStrID + i).ToString();
            item.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(vCurrentTab.ActivateStartStrID + i);
        }
        m_CTable.Reposition();
        m_CScroll.ResetPosition();

        // bg
        var titleData = DataInstance<Tab_TitleBase>.Instance.GetDataById(vCurrentTab.TitleId);
        if (titleData != null)
        {
            if (!string.IsNullOrEmpty(titleData.EffectName))
            {
                m_RCTitleEffect.gameObject.SetActive(true);
                // The atlas and animation prefix are reset only when the effect name differs from
                // the cached one.
                if (m_titleEffectName != titleData.EffectName)
                {
                    UIManager.SetTitleAtlas(m_titleEffectSprite, titleData.AtlasId);
                    m_titleEffectAnimation.namePrefix = titleData.EffectName;
                    m_titleEffectName = titleData.EffectName;
                }
            }
            else
            {
                // A title with no effect name falls back to the static icon sprite.
                m_RCTitleImage.gameObject.SetActive(true);
                UIManager.SetSprite(m_RCTitleImage, titleData.Icon);
            }
        }
        
    }
    /// <summary>
    /// Reuses one VIPGift component per block and configures it for the selected tab.
    /// </summary>
    private void InitBottom()
    {
        if(vCurrentTab == null)
            return;
        
        // exclusive gift
        var newbieComponent = this.CheckAndAddComp<VIPGift>(m_RBExclusiveGift);
        // Type 1 is the exclusive gift, which reads Tab_VipEnjoyGift and has a price.
        newbieComponent.InitGiftItem(vCurrentTab, 1);
        
        // everyday gift
        var dailyComponent  = this.CheckAndAddComp<VIPGift>(m_RBDailyGift);
        // Type 2 is the daily gift, which reads Tab_VipDayGift and is governed by the claim record
        // in mission data.
        dailyComponent.InitGiftItem(vCurrentTab, 2);
    }
    #endregion

    #region help function

    /// <summary>
    /// Returns false when the VIP level is below 1, or when the level is exactly 1 and the pay flag
    /// is set. For example, level 1 with the flag gives false, level 1 without it gives true, and
    /// level 2 gives true either way.
    /// </summary>
    private bool HasBuyVIP()
    {
        bool has = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.Id_Consortia_PaySVIP);
        if (GameManager.gameManager.PlayerDataPool.VipLvl < 1 || (has && GameManager.gameManager.PlayerDataPool.VipLvl == 1))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns the Tab_VIPPower row whose ID equals the player's VIP level, or null if none
    /// matches.
    /// </summary>
    private Tab_VIPPower GetCurrentTab()
    {
        Tab_VIPPower vCurrentTab = null;
        var tabList              = DataInstance<Tab_VIPPower>.Instance.ListData;
        // Scanning backward means that the last such row in the list wins if IDs repeat.
        for (int i = tabList.Count-1; i >= 0; --i)
        {
            if(tabList[i].ID == GameManager.gameManager.PlayerDataPool.VipLvl)
            {
                vCurrentTab = tabList[i];
                break;
            }
        }

        return vCurrentTab;
    }
    #endregion

    /// <summary>
    /// One entry in the left list. It shows "SVIP" plus the tab ID in both selected and unselected
    /// styles, and it keeps its red point in step with daily gift events.
    /// </summary>
    private class SVIPLItem : ComponentBase
    {
        #region inspector
        private GameObject m_SelectObj;
        private GameObject m_UnSelectObj;

        private UILabel    m_SelectLabel;
        private UILabel    m_UnSelectLabel;
        private GameObject m_RedPoint;
        #endregion

        #region local variable
        /// <summary>
        /// Row this entry was built for. The parent's click handler reads it to set the selected
        /// tab.
        /// </summary>
        public Tab_VIPPower vPowerTab;
        /// <summary>
        /// Stays -1 until SetName runs, so SetRedpoint before then cannot match a level.
        /// </summary>
        public int Index = -1;
        #endregion

        /// <summary>
        /// Binds children and subscribes to daily gift updates.
        /// </summary>
        public override void Awake()
        {
            InitInspector();
            OnEnable();
        }

        public override void OnEnable()
        {
            CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateDailyGiftInfo, SetRedpoint);
        }

        public override void OnDisable()
        {
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateDailyGiftInfo, SetRedpoint);
        }

        public override void OnDestroy()
        {
            OnDisable();
        }

        private void InitInspector()
        {
            var commonAttribute = GetAttrList();
            m_SelectObj         = commonAttribute.m_lstGameObj[0];
            m_UnSelectObj       = commonAttribute.m_lstGameObj[1];
            m_SelectLabel       = commonAttribute.m_lstGameObj[2].GetComponent<UILabel>();
            m_UnSelectLabel     = commonAttribute.m_lstGameObj[3].GetComponent<UILabel>();

            m_RedPoint          = commonAttribute.m_lstGameObj[4];
        }

        /// <summary>
        /// Must run before the entry is used. It stores the tab and its ID, then computes the red
        /// point from them.
        /// </summary>
        public void SetName(Tab_VIPPower vTab)
        {
            m_SelectLabel.text   = "SVIP" + vTab.ID;
            m_UnSelectLabel.text = "SVIP" + vTab.ID;

            Index                = (int)vTab.ID;
            vPowerTab            = vTab;
            SetRedpoint();
        }

        /// <summary>
        /// Toggles the paired selected and unselected visuals so that exactly one is active.
        /// </summary>
        public void SetBgState(bool state)
        {
            m_SelectObj.SetActive(state);
            m_UnSelectObj.SetActive(!state);
        }

        /// <summary>
        /// Decodes the claim record as lastIndex = day × 100 + level. For example, 1203 gives
        /// lastday 12 and lastLevel 3.
        /// </summary>
        private void SetRedpoint()
        {
            // The day value comes from the weekly refresh check and is compared against the
            // recorded claim day.
            int day        = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.Watch_RefreshType_Week);
            int lastIndex  = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.Id_Consortia_ClaimSVIPGift);
            int lastday    = lastIndex / 100;
            int lastLevel  = lastIndex % 100;

            bool state = false;
            // Without a qualifying purchase, the red point stays off.
            if (HasBuyVIP())
            {
                // The dot is lit when this entry's level matches the recorded claim level and the
                // recorded day is earlier than the current one. With no record (lastIndex 0, so
                // lastday 0), it is lit only on the entry for the player's current level, and only
                // while day is above 0.
                state = (Index == lastLevel && lastday < day) ||
                        ((lastIndex == 0 && lastday < day) && (GetCurrentTab().ID) == Index);
            }
            m_RedPoint.gameObject.SetActive(state);
        }

        /// <summary>
        /// Same qualification test as the outer class's HasBuyVIP, evaluated independently here.
        /// </summary>
        private bool HasBuyVIP()
        {
            bool has = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.Id_Consortia_PaySVIP);
            if (GameManager.gameManager.PlayerDataPool.VipLvl < 1 || (has && GameManager.gameManager.PlayerDataPool.VipLvl == 1))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same lookup as the outer GetCurrentTab: the last row whose ID equals the VIP level, or
        /// null.
        /// </summary>
        private Tab_VIPPower GetCurrentTab()
        {
            Tab_VIPPower vCurrentTab = null;
            var tabList              = DataInstance<Tab_VIPPower>.Instance.ListData;
            for (int i = tabList.Count-1; i >= 0; --i)
            {
                if(tabList[i].ID == GameManager.gameManager.PlayerDataPool.VipLvl)
                {
                    vCurrentTab = tabList[i];
                    break;
                }
            }

            return vCurrentTab;
        }
    }

    /// <summary>
    /// One gift block, either exclusive (type 1) or daily (type 2). It lists the reward items,
    /// shows the price or value, and sets the claim button state. Clicking the button sends the
    /// matching claim request.
    /// </summary>
    private class VIPGift : ComponentBase
    {
        #region local variables
        /// <summary>
        /// Value from Utils.GetBitNumOfItemShowTypeList, passed to each item's ChangeItem.
        /// </summary>
        private int                   m_BitNum       = 0;
        /// <summary>
        /// Gift type set by InitGiftItem. The -1 default matches neither branch of UpdateBtnState's
        /// type-1 test and so falls into the daily branch.
        /// </summary>
        private int                   mType          = -1;
        private Tab_VIPPower          mVIPPowerTab   = null;
        private Tab_VipEnjoyGift      m_enjoyTab     = null;
        private Tab_VipDayGift        m_dailyTab     = null;
        /// <summary>
        /// Parent node for the reward item children.
        /// </summary>
        private GameObject            itemRoot01     = null;
        #endregion

        #region inspector
        private UIGrid        m_Grid;
        private GameObject    m_Item;

        private GameObject    m_LingQuObj;
        private GameObject    m_HasGot;

        private GameObject    m_OriPriceObj;
        private GameObject    m_RedPoint;
        private GameObject    m_NowPriceObj;
        private GameObject    m_NowValueObj;

        private UILabel       m_OriPriceLabel;
        private UILabel       m_NowPriceLabel;
        private UILabel       m_BuyLabel;
        private UILabel       m_NowValueLabel;
        private UILabel       m_LingQuLabel;
        private UIButton      m_LingQuBtn;
        #endregion

        public override void Awake()
        {
            // Computed once per component; every later InitGiftItem call uses it.
            m_BitNum = Utils.GetBitNumOfItemShowTypeList(19000);
            if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
            InitAttr();
            OnEnable();
        }

        /// <summary>
        /// Both gift events redraw the button, because either claim changes what this block should
        /// show.
        /// </summary>
        public override void OnEnable()
        {
            CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateDailyGiftInfo, UpdateBtnState);
            CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateEnjoyGiftInfo, UpdateBtnState);
        }

        public override void OnDisable()
        {
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateDailyGiftInfo, UpdateBtnState);
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateEnjoyGiftInfo, UpdateBtnState);
        }

        public override void OnDestroy()
        {
            OnDisable();
        }

        private void InitAttr()
        {
            var commonAttribute = GetAttrList();
            m_Grid              = commonAttribute.m_lstGameObj[0].GetComponent<UIGrid>();
            m_Item              = commonAttribute.m_lstGameObj[1];
            m_LingQuObj         = commonAttribute.m_lstGameObj[2];
            m_HasGot            = commonAttribute.m_lstGameObj[3];

            m_OriPriceObj       = commonAttribute.m_lstGameObj[4];
            m_RedPoint          = commonAttribute.m_lstGameObj[5];
            m_NowPriceObj       = commonAttribute.m_lstGameObj[6];
            m_NowValueObj       = commonAttribute.m_lstGameObj[7];

            m_OriPriceLabel     = commonAttribute.m_lstLabel[0];
            m_NowPriceLabel     = commonAttribute.m_lstLabel[1];
            m_BuyLabel          = commonAttribute.m_lstLabel[2];
            m_NowValueLabel     = commonAttribute.m_lstLabel[3];

            // The claim button sits on a child named "Sprite" under the claim object, and its text
            // on a grandchild named "Label".
            m_LingQuBtn      = m_LingQuObj.transform.Find("Sprite")?.GetComponent<UIButton>();
            m_LingQuLabel    = m_LingQuBtn.transform.Find("Label").GetComponent<UILabel>();

            m_LingQuBtn.onClick.Add(new EventDelegate(LingQuBtnOnClick));
        }

        /// <summary>
        /// Rebuilds the block for a tab. index 1 reads the enjoy table and shows the original and
        /// real price; any other value reads the day table and shows a single value. If the needed
        /// row is missing, it returns after hiding items, and the buttons are not refreshed.
        /// </summary>
        public void InitGiftItem(Tab_VIPPower vLPowerTab, int index)
        {
            if (vLPowerTab == null)
                return;
            mVIPPowerTab = vLPowerTab;
            mType        = index;
            List<int> itemIdList            = new List<int>();
            List<int> itemCountList         = new List<int>();
            // init left get list
            NGUITools.HideChildren(m_Grid, itemRoot01);

            m_NowValueObj.gameObject.SetActive(false);

            // The cached rows are replaced only when a row is found, so a missing row keeps the
            // previous tab's data.
            var leftData = DataInstance<Tab_VipDayGift>.Instance.GetDataById(vLPowerTab.ID);
            if (leftData != null)
                m_dailyTab = leftData;
            
            var rightData = DataInstance<Tab_VipEnjoyGift>.Instance.GetDataById(vLPowerTab.ID);
            if(rightData != null)
                m_enjoyTab = rightData;
            if (index == 1)
            {
                if (rightData == null)
                    return;
                m_OriPriceObj.gameObject.SetActive(true);
                m_NowPriceObj.gameObject.SetActive(true);
                itemIdList.AddRange(rightData.EnjoyGiftIDList);
                itemCountList.AddRange(rightData.EnjoyGiftNumList);

                m_OriPriceLabel.text = rightData.OriginalCost.ToString();
                m_NowPriceLabel.text = rightData.RealCost.ToString();
                m_LingQuLabel.text = StrDictionary.GetClientDictionaryString(1662495);
            }
            else
            {
                if (leftData == null)
                    return;
                m_NowValueObj.gameObject.SetActive(true);
                m_OriPriceObj.gameObject.SetActive(false);
                m_NowPriceObj.gameObject.SetActive(false);
                itemIdList.AddRange(leftData.DayGiftIDList);
                itemCountList.AddRange(leftData.DayGiftNumList);

                m_NowValueLabel.text = leftData.Cost.ToString();
                m_LingQuLabel.text = StrDictionary.GetClientDictionaryString(590022);
            }

            for (int i = 0; i < itemIdList.Count; ++i)
            {
                // An item ID of -1 marks an empty slot and is skipped; the count list is read at
                // the same index, so both lists must be aligned.
                if (itemIdList[i] == -1)
                {
                    continue;
                }

                var tempObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item);

                var uicitem = this.CheckAndAddComp<UIItemCtrl>(tempObj);
                var cItem = new CItem();
                cItem.ItemId = itemIdList[i];
                cItem.ItemCount = itemCountList[i];

                uicitem.ChangeItem(cItem, m_BitNum);
                uicitem.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
            m_Grid.Reposition();
            // The button state depends on mType and mVIPPowerTab, which are set above, so it runs
            // last.
            UpdateBtnState();
        }

        /// <summary>
        /// Starts with both the claim button and the "got" marker hidden, then shows whichever the
        /// current type and claim record call for.
        /// </summary>
        private void UpdateBtnState()
        {
            m_LingQuObj.gameObject.SetActive(false);
            m_HasGot.gameObject.SetActive(false);

            var objSprite = m_LingQuObj.GetComponent<UISprite>();
            if (mType == 1)
            {
                // IsLevel always returns true, so the exclusive button is always enabled and
                // white.
                m_LingQuBtn.isEnabled = IsLevel();
                objSprite.color = IsLevel() ? Color.white : Color.black;

                m_RedPoint.gameObject.SetActive(false);
                // The exclusive gift is one-time. While the table's mission flag is unset the
                // button shows; once set, the "got" marker shows instead.
                m_LingQuObj.gameObject.SetActive(!GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)m_enjoyTab.MFid));
                m_HasGot.gameObject.SetActive( GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)m_enjoyTab.MFid) && IsLevel());
            }
            else
            {
                // The claim record uses the same day × 100 + level encoding that SVIPLItem
                // decodes.
                int day        = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.Watch_RefreshType_Week);
                int lastIndex  = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.Id_Consortia_ClaimSVIPGift);
                int lastday    = lastIndex / 100;
                int lastLevel  = lastIndex % 100;

                // The daily branch starts disabled, and only the matching cases below re-enable
                // it.
                m_LingQuObj.gameObject.SetActive(false);
                m_HasGot.gameObject.SetActive(false);
                m_LingQuBtn.isEnabled = false;
                // With no claim recorded and a later day: the button shows on tabs at or above the
                // player's level, but only the player's own tab is enabled, white and marked with
                // a red point.
                if (lastIndex == 0 && lastday < day)
                {
                    m_LingQuObj.gameObject.SetActive(GetCurrentTab().ID <= mVIPPowerTab.ID);
                    m_RedPoint.gameObject.SetActive(GetCurrentTab().ID == mVIPPowerTab.ID);
                    m_LingQuBtn.isEnabled = GetCurrentTab().ID == mVIPPowerTab.ID;
                    objSprite.color = GetCurrentTab().ID == mVIPPowerTab.ID ? Color.white : Color.black;
                }
                else if(mVIPPowerTab.ID < lastLevel)
                {
                    // Tabs below the last claimed level show neither the button nor the "got"
                    // marker.
                    m_LingQuObj.gameObject.SetActive(false);
                }
                else if (mVIPPowerTab.ID > lastLevel)
                {
                    // Tabs above the last claimed level show a greyed button that stays disabled.
                    m_LingQuObj.gameObject.SetActive(true);
                    m_RedPoint.gameObject.SetActive(false);
                    objSprite.color = Color.black;
                }
                else if (mVIPPowerTab.ID == lastLevel && lastday < day)
                {
                    // The last claimed level on a later day can claim again, so the button is
                    // enabled and the red point lit.
                    m_LingQuObj.gameObject.SetActive(true);
                    m_RedPoint.gameObject.SetActive(true);
                    m_LingQuBtn.isEnabled = true;
                    objSprite.color = Color.white;
                }
                else
                {
                    // This covers the claimed level when the day has not advanced.
                    m_HasGot.gameObject.SetActive(true);
                }
            }
        }

        /// <summary>
        /// Exclusive gift: the player is charged currency type 1 at RealCost, and when short a tip
        /// is shown and the purchase screen opens. Daily gift: a request without fields is sent.
        /// </summary>
        private void LingQuBtnOnClick()
        {
            if (mType == 1)
            {
                if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(1) < m_enjoyTab.RealCost)
                {
                    MessageTipManager.ShowTips(9109);
                    Utils.GoToConPurchaseUI(1);
                }
                else
                {
                    // The request carries the tab's ID as the VIP level to claim.
                    CG_GetVipEnjoyGift getEnjoyGift = new CG_GetVipEnjoyGift();
                    getEnjoyGift.VipLvl = mVIPPowerTab.ID;
                    NetworkSystem.Instance.SendMessage(getEnjoyGift);
                }
            }
            else
            {
                var getDailyGift = new CG_GetVipDailyGift();
                NetworkSystem.Instance.SendMessage(getDailyGift);
            }
        }

        /// <summary>
        /// Always returns true, so every check that depends on it passes.
        /// </summary>
        private bool IsLevel()
        {
            return true;
        }

        /// <summary>
        /// Same lookup as the outer class: the last row whose ID equals the VIP level, or null.
        /// </summary>
        private Tab_VIPPower GetCurrentTab()
        {
            Tab_VIPPower vCurrentTab = null;
            var tabList              = DataInstance<Tab_VIPPower>.Instance.ListData;
            for (int i = tabList.Count-1; i >= 0; --i)
            {
                if(tabList[i].ID == GameManager.gameManager.PlayerDataPool.VipLvl)
                {
                    vCurrentTab = tabList[i];
                    break;
                }
            }

            return vCurrentTab;
        }
    }
}
