/*
 * Runs a skill-tree panel with four category tabs. Each tab has a grid of skill slots filled from
 * the Tab_ShenShiBase table, and a right-hand pane shows the selected skill's icon, level, unlock
 * requirements and per-level descriptions. Awake resolves localized names, binds UI references by
 * fixed list index and wires click handlers, then runs OnEnable and Start. Start picks a tab (the
 * cached one if it is still open) and a skill within it. The selection is held in CurType (tab 1
 * to 4) and CurId (table ID): InitCenterPanel redraws the grid for CurType and InitRightPanel
 * redraws the details for CurId. Level-up and reset are sent to the server as requests, and the
 * matching events redraw both panes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.Item;
using Games.LogicObj;
public class ShenShiPanel : ComponentBase
{
    GameObject m_attrBtn;
    GameObject m_defenseBtn;
    GameObject m_universalBtn;
    GameObject m_standyBtn;

    GameObject m_maxLevelPanel;
    GameObject m_curLevelPanel;
    GameObject m_nextLevelPanel;
    GameObject m_maxLevelShow;

    GameObject m_shenShiRedUiBg;
    GameObject m_shenShiGoldenUiBg;
    GameObject m_shenShiBlueUiBg;

    Transform m_leftBtnsGridTrans;
    UIGrid m_leftBtnsGrid;
    Transform m_levelUpEffectRoot;
    UIScrollView m_skillsShowScrollView;

    GrayUISprite m_skillDescIcon;
    GameObject m_redPointGo;
    UIScrollView m_skillMaxDescScrollView;
    UIScrollView m_skillCurDescScrollView;
    UIScrollView m_skillNextDescScrollView;

    GameObject m_resetPanel;
    UIItemCtrl m_resetItemCtrl;
    GameObject m_levelUpEffectPrefab;
    GameObject m_levelUpEffect;
    GameObject m_UnlockShenshi;
    GameObject m_FirstUnLock;
    GameObject m_SecondUnLock;
    UIGrid m_UnlockGrid;

    UILabel m_skillLeftTitleNameLabel;
    UILabel m_skillRightTitleNameLabel;
    UILabel m_leftTelvarelTongLevelLabel;
    UILabel m_rightTelvarelTongLevelLabel;

    UILabel m_skillDescTitleNameLabel;
    UILabel m_skillLearnLevelLabel;
    UILabel m_skillPointsLabel;
    UILabel m_levelUpBtnLabel;
    UILabel m_resetPanelDescLabel;
    UILabel m_maxLevelDescLabel;
    UILabel m_curLevelDescLabel;
    UILabel m_nextLevelDescLabel;

    /// <summary>
    /// NGUI inline colour codes: blue marks a met or learned state, red an unmet or unlearned one;
    /// they are wrapped around label text through ChatTool.SetTextColor.
    /// </summary>
    const string SKILLDESCCOLOR_BLUE = "[399ff6ff]";
    const string SKILLDESCCOLOR_RED = "[c51c3cff]";

    /// <summary>
    /// True from InitAttrbutes until OnShow clears it, so the cached skill selection in
    /// OnTypeBtnClick is only restored during that first selection pass.
    /// </summary>
    bool isAwake;
    /// <summary>
    /// Item-show flag value computed once in InitAttrbutes and passed to m_resetItemCtrl.ChangeItem
    /// when the reset popup is filled.
    /// </summary>
    int m_Bit;

    /// <summary>
    /// Shortcut to the player's skill-tree data in the shared data pool; every read goes through
    /// the pool, so the panel always sees the latest server state.
    /// </summary>
    ShenShiData ShenShiData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ShenShiData;
        }
    }

    Obj_MainPlayer vMainPlayer
    {
        get{ return ObjManager.Instance.MainPlayer; }
    }

    /// <summary>
    /// Order matters: InitProperties must fill m_xiNameList and m_showSkillPositionList before
    /// InitAttrbutes and the later refreshes read them. OnEnable and Start are invoked directly
    /// here, so event registration and first selection happen during Awake.
    /// </summary>
    public override void Awake()
    {
        InitProperties();//一定要先初始化数据再挂载UI
        InitAttrbutes();
        OnEnable();
        Start();
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    void InitProperties()
    {
        m_xiNameList = new string[8];
        // The name ids are offset by sect: for example MenPai 20 gives index 1, so the eight
        // lookups read ids 195001, 195021, 195101 and so on, one id per base.
        int index = vMainPlayer.MenPai / 10 - 1;
        // Entries come in pairs per tab: tab t uses entries 2t-2 and 2t-1 as its left and right
        // sub-branch titles (tab 1 uses 0 and 1).
        m_xiNameList[0] = StrDictionary.GetClientDictionaryString(195000 + index);
        m_xiNameList[1] = StrDictionary.GetClientDictionaryString(195020 + index);
        m_xiNameList[2] = StrDictionary.GetClientDictionaryString(195100 + index);
        m_xiNameList[3] = StrDictionary.GetClientDictionaryString(195120 + index);
        m_xiNameList[4] = StrDictionary.GetClientDictionaryString(195200 + index);
        m_xiNameList[5] = StrDictionary.GetClientDictionaryString(195220 + index);
        m_xiNameList[6] = StrDictionary.GetClientDictionaryString(195300 + index);
        m_xiNameList[7] = StrDictionary.GetClientDictionaryString(195320 + index);
        // Reused by InitCenterPanel to record which slot positions are shown for the current tab.
        m_showSkillPositionList = new List<int>(32);
    }



    /// <summary>
    /// 属性绑定
    /// </summary>
    void InitAttrbutes () 
	{
        // Set before the null check below, so the first-selection flag is raised even if the
        // attribute list is missing.
        isAwake = true;
        AttributeList tmpAttributeList = GetAttrList();
        if (null == tmpAttributeList)
        {
            return;
        }
        
        // Every reference below is bound by its fixed position in the prefab's attribute lists, so
        // reordering the list in the prefab silently rebinds the fields; indices 0 to 3 are the
        // per-tab skill grids in tab order.
        List<GameObject> itemList = tmpAttributeList.m_lstGameObj;

        m_skillPanelList = new GameObject[4];
        m_skillPanelList[0] = itemList[0];
        m_skillPanelList[1] = itemList[1];
        m_skillPanelList[2] = itemList[2];
        m_skillPanelList[3] = itemList[3];

        m_attrBtn = itemList[4];
        m_defenseBtn = itemList[5];
        m_universalBtn = itemList[6];
        m_standyBtn = itemList[7];

        m_maxLevelPanel = itemList[8];
        m_curLevelPanel = itemList[9];
        m_nextLevelPanel = itemList[10];
        m_maxLevelShow = itemList[11];

        m_shenShiRedUiBg = itemList[12];
        m_shenShiGoldenUiBg = itemList[13];
        m_shenShiBlueUiBg = itemList[14];

        m_leftBtnsGridTrans = itemList[15].transform;
        m_leftBtnsGrid = m_leftBtnsGridTrans.GetComponent<UIGrid>();
        m_levelUpEffectRoot = itemList[16].transform;
        m_skillsShowScrollView = itemList[17].GetComponent<UIScrollView>();

        m_skillDescIcon = itemList[18].GetComponent<GrayUISprite>();
        m_redPointGo = itemList[19];
        m_skillMaxDescScrollView = itemList[20].GetComponent<UIScrollView>();
        m_skillCurDescScrollView = itemList[21].GetComponent<UIScrollView>();
        m_skillNextDescScrollView = itemList[22].GetComponent<UIScrollView>();

        m_resetPanel = itemList[23];
        m_resetItemCtrl =this.CheckAndAddComp<UIItemCtrl>(itemList[24]);
        m_levelUpEffectPrefab = itemList[25];

        m_UnlockShenshi = itemList[26];
        m_FirstUnLock = itemList[27];
        m_SecondUnLock = itemList[28];
        m_UnlockGrid = itemList[29].GetComponent<UIGrid>();

        List<UILabel> tmpLabelList = tmpAttributeList.m_lstLabel;
        m_skillLeftTitleNameLabel = tmpLabelList[0];
        m_skillRightTitleNameLabel = tmpLabelList[1];
        m_leftTelvarelTongLevelLabel = tmpLabelList[2];
        m_rightTelvarelTongLevelLabel = tmpLabelList[3];

        m_skillDescTitleNameLabel = tmpLabelList[4];
        m_skillLearnLevelLabel = tmpLabelList[5];
        m_skillPointsLabel = tmpLabelList[6];
        m_levelUpBtnLabel = tmpLabelList[7];
        m_resetPanelDescLabel = tmpLabelList[8];
        // The three description labels are the "Desc" child of their scroll views, not entries of
        // the label list.
        m_maxLevelDescLabel = (m_skillMaxDescScrollView.transform.Find("Desc")).GetComponent<UILabel>();
        m_curLevelDescLabel = (m_skillCurDescScrollView.transform.Find("Desc")).GetComponent<UILabel>();
        m_nextLevelDescLabel = (m_skillNextDescScrollView.transform.Find("Desc")).GetComponent<UILabel>();

        // Three unlock-requirement rows, so InitRightPanel can show at most three unlock
        // conditions per skill; element i of both arrays belongs to the same row.
        m_unLockLabelList = new UILabel[3];
        m_unLockLabelList[0] = m_UnlockShenshi.transform.Find("UnLockFront").GetComponent<UILabel>();
        m_unLockLabelList[1] = m_FirstUnLock.transform.Find("UnLockFront").GetComponent<UILabel>();
        m_unLockLabelList[2] = m_SecondUnLock.transform.Find("UnLockFront").GetComponent<UILabel>();

        m_unLockDescList = new UILabel[3];
        m_unLockDescList[0] = m_UnlockShenshi.transform.Find("LevelDesc").GetComponent<UILabel>();
        m_unLockDescList[1] = m_FirstUnLock.transform.Find("LevelDesc").GetComponent<UILabel>();
        m_unLockDescList[2] = m_SecondUnLock.transform.Find("LevelDesc").GetComponent<UILabel>();

        List<UIButton> tmpButtonList = tmpAttributeList.m_lstUIButton;
        // Buttons 7 and 9 both close the reset popup, and 8 confirms the reset.
        tmpButtonList[0].onClick.Add(new EventDelegate(OnClickAttrBtn));
        tmpButtonList[1].onClick.Add(new EventDelegate(OnClickDefenseBtn));
        tmpButtonList[2].onClick.Add(new EventDelegate(OnClickUniversalBtn));
        tmpButtonList[3].onClick.Add(new EventDelegate(OnClickStandbyBtn));
        tmpButtonList[4].onClick.Add(new EventDelegate(OnClickResetBtn));
        tmpButtonList[5].onClick.Add(new EventDelegate(OnClickHelpBtn));
        tmpButtonList[6].onClick.Add(new EventDelegate(OnClickLevelUp));
        tmpButtonList[7].onClick.Add(new EventDelegate(OnCloseResetPanelBtnClick));
        tmpButtonList[8].onClick.Add(new EventDelegate(OnResetBtnClick));
        tmpButtonList[9].onClick.Add(new EventDelegate(OnCloseResetPanelBtnClick));


        // SetSkillList must run here, before any refresh, because it maps slots by their numeric
        // child names, and InitCenterPanel later renames each shown slot to a table ID.
        m_attackSkillList = SetSkillList(m_skillPanelList[0].transform);
        m_defenceSkillList = SetSkillList(m_skillPanelList[1].transform);
        m_universalSkillList = SetSkillList(m_skillPanelList[2].transform);
        m_standbySkillList = SetSkillList(m_skillPanelList[3].transform);
        // Every slot in all four grids shares OnSkillBtnClick, which reads the clicked slot's name
        // as the skill ID.
        for (int i = 0; i < m_attackSkillList.Length; ++i)
        {
            UIEventListener.Get(m_attackSkillList[i].gameObject).onClick = OnSkillBtnClick;
        }
        for (int i = 0; i < m_defenceSkillList.Length; ++i)
        {
            UIEventListener.Get(m_defenceSkillList[i].gameObject).onClick = OnSkillBtnClick;
        }
        for (int i = 0; i < m_universalSkillList.Length; ++i)
        {
            UIEventListener.Get(m_universalSkillList[i].gameObject).onClick = OnSkillBtnClick;
        }
        for (int i = 0; i < m_standbySkillList.Length; ++i)
        {
            UIEventListener.Get(m_standbySkillList[i].gameObject).onClick = OnSkillBtnClick;
        }

        // One effect instance is created under the effect root and kept hidden; OnShenShiLevelUp
        // replays it and OnHide and OnTypeBtnClick hide it.
        m_levelUpEffect = Instantiate(m_levelUpEffectPrefab, m_levelUpEffectRoot) as GameObject;
        m_levelUpEffect.SetActive(false);

        m_Bit = Utils.GetBitNumOfItemShowTypeList(10100);
    }

    public override void OnEnable()
    {
        // Level-up and reset results arrive as events after the server handles the requests sent
        // by OnClickLevelUp and the reset buttons.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShenShiLevelUp, OnShenShiLevelUp);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShenShiReset, OnResetShenShi);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShenShiLevelUp, OnShenShiLevelUp);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShenShiReset, OnResetShenShi);
        // Disabling also hides the level-up effect so it does not resume when the panel is shown
        // again.
        OnHide();
    }

    public override void OnDestroy()
    {
        // Unregisters the event handlers before the references they use are cleared.
        OnDisable();

        m_skillPanelList = null;
        m_attackSkillList = null;
        m_defenceSkillList = null;
        m_universalSkillList = null;
        m_standbySkillList = null;
        m_leftBtnsGoList = null;
        m_xiNameList = null;

        // -1 marks no selection; GetTransformArray maps any value outside 1 to 3 to the standby
        // grid.
        CurType = -1;
        CurId = -1;

        m_attrBtn = null;
        m_defenseBtn = null;
        m_universalBtn = null;
        m_standyBtn = null;

        m_maxLevelPanel = null;
        m_curLevelPanel = null;
        m_nextLevelPanel = null;
        m_maxLevelShow = null;

        m_shenShiRedUiBg = null;
        m_shenShiGoldenUiBg = null;
        m_shenShiBlueUiBg = null;

        m_leftBtnsGridTrans = null;
        m_leftBtnsGrid = null;
        m_levelUpEffectRoot = null;
        m_skillsShowScrollView = null;

        m_skillDescIcon = null;
        m_redPointGo = null;
        m_skillMaxDescScrollView = null;
        m_skillCurDescScrollView = null;
        m_skillNextDescScrollView = null;

        m_resetPanel = null;
        m_resetItemCtrl = null;
        m_levelUpEffectPrefab = null;
        m_levelUpEffect = null;
        m_UnlockShenshi = null;
        m_FirstUnLock = null;
        m_SecondUnLock = null;
        m_UnlockGrid = null;

        m_skillLeftTitleNameLabel = null;
        m_skillRightTitleNameLabel = null;
        m_leftTelvarelTongLevelLabel = null;
        m_rightTelvarelTongLevelLabel = null;

        m_skillDescTitleNameLabel = null;
        m_skillLearnLevelLabel = null;
        m_skillPointsLabel = null;
        m_levelUpBtnLabel = null;
        m_resetPanelDescLabel = null;
        m_maxLevelDescLabel = null;
        m_curLevelDescLabel = null;
        m_nextLevelDescLabel = null;
        m_unLockLabelList = null;
        m_unLockDescList = null;

        m_showSkillPositionList = null;
    }

    void Start()
    {
        // Builds m_leftBtnsGoList from the function-open flags; if no tab is open, nothing is
        // selected.
        CheckSkillOpen();
        if (m_leftBtnsGoList.Count > 0)
        {
            if (PlayerPreferenceData.ShenShiFirstSelectId > 0)
            {
                // The cached preference packs both choices as skillId * 100 + tab: for example
                // 150302 gives tab 2 here and skill 1503 in OnTypeBtnClick. Tab buttons are named
                // by their tab number so the comparison below works.
                int cacheXiId = PlayerPreferenceData.ShenShiFirstSelectId % 100;
                for (int i = 0; i < m_leftBtnsGoList.Count; i++)
                {
                    if (int.Parse(m_leftBtnsGoList[i].name) == cacheXiId)
                    {
                        OnTypeBtnClick(m_leftBtnsGoList[i]);
                        // Returns as soon as the cached tab is found, so the fallback to the first
                        // open tab is skipped.
                        return;
                    }
                }
            }
            
            // Fallback when nothing is cached or the cached tab is no longer open: the first open
            // tab in the fixed order attack, defence, universal, standby.
            OnTypeBtnClick(m_leftBtnsGoList[0]);
        }
        OnShow();
    }

    public void CheckSkillOpen()
    {
        m_leftBtnsGoList = new List<GameObject>(4);
        // Each tab is checked against its own bit in the player's function-open mask; closed tabs
        // are hidden and kept out of the list, and the grid is repositioned so the open buttons
        // close up.
        isOpenAttr = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, FunctionOpen.Open_ShenShi_Attack);
        if(isOpenAttr)
        {
            m_leftBtnsGoList.Add(m_attrBtn);
        }else
        {
            m_attrBtn.SetActive(false);
        }

        isOpenDefense = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, FunctionOpen.Open_ShenShi_Defence);
        if (isOpenDefense)
        {
            m_leftBtnsGoList.Add(m_defenseBtn);
        }     
        else
        {
            m_defenseBtn.SetActive(false);
        }

        isOpenUniversal = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, FunctionOpen.Open_ShenShi_Universal);
        if (isOpenUniversal)
        {
            m_leftBtnsGoList.Add(m_universalBtn);
        }
        else
        {
            m_universalBtn.SetActive(false);
        }
        isOpenStandby = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, FunctionOpen.Open_ShenShi_Standby);
        if (isOpenStandby)
        {
            m_leftBtnsGoList.Add(m_standyBtn);
        }
        else
        {
            m_standyBtn.SetActive(false);
        }

        m_leftBtnsGrid.Reposition();
    }

    public void OnShow()
    {
        // Runs the cached-UI handling only once per Awake, then clears the flag so later tab
        // clicks no longer restore the cached skill.
        if(isAwake)
        {
            OnShenShiEnable();
            isAwake = false;
        }
    }

    public void OnHide()
    {
        if (m_levelUpEffect != null)
        {
            m_levelUpEffect.SetActive(false);
        }
    }

    void OnShenShiEnable()
    {
        // The cached UI info packs three fields into one integer: for example 1200203 gives 3 in
        // the last two digits, 12 from dividing by 100000, and 2 from the
        // hundreds-to-ten-thousands digits. Code 3 with state 2 opens the reset popup directly.
        int uiCacheInfo = UIManager.GetCacheUIInfo() % 100;
        int systemId = (UIManager.GetCacheUIInfo() / 100000);
        int resetState = (UIManager.GetCacheUIInfo() / 100) % 1000;
        if(uiCacheInfo ==3)//Panel
        {
            if (systemId < 0)
                return;
            if (resetState == 2)
            {
                OnClickResetBtn();
            }
        }
    }
    /// <summary>
    /// 技能位转换
    /// </summary>
    /// <param name="panel"></param>
    /// <returns></returns>
    Transform[] SetSkillList(Transform panel)
    {
        // First counts all grandchildren so the array is sized to the total number of slots across
        // the grid's rows.
        int skillCount = 0;
        for (int i = 0; i < panel.childCount; i++)
        {
            skillCount += panel.GetChild(i).childCount;
        }
        Transform[] skillList = new Transform[skillCount];
        Transform tf;
        int pos = -1;
        for (int i = 0; i < panel.childCount; i++)
        {
            Transform tmpTf = panel.GetChild(i);
            for (int j = 0; j < tmpTf.childCount; j++)
            {
                pos = -1;
                tf = tmpTf.GetChild(j);
                // Each slot is named by its 1-based position, so slot "1" lands at index 0. A slot
                // whose name is not a number is skipped and its array entry stays null.
                if (int.TryParse(tf.name, out pos))
                {
                    skillList[pos - 1] = tf;
                }
            }
        }
        return skillList;
    }

    private void OnShenShiLevelUp(int nId)
    {
        // Stores the current selection in the same skillId * 100 + tab form that Start and
        // OnTypeBtnClick decode, so reopening the panel returns to this skill.
        PlayerPreferenceData.ShenShiFirstSelectId = CurId * 100 + CurType;
        InitCenterPanel();
        InitRightPanel();
        Transform[] transformArray = GetTransformArray();
        Tab_ShenShiBase data = DataInstance<Tab_ShenShiBase>.Instance.GetDataById(nId);
        if (data != null)
        {
            // The effect only replays when the levelled entry's position fits inside the current
            // tab's slot array. It is switched off then on so an already-visible effect restarts.
            int curPos = data.Position - 1;
            if(curPos >= 0 && curPos < transformArray.Length)
            {
                m_levelUpEffect.SetActive(false);
                m_levelUpEffect.SetActive(true);
            }
        }
    }

    private void OnResetShenShi(bool isShowTips)
    {
        if (isShowTips)
        {
            // The server's reset event says whether to show the confirmation tip; both panes are
            // redrawn either way.
            MessageTipManager.ShowTips(195509);
        }
        InitCenterPanel();
        InitRightPanel();
    }
    /// <summary>
    /// 点击左侧类型按钮
    /// </summary>
    /// <param name="go"></param>
    public void OnTypeBtnClick(GameObject go)
    {
        int curType = -1;
        // Tab buttons are named by their tab number; a non-numeric or negative name leaves the
        // current selection unchanged.
        if (!int.TryParse(go.name, out curType))
        {       
            return;
        }
        if (curType < 0)
        {
            return;
        }

        m_levelUpEffect.SetActive(false);

        CurType = curType;
        switch (CurType)
        {
            // Each tab picks one of three background variants; tabs 3 and 4 both show the blue
            // one, and any other value leaves the backgrounds as they were.
            case 1:
                m_shenShiRedUiBg.SetActive(true);
                m_shenShiBlueUiBg.SetActive(false);
                m_shenShiGoldenUiBg.SetActive(false);
                break;
            case 2:
                m_shenShiRedUiBg.SetActive(false);
                m_shenShiBlueUiBg.SetActive(false);
                m_shenShiGoldenUiBg.SetActive(true);
                break;
            case 3:
                m_shenShiRedUiBg.SetActive(false);
                m_shenShiBlueUiBg.SetActive(true);
                m_shenShiGoldenUiBg.SetActive(false);
                break;
            case 4:
                m_shenShiRedUiBg.SetActive(false);
                m_shenShiBlueUiBg.SetActive(true);
                m_shenShiGoldenUiBg.SetActive(false);
                break;
        }

        // Re-enables every tab button before disabling the chosen one, so only the active tab
        // cannot be clicked again and shows its selected background.
        ClearAllButton();
        UIButton btn = go.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.isEnabled = false;
        }
        Transform selectTF = go.transform.Find("SelectedBg");
        if (selectTF != null)
        {
            selectTF.gameObject.SetActive(true);
        }

        // Redraws the grid for the new tab and scrolls it back to the top; this also renames the
        // shown slots to table IDs, which the loops below parse.
        InitCenterPanel(true);
        Transform[] transformArray = GetTransformArray();
        if(transformArray != null)
        {
            // Only during the first pass after Awake: looks among the visible slots for the cached
            // skill ID, selects it and scrolls the grid so it is in view.
            if(isAwake && PlayerPreferenceData.ShenShiFirstSelectId > 0)
            {
                int cacheSkillId = PlayerPreferenceData.ShenShiFirstSelectId / 100;
                for (int i = 0; i < transformArray.Length; i++)
                {
                    if (transformArray[i].gameObject.activeSelf)
                    {
                        int index = int.Parse(transformArray[i].name);
                        if(index == cacheSkillId)
                        {
                            OnSkillBtnClick(transformArray[i].gameObject);
                            OnMoveScrollViewToTarget(transformArray[i].gameObject);
                            return;
                        }
                    }
                }
            }

            // Otherwise selects the first visible slot in position order and resets the scroll
            // position.
            for(int i = 0;i<transformArray.Length;i++)
            {
                if(transformArray[i].gameObject.activeSelf)
                {
                    OnSkillBtnClick(transformArray[i].gameObject);
                    m_skillsShowScrollView.ResetPosition();
                    return;
                }
            }
        }
        
    }

    /// <summary>
    /// 点击技能按钮
    /// </summary>
    /// <param name="go"></param>
    public void OnSkillBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        int curId = -1;
        // The slot's name is the skill's table ID, set by InitCenterPanel; a name that does not
        // parse, or a negative one, is ignored.
        if (!int.TryParse(go.name, out curId))
        {
            return;
        }
        if (curId < 0)
        {
            return;
        }

        CurId = curId;

        // Clears the highlight on every slot of the current tab, then marks only the clicked one.
        ClearAllSelectPanel();
        Transform selectTF = go.transform.Find("SelectedBg");
        if (selectTF != null)
        {
            selectTF.gameObject.SetActive(true);
        }

        InitRightPanel();
    }
    /// <param name="NeedResetPosition">左侧列表是否归位</param>
    void InitCenterPanel(bool NeedResetPosition = false)
    {
        if (vMainPlayer == null)
            return;
        ClearAllCenterPanel();
        // CurType must be 1 to 4 here, since it indexes the four grids directly; all grids are
        // hidden first, then only this tab's grid is shown.
        m_skillPanelList[CurType-1].SetActive(true);
        switch (CurType)
        {
            case 1:
                UIManager.SetLabel(m_skillLeftTitleNameLabel, m_xiNameList[0]);
                UIManager.SetLabel(m_skillRightTitleNameLabel, m_xiNameList[1]);
                // Tab t shows sub-branch names 2t-2 and 2t-1 and the system points of branches
                // 2t-1 and 2t: for example tab 3 uses names 4 and 5 and points 5 and 6.
                UIManager.SetLabel(m_leftTelvarelTongLevelLabel, StrDictionary.GetClientDictionaryString(195513, ShenShiData.GetSystemPoint(1)));
                UIManager.SetLabel(m_rightTelvarelTongLevelLabel, StrDictionary.GetClientDictionaryString(195513, ShenShiData.GetSystemPoint(2)));
                break;
            case 2:
                UIManager.SetLabel(m_skillLeftTitleNameLabel, m_xiNameList[2]);
                UIManager.SetLabel(m_skillRightTitleNameLabel, m_xiNameList[3]);
                UIManager.SetLabel(m_leftTelvarelTongLevelLabel, StrDictionary.GetClientDictionaryString(195513, ShenShiData.GetSystemPoint(3)));
                UIManager.SetLabel(m_rightTelvarelTongLevelLabel, StrDictionary.GetClientDictionaryString(195513, ShenShiData.GetSystemPoint(4)));
                break;
            case 3:
                UIManager.SetLabel(m_skillLeftTitleNameLabel, m_xiNameList[4]);
                UIManager.SetLabel(m_skillRightTitleNameLabel, m_xiNameList[5]);
                UIManager.SetLabel(m_leftTelvarelTongLevelLabel, StrDictionary.GetClientDictionaryString(195513, ShenShiData.GetSystemPoint(5)));
                UIManager.SetLabel(m_rightTelvarelTongLevelLabel, StrDictionary.GetClientDictionaryString(195513, ShenShiData.GetSystemPoint(6)));
                break;
            case 4:
                UIManager.SetLabel(m_skillLeftTitleNameLabel, m_xiNameList[6]);
                UIManager.SetLabel(m_skillRightTitleNameLabel, m_xiNameList[7]);
                UIManager.SetLabel(m_leftTelvarelTongLevelLabel, StrDictionary.GetClientDictionaryString(195513, ShenShiData.GetSystemPoint(7)));
                UIManager.SetLabel(m_rightTelvarelTongLevelLabel, StrDictionary.GetClientDictionaryString(195513, ShenShiData.GetSystemPoint(8)));
                break;
        }
        m_skillLeftTitleNameLabel.gameObject.SetActive(true);
        m_skillRightTitleNameLabel.gameObject.SetActive(true);
        m_leftTelvarelTongLevelLabel.gameObject.SetActive(true);
        m_rightTelvarelTongLevelLabel.gameObject.SetActive(true);

        if(NeedResetPosition)
        {
            m_skillsShowScrollView.ResetPosition();
        }
        Transform[] transformArray = GetTransformArray();
        m_showSkillPositionList.Clear();
        if (transformArray == null)
            return;
        Transform skillTF = null;
        int menpai = vMainPlayer.MenPai;
        SMDShenShiUnit shenShiUnit = null;
        List<Tab_ShenShiBase> shenShiBaseList = DataInstance<Tab_ShenShiBase>.Instance.ListData;
        // Walks the whole table and keeps rows that are sect-neutral (MenPai 0 or below) or match
        // the player's sect, have this tab's type, and have a position inside the grid. A later
        // row with the same position overwrites an earlier one.
        for (int i = 0; i < shenShiBaseList.Count;++i)
        {
            Tab_ShenShiBase data = shenShiBaseList[i];
            if (data.MenPai > 0 && data.MenPai != menpai)
            {
                continue;
            }

            if (data.Type != (int)CurType)
                continue;
            int pos = data.Position-1;
            if (pos < 0 || pos >= transformArray.Length)
                continue;
            Transform tmpTF = transformArray[pos];
            // The slot is renamed to the row's ID so clicks and the cached-selection lookup read
            // the skill ID from the name.
            tmpTF.name = data.ID.ToString();
            tmpTF.gameObject.SetActive(true);
            m_showSkillPositionList.Add(pos);
            shenShiUnit = ShenShiData.GetShenShiUnit(data.ID);
            // A skill the player has no unit for is shown greyed out with level 0, for example
            // "0/10".
            bool gray = shenShiUnit == null;
            skillTF = tmpTF.Find("Icon");
            if (skillTF != null)
            {
                GrayUISprite sprite = skillTF.GetComponent<GrayUISprite>();
                if (sprite != null)
                {
                    UIManager.SetSprite(sprite, data.Icon);
                    if (gray)
                    {
                        sprite.SetGray();
                    }
                    else
                    {
                        sprite.ClearGray();
                    }
                }
            }
              
            skillTF = tmpTF.Find("SkillLevel");
            if(skillTF !=null)
            {
                var level = gray ?  0:shenShiUnit.Level;
                UIManager.SetLabel(skillTF.GetComponent<UILabel>(), level.ToString() + "/" + data.MaxLevel);
            }
           
            skillTF = tmpTF.Find("Add");
            if
            (skillTF != null)
            {
                // The plus marker appears when CanLevelUp reports the skill can be levelled; the
                // second argument is false here and in InitRightPanel.
                skillTF.gameObject.SetActive(ShenShiData.CanLevelUp(data.ID,false));
            }

            int sType = data.SkillType;
            // Only one of the three borders is shown, by skill rank; an unknown SkillType leaves
            // the borders as they were.
            switch (sType)
            {
                case EnumShenShiSkillType.SkillType_Best:
                    skillTF = tmpTF.Find("BestBorder");
                    if (skillTF != null) {
                        skillTF.gameObject.SetActive(true);
                    }
                    skillTF = tmpTF.Find("HigherBorder");
                    if (skillTF != null)
                    {
                        skillTF.gameObject.SetActive(false);
                    }
                    skillTF = tmpTF.Find("NormalBorder");
                    if (skillTF != null)
                    {
                        skillTF.gameObject.SetActive(false);
                    }
                    break;
                case EnumShenShiSkillType.SkillType_Higher:
                    skillTF = tmpTF.Find("BestBorder");
                    if (skillTF != null)
                    {
                        skillTF.gameObject.SetActive(false);
                    }
                    skillTF = tmpTF.Find("HigherBorder");
                    if (skillTF != null)
                    {
                        skillTF.gameObject.SetActive(true);
                    }
                    skillTF = tmpTF.Find("NormalBorder");
                    if (skillTF != null)
                    {
                        skillTF.gameObject.SetActive(false);
                    }
                    break;
                case EnumShenShiSkillType.Normal:
                    skillTF = tmpTF.Find("BestBorder");
                    if (skillTF != null)
                    {
                        skillTF.gameObject.SetActive(false);
                    }
                    skillTF = tmpTF.Find("HigherBorder");
                    if (skillTF != null)
                    {
                        skillTF.gameObject.SetActive(false);
                    }
                    skillTF = tmpTF.Find("NormalBorder");
                    if (skillTF != null)
                    {
                        skillTF.gameObject.SetActive(true);
                    }
                    break;
                default:
                    break;
            }
        }
        //不显示多余的
        for (int i = 0; i < transformArray.Length; ++i)
        {
            if (!m_showSkillPositionList.Contains(i))
            {
                transformArray[i].gameObject.SetActive(false);
            }

        }
    }

    /// <summary>
    /// 右侧描述内容
    /// </summary>
    void InitRightPanel()
    {
        // Returns early when CurId has no table row, such as -1 before any selection, leaving the
        // pane as it was.
        Tab_ShenShiBase data = DataInstance<Tab_ShenShiBase>.Instance.GetDataById(CurId);
        if (data == null)
            return;
        SMDShenShiUnit curShenShi = ShenShiData.GetShenShiUnit(CurId);
        //是否升级过
        bool gray = curShenShi == null;

        UIManager.SetSprite(m_skillDescIcon, data.Icon);
        if (gray)
        {
            m_skillDescIcon.SetGray();
        }
        else
        {
            m_skillDescIcon.ClearGray();
        }
        
        UIManager.SetLabel(m_skillDescTitleNameLabel, data.Name);
        string color = gray ? SKILLDESCCOLOR_RED : SKILLDESCCOLOR_BLUE;
        // Level is shown red as "0/Max" when unlearned and blue as "current/Max" once learned.
        string level = ((gray) ? 0 : curShenShi.Level).ToString() + "/" + data.MaxLevel;
        UIManager.SetLabel(m_skillLearnLevelLabel, ChatTool.SetTextColor(color, level));

        int index = 0;
        // Each condition uses the same index into the type, id and value lists. Type 1 is a branch
        // system-point requirement, whose id indexes m_xiNameList from 1; any other positive type
        // requires another skill at a given level. Each requirement is blue when met and red
        // otherwise.
        for (int i = 0; i < data.UnLockTypeList.Count; i++)
        {
            int unLockType = data.UnLockTypeList[i];
            m_unLockLabelList[i].transform.parent.gameObject.SetActive(unLockType > 0);
            if (unLockType <= 0) continue;
            if (unLockType == 1)
            {
                UIManager.SetLabel(m_unLockDescList[i], m_xiNameList[data.UnLockIdList[i]-1]);
                int currSP = ShenShiData.GetSystemPoint(data.UnLockIdList[i]);
                string str = ChatTool.SetTextColor(currSP >= data.UnLockValueList[i] ? SKILLDESCCOLOR_BLUE : SKILLDESCCOLOR_RED,
                    currSP + "/" + data.UnLockValueList[i]);
                UIManager.SetLabel(m_unLockLabelList[i], str);
                index++;
            }
            else
            {
                Tab_ShenShiBase unLockSkill = DataInstance<Tab_ShenShiBase>.Instance.GetDataById(data.UnLockIdList[i]);
                // A requirement whose skill ID has no table row is skipped without counting toward
                // index.
                if (unLockSkill == null) continue;
                UIManager.SetLabel(m_unLockDescList[i], StrDictionary.GetClientDictionaryString(60000025));

                SMDShenShiUnit findShenShiUnit = ShenShiData.GetShenShiUnit(unLockSkill.ID);
                int skillLevel = (findShenShiUnit == null) ? 0 : findShenShiUnit.Level;
                string str = ChatTool.SetTextColor(skillLevel >= data.UnLockValueList[i] ? SKILLDESCCOLOR_BLUE : SKILLDESCCOLOR_RED, unLockSkill.Name + " "
                    + skillLevel + "/" + data.UnLockValueList[i]);
                UIManager.SetLabel(m_unLockLabelList[i], str);
                index++;
            }
        }

        // Hides the rows from the count of shown conditions onward, then repositions the grid so
        // the visible rows stack together.
        if (index < m_unLockLabelList.Length)
        {
            for (int i = index; i < m_unLockLabelList.Length; i++)
            {
                m_unLockLabelList[i].transform.parent.gameObject.SetActive(false);
            }
        }
        m_UnlockGrid.Reposition();
        // Never true for an unlearned skill, so an unlearned skill always gets a next-level
        // description.
        bool isMaxLevel = !gray && (curShenShi.Level >= data.MaxLevel);

        m_maxLevelPanel.SetActive(gray);
        m_curLevelPanel.SetActive(!gray);
        // Only positive description parameters are kept; GetDescString scales each one by the
        // level.
        List<float> floatList = new List<float>();
        for (int i = 0; i < data.DescParamList.Count; i++)
        {
            if (data.DescParamList[i] > 0)
                floatList.Add(data.DescParamList[i]);
        }
        // Unlearned skills show the max-level description in their own panel; learned ones show
        // the current-level description.
        if (gray)
        {
            string name = GetDescString(data.MaxLevel, data.StrDescId, floatList);
            UIManager.SetLabel(m_maxLevelDescLabel, name);
            m_skillMaxDescScrollView.ResetPosition();
        }
        else
        {
            string name = GetDescString(curShenShi.Level, data.StrDescId, floatList);
            UIManager.SetLabel(m_curLevelDescLabel, name);
            m_skillCurDescScrollView.ResetPosition();
        }
        m_nextLevelDescLabel.gameObject.SetActive(!isMaxLevel);
        m_maxLevelShow.SetActive(isMaxLevel);
        if (!isMaxLevel)
        {
            // An unlearned skill's next level is 1.
            int nextLevel = curShenShi != null ? curShenShi.Level + 1 : 0 + 1;
            string name = GetDescString(nextLevel, data.StrDescId, floatList);
            UIManager.SetLabel(m_nextLevelDescLabel, name);
            m_skillNextDescScrollView.ResetPosition();
        }

        m_redPointGo.SetActive(ShenShiData.CanLevelUp(CurId, false));

        // The button label switches to the max-level text once the skill is maxed.
        UIManager.SetLabel(m_levelUpBtnLabel, (isMaxLevel)? StrDictionary.GetClientDictionaryString(195504) : StrDictionary.GetClientDictionaryString(195511));// 满级
        InitPoint();
    }

    string GetDescString(int nLevel, int nStrId, List<float> list)
    {
        string[] strArray = null;
        // Each parameter is multiplied by the level and formatted into the dictionary string: for
        // example parameters 1.5 and 20 at level 3 give "4.5" and "60". With no parameters the
        // plain string is returned.
        if (list != null && list.Count>0)
        {
            strArray = new string[list.Count];
            for (int i = 0; i < list.Count; ++i)
            {
                strArray[i] = (list[i] * nLevel).ToString();
            }
        }
        string des = (strArray == null) ? StrDictionary.GetClientDictionaryString(nStrId) : StrDictionary.GetClientDictionaryString(nStrId, strArray);
        return des;
    }

    void InitPoint()
    {
        // Unspent points are shown blue when above zero, red at zero or below.
        string text = ChatTool.SetTextColor((ShenShiData.UnusePoint > 0 ? SKILLDESCCOLOR_BLUE : SKILLDESCCOLOR_RED), ShenShiData.UnusePoint.ToString());
        UIManager.SetLabel(m_skillPointsLabel, text);
    }

    void ClearAllCenterPanel()
    {
        for (int i = 0; i < m_skillPanelList.Length; ++i)
        {
            m_skillPanelList[i].SetActive(false);
        }
        m_skillLeftTitleNameLabel.gameObject.SetActive(false);
        m_skillRightTitleNameLabel.gameObject.SetActive(false);
        m_leftTelvarelTongLevelLabel.gameObject.SetActive(false);
        m_rightTelvarelTongLevelLabel.gameObject.SetActive(false);
    }

    void ClearAllSelectPanel()
    {
        Transform[] transformArray = GetTransformArray();
        if (transformArray == null)
            return;
        Transform selectTF = null;
        for (int i = 0; i < transformArray.Length; ++i)
        {
            selectTF = transformArray[i].Find("SelectedBg");
            if (selectTF != null)
            {
                selectTF.gameObject.SetActive(false);
            }

        }
    }

    void ClearAllButton()
    {
        // Walks every child of the tab grid, including buttons hidden for closed tabs.
        for (int i = 0; i < m_leftBtnsGridTrans.childCount; ++i)
        {
            Transform gameObjTF = m_leftBtnsGridTrans.GetChild(i);
            UIButton btn = gameObjTF.GetComponent<UIButton>();
            if (btn != null)
            {
                btn.isEnabled = true;
            }
            Transform selectTF = gameObjTF.Find("SelectedBg");
            if (selectTF != null)
            {
                selectTF.gameObject.SetActive(false);
            }
        }
    }

    Transform[] GetTransformArray()
    {
        Transform[] transformArray = null;
        // Maps the tab to its slot array; any value other than 1, 2 or 3, including -1, returns
        // the standby grid.
        if (CurType == 1)
        {
            transformArray = m_attackSkillList;
        }
        else if (CurType == 2)
        {
            transformArray = m_defenceSkillList;
        }
        else if (CurType == 3)
        {
            transformArray = m_universalSkillList;
        }
        else
        {
            transformArray = m_standbySkillList;
        }
        return transformArray;
    }

    void OnClickAttrBtn()
    {
        OnTypeBtnClick(m_attrBtn);
    }

    void OnClickDefenseBtn()
    {
        OnTypeBtnClick(m_defenseBtn);
    }

    void OnClickUniversalBtn()
    {
        OnTypeBtnClick(m_universalBtn);
    }

    void OnClickStandbyBtn()
    {
        OnTypeBtnClick(m_standyBtn);
    }

    void OnClickLevelUp()
    {
        // Only sends the request for CurId; the panes are refreshed when Event_ShenShiLevelUp
        // comes back.
        CG_ShenShiLevelUp_Ask req = new CG_ShenShiLevelUp_Ask();
        req.Id = CurId;
        NetworkSystem.Instance.SendMessage(req);
    }

    void OnClickResetBtn()
    {
        // The reset consumes one of this item. If its table row is missing the button does
        // nothing, and with no learned skills a tip is shown instead of the popup.
        int itemId = 105601001;
        Tab_CommonItem shenshiResetItemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId);
        if (shenshiResetItemData == null)
            return;
        if(ShenShiData.ShenShiList.Count <= 0)
        {
            MessageTipManager.ShowTips(195510);
            return;
        }

        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
        UIAnimationUtil.AddPopUIAnimation(EumPopUIAnimationType.EumPopUIAnimationType_FromLeftAndDelayAlpha,
          m_resetPanel, false, null, null);
        // Reuses the control's existing item object when present, resets it and fills it with the
        // backpack count against a requirement of 1.
        CItem shenshiResetItem = m_resetItemCtrl.Item;
        if (shenshiResetItem == null)
        {
            shenshiResetItem = new CItem();
        }
        shenshiResetItem.CleanUp();
        shenshiResetItem.ItemId = itemId;
        shenshiResetItem.ItemCount = itemCount;
        m_resetItemCtrl.SetNeedCount(1);
        m_resetItemCtrl.ChangeItem(shenshiResetItem, m_Bit);
        m_resetItemCtrl.SetBtnOnClickNoneBtn();
        UIManager.SetLabel(m_resetPanelDescLabel,
            StrDictionary.GetClientDictionaryString(195502, shenshiResetItemData.Name));
    }

    public void OnResetBtnClick()
    {
        int itemId = 105601001;
        Tab_CommonItem shenshiResetItemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId);
        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
        // Without the item, the player is asked to confirm paying its shop price, with
        // ResetBtnClick as the confirm callback; a negative price only closes the popup. With the
        // item, the reset request is sent at once. The popup closes in every case.
        if (itemCount <= 0)
        {
            int price = ShopHelper.GetItemMoneyCost(itemId, 1);// 每个物品价格
            if(price < 0)
            {
                OnCloseResetPanelBtnClick();
                return;
            }
            string content = StrDictionary.GetClientDictionaryString(195503, shenshiResetItemData.Name, price);
            MessageBoxLogic.OpenOKCancelBox(content, null,ResetBtnClick);
            OnCloseResetPanelBtnClick();
        }
        else
        {
            CG_ResetShenShi_Ask req = new CG_ResetShenShi_Ask();
            NetworkSystem.Instance.SendMessage(req);
            OnCloseResetPanelBtnClick();
        }
        
    }

    public void ResetBtnClick()
    {
        int itemId = 105601001;
        int price = ShopHelper.GetItemMoneyCost(itemId, 1);// 每个物品价格
        // The currency is checked on the client before sending; if it is short, the
        // money-not-enough UI opens and no request goes out.
        int haveYuanBao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
        if (haveYuanBao < price)
        {
            UIManager.ShowUI(UIInfo.MoneyNotEnough, null);
            return;
        }
        CG_ResetShenShi_Ask req = new CG_ResetShenShi_Ask();
        NetworkSystem.Instance.SendMessage(req);
    }

    public void OnCloseResetPanelBtnClick()
    {
        // Plays the common close animation and deactivates the popup through CloseResetPanel when
        // it finishes.
        UIAnimationUtil.CommonCloseUI(m_resetPanel, CloseResetPanel);
    }

    public void CloseResetPanel()
    {
        m_resetPanel.SetActive(false);
    }

    void OnClickHelpBtn()
    {
        // The help text uses "#r" as a line-break marker, which is turned into newlines before
        // display.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(195501).Replace("#r", "\n"), StrDictionary.GetClientDictionaryString(195500));
    }

    void OnMoveScrollViewToTarget(GameObject obj)
    {
        if (obj == null)
            return;
        // Assumes the layout grid, then row roots named "SkillItemRootN", then slots. Four rows
        // fit without scrolling, so only the overflow rows are scrollable.
        Transform objRoot = obj.transform.parent;
        if (objRoot == null)
            return;
        Transform gridRoot = objRoot.parent;

        int hiddenCount = gridRoot.childCount - 4;
        if(hiddenCount <= 0)
        {
            return;
        }

        int index = 0;
        int fixedValue = 0;
        if (int.TryParse(objRoot.name.Replace("SkillItemRoot",""), out index))
        {
            // Rows are 92 units apart: with 7 rows (3 hidden), row 2 scrolls by 184, while row 5
            // exceeds the limit and clamps to 92 * 3 + 15 = 291. The panel is moved up and its
            // clip offset moved down by the same amount, so the visible window follows.
            if(index > hiddenCount)
            {
                fixedValue = 92 * hiddenCount + 15;
            }else
            {
                fixedValue = 92 * index ;
            }
            
            m_skillsShowScrollView.transform.localPosition = new Vector3(0, fixedValue, 0);
            m_skillsShowScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0, -fixedValue);
        }
    }

    /// <summary>
    /// Per-tab arrays indexed by CurType - 1; the slot arrays are indexed by position - 1.
    /// </summary>
    GameObject[] m_skillPanelList = null;
    Transform[] m_attackSkillList = null;
    Transform[] m_defenceSkillList = null;
    Transform[] m_universalSkillList = null;
    Transform[] m_standbySkillList = null;

    UILabel[] m_unLockLabelList = null;
    UILabel[] m_unLockDescList = null;

    string[] m_xiNameList = null;
    /// <summary>
    /// CurType is the active tab from 1 to 4 and CurId is the selected skill's table ID; both are
    /// -1 before any selection.
    /// </summary>
    int CurType = -1;
    int CurId = -1;
    bool isOpenAttr = false;
    bool isOpenDefense = false;
    bool isOpenUniversal = false;
    bool isOpenStandby = false;
    /// <summary>
    /// Open tab buttons in fixed order, rebuilt by CheckSkillOpen.
    /// </summary>
    List<GameObject> m_leftBtnsGoList = null;
    /// <summary>
    /// Slot positions filled for the current tab during the last InitCenterPanel run.
    /// </summary>
    List<int> m_showSkillPositionList = null;
}
