/*
 * Drives an NGUI upgrade panel with four tabs: three tier tracks that cost an item and one
 * comprehension track that costs points. Awake binds widgets from fixed AttributeList slots, sets
 * defaults, then calls OnEnable, which subscribes to two events and rebuilds the tabs and cost
 * state. The selected tab id (1 to 4) decides which model and effect are shown, which table is
 * read (Tab_LingGangXuLing or Tab_LingGangLingWuLevelUp), which attribute rows appear and which
 * cost block is visible. The buttons check costs locally, then send CG_LingGangXuLingLevelUp_Ask
 * with option bits taken from the two toggles. The send itself redraws nothing; the page is
 * redrawn when the two subscribed events arrive.
 */
using Games.FakeObject;
using Games.GlobeDefine;
using Games.LogicObj;
using UnityEngine;
using System.Collections.Generic;
using System;
using Object = UnityEngine.Object;
using Shark;
using Games.Item;

/// <summary>
/// Every field below is filled in InitInspector, so Awake must run before any other method touches
/// them.
/// </summary>
public class LingGangAccumlatePanel : ComponentBase
{
    //************************Inspector************
    private GameObject itemRoot = null;
    /// <summary>
    /// These pool nodes are passed to NGUITools.HideChildren and GetChild. itemRoot serves the tab
    /// grid and itemRoot2 the attribute grid. Each is created only while null.
    /// </summary>
    private GameObject itemRoot2 = null;

    /// <summary>
    /// Displays the target texture of the fake-object camera, which shows the tab's model.
    /// </summary>
    private UITexture m_ModelRoot = null;

    /// <summary>
    /// SetState keeps only one of m_MaxLevel, m_AccByItem and m_AccByLose active: max level, item
    /// cost or point cost.
    /// </summary>
    private GameObject m_MaxLevel = null;
    private GameObject m_AccByItem = null;
    private GameObject m_AccByLose = null;
    /// <summary>
    /// Turned on only when the bag count of the cost item has dropped since the last item request.
    /// </summary>
    private GameObject m_ItemDelEffectParent = null;

    /// <summary>
    /// Templates cloned through NGUITools.GetChild for tab entries and attribute rows.
    /// </summary>
    private GameObject m_LGAccumlateItem = null;
    private GameObject m_AttrItem = null;

    /// <summary>
    /// Red-dot markers on the item-cost block and on the point-cost block.
    /// </summary>
    private GameObject m_RedAccumlate = null;
    private GameObject m_RedComprehend = null;

    private GameObject m_ModelEffectRoot = null;
    private GameObject m_LvUpEffectRoot = null;
 
    private UIItemCtrl m_SquareItemBig = null;
    private UIGrid m_GridTag = null;
    private UIGrid m_GridAttr = null;

    /// <summary>
    /// Gold toggle adds 1 to the request option, addition toggle adds 2. The addition toggle also
    /// raises the item cost through AddHalfCount.
    /// </summary>
    private UIToggle m_TogByGold = null;
    private UIToggle m_TogAddition = null;

    private UILabel m_LabByGold = null;
    private UILabel m_LabJieLimit = null;
    private UILabel m_LabCost = null;

    private UILabel m_LabStepUpTitle = null;
    private UILabel m_LabAttrTitle = null;

    private CombatShow m_CombatShow = null;

    /// <summary>
    /// The extra last attribute row, reused to show success-rate text. It stays null on the
    /// comprehension tab, so RefreshTogByGold does nothing there.
    /// </summary>
    private WingPropertyLine m_AttrAddSucc = null;

    //************************************变量****************     
    private FakeObject m_FakeObj = null;
    /// <summary>
    /// Passed to ChangeItem when the cost item is drawn.
    /// </summary>
    private int m_BitNum = -1;

    private int m_modelBaseId = -1;

