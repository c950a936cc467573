/*
 * Drives a TianFu screen with three category tabs on the left, a grid of TianFu slots in the
 * middle for the chosen category, a detail panel on the right, and a reset dialog. Awake binds
 * every widget by its fixed index in the attribute list, hooks up the click handlers, and then
 * restores the last selected tab and slot from a mission value. Selection state lives in CurType
 * and CurId: a tab click sets CurType and redraws the centre, and a slot click sets CurId and
 * redraws the right panel. The centre refresh renames each slot to its config ID so that slot
 * clicks can parse it back. Level-up and reset events redraw all three panels without moving the
 * scroll view.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;

/// <summary>
/// 培养UI
/// </summary>
public class TianFuUI : ComponentBase
{
    /// <summary>
    /// Point-count labels for types 1 to 3; index i shows the points for type i + 1.
    /// </summary>
    private UILabel[] TypePointLabel = new UILabel[3];

    /// <summary>
    /// Parent of the tab buttons; Start picks a tab by child index and ClearAllButton walks every
    /// child.
    /// </summary>
    private Transform LeftList;
    private UIScrollView ScrollView;

    /// <summary>
    /// One panel and one title per type; InitCenterPanel shows entry CurType - 1 and hides the
    /// rest.
    /// </summary>
    private GameObject[] SkillPanel = new GameObject[3];
    private GameObject[] TianFuTitle = new GameObject[3];
    /// <summary>
    /// Slot transforms for type 1, indexed by the config Position minus one; the array length caps
    /// which Positions can be shown.
    /// </summary>
    private Transform[] AttackSkillList = new Transform[13];
    /// <summary>
    /// Slot transforms for type 2; GetTransformArray picks this array when CurType is 2.
    /// </summary>
    private Transform[] DefenceSkillList = new Transform[13];
    /// <summary>
    /// Slot transforms used for any CurType other than 1 or 2.
    /// </summary>
    private Transform[] NormalSkillList = new Transform[16];

    // 描述
    private UILabel Desc;

    // Right
    private GrayUISprite Icon;
    /// <summary>
    /// Right-panel widgets; InitRightPanel fills them for CurId.
    /// </summary>
    private UILabel ShowName;
    private UILabel Level;
    /// <summary>
    /// Two labels, one per unlock condition; InitRightPanel indexes them by the position in
    /// UnLockTypeList.
    /// </summary>
    private UILabel[] UnLockLabel = new UILabel[2];
    private UILabel UnLockDesc;

    /// <summary>
    /// Shown when CurId is not owned; it then holds the description at maximum level.
    /// </summary>
    private GameObject MaxLevelPanel;
    private UILabel MaxDesc;

    /// <summary>
    /// Shown when CurId is owned; it holds the current-level and next-level descriptions.
    /// </summary>
    private GameObject CurLevelPanel;
    private UILabel CurDesc;
    private UILabel NextDesc;

    /// <summary>
    /// Shown instead of NextDesc once the owned level reaches MaxLevel.
    /// </summary>
    private GameObject MaxLevel;// 已经满级
    private UILabel Point;
    private UIButton LevelUpBtn;
    private UILabel LevelUpLabel;
    private GameObject RedPoint;

    // Reset
    private GameObject ResetPanel;
    /// <summary>
    /// Item widget in the reset dialog; ShowResetPanel fills it with the owned count of the reset
    /// item.
    /// </summary>
    private UIItemCtrl ResetItem;
    private UILabel ResetDesc;

    // Level Up
    private GameObject LevelUpEffectPrefab;
    /// <summary>
    /// Parent for the instantiated level-up effect; the effect is moved onto the upgraded slot each
    /// time.
    /// </summary>
    private Transform LevelUpEffectRoot;
    private GameObject LevelUpEffect;

    // 当前页面
    private int CurType = -1;
    // 当前选中天赋Id
    private int CurId = -1;

    /// <summary>
    /// Ordered widget list from the prefab; InitBind reads it by fixed indices, so reordering it
    /// changes every binding.
    /// </summary>
    private AttributeList m_attrlist;

    /// <summary>
    /// Display bit value passed to ResetItem.ChangeItem in ShowResetPanel.
    /// </summary>
    private int m_Bit;

    /// <summary>
    /// Read from the player data pool on each access, so it always reflects the latest server data
    /// without caching.
    /// </summary>
    private TianFuData TianFuData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.TianFuData;
        }
    }

    /// <summary>
    /// Can be null, and InitCenterPanel returns early in that case.
    /// </summary>
    private Games.LogicObj.Obj_MainPlayer vMainPlayer
    {
        get
        {
            return ObjManager.Instance.MainPlayer;
        }
    }

    /// <summary>
    /// Text colour for the selected tab's Name or Count label; m_TFLeftBtnUnSelectCol is applied to
    /// every tab first by ClearAllButton.
    /// </summary>
    private UnityEngine.Color32 m_TFLeftBtnSelectCol = new UnityEngine.Color32(255, 234, 197, 255);
    private UnityEngine.Color32 m_TFLeftBtnUnSelectCol = new UnityEngine.Color32(184, 215, 255, 255);

    /// <summary>
    /// The order matters here. InitBind must run first, because InitClickInfo and the Instantiate
    /// call both use fields it sets. Start and OnEnable are then called directly, so the screen is
    /// filled and the events are registered from Awake.
    /// </summary>
    public override void Awake()
    {
        InitBind();
        InitClickInfo();
        // One effect instance is created per screen and reused; OnTianFuLevelUp only moves it and
        // restarts it.
        LevelUpEffect = GameObject.Instantiate(LevelUpEffectPrefab, LevelUpEffectRoot);
        m_Bit = Utils.GetBitNumOfItemShowTypeList(10100);       // 参照统一的 min物品params bit
        // Start needs LevelUpEffect and the bindings, because OnTypeBtnClick turns the effect off.
        Start();
        OnEnable();
    }
    // itemslot数据赋值
    private void Start()
    {
        // Counts are filled before a tab is chosen, so they are correct even if no tab child
        // matches.
        UIManager.SetLabel(Desc, StrDictionary.GetClientDictionaryString(4100));

        InitLeftPanel();

        // The mission value packs type * 1000 + ID, the same layout OnLevelUpBtnClick sends. For
        // example, 2007 gives type 2 and ID 7.
        int nTopId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_TianFuTopId);
        int nTypeIndex = nTopId / 1000;
        // The type is turned into a zero-based tab index. 2007 / 1000 = 2 gives index 1, and a
        // value below 1000 gives 0, so the first tab is used.
        nTypeIndex = (nTypeIndex < 1) ? 0 : (nTypeIndex - 1);

        // The guard stops GetChild from going out of range when the stored type is larger than the
        // number of tabs.
        if (nTypeIndex < LeftList.childCount)
        {
            // This sets CurType and renames the slots to config IDs, which GetLastChildIndex and
            // GetLastTransform then rely on.
            OnTypeBtnClick(LeftList.GetChild(nTypeIndex).gameObject);

            int nLastChildIndex = GetLastChildIndex();
            if (nLastChildIndex == -1)
                return;

            //根据任务的最后进度的进行舞动
            int nOffectVal = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_TianFuTopId) % 1000 == 74 ?
                640 : 105 * nLastChildIndex + 10;
            // A low part of exactly 74 forces an offset of 640. Otherwise the offset is 105 per
            // child index plus 10; for example, child index 3 gives 325.
            UIManager.SetScrollViewOffset(ScrollView, nOffectVal, false);

            // Clamps the offset just set, so a large value cannot scroll past the content bounds.
            ScrollView.RestrictWithinBounds(true);      // 调整到正确的范围内

            // Selects the remembered slot, or falls back to the first slot of the tab when no slot
            // name matches.
            Transform trans = GetLastTransform();
            if (trans != null)
                OnSkillBtnClick(trans.gameObject);
        }
    }

    /// <summary>
    /// Must stay paired with OnDisable, or the handlers would be registered more than once or left
    /// pointing at a disabled screen.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_TianFuLevelUp, OnTianFuLevelUp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_TianFuReset, OnResetTianFu);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_TianFuLevelUp, OnTianFuLevelUp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_TianFuReset, OnResetTianFu);

        // Hides the effect so it does not replay when the screen is shown again.
        LevelUpEffect.SetActive(false);
    }

private void InitBind()
        {
            // Every index below assumes this list layout. Slots take indices 11 to 39 and 62 to
            // 74, and the other widgets take 0 to 10 and 40 to 61.
            m_attrlist = GetAttrList();

            TypePointLabel[0] = m_attrlist.m_lstGameObj[0].GetComponent<UILabel>();
            TypePointLabel[1] = m_attrlist.m_lstGameObj[1].GetComponent<UILabel>();
            TypePointLabel[2] = m_attrlist.m_lstGameObj[2].GetComponent<UILabel>();
            LeftList = m_attrlist.m_lstGameObj[3].transform;
            ScrollView = m_attrlist.m_lstGameObj[4].GetComponent<UIScrollView>();

            SkillPanel[0] = m_attrlist.m_lstGameObj[5];
            SkillPanel[1] = m_attrlist.m_lstGameObj[6];
            SkillPanel[2] = m_attrlist.m_lstGameObj[7];                 // 1-3

            TianFuTitle[0] = m_attrlist.m_lstGameObj[8];
            TianFuTitle[1] = m_attrlist.m_lstGameObj[9];
            TianFuTitle[2] = m_attrlist.m_lstGameObj[10];           // 8-10

            // The first nine Attack slots come from indices 11 to 19 and the first nine Defence
            // slots from 20 to 28.
            for (int i = 0; i < 9; i++)
            {

                AttackSkillList[i] = m_attrlist.m_lstGameObj[i + 11].transform;
                DefenceSkillList[i] = m_attrlist.m_lstGameObj[i + 20].transform;
            }
            // Slots 9 to 12 of each of these two arrays come from the later index block, 62 to 69.
            AttackSkillList[9] = m_attrlist.m_lstGameObj[62].transform;
            AttackSkillList[10] = m_attrlist.m_lstGameObj[63].transform;
            AttackSkillList[11] = m_attrlist.m_lstGameObj[64].transform;
            AttackSkillList[12] = m_attrlist.m_lstGameObj[65].transform;
            DefenceSkillList[9] = m_attrlist.m_lstGameObj[66].transform;
            DefenceSkillList[10] = m_attrlist.m_lstGameObj[67].transform;
            DefenceSkillList[11] = m_attrlist.m_lstGameObj[68].transform;
            DefenceSkillList[12] = m_attrlist.m_lstGameObj[69].transform;

            // The first eleven Normal slots come from indices 29 to 39, and the last five come
            // from 70 to 74.
            for (int i = 0; i < 11; i++)
            {
                NormalSkillList[i] = m_attrlist.m_lstGameObj[i + 29].transform;
            }
            NormalSkillList[11] = m_attrlist.m_lstGameObj[70].transform;
            NormalSkillList[12] = m_attrlist.m_lstGameObj[71].transform;
            NormalSkillList[13] = m_attrlist.m_lstGameObj[72].transform;
            NormalSkillList[14] = m_attrlist.m_lstGameObj[73].transform;
            NormalSkillList[15] = m_attrlist.m_lstGameObj[74].transform;

            Desc = m_attrlist.m_lstGameObj[40].GetComponent<UILabel>();

            Icon = m_attrlist.m_lstGameObj[41].GetComponent<GrayUISprite>();
            ShowName = m_attrlist.m_lstGameObj[42].GetComponent<UILabel>();
            Level = m_attrlist.m_lstGameObj[43].GetComponent<UILabel>();
            UnLockLabel[0] = m_attrlist.m_lstGameObj[44].GetComponent<UILabel>();
            UnLockLabel[1] = m_attrlist.m_lstGameObj[45].GetComponent<UILabel>();
            UnLockDesc = m_attrlist.m_lstGameObj[46].GetComponent<UILabel>();

            MaxLevelPanel = m_attrlist.m_lstGameObj[47];
            MaxDesc = m_attrlist.m_lstGameObj[48].GetComponent<UILabel>();

            CurLevelPanel = m_attrlist.m_lstGameObj[49];
            CurDesc = m_attrlist.m_lstGameObj[50].GetComponent<UILabel>();
            NextDesc = m_attrlist.m_lstGameObj[51].GetComponent<UILabel>();

            MaxLevel = m_attrlist.m_lstGameObj[52];
            Point = m_attrlist.m_lstGameObj[53].GetComponent<UILabel>();
            LevelUpBtn = m_attrlist.m_lstGameObj[54].GetComponent<UIButton>();

            LevelUpLabel = m_attrlist.m_lstGameObj[55].GetComponent<UILabel>();
            RedPoint = m_attrlist.m_lstGameObj[56];

            // 重置面板
            ResetPanel = m_attrlist.m_lstGameObj[57];
            // CheckAndAddComp returns the UIItemCtrl on that object, adding one when it is
            // missing.
            ResetItem = this.CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[58], true);
            ResetDesc = m_attrlist.m_lstGameObj[59].GetComponent<UILabel>();

            // 特效相关
            LevelUpEffectPrefab = m_attrlist.m_lstGameObj[60];
            // Instantiate in Awake uses the prefab and root set here.
            LevelUpEffectRoot = m_attrlist.m_lstGameObj[61].transform;
        }

        // 天赋 升级
        private void OnTianFuLevelUp(int nId)
        {
            // Refreshes counts, slots and details. Passing false keeps the scroll position so the
            // view does not jump.
            InitLeftPanel();
            InitCenterPanel(false);         // 界面会scroll updatepostion 会卡顿 所以这里手动不ResetPosition
            InitRightPanel();

            Transform[] container = GetTransformArray();
            // nId comes from the event; its Position picks the slot where the effect plays. For
            // example, Position 5 uses container index 4.
            Tab_TianFuBase sTemp = DataInstance<Tab_TianFuBase>.Instance.GetDataById(nId);
            if (sTemp != null)
            {
                int nPosIndex = sTemp.Position - 1;
                if (nPosIndex >= 0 && nPosIndex < container.Length)
                {
                    LevelUpEffect.transform.position = container[nPosIndex].position;
                    // Turning the effect off and on restarts it, even when it is still playing
                    // from an earlier upgrade.
                    LevelUpEffect.SetActive(false);                     // 以确保每次播放特效都会忽略cd
                    LevelUpEffect.SetActive(true);
                }
            }
        }

        // 重置
        private void OnResetTianFu()
        {
            // Shows a tip and redraws all panels, without moving the scroll view.
            MessageTipManager.ShowTips( 4110);
            InitLeftPanel();
            InitCenterPanel(false);             // 界面会scroll updatepostion 会卡顿 所以这里手动不ResetPosition
            InitRightPanel();
        }

        /// <summary>
        /// 切换页签
        /// </summary>
        /// <param name="go"></param>
        public void OnTypeBtnClick(GameObject go)
        {
            // Tab buttons must be named with their type number. A name that does not parse, or a
            // negative one, leaves the screen unchanged.
            int nType = -1;
            if (!int.TryParse(go.name, out nType))
                return;

            if (nType < 0)
                return;

            // Hides the effect so it does not stay over a slot of the previous tab.
            LevelUpEffect.SetActive(false);

            CurType = nType;
            // Resets every tab to its unselected look. The clicked tab then gets the selected look
            // and is disabled so it cannot be clicked again.
            ClearAllButton();
            UIButton btn = go.GetComponent<UIButton>();
            if (btn != null)
                btn.isEnabled = false;

            Transform tran = go.transform.Find("HeightLight");
            if (tran != null)
            {
                tran.gameObject.SetActive(true);
            }
            tran = go.transform.Find("Name");               // 除了有left1是有name的(选中节点) 其他应都是Count 这个订的还挺死。。
            if (tran != null)
            {
                UILabel tfLabel = tran.GetComponent<UILabel>();
                tfLabel.color = m_TFLeftBtnSelectCol;
            }
            tran = go.transform.Find("IconUnSelect");
            if (tran != null)
            {
                tran.gameObject.SetActive(false);
            }
            tran = go.transform.Find("Count");              // 除了有left1是有name的(选中节点) 其他应都是Count 这个订的还挺死。。
            if (tran != null)
            {
                UILabel tfLabel = tran.GetComponent<UILabel>();
                tfLabel.color = m_TFLeftBtnSelectCol;
            }
            tran = go.transform.Find("IconSelect");
            if (tran != null)
            {
                tran.gameObject.SetActive(true);
            }
            // Passing true resets the scroll view. This also renames the slots of the new type to
            // config IDs before the first slot is selected below.
            InitCenterPanel(true);

            Transform[] container = GetTransformArray();

            // Selecting slot 0 fills the right panel. If slot 0 has no config row for this type,
            // its name may not parse and nothing is selected.
            if (container != null)
                OnSkillBtnClick(container[0].gameObject);

            GameManager.gameManager.SoundManager.PlaySoundEffect(022021, 1);
        }

        /// <summary>
        /// 按钮监听
        /// </summary>
        public void InitClickInfo()
        {
            for (int i = 0; i < 3; i++)
            {
                UIEventListener.Get(LeftList.GetChild(i).gameObject).onClick = OnTypeBtnClick;
            }

            for (int i = 0; i < 13; i++)
            {
                UIEventListener.Get(AttackSkillList[i].gameObject).onClick = OnSkillBtnClick;
                UIEventListener.Get(DefenceSkillList[i].gameObject).onClick = OnSkillBtnClick;
            }
            for (int i = 0; i < 16; i++)
            {
                UIEventListener.Get(NormalSkillList[i].gameObject).onClick = OnSkillBtnClick;
            }
            UIEventListener.Get(LevelUpBtn.gameObject).onClick = OnLevelUpBtnClick;

            // 重置
            UIEventListener.Get(ResetPanel.transform.Find("UICommonTitle4/Close").gameObject).onClick = OnCloseResetPanelBtnClick;
            UIEventListener.Get(ResetPanel.transform.Find("OKBtn").gameObject).onClick = OnResetBtnClick;
            UIEventListener.Get(ResetPanel.transform.Find("CancleBtn").gameObject).onClick = OnCloseResetPanelBtnClick;
            UIEventListener.Get(transform.Find("LeftList/ResetBtn").gameObject).onClick = OnOpenResetPanelBtnClick;
        }

        /// <summary>
        /// Skill选中
        /// </summary>
        /// <param name="go"></param>
        public void OnSkillBtnClick(GameObject go)
        {
            // Slot names are config IDs written by InitCenterPanel, so a slot without a config row
            // can fail the parse and is ignored.
            int nId = -1;
            if (!int.TryParse(go.name, out nId))
                return;

            if (nId < 0)
                return;

            CurId = nId;

            // Clears every Select marker in the current grid, so only the clicked slot stays
            // marked.
            ClearAllSelectPanel();

            Transform tran = go.transform.Find("Select");
            if (tran != null)
            {
                tran.gameObject.SetActive(true);
            }

            InitRightPanel();
        }

        /// <summary>
        /// 升级按钮
        /// </summary>
        /// <param name="go"></param>
        public void OnLevelUpBtnClick(GameObject go)
        {
            // The sound plays before the check, so even a refused click makes a sound.
            GameManager.gameManager.SoundManager.PlaySoundEffect(022021, 1);

            // Passing true lets CanLevelUp report why the upgrade is refused. The request is only
            // sent when it returns true.
            if (!TianFuData.CanLevelUp(CurId, true))
                return;

            CG_LevelUpTianFu_Ask tianfuask = new CG_LevelUpTianFu_Ask();
            tianfuask.Id = CurId;
            // Packs the tab and TianFu as type * 1000 + ID. For example, type 2 and ID 7 give
            // 2007, the same layout that Start and GetLastChildIndex decode.
            tianfuask.LastTianFuAddPointPos = CurType * 1000 + CurId;
            NetworkSystem.Instance.SendMessage(tianfuask);
        }

        // 打开重置面板按钮
        public void OnOpenResetPanelBtnClick(GameObject go)
        {
            // ShowResetPanel may refuse to open, with a tip when no TianFu is owned.
            GameManager.gameManager.SoundManager.PlaySoundEffect(022021, 1);

            ShowResetPanel();
        }

        // 重置确认按钮
        public void OnResetBtnClick(GameObject go)
        {
            // The dialog closes before the item check, whichever path is taken below.
            ResetPanel.SetActive(false);
            GameManager.gameManager.SoundManager.PlaySoundEffect(022021, 1);

            // The reset item is used first. When none is owned, the reset is paid for with money
            // after a second confirmation.
            int nHasCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500026);

            if (nHasCount <= 0)     // 物品不足 使用元宝二次确认
            {
                // A negative cost from the shop helper means no price is available, so no
                // confirmation box is shown.
                int nCost = ShopHelper.GetItemMoneyCost(102500026, 1);
                if (nCost < 0)
                    return;

                Tab_CommonItem sItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(102500026);
                if (sItem == null)
                    return;

                string toolTip = StrDictionary.GetClientDictionaryString(4104, sItem.Name, nCost);
                // Only the OK callback is set. ResetBtnClick checks the balance again when the box
                // is confirmed.
                MessageBoxLogic.OpenOKCancelBox(toolTip, null, ResetBtnClick);
            }
            else
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(022021, 1);

                // When the item is owned, the request is sent with no extra confirmation.
                CG_ResetTianFu_Ask sEvent = new CG_ResetTianFu_Ask();
                NetworkSystem.Instance.SendMessage(sEvent);

                ResetPanel.SetActive(false);
            }
        }

        // 关闭重置面板按钮
        public void OnCloseResetPanelBtnClick(GameObject go)
        {
            // Closes the dialog and sends nothing; it is used by both the close and the cancel
            // buttons.
            GameManager.gameManager.SoundManager.PlaySoundEffect(022021, 1);
            ResetPanel.SetActive(false);
        }

        /// <summary>
        /// 刷新左侧
        /// </summary>
        private void InitLeftPanel()
        {
            // Fills each label as "(n)" from GetTypePoint, using types 1 to 3.
            for (int i = 0; i < TypePointLabel.Length; i++)
            {
                UIManager.SetLabel(TypePointLabel[i], string.Format("({0})", TianFuData.GetTypePoint((i + 1))));
            }
        }

        /// <summary>
        /// 刷新中间
        /// </summary>
        /// <param name="NeedResetPosition"> 是否重置scroll的位置 </param>
        private void InitCenterPanel(bool NeedResetPosition = false)
        {
            // Without a main player, MenPai cannot be read, so the grid is left unchanged.
            if (vMainPlayer == null)
                return;

            ClearAllCenterPanel();

            // CurType must already be 1 to 3 here, because it indexes SkillPanel and TianFuTitle
            // directly.
            SkillPanel[CurType - 1].SetActive(true);
            TianFuTitle[CurType - 1].SetActive(true);

            // Only a tab switch passes true. Refreshes after events keep the position, as the
            // comments at the callers note.
            if (NeedResetPosition)
                ScrollView.ResetPosition();

            Transform[] container = GetTransformArray();        // 不同type下 存起来的transform的数组
            if (container == null)
                return;
            Transform tempTransform = null;
            // MenPai filters out rows meant for other MenPai values.
            int nMenPai = vMainPlayer.MenPai;

            SMDTianFuUnit temp = null;
            var dataList = DataInstance<Tab_TianFuBase>.Instance.ListData;

            // Walks every config row. Only rows for this MenPai and CurType with a Position inside
            // the container reach a slot.
            for (int i = 0; i < dataList.Count; i++)
            {
                // A MenPai of 0 or less means the row is shown for every MenPai.
                if (dataList[i].MenPai > 0 && dataList[i].MenPai != nMenPai)                        // 门派性天赋过滤
                    continue;

                if (dataList[i].Type != CurType)                        // 当前天赋的type 不匹配
                    continue;

                // Positions are 1-based. Rows with a Position of 0, or one beyond the array
                // length, are skipped.
                int nPosIndex = dataList[i].Position - 1;           // 当前天赋索引
                if (nPosIndex < 0 || nPosIndex >= container.Length)
                    continue;

                Transform temp2 = container[nPosIndex];
                // The slot name becomes the config ID, which OnSkillBtnClick, GetLastTransform and
                // GetLastChildIndex parse back. Slots with no row keep their existing name.
                temp2.name = dataList[i].ID.ToString();                 // 不区分开放 all的名字赋值
                // A null unit means the TianFu is not owned. The icon is then greyed and the level
                // shows as 0.
                temp = TianFuData.GetTianFuUnit(dataList[i].ID);             // skill
                bool haveTianFu = temp != null;

                tempTransform = temp2.Find("Icon");                     // 天赋的图标选择
                if (tempTransform != null)
                {
                    var plusObj = tempTransform.GetComponent<GrayUISprite>(); // 图标置成灰色
                    if (plusObj != null)
                    {
                        UIManager.SetSprite(plusObj, dataList[i].Icon);
                        if (!haveTianFu)
                            plusObj.SetGray();
                        else
                            plusObj.ClearGray();
                    }
                }
                tempTransform = temp2.Find("Level");                // 等级

                if (tempTransform != null)
                {
                    // A null unit is shown as level 0 rather than being read. For example, an
                    // unowned row with MaxLevel 5 shows "0/5".
                    int nLevel = haveTianFu ? temp.Level : 0;   // 给nui做数据保护
                    UIManager.SetLabel(tempTransform.GetComponent<UILabel>(), nLevel + "/" + dataList[i].MaxLevel);
                }

                tempTransform = temp2.Find("Add");              // +号判断
                if (tempTransform != null)
                {
                    // The plus marker follows CanLevelUp with false, the same check that drives
                    // RedPoint on the right.
                    tempTransform.gameObject.SetActive(TianFuData.CanLevelUp(dataList[i].ID, false));
                }
            }
        }

        /// <summary>
        /// 刷新右边
        /// </summary>
        private void InitRightPanel()
        {
            // CurId must match a config row. With -1 or an unknown ID, the right panel keeps its
            // previous contents.
            Tab_TianFuBase info = DataInstance<Tab_TianFuBase>.Instance.GetDataById(CurId);
            if (info == null)
                return;

            // Ownership is decided by whether a unit exists, not by its level.
            SMDTianFuUnit tianfuinfo = TianFuData.GetTianFuUnit(CurId);
            bool NotHave = tianfuinfo == null;

            UIManager.SetSprite(Icon, info.Icon);

            if (NotHave)
                Icon.SetGray();
            else
                Icon.ClearGray();

            UIManager.SetLabel(ShowName, info.Name);
            // The first colour tag is used when the TianFu is not owned and the second when it is.
            // The text is level/max, with level 0 when not owned.
            UIManager.SetLabel(Level, ChatTool.SetTextColor( NotHave ? "[F93F4C]" : "[34BA45]" , (NotHave ? 0 : tianfuinfo.Level) + "/" + info.MaxLevel));

            // 解锁条件
            for (int i = 0; i < info.UnLockTypeList.Count; i++)
            {
                // Each entry i pairs with UnLockIdList[i] and UnLockValueList[i], and with
                // UnLockLabel[i], which has two entries.
                int nType = info.UnLockTypeList[i];
                UnLockLabel[i].gameObject.SetActive(nType > 0);        //没有解锁条件时就disable
                if (nType > 0)
                {
                    // Type 1 means a point requirement: UnLockIdList[i] is a type from 1 to 3 and
                    // UnLockValueList[i] is the points needed.
                    if (nType == 1)
                    {
                        int xinfaType = 0;
                        // Maps the type to a dictionary string. An ID outside 1 to 3 leaves
                        // xinfaType as 0.
                        if (info.UnLockIdList[i] == 1)
                            xinfaType = 4101;
                        else if (info.UnLockIdList[i] == 2)
                            xinfaType = 4102;
                        else if (info.UnLockIdList[i] == 3)
                            xinfaType = 4111;

                        // UnLockDesc is shared, so when two point conditions exist, the later
                        // one's text remains.
                        UIManager.SetLabel(UnLockDesc, StrDictionary.GetClientDictionaryString(xinfaType));    // 填充unlocklabel  根据解锁id是1-2-3 分别对应类型需要点数

                        // For example, holding 8 points against 10 needed shows "8/10" with the
                        // second colour tag. Reaching 10 switches to the first tag.
                        int nHavePoint = TianFuData.GetTypePoint(info.UnLockIdList[i]);
                        string s = ChatTool.SetTextColor(nHavePoint >= info.UnLockValueList[i] ? "[34BA45]" : "[F93F4C]", nHavePoint + "/" + info.UnLockValueList[i]);
                        UIManager.SetLabel(UnLockLabel[i], s);
                    }
                    else
                    {
                        // Any other type means a level requirement on another TianFu, whose ID is
                        // UnLockIdList[i]. If that row is missing, this entry's label is not
                        // updated.
                        var tianfuTemp = DataInstance<Tab_TianFuBase>.Instance.GetDataById(info.UnLockIdList[i]);
                        if (tianfuTemp == null)
                            continue;
                        // An unowned prerequisite counts as level 0. The label shows its name,
                        // then level/needed.
                        var tifuinfo = TianFuData.GetTianFuUnit(tianfuTemp.ID);
                        int nHaveLevel = (tifuinfo == null ? 0 : tifuinfo.Level);
                        string s = ChatTool.SetTextColor(nHaveLevel >= info.UnLockValueList[i] ? "[34BA45]" : "[F93F4C]", tianfuTemp.Name + " " + nHaveLevel + "/" + info.UnLockValueList[i]);
                        UIManager.SetLabel(UnLockLabel[i], s);
                    }
                }
            }

            // At the top level only when owned and Level >= MaxLevel. Checking NotHave first
            // avoids reading a null unit.
            bool UpToTopLevel = !NotHave && tianfuinfo.Level >= info.MaxLevel;

            // When not owned, MaxDesc shows the maximum-level text as a preview. When owned,
            // CurDesc shows the current level instead.
            MaxLevelPanel.SetActive(NotHave);
            CurLevelPanel.SetActive(!NotHave);
            // 描述
            List<float> tempList = new List<float>();
            // Only positive parameters are kept, so zero entries are dropped and the later values
            // move forward into the placeholders.
            for (int i = 0; i < info.DescParamList.Count; i++)
            {
                if (info.DescParamList[i] > 0.0f)
                    tempList.Add(info.DescParamList[i]);     // desc中 非0的变量组 configParam* 等级
            }

            if (NotHave)
            {
				string s = GetDescString(info.MaxLevel, info.StrDescId, tempList);
                UIManager.SetLabel(MaxDesc, ChatTool.SetTextColor(ColorManager.UITextColor[0], s));
            }
            else
            {
				string s = GetDescString(tianfuinfo.Level, info.StrDescId, tempList);
                UIManager.SetLabel(CurDesc, ChatTool.SetTextColor(ColorManager.UITextColor[0], s));
            }

            // NextDesc and the max marker swap. At the top level, the button is also disabled and
            // the label text changes.
            NextDesc.gameObject.SetActive(!UpToTopLevel);
            MaxLevel.SetActive(UpToTopLevel);

            if (!UpToTopLevel)
            {
                // The next level is the current level plus one, or 1 when not owned. For example,
                // owned at level 2 gives 3, so the parameters are multiplied by 3.
                int nLevel = (tianfuinfo != null ? tianfuinfo.Level : 0) + 1;
				string s = GetDescString(nLevel, info.StrDescId, tempList);
                UIManager.SetLabel(NextDesc, ChatTool.SetTextColor(ColorManager.UITextColor[0], s));
            }

            LevelUpBtn.isEnabled = !UpToTopLevel;

            // The red point uses the silent check, so no tip is shown while only browsing.
            RedPoint.SetActive(TianFuData.CanLevelUp(CurId, false));

            UIManager.SetLabel(LevelUpLabel, UpToTopLevel ? StrDictionary.GetClientDictionaryString(1672058) : StrDictionary.GetClientDictionaryString(1672059));      // 升级/培养

            // Refreshes the unused points, which change after a level-up or a reset.
            InitPoint();
        }

        /// <summary>
        /// Builds the description for a given level by scaling each kept parameter by that level
        /// and formatting it into the dictionary string nStrId.
        /// </summary>
        private string GetDescString(int nLevel, int nStrId, List<float> list)
        {
            // Param stays null for an empty or null list, so the string is fetched without format
            // arguments.
            string[] Param = null;
            if (list != null && list.Count > 0)
            {
                Param = new string[list.Count];
                for (int t = 0; t < list.Count; t++)
                {
                    // For example, parameters [1.5, 10] at level 3 become "4.5" and "30", using
                    // the default float formatting.
                    Param[t] = (list[t] * nLevel).ToString();
                }
            }
            string s = Param == null ? StrDictionary.GetClientDictionaryString(nStrId) : StrDictionary.GetClientDictionaryString(nStrId, Param);
            return s;
        }

        /// <summary>
        /// 剩余点刷新
        /// </summary>
        private void InitPoint()
        {
            // UnusePoint is read from TianFuData on each call.
            UIManager.SetLabel(Point, TianFuData.UnusePoint.ToString());
        }

        /// <summary>
        /// 全部关闭中间面板
        /// </summary>
        private void ClearAllCenterPanel()
        {
            // Hides every panel and title so that InitCenterPanel can show just the one for
            // CurType.
            for (int i = 0; i < SkillPanel.Length; i++)
            {
                SkillPanel[i].SetActive(false);
                TianFuTitle[i].SetActive(false);
            }
        }

        /// <summary>
        /// 全部关闭Select
        /// </summary>
        private void ClearAllSelectPanel()
        {
            // Only the current type's grid is cleared, so Select markers in other grids stay as
            // they were.
            Transform[] container = GetTransformArray();

            if (container == null)
                return;

            Transform tran = null;
            for (int i = 0; i < container.Length; i++)
            {
                tran = container[i].Find("Select");
                if (tran != null)
                {
                    tran.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Puts every tab child back to the unselected look. It re-enables the button, hides
        /// HeightLight and IconSelect, shows IconUnSelect, and recolours any Name or Count label.
        /// </summary>
        private void ClearAllButton()
        {
            Transform tran = null;
            UIButton btn = null;
            UILabel label = null;

            // Uses childCount rather than the fixed count of 3 in InitClickInfo, so every child
            // under LeftList is reset.
            for (int i = 0; i < LeftList.childCount; i++)
            {
                Transform obj = LeftList.GetChild(i);
                btn = obj.GetComponent<UIButton>();
                if (btn != null)
                    btn.isEnabled = true;

                tran = obj.Find("HeightLight");
                if (tran != null)
                {
                    tran.gameObject.SetActive(false);
                }

                tran = obj.Find("Name");            // 除了有left1是有name的(选中节点) 其他应都是Count 这个订的还挺死。。
                if (tran != null)
                {
                    label = tran.GetComponent<UILabel>();
                    if (label != null)
                        label.color = m_TFLeftBtnUnSelectCol;
                }

                tran = obj.Find("Count");            // 除了有left1是有name的(选中节点) 其他应都是Count 这个订的还挺死。。
                if (tran != null)
                {
                    label = tran.GetComponent<UILabel>();
                    if (label != null)
                        label.color = m_TFLeftBtnUnSelectCol;
                }

                tran = obj.Find("IconSelect");
                if (tran != null)
                {
                    tran.gameObject.SetActive(false);
                }

                tran = obj.Find("IconUnSelect");
                if (tran != null)
                {
                    tran.gameObject.SetActive(true);
                }
            }
        }

        /// <summary>
        /// Maps CurType to its slot array and returns one of the three fields.
        /// </summary>
        private Transform[] GetTransformArray()
        {
            Transform[] container = null;

            // Any value other than 1 or 2, including the initial -1, gives NormalSkillList.
            if (CurType == 1)
            {
                container = AttackSkillList;
            }
            else if (CurType == 2)
            {
                container = DefenceSkillList;
            }
            else
                container = NormalSkillList;

            return container;
        }

        /// <summary>
        /// The dialog opens only when the reset item has a config row and at least one TianFu is
        /// owned.
        /// </summary>
        private void ShowResetPanel()
        {
            var dataone = DataInstance<Tab_CommonItem>.Instance.GetDataById(102500026);
            if (dataone == null)
                return;

            // With an empty list a tip is shown and the dialog stays closed.
            if (TianFuData.TianFuList.Count <= 0)        // 无天赋
            {
                MessageTipManager.ShowTips(4109);
                return;
            }

            // The owned count is shown, with a need of 1, so the item widget can show whether the
            // item is enough.
            int nCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500026);
            ResetPanel.SetActive(true);

            // The control's existing item is reused when present; otherwise a new one is made.
            // CleanUp clears it either way before the fields are set.
            Games.Item.CItem item = ResetItem.Item;
            if (item == null)
            {
                item = new Games.Item.CItem();
            }
            item.CleanUp();
            item.ItemId = 102500026;
            item.ItemCount = nCount;
            ResetItem.SetNeedCount(1, false, false);
            // ChangeItem receives the item and m_Bit, which was computed once in Awake.
            ResetItem.ChangeItem(item, m_Bit);
            UIManager.SetLabel(ResetDesc, StrDictionary.GetClientDictionaryString(4103, dataone.Name));
            // Applied after ChangeItem; this sets the widget to its no-button click behaviour.
            ResetItem.SetBtnOnClickNoneBtn();
        }

        /// <summary>
        /// Finds the slot whose name equals the low three digits of the mission value. Slot names
        /// are config IDs, so this only works after InitCenterPanel has renamed them.
        /// </summary>
        private Transform GetLastTransform()
        {
            int id = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_TianFuTopId);
            // For example, 2007 % 1000 gives ID 7, which is matched against the slot names as
            // integers.
            id = id % 1000;

            int tempId = -1;

            Transform[] container = GetTransformArray();

            if (container != null)
            {
                // Names that do not parse are skipped, so slots never renamed to an ID cannot
                // match.
                for (int i = 0; i < container.Length; i++)
                {
                    if (!int.TryParse(container[i].name, out tempId))
                        continue;
                    if (tempId != -1 && tempId == id)
                        return container[i];
                }
                // Falls back to slot 0 when no slot matches, so Start still selects something.
                return container[0];
            }
            return null;
        }

        /// <summary>
        /// Same search as GetLastTransform, but it returns the slot's sibling index, which Start
        /// uses for the scroll offset.
        /// </summary>
        private int GetLastChildIndex()
        {
            int id = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_TianFuTopId);
            id = id % 1000;

            int tempId = -1;

            Transform[] container = GetTransformArray();

            if (container != null)
            {
                for (int i = 0; i < container.Length; i++)
                {
                    if (!int.TryParse(container[i].name, out tempId))
                        continue;
                    if (tempId != -1 && tempId == id)
                    {
                        // Returns the first sibling with the same name, which is this slot unless
                        // an earlier sibling shares its name.
                        return GetChildIndexByIntName(container[i]);
                    }
                }
                // No match gives 0; -1 is returned only when there is no container, and Start then
                // skips scrolling.
                return 0;
            }
            return -1;
        }

        // 默认前端有这个id的控件 输入该id控件
        private int GetChildIndexByIntName(Transform trans)
        {
            // The search runs among the slot's siblings, so the result is the position under its
            // parent, not in the array.
            Transform parent = trans.parent;
            for (int i = 0; i < parent.childCount; i++)
            {
                // Compares by name. Since trans is a child of parent, the loop finds at least
                // trans itself.
                if (parent.GetChild(i).name == trans.name)
                    return i;
            }
            // Returns 0 if no sibling matches.
            return 0;
        }

        /// <summary>
        /// Static callback from the confirmation box. It reads the price and balance again at
        /// confirm time and does not use the screen's fields.
        /// </summary>
        public static void ResetBtnClick()
        {
            int nCost = ShopHelper.GetItemMoneyCost(102500026, 1);
            int nHasMoney_YuanBao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
            // When the balance is below the cost, the recharge UI opens and no request is sent.
            if (nHasMoney_YuanBao < nCost)
            {
                UIManager.ShowUI(UIInfo.TipRecharge);
                return;
            }

            // The balance check passed, so the reset request is sent with no item in the bag.
            CG_ResetTianFu_Ask sEvent = new CG_ResetTianFu_Ask();
            NetworkSystem.Instance.SendMessage(sEvent);
        }
    }
