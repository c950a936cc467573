/*
 * Drives the war pet popup and its formation slots. CombatPetUI builds the title and right-side
 * tabs, then opens the tab stored in the UI cache. Each tab click maps a 0-based tab index to a
 * 1-based CombatPetUITabType value. That value activates the matching page logic and one of four
 * backgrounds. A cache id packs the tab in its last two digits and a sub-page id in the hundreds.
 * TacticalItem shows one formation slot as locked, open or holding a pet, and asks the server to
 * remove the pet. Both classes read the same WarPetData from the player data pool.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Games.FakeObject;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Games.Item;
using System;
using Shark;
using System.Collections;
using System.Linq;

/// <summary>
/// One formation slot with three exclusive states: the lock button, the add button, or the unit
/// view, set by SetLockState, SetUnLockState and SetUnitState.
/// </summary>
public class TacticalItem : ComponentBase
{
    /// <summary>
    /// Both are set by SetUnit and sent by OffBtnClick, which removes the pet held in this slot.
    /// </summary>
    long WarPetGuid;
    int Index;

    GameObject m_ShangZhenUnit;
    GameObject m_RedPoint;

    UILabel m_UnLockLabel;
    public UIButton m_LockItem;
    public UIButton m_AddBtn;
    public UIButton m_OffBtn;

    /// <summary>
    /// Read from the pool on each access, so it always reflects the current player data.
    /// </summary>
    WarPetData WarPetData
    {
        get { return GameManager.gameManager.PlayerDataPool.WarPetData; }
    }

    /// <summary>
    /// The attribute list order is fixed by the prefab. Button 2 reveals the off button, button 3
    /// is the off button itself, and button 4 hides it again.
    /// </summary>
    public override void Awake()
    {
        AttributeList attributeList = GetAttrList();
        m_ShangZhenUnit = attributeList.m_lstGameObj[0];
        m_RedPoint = attributeList.m_lstGameObj[1];
        m_UnLockLabel = attributeList.m_lstLabel[0];
        m_LockItem = attributeList.m_lstUIButton[0];
        m_AddBtn = attributeList.m_lstUIButton[1];
        attributeList.m_lstUIButton[2].onClick.Add(new EventDelegate(ShowOffBtnClick));
        m_OffBtn = attributeList.m_lstUIButton[3];
        m_OffBtn.onClick.Add(new EventDelegate(OffBtnClick));
        attributeList.m_lstUIButton[4].onClick.Add(new EventDelegate(CloseOffBtnClick));
    }

    public void SetUnLockLabel(string str)
    {
        UIManager.SetLabel(m_UnLockLabel, str);
    }

    public void SetRedPoint(bool b)
    {
        m_RedPoint.SetActive(b);
    }

    /// <summary>
    /// The red point is refreshed only when asked; otherwise the existing red point stays as it
    /// was.
    /// </summary>
    public void SetLockState(bool redPoint = false)
    {
        m_LockItem.gameObject.SetActive(true);
        m_AddBtn.gameObject.SetActive(false);
        m_ShangZhenUnit.SetActive(false);
        if(redPoint) SetRedPoint(WarPetData.CanShowTacticalItemUnLockRedPoint());
    }

    public void SetUnLockState()
    {
        m_LockItem.gameObject.SetActive(false);
        m_AddBtn.gameObject.SetActive(true);
        m_ShangZhenUnit.SetActive(false);
        SetRedPoint(WarPetData.CanShowTacticalItemRedPoint());
    }

    public void SetUnitState(bool isUpdate = false)
    {
        // The effect plays only when an update turns a hidden unit view visible, not when the slot
        // already shows a unit.
        if(isUpdate && !m_ShangZhenUnit.activeSelf)
        {
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_zs_02", m_ShangZhenUnit, 0, "djshiyong", 1000, null, false);
        }
        m_LockItem.gameObject.SetActive(false);
        m_AddBtn.gameObject.SetActive(false);
        m_ShangZhenUnit.SetActive(true);
    }

    /// <summary>
    /// Guid and index are stored before the null check, so OffBtnClick still uses them when no
    /// table row is given.
    /// </summary>
    public void SetUnit(Tab_WarPetBase vData, long guid, int index)
    {
        WarPetGuid = guid;
        Index = index;
        if (vData == null) return;
        var item = m_ShangZhenUnit.transform;

        var t = item.Find("QualityIcon");
        if(t != null)
        {
            t.gameObject.SetActive(true);
            UIManager.SetSprite(t.GetComponent<UISprite>(), Utils.GetItemQualityContent(vData.Quality));
        }

        t = item.Find("Icon");
        if (t != null)
        {
            t.gameObject.SetActive(true);
            UIManager.SetSprite(t.GetComponent<UISprite>(), vData.ItemIcon);
        }

        t = item.Find("QualityEffect/Common");
        if (t != null)
        {
            t.gameObject.SetActive(true);

            // Only the child whose index equals Quality minus 4 is shown. For example, Quality 5
            // shows child 1 and hides the rest, and a quality below 4 shows none.
            for (int i = 0; i < t.childCount; i++)
            {
                t.GetChild(i).gameObject.SetActive(vData.Quality - 4 == i ? true : false);
            }
        }
    }

    void ShowOffBtnClick()
    {
        m_OffBtn.gameObject.SetActive(true);
    }

    void CloseOffBtnClick()
    {
        m_OffBtn.gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides the confirm button and sends the go-down request with this slot's index and pet guid.
    /// The slot view itself is left for later state calls to change.
    /// </summary>
    void OffBtnClick()
    {
        m_OffBtn.gameObject.SetActive(false);
        var msg = new CG_WarPetArrayGoDown_Ask();
        msg.Index = Index;
        msg.WarPetGuid = WarPetGuid;
        msg.Type = 2;
        NetworkSystem.Instance.SendMessage(msg);
    }
}

/// <summary>
/// Tabbed war pet popup. Tab buttons are 0-based, while page ids and enum values are 1-based (tab
/// index + 1).
/// </summary>
public class CombatPetUI : PopUIControl
{
    public FakeObject Fakeobj = null;

    private UICommonRightDiamondTabs tabs;

    //标签类型
    public enum CombatPetUITabType
    {
        LevelUp = 1,//进阶
        Equip = 2,//装备
        Skill = 3, //技能
        Evolve = 4, //进化
        Swallow = 5,//吞食
        Tactical =6,//阵型
        HeadBook = 7, //造化
        Compound = 8 //合成
    }

    private WarPetData WarPetData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WarPetData;
        }
    }

    /// <summary>
    /// Base id for this panel's sub-pages, used by the base class.
    /// </summary>
    protected override int SubPanelBaseId
    {
        get
        {
            return 7000;
        }
    }

    protected override bool IsCommonTabs => true;

    GameObject m_Bg1;
    GameObject m_Bg2;
    GameObject m_Bg3;
    GameObject m_Bg4;
    UILabel m_WarPetLevelUpGold;
    /// <summary>
    /// MainPanel must be set before Init, which builds the tabs and opens the first page.
    /// </summary>
    protected override void GetTabBtns()
    {
        MainPanel = transform;
        Init();
    }
    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, OnWarPetTabClick);
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_WarPetLevelUpGold, SetWarPetLevelUpGold);
        CEventManager.Instance.RegisterEvent<int,int>(EEventType.Event_OpenStarSoulPanel, ShowStarSoulPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_RedPoint_WarPetTab, UpdateRedPoint);
    }

    /// <summary>
    /// Clears the left-list selection, so the next opening starts without a selected pet.
    /// </summary>
    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, OnWarPetTabClick);
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_WarPetLevelUpGold, SetWarPetLevelUpGold);
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_OpenStarSoulPanel, ShowStarSoulPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RedPoint_WarPetTab, UpdateRedPoint);
        WarPetData.SelectLeftId = 0;
    }

    /// <summary>
    /// Attribute list slots 2, 3, 6 and 7 are the four backgrounds, and slot 4 holds the gold
    /// label. Init ends by calling OnEnable and then InitStart, so event registration comes before
    /// the cached tab opens and fires events.
    /// </summary>
    void Init()
    {
        Fakeobj = new FakeObject();
        AttributeList attributeList = GetAttrList();

        UICommonTitle title = CheckAndAddComp<UICommonTitle>(attributeList.m_lstGameObj[0], true);
        title.Init(585, true, true, MONEYTYPE.ASTROLOGY, MONEYTYPE.COPPER,MONEYTYPE.DIAMOND);
        title.SetMoney(MONEYTYPE.HONOR, MONEYTYPE.COPPER, MONEYTYPE.DIAMOND,MONEYTYPE.MAX, MONEYTYPE.MAX);
        title.closeCallBack = ClosePanel;
        tabs = CheckAndAddComp<UICommonRightDiamondTabs>(attributeList.m_lstGameObj[1], true);
        tabs.InitTabs(title, false);
        m_Bg1 = attributeList.m_lstGameObj[2];
        m_Bg2 = attributeList.m_lstGameObj[3];
        m_Bg3 = attributeList.m_lstGameObj[6];
        m_Bg4 = attributeList.m_lstGameObj[7];

        m_WarPetLevelUpGold = attributeList.m_lstGameObj[4].transform.Find("GoldItemEx/List/Golditem5/GoldNumTxt").GetComponent<UILabel>();

        // Shows the current gold at once, before any Event_WarPetLevelUpGold update arrives.
        SetWarPetLevelUpGold(GameManager.gameManager.PlayerDataPool.WarPetData.LevelUpdatGold);
        OnEnable();
        InitStart();
    }

    void InitStart()
    {
        // The cached value is a packed id (sub-page * 100 + tab), decoded in SwitchTab.
        int tabTypeId = UIManager.GetCacheUIInfo();
        SwitchTab(tabTypeId);

        UpdateRedPoint();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        if (Fakeobj != null)
        {
            Fakeobj.HideFakeObj(true);
        }
        WarPetData.UpdateRongLianData = false;
    }

    /// <summary>
    /// Equip - 1 = 1 is the 0-based index of the Equip tab.
    /// </summary>
    void OnShowShenPuJinHua()
    {
        InitPanel((int)CombatPetUITabType.Equip-1);
    }

    public void OnWarPetTabClick(int tabIndex)
    {
        InitPanel(tabIndex);
    }

    /// <summary>
    /// nIndex is the 1-based enum value. LevelUp, Equip, Skill and HeadBook share the panel's
    /// single FakeObject, so they display the same model. Each page logic is registered through
    /// AddCompentList.
    /// </summary>
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        switch (nIndex)
        {
            case (int)CombatPetUITabType.LevelUp:
                CombatPetLevelUpLogic combatPetLevelUpLogic = CheckAndAddComp<CombatPetLevelUpLogic>(go, false);
                combatPetLevelUpLogic.FakeObj = Fakeobj;
                combatPetLevelUpLogic.ProcessInit();
                AddCompentList(combatPetLevelUpLogic);
                break;
            case (int)CombatPetUITabType.Equip:
                CombatPetEquipLogic combatPetEquipLogic = CheckAndAddComp<CombatPetEquipLogic>(go, false);
                combatPetEquipLogic.FakeObj = Fakeobj;
                combatPetEquipLogic.ProcessInit();
                AddCompentList(combatPetEquipLogic);
                break;
            case (int)CombatPetUITabType.Skill:
                CombatPetSkillLogic combatPetSkillLogic = CheckAndAddComp<CombatPetSkillLogic>(go, false);
                combatPetSkillLogic.FakeObj = Fakeobj;
                combatPetSkillLogic.ProcessInit();
                AddCompentList(combatPetSkillLogic);
                break;
            case (int)CombatPetUITabType.Evolve:
                CombatPetEvolveLogic combatPetEvolveLogic = CheckAndAddComp<CombatPetEvolveLogic>(go, false);
                combatPetEvolveLogic.ProcessInit();
                AddCompentList(combatPetEvolveLogic);
                break;
            case (int)CombatPetUITabType.Swallow:
                CombatPetSwallowLogic combatPetSwallowLogic = CheckAndAddComp<CombatPetSwallowLogic>(go, false);
                combatPetSwallowLogic.ProcessInit();
                AddCompentList(combatPetSwallowLogic);
                break;
            case (int)CombatPetUITabType.Tactical:
                CombatPetTacticalLogic combatPetTacticalLogic = CheckAndAddComp<CombatPetTacticalLogic>(go, false);
                combatPetTacticalLogic.ProcessInit();
                AddCompentList(combatPetTacticalLogic);
                break;
            case (int)CombatPetUITabType.HeadBook:
                CombatPetHeadBookLogic combatPetHeadBookLogic = CheckAndAddComp<CombatPetHeadBookLogic>(go, false);
                combatPetHeadBookLogic.FakeObj = Fakeobj;
                combatPetHeadBookLogic.ProcessInit();
                AddCompentList(combatPetHeadBookLogic);
                break;
            case (int)CombatPetUITabType.Compound:
                CombatPetCompoundLogic combatPetCompoundLogic = CheckAndAddComp<CombatPetCompoundLogic>(go, false);
                combatPetCompoundLogic.ProcessInit();
                AddCompentList(combatPetCompoundLogic);
                break;
        }
    }

    /// <summary>
    /// tabTypeId is 0-based, and the switch adds 1 to compare with the enum. Swallow shows
    /// background 3, and Compound and Tactical show background 4. LevelUp, Equip, Skill and
    /// HeadBook show background 1, and Evolve shows background 2.
    /// </summary>
    void InitPanel(int tabTypeId)
    {
        bool isShow2 = false;
        bool isShow3 = false;
        bool isShow4 = false;

        tabs.SwitchTab(tabTypeId);

        switch (tabTypeId + 1)
        {
            case (int)CombatPetUITabType.LevelUp:
                SetPanelActiveOfCommond((int)CombatPetUITabType.LevelUp);
                isShow2 = true;
                break;
            case (int)CombatPetUITabType.Equip:
                SetPanelActiveOfCommond((int)CombatPetUITabType.Equip);
                isShow2 = true;
                break;
            case (int)CombatPetUITabType.Skill:
                SetPanelActiveOfCommond((int)CombatPetUITabType.Skill);
                isShow2 = true;
                break;
            case (int)CombatPetUITabType.HeadBook:
                SetPanelActiveOfCommond((int)CombatPetUITabType.HeadBook);
                isShow2 = true;
                break;
            case (int)CombatPetUITabType.Compound:
                SetPanelActiveOfCommond((int)CombatPetUITabType.Compound);
                isShow2 = false;
                isShow4 = true;
                break;
            case (int)CombatPetUITabType.Evolve:
                SetPanelActiveOfCommond((int)CombatPetUITabType.Evolve);
                isShow2 = false;
                break;
            case (int)CombatPetUITabType.Swallow:
                SetPanelActiveOfCommond((int)CombatPetUITabType.Swallow);
                isShow3 = true;
                isShow2 = false;
                break;
            case (int)CombatPetUITabType.Tactical:
                SetPanelActiveOfCommond((int)CombatPetUITabType.Tactical);
                isShow2 = false;
                isShow4 = true;
                break;
        }

        if (isShow3)
        {
            m_Bg1.SetActive(false);
            m_Bg2.SetActive(false);
            m_Bg3.SetActive(true);
            m_Bg4.SetActive(false);
        }
        else if(isShow4)
        {
            m_Bg1.SetActive(false);
            m_Bg2.SetActive(false);
            m_Bg3.SetActive(false);
            m_Bg4.SetActive(true);
        }
        else
        {
            m_Bg1.SetActive(isShow2);
            m_Bg2.SetActive(!isShow2);
            m_Bg3.SetActive(false);
            m_Bg4.SetActive(false);
        }
    }

    /// <summary>
    /// Divides by the first threshold the value reaches and appends a dictionary string. For
    /// example, 150,000,000 becomes "1" plus string 1663032. The 1,000,000 branch divides by
    /// 10,000, so 2,500,000 becomes "250" plus string 1663033. Values below 1,000,000, including
    /// negatives, are returned unchanged.
    /// </summary>
    public static string GetMoneyBigCount(long nMoney)
    {
        if (nMoney / 10000000000000000L > 0)
        {
            nMoney /= 10000000000000000L;
            return nMoney.ToString() + StrDictionary.GetClientDictionaryString(1663030);
        }
        else if (nMoney / 1000000000000L > 0)
        {
            nMoney /= 1000000000000L;
            return nMoney.ToString() + StrDictionary.GetClientDictionaryString(1663031);
        }
        else if (nMoney / (100 * 1000 * 1000) > 0)
        {
            nMoney /= 100 * 1000 * 1000;
            return nMoney.ToString() + StrDictionary.GetClientDictionaryString(1663032);
        }
        else if (nMoney / (1000 * 1000) > 0)
        {
            nMoney /= 10000;
            return nMoney.ToString() + StrDictionary.GetClientDictionaryString(1663033);
        }
        else
        {
            return nMoney.ToString();
        }
    }

    /// <summary>
    /// 0*100 + 1
    /// 1*100 + 1
    /// 2*100 + 1
    /// 主界面第几个Button + 内部按钮界面ID
    /// </summary>
    void SwitchTab(int nCacheId)
    {
        // A negative cache id falls back to tab 0 and is not stored in the cache.
        int nTabTypeId = 0;
        if (nCacheId >= 0)
        {
            UIManager.AddCacheUIInfo(nCacheId);
            // The sub-page id in the hundreds is stored in the cache, but only the last two digits
            // choose the tab. For example, 203 opens 0-based tab 3, which is Evolve.
            nTabTypeId = nCacheId % 100;
        }
        tabs.SwitchTab(nTabTypeId);
        InitPanel(nTabTypeId);
    }

    /// <summary>
    /// Packs a sub-page with a 0-based tab. For example, (5, 2) becomes 205, the Tactical tab. A
    /// negative subTypeId is clamped to 0.
    /// </summary>
    void SwitchTab(int tabTypeId, int subTypeId)
    {
        int nValue = Mathf.Max(0, subTypeId);
        SwitchTab(nValue * 100 + tabTypeId);
    }

    //进化里面的button调到进阶界面
    void OnItemButtonClick(int subTypeId)
    {
        int nValue = Mathf.Max(0, subTypeId);
        // LevelUp - 1 = 0, so the packed id is subTypeId * 100, which opens the LevelUp tab.
        SwitchTab(nValue * 100 + (int)CombatPetUITabType.LevelUp - 1);
    }

    void OnShowPetSoulPanel(int subTypeId)
    {
        int nValue = Mathf.Max(0, subTypeId);
        // The tab part is 0, so this opens the LevelUp tab with the given sub-page cached.
        SwitchTab(nValue * 100);
    }

    /// <summary>
    /// type is passed straight through as a packed cache id.
    /// </summary>
    void ShowStarSoulPanel(int type,int id)
    {
        SwitchTab(type);
        AddAndProcessCoroutine(DelayOnCenterSelect(id));
    }

    /// <summary>
    /// Waits until the end of the frame so the newly activated page is in place before it receives
    /// the reset event for id.
    /// </summary>
    IEnumerator DelayOnCenterSelect(int id)
    {
        yield return new WaitForEndOfFrame();
        CEventManager.Instance.FireEvent(EEventType.Event_ResetStarSoulSC, id);
    }

    /// <summary>
    /// param[0] must be a boxed int, or the cast throws. The callback result bSuccess is not
    /// checked.
    /// </summary>
    public static void ItemButtonOnClick(bool bSuccess, object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_OnItemButtonClick, (int)param[0]);
    }

    /// <summary>
    /// Only tabs 0 (LevelUp), 1 (Equip), 2 (Skill) and 5 (Tactical) get red points here. Each tab
    /// shows one if any of its conditions holds.
    /// </summary>
    void UpdateRedPoint()
    {
        bool lvltabCanShowRed = WarPetData.WarPetLevelUpTabsCanShowRedPoint() || WarPetData.HasWarPetTelvarelYanDan() || WarPetData.CanUnLockWarPet();
        bool skilltabCanShowRed = WarPetData.WarPetSkillTabsCanShowRedPoint() || WarPetData.CanShowRedPointOfShowWarPetLearnSkill();
        bool tacticaltabCanShowRed = WarPetData.CanShowTacticalTabRedPoint() || WarPetData.CanShowTacticalItemTabRedPoint();
        bool tacticaladdCanShowRed = WarPetData.CanShowTacticalLevelUpRedPoint() || WarPetData.CanShowTacticalJinJieRedPoint();
        bool tacticalunlockShowRed = WarPetData.CanShowTacticalItemUnLockRedPoint();
        bool equiptabCanShowRed = WarPetData.CanShowWarPetEquipBagRedPoint(true);
        bool equipaddCanShowRed = WarPetData.CanShowWarPetEquipStrengthenRedPoint();
        bool equippromteShowRed = WarPetData.CanShowWarPetEquipStarUpgradeRedPoint();

        this.tabs.SetRedPointState(0, lvltabCanShowRed);
        this.tabs.SetRedPointState(2, skilltabCanShowRed);
        this.tabs.SetRedPointState(5, tacticaltabCanShowRed || tacticaladdCanShowRed || tacticalunlockShowRed);
        this.tabs.SetRedPointState(1, equiptabCanShowRed || equipaddCanShowRed || equippromteShowRed);
        
    }

    /// <summary>
    /// Runs at Init and on Event_WarPetLevelUpGold, and formats the amount through
    /// GetMoneyBigCount.
    /// </summary>
    void SetWarPetLevelUpGold(long gold)
    {
        UIManager.SetLabel(m_WarPetLevelUpGold, GetMoneyBigCount(gold));
    }

}