    /// <summary>
    /// Holds the tab id 1 to 4, which matches eLGAccumlateType and is sent as msg.Type. Minus one,
    /// it indexes m_TypeEffectList.
    /// </summary>
    private int m_curSelectTagId = -1;

    /// <summary>
    /// -1 means no pending check. Otherwise it holds the bag count of the cost item taken just
    /// before an item request.
    /// </summary>
    private int m_ItemCostCount = -1;

    /// <summary>
    /// Four effect paths, one per tab. Tab n uses entry n - 1.
    /// </summary>
    private List<string> m_TypeEffectList;

    /// <summary>
    /// Values 1 to 4 equal the tab ids. Count - 1 gives the four tabs built in InitTagList.
    /// </summary>
    enum eLGAccumlateType
    {
        TStar = 1,          //一阶
        TMoon = 2,          //二阶
        TSun = 3,           //三阶
        TComprehend = 4,    //悟性
        Count = 5
    }

    //*******************************************************************************************************

    private LingGangData LingGangData
    {
        get
        {
            // Read from the shared player data pool on every access, so the panel always sees
            // current values.
            return GameManager.gameManager.PlayerDataPool.LingGangData;
        }
    }

    public override void Awake()
    {
        // InitInspector must come first, because Init and the refresh methods use the widgets it
        // binds.
        InitInspector();
        InitVar();
        // Calling OnEnable directly makes event registration and the first Init part of Awake.
        OnEnable();
    }

    //*******************************************************************************************************

