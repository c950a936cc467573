/*
 * Drives a pet screen with a left column of ShengLing slots and a right side that switches between
 * a QiangHua tab and a Jie tab for the selected slot. Awake binds widgets by fixed index from the
 * AttributeList and builds one ShengLingItem per slot child. It then runs OnEnable, which
 * subscribes to CEventManager events and calls OnShow to pick the first slot and tab from
 * UIManager's cached UI value. Selection and level-up events set the shared m_Data (table row) and
 * m_Item (player unit, null while locked), then call UpdateQiangHuaPanel or UpdateJiePanel. Those
 * two methods rebuild labels, arrows, cost items and red points from Tab_ShengLingLevelUp rows
 * whose id is 100000 or 200000, plus Id * 1000, plus the level or step. Button handlers only check
 * backpack counts and send request messages; the panels change again only when the matching event
 * comes back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games;
using Games.GlobeDefine;
using Games.Pet;
using Games.Item;

public class PetShengLingUILogic : ComponentBase
{
    private enum ECombatPowerType
    {
        Type_QiangHua = 0,
        Type_ShengJie = 1,
    }

    /// <summary>
    /// Child i of this root is the slot for Tab_ShengLingBase id i + 1; the level-up and unlock
    /// handlers depend on this when they fetch child Id - 1.
    /// </summary>
    private GameObject m_ShengLingRoot;
    private GameObject m_QHBtn;
    private GameObject m_QHUnBtn;
    private GameObject m_JieBtn;
    private GameObject m_JieUnBtn;
    /// <summary>
    /// Holds a copy made from a template in InitInspector rather than a widget bound directly from
    /// the list.
    /// </summary>
    private CombatShow m_CombatShow;

    private GameObject m_QiangHuaPanel;
    /// <summary>
    /// Parallel row lists for the QiangHua panel. Index 0 is the level row and index k shows
    /// attribute k - 1 of the current table row. InitInspector gives each list four entries, so a
    /// QiangHua row may carry at most three attributes.
    /// </summary>
    private List<UILabel> m_QHAttrNameList;
    private List<UILabel> m_QHAttrValueList;
    private List<GameObject> m_QHArrowList;
    private List<UILabel> m_QHNextValueList;
    private List<GameObject> m_QHEffectRoots;
    private GameObject m_TopRightQHRedPoint;
    private GameObject m_TopRightJieRedPoint;
    private GameObject m_JiHuoRoot;
    private UILabel m_JiHuoLimit;
    private GameObject m_JiHuhoBtn;
    private GameObject m_JiHuoUnBtn;
    private GameObject m_JiHuoRedPoint;
    private GameObject m_FullLevelObj;
    private GameObject m_QiangHuaRoot;
    private UIItemCtrl m_QHNeedItemCrtl;
    private GameObject m_QHRedPoint;

    private GameObject m_JiePanel;
    /// <summary>
    /// The star, empty-star and star-effect lists each hold five entries in matching order;
    /// InitJieStarCount and AddJieStarEffect index them by star position.
    /// </summary>
    private List<GameObject> m_JieStarList;
    private List<GameObject> m_JieEmptyStarList;
    private List<GameObject> m_JieStarEffectRoots;
    private GameObject m_JieRoot;
    /// <summary>
    /// Parallel row lists for the Jie panel, three entries each: a level row plus two attribute
    /// rows, which matches the fixed two-attribute loops in UpdateJiePanel.
    /// </summary>
    private List<UILabel> m_JieAttrNameList;
    private List<UILabel> m_JieAttrValueList;
    private List<GameObject> m_JieArrowList;
    private List<UILabel> m_JieNextValueList;
    private List<GameObject> m_JieEffectRoots;
    private UIItemCtrl m_JieNeedItemCtrl;
    private GameObject m_StepUpBtn;
    private GameObject m_StepRedPoint;
    private GameObject m_StepUnBtn;
    private GameObject m_TuPoBtn;
    private GameObject m_TuPoRedPoint;
    private GameObject m_SkillRoot;

    private GameObject m_JiHuoTitle;
    private UIItemCtrl m_JHNeedItemCtrl;
    private UILabel m_TotalTitle;
    private UILabel m_TotalLevel;
    private UILabel m_QiangHuaTitle;
    private GameObject m_PoLingBtn;
    private GameObject m_PoLingRedPoint;
    private GameObject m_QiangHuaBtn;
    /// <summary>
    /// The player's unit for the selected slot. Null means the slot is not unlocked, and both
    /// panels render that as their locked state. It is set together with m_Data by
    /// ShowShengLingPanel and by each level-up handler.
    /// </summary>
    private SMDShengLingUnit m_Item = null;
    /// <summary>
    /// The table row of the selected slot. The panel refresh methods dereference it without a
    /// check, so it must be set before either panel is drawn.
    /// </summary>
    private Tab_ShengLingBase m_Data = null;
    /// <summary>
    /// Filled by UpdateLeftList in child order, skipping children with no table row, so a list
    /// index equals Id - 1 only while the table ids have no gaps.
    /// </summary>
    private List<ShengLingItem> m_ShengLingItemList;
    private GameObject m_RightTweenRoot;
    private UILabel m_setUpTitleName;
    /// <summary>
    /// Reads the pool on every access instead of caching it, so it always reflects the current
    /// PetData object.
    /// </summary>
    private PetData PetData { get { return GameManager.gameManager.PlayerDataPool.PetData; } }
    /// <summary>
    /// Binds every widget by its position in the AttributeList, so reordering that list in the
    /// prefab rebinds the fields without any error. The indices used run up to 95, and the button
    /// list needs at least nine entries.
    /// </summary>
    private void InitInspector()
    {
        m_ShengLingItemList = new List<ShengLingItem>(10);

        AttributeList attrList = this.transform.GetComponent<AttributeList>();
        List<GameObject> objList = attrList.m_lstGameObj;
        m_ShengLingRoot = objList[0];
        m_QHBtn = objList[1];
        m_QHUnBtn = objList[2];
        m_JieBtn = objList[3];
        m_JieUnBtn = objList[4];

        //右边战斗力
        GameObject combatShowObj = GameObject.Instantiate<GameObject>(objList[82], objList[81].transform);
        // The combat display is a fresh instance of objList[82] placed under objList[81], and
        // CheckAndAddComp supplies the CombatShow that UpdateCombatPower writes to.
        m_CombatShow = CheckAndAddComp<CombatShow>(combatShowObj);//战力

        // 强化面板
        m_QiangHuaPanel = objList[6];
        // Only the first three QiangHua rows are added here; the fourth row of each list is
        // appended further down from indices 69 to 73.
        m_QHAttrNameList = new List<UILabel>();
        m_QHAttrNameList.Add(objList[7].GetComponent<UILabel>());
        m_QHAttrNameList.Add(objList[8].GetComponent<UILabel>());
        m_QHAttrNameList.Add(objList[9].GetComponent<UILabel>());
        m_QHAttrValueList = new List<UILabel>();
        m_QHAttrValueList.Add(objList[10].GetComponent<UILabel>());
        m_QHAttrValueList.Add(objList[11].GetComponent<UILabel>());
        m_QHAttrValueList.Add(objList[12].GetComponent<UILabel>());
        m_QHArrowList = new List<GameObject>();
        m_QHArrowList.Add(objList[13]);
        m_QHArrowList.Add(objList[14]);
        m_QHArrowList.Add(objList[15]);
        m_QHNextValueList = new List<UILabel>();
        m_QHNextValueList.Add(objList[16].GetComponent<UILabel>());
        m_QHNextValueList.Add(objList[17].GetComponent<UILabel>());
        m_QHNextValueList.Add(objList[18].GetComponent<UILabel>());
        m_QHEffectRoots = new List<GameObject>();
        m_QHEffectRoots.Add(objList[19]);
        m_QHEffectRoots.Add(objList[20]);
        m_QHEffectRoots.Add(objList[21]);
        m_TopRightQHRedPoint = objList[22];
        m_TopRightJieRedPoint = objList[23];

        m_JiHuoRoot = objList[24];
        m_JiHuoLimit = objList[25].GetComponent<UILabel>();
        m_JiHuhoBtn = objList[26];
        m_JiHuoUnBtn = objList[27];
        m_JiHuoRedPoint = objList[28];
        m_FullLevelObj = objList[29];
        m_QiangHuaRoot = objList[30];
        m_QHNeedItemCrtl = CheckAndAddComp<UIItemCtrl>(objList[31]);
        m_QHRedPoint = objList[32];

        // 晋升面板
        m_JiePanel = objList[33];
        // Filled stars come from indices 34 to 38 and their effect roots from 39 to 43. The empty
        // stars use 90 to 94, so the three lists stay aligned by star position.
        m_JieStarList = new List<GameObject>();
        m_JieStarList.Add(objList[34]);
        m_JieStarList.Add(objList[35]);
        m_JieStarList.Add(objList[36]);
        m_JieStarList.Add(objList[37]);
        m_JieStarList.Add(objList[38]);
        m_JieEmptyStarList = new List<GameObject>();
        m_JieEmptyStarList.Add(objList[90]);
        m_JieEmptyStarList.Add(objList[91]);
        m_JieEmptyStarList.Add(objList[92]);
        m_JieEmptyStarList.Add(objList[93]);
        m_JieEmptyStarList.Add(objList[94]);
        m_JieStarEffectRoots = new List<GameObject>();
        m_JieStarEffectRoots.Add(objList[39]);
        m_JieStarEffectRoots.Add(objList[40]);
        m_JieStarEffectRoots.Add(objList[41]);
        m_JieStarEffectRoots.Add(objList[42]);
        m_JieStarEffectRoots.Add(objList[43]);
        m_JieRoot = objList[44];
        m_JieAttrNameList = new List<UILabel>();
        m_JieAttrNameList.Add(objList[45].GetComponent<UILabel>());
        m_JieAttrNameList.Add(objList[46].GetComponent<UILabel>());
        m_JieAttrNameList.Add(objList[47].GetComponent<UILabel>());
        m_JieAttrValueList = new List<UILabel>();
        m_JieAttrValueList.Add(objList[48].GetComponent<UILabel>());
        m_JieAttrValueList.Add(objList[49].GetComponent<UILabel>());
        m_JieAttrValueList.Add(objList[50].GetComponent<UILabel>());
        m_JieArrowList = new List<GameObject>();
        m_JieArrowList.Add(objList[51]);
        m_JieArrowList.Add(objList[52]);
        m_JieArrowList.Add(objList[53]);
        m_JieNextValueList = new List<UILabel>();
        m_JieNextValueList.Add(objList[54].GetComponent<UILabel>());
        m_JieNextValueList.Add(objList[55].GetComponent<UILabel>());
        m_JieNextValueList.Add(objList[56].GetComponent<UILabel>());
        m_JieEffectRoots = new List<GameObject>();
        m_JieEffectRoots.Add(objList[57]);
        m_JieEffectRoots.Add(objList[58]);
        m_JieEffectRoots.Add(objList[59]);
        m_JieNeedItemCtrl = CheckAndAddComp<UIItemCtrl>(objList[60]);
        m_StepUpBtn = objList[61];
        m_StepRedPoint = objList[62];
        m_StepUnBtn = objList[63];
        m_TuPoBtn = objList[64];
        m_TuPoRedPoint = objList[65];
        m_SkillRoot = objList[66];

        //激活面板
        m_JiHuoTitle = objList[67];
        m_JHNeedItemCtrl = CheckAndAddComp<UIItemCtrl>(objList[68]);
       
       // Appends the fourth QiangHua row to each QiangHua list, which completes the level row plus
       // three attribute rows used by UpdateQiangHuaPanel and the effect loops.
       m_QHAttrNameList.Add(objList[69].GetComponent<UILabel>());
       m_QHAttrValueList.Add(objList[70].GetComponent<UILabel>());
       m_QHArrowList.Add(objList[71]);
       m_QHNextValueList.Add(objList[72].GetComponent<UILabel>());
       m_QHEffectRoots.Add(objList[73]);
       m_TotalTitle = objList[74].GetComponent<UILabel>();
       m_TotalLevel = objList[75].GetComponent<UILabel>();
       m_QiangHuaTitle = objList[76].GetComponent<UILabel>();

       m_PoLingBtn = objList[77];
       m_PoLingRedPoint = objList[78];
       m_QiangHuaBtn = objList[79];
      
       m_RightTweenRoot = objList[80];
       // The parents receive the item-use effect created after an unlock, a QiangHua level-up and
       // a Jie step-up.
       this.ItemDelEffectPrefab = objList[83];
       this.ItemDelEffectJiHuoParent = objList[84].transform;
       this.ItemDelEffectQiangHuaParent = objList[85].transform;
       this.ItemDelEffectShengJieParent = objList[86].transform;
       m_setUpTitleName = objList[95].GetComponent<UILabel>();



       // Buttons 5 and 6 share QHBtnOnClick, and buttons 7 and 8 share StepUpBtnOnClick, so both
       // variants of each button send the same request type.
       attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(this.ShuoMingBtnOnClick));
       attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(this.QiangHuaSound));
       attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(this.JieBtnOnClick));
       attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(this.HelpBtnOnClick));
       attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(this.JiHuoBtnOnClick));
       attrList.m_lstUIButton[5].onClick.Add(new EventDelegate(this.QHBtnOnClick));
       attrList.m_lstUIButton[6].onClick.Add(new EventDelegate(this.QHBtnOnClick));
       attrList.m_lstUIButton[7].onClick.Add(new EventDelegate(this.StepUpBtnOnClick));
       attrList.m_lstUIButton[8].onClick.Add(new EventDelegate(this.StepUpBtnOnClick));
    }

    private GameObject ItemDelEffectPrefab = null;

    private Transform ItemDelEffectJiHuoParent = null;

    private GameObject ItemDelEffectJiHuo = null;

    private Transform ItemDelEffectQiangHuaParent = null;

    private GameObject ItemDelEffectQiangHua = null;

    private Transform ItemDelEffectShengJieParent = null;

    private GameObject ItemDelEffectShengJie = null;

    /// <summary>
    /// Computed once in Awake and passed to every ChangeItem call on the three cost item controls.
    /// </summary>
    private int m_BitNum1 = 0;
    /// <summary>
    /// The order matters. InitInspector must bind m_ShengLingRoot and m_TotalTitle before
    /// UpdateLeftList uses them, and the item list must exist before OnEnable reaches OnShow, which
    /// clicks items from it.
    /// </summary>
    public override void Awake()
    {
        this.m_BitNum1 = Utils.GetBitNumOfItemShowTypeList(1504);
        this.InitInspector();
        this.UpdateLeftList();
        this.OnEnable();
        UIAnimationUtil.Animation_6(m_RightTweenRoot, 280f, 0.3f);
    }

    /// <summary>
    /// Each registration here has a matching UnRegister in OnDisable. Event_UpdateItem reuses the
    /// red point refresh, so a backpack change updates the slot red dots.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetSelectAllFalse, this.SetSelectAllFalse);
        CEventManager.Instance.RegisterEvent<SMDShengLingUnit>(EEventType.Event_OnShengLingUnLock, this.OnShengLingUnLock);
        CEventManager.Instance.RegisterEvent<SMDShengLingUnit>(EEventType.Event_OnShengLingLevelUp, this.OnShengLingLevelUp);
        CEventManager.Instance.RegisterEvent<SMDShengLingUnit>(EEventType.Event_OnShengLingJieLvlUp, this.OnShengLingJieLvlUp);
        CEventManager.Instance.RegisterEvent<EShengLingPanelType, int>(EEventType.Event_ShowShengLingPanel, this.ShowShengLingPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShengLingRedPoint, this.UpdateShengLingRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, this.UpdateShengLingRedPoint);
        // Runs on each enable, so the cached jump and the default selection are applied again
        // every time the panel becomes active.
        this.OnShow();
    }

    /// <summary>
    /// Removes exactly the handlers added in OnEnable, with the same delegates and type arguments,
    /// so none stay bound after disable or destroy.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetSelectAllFalse, this.SetSelectAllFalse);
        CEventManager.Instance.UnRegisterEvent<SMDShengLingUnit>(EEventType.Event_OnShengLingUnLock, this.OnShengLingUnLock);
        CEventManager.Instance.UnRegisterEvent<SMDShengLingUnit>(EEventType.Event_OnShengLingLevelUp, this.OnShengLingLevelUp);
        CEventManager.Instance.UnRegisterEvent<SMDShengLingUnit>(EEventType.Event_OnShengLingJieLvlUp, this.OnShengLingJieLvlUp);
        CEventManager.Instance.UnRegisterEvent<EShengLingPanelType, int>(EEventType.Event_ShowShengLingPanel, this.ShowShengLingPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShengLingRedPoint, this.UpdateShengLingRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, this.UpdateShengLingRedPoint);
    }

    /// <summary>
    /// The cached value packs two decimal fields. value / 10000 becomes the slot index, and (value
    /// / 100) % 100 becomes the jump type; the last two digits are ignored. For example, 50300
    /// gives index 5 and type 3, which opens the Jie tab on list item 5. A type of 0 falls back to
    /// OnOpenUI.
    /// </summary>
    public void OnShow()
    {
        int value = UIManager.GetCacheUIInfo();
        int vecType = value / 10000;
        int nType = (value / 100) % 100;

        if (nType > 0)
        {
            this.JumpPanel(nType, vecType);
        }
        else
        {
            this.OnOpenUI();
        }
        // Called only after the cached value has been read and acted on.
        UIManager.AddCacheUIInfo(1);
        EffectManager.Instance.RemoveByGroupName("ShengLingEffect");
        // The total covers every owned unit, so it does not depend on which slot the jump or
        // default selection picked.
        this.UpdateCombatPower(ECombatPowerType.Type_QiangHua);
    }

    /// <summary>
    /// Unregisters through OnDisable so that no event handler keeps pointing at a destroyed panel.
    /// </summary>
    public override void OnDestroy()
    {
        this.OnDisable();
    }

    /// <summary>
    /// Type 1 and type 2 open the QiangHua tab on fixed slots. Any other nonzero type treats nIndex
    /// as a list index and opens the Jie tab.
    /// </summary>
    public void JumpPanel(int nType, int nIndex)
    {
        if (nType == 1)
        {
            this.QiLingQH_Step_1();
        }
        else if (nType == 2)
        {
            this.SanShengQH_Step_1();
        }
        else
        {
            this.ShengLingJie_Step_1(nIndex);
        }
    }

    /// <summary>
    /// Clicks the first list item when there is one, then switches to the QiangHua tab either way.
    /// </summary>
    private void QiLingQH_Step_1()
    {
        if (this.m_ShengLingItemList.Count > 0)
        {
            this.m_ShengLingItemList[0].ItemBtnOnClick();
        }
        this.QianHuaBtnOnClick();
    }

    /// <summary>
    /// Clicks list index 7 only when the list holds at least eight items; otherwise the current
    /// selection is kept and only the tab changes.
    /// </summary>
    private void SanShengQH_Step_1()
    {
        if (this.m_ShengLingItemList.Count > 7)
        {
            this.m_ShengLingItemList[7].ItemBtnOnClick();
        }
        this.QianHuaBtnOnClick();
    }

    /// <summary>
    /// An out-of-range index leaves the current selection as it is but still switches to the Jie
    /// tab.
    /// </summary>
    private void ShengLingJie_Step_1(int nIndex)
    {
        if (nIndex >= 0 && nIndex < this.m_ShengLingItemList.Count)
        {
            this.m_ShengLingItemList[nIndex].ItemBtnOnClick();
        }
        this.JieBtnOnClick();
    }

    /// <summary>
    /// Rebuilds the left column from the slot children, starting from an empty list so that
    /// repeated calls do not duplicate entries.
    /// </summary>
    private void UpdateLeftList()
    {
        this.m_ShengLingItemList.Clear();
        List<SMDShengLingUnit> shengLingList = GameManager.gameManager.PlayerDataPool.PetData.ShengLingList;
        for (int i = 0; i < this.m_ShengLingRoot.transform.childCount; ++i)
        {
            // A child without a table row for id i + 1 gets no ShengLingItem initialisation and is
            // left out of the list.
            Tab_ShengLingBase vData = DataInstance<Tab_ShengLingBase>.Instance.GetDataById(i + 1);
            if (vData == null)
            {
                continue;
            }
            Transform item = this.m_ShengLingRoot.transform.GetChild(i);
            // Null here for a slot the player has not unlocked; InitShengLingItem receives it as
            // is.
            SMDShengLingUnit vItem = this.PetData.GetShengLingItem(vData.Id);
            ShengLingItem shengLingItem = CheckAndAddComp<ShengLingItem>(item.gameObject);
            shengLingItem.InitShengLingItem(vItem, vData);
            this.m_ShengLingItemList.Add(shengLingItem);
        }
        this.m_TotalTitle.text = StrDictionary.GetClientDictionaryString(16025, string.Empty);
        this.UpdateTotalLevel();
    }

    /// <summary>
    /// Picks the first slot for which PetData reports an available JH, QH or Jie action. If no slot
    /// qualifies, TargetItem stays on the first slot. For example, with only the third slot
    /// upgradable the loop stops at index 2. An empty list selects nothing.
    /// </summary>
    private void OnOpenUI()
    {
        ShengLingItem TargetItem = null;
        for (int i = 0; i < this.m_ShengLingItemList.Count; ++i)
        {
            ShengLingItem Item = this.m_ShengLingItemList[i];
            if (TargetItem == null)
            {
                TargetItem = Item;
            }
            if (this.PetData.CanShengLingJH(Item.Id) || this.PetData.CanShengLingQH(Item.Id) || this.PetData.CanShengLingJie(Item.Id))
            {
                TargetItem = Item;
                break;
            }
        }

        if (TargetItem != null)
        {
            TargetItem.ItemBtnOnClick2();
        }
    }

    public void ShuoMingBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        string title = StrDictionary.GetClientDictionaryString(16004);
        string desc = StrDictionary.GetClientDictionaryString(16005);
        HelpTipsUI.OpenWaitBox(desc, title, NGUIText.Alignment.Left);
    }

    /// <summary>
    /// Walks the transform children rather than m_ShengLingItemList, so children skipped by
    /// UpdateLeftList are visited here as well.
    /// </summary>
    private void UpdateShengLingRedPoint()
    {
        for (int i = 0; i < this.m_ShengLingRoot.transform.childCount; ++i)
        {
            Transform item = this.m_ShengLingRoot.transform.GetChild(i);
            ShengLingItem shengLingItem = CheckAndAddComp<ShengLingItem>(item.gameObject);
            shengLingItem.UpdateRedPoint();
        }
    }

    private void SetSelectAllFalse()
    {
        for (int i = 0; i < this.m_ShengLingRoot.transform.childCount; ++i)
        {
            Transform item = this.m_ShengLingRoot.transform.GetChild(i);
            ShengLingItem shengLingItem = CheckAndAddComp<ShengLingItem>(item.gameObject);
            shengLingItem.SetSelect(false);
        }
    }

    /// <summary>
    /// Adds up a power value over every table row the player owns a unit for. Each unit contributes
    /// value * Ratio for each attribute of its level row and of its step row; ids of -1 are
    /// skipped. For example, a value of 200 with a Ratio of 0.5 adds 100.
    /// </summary>
    private void UpdateCombatPower(ECombatPowerType eType)
    {
        float fPower = 0;
        List<Tab_ShengLingBase> flist = DataInstance<Tab_ShengLingBase>.Instance.ListData;
        for (int i = 0; i < flist.Count; ++i)
        {
            SMDShengLingUnit vItem = GameManager.gameManager.PlayerDataPool.PetData.GetShengLingItem(flist[i].Id);
            if (vItem == null)
            {
                continue;
            }
            // For Id 3 at Level 5 the level row id is 100000 + 3000 + 5 = 103005. A missing row
            // skips the whole unit, including its step row.
            Tab_ShengLingLevelUp qhTalbe = Shark.DataInstance<Shark.Tab_ShengLingLevelUp>.Instance.GetDataById(100000 + flist[i].Id * 1000 + vItem.Level);
            if (qhTalbe == null)
            {
                continue;
            }

            for (int j = 0; j < qhTalbe.AttrIdList.Count; ++j)
            {
                if (qhTalbe.AttrIdList[j] == -1)
                {
                    continue;
                }
                Tab_AttrPowerBase attrTable = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(qhTalbe.AttrIdList[j]);
                fPower += qhTalbe.AttrValueList[j] * attrTable.Ratio;
            }

            // For Id 3 at Step 0 this looks up 203000. If that row is missing, the unit
            // contributes only its level power.
            Tab_ShengLingLevelUp jieTable = Shark.DataInstance<Shark.Tab_ShengLingLevelUp>.Instance.GetDataById(200000 + flist[i].Id * 1000 + vItem.Step);
            if (jieTable == null)
            {
                continue;
            }

            for (int j = 0; j < jieTable.AttrIdList.Count; ++j)
            {
                if (jieTable.AttrIdList[j] == -1)
                {
                    continue;
                }
                Tab_AttrPowerBase attrTable = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(jieTable.AttrIdList[j]);
                fPower += jieTable.AttrValueList[j] * attrTable.Ratio;
            }
        }

        // The cast truncates toward zero, so a total of 150.7 is shown as 150.
        int combat = (int)fPower;

        if (m_CombatShow != null) m_CombatShow.SetCombat(combat,false);

    }

    /// <summary>
    /// Marks the QiangHua tab as selected by showing m_QHUnBtn. ShowShengLingPanel reads
    /// m_QHUnBtn.activeSelf later to decide which tab to redraw.
    /// </summary>
    public void QianHuaBtnOnClick()
    {
        m_QHBtn.SetActive(false);
        m_QHUnBtn.SetActive(true);
        m_JieBtn.SetActive(true);
        m_JieUnBtn.SetActive(false);
        this.UpdateQiangHuaPanel();
    }

    /// <summary>
    /// Adds the click sound to the QiangHua tab switch. JieBtnOnClick plays the sound itself, so
    /// jumps into the Jie tab through JumpPanel also play it, while QiangHua jumps do not.
    /// </summary>
    public void QiangHuaSound()
    {
        this.QianHuaBtnOnClick();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
    }

    public void JieBtnOnClick()
    {
        m_QHBtn.SetActive(true);
        m_QHUnBtn.SetActive(false);
        m_JieBtn.SetActive(false);
        m_JieUnBtn.SetActive(true);
        this.UpdateJiePanel();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
    }

    /// <summary>
    /// Entry point for slot selection. If no table row exists for nItemId, the method returns
    /// before touching m_Item, so the previous unit stays selected.
    /// </summary>
    public void ShowShengLingPanel(EShengLingPanelType eType, int nItemId)
    {
        this.m_Data = DataInstance<Tab_ShengLingBase>.Instance.GetDataById(nItemId);
        if (this.m_Data == null)
        {
            return;
        }

        // The top-right dots reflect only the selected slot. The QiangHua dot lights for either an
        // unlock or a level-up being possible.
        this.m_TopRightQHRedPoint.SetActive(this.PetData.CanShengLingJH(nItemId) || this.PetData.CanShengLingQH(nItemId));
        this.m_TopRightJieRedPoint.SetActive(this.PetData.CanShengLingJie(nItemId));
        SMDShengLingUnit vItem = this.PetData.GetShengLingItem(nItemId);
        this.m_Item = vItem;
        switch (eType)
        {
            // Type_Invalid redraws whichever tab is currently selected. Type_JiHuo and
            // Type_QiangHua both lead to the QiangHua tab.
            case EShengLingPanelType.Type_Invalid:
                {
                    if (m_QHUnBtn.activeSelf)
                    {
                        this.UpdateQiangHuaPanel();
                    }
                    else
                    {
                        this.UpdateJiePanel();
                    }
                    break;
                }
            case EShengLingPanelType.Type_JiHuo:
                {
                    this.QianHuaBtnOnClick();
                    break;
                }
            case EShengLingPanelType.Type_QiangHua:
                {
                    this.QianHuaBtnOnClick();
                    break;
                }
            case EShengLingPanelType.Type_Jie:
                {
                    this.JieBtnOnClick();
                    break;
                }
            default:
                return;
        }
    }

    /// <summary>
    /// Handles a completed unlock. The panel is redrawn first, because UpdateQiangHuaPanel hides
    /// every effect root and clears the QHEffect group. The effects are created only after that, so
    /// they survive the redraw.
    /// </summary>
    private void OnShengLingUnLock(SMDShengLingUnit vItem)
    {
        this.m_Data = DataInstance<Tab_ShengLingBase>.Instance.GetDataById(vItem.Id);
        if (this.m_Data == null)
        {
            return;
        }

        this.m_TopRightQHRedPoint.SetActive(this.PetData.CanShengLingJH(vItem.Id) || this.PetData.CanShengLingQH(vItem.Id));
        this.m_TopRightJieRedPoint.SetActive(this.PetData.CanShengLingJie(vItem.Id));
        this.m_Item = vItem;

        // Relies on child index Id - 1 being the slot for this unit, the same mapping
        // UpdateLeftList uses.
        GameObject parent = this.m_ShengLingRoot.transform.GetChild(vItem.Id - 1).gameObject;
        ShengLingItem shengLingItem = CheckAndAddComp<ShengLingItem>(parent);
        shengLingItem.InitShengLingItem(vItem, this.m_Data, true);
        shengLingItem.PlayJHEffect();
        this.UpdateQiangHuaPanel();

        // All four QiangHua rows flash after an unlock, since every value on the panel is newly
        // gained.
        for (int i = 0; i < this.m_QHEffectRoots.Count; i++)
        {
            this.m_QHEffectRoots[i].SetActive(true);
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", this.m_QHEffectRoots[i], 0, "QHEffect");
        }

        this.UpdateTotalLevel();
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_djshiyong_01", this.ItemDelEffectJiHuoParent.gameObject, 0, "QHEffect");
    }

    /// <summary>
    /// Compares the backpack count with m_Data.ItemCount and shows tip 11647 when the player has
    /// too few. Otherwise it sends CG_ShengLingUnLock for m_Data.Id. The panel changes only when
    /// Event_OnShengLingUnLock comes back.
    /// </summary>
    public void JiHuoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        if (this.m_Data != null)
        {
            int nHaveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(this.m_Data.ItemId);
            if (nHaveCount < this.m_Data.ItemCount)
            {
                MessageTipManager.ShowTips(11647);
                return;
            }

            // The same 0.5 delay is set just before each request in this method, in QHBtnOnClick
            // and in StepUpBtnOnClick.
            GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
            CG_ShengLingUnLock msg = new CG_ShengLingUnLock();
            msg.Id = this.m_Data.Id;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    /// <summary>
    /// Shows the total PetData reports over all units, refreshed after each unlock or level-up.
    /// </summary>
    private void UpdateTotalLevel()
    {
        this.m_TotalLevel.text = GameManager.gameManager.PlayerDataPool.PetData.GetAllShengLingEquipLvl().ToString();
    }

    /// <summary>
    /// Handles a completed QiangHua level-up. It redraws the panel, then compares the row for the
    /// new Level with the row for Level - 1 to decide which rows flash.
    /// </summary>
    private void OnShengLingLevelUp(SMDShengLingUnit vItem)
    {
        this.m_Data = DataInstance<Tab_ShengLingBase>.Instance.GetDataById(vItem.Id);
        if (this.m_Data == null)
        {
            return;
        }

        this.m_TopRightQHRedPoint.SetActive(this.PetData.CanShengLingJH(vItem.Id) || this.PetData.CanShengLingQH(vItem.Id));
        this.m_TopRightJieRedPoint.SetActive(this.PetData.CanShengLingJie(vItem.Id));
        this.m_Item = vItem;

        GameObject parent = this.m_ShengLingRoot.transform.GetChild(vItem.Id - 1).gameObject;
        ShengLingItem shengLingItem = CheckAndAddComp<ShengLingItem>(parent);
        shengLingItem.InitShengLingItem(vItem, this.m_Data);
        shengLingItem.PlayQHEffect();
        this.UpdateQiangHuaPanel();

        // Clears the group again right before the new effects are created, so only this level-up's
        // effects remain.
        EffectManager.Instance.RemoveByGroupName("QHEffect");

        Tab_ShengLingLevelUp nowLevelTable = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(100000 + this.m_Data.Id * 1000 + this.m_Item.Level);
        Tab_ShengLingLevelUp oldLevelTable = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(100000 + this.m_Data.Id * 1000 + this.m_Item.Level - 1);
        if (oldLevelTable != null && nowLevelTable != null)
        {
            // Row 0 (the level) always flashes. Attribute row i flashes only if attribute i - 1
            // changed. For example, going from 100 to 120 flashes row 1, while an unchanged
            // attribute does not. Because i reaches 3, each row needs at least three AttrValueList
            // entries. At Level 1 there is no older row, so nothing flashes.
            for (int i = 0; i < this.m_QHEffectRoots.Count; ++i)
            {
                if (i == 0)
                {
                    this.m_QHEffectRoots[i].SetActive(true);
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", this.m_QHEffectRoots[i], 0, "QHEffect");
                }
                else
                {
                    if (oldLevelTable.AttrValueList[i - 1] != nowLevelTable.AttrValueList[i - 1])
                    {
                        this.m_QHEffectRoots[i].SetActive(true);
                        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", this.m_QHEffectRoots[i], 0, "QHEffect");
                    }
                }
            }
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_djshiyong_01", this.ItemDelEffectQiangHuaParent.gameObject, 0, "QHEffect");
        }
        this.UpdateTotalLevel();
    }

    /// <summary>
    /// Redraws the QiangHua tab in one of three states: locked (m_Item null), upgradable (a
    /// next-level row exists) or maxed. It first clears both effect groups and hides every
    /// sub-root, so each state starts from the same blank layout. m_Data must already be set.
    /// </summary>
    private void UpdateQiangHuaPanel()
    {
        EffectManager.Instance.RemoveByGroupName("QHEffect");
        EffectManager.Instance.RemoveByGroupName("m_JieEffect");
        this.m_JiePanel.SetActive(false);
        this.m_QiangHuaPanel.SetActive(true);
        this.m_JiHuoRoot.SetActive(false);
        this.m_QiangHuaRoot.SetActive(false);
        this.m_FullLevelObj.SetActive(false);
        for (int i = 0; i < this.m_QHEffectRoots.Count; ++i)
        {
            this.m_QHEffectRoots[i].SetActive(false);
        }

        // Locked state: shows the level 1 row as a preview and offers the JiHuo button in place of
        // the upgrade controls.
        if (this.m_Item == null)
        {
            this.m_JiHuoRoot.SetActive(true);
            Tab_ShengLingLevelUp qhTalbe = Shark.DataInstance<Shark.Tab_ShengLingLevelUp>.Instance.GetDataById(100000 + this.m_Data.Id * 1000 + 1);
            if (qhTalbe == null)
            {
                return;
            }
            this.m_QHAttrNameList[0].gameObject.SetActive(true);
            this.m_QHAttrNameList[0].text = StrDictionary.GetClientDictionaryString(1662347);
            this.m_QHAttrValueList[0].text = "1";
            this.m_QHArrowList[0].SetActive(false);
            this.m_QHNextValueList[0].text = string.Empty;

            // Attribute rows are filled only up to AttrIdList.Count. A -1 id hides that row's name
            // label.
            for (int i = 0; i < qhTalbe.AttrIdList.Count; ++i)
            {
                int headIndex = i + 1;
                int attrId = qhTalbe.AttrIdList[i];
                int nowValue = qhTalbe.AttrValueList[i];
                if (attrId != -1)
                {
                    this.m_QHAttrNameList[headIndex].gameObject.SetActive(true);
                    this.m_QHAttrNameList[headIndex].text = UITool.GetFormatAttrName(attrId) + ":";
                    this.m_QHAttrValueList[headIndex].text = UIManager.GetAttrValueTxt(nowValue, (EPropertyType)attrId);
                    this.m_QHArrowList[headIndex].SetActive(false);
                    this.m_QHNextValueList[headIndex].text = string.Empty;
                }
                else
                {
                    this.m_QHAttrNameList[headIndex].gameObject.SetActive(false);
                }
            }

            this.m_JiHuoUnBtn.SetActive(false);
            this.m_JiHuhoBtn.SetActive(false);
            this.m_JiHuoRedPoint.SetActive(false);
            // The level gate sets the limit text colour with an NGUI colour tag and chooses
            // between the disabled and enabled JiHuo buttons.
            if (GameManager.gameManager.PlayerDataPool.AttrData.Level < this.m_Data.UnlockLevel)
            {
                this.m_JiHuoLimit.text = "[F93F4C]" + Utils.GetLvlString(this.m_Data.UnlockLevel) + StrDictionary.GetClientDictionaryString(1662348);
                this.m_JiHuoUnBtn.SetActive(true);
            }
            else
            {
                // An UnlockLevel of 0 uses its own dictionary string instead of a level
                // requirement.
                if (this.m_Data.UnlockLevel == 0)
                {
                    this.m_JiHuoLimit.text = StrDictionary.GetClientDictionaryString(1662349);
                }
                else
                {
                    this.m_JiHuoLimit.text = "[34BA45]" + Utils.GetLvlString(this.m_Data.UnlockLevel) + StrDictionary.GetClientDictionaryString(1662348);
                }
                this.m_JiHuhoBtn.SetActive(true);
                this.m_JiHuoRedPoint.SetActive(true);
            }

            // An ItemId of -1 means no unlock item is required, so the requirement title and item
            // control are hidden.
            if (this.m_Data.ItemId != -1)
            {
                this.m_JiHuoTitle.SetActive(true);
                this.m_JHNeedItemCtrl.gameObject.SetActive(true);
                int nHaveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(this.m_Data.ItemId);
                CItem item = new CItem();
                item.ItemId = this.m_Data.ItemId;
                item.ItemCount = nHaveCount;
                item.ItemShowGetPath = true;
                this.m_JHNeedItemCtrl.SetNeedCount(this.m_Data.ItemCount, true, false);
                this.m_JHNeedItemCtrl.ChangeItem(item, this.m_BitNum1);
                this.m_JHNeedItemCtrl.SetBtnOnClickNoneBtn();
                // When an item is required, the JiHuo red point follows the backpack count against
                // m_Data.ItemCount.
                if (nHaveCount < this.m_Data.ItemCount)
                {
                    this.m_JiHuoRedPoint.SetActive(false);
                }
                else
                {
                    this.m_JiHuoRedPoint.SetActive(true);
                }
            }
            else
            {
                this.m_JiHuoTitle.SetActive(false);
                this.m_JHNeedItemCtrl.gameObject.SetActive(false);
            }
        }
        else
        {
            // Unlocked state. The QiangHua and PoLing buttons start hidden, and exactly one of
            // them is turned on below.
            this.m_QiangHuaRoot.SetActive(true);
            this.m_QiangHuaBtn.SetActive(false);
            this.m_PoLingBtn.SetActive(false);
            // nowLevel is the full row id, not the raw level. For example, Id 3 at Level 5 gives
            // 103005.
            int nowLevel = 100000 + this.m_Data.Id * 1000 + this.m_Item.Level;
            Tab_ShengLingLevelUp nowLevelTable = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(nowLevel);
            if (nowLevelTable == null)
            {
                return;
            }

            // SpecialLevelList entries are compared with that composed row id, so the list must
            // hold ids in that same form; -1 entries are skipped.
            bool isPoLingStep = false;
            for (int i = 0; i < this.m_Data.SpecialLevelList.Count; ++i)
            {
                if (this.m_Data.SpecialLevelList[i] == -1)
                {
                    continue;
                }
                if (this.m_Data.SpecialLevelList[i] == nowLevel)
                {
                    isPoLingStep = true;
                    break;
                }
            }
            if (isPoLingStep)
            {
                this.m_QiangHuaTitle.text = StrDictionary.GetClientDictionaryString(1662350);
                this.m_PoLingBtn.SetActive(true);
            }
            else
            {
                this.m_QiangHuaTitle.text = StrDictionary.GetClientDictionaryString(1662351);
                this.m_QiangHuaBtn.SetActive(true);
            }
            // The next-level row decides the state: when it exists the panel shows upgrade arrows,
            // and when it is missing the unit is treated as maxed.
            Tab_ShengLingLevelUp nextLevelTable = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(100000 + this.m_Data.Id * 1000 + this.m_Item.Level + 1);
            if (nextLevelTable != null)
            {
                this.m_QHAttrNameList[0].gameObject.SetActive(true);
                this.m_QHAttrNameList[0].text = StrDictionary.GetClientDictionaryString(1662347);
                this.m_QHAttrValueList[0].text = this.m_Item.Level.ToString();
                this.m_QHArrowList[0].SetActive(true);
                this.m_QHNextValueList[0].text = (this.m_Item.Level + 1).ToString();

                for (int i = 0; i < nowLevelTable.AttrIdList.Count; ++i)
                {
                    int headIndex = i + 1;
                    int attrId = nowLevelTable.AttrIdList[i];
                    int nowValue = nowLevelTable.AttrValueList[i];
                    int nextValue = nextLevelTable.AttrValueList[i];
                    if (attrId != -1)
                    {
                        this.m_QHAttrNameList[headIndex].gameObject.SetActive(true);
                        this.m_QHAttrNameList[headIndex].text = UITool.GetFormatAttrName(attrId) + ":";
                        this.m_QHAttrValueList[headIndex].text = UIManager.GetAttrValueTxt(nowValue, (EPropertyType)attrId);
                        // An arrow and next value appear only for attributes whose value changes
                        // at the next level.
                        if (nowValue == nextValue)
                        {
                            this.m_QHArrowList[headIndex].SetActive(false);
                            this.m_QHNextValueList[headIndex].text = string.Empty;
                        }
                        else
                        {
                            this.m_QHArrowList[headIndex].SetActive(true);
                            this.m_QHNextValueList[headIndex].text = UIManager.GetAttrValueTxt(nextValue, (EPropertyType)attrId);
                        }
                    }
                    else
                    {
                        this.m_QHAttrNameList[headIndex].gameObject.SetActive(false);
                    }
                }
                // Turning each visible arrow's TweenPosition off, resetting its factor to 0 and
                // turning it back on restarts the tween from its beginning on every redraw.
                for (int i = 0; i < this.m_QHArrowList.Count; ++i)
                {
                    if (this.m_QHArrowList[i].activeSelf)
                    {
                        TweenPosition twe = this.m_QHArrowList[i].GetComponent<TweenPosition>();
                        twe.enabled = false;
                        twe.tweenFactor = 0;
                        twe.enabled = true;
                    }
                }
                this.UpdateCombatPower(ECombatPowerType.Type_QiangHua);

                // The cost comes from the current level's row, which is the same row QHBtnOnClick
                // checks before sending the request.
                int nHaveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nowLevelTable.ItemId);
                CItem item = new CItem();
                item.ItemId = nowLevelTable.ItemId;
                item.ItemCount = nHaveCount;
                item.ItemShowGetPath = true;
                this.m_QHNeedItemCrtl.SetNeedCount(nowLevelTable.ItemCount, true, false);
                this.m_QHNeedItemCrtl.ChangeItem(item, this.m_BitNum1);
                this.m_QHNeedItemCrtl.SetBtnOnClickNoneBtn();
                // The QiangHua and PoLing red points use the same count check, since only one of
                // the two buttons is visible.
                if (nHaveCount < nowLevelTable.ItemCount)
                {
                    this.m_QHRedPoint.SetActive(false);
                    this.m_PoLingRedPoint.SetActive(false);
                }
                else
                {
                    this.m_QHRedPoint.SetActive(true);
                    this.m_PoLingRedPoint.SetActive(true);
                }
            }
            else
            {
                // Maxed state: shows the current values without arrows, then swaps the upgrade
                // controls for the full-level marker.
                this.UpdateCombatPower(ECombatPowerType.Type_QiangHua);

                this.m_QHAttrNameList[0].gameObject.SetActive(true);
                this.m_QHAttrNameList[0].text = StrDictionary.GetClientDictionaryString(1662347);
                this.m_QHAttrValueList[0].text = this.m_Item.Level.ToString();
                this.m_QHArrowList[0].SetActive(false);
                this.m_QHNextValueList[0].text = string.Empty;

                for (int i = 0; i < nowLevelTable.AttrIdList.Count; ++i)
                {
                    int headIndex = i + 1;
                    int attrId = nowLevelTable.AttrIdList[i];
                    int nowValue = nowLevelTable.AttrValueList[i];
                    if (attrId != -1)
                    {
                        this.m_QHAttrNameList[headIndex].gameObject.SetActive(true);
                        this.m_QHAttrNameList[headIndex].text = UITool.GetFormatAttrName(attrId) + ":";
                        this.m_QHAttrValueList[headIndex].text = UIManager.GetAttrValueTxt(nowValue, (EPropertyType)attrId);
                        this.m_QHArrowList[headIndex].SetActive(false);
                        this.m_QHNextValueList[headIndex].text = string.Empty;
                    }
                    else
                    {
                        this.m_QHAttrNameList[headIndex].gameObject.SetActive(false);
                    }
                }

                this.m_QiangHuaRoot.SetActive(false);
                this.m_FullLevelObj.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Reads m_Item.Level, so it expects an unlocked unit. It shows tip 11647 when the current
    /// row's item count is not met, and otherwise sends a level-up request with Type 1.
    /// </summary>
    public void QHBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        if (this.m_Data != null)
        {
            Tab_ShengLingLevelUp qhTalbe = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(100000 + this.m_Data.Id * 1000 + this.m_Item.Level);
            if (qhTalbe == null)
            {
                return;
            }
            int nHaveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(qhTalbe.ItemId);
            if (nHaveCount < qhTalbe.ItemCount)
            {
                MessageTipManager.ShowTips(11647);
                return;
            }

            GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
            CG_ShengLingLevelUp_Ask msg = new CG_ShengLingLevelUp_Ask();
            msg.Type = 1;
            msg.Id = this.m_Data.Id;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    /// <summary>
    /// The special-level list is sent only from the open callback, after the tip UI has loaded, and
    /// it is read from m_Data at that moment rather than at click time.
    /// </summary>
    public void HelpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        if (this.m_Data == null)
        {
            return;
        }
        UIManager.ShowUI(UIInfo.TipShengLingSpecialItem, new UILoadTask.OnOpenUIDelegate((bSync, vParam) => 
        {
            CEventManager.Instance.FireEvent<List<int>>(EEventType.Event_InitShengLingSpecial, this.m_Data.SpecialLevelList);
        }));
    }

    /// <summary>
    /// Handles a completed Jie step-up. It redraws the Jie panel first, since that clears the
    /// m_JieEffect group, then adds row flashes and the star effect.
    /// </summary>
    private void OnShengLingJieLvlUp(SMDShengLingUnit vItem)
    {
        this.m_Data = DataInstance<Tab_ShengLingBase>.Instance.GetDataById(vItem.Id);
        if (this.m_Data == null)
        {
            return;
        }

        this.m_TopRightQHRedPoint.SetActive(this.PetData.CanShengLingJH(vItem.Id) || this.PetData.CanShengLingQH(vItem.Id));
        this.m_TopRightJieRedPoint.SetActive(this.PetData.CanShengLingJie(vItem.Id));
        this.m_Item = vItem;

        GameObject parent = this.m_ShengLingRoot.transform.GetChild(vItem.Id - 1).gameObject;
        ShengLingItem shengLingItem = CheckAndAddComp<ShengLingItem>(parent);
        shengLingItem.InitShengLingItem(vItem, this.m_Data);
        shengLingItem.PlayJieEffect();
        this.UpdateJiePanel();

        // For Id 3 moving to Step 4 this compares row 203004 with row 203003. At Step 1 the older
        // row 203000 must exist for any row to flash.
        Tab_ShengLingLevelUp nowLevelTable = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(200000 + this.m_Data.Id * 1000 + this.m_Item.Step);
        Tab_ShengLingLevelUp oldLevelTable = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(200000 + this.m_Data.Id * 1000 + this.m_Item.Step - 1);
        if (oldLevelTable != null && nowLevelTable != null)
        {
            for (int i = 0; i < this.m_JieEffectRoots.Count; ++i)
            {
                if (i == 0)
                {
                    // The level row flashes only when the unit is past step 1 and its star count
                    // reads 1.
                    if (vItem.Step > 1 && PetData.GetShengLingStarCount(vItem) == 1)
                    {
                        this.m_JieEffectRoots[i].SetActive(true);
                        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", this.m_JieEffectRoots[i], 0, "m_JieEffect");
                    }
                }
                else
                {
                    // Attribute rows 1 and 2 flash when attribute 0 or 1 changed between the two
                    // step rows.
                    if (oldLevelTable.AttrValueList[i - 1] != nowLevelTable.AttrValueList[i - 1])
                    {
                        this.m_JieEffectRoots[i].SetActive(true);
                        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", this.m_JieEffectRoots[i], 0, "m_JieEffect");
                    }
                }               
            }
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_djshiyong_01", this.ItemDelEffectShengJieParent.gameObject, 0, "m_JieEffect");
        }

        // Lights the effect on the newest star. For example, a count of 3 plays it on index 2, and
        // a count of 0 plays nothing.
        int nShengXingCount = PetData.GetShengLingStarCount(m_Item);
        if (nShengXingCount > 0)
        {
            AddJieStarEffect(nShengXingCount - 1);
        }
    }

    /// <summary>
    /// Redraws the Jie tab in one of four states: locked, unlocked at step 0, in progress, or
    /// maxed. It first clears both effect groups, hides the buttons and red points, and hides every
    /// effect root. The locked and step 0 states both preview row Id * 1000 + 200001. m_Data must
    /// already be set.
    /// </summary>
    private void UpdateJiePanel()
    {
        EffectManager.Instance.RemoveByGroupName("QHEffect");
        EffectManager.Instance.RemoveByGroupName("m_JieEffect");
        this.m_JiePanel.SetActive(true);
        this.m_QiangHuaPanel.SetActive(false);
        this.m_FullLevelObj.SetActive(false);
        this.m_StepUpBtn.SetActive(false);
        this.m_StepUnBtn.SetActive(false);
        this.m_StepRedPoint.SetActive(false);
        this.m_TuPoBtn.SetActive(false);
        this.m_TuPoRedPoint.SetActive(false);
        this.m_JieRoot.SetActive(true);
        for (int i = 0; i < this.m_JieEffectRoots.Count; ++i)
        {
            this.m_JieEffectRoots[i].SetActive(false);
        }

        // Locked state: shows zero stars and the step 1 row. The step-up button stays visible, and
        // StepUpBtnOnClick answers it with tip 16017.
        if (this.m_Item == null)
        {
            Tab_ShengLingLevelUp jieTable = Shark.DataInstance<Shark.Tab_ShengLingLevelUp>.Instance.GetDataById(200000 + this.m_Data.Id * 1000 + 1);
            if (jieTable == null)
            {
                return;
            }
            this.InitJieStarCount(0);
            this.m_JieAttrNameList[0].gameObject.SetActive(true);
            this.m_JieAttrNameList[0].text = StrDictionary.GetClientDictionaryString(1662352);
            this.m_JieAttrValueList[0].text = StrDictionary.GetClientDictionaryString(1662353);
            this.m_JieArrowList[0].SetActive(false);
            this.m_JieNextValueList[0].text = string.Empty;

            // Always reads exactly two attributes, so every step row needs at least two AttrIdList
            // and AttrValueList entries.
            for (int i = 0; i < 2; ++i)
            {
                int headIndex = i + 1;
                int attrId = jieTable.AttrIdList[i];
                int nowValue = jieTable.AttrValueList[i];
                if (attrId != -1)
                {
                    this.m_JieAttrNameList[headIndex].gameObject.SetActive(true);
                    this.m_JieAttrNameList[headIndex].text = UITool.GetFormatAttrName(attrId) + ":";
                    this.m_JieAttrValueList[headIndex].text = UIManager.GetAttrValueTxt(nowValue, (EPropertyType)attrId);
                    this.m_JieArrowList[headIndex].SetActive(false);
                    this.m_JieNextValueList[headIndex].text = string.Empty;
                }
                else
                {
                    this.m_JieAttrNameList[headIndex].gameObject.SetActive(false);
                }
            }

            // The skill area appears only for slots whose Id is greater than 7.
            if (this.m_Data.Id > 7)
            {
                this.m_SkillRoot.SetActive(true);
                this.UpdateShengLingSkill(jieTable);
            }
            else
            {
                this.m_SkillRoot.SetActive(false);
            }

            int nHaveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(jieTable.ItemId);
            CItem item = new CItem();
            item.ItemId = jieTable.ItemId;
            item.ItemCount = nHaveCount;
            item.ItemShowGetPath = true;
            this.m_JieNeedItemCtrl.SetNeedCount(jieTable.ItemCount, true, false);
            this.m_JieNeedItemCtrl.ChangeItem(item, this.m_BitNum1);
            this.m_JieNeedItemCtrl.SetBtnOnClickNoneBtn();
            m_setUpTitleName.text = StrDictionary.GetClientDictionaryString(4604);
            this.m_StepUpBtn.SetActive(true);
            // The TuPo red point was hidden at the top of the method, so it needs only to be
            // switched on here when the count suffices.
            if (nHaveCount >= jieTable.ItemCount)
            {
                this.m_TuPoRedPoint.SetActive(true);
            }

            this.m_StepRedPoint.SetActive(this.PetData.CanShengLingJie(this.m_Data.Id));
        }
        else
        {
            // Step 0 state: the same preview as the locked state, but with a different level-row
            // label and with both red-point outcomes set explicitly.
            if (this.m_Item.Step == 0)
            {
                Tab_ShengLingLevelUp jieTable = Shark.DataInstance<Shark.Tab_ShengLingLevelUp>.Instance.GetDataById(200000 + this.m_Data.Id * 1000 + 1);
                if (jieTable == null)
                {
                    return;
                }
                this.InitJieStarCount(0);
                this.m_JieAttrNameList[0].gameObject.SetActive(true);
                this.m_JieAttrNameList[0].text = StrDictionary.GetClientDictionaryString(1662354);
                this.m_JieAttrValueList[0].text = StrDictionary.GetClientDictionaryString(1662353);
                this.m_JieArrowList[0].SetActive(false);
                this.m_JieNextValueList[0].text = string.Empty;

                for (int i = 0; i < 2; ++i)
                {
                    int headIndex = i + 1;
                    int attrId = jieTable.AttrIdList[i];
                    int nowValue = jieTable.AttrValueList[i];
                    if (attrId != -1)
                    {
                        this.m_JieAttrNameList[headIndex].gameObject.SetActive(true);
                        this.m_JieAttrNameList[headIndex].text = UITool.GetFormatAttrName(attrId) + ":";
                        this.m_JieAttrValueList[headIndex].text = UIManager.GetAttrValueTxt(nowValue, (EPropertyType)attrId);
                        this.m_JieArrowList[headIndex].SetActive(false);
                        this.m_JieNextValueList[headIndex].text = string.Empty;
                    }
                    else
                    {
                        this.m_JieAttrNameList[headIndex].gameObject.SetActive(false);
                    }
                }

                if (this.m_Data.Id > 7)
                {
                    this.m_SkillRoot.SetActive(true);
                    this.UpdateShengLingSkill(jieTable);
                }
                else
                {
                    this.m_SkillRoot.SetActive(false);
                }

                int nHaveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(jieTable.ItemId);
                CItem item = new CItem();
                item.ItemId = jieTable.ItemId;
                item.ItemCount = nHaveCount;
                item.ItemShowGetPath = true;
                this.m_JieNeedItemCtrl.SetNeedCount(jieTable.ItemCount, true, false);
                this.m_JieNeedItemCtrl.ChangeItem(item, this.m_BitNum1);
                this.m_JieNeedItemCtrl.SetBtnOnClickNoneBtn();
                m_setUpTitleName.text = StrDictionary.GetClientDictionaryString(4604);
                this.m_StepUpBtn.SetActive(true);
                if (nHaveCount < jieTable.ItemCount)
                {
                    this.m_TuPoRedPoint.SetActive(false);
                }
                else
                {
                    this.m_TuPoRedPoint.SetActive(true);
                }

                this.m_StepRedPoint.SetActive(this.PetData.CanShengLingJie(this.m_Data.Id));
            }
            else
            {
                // In-progress state. A missing current step row leaves the panel in its reset
                // layout.
                Tab_ShengLingLevelUp nowLevelTable = Shark.DataInstance<Shark.Tab_ShengLingLevelUp>.Instance.GetDataById(200000 + this.m_Data.Id * 1000 + this.m_Item.Step);
                if (nowLevelTable == null)
                {
                    return;
                }
                Tab_ShengLingLevelUp nextLevelTable = Shark.DataInstance<Shark.Tab_ShengLingLevelUp>.Instance.GetDataById(200000 + this.m_Data.Id * 1000 + this.m_Item.Step + 1);
                if (nextLevelTable != null)
                {
                    this.m_JieAttrNameList[0].gameObject.SetActive(true);
                    this.m_JieAttrNameList[0].text = StrDictionary.GetClientDictionaryString(1662354);
                    this.m_JieAttrValueList[0].text = PetData.GetShengLingJieLvl(m_Item.Step) + StrDictionary.GetClientDictionaryString(1662355);
                    // At five stars the level row gets an arrow to the next Jie level, because the
                    // next step moves to a new level rather than adding a star.
                    if (PetData.GetShengLingStarCount(this.m_Item) == 5)
                    {
                        this.m_JieArrowList[0].SetActive(true);
                        this.m_JieNextValueList[0].text = (PetData.GetShengLingJieLvl(m_Item.Step) + 1) + StrDictionary.GetClientDictionaryString(1662355);
                    }
                    else
                    {
                        this.m_JieArrowList[0].SetActive(false);
                        this.m_JieNextValueList[0].text = string.Empty;
                    }

                    for (int i = 0; i < 2; ++i)
                    {
                        int headIndex = i + 1;
                        int attrId = nowLevelTable.AttrIdList[i];
                        int nowValue = nowLevelTable.AttrValueList[i];
                        int nextValue = nextLevelTable.AttrValueList[i];
                        if (attrId != -1)
                        {
                            this.m_JieAttrNameList[headIndex].gameObject.SetActive(true);
                            this.m_JieAttrNameList[headIndex].text = UITool.GetFormatAttrName(attrId) + ":";
                            this.m_JieAttrValueList[headIndex].text = UIManager.GetAttrValueTxt(nowValue, (EPropertyType)attrId);
                            if (nowValue == nextValue)
                            {
                                this.m_JieArrowList[headIndex].SetActive(false);
                                this.m_JieNextValueList[headIndex].text = string.Empty;
                            }
                            else
                            {
                                this.m_JieArrowList[headIndex].SetActive(true);
                                this.m_JieNextValueList[headIndex].text = UIManager.GetAttrValueTxt(nextValue, (EPropertyType)attrId);
                            }
                        }
                        else
                        {
                            this.m_JieAttrNameList[headIndex].gameObject.SetActive(false);
                        }
                    }
                    for (int i = 0; i < this.m_JieArrowList.Count; ++i)
                    {
                        if (this.m_JieArrowList[i].activeSelf)
                        {
                            TweenPosition twe = this.m_JieArrowList[i].GetComponent<TweenPosition>();
                            twe.enabled = false;
                            twe.tweenFactor = 0;
                            twe.enabled = true;
                        }
                    }
                    this.UpdateCombatPower(ECombatPowerType.Type_ShengJie);

                    int starCount = PetData.GetShengLingStarCount(m_Item);
                    this.InitJieStarCount(starCount);

                    if (this.m_Data.Id > 7)
                    {
                        this.m_SkillRoot.SetActive(true);
                        this.UpdateShengLingSkill(nowLevelTable);
                    }
                    else
                    {
                        this.m_SkillRoot.SetActive(false);
                    }

                    int nHaveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nowLevelTable.ItemId);
                    CItem item = new CItem();
                    item.ItemId = nowLevelTable.ItemId;
                    item.ItemCount = nHaveCount;
                    item.ItemShowGetPath = true;
                    this.m_JieNeedItemCtrl.SetNeedCount(nowLevelTable.ItemCount, true, false);
                    this.m_JieNeedItemCtrl.ChangeItem(item, this.m_BitNum1);
                    this.m_JieNeedItemCtrl.SetBtnOnClickNoneBtn();
                    // At five stars the TuPo button and title replace the step-up button. Both
                    // buttons send the same Type 2 request.
                    if (PetData.GetShengLingStarCount(this.m_Item) == 5)
                    {
                        m_setUpTitleName.text = StrDictionary.GetClientDictionaryString(16028);
                        this.m_TuPoBtn.SetActive(true);
                    }
                    else
                    {
                        m_setUpTitleName.text = StrDictionary.GetClientDictionaryString(4604);
                        this.m_StepUpBtn.SetActive(true);
                    }
                    if (nHaveCount < nowLevelTable.ItemCount)
                    {
                        this.m_TuPoRedPoint.SetActive(false);
                    }
                    else
                    {
                        this.m_TuPoRedPoint.SetActive(true);
                    }
                    this.m_StepRedPoint.SetActive(this.PetData.CanShengLingJie(this.m_Data.Id));
                }
                else
                {
                    // Maxed state: shows stars, skills and current values, then swaps the cost
                    // controls for the full-level marker.
                    this.UpdateCombatPower(ECombatPowerType.Type_ShengJie);

                    int starCount = PetData.GetShengLingStarCount(m_Item);
                    this.InitJieStarCount(starCount);

                    if (this.m_Data.Id > 7)
                    {
                        this.m_SkillRoot.SetActive(true);
                        this.UpdateShengLingSkill(nowLevelTable);
                    }
                    else
                    {
                        this.m_SkillRoot.SetActive(false);
                    }

                    this.m_JieAttrNameList[0].gameObject.SetActive(true);
                    this.m_JieAttrNameList[0].text = StrDictionary.GetClientDictionaryString(1662354);
                    this.m_JieAttrValueList[0].text = PetData.GetShengLingJieLvl(m_Item.Step) + StrDictionary.GetClientDictionaryString(1662355);
                    this.m_JieArrowList[0].SetActive(false);
                    this.m_JieNextValueList[0].text = string.Empty;

                    for (int i = 0; i < 2; ++i)
                    {
                        int headIndex = i + 1;
                        int attrId = nowLevelTable.AttrIdList[i];
                        int nowValue = nowLevelTable.AttrValueList[i];
                        if (attrId != -1)
                        {
                            this.m_JieAttrNameList[headIndex].gameObject.SetActive(true);
                            this.m_JieAttrNameList[headIndex].text = UITool.GetFormatAttrName(attrId) + ":";
                            this.m_JieAttrValueList[headIndex].text = UIManager.GetAttrValueTxt(nowValue, (EPropertyType)attrId);
                            this.m_JieArrowList[headIndex].SetActive(false);
                            this.m_JieNextValueList[headIndex].text = string.Empty;
                        }
                        else
                        {
                            this.m_JieAttrNameList[headIndex].gameObject.SetActive(false);
                        }
                    }

                    this.m_JieRoot.SetActive(false);
                    this.m_FullLevelObj.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Needs an unlocked unit, so a locked slot gets tip 16017. The cost check uses the same row
    /// the panel displays, and a passing check sends a level-up request with Type 2.
    /// </summary>
    public void StepUpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        if (this.m_Data != null)
        {
            if (this.m_Item == null)
            {
                MessageTipManager.ShowTips(16017);
                return;
            }
            // The cost is read from the row for the current step (step 1 when at step 0), matching
            // what the panel showed as the requirement.
            Tab_ShengLingLevelUp jieTable = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(200000 + this.m_Data.Id * 1000 + Math.Max(this.m_Item.Step, 1));
            if (jieTable == null)
            {
                return;
            }
            int nHaveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(jieTable.ItemId);
            if (nHaveCount < jieTable.ItemCount)
            {
                MessageTipManager.ShowTips(11647);
                return;
            }

            GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
            CG_ShengLingLevelUp_Ask msg = new CG_ShengLingLevelUp_Ask();
            msg.Type = 2;
            msg.Id = this.m_Data.Id;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    /// <summary>
    /// Each skill child receives the same row plus its own child index, so the child order in the
    /// prefab decides which skill goes in which position.
    /// </summary>
    private void UpdateShengLingSkill(Tab_ShengLingLevelUp vData)
    {
        for (int i = 0; i < this.m_SkillRoot.transform.childCount; ++i)
        {
            GameObject parent = this.m_SkillRoot.transform.GetChild(i).gameObject;
            ShengLingSkillItem shengLingSkillItem = CheckAndAddComp<ShengLingSkillItem>(parent);
            shengLingSkillItem.InitShengLingSkill(vData, i);
        }
    }

    /// <summary>
    /// Lights the first nStartCount stars and shows the empty-star marker only at index
    /// nStartCount, and it always turns off the star effects. For example, a count of 2 lights
    /// stars 0 and 1 and marks index 2. A count of 5 lights all five and shows no empty marker.
    /// </summary>
    private void InitJieStarCount(int nStartCount)
    {
        for (int i = 0; i < this.m_JieStarList.Count; ++i)
        {
            if (i < nStartCount)
            {
                this.m_JieStarList[i].SetActive(true);
            }
            else
            {
                this.m_JieStarList[i].SetActive(false);
            }
        }
        for (int i = 0; i < this.m_JieEmptyStarList.Count; ++i)
        {
            this.m_JieEmptyStarList[i].SetActive((i == nStartCount));
        }
        for (int i = 0; i < this.m_JieStarEffectRoots.Count; ++i)
        {
            this.m_JieStarEffectRoots[i].SetActive(false);
        }
    }

    /// <summary>
    /// Shows only the effect root at nIndex and plays the star effect there. nIndex must be between
    /// 0 and 4, which the caller ensures by passing the star count minus one only when the count is
    /// positive.
    /// </summary>
    private void AddJieStarEffect(int nIndex)
    {
        for (int i = 0; i < this.m_JieStarEffectRoots.Count; ++i)
        {
            this.m_JieStarEffectRoots[i].SetActive(i == nIndex);
        }
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shengxing_01", this.m_JieStarEffectRoots[nIndex], 0, "UI_shengxing");
    }
}
