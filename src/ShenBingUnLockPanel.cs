/*
 * Drives the unlock view for one artifact: title, description, two attribute rows, an experience
 * bar with a moving effect, and manual and auto unlock buttons. InitPanel loads the artifact's
 * table rows and reads its experience and level from the player data pool, indexed by the
 * artifact's Order. A click, or the timer started by auto-unlock, checks progress and the backpack
 * counts of the cost items, then sends CG_LevelUpGodEnginery_Ask with the artifact ID and a
 * cost-item index. When the update event arrives for this Order, Update moves nOldExp toward the
 * new experience frame by frame and handles the unlock once the level becomes nonzero.
 * ShengBingCostItem wraps one cost-item slot and its selection highlight.
 */
using DG.Tweening;
using Shark;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShenBingUnLockPanel : ComponentBase
{
    private UISprite m_Name;
    private UILabel m_Desc;
    private UILabel m_Title;
    private UILabel m_SubTitle;
    private UILabel m_ProgressLabel;
    private UILabel[] m_AtrNames;
    private UILabel[] m_AtrValues;
    private GameObject m_BtnPanel;
    private GameObject m_UnLockSp;
    private GameObject[] m_Atrs;
    private GameObject m_RedPoint;
    private UIButton m_AutoButton;
    private UIButton m_CancelAutoButton;
    private UIButton m_UnLockButton;

    private ArtifactData ArtifactData { get { return GameManager.gameManager.PlayerDataPool.ArtifactData; } }

    /// <summary>
    /// Sizes the attribute arrays in Awake; InitInspector fills exactly two slots, so changing this
    /// needs matching entries in the attribute list.
    /// </summary>
    private int AtrCount = 2;
    private Tab_GodWeaponBase nCurData = null;
    private Tab_GodWeaponLevel nFirstLevelData = null;
    private Tab_ArtifactBase nCurArtifactData = null;
    private int nCurID = -1;
    /// <summary>
    /// Handle of the auto-unlock timer, -1 until StartAuto creates one; CancelAutoUnLock passes it
    /// to RemoveTimer.
    /// </summary>
    private int nTimeId = -1;

    private ShenBingItensifyLogic m_ShengBingLogic;

    public override void Awake()
    {
        // The arrays must exist before InitInspector writes into them.
        m_AtrNames = new UILabel[AtrCount];
        m_AtrValues = new UILabel[AtrCount];
        m_Atrs = new GameObject[AtrCount];

        InitInspector();
        // Called directly so the update-event listener is registered from Awake.
        OnEnable();

        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_UpdateGodEngineryPanel, UpdateUnLockPanel);
    }

    /// <summary>
    /// Stops auto-unlock first, so the timer does not keep sending requests while the panel is
    /// hidden. It also halts the experience animation.
    /// </summary>
    public override void OnDisable()
    {
        if (isAuto)
        {
            CancelAutoUnLock();
        }
        IsUpdateExp = false;
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateGodEngineryPanel, UpdateUnLockPanel);
    }

    public override void OnDestroy()
    {
        // Reuses OnDisable so the listener and timer are also released on destroy.
        OnDisable();
    }

    private UIProgressBar m_ExpBar;
    private GameObject m_LevelUpEffectParent;
    private GameObject m_JinDuEffectParent;
    private int nOldExp;    //上一帧经验
    private int nNewExp;    //当前经验（从网络数据获取）
    private int maxExp;     //需经
    /// <summary>
    /// Binds widgets by fixed positions in the attribute list, so reordering that list breaks these
    /// assignments.
    /// </summary>
    private void InitInspector()
    {
        var attr = GetAttrList();
        m_ExpSp = attr.m_lstSprite[0];

        m_Desc = attr.m_lstLabel[0];
        m_Title = attr.m_lstLabel[1];
        m_SubTitle = attr.m_lstLabel[2];
        m_ProgressLabel = attr.m_lstLabel[3];

        m_AtrNames[0] = attr.m_lstLabel[4];
        m_AtrNames[1] = attr.m_lstLabel[5];

        m_AtrValues[0] = attr.m_lstLabel[6];
        m_AtrValues[1] = attr.m_lstLabel[7];

        m_BtnPanel = attr.m_lstGameObj[1];
        m_UnLockSp = attr.m_lstGameObj[2];

        m_Atrs[0] = attr.m_lstGameObj[3];
        m_Atrs[1] = attr.m_lstGameObj[4];
        m_RedPoint = attr.m_lstGameObj[5];
        m_LevelUpEffectParent = attr.m_lstGameObj[7];
        m_JinDuEffectParent = attr.m_lstGameObj[8];
        m_ExpBar = attr.m_lstGameObj[9].GetComponent<UIProgressBar>();
        GameObject star = attr.m_lstGameObj[10];
        // The star effect is cloned under its parent, which is then hidden.
        NGUITools.AddChild(m_LevelUpEffectParent, star, false);
        m_LevelUpEffectParent.SetActive(false);
        GameObject jindu = attr.m_lstGameObj[11];
        NGUITools.AddChild(m_JinDuEffectParent, jindu, false);
        m_jieFengEffectRoot = attr.m_lstGameObj[12];

        m_AutoButton = attr.m_lstUIButton[0];
        m_CancelAutoButton = attr.m_lstUIButton[1];
        m_UnLockButton = attr.m_lstUIButton[2];
        m_AutoButton.onClick.Add(new EventDelegate(AutoUpdateUnLock));
        m_CancelAutoButton.onClick.Add(new EventDelegate(CancelAutoUnLock));
        m_UnLockButton.onClick.Add(new EventDelegate(OnUnLockBtnOnClick));
    }


    /// <summary>
    /// Must run before any click, timer tick or Update, because those read nCurData,
    /// nFirstLevelData and m_ShengBingLogic. The level row with ID artifactID*10000 (artifact 12
    /// gives row 120000) supplies the unlock requirement for both maxExp and nFirstLevelData.
    /// </summary>
    public void InitPanel(int artifactID, ShenBingItensifyLogic logic)
    {
        m_ShengBingLogic = logic;
        nCurID = artifactID;
        nCurData = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(artifactID);
        nCurArtifactData = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(artifactID);
        maxExp = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nCurID * 10000).Exp;
        // Starting nOldExp at the stored experience draws the bar without an animation.
        nOldExp = GameManager.gameManager.PlayerDataPool.GodEngineryExp[nCurData.Order];
        if (nCurData == null || nCurArtifactData == null) return;
        nFirstLevelData = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nCurID * 10000);
        UIManager.SetLabel(m_Title, nCurArtifactData.Title);
        UIManager.SetLabel(m_SubTitle, nCurArtifactData.SubTitle);
        UIManager.SetLabel(m_Desc, StrDictionary.GetClientDictionaryString(nCurArtifactData.DescId));

        InitAtrPanel();
        UpdateUnLockProgress();

        UpdateExp();    //应该经验值初始化

        m_RedPoint.SetActive(ArtifactData.ShenBingCanLevelUp(nCurID));
        m_ShengBingLogic.m_ItemDesc.transform.localPosition = Vector3.zero;
        // Copies the cost item currently selected in the logic; this index is what a click sends
        // as Quality.
        nCurIndex = m_ShengBingLogic.NQuaityID;
    }


    /// <summary>
    /// A locked artifact (level 0) is shown with level 1 values. The row ID is nCurID*10000+level,
    /// so artifact 12 at level 0 reads row 120001.
    /// </summary>
    private void InitAtrPanel()
    {
        int nLevel = GameManager.gameManager.PlayerDataPool.GodEngineryLvl[nCurData.Order];
        if (nLevel == 0)
        {
            nLevel = 1;
        }
        Tab_GodWeaponLevel targetData = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nCurID * 10000 + nLevel);
        if (targetData == null)
        {
            LogModule.ErrorLog("Tab_GodWeaponLevel Data isNull");
        }
        else
        {
            for (int i = 0; i < m_AtrNames.Length; i++)
            {
                var attrId = targetData.AttrIDList[i];
                // An attribute ID of -1 hides that row.
                if (attrId == -1)
                {
                    m_Atrs[i].SetActive(false);
                    continue;
                }
                else
                {
                    m_Atrs[i].SetActive(true);
                }

                string atrName = UIManager.GetAttrNameById(attrId);
                UIManager.SetLabel(m_AtrNames[i], atrName);
                UITool.AdjustLabelXSpace(m_AtrNames[i], "：");
                var valueCom = UIManager.GetAttrValueStringIncOrDel(targetData.AttrValueList[i], (EPropertyType)targetData.AttrIDList[i]);
                UIManager.SetLabel(m_AtrValues[i], valueCom);
            }
        }
    }
    /// <summary>
    /// Progress is experience*100/requirement in integer math, capped at 100. For example, 450 of
    /// 600 gives 75%. A nonzero level counts as unlocked: the buttons give way to the unlocked
    /// sprite and auto-unlock stops.
    /// </summary>
    private void UpdateUnLockProgress(bool bLevelUp = false)
    {
        //如果已经解封，则不显示解锁UI
        //否核显示
        int nValueProgress = GameManager.gameManager.PlayerDataPool.GodEngineryExp[nCurData.Order] * 100 / nFirstLevelData.Exp;
        if(nValueProgress > 100)
            nValueProgress = 100;
        UIManager.SetLabel(m_ProgressLabel, string.Format("{0}%", nValueProgress.ToString()));
        if (GameManager.gameManager.PlayerDataPool.GodEngineryLvl[nCurData.Order] != 0)
        {
            m_BtnPanel.SetActive(false);
            m_UnLockSp.SetActive(true);
            m_ShengBingLogic.m_ItemDesc.SetActive(false);
            CancelAutoUnLock();
        }
        else
        {
            m_BtnPanel.SetActive(true);
            m_UnLockSp.SetActive(false);
            m_ShengBingLogic.m_ItemDesc.SetActive(true);
        }
    }
    public void OnUnLockBtnOnClick(object obj)
    {
        OnUnLockBtnOnClick();
    }
    public void OnUnLockBtnOnClick()
    {
        if (gameObject == null)  //由于延迟，此时回调，无法获取，故过滤
            return;
        // At 100% or more the request is sent at once with the current nCurIndex, without checking
        // the backpack.
        int nValueProgress = GameManager.gameManager.PlayerDataPool.GodEngineryExp[nCurData.Order] * 100 / nFirstLevelData.Exp;
        if (nValueProgress >= 100)
        {
            Shark.CG_LevelUpGodEnginery_Ask msg = new CG_LevelUpGodEnginery_Ask();
            msg.Index = nCurID;
            msg.Quality = nCurIndex;
            NetworkSystem.Instance.SendMessage(msg);
            return;
        }

        //-------未解封ID为-1
        if(nCurIndex == -1)
        {
            if (isAuto)
                CancelAutoUnLock();
            MessageTipManager.ShowTips(2108);
            return;
        }
        //------
        nCurIndex = m_ShengBingLogic.NQuaityID;
        int nSelectIndexCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nCurData.ItemIDList[nCurIndex]);
        if (nSelectIndexCount == 0)
        {
            // Searches from the last index downward and skips the current selection. The first
            // item with a count above zero becomes the new selection through ChangeSelectItem, and
            // nothing is sent this time; the next click or timer tick sends it.
            nCurIndex = -1; //没有合适的解封材料
            //寻找最优道具ID
            int nFinalCount = -1;
            int nFinalIndex = -1;
            for (int i = nCurData.ItemIDList.Count - 1; i >= 0; i--)
            {
                if (i == m_ShengBingLogic.NQuaityID)  //当前选择不合适，不判断
                {
                    continue;
                }
                nFinalCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nCurData.ItemIDList[i]);
                if (nFinalCount > 0)
                {
                    nFinalIndex = i;
                    nCurIndex = nFinalIndex;
                    break;
                }
            }
            if(nFinalCount > 0)
            {
                m_ShengBingLogic.ChangeSelectItem(nFinalIndex);
                return;
            }
            else
            {
                // No cost item is held, so the tip shows and the cost-item display refreshes.
                MessageTipManager.ShowTips(2108);
                m_ShengBingLogic.UpdateSelectCostItem(false);
                return;
            }
        }
        //正常发送解封协议

        m_ShengBingLogic.isInit = false;    //解封时候要特效，不能下面回调，手动检测更新
        Shark.CG_LevelUpGodEnginery_Ask msg2 = new CG_LevelUpGodEnginery_Ask();
        msg2.Index = nCurID;
        msg2.Quality = nCurIndex;
        NetworkSystem.Instance.SendMessage(msg2);
    }

    Dictionary<int, int> CostItemDic = new Dictionary<int, int>();
    /// <summary>
    /// True between AutoUpdateUnLock and CancelAutoUnLock; OnDisable and the no-material path check
    /// it.
    /// </summary>
    private bool isAuto = false;

    /// <summary>
    /// Index into nCurData.ItemIDList that is sent as Quality; -1 means no held item was found.
    /// </summary>
    private int nCurIndex = -1;
    /// <summary>
    /// 发送解封消息后，该面板同步刷新
    /// </summary>
    /// <param name="index">解封序号</param>
    private void UpdateUnLockPanel(int index, bool isMark)
    {
        // Ignores events for other artifacts, so only this panel's Order starts the animation.
        if (nCurData.Order != index)
            return;
        IsUpdateExp = true;
        // Becomes the target that Update animates nOldExp toward.
        nNewExp = GameManager.gameManager.PlayerDataPool.GodEngineryExp[nCurData.Order];
        m_RedPoint.SetActive(ArtifactData.ShenBingCanLevelUp(nCurID));
        m_ShengBingLogic.UpdateSelectCostItem(true);

        //该界面应被切换，此时也会调用事件，导致数组越界。
        InitAtrPanel();
    }
    #region 自动解封
    public void AutoUpdateUnLock()
    {
        // Auto-unlock refuses to start when the selected cost item has zero count.
        int nSelectIndexCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nCurData.ItemIDList[m_ShengBingLogic.NQuaityID]);
        if(nSelectIndexCount == 0)
        {
            MessageTipManager.ShowTips(2108);
            return;
        }
        
        isAuto = true;
        m_AutoButton.gameObject.SetActive(false);
        m_CancelAutoButton.gameObject.SetActive(true);
        // Manual clicks are disabled while the timer drives OnUnLockBtnOnClick.
        m_UnLockButton.isEnabled = false;

        m_ShengBingLogic.isInit = false;    //自动解封，如果材料为0则无法自动
        
        StartCoroutineManager.inst.StartCoroutine(StartAuto());
    }
    public IEnumerator StartAuto()
    {
        yield return null;

        // Keeps the handle so CancelAutoUnLock can remove this timer.
        nTimeId = CreateAndAddTimer(0f, 0.2f, -1, false, OnUnLockBtnOnClick, null, null, null);
    }
    /// <summary>
    /// 当前星级满后，取消解封
    /// </summary>
    public void CancelAutoUnLock()
    {
        // Restores both buttons. It is called on unlock, on disable and when no cost item is left.
        isAuto = false;
        m_AutoButton.gameObject.SetActive(true);
        m_CancelAutoButton.gameObject.SetActive(false);
        m_UnLockButton.isEnabled = true;
        RemoveTimer(nTimeId);
    }
    /// <summary>
    /// Returns true if at least one entry in ItemIDList has a backpack count above zero.
    /// </summary>
    private bool ShowRedPoint()
    {
        int nCount = 0;
        for (int i = 0; i < nCurData.ItemIDList.Count; i++)
        {
            var id = nCurData.ItemIDList[i];
            int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(id);
            if (count > 0)
            {
                nCount++;
            }
        }
        return (nCount != 0);
    }
    #endregion

    #region 更新标签
    private bool IsUpdateExp = false;

    /// <summary>
    /// Runs only after UpdateUnLockPanel sets IsUpdateExp. Each frame it adds at least 1
    /// experience: with NSpeed 600 and a 0.016 s frame, 9.6 rounds to 10.
    /// </summary>
    public override void Update()
    {
        if (!IsUpdateExp) return;

        bool isLevelUpGodEngry = (GameManager.gameManager.PlayerDataPool.GodEngineryLvl[nCurData.Order] != 0);
        nOldExp += Mathf.Max(1, Convert.ToInt32(m_ShengBingLogic.NSpeed * Time.deltaTime));
        // A nonzero level means the unlock succeeded. The animation and auto mode stop, the
        // level-up panel switch event fires, and the unlock effect plays under
        // m_jieFengEffectRoot.
        if (isLevelUpGodEngry)
        {
            IsUpdateExp = false;
            CancelAutoUnLock();
            CEventManager.Instance.FireEvent(EEventType.Event_ArtifactSwitchLevelUpPanel);
            

            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jiefeng_01", m_jieFengEffectRoot, 0, "BG_UI_jiefeng", 1600);
        }
        else
        {
            // Once the animated value reaches or passes the target, it snaps to nNewExp and the
            // locked layout is restored.
            if (nOldExp >= nNewExp)
            {
                IsUpdateExp = false;
                nOldExp = nNewExp;
                UIChecker.SetActive(m_BtnPanel, true);
                UIChecker.SetActive(m_UnLockSp, false);
                UIChecker.SetActive(m_ShengBingLogic.m_ItemDesc, true);
            }
        }
        // Runs on every animated frame, including the final one, so the bar ends at the target.
        UpdateExp();
    }
    private UISprite m_ExpSp;
    private GameObject m_jieFengEffectRoot;
    private void UpdateExp()
    {
        // Fraction of the unlock requirement: 300 of 600 gives 0.5 and shows 50%.
        var target = (float)nOldExp / (float)maxExp;
        m_ExpBar.value = target;
        int nValueProgress = nOldExp * 100 / maxExp;    //换算成百分比
        if (nValueProgress > 100)
            nValueProgress = 100;
        UIManager.SetLabel(m_ProgressLabel, string.Format("{0}%", nValueProgress.ToString()));
        // Hides the progress effect when the bar is empty.
        m_JinDuEffectParent.SetActive(target > float.Epsilon);
        // Places the effect along the sprite between minWidth and width, capped at width once
        // target passes 1. For example, minWidth 10, width 210 and target 0.5 give x = 110.
        var xValue = Mathf.Min(m_ExpSp.minWidth + (m_ExpSp.width - m_ExpSp.minWidth) * target, m_ExpSp.width);
        Vector3 vecEndPos = new Vector3(xValue, 0, 0);
        m_JinDuEffectParent.transform.localPosition = vecEndPos;
    }
    #endregion
}

/// <summary>
/// One cost-item slot: an item view plus a highlight object toggled by SetSelect.
/// </summary>
public class ShengBingCostItem : ComponentBase
{
    public UIItemCtrl m_Item { get; set; }
    private GameObject m_Select;
    private bool CanUse = false;
    public override void Awake()
    {
        m_Item = CheckAndAddComp<UIItemCtrl>(this.transform.Find("SquareItemBig").gameObject);  //根据路径查找道具窗口
        m_Select = transform.Find("Select").gameObject;
    }

    public void SetSelect(bool bSelect)
    {
        // Shows or hides the highlight object found under the Select child in Awake.
        m_Select.SetActive(bSelect);
    }
}
