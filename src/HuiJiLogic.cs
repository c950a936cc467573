/*
 * Drives a badge panel with a left column of numbered badge entries and a right side showing the
 * selected badge's current and next level attributes, its upgrade cost item and an action button.
 * Level rows are looked up by the key badgeId * 10000 + level, so badge 3 at level 2 reads row
 * 30002. Awake caches the widgets, selects badge 1, fills the panel and then calls OnEnable.
 * OnEnable sends a request and registers handlers that later rerun the full refresh, the red-point
 * pass or a jump to the badge costing a given item. The owned-badge list m_DataList is the shared
 * state that every lookup consults.
 */
using UnityEngine;
using Games;
using Games.Item;
using Shark;
using Common;
using System.Collections.Generic;

public class HuiJiLogic : ComponentBase
{
    //右侧面板
    UIButton m_AttrBtn;
    GameObject m_ItemListObj;
    GameObject m_CurDes1;
    GameObject m_CurDes2;
    GameObject m_CurDes3;

    GameObject m_NextLevel;
    GameObject m_NextDes1;
    GameObject m_NextDes2;
    GameObject m_NextDes3;

    GameObject m_ConditionObj;
    UIItemCtrl m_ItemCtr;

    UIButton m_ActivtyBtn;

    GameObject m_MaxObj;

    UICommonTitle m_Title;


    UnityEngine.GameObject m_ActivityRedPoint;

    //文字
    UILabel m_TitleLabel;
    UILabel m_Title1Label;
    UILabel m_ActivityLabel;

    /// <summary>
    /// Owned badges, each with an Id and a Level; a badge counts as activated only when its Id
    /// appears here.
    /// </summary>
    private List<SMDGoldenBadgeData> m_DataList = new List<SMDGoldenBadgeData>();
    /// <summary>
    /// Ids of owned badges, rebuilt by UpdataLeftRedPoint so that its second pass can skip them.
    /// </summary>
    private List<int> alreadyJiHuoList = new List<int>();

    public override void Awake()
    {
        // m_BitNum is passed to the cost item control in UpdateRight.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(3902);
        InitSpr();
        // Order matters: InitSpr must fill LeftItemList before the entries are reset, and the
        // selection must be set before UpdateAll, because UpdateRight returns early while
        // m_CurSelectId is -1.
        SetLeftAllUn();
        m_CurSelectId = 1;
        UpdateAll();
        // Called directly so the request is sent and the three handlers are registered as soon as
        // the panel is built.
        OnEnable();
    }