    public override void OnEnable()
    {
        // Each OnEnable registration is paired with an unregistration in OnDisable.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingGangAccPageRefresh, RefreshPageInfo);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingGangXLingLvUp, LingGangXLingLvUp);
        Init();
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingGangAccPageRefresh, RefreshPageInfo);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingGangXLingLvUp, LingGangXLingLvUp);
        // Setting Id to -1 makes the next InitModel see a mismatch and rebuild the model instead
        // of only showing it again.
        if (m_FakeObj != null && m_FakeObj.FakeObjectById != null)
            m_FakeObj.FakeObjectById.Id = -1;
    }

    public override void OnDestroy()
    {
        // ResetVar hides the fake object before the reference is dropped.
        ResetVar();
        ResetInspector();
    }

    //*******************************************************************************************************

    public void Init()
    {
        // ReInitVar sets the tab back to 1, and the cached UI info may then override it. For
        // example, 30 / 10 gives 3 and selects TSun; 5 gives 0 and 50 gives 5, so both keep tab 1.
        ReInitVar();

        int targetId = UIManager.GetCacheUIInfo() / 10;
        if (targetId > 0 && targetId < 5)
        {
            m_curSelectTagId = targetId;
        }

        InitTagList();

        // true draws the attribute rows as an initial display rather than a change after a
        // level-up.
        InitAccuState(true);
    }

    private void InitVar()
    {   
        // Bit value for the Square item show type, used when the cost item is drawn.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowTypeListID.Square);
        m_modelBaseId = (int)(ENpcMonsterId.LingGang1);

        m_curSelectTagId = 1;

        m_ItemCostCount = -1;

        // Order follows the tabs: entry 0 is tab 1, through entry 3 for the comprehension tab.
        m_TypeEffectList = new List<string>() { "WSUIeffect/WS_UI_xuling_01_qing", "WSUIeffect/WS_UI_xuling_01_zi",
                                                "WSUIeffect/WS_UI_xuling_01_cheng", "WSUIeffect/WS_UI_xuling_01_huang"};
    }

    private void ReInitVar()
    {
        m_ItemCostCount = -1;
        // Cleared because InitAttrList rebuilds the rows and reassigns this field.
        m_AttrAddSucc = null;
        m_curSelectTagId = 1;
    }

    private void InitInspector()
    {
        // Indices refer to fixed slots in the prefab's AttributeList. Reordering the prefab lists
        // would bind the wrong objects.
        AttributeList mAttrList = GetAttrList();
        List<GameObject> lstGameObj = mAttrList.m_lstGameObj;

        m_ModelRoot = mAttrList.m_lstTexture[0];

        m_MaxLevel = lstGameObj[1];
        m_AccByItem = lstGameObj[8];
        m_AccByLose = lstGameObj[9];
        m_ItemDelEffectParent = lstGameObj[10];
        m_LGAccumlateItem = lstGameObj[3];
        m_AttrItem = lstGameObj[7];

        m_RedAccumlate = lstGameObj[15];
        m_RedComprehend = lstGameObj[16];
        m_ModelEffectRoot = lstGameObj[19];
        m_LvUpEffectRoot = lstGameObj[20];

        m_SquareItemBig = CheckAndAddComp<UIItemCtrl>(lstGameObj[11]);
        m_GridTag = lstGameObj[2].GetComponent<UIGrid>();
        m_GridAttr = lstGameObj[6].GetComponent<UIGrid>();
        m_TogByGold = lstGameObj[12].GetComponent<UIToggle>();
        m_TogAddition = lstGameObj[13].GetComponent<UIToggle>();

        m_LabByGold = mAttrList.m_lstLabel[0];
        m_LabJieLimit = mAttrList.m_lstLabel[1];
        m_LabCost = mAttrList.m_lstLabel[2];

        m_LabStepUpTitle = mAttrList.m_lstLabel[3];
        m_LabAttrTitle = mAttrList.m_lstLabel[4];

        // Clones lstGameObj[5] under lstGameObj[4] and drives the combat value through the
        // CombatShow on the clone.
        GameObject combatObj = NGUITools.AddChild(lstGameObj[4], lstGameObj[5]);
        m_CombatShow = CheckAndAddComp<CombatShow>(combatObj);

        //*************Event***********
        mAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBtnAccumlate));
        mAttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnBtnComprehend));
        m_TogByGold.onChange.Add(new EventDelegate(OnTogByGold));
        m_TogAddition.onChange.Add(new EventDelegate(OnTogAddition));

         // Created only when null, so the pool nodes survive repeated InitInspector calls.
         if(itemRoot == null) itemRoot = UIManager.CreateEmptyNode(lstGameObj[14]);
         if(itemRoot2 == null) itemRoot2 = UIManager.CreateEmptyNode(lstGameObj[17]);
        // Background effect placed in its own group, "LGAccumlatePanelEffect_Bg".
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xuling_01_CZ", lstGameObj[18], 0, "LGAccumlatePanelEffect_Bg");
        m_FakeObj = new FakeObject();
        // InitModel repeats this binding whenever m_FakeObj has been dropped to null.
        m_ModelRoot.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
    }

    /// <summary>
    /// Only drops references and destroys nothing. Use after OnDestroy will fail on null fields.
    /// </summary>
    private void ResetInspector()
    {
        itemRoot = null;
        itemRoot2 = null;
        m_ModelRoot = null;
        m_MaxLevel = null;
        m_AccByItem = null;
        m_AccByLose = null;
        m_ItemDelEffectParent = null;
        m_LGAccumlateItem = null;
        m_AttrItem = null;

        m_SquareItemBig = null;
        m_GridTag = null;
        m_GridAttr = null;
        m_TogByGold = null;
        m_TogAddition = null;

        m_LabByGold = null;
        m_LabJieLimit = null;
        m_LabAttrTitle = null;
        m_LabStepUpTitle = null;
        m_LabCost = null;

        m_CombatShow = null;
        m_AttrAddSucc = null;

        m_RedAccumlate = null;
        m_RedComprehend = null;
        m_ModelEffectRoot = null;
        m_LvUpEffectRoot = null;
    }

    private void ResetVar()
    {
        m_BitNum = -1;
        m_modelBaseId = -1;

        m_curSelectTagId = -1;

        if (m_FakeObj != null)
        {
            // The model is hidden before the reference is lost, so it does not stay visible.
            m_FakeObj.HideFakeObj(true);
        }
        m_FakeObj = null;

        m_ItemCostCount = -1;
    }

    //*******************************************************************************************************

    private void OnBtnAccumlate()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        // Nothing is sent if the item, gold or mission-flag checks fail.
        if (!CanCGXuLing()) return;

        int curId = LingGangData.GetLGXuLingCurId(m_curSelectTagId);
        Tab_LingGangXuLing mData = DataInstance<Tab_LingGangXuLing>.Instance.GetDataById(curId);
        if (mData != null)
        {
            // Records the bag count before sending. When the page is redrawn, InitByItem compares
            // it with the new count.
            m_ItemCostCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(mData.ItemId);
        }

        DoCGLingGangXuLingLevelUp();
    }

    private void OnBtnComprehend()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        // The point check happens here; no item count is recorded because this path uses no item.
        if (!CanCGComprehend()) return;

        DoCGLingGangXuLingLevelUp();
    }

    private void OnTogByGold()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        // Rewrites the success-rate row, because the gold toggle changes its text.
        RefreshTogByGold();
    }

    private void OnTogAddition()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        int curId = LingGangData.GetLGXuLingCurId(m_curSelectTagId);
        Tab_LingGangXuLing mData = DataInstance<Tab_LingGangXuLing>.Instance.GetDataById(curId);
        if (mData == null) return;

        // The addition toggle changes the item cost, so the count label, its colour and the limit
        // check are redrawn.
        InitByItem(mData);
    }

    //*******************************************************************************************************

    private void RefreshPageInfo(int curPageId)
    {
        // Switching tabs cancels any pending item-consumed check.
        m_ItemCostCount = -1;
        m_curSelectTagId = curPageId;

        RefreshXLingLvUp();      
    }

    /// <summary>
    /// LGXuLingDiffLv picks the feedback. Above 0, the old level-up effect is removed and one new
    /// effect plays: the comprehension effect when vType is TComprehend, the normal one for a gain
    /// of 1, the larger one for more. At 0 or below, only sound 21041 plays. For example, a gain of
    /// 2 on tab 1 plays the BJdjts effect with isInit false; a difference of 0 plays the sound with
    /// isInit true.
    /// </summary>
    private void LingGangXLingLvUp(int vType)
    {
        bool isInit = true;
        if(LingGangData.LGXuLingDiffLv > 0)
        {
            isInit = false;
            EffectManager.Instance.RemoveByGroupName("LGAccumlatePanelEffect_LvUp");
            if(vType == (int)eLGAccumlateType.TComprehend)
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xuling_LWdjts_01", m_LvUpEffectRoot, 0, "LGAccumlatePanelEffect_LvUp", 2000, null, false);
            }
            else if (LingGangData.LGXuLingDiffLv <= 1)
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xuling_djts_01", m_LvUpEffectRoot, 0, "LGAccumlatePanelEffect_LvUp", 2000, null, false);
            else
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xuling_BJdjts_01", m_LvUpEffectRoot, 0, "LGAccumlatePanelEffect_LvUp", 2000, null, false);
        }
        else
        {
            if (LingGangData.LGXuLingDiffLv < 0)
            {
                // A negative difference also marks the rows as changed. InitAttrList passes the
                // same condition to every row.
                isInit = false;
            }
            GameManager.gameManager.SoundManager.PlaySoundEffect(21041, 1.0f);
        }

        InitAccuState(isInit);
    }

    private void RefreshXLingLvUp(bool isInit = true)
    {
        // The model is rebuilt only on this refresh path, not in Init.
        InitModel();

        InitAccuState(isInit);
    }

    //*******************************************************************************************************

    private void InitTagList()
    {
        NGUITools.HideChildren(m_GridTag, itemRoot);
        GameObject item;
        LGAccumlateItem accItem;
        LGAccumlateItem curItem = null;
        // Builds one entry per tab, 1 to 4, and keeps the entry for the selected tab.
        for (int i = 0; i < (int)eLGAccumlateType.Count - 1; i++)
        {
            item = NGUITools.GetChild(m_GridTag.gameObject, itemRoot, m_LGAccumlateItem);
            accItem = CheckAndAddComp<LGAccumlateItem>(item);
            accItem.Init(i + 1, m_curSelectTagId);

            if (i + 1 == m_curSelectTagId)
            {
                curItem = accItem;
            }
        }

        m_GridTag.Reposition();
        if(curItem != null)
        {
            // SetValue is called only on the selected entry, after Reposition.
            curItem.SetValue(m_curSelectTagId);
        }
    }

    private void InitComabt(long vCombat)
    {
        m_CombatShow.SetCombat(vCombat);
    }

    private void InitModel()
    {
        // The model for tab n is taken as LingGang1 + n - 1. For example, tab 3 gives LingGang1 +
        // 2.
        int showId = (int)ENpcMonsterId.LingGang1 + m_curSelectTagId - 1;
        if (m_FakeObj == null)
        {
            m_FakeObj = new FakeObject();
            m_ModelRoot.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        }

        // The model is rebuilt only when its id differs; otherwise the existing one is shown
        // again.
        if (m_FakeObj.FakeObjectById == null || m_FakeObj.FakeObjectById.Id != showId)
            m_FakeObj.initFakeObject((int)showId, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer);
        else
            m_FakeObj.ShowFakeObj();

        // The old type effect is removed first, so switching tabs never stacks two type effects.
        EffectManager.Instance.RemoveByGroupName("LGAccumlatePanelEffect_Type");
        EffectManager.Instance.CreateEffect(m_TypeEffectList[m_curSelectTagId - 1], m_ModelEffectRoot, 0, "LGAccumlatePanelEffect_Type");
        
    }

    private void InitAccuState(bool isInit)
    {
        // The second argument is true only on the comprehension tab.
        bool isMax = LingGangData.IsLGXuLingMaxLv(m_curSelectTagId, m_curSelectTagId == 4);

        if (m_curSelectTagId == (int)eLGAccumlateType.TComprehend)
        {
            // 悟性开关
            int curId = LingGangData.GetLGXuLingCurId(m_curSelectTagId);
            // If this row is missing, nothing is drawn and the previous state stays on screen.
            Tab_LingGangLingWuLevelUp comprehendData = DataInstance<Tab_LingGangLingWuLevelUp>.Instance.GetDataById(curId);
            if (comprehendData != null)
            {
                // 属性加成
                Tab_LingGangLingWuLevelUp nextData = DataInstance<Tab_LingGangLingWuLevelUp>.Instance.GetDataById(curId + 1);                
                // The next-level row supplies the "+" increments. Without one, the rows show
                // current values only.
                if(nextData != null) InitAttrList(isInit, comprehendData.AttrIdList, comprehendData.AttrValueList,
                    nextData.AttrIdList, nextData.AttrValueList);
                else InitAttrList(isInit, comprehendData.AttrIdList, comprehendData.AttrValueList);

                if (isMax)
                    SetState(false, false, true);
                else
                {
                    InitByLose(comprehendData.CostPoint);
                    // The comprehension tab shows the point-cost block.
                    SetState(true, false, false);
                }                  

                m_LabStepUpTitle.text = StrDictionary.GetClientDictionaryString(4616);
                m_LabAttrTitle.text = StrDictionary.GetClientDictionaryString(4615);
            }
        }
        else
        {
            // 三个阶位开关
            int curId = LingGangData.GetLGXuLingCurId(m_curSelectTagId);
            Tab_LingGangXuLing mData = DataInstance<Tab_LingGangXuLing>.Instance.GetDataById(curId);
            // A missing row leaves the previous state on screen.
            if (mData == null) return;

            // 属性加成
            Tab_LingGangXuLing nextData = DataInstance<Tab_LingGangXuLing>.Instance.GetDataById(curId + 1);
            if (nextData != null) InitAttrList(isInit, mData.AttrIdList, mData.AttrValueList, nextData.AttrIdList, nextData.AttrValueList);
            else InitAttrList(isInit, mData.AttrIdList, mData.AttrValueList);

            // Fills the gold-guarantee label with SureSucceedMoney from the current row.
            m_LabByGold.text = StrDictionary.GetClientDictionaryString(4570, mData.SureSucceedMoney);

            if (isMax)
                SetState(false, false, true);
            else
            {
                // SetState runs first because InitByItem may turn the item block off again when
                // the step limit applies.
                SetState(false, true, false);
                InitByItem(mData);
            }
                

            m_LabStepUpTitle.text = StrDictionary.GetClientDictionaryString(4614);
            m_LabAttrTitle.text = StrDictionary.GetClientDictionaryString(4613);
        }
    }

    /// <summary>
    /// Each object is touched only when its state differs from the one wanted.
    /// </summary>
    private void SetState(bool sLose, bool sByItem, bool sMax)
    {
        if(m_AccByItem.activeSelf != sByItem)
            m_AccByItem.SetActive(sByItem);
        if (m_MaxLevel.activeSelf != sMax)
            m_MaxLevel.SetActive(sMax);
        if (m_AccByLose.activeSelf != sLose)
            m_AccByLose.SetActive(sLose);
    }

    private void InitByLose(int cPoint)
    {
        bool isRedPoint = LingGangData.CanShowLGXuLingRedPoint(m_curSelectTagId);
        if(m_RedComprehend.activeSelf != isRedPoint)
            m_RedComprehend.SetActive(isRedPoint);

        // Red when points are short. For example, 3 points against a cost of 5 gives
        // "[F93F4C]3[-]".
        string strColor = LingGangData.LGXuLingLoseCount < cPoint ? "[F93F4C]" : "[b8d7ff]";
        m_LabCost.text = StrDictionary.GetClientDictionaryString(4617, string.Format("{0}{1}[-]", strColor, LingGangData.LGXuLingLoseCount), cPoint);
    }

    private void InitByItem(Tab_LingGangXuLing mData)
    {
        // Shown or hidden on every redraw, based on CanShowLGXuLingRedPoint for the current tab.
        bool isRedPoint = LingGangData.CanShowLGXuLingRedPoint(m_curSelectTagId);
        if (m_RedAccumlate.activeSelf != isRedPoint)
            m_RedAccumlate.SetActive(isRedPoint);

        Tab_LingGangStepBase gangStep = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(LingGangData.LingGangStepLevel);
        // A player step below LimitStep shows the limit text, hides the item block and skips the
        // cost display. A missing step row counts as no limit.
        if(gangStep != null && gangStep.Step < mData.LimitStep)
        {
            m_LabJieLimit.text = StrDictionary.GetClientDictionaryString(4573, mData.LimitStep);
            m_LabJieLimit.enabled = true;

            if(m_AccByItem.activeSelf)
                m_AccByItem.SetActive(false);

            return;
        }
        else
        {
            m_LabJieLimit.enabled = false;
            if(!m_AccByItem.activeSelf)
                m_AccByItem.SetActive(true);
        }

        // The cost drawn here matches the one checked by CanCGXuLing, because both use
        // AddHalfCount.
        int itemCount = AddHalfCount(mData.ItemCount);
        CItem item = new CItem();
        item.ItemId = mData.ItemId;
        item.ItemCount = itemCount;
        m_SquareItemBig.ChangeItem(item, m_BitNum);
        int hasCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(item.ItemId);
        
        // Red when the bag holds fewer than the cost, white otherwise.
        string strColor = hasCount < itemCount ? "[F93F4C]" : "[FBFFFF]";
        string strCountRatio = StrDictionary.GetClientDictionaryString(98309, string.Format("{0}{1}[-]", strColor, hasCount), itemCount);
        m_SquareItemBig.SetCountLabel(strCountRatio);
        m_SquareItemBig.SetBtnOnClickNoneBtn();

        // The consumed effect is hidden on every redraw and shown again only on a real drop.
        if(m_ItemDelEffectParent.activeSelf)
            m_ItemDelEffectParent.SetActive(false);

        // For example, 10 held before the request and 6 now gives 10 > 6, so the effect shows. The
        // reset to -1 makes it show once per request.
        if(m_ItemCostCount != -1 && m_ItemCostCount > hasCount)
        {
            if (!m_ItemDelEffectParent.activeSelf)
                m_ItemDelEffectParent.SetActive(true);
            m_ItemCostCount = -1;
        }
    }

    /// <summary>
    /// Rows are built in this order: a level row, one row per attribute id (ids of -1 are skipped),
    /// then an extra success-rate row except on the comprehension tab. idList, valueList and the
    /// optional next lists are indexed with the same i, so they must line up.
    /// </summary>
    private void InitAttrList(bool isInit, List<int> idList, List<int> valueList, List<int> nextIdList = null, List<int> nextValueList = null)
    {
        m_AttrAddSucc = null;

        GameObject item;
        WingPropertyLine attr;
        string attrName;
        string attrValue;

        // Stays "" when no next-level lists are given, so no increment is shown.
        string nextValue = "";
        long combat = 0;

        NGUITools.HideChildren(m_GridAttr, itemRoot2);
        item = NGUITools.GetChild(m_GridAttr.gameObject, itemRoot2, m_AttrItem);
        attr = CheckAndAddComp<WingPropertyLine>(item);

        int curLevel = LingGangData.GetLGXuLingCurLv(m_curSelectTagId);
        bool isMax = LingGangData.IsLGXuLingMaxLv(m_curSelectTagId, m_curSelectTagId == 4);
        // The level row shows "+1" unless the tab is at max level.
        attr.Init(UITool.GetFormatAttrName(1663117), curLevel.ToString(), isMax ? "" : "+" + 1, isInit, false, LingGangData.LGXuLingDiffLv < 0);

        for (int i = 0; i < idList.Count; i++)
        {
            if (idList[i] == -1)
                continue;

            item = NGUITools.GetChild(m_GridAttr.gameObject, itemRoot2, m_AttrItem);
            attr = CheckAndAddComp<WingPropertyLine>(item);

            attrName = UIManager.GetAttrNameById(idList[i]);
            attrValue = UIManager.GetAttrValueTxt((int)(valueList[i]), (EPropertyType)idList[i]);

            // The increment is the next value minus the current one. For example, 150 next and 120
            // now gives "+30".
            if(nextIdList != null)
            nextValue = "+" + UIManager.GetAttrValueTxt((int)(nextValueList[i] - valueList[i]),
                        (EPropertyType)nextIdList[i]);

            attr.Init(attrName, attrValue, nextValue, isInit, false, LingGangData.LGXuLingDiffLv < 0);

            Tab_AttrPowerBase attrPowerData = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(idList[i]);
            // Combat adds value times Ratio, truncated for each attribute. For example, 120 with a
            // Ratio of 0.5 adds 60.
            if (attrPowerData != null)
                combat += (int)(valueList[i] * attrPowerData.Ratio);

        }

        if (m_curSelectTagId != (int)eLGAccumlateType.TComprehend)
        {
            item = NGUITools.GetChild(m_GridAttr.gameObject, itemRoot2, m_AttrItem);
            attr = CheckAndAddComp<WingPropertyLine>(item);
            // Stored so that RefreshTogByGold can fill this row with rate text.
            m_AttrAddSucc = attr;
        }

        // Must follow the assignment of m_AttrAddSucc, or the rate row stays empty.
        RefreshTogByGold();
        InitComabt(combat);

        m_GridAttr.Reposition();
    }

    private void RefreshTogByGold()
    {
        if (m_AttrAddSucc == null)
        {
            return;
        }

        if (m_curSelectTagId == (int)eLGAccumlateType.TComprehend)
        {
            return;
        }

        // 标签开关
        int curId = LingGangData.GetLGXuLingCurId(m_curSelectTagId);
        Tab_LingGangXuLing mData = DataInstance<Tab_LingGangXuLing>.Instance.GetDataById(curId);
        if (mData == null)
        {
            return;
        }

        // With the gold toggle, string 4619 receives rate and 100 - rate; for example, 30 gives 30
        // and 70. Otherwise string 1170085 receives only the rate.
        int rate = mData.Rate;
        string by = null;
        if (m_TogByGold.value)
        {
            by = StrDictionary.GetClientDictionaryString(4619, rate, 100 - rate);
        }
        else
        {
            by = StrDictionary.GetClientDictionaryString(1170085, rate);
        }

        if (m_AttrAddSucc != null)
        {
            m_AttrAddSucc.Init(StrDictionary.GetClientDictionaryString(4618), by, "", true);
        }
    }   

    /// <summary>
    /// Checks run in order: item count with the addition cost, gold when the gold toggle is on,
    /// then the mission flag. The first failure stops the request.
    /// </summary>
    private bool CanCGXuLing()
    {
        int curId = LingGangData.GetLGXuLingCurId(m_curSelectTagId);
        Tab_LingGangXuLing mData = DataInstance<Tab_LingGangXuLing>.Instance.GetDataById(curId);
        if (mData == null) return false;

        int hasCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(mData.ItemId);
        int costCount = AddHalfCount(mData.ItemCount);
        if (hasCount < costCount)
        {
            MessageTipManager.ShowTips(4571);
            return false;
        }

        if (m_TogByGold.value)
        {
            if (mData.SureSucceedMoney > GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)EMoneyType.BMoney))
            {
                MessageTipManager.ShowTips(4572);
                return false;
            }

            // When this mission flag is set, no request is sent; TopUpPanel is opened instead.
            if(GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMFI_SureSucceedUIShow))
            {
                UIManager.ShowUI(EUIName.TopUpPanel);
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// The addition toggle adds half the cost, rounded up. For example, 5 becomes 5 + 3 = 8, 4
    /// becomes 6, and 0 stays 0.
    /// </summary>
    private int AddHalfCount(int count)
    {
        if (m_TogAddition.value)
        {
            count += (int)Math.Ceiling(count / 2.0d);
        }

        return count;
    }

    private bool CanCGComprehend()
    {
        int hasCost = GameManager.gameManager.PlayerDataPool.LingGangData.LGXuLingLoseCount;
        int curId = LingGangData.GetLGXuLingCurId(m_curSelectTagId);
        Tab_LingGangLingWuLevelUp mData = DataInstance<Tab_LingGangLingWuLevelUp>.Instance.GetDataById(curId);
        // A missing row passes the check, and the request is still sent.
        if (mData != null && hasCost < mData.CostPoint)
        {
            MessageTipManager.ShowTips(4574);
            return false;
        }

        return true;
    }

    private void DoCGLingGangXuLingLevelUp()
    {
        CG_LingGangXuLingLevelUp_Ask msg = new CG_LingGangXuLingLevelUp_Ask();
        int curId = LingGangData.GetLGXuLingCurId(m_curSelectTagId);
        msg.Id = curId;
        // Option bits: gold is 1, addition is 2, both is 3.
        int option = 0;
        if (m_TogByGold.value) option += 1;
        if (m_TogAddition.value) option += 2;
        msg.Option = option;

        // The tab id tells the receiver which track to raise; Id is that track's current table
        // row.
        msg.Type = m_curSelectTagId;

        NetworkSystem.Instance.SendMessage(msg);
    }
}
