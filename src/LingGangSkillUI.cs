/*
 * Drives a skill-tree panel built with NGUI: a center grid of skill slots, a right-hand detail
 * panel for the selected skill, and a pop-up reset panel. Awake binds inspector references by list
 * index, creates the reset effect, subscribes to the level-up and reset events, and builds the
 * grid. The grid is refreshed by InitCenterPanel and the details by InitRightPanel. Both read the
 * shared LingGangData from the player data pool and the Tab_LingGangSkillBase table. CurId links
 * the two panels: a slot click sets it, and every detail refresh and level-up request uses it.
 * Player actions send network requests, and the panels are redrawn only when the matching events
 * come back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.Item ;
using Games.LogicObj ;
using Shark;
using UnityEngine;
using Games.Item;

/// <summary>
/// Requires GetAttrList to supply fixed-order GameObject, label and button lists; InitAttrbutes
/// reads them by index, so reordering them in the prefab silently rebinds every field.
/// </summary>
public class LingGangSkillUI : ComponentBase
{
    private UnityEngine.GameObject m_firstSkillPrefab = null;
    private UnityEngine.GameObject m_normalSkillPrefab = null;
    private UnityEngine.GameObject m_higherSkillPrefab = null;
    private UnityEngine.GameObject m_finalSkillPrefab = null;

    //重置技能面板相关
    private UIItemCtrl m_resetItemCtrl = null;
    private UnityEngine.GameObject m_maxLevel = null;
    private UnityEngine.GameObject m_maxLevelPanel = null;
    private UnityEngine.GameObject m_curLevelPanel = null;
    private UnityEngine.GameObject m_nextLevelPanel = null;

    private GrayUISprite m_SkillIcon = null;

    private Transform m_skillListRoot = null;

    private UILabel m_resetPanelDesc = null;

    private UILabel m_skillPointLabel = null;
    private UILabel m_maxLevelPanelDesc = null;
    private UILabel m_curLevelPanelDesc = null;
    private UILabel m_nextLevelPanelDesc = null;
    private UILabel m_qianZhiTitle = null;
    private UILabel m_qianZhiSkillDesc = null;
    private UILabel m_skillLevelLabel = null;
    private UILabel m_skillNameLabel = null;
    /// <summary>
    /// NGUI bracketed hex color tags, wrapped around text by ChatTool.SetTextColor; green marks a
    /// met condition and red an unmet or locked one.
    /// </summary>
    private const string SKILLDESCCOLOR_GREEN = "[34BA45]";
    private const string SKILLDESCCOLOR_RED = "[F93F4C]";
    
    /// <summary>
    /// Table ID of the selected skill; -1 until a slot is selected, and InitRightPanel does nothing
    /// while the table has no row for it.
    /// </summary>
    private int CurId = -1;
    /// <summary>
    /// Read through the player data pool on every access rather than cached, so it always reflects
    /// the latest server data.
    /// </summary>
    private LingGangData LingGangData { get { return GameManager.gameManager.PlayerDataPool.LingGangData; } }
    /// <summary>
    /// Item ID of the reset book, used both to count owned copies and to price a purchase in
    /// OnResetBtnClick and ResetBtnClick.
    /// </summary>
    private const int ResetBookID = 103057012;
    private Obj_MainPlayer vMainPlayer
    {
        get { return Singleton<ObjManager>.Instance.MainPlayer; }
    }
    private GameObject m_resetPanel = null;
    private UILabel m_levelUpBtnLabel = null;
    
    private UIButton m_levelUpBtn = null;
    private GameObject m_redPointGo = null;
    private UIScrollView m_skillMaxDescScrollView = null;
    private UIScrollView m_skillCurDescScrollView = null;
    private UIScrollView m_skillNextDescScrollView = null;

    private UnityEngine.GameObject m_resetEffectRoot = null;
    private UnityEngine.GameObject m_resetEffectPrefab = null;
    private UnityEngine.GameObject m_resetEffect = null;
    
    //路线到达特效
    private GameObject m_skillPathEffectPrefab = null;
    private Transform m_skillEffectList = null;
    /// <summary>
    /// Slot transforms in child order of m_skillListRoot, indexed by a table row's Position minus
    /// one.
    /// </summary>
    private Transform[] m_skillsRootArry = null;
    /// <summary>
    /// Parallel array from m_skillEffectList, indexed the same way, holding each slot's path-effect
    /// bars.
    /// </summary>
    private Transform[] m_skillEffectsRootArry = null;
    /// <summary>
    /// Name given to the instantiated skill prefab under a slot; the lookups that find an existing
    /// button depend on it.
    /// </summary>
    private const string RealSkillName = "RealSkill";
    private const string ExpBarStr = "ExpBarBg";
    /// <summary>
    /// Group tag for the level-up effects so that OnDisable can remove them all with one call.
    /// </summary>
    private const string EffectGroupName = "levelUpEffect";
    private int m_BitNum = 0;
    
    private UnityEngine.GameObject RightPanel = null;
    
    private GameObject m_pointEffectRoot = null;

    public override void Awake()
    {
        // Bit count passed to UIItemCtrl.ChangeItem when the reset book is displayed.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(10100);
        // Order matters: InitEffect needs the prefab and root bound here, and Start needs the list
        // roots.
        InitAttrbutes();
        InitEffect();
        HandleOnEnable();
        Start();
        UIAnimationUtil.Animation_6(RightPanel,280,0.3f);
    }
    //初始化特效
    private void InitEffect()
    {
        m_resetEffect = GameObject.Instantiate(m_resetEffectPrefab, m_resetEffectRoot.transform);
        m_resetEffectRoot.SetActive(false);
    }

    public void HandleOnEnable()
    {
        // Registered once from Awake and removed only in OnDestroy, so these handlers stay
        // subscribed while the component is disabled.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingGangSkillLevelUp, OnLingGangLevelUp);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_LingGangSkillReset, OnResetLingGang);
    }
    public void HandleOnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingGangSkillLevelUp, OnLingGangLevelUp);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_LingGangSkillReset, OnResetLingGang);
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        HandleOnDisable();
    }
    public override void OnDisable()
    {
        // Clears running level-up effects and hides both reset effect roots, so reopening the
        // panel does not replay stale effects.
        EffectManager.Instance.RemoveByGroupName(EffectGroupName);
        m_resetEffectRoot.SetActive(false);
        m_pointEffectRoot.SetActive(false);
    }

    private void InitAttrbutes()
    {
        // With no attribute list every field stays null and later methods that dereference them
        // will throw, so the prefab must provide it.
        var attibute = GetAttrList();
        if (attibute == null)
            return;

        var gameObjList = attibute.m_lstGameObj;
        var labelList = attibute.m_lstLabel;
        var btnList = attibute.m_lstUIButton;

        // The four slot prefabs are chosen in InitCenterPanel by a row's BorderType, 1 to 4 in
        // this order.
        m_firstSkillPrefab = gameObjList[0];
        m_normalSkillPrefab = gameObjList[1];
        m_higherSkillPrefab = gameObjList[2];
        m_finalSkillPrefab = gameObjList[3];

        m_resetItemCtrl = this.CheckAndAddComp<UIItemCtrl>(gameObjList[4]);
        m_maxLevel = gameObjList[5];
        m_maxLevelPanel = gameObjList[6];
        m_curLevelPanel = gameObjList[7];
        m_nextLevelPanel = gameObjList[8];

        m_SkillIcon = gameObjList[9].GetComponent<GrayUISprite>();

        m_skillListRoot = gameObjList[10].transform;
        m_resetPanel = gameObjList[11];
        
        m_redPointGo = gameObjList[13];
        m_skillMaxDescScrollView = gameObjList[14].GetComponent<UIScrollView>();
        m_skillCurDescScrollView = gameObjList[15].GetComponent<UIScrollView>();
        m_skillNextDescScrollView = gameObjList[16].GetComponent<UIScrollView>();
        m_resetEffectRoot = gameObjList[18];
        m_resetEffectPrefab = gameObjList[19];
        m_skillPathEffectPrefab = gameObjList[20];
        m_skillEffectList = gameObjList[21].transform;
        
        RightPanel = gameObjList[22];
        
        m_pointEffectRoot = gameObjList[23];
        // Hidden until a reset event turns it on in OnResetLingGang.
        m_pointEffectRoot.SetActive(false);
        
        m_resetPanelDesc = labelList[0];
        m_skillPointLabel = labelList[1];
        m_maxLevelPanelDesc = labelList[2];
        m_curLevelPanelDesc = labelList[3];
        m_nextLevelPanelDesc = labelList[4];
        m_qianZhiTitle = labelList[5];
        m_qianZhiSkillDesc = labelList[6];
        m_skillLevelLabel = labelList[7];
        m_skillNameLabel = labelList[8];
        m_levelUpBtnLabel = labelList[9];

        // Button 0 confirms a reset, 1 opens the reset panel, 2 requests a level-up, 3 closes the
        // reset panel and 4 cancels it.
        btnList[0].onClick.Add(new EventDelegate(OnResetBtnClick));
        btnList[1].onClick.Add(new EventDelegate(OnClickResetBtn));
        btnList[2].onClick.Add(new EventDelegate(OnClickLevelUp));
        btnList[3].onClick.Add(new EventDelegate(OnClickResetPanelCloseBtn));
        btnList[4].onClick.Add(new EventDelegate(OnCilckResetPanelCancelBtn));

        m_levelUpBtn = btnList[2];
    }

    private void Start ()
    {
        // Integer division of the cached UI value: OnClickResetBtn stores 32, and 32/10 == 3, so a
        // panel that was left on the reset pop-up reopens it.
        int nIndex = UIManager.GetCacheUIInfo()/10;
        if (nIndex == 3)
            OnClickResetBtn();

        // The slot arrays must exist before InitPanel, because InitCenterPanel and the initial
        // selection both index into them.
        m_skillsRootArry = SetSkillList(m_skillListRoot);
        m_skillEffectsRootArry = SetSkillList(m_skillEffectList);
        InitPanel();
    }

    private void InitPanel()
    {
        InitCenterPanel();
        
        // A player with no learned skill has a non-positive ID, so the selection falls back to ID
        // 1 and a detail view is always shown at start.
        int lastLearnSkillId = GameManager.gameManager.PlayerDataPool.LingGangData.LastLearnSkillId;
        if (lastLearnSkillId <= 0)
            lastLearnSkillId = 1;
        if (m_skillsRootArry != null)
        {
            List<Tab_LingGangSkillBase> dataList = DataInstance<Tab_LingGangSkillBase>.Instance.ListData;
            for (int i = 0; i < dataList.Count; i++)
            {
                if (dataList[i].ID == lastLearnSkillId)
                {
                    // Position is one-based; the found row's RealSkill object is passed as if it
                    // had been clicked, which selects that slot and fills the right panel.
                    OnSkillBtnClick(m_skillsRootArry[dataList[i].Position - 1].Find(RealSkillName).gameObject);
                    break;
                }
            }
        }
        // Tells listeners to recompute the tab red-point after the grid is rebuilt.
        CEventManager.Instance.FireEvent(EEventType.Event_LingGangTabRedPoint, null);
    }

    /// <summary>
    /// Collects the direct children of a panel in sibling order; an empty panel yields an empty
    /// array.
    /// </summary>
    private Transform[] SetSkillList(Transform panel)
    {
        Transform[] skillRootArry = new Transform[panel.childCount];
        for (var i = 0; i < panel.childCount; i++)
        {
            Transform skillRoot = panel.GetChild(i);
            skillRootArry[i] = skillRoot;
        }
        return skillRootArry;
    }
    
    //属性升级逻辑
    private void OnLingGangLevelUp(int nId)
    {
        // Sets a 0.3 second delay value in the player data pool before the panels redraw.
        GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.3f;
        InitCenterPanel();
        InitRightPanel();
        Tab_LingGangSkillBase dataById = DataInstance<Tab_LingGangSkillBase>.Instance.GetDataById(nId);
        if (dataById != null)
        {
            int idx = dataById.Position - 1;
            // Rows with a Position outside the built slots get no effect, but the redraw above has
            // already happened.
            if(idx < 0 || idx >= m_skillsRootArry.Length)
                return;
            
            Transform skillRoot = m_skillsRootArry[idx];
            Transform realSillRoot = null;
            if (skillRoot.Find(RealSkillName))
            {
                realSillRoot = skillRoot.Find(RealSkillName);
                if (realSillRoot)
                {
                    Transform tran = realSillRoot.Find("EffectRoot");
                    if (tran)
                    {
                        // Tagged with EffectGroupName so that OnDisable can remove it.
                        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jinengshengji_01", tran.gameObject, 0,
                            EffectGroupName, 1300);
                    }
                }
            }
        }
        CEventManager.Instance.FireEvent(EEventType.Event_LingGangTabRedPoint, null);
    }
    //重置心法
    private void OnResetLingGang(bool isShowTips)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(23028, 1f);
        if (isShowTips)
            MessageTipManager.ShowTips(4590);
        // Deactivating before activating forces the effect roots through a fresh enable even when
        // they are already active.
        m_resetEffectRoot.SetActive(false);
        m_resetEffectRoot.SetActive(true);
        m_pointEffectRoot.SetActive(false);
        m_pointEffectRoot.SetActive(true);
        // Sets the stored last-learned skill to 1 so that InitPanel selects the first skill after
        // the reset.
        GameManager.gameManager.PlayerDataPool.LingGangData.LastLearnSkillId = 1;
        InitPanel();
        InitRightPanel();
    }
    /// <summary>
    /// Expects go to be a slot's RealSkill child: the slot's own name must parse as an integer
    /// Position, and clicks on slots with non-numeric names are ignored.
    /// </summary>
    public void OnSkillBtnClick(GameObject go)
    {
        int nPos = -1;
        if (!int.TryParse(go.transform.parent.name, out nPos))
            return;

        if (nPos < 0)
            return;

        ClearAllSelectPanel();
        List<Tab_LingGangSkillBase> dataList = DataInstance<Tab_LingGangSkillBase>.Instance.ListData;
        // Takes the first row whose Position matches; if none matches, CurId keeps its previous
        // value while the highlight still moves.
        for (int i = 0; i < dataList.Count; i++)
        {
            if (dataList[i].Position == nPos)
            {
                CurId = dataList[i].ID;
                break;
            }
        }
        Transform selectTransform = go.transform.Find("SelectIcon");
        if (selectTransform != null)
            selectTransform.gameObject.SetActive(true);

        InitRightPanel();
    }

    /// <summary>
    /// Assigned as the click handler of every created slot button; it adds the click sound before
    /// the shared selection logic.
    /// </summary>
    public void OnSkillBtnSound(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        OnSkillBtnClick(go);
    }
    /// <summary>
    /// Hides the SelectIcon under every slot's RealSkill so that only one slot shows as selected.
    /// </summary>
    private void ClearAllSelectPanel()
    {
        if (m_skillsRootArry == null)
            return;
        Transform realSkillTransform = null;
        Transform selectTransform = null;
        for (int i = 0; i < m_skillsRootArry.Length; i++)
        {
            realSkillTransform = m_skillsRootArry[i].Find(RealSkillName);
            if (realSkillTransform != null)
            {
                selectTransform = realSkillTransform.Find("SelectIcon");
                if (selectTransform != null)
                    selectTransform.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Builds or refreshes every slot for the main player's school: the path-effect bar, the skill
    /// button with icon, gray locked state, level text and a level-up marker. Does nothing before
    /// the player or the slot array exists.
    /// </summary>
    private void InitCenterPanel()
    {
        if (vMainPlayer == null)
            return;

        if (m_skillsRootArry == null)
            return;

        Transform skillRootSub = null;
        var menpaiValue = vMainPlayer.MenPai;
        SMDLingGangSkillData lingGangSkillData = null;
        var spec_LingGangSkillList = DataInstance<Tab_LingGangSkillBase>.Instance.ListData;

        for (int i = 0; i < spec_LingGangSkillList.Count; ++i)
        {
            var info = spec_LingGangSkillList[i];
            // A MenPai of zero or less applies to every school; any other value shows the row only
            // to players of that school.
            if (info.MenPai > 0 && info.MenPai != menpaiValue)
                continue;

            int idx = info.Position - 1;
            if(idx < 0 || idx >= m_skillsRootArry.Length)
                continue;
            Transform skillEffectsRoot = m_skillEffectsRootArry[idx];
            // Only children named ExpBarBg are handled; each gets its path effect instantiated
            // once, because an EffectRoot that already has children is skipped.
            for (int j = 0; j < skillEffectsRoot.childCount; j++)
            {
                if (skillEffectsRoot.GetChild(j).name.Equals(ExpBarStr))
                {
                    Transform skillEffectRoot = skillEffectsRoot.GetChild(j).Find("EffectRoot");
                    if (skillEffectRoot.childCount <= 0)
                    {
                        Instantiate(m_skillPathEffectPrefab, skillEffectRoot);
                    }

                    // Row 21 shows its effect only when CanShowEffect allows it and the
                    // prerequisite ID at this child's index is positive and has been learned at
                    // level 1 or higher; other rows depend on CanShowEffect alone.
                    if (info.ID == 21)
                    {
                        if (LingGangData.CanShowEffect(info.ID))
                        {
                            if (info.UnLockIdList[j] > 0)
                            {
                                SMDLingGangSkillData skillData =
                                    LingGangData.GetSkillDataById(info.UnLockIdList[j]);
                                if (skillData == null)
                                {
                                    skillEffectRoot.gameObject.SetActive(false);
                                }
                                else
                                {
                                    if (skillData.Level > 0)
                                        skillEffectRoot.gameObject.SetActive(true);
                                    else
                                        skillEffectRoot.gameObject.SetActive(false);
                                }
                            }
                            else
                            {
                                skillEffectRoot.gameObject.SetActive(false);
                            }
                        }
                        else
                        {
                            skillEffectRoot.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        skillEffectRoot.gameObject.SetActive(LingGangData.CanShowEffect(info.ID));
                    }
                }
            }

            Transform skillsRoot = m_skillsRootArry[idx];
            GameObject skillRoot;
            // Existing buttons are reused; a new one is created only the first time a slot is
            // filled, from the prefab matching BorderType.
            if (skillsRoot.Find(RealSkillName))
            {
                skillRoot = skillsRoot.Find(RealSkillName).gameObject;
            }
            else
            {
                switch (info.BorderType)
                {
                    case 1:
                        skillRoot = NGUITools.AddChild(skillsRoot.gameObject, m_firstSkillPrefab, false);
                        break;
                    case 2:
                        skillRoot = NGUITools.AddChild(skillsRoot.gameObject, m_normalSkillPrefab, false);
                        break;
                    case 3:
                        skillRoot = NGUITools.AddChild(skillsRoot.gameObject, m_higherSkillPrefab, false);
                        break;
                    case 4:
                        skillRoot = NGUITools.AddChild(skillsRoot.gameObject, m_finalSkillPrefab, false);
                        break;
                    default:
                        skillRoot = null;
                        break;
                }

                if (skillRoot != null)
                {
                    // Renaming to RealSkillName makes later refreshes find this object instead of
                    // adding another copy.
                    skillRoot.name = RealSkillName;
                    UIEventListener.Get(skillRoot).onClick = OnSkillBtnSound;
                }
            }

            // An unknown BorderType leaves skillRoot null, and the method returns here without
            // processing any further rows.
            if (skillRoot == null)
                return;

            skillRootSub = skillRoot.transform;
            
            skillRootSub.gameObject.SetActive(true);

            lingGangSkillData = LingGangData.GetSkillDataById(info.ID);
            // A skill with no server data counts as locked, which grays its icon and shows level
            // 0.
            bool isLocked = lingGangSkillData == null;

            Transform tfSkillIcon = skillRootSub.Find("SkillIcon");
            if (tfSkillIcon != null)
            {
                var attrGrayUISprite = tfSkillIcon.GetComponent<GrayUISprite>();
                if (attrGrayUISprite != null)
                {
                    UIManager.SetSprite(attrGrayUISprite, info.Icon);
                    if (isLocked)
                        attrGrayUISprite.SetGray();
                    else
                        attrGrayUISprite.ClearGray();
                }
            }

            tfSkillIcon = skillRootSub.Find("level");
            if (tfSkillIcon != null)
            {
                int level = isLocked ? 0 : lingGangSkillData.Level;
                // Shown as current/max, e.g. "0/5" for a locked skill whose MaxLevel is 5.
                UIManager.SetLabel(tfSkillIcon.GetComponent<UILabel>(),
                    string.Format("{0}/{1}", level, info.MaxLevel));
            }

            tfSkillIcon = skillRootSub.Find("AddSprite");
            if (tfSkillIcon != null)
            {
                // The plus marker follows CanLevelUp for this skill.
                tfSkillIcon.gameObject.SetActive(LingGangData.CanLevelUp(info.ID));
            }
        }
    }

    /// <summary>
    /// Fills the detail panel for CurId: icon and name, level text, prerequisite summary, the
    /// max-or-current effect text, the next-level text, red point and button state. It finishes by
    /// refreshing the point counter.
    /// </summary>
    private void InitRightPanel()
    {
        Tab_LingGangSkillBase skillInfo = DataInstance<Tab_LingGangSkillBase>.Instance.GetDataById(CurId);
        if (skillInfo == null)
            return;
        SMDLingGangSkillData skillData = LingGangData.GetSkillDataById(CurId);
        bool bIsLocked = skillData == null;
        UIManager.SetSprite(m_SkillIcon, skillInfo.Icon);
        if (bIsLocked)
        {
            m_SkillIcon.SetGray();
        }
        else
        {
            m_SkillIcon.ClearGray();
        }

        UIManager.SetLabel(m_skillNameLabel, skillInfo.Name);
        UIManager.SetLabel(m_skillLevelLabel,
            ChatTool.SetTextColor(bIsLocked ? SKILLDESCCOLOR_RED : SKILLDESCCOLOR_GREEN,
                (bIsLocked ? 0 : skillData.Level) + "/" + skillInfo.MaxLevel));

        int unLockLevel = 0;
        int curLevel = 0;
        UIManager.SetLabel(m_qianZhiTitle, StrDictionary.GetClientDictionaryString(4591));
        // curLevel here counts the positive prerequisite IDs and decides the layout chosen by the
        // switch below.
        for (int i = 0; i < skillInfo.UnLockIdList.Count; i++)
        {
            if (skillInfo.UnLockIdList[i] > 0)
            {
                ++curLevel;
            }
        }
        bool isShowTitle = false;
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < skillInfo.UnLockIdList.Count; i++)
        {
            
            if (!isShowTitle)
            {
                if (skillInfo.UnLockIdList[i] > 0)
                {
                    isShowTitle = true;
                }
            }
            Tab_LingGangSkillBase tmpSkillBase =
                DataInstance<Tab_LingGangSkillBase>.Instance.GetDataById(skillInfo.UnLockIdList[i]);
            if (tmpSkillBase != null)
            {
                SMDLingGangSkillData tmpSkillData = LingGangData.GetSkillDataById(tmpSkillBase.ID);
                // unLockLevel sums the learned levels of every prerequisite found in the table;
                // unlearned ones add 0.
                unLockLevel += tmpSkillData != null ? tmpSkillData.Level : 0;
                // Layout per prerequisite count. With 4 names it yields "A、B", "C、D", two per
                // line; with 3 it yields "A、B", "C"; with 2 one name per line; counts above 4 add
                // no names.
                switch (curLevel)
                {
                    case 1:
                        sb.Append(tmpSkillBase.Name);
                        break;
                    case 2:
                        sb.AppendLine(tmpSkillBase.Name);
                        break;
                    case 3:
                        if(i==0)
                            sb.Append(tmpSkillBase.Name+"、");
                        else
                            sb.AppendLine(tmpSkillBase.Name);
                        break;
                    case 4:
                        if(i == 0 || i == 2)
                            sb.Append(tmpSkillBase.Name+"、");
                        else
                            sb.AppendLine(tmpSkillBase.Name);
                        break;
                }
            }
        }

        if (isShowTitle)
        {
            m_qianZhiTitle.gameObject.SetActive(true);
            m_qianZhiSkillDesc.gameObject.SetActive(true);
            // Appends the combined level against UnLockValue, e.g. levels 2 and 1 with UnLockValue
            // 5 give "3/5" in red; the dictionary prefix is added only when there are two or more
            // prerequisites.
            var end = (curLevel > 1 ? StrDictionary.GetClientDictionaryString(4592) : "") + " " + unLockLevel + "/" + skillInfo.UnLockValue;
            sb.Append(end);
            UIManager.SetLabel(m_qianZhiSkillDesc,
                ChatTool.SetTextColor(unLockLevel < skillInfo.UnLockValue ? SKILLDESCCOLOR_RED : SKILLDESCCOLOR_GREEN,
                    sb.ToString()));
        }
        else
        {
            m_qianZhiTitle.gameObject.SetActive(false);
            m_qianZhiSkillDesc.gameObject.SetActive(false);   
        }



        // A locked skill is never at max level, so its next-level text for level 1 is still shown.
        bool bIsMaxLevel = !bIsLocked && skillData.Level >= skillInfo.MaxLevel;
        // A locked skill previews its effect at MaxLevel in the max panel, while an unlocked one
        // shows its current level in the current panel.
        m_maxLevelPanel.SetActive(bIsLocked);
        m_curLevelPanel.SetActive(!bIsLocked);
        List<float> list = new List<float>();
        // Only positive parameters are passed on, so zero entries drop out and the placeholder
        // order follows the remaining ones.
        for (int i = 0; i < skillInfo.DescParamList.Count; i++)
        {
            if (skillInfo.DescParamList[i] > 0)
            {
                list.Add(skillInfo.DescParamList[i]);
            }
        }

        if (bIsLocked)
        {
            string maxStr = GetDescString(skillInfo.MaxLevel,skillInfo.StrDescId,list);

            UIManager.SetLabel(m_maxLevelPanelDesc, maxStr);
            m_skillMaxDescScrollView.ResetPosition();
        }
        else
        {
            string maxStr = GetDescString(skillData.Level,skillInfo.StrDescId,list);

            UIManager.SetLabel(m_curLevelPanelDesc, maxStr);
            m_skillCurDescScrollView.ResetPosition();
        }

        m_nextLevelPanelDesc.gameObject.SetActive(!bIsMaxLevel);
        m_maxLevel.SetActive(bIsMaxLevel);
        if (!bIsMaxLevel)
        {
            // The next level is the current level plus one, or 1 for a locked skill.
            int level = (skillData!=null?skillData.Level:0) + 1;
            string curStr = GetDescString(level,skillInfo.StrDescId,list);
            UIManager.SetLabel(m_nextLevelPanelDesc, curStr);
            m_skillNextDescScrollView.ResetPosition();
        } 
        m_redPointGo.SetActive(LingGangData.CanLevelUp(CurId));
        // isEnabled is written only when it is still equal to bIsMaxLevel, so the button changes
        // state only when needed and is disabled exactly at max level.
        if(m_levelUpBtn.isEnabled == bIsMaxLevel)
            m_levelUpBtn.isEnabled = !bIsMaxLevel;
        
        UIManager.SetLabel(m_levelUpBtnLabel,bIsMaxLevel?StrDictionary.GetClientDictionaryString(1672058):StrDictionary.GetClientDictionaryString(1672059));
        
        InitPoint();
    }

    /// <summary>
    /// Each parameter is scaled by the level and formatted into dictionary string nStrId; e.g.
    /// params [0.5, 10] at level 3 give "1.5" and "30". An empty or null list uses the string
    /// without arguments.
    /// </summary>
    private string GetDescString(int nLevel, int nStrId, List<float> list)
    {
        string[] temp = null;
        if (list != null && list.Count > 0)
        {
            temp = new string[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                temp[i] = (list[i]*nLevel).ToString();
            }
        }

        var max = temp == null ? StrDictionary.GetClientDictionaryString(nStrId): StrDictionary.GetClientDictionaryString(nStrId, temp);
        return max;
    }


    /// <summary>
    /// Unused points show green when at least one is left and red at zero.
    /// </summary>
    private void InitPoint()
    {
        string str = ChatTool.SetTextColor(
            LingGangData.UnusePoint > 0 ? SKILLDESCCOLOR_GREEN : SKILLDESCCOLOR_RED,
            LingGangData.UnusePoint.ToString());
        UIManager.SetLabel(m_skillPointLabel, str);
    }

    /// <summary>
    /// Sends a level-up request for CurId only; the panels are redrawn when the level-up event
    /// comes back through OnLingGangLevelUp.
    /// </summary>
    private void OnClickLevelUp()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        CG_LingGangSkillLevelUp_Ask ask = new CG_LingGangSkillLevelUp_Ask();
        ask.Id = CurId;
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// Confirm button of the reset panel. It sends the reset request at once when the player owns a
    /// reset book; otherwise it asks to buy one through a confirm box whose OK runs ResetBtnClick.
    /// </summary>
    public void OnResetBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        int nResetCost = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(ResetBookID);
        if (nResetCost <= 0)
        {
            int nCostYinLiang = ShopHelper.GetItemMoneyCost(ResetBookID, 1);
            // A negative price means the book cannot be bought, and the reset is abandoned with
            // the panel left open.
            if (nCostYinLiang <0)
                return;
            OnCloseResetPanelBtnClick();
            string content = StrDictionary.GetClientDictionaryString(4589, nCostYinLiang);
            MessageBoxLogic.OpenOKCancelBox(content, null, ResetBtnClick);
        }
        else
        {
            CG_ReSetLingGangSkill_Ask ask = new CG_ReSetLingGangSkill_Ask();
            NetworkSystem.Instance.SendMessage(ask);
            OnCloseResetPanelBtnClick();
        }
    }

    private void OnCilckResetPanelCancelBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        OnCloseResetPanelBtnClick();
    }
    
    private void OnClickResetPanelCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
        OnCloseResetPanelBtnClick();
    }

    /// <summary>
    /// Plays the shared closing animation and hides the panel at its end through CloseResetPanel.
    /// </summary>
    public void OnCloseResetPanelBtnClick()
    {
        UIAnimationUtil.CommonCloseUI(m_resetPanel,CloseResetPanel);
    }

    public void CloseResetPanel()
    {
        m_resetPanel.SetActive(false);
    }

    /// <summary>
    /// Opens the reset pop-up with the reset book shown against a needed count of 1. It records
    /// cache value 32 so that Start can reopen the pop-up later.
    /// </summary>
    private void OnClickResetBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        UIManager.AddCacheUIInfo(32);
        int itemID = ResetBookID;
        Tab_CommonItem commonItemInfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemID);
        if (commonItemInfo == null)
        {
            return;
        }

        // No pop-up when no skill has been learned yet; a tip is shown instead.
        if (LingGangData.SkillData.Count <= 0)
        {
            MessageTipManager.ShowTips(4595);
            return;
        }
            
        int resetCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemID);
        UIAnimationUtil.AddPopUIAnimation(2, m_resetPanel);
         
        // Reuses the control's existing item when there is one; CleanUp clears it before the reset
        // book ID and owned count are written in.
        CItem resetItem = m_resetItemCtrl.Item;
        if (resetItem == null)
        {
            resetItem = new CItem();
        }
        resetItem.CleanUp();
        resetItem.ItemId = itemID;
        resetItem.ItemCount = resetCount;
        m_resetItemCtrl.SetNeedCount(1, false, false);
        m_resetItemCtrl.ChangeItem(resetItem, m_BitNum);
        m_resetItemCtrl.SetBtnOnClickNoneBtn();
        
        UIManager.SetLabel(m_resetPanelDesc,StrDictionary.GetClientDictionaryString(4588));
    }

    /// <summary>
    /// OK handler of the purchase confirmation: it opens the recharge UI when the player's YuanBao
    /// is below the book price, and otherwise sends the reset request.
    /// </summary>
    public void ResetBtnClick()
    {
        int nResetCost = ShopHelper.GetItemMoneyCost(ResetBookID,1);
        int moneyValues = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
        if (moneyValues < nResetCost)
        {
            UIManager.ShowUI(UIInfo.TipRecharge, null);
            return;
        }
        CG_ReSetLingGangSkill_Ask ask = new CG_ReSetLingGangSkill_Ask();
        NetworkSystem.Instance.SendMessage(ask);
    }
}