    public override void OnEnable()
    {
        ApplyMsg();
        // Every handler registered here is removed in OnDisable with the same event type and
        // delegate.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateHuiJiPanel, this.UpdateAll);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateHuiJiRedPoint, this.UpdataLeftRedPoint);
        
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_RefHuiJiBtn, this.JumpSelectBtn);

    }

    public override void Update()
    {
        
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateHuiJiPanel, this.UpdateAll);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateHuiJiRedPoint, this.UpdataLeftRedPoint);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_RefHuiJiBtn, this.JumpSelectBtn);
    }

    public override void OnDestroy()
    {
        // Reuses OnDisable so the event handlers are also removed when the panel is destroyed.
        OnDisable();
    }

    private void InitSpr()
    {
        // The attribute list is read by fixed index: object 0 is the attribute button, 1 the left
        // list parent, 2–4 the current slots, 5 the next-level root, 6–8 the next slots, 9 the
        // condition area, 10 the cost item, 11 the action button, 12 the max-level marker and 13
        // the title. Labels 0–2 are the title, subtitle and button text, so reordering the prefab
        // list changes what each field points to.
        var attrlist = GetAttrList();
        m_AttrBtn = attrlist.m_lstGameObj[0].gameObject.GetComponent<UIButton>();

        m_ItemListObj = attrlist.m_lstGameObj[1].gameObject;

        // Exactly three slots are collected, so UpdateRight reads indexes 0–2 of each level row's
        // attribute lists.
        for (int i = 0; i < 3; i++)
        {
            CurDesList.Add(attrlist.m_lstGameObj[2 + i].gameObject);
        }

        m_NextLevel = attrlist.m_lstGameObj[5].gameObject;

        for (int i = 0; i < 3; i++)
        {
            NextLevelList.Add(attrlist.m_lstGameObj[6 + i].gameObject);
        }


        m_ConditionObj = attrlist.m_lstGameObj[9].gameObject;
        m_ItemCtr = CheckAndAddComp<UIItemCtrl>(attrlist.m_lstGameObj[10]);

        m_ActivtyBtn = attrlist.m_lstGameObj[11].gameObject.GetComponent<UIButton>();
        m_MaxObj = attrlist.m_lstGameObj[12].gameObject;

        m_Title = CheckAndAddComp<UICommonTitle>(attrlist.m_lstGameObj[13]);
        m_Title.Init(825, true, false, MONEYTYPE.MONEYTYPE_ASSET, MONEYTYPE.MONEYTYPE_FUND, MONEYTYPE.MONEYTYPE_BIND_SILVER);

        

        m_TitleLabel = attrlist.m_lstLabel[0];
        m_Title1Label = attrlist.m_lstLabel[1];
        m_ActivityLabel = attrlist.m_lstLabel[2];

        LeftItemList.Clear();
        // Every child of the list parent becomes a left entry in hierarchy order. Its red point
        // takes the same position in LeftRedPointList, which UpdataLeftRedPoint indexes by badge
        // Id - 1, so badge 1 must be the first child.
        for (int i = 0; i < m_ItemListObj.transform.childCount; i++)
        {
            LeftItemList.Add(m_ItemListObj.transform.GetChild(i).gameObject);
             
            // A child without a "RedPoint" node adds null here, and null entries are skipped when
            // the red points are set.
            LeftRedPointList.Add(m_ItemListObj.transform.GetChild(i).transform.Find("RedPoint")?.gameObject);
        }

        // Read once here; later lookups consult m_DataList.
        m_DataList = GameManager.gameManager.PlayerDataPool.HuiJiData;

        m_AttrBtn.onClick.Add(new EventDelegate(this.OnClickAttr));
        m_ActivtyBtn.onClick.Add(new EventDelegate(this.ActBtnOnClick));

        for (int i = 0; i < LeftRedPointList.Count; i++)
        {

            LeftRedPointList[i]?.SetActive(false);
        }

        // The action button's red point is found by child name, and UpdateRight lights it when
        // enough cost items are owned.
        m_ActivityRedPoint = m_ActivtyBtn.transform.Find("RedPoint")?.gameObject;

    }

    //设置左侧spr全部为未选中状态
    private void SetLeftAllUn()
    {

        for (int i = 0; i < LeftItemList.Count; i++)
        {
            // Each part is optional here because of ?., unlike in SetLeftSprState, where the
            // Unselect child must exist.
            LeftItemList[i].transform.Find("Select")?.gameObject.SetActive(false);
            LeftItemList[i].transform.Find("Unselect")?.gameObject.SetActive(true);
            LeftItemList[i].transform.Find("SelectEffect")?.gameObject.SetActive(false);
        }
    }

    private void UpdateAll()
    {
        // Collects the activated badge ids that UpdateLeft uses to choose each entry's Select or
        // Unselect look.
        for (int i = 0; i < m_DataList.Count; i++)
        {
            tmpIntList.Add(m_DataList[i].Id);
        }
        // Left side first, then right side, then the highlight; UpdateRight also refreshes the red
        // points.
        UpdateLeft();
        UpdateRight();
        SetSelectState();

    }

    private void JumpSelectBtn(int itemId)
    {
        // Finds the first level row whose cost item matches and keeps only the badge part of its
        // key, so row 30002 gives 30002 / 10000 = 3.
        int curId = -1;
        var dataList = DataInstance<Tab_GoldenBadgeLevelUp>.Instance.ListData;
        for (int i = 0; i < dataList.Count; i++)
        {
            if (dataList[i].CostItemId == itemId)
            {
                curId = dataList[i].Id;
                break;
            }
        }
        m_CurSelectId = curId / 10000;
        UpdateAll();
    }

    /// <summary>
    /// 更新左侧
    /// </summary>
    private void UpdateLeft()
    {
        //设置状态

        int tmpId = 0;
        for (int i = 0; i < LeftItemList.Count; i++)
        {
            // Entry names must be badge ids, and the loop stops at the first name that is not an
            // integer, which leaves later entries untouched.
            if (!int.TryParse(LeftItemList[i].gameObject.name, out tmpId))
            {
                return;
            }
            SetLeftSprState(LeftItemList[i].gameObject, tmpIntList.Contains(tmpId));
            // Assigning onClick replaces any earlier handler, so repeated refreshes do not stack
            // click handlers.
            UIEventListener.Get(LeftItemList[i].gameObject).onClick = ClickLeftItem;
        }
    }

    /// <summary>
    /// Fills the right side for m_CurSelectId: the title with its level, the current and next
    /// attribute slots, the cost item and the button state. When no next row exists, the max-level
    /// marker replaces the upgrade area.
    /// </summary>
    private void UpdateRight()
    {
        UpdataLeftRedPoint();
        if (m_CurSelectId == -1) return;

        int curLevelId = -1;
        int nextLevelId = -1;
        Tab_GoldenBadgeBase tabTao = DataInstance<Tab_GoldenBadgeBase>.Instance.GetDataById(m_CurSelectId);
        if (tabTao != null)
        {
            // An unowned badge shows Lv.0 because GetCurLevelId returns 0 for it.
            m_TitleLabel.text = tabTao.Name + "Lv." + GetCurLevelId(m_CurSelectId);
        }

        if (!IsContainId(m_CurSelectId)) //玩家还没有激活该套装
        {
            // For a badge that is not activated, the current slots preview level 1 and the next
            // slots level 2, so badge 2 reads rows 20001 and 20002.
            curLevelId = GetCurLevelId(m_CurSelectId) + m_CurSelectId * 10000 + 1;
            nextLevelId = GetCurLevelId(m_CurSelectId) + m_CurSelectId * 10000 + 2;

            m_Title1Label.text = StrDictionary.GetClientDictionaryString(44000000);
            m_ActivityLabel.text = StrDictionary.GetClientDictionaryString(44000001);
        }
        else //如果该套装已经激活
        {
            // For an activated badge, current is the owned level and next is one above it, so
            // badge 2 at level 4 reads 20004 and 20005.
            curLevelId = GetCurLevelId(m_CurSelectId) + m_CurSelectId * 10000;
            nextLevelId = GetCurLevelId(m_CurSelectId) + 1 + 10000 * m_CurSelectId;
            m_Title1Label.text = StrDictionary.GetClientDictionaryString(44000002);
            m_ActivityLabel.text = StrDictionary.GetClientDictionaryString(44000003);
        }

        //当前等级属性相关
        Tab_GoldenBadgeLevelUp curTab = DataInstance<Tab_GoldenBadgeLevelUp>.Instance.GetDataById(curLevelId);
        if (curTab != null)
        {
            m_CurTabId = curTab.Id;
            for (int i = 0; i < CurDesList.Count; i++)
            {
                // The slot is hidden when its id or value is -1, and shown again otherwise.
                if (curTab.AttrIdList[i] == -1 || curTab.AttrValueList[i] == -1)
                {
                    CurDesList[i].gameObject.SetActive(false);
                }
                else
                {
                    CurDesList[i].gameObject.SetActive(true);
                }
                Transform nameTrans = CurDesList[i].transform.Find("SevenStarAttrDes");
                if (nameTrans != null)
                {
                    UILabel labelName = nameTrans.GetComponent<UILabel>();
                    if (labelName != null)
                    {
                        labelName.text = StrDictionary.GetClientDictionaryString(curTab.AttrIdList[i]);
                        // Names are white and values green for an activated badge; both are grey
                        // otherwise.
                        labelName.color = Utils.GetColorByString(IsContainId(m_CurSelectId) ? "FFFFFF" : "818181");
                    }
                    Transform valueTrans = nameTrans.transform.Find("AttrValue");

                    // valueTrans is used without a null check, so each SevenStarAttrDes node needs
                    // an AttrValue child.
                    labelName = valueTrans.GetComponent<UILabel>();
                    if (labelName != null)
                    {
                        string value = string.Empty;
                        // Slot 1 is shown as a percentage of a 10000 base, so 1550 becomes 0.155 *
                        // 100 = 15.50%; the other slots print the raw integer.
                        if (i == 1)
                        {
                            value =( ((curTab.AttrValueList[i] / 10000f)) * 100).ToString("f2") + "%";
                        }
                        else
                        {
                            value = curTab.AttrValueList[i].ToString();
                        }
                        labelName.text = value;
                        labelName.color = Utils.GetColorByString(IsContainId(m_CurSelectId) ? "34BA45" : "818181");
                    }
                }
            }
        }

        //下一等级相关
        Tab_GoldenBadgeLevelUp nextTab = DataInstance<Tab_GoldenBadgeLevelUp>.Instance.GetDataById(nextLevelId);
        // A missing next row means the badge is at its top level.
        if (nextTab != null)
        {
            m_MaxObj.gameObject.SetActive(false);
            for (int i = 0; i < NextLevelList.Count; i++)
            {
                if (nextTab.AttrIdList[i] == -1 || nextTab.AttrValueList[i] == -1)
                {
                    NextLevelList[i].gameObject.SetActive(false);
                }
                else
                {
                    NextLevelList[i].gameObject.SetActive(true);
                }
                Transform nameTrans = NextLevelList[i].transform.Find("SevenStarAttrDes");
                if (nameTrans != null)
                {
                    UILabel labelName = nameTrans.GetComponent<UILabel>();
                    if (labelName != null)
                    {
                        labelName.text = StrDictionary.GetClientDictionaryString(nextTab.AttrIdList[i]);
                        labelName.color = Utils.GetColorByString(IsContainId(m_CurSelectId) ? "FFFFFF" : "818181");
                    }
                    Transform valueTrans = nameTrans.transform.Find("AttrValue");

                    labelName = valueTrans.GetComponent<UILabel>();
                    if (labelName != null)
                    {
                        string value = string.Empty;
                        if (i == 1)
                        {
                            value = (((nextTab.AttrValueList[i] / 10000f)) * 100).ToString("f2") + "%";
                        }
                        else
                        {
                            value = nextTab.AttrValueList[i].ToString();
                        }
                        labelName.text = value;
                        labelName.color = Utils.GetColorByString(IsContainId(m_CurSelectId) ? "34BA45" : "818181");
                    }
                }
            }

            // The cost item control shows how many of the next level's cost item the backpack
            // holds against the required count.
            int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nextTab.CostItemId);
            CItem m_item = new CItem();
            m_item.ItemId = nextTab.CostItemId;
            m_item.ItemCount = count;
            m_ItemCtr.SetNeedCount(nextTab.CostItemCount);
            m_ItemCtr.ChangeItem(m_item, m_BitNum);
            m_ItemCtr.SetBtnOnClickNoneBtnAndNoneGetPath();
            // The button's red point lights when the backpack holds at least the required count,
            // for example 5 owned against 5 needed.
            m_ActivityRedPoint.gameObject.SetActive(count >= nextTab.CostItemCount);
            
        }

        // These four lines set the final visibility, so the earlier SetActive(false) on m_MaxObj
        // only applies while nextTab exists.
        m_NextLevel.gameObject.SetActive(nextTab != null);
        m_ConditionObj.gameObject.SetActive(nextTab != null);
        m_ActivtyBtn.gameObject.SetActive(nextTab != null);
        m_MaxObj.gameObject.SetActive(nextTab == null);

    }

    /// <summary>
    /// Works in two passes. Owned badges light their entry when the next level's cost can be paid;
    /// only if none can, unowned badges light their entry when their level 1 cost can be paid.
    /// </summary>
    private void UpdataLeftRedPoint()
    {
        bool hasRp = false;
        alreadyJiHuoList.Clear();
        for (int i = 0; i < m_DataList.Count; i++)
        {

            int ID = m_DataList[i].Id;
            alreadyJiHuoList.Add(ID);
            int curLevel = m_DataList[i].Level;
            // Reads the row for the next level, so badge 4 at level 2 reads 40003.
            Tab_GoldenBadgeLevelUp tabLevel = DataInstance<Tab_GoldenBadgeLevelUp>.Instance.GetDataById(curLevel + 1 + ID*10000);

            if (tabLevel != null)
            {
                int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabLevel.CostItemId);
                int needCount = tabLevel.CostItemCount;
                // Entries are indexed by Id - 1, so badge ids must run from 1 up to the number of
                // left entries.
                LeftRedPointList[m_DataList[i].Id - 1]?.SetActive(count >= needCount);
                if (count >= needCount)
                {
                    hasRp =true;
                }
            }
            else
            {
                // A badge at its top level has no next row, so its red point is switched off.
                LeftRedPointList[m_DataList[i].Id - 1]?.SetActive(false);
            }
        }

        if (!hasRp)
        {
            // This pass only switches red points on, never off.
            List<Tab_GoldenBadgeBase> allList = DataInstance<Tab_GoldenBadgeBase>.Instance.ListData;
            for (int i = 0; i < allList.Count; i++)
            {
                if (alreadyJiHuoList.Contains(allList[i].Id)) { continue; }

                // Reads the level 1 row of an unowned badge, so badge 5 reads 50001.
                Tab_GoldenBadgeLevelUp tabLevel = DataInstance<Tab_GoldenBadgeLevelUp>.Instance.GetDataById(allList[i].Id * 10000 + 1);

                if (tabLevel != null)
                {
                    int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabLevel.CostItemId);
                    int needCount = tabLevel.CostItemCount;
                    if (count >= needCount)
                    {
                        LeftRedPointList[allList[i].Id - 1]?.SetActive(true);
                    }
                }
 
            }
        }
    }

    /// <summary>
    /// Formats an attribute value. Ids 206–208, 11, 95, 4, 8 and 47 are percentages on a 10000
    /// base, so 2500 yields 25%; any other id prints the integer.
    /// </summary>
    private string GetValue(int attrId, int value)
    {
        string temp = "";

        if ( 
            (attrId >= 206
            && attrId <= 208)
            || attrId == 11
            || attrId == 95
            || attrId == 4
            || attrId == 8
            || attrId == 47)
        {
                temp = ((value / 10000f) * 100 )+ "%";
            
        }
        else
        {
            temp = value.ToString();
        }

        return temp;

    }


    private int m_BitNum = -1;

    //激活后的状态列表
    private List<UnityEngine.GameObject> LeftItemList = new List<GameObject>();

    private List<UnityEngine.GameObject> LeftRedPointList = new List<GameObject>();

    //用于设置图片是否激活的临时列表
    private List<int> tmpIntList = new List<int>();

    /// <summary>
    /// Badge id whose details the right side shows; -1 makes UpdateRight skip everything after the
    /// red points.
    /// </summary>
    private int m_CurSelectId = -1;
    /// <summary>
    /// Id of the level row last shown in the current slots.
    /// </summary>
    private int m_CurTabId = -1;

    //当前等级目前所对应的来坐标描述
    private List<GameObject> CurDesList = new List<GameObject>();
    private List<GameObject> NextLevelList = new List<GameObject>();

    /// <summary>
    /// Shows the SelectEffect child only on the entry whose name equals m_CurSelectId. Like
    /// UpdateLeft, it stops at the first name that is not a non-negative integer.
    /// </summary>
    private void SetSelectState()
    {

        for (int i = 0; i < LeftItemList.Count; i++)
        {
            int tmpId = -1;
            GameObject tmpObj = LeftItemList[i].gameObject;
            if(!int.TryParse(tmpObj.name,out tmpId))
            {
                return;
            }

            if (tmpId < 0)
            {
                return;
            }

            Transform Selected = tmpObj.transform.Find("SelectEffect");

            if (Selected != null)
            {
                if (tmpId == m_CurSelectId)
                {
                   Selected.gameObject.SetActive(true);

                }
                else
                {
                    Selected.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// 设置左侧spr状态
    /// </summary>
    private void SetLeftSprState(GameObject go, bool isActivity)
    {
        Transform selected = go.transform.Find("Select");
        if (selected != null)
        {
            selected.gameObject.SetActive(isActivity);
        }

        selected = go.transform.Find("Unselect");
        // Unlike Select, the Unselect child is required, because its Find result is used directly.
        selected.gameObject.SetActive(!isActivity);
    }

    /// <summary>
    /// 点击左侧spr触发
    /// </summary>
    /// <param name="go"></param>
    private void ClickLeftItem(GameObject go)
    {
        if (go == null) return;

        int tmpId = -1;
        // A non-numeric or negative name leaves the selection unchanged.
        if (!int.TryParse(go.name, out tmpId))
        { }
        else
        {
            if (tmpId < 0)
            {
                return;
            }
            // Only the highlight and the right side are refreshed; the left entries keep their
            // activated look.
            m_CurSelectId = tmpId;
            SetSelectState();
            UpdateRight();
        }
    }

    private bool IsContainId(int id)
    {
        for (int i = 0; i < m_DataList.Count; i++)
        {
            if (m_DataList[i].Id == id) return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the owned level, or 0 for a badge the player has not activated.
    /// </summary>
    private int GetCurLevelId(int id)
    {
        for (int i = 0; i < m_DataList.Count; i++)
        {
            if (m_DataList[i].Id == id)
            {
                return m_DataList[i].Level;
            }
        }
        return 0;
    }

    private void ApplyMsg()
    {
        CG_GoldenBadge_Ask msgData = new CG_GoldenBadge_Ask();
        msgData.Action = 0;
        // Action 0 carries no Param, while ActBtnOnClick sends Action 1 with the selected badge
        // id.
        NetWorkHelper.Instance.SendMessage(msgData);
    }

    private void OnClickAttr()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        List<int> idList = new List<int>();
        List<long> valueList = new List<long>();

        // Sums each attribute across all owned badges at their current level. Two badges giving
        // attribute 4 values of 500 and 700 show 1200, formatted as 12.00%.
        Dictionary<int, int> attrDic = new Dictionary<int, int>();

        for (int i = 0; i < m_DataList.Count; i++)
        {
            Tab_GoldenBadgeLevelUp tmpTab = DataInstance<Tab_GoldenBadgeLevelUp>.Instance.GetDataById(m_DataList[i].Id * 10000 + m_DataList[i].Level);
            if (tmpTab != null)
            {
                for (int j = 0; j < tmpTab.AttrIdList.Count; j++)
                {
                    // Negative ids mark empty slots in a level row.
                    if (tmpTab.AttrIdList[j] < 0) { continue; }
                    if (!attrDic.ContainsKey(tmpTab.AttrIdList[j]))
                    {
                        attrDic.Add(tmpTab.AttrIdList[j], tmpTab.AttrValueList[j]);
                    }
                    else
                    {
                        attrDic[tmpTab.AttrIdList[j]] += tmpTab.AttrValueList[j];
                    }
                }
            }
        }

        // idList and valueList are built in the same key order, so index i in one matches index i
        // in the other.
        idList.AddRange(attrDic.Keys);
        for (int i = 0; i < idList.Count; i++)
        {
            valueList.Add(attrDic[idList[i]]);
        }


        List<string> attrList = new List<string>();
        List<string> valueStrList = new List<string>();
        string valueStr = "";
        for (int i = 0; i < idList.Count; i++)
        {
            attrList.Add(StrDictionary.GetClientDictionaryString(idList[i]));
            // Uses the same percentage ids as GetValue, but formats with two decimals.
            if ((idList[i] >= 206 && idList[i] <= 208) || idList[i] == 11 || idList[i] == 95 || idList[i] == 4 || idList[i] == 8 || idList[i] == 47)
            {
                valueStr = (((valueList[i] / 10000f)) * 100).ToString("f2") + "%";
                valueStrList.Add(valueStr);
            }
            else
            {
                valueStrList.Add(valueList[i].ToString());
            }
        }

        string title = StrDictionary.GetClientDictionaryString(2030153);


        TipsManager.Instance.ShowAttrTips(new Vector3(-380, -130, 0), attrList, valueStrList, title);

    }

    private void ActBtnOnClick()
    {
        CG_GoldenBadge_Ask msgData = new CG_GoldenBadge_Ask();
        msgData.Action = 1;
        // Param is the badge shown on the right; UpdateRight sets the button text by whether that
        // badge is activated.
        msgData.Param = m_CurSelectId;
        NetWorkHelper.Instance.SendMessage(msgData);
    }
}
