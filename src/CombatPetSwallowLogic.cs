/*
 * Drives the pet devour screen. Eligible pets are filtered and sorted into a pooled grid. The
 * player picks a main pet for the left slot and a pet to consume for the right slot, and the
 * panels show each pet's model, non-fixed talents and star progress, plus the star predicted from
 * their combined experience. List items are named with their pet guid, and m_LeftObj, m_RightObj
 * and CurId carry the selection between the click handler, the panel updates and the devour
 * request. Awake binds widgets before OnEnable registers the refresh and success events and builds
 * the list; confirming plays an effect, sends a CG_WarPetDevourAsk one second later, and the
 * success event fills a result panel.
 */
using Shark;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CombatPetSwallowLogic : ComponentBase
{
    /// <summary>
    /// Filter values are compared directly with Tab_WarPetBase.Quality in SetHideAllState, so each
    /// member's numeric value (ALL 0, GREEN 1, up to GOLDEN 6) must equal the quality number it
    /// filters for. ALL (0) is the show-everything case.
    /// </summary>
    private enum SelecWarPetType
    {
        ALL,
        GREEN,
        BLUE,
        PURPLE,
        ORANGE,
        RED,
        GOLDEN,
    }

    // UI控件基础组件
    UIGrid m_WarPetUnitList = null;
    UIGrid m_SkillGrid = null;
    UIGrid m_SkillGrid_Right = null;
    Transform m_WarPetUnitListTr = null;
    Transform m_SkillGridTr = null;
    Transform m_SkillGrid_RightTr = null;
    UIScrollView m_ScrollView = null;
    GameObject m_WarPetUnitPrefab = null;
    GameObject m_RightTweenRoot = null;
    GameObject m_LeftTweenRoot = null;
    GameObject m_TianFuPrefab = null;
    UILabel m_PopListLabel = null;
    UISprite m_PopListSign = null;
    UIPanel m_PopListPanel = null;


    /// <summary>
    /// Guid of the most recently clicked list item, written by OnCenterSelect before
    /// OnWarPetBtnClick decides which slot the item goes into. UpdateLeftPanel and UpdateRightPanel
    /// read it to choose which pet to draw, and SetSelectItemState uses it to pick the highlighted
    /// item.
    /// </summary>
    int CurId = -1;
    /// <summary>
    /// Holds the same guid as CurId and serves as the fallback selection for OnPanelOnEnable when
    /// the cached UI info does not carry an entry type of 1.
    /// </summary>
    int CurSelectId = -1;
    int DecAdd = 0;
    /// <summary>
    /// Number of list items for which ResetUnit returned true on the last Init. A change in this
    /// count, or a full init, resets the scroll view position.
    /// </summary>
    int UnlockCount = 0;
    /// <summary>
    /// The active states of this icon and m_SaveRightIcon are the retain choice sent with the
    /// devour request. The two save buttons keep at most one of them active.
    /// </summary>
    GameObject m_SaveLeftIcon = null;                    // 单选框
    GameObject m_SaveRightIcon = null;                   // 单选框
    /// <summary>
    /// List item GameObjects whose names hold pet guids. The left one is the main pet, sent as
    /// DevourLaunch; the right one is the consumed pet, sent as DevourPassive and removed from
    /// local data in DelayScendMessage. Init resets both to null.
    /// </summary>
    GameObject m_LeftObj = null;                         // 左边Item（OBJ）
    GameObject m_RightObj = null;                        // 右边Item（OBJ）
    GameObject m_LeftTips = null;                        //未选择左边TIP
    GameObject m_RightTips = null;                       //未选择右边TIP
    GameObject m_SelectTips = null;                      //提示UI

    UIModel m_LeftObjModel = null;                         // 左边Item（OBJ）
    UIModel m_RightObjModel = null;                        // 右边Item（OBJ）
    UILabel m_CurStarLabel = null;
    UILabel m_NextStarLabel = null;

    //成功面板
    GameObject m_SwallowSuccessPanel = null;                 //吞噬成功面板
    UILabel m_SuccessName1 = null;
    UILabel m_SuccessName2 = null;
    UILabel m_SuccessStar1 = null;
    UILabel m_SuccessStar2 = null;
    UILabel m_SuccessStarValue1 = null;
    UILabel m_SuccessStarValue2 = null;
    GameObject m_LeftSwallowUnit1 = null;
    GameObject m_RightSwallowUnit2 = null;

    
    GameObject m_SuccessEffect = null;                      //成功特效
    GameObject m_SuccessEffectMask = null;                  //特效遮罩

    GameObject m_NameObj = null;                            //name
    GameObject m_ArrowObj = null;                          //动画
    /// <summary>
    /// Table id of the consumed pet, captured in DelayScendMessage before RemoveWarPetData runs on
    /// its guid.
    /// </summary>
    int LastRightTabId = 0;
    /// <summary>
    /// Shared filtered and sorted list refilled by SortingWarPetItem. After Init, grid child i
    /// shows entry i, and SetHideAllState relies on this when it compares child indexes with the
    /// list's count.
    /// </summary>
    List<SMDWarPetData> UnlockWarPetList = new List<SMDWarPetData>();

    AttributeList m_attrlist;

    /// <summary>
    /// Read through on each access rather than cached, so it always reflects the current player
    /// data pool.
    /// </summary>
    WarPetData WarPetData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WarPetData;
        }
    }

    #region 初始化

    /// <summary>
    /// InitBing must run before OnEnable, because Init and OnPanelOnEnable use the transforms and
    /// widgets it binds. The left retain option starts selected, and both roots are then tweened in
    /// over 0.3 seconds with the offsets shown.
    /// </summary>
    public override void Awake()
    {
        //从左侧动画出来
        InitBing();
        OnEnable();
        m_SaveLeftIcon.SetActive(true);
        UIAnimationUtil.Animation_6(m_RightTweenRoot, 280, 0.3f);
        UIAnimationUtil.Animation_6(m_LeftTweenRoot, -200, 0.3f);
    }

    /// <summary>
    /// Registers Init for refresh events, where the bool argument decides whether click handlers
    /// are rebound, and registers the success handler. It then rebuilds the list with rebinding and
    /// restores the previous selection from the UI cache.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateSwallowPanel, Init);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowSwallowSuccessPanel, ShowSwallowSuccessPanel);
        Init(true);
        OnPanelOnEnable();
        UIManager.AddCacheUIInfoToUI(UIInfo.CombatPetUI, 4);
    }

    /// <summary>
    /// Removes the same delegates that OnEnable registered. It hides the success effect and its
    /// mask so they are not left showing when the panel opens again, and blanks the current star
    /// label.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent< bool>(EEventType.Event_UpdateSwallowPanel, Init);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowSwallowSuccessPanel, ShowSwallowSuccessPanel);
        if (m_SuccessEffect != null && m_SuccessEffect.activeSelf)
            m_SuccessEffect.SetActive(false);
        if (m_SuccessEffectMask != null && m_SuccessEffectMask.activeSelf)
            m_SuccessEffectMask.SetActive(false);
        UIManager.SetLabel(m_CurStarLabel, "");
    }

    /// <summary>
    /// Binds widgets by fixed position in the attribute list, so these indexes must match the order
    /// of entries on the prefab; a reordered entry wires the wrong object or throws. Buttons 0 to 5
    /// pick the filters ALL, GOLDEN, RED, ORANGE, PURPLE and BLUE in that order, and buttons 6 and
    /// 7 both toggle the filter dropdown.
    /// </summary>
    void InitBing()
    {
        m_attrlist = GetAttrList();
        m_WarPetUnitList = m_attrlist.m_lstGameObj[0].GetComponent<UIGrid>();
        m_WarPetUnitPrefab = m_attrlist.m_lstGameObj[1];
        m_ScrollView = m_attrlist.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_RightTweenRoot = m_attrlist.m_lstGameObj[3];
        m_LeftTweenRoot = m_attrlist.m_lstGameObj[4];

        m_PopListPanel = m_attrlist.m_lstGameObj[5].GetComponent<UIPanel>();
        m_PopListPanel.gameObject.SetActive(false);
        m_PopListSign = m_attrlist.m_lstGameObj[6].GetComponent<UISprite>();
        m_SkillGrid = m_attrlist.m_lstGameObj[7].GetComponent<UIGrid>();
        m_TianFuPrefab = m_attrlist.m_lstGameObj[8];
        m_SkillGrid_Right = m_attrlist.m_lstGameObj[9].GetComponent<UIGrid>();
        m_SaveLeftIcon = m_attrlist.m_lstGameObj[10];
        m_LeftTips = m_attrlist.m_lstGameObj[11];
        m_RightTips = m_attrlist.m_lstGameObj[12];
        m_SelectTips = m_attrlist.m_lstGameObj[13];
        m_SaveRightIcon = m_attrlist.m_lstGameObj[14];
        m_SwallowSuccessPanel = m_attrlist.m_lstGameObj[15];
        m_LeftSwallowUnit1 = m_attrlist.m_lstGameObj[16];
        m_RightSwallowUnit2 = m_attrlist.m_lstGameObj[17];
        m_LeftObjModel = CheckAndAddComp<UIModel>(m_attrlist.m_lstGameObj[18]);
        m_RightObjModel = CheckAndAddComp<UIModel>(m_attrlist.m_lstGameObj[19]);
        m_SuccessEffect = m_attrlist.m_lstGameObj[22];
        m_NameObj = m_attrlist.m_lstGameObj[23];
        m_ArrowObj = m_attrlist.m_lstGameObj[24];
        m_SuccessEffectMask = m_attrlist.m_lstGameObj[25];

        m_PopListLabel = m_attrlist.m_lstLabel[0];
        m_CurStarLabel = m_attrlist.m_lstLabel[1];
        m_NextStarLabel = m_attrlist.m_lstLabel[2];

        m_SuccessName1 = m_attrlist.m_lstLabel[3];
        m_SuccessName2 = m_attrlist.m_lstLabel[4];
        m_SuccessStar1 = m_attrlist.m_lstLabel[5];
        m_SuccessStar2 = m_attrlist.m_lstLabel[6];
        m_SuccessStarValue1 = m_attrlist.m_lstLabel[7];
        m_SuccessStarValue2 = m_attrlist.m_lstLabel[8];
        m_attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnSelectListClick1));
        m_attrlist.m_lstUIButton[1].onClick.Add(new EventDelegate(OnSelectListClick2));
        m_attrlist.m_lstUIButton[2].onClick.Add(new EventDelegate(OnSelectListClick3));
        m_attrlist.m_lstUIButton[3].onClick.Add(new EventDelegate(OnSelectListClick4));
        m_attrlist.m_lstUIButton[4].onClick.Add(new EventDelegate(OnSelectListClick5));
        m_attrlist.m_lstUIButton[5].onClick.Add(new EventDelegate(OnSelectListClick6));
        m_attrlist.m_lstUIButton[6].onClick.Add(new EventDelegate(OnSelectListClick0));
        m_attrlist.m_lstUIButton[7].onClick.Add(new EventDelegate(OnSelectListClick0));
        m_attrlist.m_lstUIButton[9].onClick.Add(new EventDelegate (TunShiBtnClick));
        m_attrlist.m_lstUIButton[10].onClick.Add(new EventDelegate(SaveLeftBtnClick));
        m_attrlist.m_lstUIButton[11].onClick.Add(new EventDelegate(SaveRightBtnClick));
        m_attrlist.m_lstUIButton[12].onClick.Add(new EventDelegate(CloseSwallowSuccessPanel));
        // These transforms come from the grids bound above. The list, pooling and selection code
        // iterates their children.
        m_WarPetUnitListTr = m_WarPetUnitList.transform;
        m_SkillGridTr = m_SkillGrid.transform;
        m_SkillGrid_RightTr = m_SkillGrid_Right.transform;
    }
    #endregion
    #region 按钮事件
    /// <summary>
    /// 选择武宠品质筛选按钮事件
    /// </summary>
    public void OnSelectListClick1()
    {
        OnSelectListClick((int)SelecWarPetType.ALL);
    }

    public void OnSelectListClick2()
    {
        OnSelectListClick((int)SelecWarPetType.GOLDEN);
    }

    public void OnSelectListClick3()
    {
        OnSelectListClick((int)SelecWarPetType.RED);
    }

    public void OnSelectListClick4()
    {
        OnSelectListClick((int)SelecWarPetType.ORANGE);
    }

    public void OnSelectListClick5()
    {
        OnSelectListClick((int)SelecWarPetType.PURPLE);
    }
    public void OnSelectListClick6()
    {
        OnSelectListClick((int)SelecWarPetType.BLUE);
    }
    /// <summary>
    /// Toggles the filter dropdown and turns the arrow sprite 180 degrees while the dropdown is
    /// open, back to 0 when it is closed. It also resets the tint of button 1's sprite to white.
    /// </summary>
    public void OnSelectListClick0()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        m_PopListPanel.gameObject.SetActive(!m_PopListPanel.gameObject.activeSelf);
        m_PopListSign.transform.localRotation = m_PopListPanel.gameObject.activeSelf ? Quaternion.Euler(0, 0, 180) : Quaternion.Euler(0, 0, 0);
        GetAttrList().m_lstUIButton[1].GetComponent<UISprite>().color = Color.white;
    }
    /// <summary>
    /// 选中筛选类型
    /// </summary>
    /// <param name="index"></param>
    private void OnSelectListClick(int index)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        SelectFunction(index);
        m_PopListPanel.gameObject.SetActive(false);
        m_PopListSign.transform.localRotation = Quaternion.Euler(0, 0, 0);
    }
    /// <summary>
    /// 筛选类型
    /// </summary>
    /// <param name="index"></param>
    private void SelectFunction(int index)
    {
        int tipsKey = -1;
        switch ((SelecWarPetType)index)
        {
            case SelecWarPetType.ALL:
                tipsKey = 2001040;
                break;
            case SelecWarPetType.GOLDEN:
                tipsKey = 2001041;
                break;
            case SelecWarPetType.RED:
                tipsKey = 2001042;
                break;
            case SelecWarPetType.ORANGE:
                tipsKey = 2001043;
                break;
            case SelecWarPetType.PURPLE:
                tipsKey = 2001044;
                break;
            case SelecWarPetType.BLUE:
                tipsKey = 2001045;
                break;
            case SelecWarPetType.GREEN:
                tipsKey = 2001046;
                break;
        }
        UIManager.SetLabel(m_PopListLabel, StrDictionary.GetClientDictionaryString(tipsKey));
        SetHideAllState(index);
        m_WarPetUnitList.Reposition();
        ChoseBtn(-1);
    }
    #endregion
    #region LIST界面数据初始化
    /// <summary>
    /// Rebuilds the pet list in place. Every pooled child is first hidden with both selection
    /// markers cleared, both detail panels are emptied and both selections dropped. Children are
    /// then reused by index, and only missing ones are instantiated; children beyond the pet count
    /// stay hidden. isInit is true from OnEnable and otherwise comes from the refresh event's
    /// argument.
    /// </summary>
    void Init(bool isInit = false)
    {
        for (int i = 0; i < m_WarPetUnitListTr.childCount; i++)
        {
            Transform trans = m_WarPetUnitListTr.GetChild(i);
            trans.gameObject.SetActive(false);
            trans.gameObject.transform.Find("IsMainSelect").gameObject.SetActive(false);
            trans.gameObject.transform.Find("IsTunSelect").gameObject.SetActive(false);
        }
        UpdateLeftPanel(false);
        UpdateRightPanel(false);
        m_LeftObj = null;
        m_RightObj = null;
        #region Sort
        //0：拉取武宠数据
        List<SMDWarPetData> vWarPetList = SortingWarPetItem();
        //1：是否没时展示选择提示
        m_SelectTips.SetActive(vWarPetList.Count == 0);
        #endregion
        #region "展示列表设置"
        int index = 0;
        int count = 0;
        // Example: with 5 pooled children and 7 pets, children 0 to 4 are reactivated and two new
        // items are instantiated under the grid.
        for (int i = 0; i < vWarPetList.Count; i++)
        {
            GameObject itemGo = null;
            if (index < m_WarPetUnitListTr.childCount)
            {
                itemGo = m_WarPetUnitListTr.GetChild(index).gameObject;
                itemGo.SetActive(true);
            }
            else
            {
                itemGo = GameObject.Instantiate(m_WarPetUnitPrefab, m_WarPetUnitListTr);
            }
            // Clearing before adding keeps one click handler per item when Init runs repeatedly.
            // The item itself is passed as the delegate argument, so OnWarPetBtnClick knows which
            // item was clicked.
            if (isInit)
            {
                UIButton uiBut = itemGo.GetComponent<UIButton>();
                uiBut.onClick.Clear();
                uiBut.onClick.Add(new EventDelegate(OnWarPetBtnClick, itemGo));
            }
            if (i < vWarPetList.Count)
            {
                // The item's name carries the pet guid. Selection, filtering, the panels and the
                // devour request all parse the guid back from this name.
                itemGo.name = vWarPetList[i].Guid.ToString();
                bool isUnlock = ResetUnit(itemGo.transform, vWarPetList[i].Guid);
                if (isUnlock)
                {
                    count++;
                }
            }
            else
            {
                itemGo.name = "LockUnit";
                ResetLockUnit(itemGo.transform);
            }
            index++;
        }
        #endregion
        SetSelectItemState();
        // The scroll position is reset on a full init or when the unlock count changed. A plain
        // refresh with the same count keeps the player's scroll offset.
        if (isInit)
        {
            this.UnlockCount = count;
            m_ScrollView.ResetPosition();
        }
        else if (this.UnlockCount != count)
        {
            this.UnlockCount = count;
            m_ScrollView.ResetPosition();
        }
        m_WarPetUnitList.Reposition();
    }
    /// <summary>
    ///筛选后, 显示隐藏更新
    /// </summary>
    void SetHideAllState(int quality)
    {
        if (quality == 0)
        {
            for (int i = 0; i < m_WarPetUnitListTr.childCount; i++)
            {
                m_WarPetUnitListTr.GetChild(i).gameObject.SetActive(i < UnlockWarPetList.Count);
            }
        }
        else
        {
            for (int i = 0; i < m_WarPetUnitListTr.childCount; i++)
            {
                Transform trans = m_WarPetUnitListTr.GetChild(i);
                int id = -1;
                // Skips leftover items past the pet count and items whose name is not a number.
                // Those items carry no current pet guid.
                if (i >= UnlockWarPetList.Count || !int.TryParse(trans.name, out id))
                    continue;
                if (quality == DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(id)).Quality)
                {
                    trans.gameObject.SetActive(true);
                }
                else
                {
                    trans.gameObject.SetActive(false);
                }
            }
        }
    }
    #endregion
    #region 确认选择显示角色Panel
    /// <summary>
    /// Decodes the cache value that OnCenterSelect writes as id * 100 + entry type. For guid 57 the
    /// cache holds 5701, so enterType is 1 and id is 57. Mathf.Max keeps a negative quotient at 0.
    /// When the entry type is not 1, the code falls back to CurSelectId, and -1 means no preferred
    /// pet.
    /// </summary>
    void OnPanelOnEnable()
    {
        int cacheInfo = UIManager.GetCacheUIInfo();
        int enterType = cacheInfo % 100;
        int id = Mathf.Max(0, cacheInfo / 100);
        int curSelect = -1;
        if (enterType == 1)
            curSelect = id;
        else if (CurSelectId != -1)
            curSelect = CurSelectId;
        ChoseBtn(curSelect);
    }
    //获得当前 idx
    void ChoseBtn(int nId = -1)
    {
        long id = GetSelectId(nId);
    }

    /// <summary>
    /// A positive needId is returned first. Otherwise the result is canLvUp from the scan, then
    /// WarPetData.SelectId when positive, else -1. The scan runs before the needId check, so it
    /// always visits every child. Children whose names do not parse, such as "LockUnit", count as
    /// id 0 because TryParse writes 0 on failure.
    /// </summary>
    long GetSelectId(int needId = -1)
    {
        int specialStarLevelUnit = -1;
        int canStarUp = -1;
        int canLvUp = -1;
        int unlockLvUnit = -1;
        long newUnLockUnit = -1;
        int defaultUnit = -1;
        newUnLockUnit = WarPetData.SelectId;
        for (int i = 0; i < m_WarPetUnitListTr.childCount; i++)
        {
            GameObject child = m_WarPetUnitListTr.GetChild(i).gameObject;
            int id = 0;
            int.TryParse(child.name, out id);
            int warPetStarLevel = WarPetData.GetWarPetLevelByGuid(id);
            if (warPetStarLevel < 0)
            {
                // canLvUp keeps the last matching child in grid order, since each match overwrites
                // it.
                if (WarPetData.CanWarPetUnitLevelUp(id))
                    canLvUp = id;
            }
        }
      
        if (needId > 0)
        {
            return needId;
        }
        else if (specialStarLevelUnit > 0)
        {
            return specialStarLevelUnit;
        }
        else if (canLvUp > 0)
            return canLvUp;
        else if (canStarUp > 0)
            return canStarUp;
        if (newUnLockUnit > 0)
            return newUnLockUnit;
        return defaultUnit;
    }

    /// <summary>
    /// 左侧头部点击 -- 全局技能
    /// </summary>
    /// <param name="go"></param>
    public void OnWarPetBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        int tabId = -1;
        int.TryParse(go.name, out tabId);
        if (WarPetData.InInTactical(tabId))
        {
            MessageTipManager.ShowTips(30008221);
            return;
        }
        if (Singleton<ObjManager>.GetInstance().MainPlayer.ShowWarPetId == tabId)
        {
            MessageTipManager.ShowTips(30008145);
            return;
        }
        if (m_LeftObj != null && m_RightObj != null && m_RightObj != go && m_LeftObj != go)
        {
            MessageTipManager.ShowTips(30008144);
            return;
        }
        OnCenterSelect(go);
        //展示排序
        if (m_LeftObj != null && m_RightObj == null)
        {
            if (go == m_LeftObj)
            {
                UpdateLeftPanel(true);
                UpdateRightPanel(false);
            }
            else
            {
                long leftguid = -1;
                long.TryParse(m_LeftObj.name, out leftguid);
                long rightguid = -1;
                long.TryParse(go.name, out rightguid);
                if (DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(leftguid)).Quality < DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(rightguid)).Quality)
                {
                    MessageTipManager.ShowTips(30008151);
                    return;
                }
                m_RightObj = go;
                m_RightObj.transform.Find("IsMainSelect").gameObject.SetActive(false);
                m_RightObj.transform.Find("IsTunSelect").gameObject.SetActive(true);
                UpdateRightPanel(true);
            }
        }
        else if (m_RightObj == go)
        {
            m_RightObj.transform.Find("IsMainSelect").gameObject.SetActive(false);
            m_RightObj.transform.Find("IsTunSelect").gameObject.SetActive(false);
            m_RightObj = null;
            UpdateRightPanel(false);
        }
        if (m_LeftObj == null)
        {
            // A pet with 8 or more stars is refused as the main pet. When a right pet already
            // exists, the quality rule is checked with this item as the left side.
            if (WarPetData.GetWarPetStarCountByGuid(tabId) >= 8)
            {
                MessageTipManager.ShowTips(30008235);
                return;
            }
            else if (m_RightObj != null)
            {
                long leftguid = -1;
                long.TryParse(go.name, out leftguid);
                long rightguid = -1;
                long.TryParse(m_RightObj.name, out rightguid);
                if (DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(leftguid)).Quality < DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(rightguid)).Quality)
                {
                    MessageTipManager.ShowTips(30008151);
                    return;
                }
            }
            m_LeftObj = go;
            m_LeftObj.transform.Find("IsMainSelect").gameObject.SetActive(true);
            m_LeftObj.transform.Find("IsTunSelect").gameObject.SetActive(false);
            UpdateLeftPanel(true);
            // UpdateNextLabel parses both slot names, hence the guard.
            if (m_RightObj != null)
            {
                UpdateNextLabel();
            }
        }
        else if (m_LeftObj == go)
        {
            m_LeftObj.transform.Find("IsMainSelect").gameObject.SetActive(false);
            m_LeftObj.transform.Find("IsTunSelect").gameObject.SetActive(false);
            UIManager.SetLabel(m_CurStarLabel, "");
            UIManager.SetLabel(m_NextStarLabel, "");
            m_LeftObj = null;
            UpdateLeftPanel(false);
        }
        SetSelectItemState();
    }

    /// <summary>
    /// Refreshes the labels of each item whose name is a guid; other items are skipped. The item
    /// matching CurId gets text 2001059 on its Level label when its level is 0 or below, and a
    /// fixed color on MaxLevel. Other items get white Level and Star labels when levelled,
    /// otherwise text 2001051. Every non-skipped item's button is re-enabled.
    /// </summary>
    void SetSelectItemState()
    {
        for (int i = 0; i < m_WarPetUnitListTr.childCount; i++)
        {
            Transform trans = m_WarPetUnitListTr.GetChild(i);
            int id = -1;
            if (!int.TryParse(trans.name, out id))
                continue;
            if (id == CurId)
            {
                Transform overTan = trans.transform.Find("Level");
                if (overTan != null)
                {
                    if (WarPetData.GetWarPetLevelByGuid(id) <= 0)
                    {
                        UIManager.SetLabel(overTan.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(2001059));
                    }
                }
                overTan = trans.transform.Find("MaxLevel");
                if (overTan != null)
                {
                    UIManager.SetLabelColor(overTan.GetComponent<UILabel>(), "[2d303cff]");
                }
            }
            else
            {
                Transform overTan = trans.transform.Find("Level");
                if (overTan != null)
                {
                    if (WarPetData.GetWarPetLevelByGuid(id) > 0)
                    {
                        UIManager.SetLabelColor(overTan.GetComponent<UILabel>(), "[FBFFFFFF]");
                        UIManager.SetLabelColor(trans.transform.Find("Star").GetComponent<UILabel>(), "[FBFFFFFF]");
                    }
                    else
                    {
                        UIManager.SetLabel(overTan.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(2001051));
                    }
                }
            }
            trans.GetComponent<UIButton>().isEnabled = true;
        }
    }

    #endregion

    #region 右侧面板更新显示
    //左侧面板更新显示
    void UpdateLeftPanel(bool isSelect)
    {
        #region 左侧面板
        m_LeftTips.SetActive(!isSelect);
        m_LeftObjModel.gameObject.SetActive(isSelect);
        m_NameObj.gameObject.SetActive(isSelect);
        m_ArrowObj.gameObject.SetActive(isSelect);
        #endregion
        #region "天赋、属性设置"
        {
            for (int i = 0; i < m_SkillGridTr.childCount; i++)
            {
                m_SkillGridTr.GetChild(i).gameObject.SetActive(false);
            }
        }
        #endregion
        if (!isSelect)
            return;
        UpdateObjModel(m_LeftObjModel, WarPetData.GetWarPetTabIdByGuid(CurId));
        int starCount = WarPetData.GetWarPetStarCountByGuid(CurId);
        Tab_WarPetStar starData = DataInstance<Tab_WarPetStar>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(CurId));
        if (starCount == starData.StarExpList.Count)
        {
            UIManager.SetLabel(m_CurStarLabel, StrDictionary.GetClientDictionaryString(30008160, starCount));
        }
        else
        {
            // Example: thresholds [0, 100, 300, 600], 2 stars and 200 experience give a min of 100
            // and a max of 300. Progress is (200 - 100) / 200 = 0.5, rounded to two places and
            // shown as 50.
            float curMin = starData.StarExpList[starCount - 1];
            float curMax = starData.StarExpList[starCount];
            double progress = Math.Round((float)(WarPetData.GetWarPetStarExpByGuid(CurId) - curMin) / (curMax - curMin), 2);
            UIManager.SetLabel(m_CurStarLabel, StrDictionary.GetClientDictionaryString(30008159, starCount, (progress * 100f).ToString()));
        }

        #region "技能列表"
        // Only talents that are not fixed are listed. The panel has exactly 8 slots, so talents
        // past the eighth are not displayed, and unused slots show their background with no click
        // handler.
        List<SMDWarPetTalentData> allList = WarPetData.GetTianFuList(CurId);
        List<SMDWarPetTalentData> skillList = new List<SMDWarPetTalentData>();
        for (int i = 0; i < allList.Count; i++)
        {
            if (!allList[i].IsFixed)
            {
                skillList.Add(allList[i]);
            }
        }
        GameObject skill = null;
        int index = 0;
        // Slots are reused by index and instantiated only when the grid has too few children. Each
        // filled slot is named with its talent table id so TalentSkillClick can parse it.
        for (int i = 0; i < 8; i++)
        {
            skill = null;
            if (index < m_SkillGridTr.childCount)
            {
                skill = m_SkillGridTr.GetChild(index).gameObject;
            }
            else
            {
                skill = GameObject.Instantiate(m_TianFuPrefab, m_SkillGridTr);
            }
            if (skill != null)
            {
                skill.SetActive(true);
                if (i < skillList.Count)
                {
                    skill.transform.Find("Icon").gameObject.SetActive(true);
                    skill.transform.Find("bg").gameObject.SetActive(false);
                    skill.name = skillList[i].TalentTabId.ToString();
                    Tab_WarPetTalent tabData = DataInstance<Tab_WarPetTalent>.Instance.GetDataById(skillList[i].TalentTabId);
                    UIManager.SetSprite(skill.transform.Find("Icon").GetComponent<UISprite>(), tabData.Icon);
                    UIEventListener.Get(skill).onClick = TalentSkillClick;
                }
                else
                {
                    skill.transform.Find("Icon").gameObject.SetActive(false);
                    skill.transform.Find("bg").gameObject.SetActive(true);
                    UIEventListener.Get(skill).onClick = null;
                }
            }
            index++;
        }
        m_SkillGrid.Reposition();
        #endregion
    }
    /// <summary>
    /// 右侧面板更新显示
    /// </summary>
    /// <param name="isSelect"></param>
    void UpdateRightPanel(bool isSelect,int leftId = -1)
    {
        #region 右侧面板
        m_RightTips.SetActive(!isSelect);
        m_NextStarLabel.gameObject.SetActive(isSelect);
        m_RightObjModel.gameObject.SetActive(isSelect);
        #endregion
        for (int i = 0; i < m_SkillGrid_RightTr.childCount; i++)
        {
            m_SkillGrid_RightTr.GetChild(i).gameObject.SetActive(false);
        }
        if (!isSelect)
        {
            return;
        }
        UpdateObjModel(m_RightObjModel, WarPetData.GetWarPetTabIdByGuid(CurId));
        List<SMDWarPetTalentData> allList = new List<SMDWarPetTalentData>();
        if(leftId > 0)
        {
            allList = WarPetData.GetTianFuList(leftId);
        }
        else
        {
            allList = WarPetData.GetTianFuList(CurId);
        }
        #region "技能列表"
        List<SMDWarPetTalentData> skillList = new List<SMDWarPetTalentData>();
        for (int i = 0; i < allList.Count; i++)
        {
            if (!allList[i].IsFixed)
            {
                skillList.Add(allList[i]);
            }
        }
        #endregion
        UpdateNextLabel();
        GameObject skill = null;
        int index = 0;
        for (int i = 0; i < 8; i++)
        {
            skill = null;
            if (index < m_SkillGrid_RightTr.childCount)
            {
                skill = m_SkillGrid_RightTr.GetChild(index).gameObject;
            }
            else
            {
                skill = GameObject.Instantiate(m_TianFuPrefab, m_SkillGrid_RightTr);
            }
            if (skill != null)
            {
                skill.SetActive(true);
                if (i < skillList.Count)
                {
                    skill.transform.Find("Icon").gameObject.SetActive(true);
                    skill.transform.Find("bg").gameObject.SetActive(false);
                    skill.name = skillList[i].TalentTabId.ToString();
                    Tab_WarPetTalent tabData = DataInstance<Tab_WarPetTalent>.Instance.GetDataById(skillList[i].TalentTabId);
                    UIManager.SetSprite(skill.transform.Find("Icon").GetComponent<UISprite>(), tabData.Icon);
                    UIEventListener.Get(skill).onClick = RightTalentSkillClick;
                }
                else
                {
                    skill.transform.Find("Icon").gameObject.SetActive(false);
                    skill.transform.Find("bg").gameObject.SetActive(true);
                    UIEventListener.Get(skill).onClick = null;
                }
            }
            index++;
        }
        m_SkillGrid_Right.Reposition();
    }

    /// <summary>
    /// Predicts the left pet's star after devouring by adding both experience totals and placing
    /// the sum against the left pet's thresholds. The loop keeps the highest index whose threshold
    /// is reached; that index is zero-based, so the displayed star is index + 1. Example:
    /// thresholds [0, 100, 300, 600] with 250 + 100 = 350 give index 2, a min of 300 and a next
    /// threshold of 600. Progress is 50 / 300, rounded to 0.17, so the label shows star 3 at 17
    /// percent. Reaching the last threshold shows the max text.
    /// </summary>
    void UpdateNextLabel()
    {
        long leftguid = -1;
        long.TryParse(m_LeftObj.name, out leftguid);
        float leftExp = WarPetData.GetWarPetStarExpByGuid(leftguid);
        long rightguid = -1;
        long.TryParse(m_RightObj.name, out rightguid);
        float rightExp = WarPetData.GetWarPetStarExpByGuid(rightguid);
        float newExp = leftExp + rightExp;
        int starCount = 0;
        float minValue = 0.0f;
        Tab_WarPetStar starData = DataInstance<Tab_WarPetStar>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(leftguid));
        for (int i = 0; i < starData.StarExpList.Count; i++)
        {
            if (newExp >= starData.StarExpList[i])
            {
                minValue = starData.StarExpList[i];
                starCount = i;
            }
        }
        
        if ((starCount + 1) == starData.StarExpList.Count)
        {
            UIManager.SetLabel(m_NextStarLabel, StrDictionary.GetClientDictionaryString(30008160, starCount + 1));
        }
        else
        {
            float curMax = starData.StarExpList[(starCount + 1)];
            double progress = Math.Round((float)(newExp - minValue) / (curMax - minValue), 2);
            UIManager.SetLabel(m_NextStarLabel, StrDictionary.GetClientDictionaryString(30008159, (starCount + 1), (progress * 100f).ToString()));
        }
    }

    /// <summary>
    /// Resolves the model through three tables. The pet's base row gives a fake object id, and that
    /// row gives the character model id. The model is shown only when the last lookup returns a
    /// row.
    /// </summary>
    void UpdateObjModel(UIModel model, int curTabId)
    {
        Tab_WarPetBase baseTab = DataInstance<Tab_WarPetBase>.Instance.GetDataById(curTabId);
        Tab_FakeObject fakeObj = DataInstance<Tab_FakeObject>.Instance.GetDataById(baseTab.FakeObjId);
        Tab_CharModel charModel = DataInstance<Tab_CharModel>.Instance.GetDataById(fakeObj.CharModelId);
        if (charModel != null)
        {
            model.ShowUIModel(charModel.ResPath, fakeObj.CharModelId);
        }
    }
    #endregion

    #region 保留属性点击事件
    /// <summary>
    /// The two save buttons act as an optional radio pair: pressing one toggles it and turns the
    /// other off. Both can therefore end up off, which TunShiBtnClick rejects.
    /// </summary>
    void SaveLeftBtnClick()
    {
        m_SaveLeftIcon.SetActive(!m_SaveLeftIcon.activeSelf);
        m_SaveRightIcon.SetActive(false);
    }

    void SaveRightBtnClick()
    {
        m_SaveLeftIcon.SetActive(false);
        m_SaveRightIcon.SetActive(!m_SaveRightIcon.activeSelf);
    }
    #endregion

    #region "天赋技能处理"
    /// <summary>
    /// Slots past index 3 (the fifth onward) keep their vertical position, while the first four
    /// move the tip 70 units down. The slot position is converted into the first UIRoot's local
    /// space, and this left-panel tip is shifted 230 units right.
    /// </summary>
    void TalentSkillClick(GameObject go)
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22021);
        int talentId = -1;
        if (int.TryParse(go.name, out talentId))
        {
            bool isPositive = false;
            for(int i = 0;i < m_SkillGridTr.childCount; i ++)
            {
                if(m_SkillGridTr.GetChild(i).gameObject == go)
                {
                    if(i > 3)
                    {
                        isPositive = true;
                    }
                }
            }
            var vPos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
            if(!isPositive)
                vPos.y -= 70;
            vPos.x += 230;
            TipsManager.Instance.ShowWarPetSkillTips(SkillTipType.WarPetRandomSkill, vPos, talentId);
        }
    }

    /// <summary>
    /// Mirrors TalentSkillClick for the right panel's slots, except that the tip is shifted 230
    /// units left.
    /// </summary>
    void RightTalentSkillClick(GameObject go)
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22021);
        int talentId = -1;
        if (int.TryParse(go.name, out talentId))
        {
            bool isPositive = false;
            for (int i = 0; i < m_SkillGrid_RightTr.childCount; i++)
            {
                if (m_SkillGrid_RightTr.GetChild(i).gameObject == go)
                {
                    if (i > 3)
                    {
                        isPositive = true;
                    }
                }
            }
            var vPos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
            if (!isPositive)
                vPos.y -= 70;
            vPos.x -= 230;
            TipsManager.Instance.ShowWarPetSkillTips(SkillTipType.WarPetRandomSkill, vPos, talentId);
        }
    }
    #endregion

    /// <summary>
    /// 武宠展示伙伴的UI
    /// </summary>
    /// <param name="go"></param>
    public void OnCenterSelect(GameObject go)
    {
        int id = -1;
        if (!int.TryParse(go.name, out id))
        {
            return;
        }
        CurId = id;
        CurSelectId = id;
        int cacheInfo = id * 100 + 1;
        UIManager.AddCacheUIInfo(cacheInfo);
    }
    #region sort
    /// <summary>
    /// Refills the shared UnlockWarPetList with pets whose star level is above 0 and whose table
    /// quality is at least 3. It sorts the list in place and returns that same list object, so Init
    /// and SetHideAllState work on one list.
    /// </summary>
    List<SMDWarPetData> SortingWarPetItem()
    {
        UnlockWarPetList.Clear();
        for (int i = 0; i < WarPetData.WarPetList.Count; i++)
        {
            if (WarPetData.WarPetList[i].warPetStarLevel > 0 && DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.WarPetList[i].TabId).Quality >= 3)
            {
                UnlockWarPetList.Add(WarPetData.WarPetList[i]);
            }
        }


        UnlockWarPetList.Sort((SMDWarPetData x, SMDWarPetData y) =>
        {
            return CompareUnlockUnit(x, y);
        }
        );
        return UnlockWarPetList;
    }

    /// <summary>
    /// Sorts higher level first, then higher quality, then higher table id. Example: levels 5 and 3
    /// give a difference of 2, returned as -2, so x sorts first. At equal level, qualities 4 and 5
    /// return 1, so y sorts first.
    /// </summary>
    public int CompareUnlockUnit(SMDWarPetData x, SMDWarPetData y)
    {
        Tab_WarPetBase tabData1 = DataInstance<Tab_WarPetBase>.Instance.GetDataById(x.TabId);
        Tab_WarPetBase tabData2 = DataInstance<Tab_WarPetBase>.Instance.GetDataById(y.TabId);
        int levelDiff = WarPetData.GetWarPetLevelByGuid(x.Guid) - WarPetData.GetWarPetLevelByGuid(y.Guid);
        if (levelDiff != 0)
            return -levelDiff;
        if (tabData1.Quality != tabData2.Quality)
            return tabData2.Quality - tabData1.Quality;
        return tabData2.ID - tabData1.ID;
    }

    /// <summary>
    /// 配置解锁武宠设置
    /// </summary>
    /// <param name="trans"></param>
    void ResetLockUnit(Transform trans)
    {
        Transform tran = trans.Find("Name");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
        }

        tran = trans.Find("AddSprite");
        if (tran != null)
        {
            tran.gameObject.SetActive(true);
        }
        tran = trans.Find("NameLabel");
        if (tran != null)
        {
            tran.gameObject.SetActive(true);
            UIManager.SetLabel(tran.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(30008013));
            UIManager.SetLabelColor(tran.GetComponent<UILabel>(), "[FBFFFFFF]");
        }
        tran = trans.Find("Level");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
        }
        tran = trans.Find("Star");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
        }
        tran = trans.Find("Select");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
        }

        tran = trans.Find("Boader");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
        }
        tran = trans.Find("AddTips");
        if (tran != null)
        {
            tran.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// 武宠配置信息设置
    /// </summary>
    /// <param name="trans"></param>
    /// <param name="dataId"></param>
    bool ResetUnit(Transform trans, long dataId)
    {
        Tab_WarPetBase tabData = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(dataId));
        Transform tran = trans.Find("Name");
        if (tran != null)
        {
            tran.gameObject.SetActive(true);
            UIManager.SetSprite(tran.GetComponent<UISprite>(), tabData.ItemIcon);
        }

        tran = trans.Find("AddSprite");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
        }
        tran = trans.Find("NameLabel");
        if (tran != null)
        {
            tran.gameObject.SetActive(true);
            UIManager.SetLabel(tran.GetComponent<UILabel>(), tabData.Name);
            UIManager.SetLabelColorByQuality(tran.GetComponent<UILabel>(), tabData.Quality);
        }
        tran = trans.Find("Level");
        if (tran != null)
        {
            UIManager.SetLabel(tran.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(2001051));
            int starCount = WarPetData.GetWarPetStarCountByGuid(dataId);
            Tab_WarPetStar starData = DataInstance<Tab_WarPetStar>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(dataId));
            if(starCount == starData.StarExpList.Count)
            {
                UIManager.SetLabel(tran.GetComponent<UILabel>(), starCount.ToString());
            }
            else
            {
                float curMin = starData.StarExpList[starCount - 1];
                float curMax = starData.StarExpList[starCount];
                double progress = Math.Round((float)(WarPetData.GetWarPetStarExpByGuid(dataId) - curMin) / (curMax - curMin), 2);
                UIManager.SetLabel(tran.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(30008158, starCount, (progress *100f).ToString()));
            }
            
        }

        tran = trans.Find("UnLock");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
        }
        tran = trans.Find("Select");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
        }

        tran = trans.Find("Boader");
        if (tran != null)
        {
            tran.gameObject.SetActive(true);
            string boaderContent = Utils.GetItemQualityContent(tabData.Quality);
            UIManager.SetSprite(tran.GetComponent<UISprite>(), boaderContent);
        }
        tran = trans.Find("AddTips");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
        }

        return false;
    }
    #endregion
    #region 吞噬逻辑
    /// <summary>
    /// Checks in order that both slots are chosen, that a retain option is picked, and that there
    /// is equipment space. The consumed pet's equipped items are added to the bag's equipment
    /// count, and a total above 500 blocks the devour: 3 equipped plus 498 in the bag gives 501 and
    /// shows a tip, while exactly 500 passes. Only then does a confirm box open, worded by the
    /// chosen retain side, with ClickOk as its confirm action.
    /// </summary>
    void TunShiBtnClick()
    {
        if (m_LeftObj == null || m_RightObj == null)
        {
            MessageTipManager.ShowTips(30008150);
        }
        else if (!m_SaveLeftIcon.activeSelf && !m_SaveRightIcon.activeSelf)
        {
            MessageTipManager.ShowTips(30008152);
        }
        else
        {
            int tabId = -1;
            int equipCount = 0;
            if (int.TryParse(m_RightObj.name, out tabId))
            {
                SMDWarPetData data = WarPetData.GetWarPetUnitByGuid(tabId);
                if (data != null)
                {
                    equipCount += data.EquipedList.Count;
                }
            }
            if ((equipCount + WarPetData.BagEquipList.Count) > 500)
            {
                MessageTipManager.ShowTips(30010050);
            }
            else
            {
                string str = StrDictionary.GetClientDictionaryString(10446);
                string saveStrText = "";
                if (m_SaveLeftIcon.activeSelf)
                {
                    saveStrText = StrDictionary.GetClientDictionaryString(30008210);
                }
                else if (m_SaveRightIcon.activeSelf)
                {
                    saveStrText = StrDictionary.GetClientDictionaryString(30008211);
                }
                MessageBoxLogic.OpenOKCancelBox(saveStrText, str, ClickOk);
            }
            
        }
    }

    /// <summary>
    /// Turning the effect off and then on makes it go through deactivation and activation again
    /// even if it was already active. The right model is hidden, and DelayScendMessage sends the
    /// request one second later.
    /// </summary>
    void ClickOk()
    {
        WarPetData.SelectLeftId = 0;
        m_SuccessEffect.SetActive(false);
        m_SuccessEffect.SetActive(true);
        m_SuccessEffectMask.SetActive(true);
        
        m_RightObjModel.gameObject.SetActive(false);
        AddAndProcessCoroutine(DelayScendMessage());
    }

    /// <summary>
    /// After the one-second wait it reads both selected items' names, so both slots must still be
    /// set then. The consumed pet's table id is kept and its local data removed before the request
    /// is sent. RetainType is 1 for the left option, 2 for the right, and 0 if neither icon is
    /// active.
    /// </summary>
    IEnumerator DelayScendMessage()
    {
       
        yield return new WaitForSeconds(1f);
        int leftId = -1;
        int.TryParse(m_LeftObj.name, out leftId);
        int rightId = -1;
        int.TryParse(m_RightObj.name, out rightId);
        LastRightTabId = WarPetData.GetWarPetTabIdByGuid(rightId);
        WarPetData.RemoveWarPetData(rightId);
        int saveType = 0;
        if (m_SaveLeftIcon.activeSelf)
        {
            saveType = 1;
        }
        else if (m_SaveRightIcon.activeSelf)
        {
            saveType = 2; 
        }
        m_SuccessEffect.SetActive(false);
        m_SuccessEffectMask.SetActive(false);
        // The current star text is saved before the label is cleared. ShowSwallowSuccessPanel uses
        // it as the pre-devour star value.
        LeftLabelText = m_CurStarLabel.text;
        UIManager.SetLabel(m_CurStarLabel, "");
        CG_WarPetDevourAsk vMsg = new CG_WarPetDevourAsk();
        vMsg.DevourLaunch = leftId;
        vMsg.DevourPassive = rightId;
        vMsg.RetainType = saveType;
        NetworkSystem.Instance.SendMessage(vMsg);
    }
    /// <summary>
    /// Main pet's star label text, captured just before the devour request and read only by
    /// ShowSwallowSuccessPanel.
    /// </summary>
    string LeftLabelText = "";
    #endregion

    #region 成功面板
    /// <summary>
    /// Runs on the success event and parses the m_LeftObj and m_RightObj names, so both must still
    /// be set; Init clears both. Both result cards and both names show the surviving left pet. The
    /// saved pre-devour text and the predicted next-star text fill the star labels, and any open
    /// pet skill tips window is closed before the panel opens.
    /// </summary>
    void ShowSwallowSuccessPanel()
    {
        long leftguid = -1;
        long.TryParse(m_LeftObj.name, out leftguid);
        long rightguid = -1;
        long.TryParse(m_RightObj.name, out rightguid);
        Tab_WarPetBase tabLeft = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(leftguid));
        UIManager.SetLabel(m_SuccessName1, tabLeft.Name);
        UIManager.SetLabelColorByQuality(m_SuccessName1.GetComponent<UILabel>(), tabLeft.Quality);
        UIManager.SetLabel(m_SuccessName2, tabLeft.Name);
        UIManager.SetLabelColorByQuality(m_SuccessName2.GetComponent<UILabel>(), tabLeft.Quality);
        UIManager.SetLabel(m_SuccessStar1, LeftLabelText);
        UIManager.SetLabel(m_SuccessStar2, m_NextStarLabel.text);
        UIManager.SetLabel(m_SuccessStarValue2, LeftLabelText);
        UIManager.SetLabel(m_SuccessStarValue1, m_NextStarLabel.text);
        if (UIManager.GetUIByUIInfo(UIInfo.CombatPetSkillTips)!= null)
            UIManager.CloseUI(UIInfo.CombatPetSkillTips);
        SetWarPetUnit(m_RightSwallowUnit2.transform, tabLeft);
        SetWarPetUnit(m_LeftSwallowUnit1.transform, tabLeft);
        m_SwallowSuccessPanel.SetActive(true);
    }

    void CloseSwallowSuccessPanel()
    {
        m_SwallowSuccessPanel.SetActive(false);
    }

    /// <summary>
    /// Does nothing for a null row. Under QualityEffect/Common, only the child at index Quality - 4
    /// stays active: quality 5 lights child 1, while quality 3 gives -1 and leaves every child off.
    /// </summary>
    void SetWarPetUnit(Transform trans, Tab_WarPetBase vData)
    {
        if (vData == null)
            return;
        trans.gameObject.SetActive(true);
        Transform tran = trans.Find("QualityIcon");
        if (tran != null)
        {
            tran.gameObject.SetActive(true);
            UIManager.SetSprite(tran.GetComponent<UISprite>(), Utils.GetItemQualityContent(vData.Quality));
        }
        tran = trans.Find("Icon");
        if (tran != null)
        {
            tran.gameObject.SetActive(true);
            UIManager.SetSprite(tran.GetComponent<UISprite>(), vData.ItemIcon);
        }
        tran = trans.Find("QualityEffect/Common");
        if(tran != null)
        {
            tran.gameObject.SetActive(true);
            for(int i = 0;i< tran.childCount; i ++)
            {
                tran.GetChild(i).gameObject.SetActive((int)(vData.Quality - 4) == i ? true : false);
            }
        }
    }
    #endregion
}
