/*
 * Hosts the bloodline screen's two tabs, level-up and mix, under a shared title bar and a diamond
 * tab strip. GetTabBtns wires the inspector objects, opens the tab stored in UIManager's cache, or
 * the first tab, and refreshes both tabs' red dots. InitPageOfCommond attaches the level-up or mix
 * component to a page object and registers it. OnSwitchTab shows the matching page and background,
 * caches the index and plays a click sound. Registered events let other code switch tabs, open the
 * mix tab or refresh the red dots.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;
using Games.Blood;
using Games.Item;

/// <summary>
/// 血脉
/// </summary>
public class BloodCultureLogic : PopUIControl
{
    /// <summary>
    /// Values start at 1 to match the page indices used by InitPageOfCommond and
    /// SetPanelActiveOfCommond. OnSwitchTab's tab index starts at 0, so tab 0 maps to LevelUp (1)
    /// and tab 1 to Mix (2).
    /// </summary>
    enum TabType
    {
        LevelUp = 1,    //血脉升级
        Mix,            //血脉融合
    }
    private UICommonTitle m_commonTitle;
    //tab按钮
    private UICommonRightDiamondTabs m_Tabs;
    private int[] bloodName = { 2, 2, 1, 4, 3};
    private int[] Chang = { 174, 94, 152, 162, 204, 184 };

    GameObject m_LevelUpBg;
    GameObject m_MixBg;

    //最大等级
    public const int BloodMaxLvl = 200;

    const int PROPERTY_DESC_STR_DICT_ID_STA = 20000;                                //不同属性的描述字典表ID起始索引

    const string EFFECT_NAME_ZhanDouli = "BG_ui_zhandouli_01_pop";//战斗力

    protected override int SubPanelBaseId
    {
        get
        {
            return 2700;
        }
    }

    protected override bool IsCommonTabs
    {
        get { return true; }
    }

    protected override void GetTabBtns()
    {
        // InitInspector must run before SwitchPanel, because OnSwitchTab toggles the background
        // objects that InitInspector assigns.
        MainPanel = this.transform.Find("MainPanelInfo");
        InitInspector();
        SwitchPanel();
        UpDateAllRedPoint();
    }

    private void InitInspector()
    {
        var attrList = GetAttrList();

        var go = attrList.m_lstGameObj;
        m_commonTitle = CheckAndAddComp<UICommonTitle>(go[0]);
        //显示三种货币
        m_commonTitle.Init(330, false, true, MONEYTYPE.MONEYTYPE_APPOINT, MONEYTYPE.ITEM_900000002, MONEYTYPE.MONEYTYPE_COPPER);
        m_Tabs = CheckAndAddComp<UICommonRightDiamondTabs>(go[1]);
        // The tab strip is given the title, so the title has to be set up first.
        m_Tabs.InitTabs(m_commonTitle);
        m_LevelUpBg = go[2];
        m_MixBg = go[3];
    }
    /// <summary>
    /// A null page object returns before any component is added; indices other than 1 and 2 are
    /// ignored.
    /// </summary>
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null)
        {
            return;
        }
        switch (nIndex)
        {
            case (int)TabType.LevelUp:
                var levelUp = CheckAndAddComp<BloodLevelUpPanel>(go);
                levelUp.ProcessInit();
                AddCompentList(levelUp);
                break;
            case (int)TabType.Mix:
                var mix = CheckAndAddComp<BloodMixPanel>(go);
                mix.ProcessInit();
                AddCompentList(mix);
                break;

        }
    }

    /// <summary>
    /// 切换面板
    /// </summary>
    void SwitchPanel()
    {
        // A negative cached value falls back to tab 0.
        var index = UIManager.GetCacheUIInfo();
        if (index < 0)
        {
            index = 0;
        }
        OnSwitchTab(index);
    }
    /// <summary>
    /// Each registration has a matching removal in UnRegisterEvent, which also removes the combat
    /// power effect group.
    /// </summary>
    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OpenBloodMixUp, OpenMixPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBloodRed, UpDateAllRedPoint);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, OnSwitchTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchPanel, SwitchPanel);
    }
    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OpenBloodMixUp, OpenMixPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBloodRed, UpDateAllRedPoint);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, OnSwitchTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchPanel, SwitchPanel);
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_ZhanDouli);
    }

    #region 点击处理

    public void OnClickHelp()
    {
        // Turns the dictionary text's literal backslash-n sequences into real line breaks.
        var str = StrDictionary.GetClientDictionaryString(3438).Replace("\\n", "\n"); ;
        var title = StrDictionary.GetClientDictionaryString(3437);
        HelpTipsUI.OpenWaitBox(str, title);
    }

    public void DeleteAllUnlockEff()
    {

    }

    #endregion


    /// <summary>
    /// 关闭界面处理
    /// </summary>
    public void OnClickClostBtn()
    {
        UIManager.CloseUI(UIInfo.BloodCulture);
    }

    /// <summary>
    /// 切换页签
    /// </summary>
	public void OnSwitchTab(int tabIndex)
    {
        // An index other than 0 or 1 changes no page but is still cached and still plays the
        // sound.
        if (m_Tabs != null) m_Tabs.SwitchTab(tabIndex);
        switch (tabIndex)
        {
            case 0:
                {
                    SetPanelActiveOfCommond((int)TabType.LevelUp);
                    m_LevelUpBg.SetActive(true);
                    m_MixBg.SetActive(false);
                    break;
                }
            case 1:
                {
                    SetPanelActiveOfCommond((int)TabType.Mix);
                    m_MixBg.SetActive(true);
                    m_LevelUpBg.SetActive(false);
                    break;
                }
        }

        // The index is cached so that SwitchPanel reopens this tab next time.
        UIManager.AddCacheUIInfo(tabIndex);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }
    /// <summary>
    /// 血脉升级界面按钮点击
    /// </summary>
    public void OnClickBloodLevelUp()
    {
        
    }

    /// <summary>
    /// 打开血脉融合面板
    /// </summary>
    /// <param name="Index"></param>
    public void OpenMixPanel(int Index)
    {
        m_Tabs.SwitchTab(1);
        OnSwitchTab(1);
    }

    public void UpDateAllRedPoint()
    {
        // Tab 0 shows the level-up state and tab 1 the mix state, both as BloodData reports them;
        // nothing happens before m_Tabs is set.
        if (m_Tabs != null) m_Tabs.SetRedPointState(0, GameManager.gameManager.PlayerDataPool.BloodData.JudgeLevelUpRedPoint());
        if (m_Tabs != null) m_Tabs.SetRedPointState(1, GameManager.gameManager.PlayerDataPool.BloodData.JudgeMixRedPoint());
    }

    /// <summary>
    /// 判断血脉融合中是否有可激活的
    /// </summary>
    public bool JudgeMixRedPoint()
    {
        // Returns true at the first entry that meets four conditions: it is not yet mixed, the
        // player's blood level reaches condition value 0, the prerequisite mix in condition value
        // 1 is already mixed or is -1, and the bag holds enough of the cost item. For example, an
        // entry needing level 30, prerequisite -1 and 5 items passes at level 30 with 5 items.
        // Each condition list must hold at least two values.
        var bloodMixList = GetBloodMixList();
        var playerLevel = GameManager.gameManager.PlayerDataPool.BloodData.Level;
        bool returnB = false;
        if (bloodMixList.Count > 0)
        {
            for (int i = 0; i < bloodMixList.Count; i++)
            {
                if (JugleIsMix(bloodMixList[i].ID)) continue;
                if (playerLevel < bloodMixList[i].LevelUpConditionValueList[0] || (!JugleIsMix(bloodMixList[i].LevelUpConditionValueList[1]) && bloodMixList[i].LevelUpConditionValueList[1] != -1)) continue;
                var itemNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(bloodMixList[i].CostItemID);
                if (itemNum >= bloodMixList[i].CostItemCount)
                {
                    returnB = true;
                    break;
                }
            }
        }

        return returnB;
    }
    /// <summary>
    /// 判断某个血脉是否已经融合
    /// </summary>
    public bool JugleIsMix( int Index)
    {
        // An id counts as mixed when BloodData returns a record for it.
        Games.Blood.BloodData bloodData = GameManager.gameManager.PlayerDataPool.BloodData;
        if (bloodData.GetBloodMixById(Index) == null) return false;
        return true;
    }
    /// <summary>
    /// 得到血脉融合字典表数据
    /// </summary>
    /// <returns></returns>
    private List<Tab_BloodMix> GetBloodMixList()
    {
        // The rows are copied into a new list, so callers can change the result without changing
        // the table's ListData.
        List<Tab_BloodMix> bloodMixList = new List<Tab_BloodMix>();

        List<Tab_BloodMix> tabList = DataInstance<Tab_BloodMix>.Instance.ListData;
        for (int i = 0; i < tabList.Count; i++)
        {
            Tab_BloodMix bloodMix = tabList[i];
            bloodMixList.Add(bloodMix);
        }

        return bloodMixList;
    }
    public bool JudgeLevelUpRedPoint()
    {
        return false;
    }
}
