/*
 * Shows one tier of a chained gift-bag purchase panel built from Tab_ContinuousGiftBags rows. An
 * Event_ConPurchaseUpdate carrying a tab id makes GetTab collect that tab's rows. InitAll, also
 * run on Event_ConPurchaseUIUpdate, then picks the first row whose Tab_RMB purchase limit is not
 * used up, or the last row marked as bought. It fills the right-hand rewards, the textures and
 * price, the attribute lines and the left-hand labels in that order, all reading the shared
 * vConPurTab and vRmbData. Update, driven by the timer made in Awake, writes the time left before
 * m_EndTime, and the buy button hands vRmbData to Utils.Pay.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.Item;
using Games.LogicObj;
using Shark;
using Games.FakeObject;
using Games.Mission;

public class ConPurchaseLogic : ComponentBase
{
    private CombatShow m_Combat;

    private UIGrid m_LAttrGrid;
    private GameObject m_LLabelObj;

    private UIModel m_LModel;

    private GameObject m_RLItemObj;
    private GameObject m_RSkillObj;
    private UIGrid m_RItemGrid;
    private GameObject m_RItem;
    private UIButton m_BuyBtn;
    private GameObject m_TimeObj;
    private UIButton m_CloseBtn;
    private GameObject m_HasBuyObj;
    private GameObject m_AttrObj;
    private UITexture m_BgTexture;
    private UITexture m_Texture1;
    private UITexture m_RTTexture;
    private UITexture m_Texture2;
    private UITexture m_Texture3;
    private UILabel m_RTimeLabel;
    private UILabel m_Label1;
    private UILabel m_Label2;
    private UILabel m_Label3;
    private UILabel m_Label4;
    private UILabel m_Label5;
    private UILabel m_Label6;
    private UILabel m_Label7;
    private UILabel m_CombatLabel;

    /// <summary>
    /// Tab_RMB row of the shown tier, set by InitRight and read by UpdateTextureAndBuyBtn and
    /// BuyBtnOnClick; it keeps its earlier value when the current row's RMBID finds no row.
    /// </summary>
    private Tab_RMB vRmbData;

    /// <summary>
    /// Computed once in Awake and passed to every UIItemCtrl.ChangeItem call in InitRight.
    /// </summary>
    private int m_BitNum = 0;
    /// <summary>
    /// Seconds component of the last time text written, so UpdateEndTime rewrites the label only
    /// when that component changes.
    /// </summary>
    private int m_lastSecond = 0;
    /// <summary>
    /// MenPai divided by 10, set once in InitInspec; InitRight uses it minus one as an index into
    /// FakeObjIDList, so MenPai 23 selects index 1.
    /// </summary>
    private int m_JobIndex = -1;
    /// <summary>
    /// ActivityId of the activity whose time window held the current server time, set by
    /// GetActivityInfo.
    /// </summary>
    private int m_TrigerID = -1;
    /// <summary>
    /// Row currently shown; it stays null when the filtered list is empty, and the display steps
    /// called by InitAll then return early.
    /// </summary>
    private Tab_ContinuousGiftBags vConPurTab;
    /// <summary>
    /// Row whose Id is one below vConPurTab's, looked up again on each InitLAttr call to supply the
    /// current attribute values.
    /// </summary>
    private Tab_ContinuousGiftBags vPrePurTab;

    private Games.FakeObject.FakeObject FakeObj;

    /// <summary>
    /// Holding nodes under this panel, passed with the reward grid (itemRoot01) and the attribute
    /// grid (itemRoot02) to NGUITools.HideChildren and GetChild whenever the grids are rebuilt.
    /// </summary>
    GameObject itemRoot01 = null;
    GameObject itemRoot02 = null;
    #region 核心流程函数、消息函数

    public override void Awake()
    {
        // The holding nodes are made before InitInspec, and the event handlers are registered only
        // after the inspector fields are bound, so a handler never runs against unset widget
        // references.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        if (itemRoot02 == null)
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(19000);
        InitInspec();
        OnEnable();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        // GetTab rebuilds the row list for a tab id and then redraws; the parameterless event only
        // redraws from the list already built.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ConPurchaseUpdate, GetTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ConPurchaseUIUpdate, InitAll);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ConPurchaseUpdate, GetTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ConPurchaseUIUpdate, InitAll);
    }

    public override void OnDestroy()
    {
        // Unregisters the same two handlers that OnEnable registered.
        OnDisable();
    }

    /// <summary>
    /// Close of the open activity window as found by GetActivityInfo; it stays DateTime.MinValue
    /// until such a window is found.
    /// </summary>
    private DateTime m_EndTime;
    #endregion

    #region InitAll
    /// <summary>
    /// Binds widgets by position in the AttributeList, so the order of m_lstGameObj, m_lstLabel and
    /// m_lstTexture must match these indices; the labels are not bound in number order, e.g. slot 1
    /// is m_Label4 and slot 5 is m_Label2.
    /// </summary>
    private void InitInspec()
    {
        AttributeList tmpAttrlist = GetAttrList();
        m_Combat = this.CheckAndAddComp<CombatShow>(tmpAttrlist.m_lstGameObj[0], true);
        m_LAttrGrid = tmpAttrlist.m_lstGameObj[1].GetComponent<UIGrid>();
        m_LLabelObj = tmpAttrlist.m_lstGameObj[2];
        m_LModel = this.CheckAndAddComp<UIModel>(tmpAttrlist.m_lstGameObj[3], true);
        m_RLItemObj = tmpAttrlist.m_lstGameObj[4];
        m_RSkillObj = tmpAttrlist.m_lstGameObj[5];
        m_RItemGrid = tmpAttrlist.m_lstGameObj[6].GetComponent<UIGrid>();
        m_RItem = tmpAttrlist.m_lstGameObj[7];
        m_BuyBtn = tmpAttrlist.m_lstGameObj[8].GetComponent<UIButton>();
        m_TimeObj = tmpAttrlist.m_lstGameObj[9];
        m_CloseBtn = tmpAttrlist.m_lstGameObj[10].GetComponent<UIButton>();
        m_HasBuyObj = tmpAttrlist.m_lstGameObj[11];
        m_BgTexture2 = tmpAttrlist.m_lstGameObj[12];
        m_AttrObj = tmpAttrlist.m_lstGameObj[13];

        m_Label1 = tmpAttrlist.m_lstLabel[0];
        m_Label4 = tmpAttrlist.m_lstLabel[1];
        m_Label5 = tmpAttrlist.m_lstLabel[2];
        m_CombatLabel = tmpAttrlist.m_lstLabel[3];
        m_Label6 = tmpAttrlist.m_lstLabel[4];
        m_Label2 = tmpAttrlist.m_lstLabel[5];
        m_Label3 = tmpAttrlist.m_lstLabel[6];
        m_Label7 = tmpAttrlist.m_lstLabel[7];

        m_BgTexture = tmpAttrlist.m_lstTexture[0];
        m_Texture1 = tmpAttrlist.m_lstTexture[1];
        m_Texture2 = tmpAttrlist.m_lstTexture[2];
        m_Texture3 = tmpAttrlist.m_lstTexture[3];


        // The time label is looked up under m_TimeObj before that object is hidden; the ?. leaves
        // it null when no child named Time exists.
        m_RTimeLabel = m_TimeObj.transform.Find("Time")?.GetComponent<UILabel>();

        m_TimeObj.gameObject.SetActive(false);
        m_BuyBtn.onClick.Add(new EventDelegate(BuyBtnOnClick));
        m_CloseBtn.onClick.Add(new EventDelegate(CloseBtnOnClick));

        m_JobIndex = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10;
    }

    List<Tab_ContinuousGiftBags> tabList;
    /// <summary>
    /// Keeps every row whose Id divided by 100 equals tabId, e.g. Id 1203 for tab 12, in table
    /// order. Rows with TrigerId -1 are always kept, others only when the server config lists that
    /// activity, whatever its time window. A fresh list is built on each call before InitAll
    /// redraws.
    /// </summary>
    private void GetTab(int tabId)
    {
        tabList = new List<Tab_ContinuousGiftBags>();
        List<Tab_ContinuousGiftBags> tmpList = DataInstance<Tab_ContinuousGiftBags>.Instance.ListData;
        for (int i = 0; i < tmpList.Count; i++)
        {
            if (tmpList[i].Id / 100 == tabId)
            {
                if (tmpList[i].TrigerId != -1)
                {
                    if (GetActivityTabList(tmpList[i].TrigerId))
                    {
                        tabList.Add(tmpList[i]);
                    }
                }
                else
                {
                    tabList.Add(tmpList[i]);
                }
            }
        }
        InitAll();
    }

    /// <summary>
    /// True when any DirectPurchaseActivities entry has the given ActivityId; start and end times
    /// are not checked here.
    /// </summary>
    private bool GetActivityTabList(int trigerID)
    {
        ServerConfig vData = GameManager.gameManager.ServerCfg;
        DateTime vDateTime = ServerTimeHelper.GetCurDateTime();
        for (int i = 0; i < vData.DirectPurchaseActivities.Count; i++)
        {
            if (vData.DirectPurchaseActivities[i].ActivityId == trigerID)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Handles only rows tied to an activity. StartTime and EndTime are read as DateTime ticks, and
    /// the first matching entry whose half-open window [start, end) holds the current server time
    /// sets m_EndTime; with no such entry m_EndTime keeps its earlier value.
    /// </summary>
    private void GetActivityInfo()
    {
        if (vConPurTab == null || vConPurTab.TrigerId == -1)
            return;
        ServerConfig vData = GameManager.gameManager.ServerCfg;
        DateTime vDateTime = ServerTimeHelper.GetCurDateTime();
        for (int i = 0; i < vData.DirectPurchaseActivities.Count; i++)
        {
            if (vData.DirectPurchaseActivities[i].ActivityId != vConPurTab.TrigerId)
                continue;
            DateTime vStart = new DateTime(vData.DirectPurchaseActivities[i].StartTime);
            DateTime vEnd = new DateTime(vData.DirectPurchaseActivities[i].EndTime);
            if (vDateTime >= vStart && vDateTime < vEnd)
            {
                m_TrigerID = vData.DirectPurchaseActivities[i].ActivityId;
                m_EndTime = vEnd;
                break;
            }
        }
    }

    /// <summary>
    /// The first row in list order that CanBuyItemByRefresh still allows is shown with the buy
    /// button; when every row is used up, the last row is shown with the bought marker instead. For
    /// rows 1201, 1202 and 1203 where only 1201 has reached its limit, 1202 is shown.
    /// </summary>
    private void InitAll()
    {
        vConPurTab = null;
        for (int i = 0; i < tabList.Count; i++)
        {
            if (CanBuyItemByRefresh(tabList[i].RMBID))
            {
                vConPurTab = tabList[i];
                break;
            }
        }

        if (vConPurTab == null)
        {
            // An empty list leaves vConPurTab null and the button states as they were.
            if (tabList.Count > 0)
            {
                vConPurTab = tabList[tabList.Count - 1];
                m_HasBuyObj.gameObject.SetActive(true);
                m_BuyBtn.gameObject.SetActive(false);
            }
        }
        else
        {
            m_HasBuyObj.gameObject.SetActive(false);
            m_BuyBtn.gameObject.SetActive(true);
        }

        // InitRight must run before UpdateTextureAndBuyBtn because it sets vRmbData, and for rows
        // with Id/100 from 11 to 14 it may override the button visibility chosen above.
        GetActivityInfo();
        InitRight();
        UpdateTextureAndBuyBtn();
        InitLAttr();
        InitLeft();
    }

    /// <summary>
    /// Fills the seven description labels from StrDicIDList entries 0 to 6 and the combat label; an
    /// entry of -1 leaves that label's text as it was, and the list needs at least seven entries.
    /// </summary>
    private void InitLeft()
    {
        if (vConPurTab == null)
            return;
        if (vConPurTab.StrDicIDList[0] != -1)
            m_Label1.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[0]);
        if (vConPurTab.StrDicIDList[1] != -1)
            m_Label2.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[1]);
        if (vConPurTab.StrDicIDList[2] != -1)
            m_Label3.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[2]);
        if (vConPurTab.StrDicIDList[3] != -1)
            m_Label4.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[3]);
        if (vConPurTab.StrDicIDList[4] != -1)
            m_Label5.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[4]);
        if (vConPurTab.StrDicIDList[5] != -1)
            m_Label6.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[5]);
        if (vConPurTab.StrDicIDList[6] != -1)
            m_Label7.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[6]);

        if (vConPurTab.Combat != -1)
            m_CombatLabel.text = vConPurTab.Combat.ToString();
    }

    /// <summary>
    /// Builds one line per non-negative AttrIdList entry, reading AttrValueList at the same index
    /// and parsing it with long.Parse, so both lists must be aligned and every used value must
    /// parse as a long. When no entry is non-negative the whole attribute block is hidden.
    /// </summary>
    private void InitLAttr()
    {
        if (vConPurTab == null)
            return;
        bool isNull = true;
        vPrePurTab = DataInstance<Tab_ContinuousGiftBags>.Instance.GetDataById(vConPurTab.Id - 1);

        NGUITools.HideChildren(m_LAttrGrid, itemRoot02);
        for (int i = 0; i < vConPurTab.AttrIdList.Count; i++)
        {
            if (vConPurTab.AttrIdList[i] < 0)
                continue;
            isNull = false;

            var item = NGUITools.GetChild(m_LAttrGrid.gameObject, itemRoot02, m_LLabelObj);
            item.name = vConPurTab.AttrIdList[i].ToString();
            // For rows with Id/100 from 11 to 14 each line shows a current and a next value: the
            // first tier (Id ending in 00) shows 0 and +value, the bought-out final tier shows
            // only its own value without arrow or next value, and any other tier shows the
            // previous row's value as current.
            if (IsBagEquip())
            {
                var name = item.transform.Find("Name");
                var current = item.transform.Find("Count");
                var next = item.transform.Find("NextValue");
                if (name != null)
                {
                    name.GetComponent<UILabel>().text = UIManager.GetAttrNameById(vConPurTab.AttrIdList[i]);
                }
                if (vConPurTab.Id % 100 == 0)
                {
                    current.GetComponent<UILabel>().text = "0";
                    next.GetComponent<UILabel>().text = "+" + UIManager.GetAttrValueTxt(long.Parse(vConPurTab.AttrValueList[i]), (EPropertyType)vConPurTab.AttrIdList[i]);
                }
                else if (IsLastAndBuy())
                {
                    current.GetComponent<UILabel>().text = UIManager.GetAttrValueTxt(long.Parse(vConPurTab.AttrValueList[i]), (EPropertyType)vConPurTab.AttrIdList[i]);
                    next.gameObject.SetActive(false);
                    item.transform.Find("Arrow").gameObject.SetActive(false);

                }
                else
                {
                    if (vPrePurTab != null)
                    {
                        // Negative previous values display as 0; the previous row's lists are read
                        // with the same i, so tiers of one tab must list their attributes in the
                        // same order.
                        var tmpValue = long.Parse(vPrePurTab.AttrValueList[i]) <= 0 ? 0 : long.Parse(vPrePurTab.AttrValueList[i]);
                        current.GetComponent<UILabel>().text = UIManager.GetAttrValueTxt(tmpValue, (EPropertyType)vPrePurTab.AttrIdList[i]);
                    }

                    next.GetComponent<UILabel>().text = UIManager.GetAttrValueTxt(long.Parse(vConPurTab.AttrValueList[i]), (EPropertyType)vConPurTab.AttrIdList[i]);
                }
            }
            else
            {
                // Other rows show a single +value per attribute.
                var name = item.transform.Find("Name");
                if (name != null)
                {
                    name.GetComponent<UILabel>().text = UIManager.GetAttrNameById(vConPurTab.AttrIdList[i]);
                }
                name = item.transform.Find("Count");
                if (name != null)
                {
                    name.GetComponent<UILabel>().text = "+" + UIManager.GetAttrValueTxt(long.Parse(vConPurTab.AttrValueList[i]), (EPropertyType)vConPurTab.AttrIdList[i]);
                }
            }
        }
        m_LAttrGrid.Reposition();
        m_AttrObj.gameObject.SetActive(!isNull);
    }

    /// <summary>
    /// Hides the skill and highlighted-item slots, then rebuilds the reward grid from ItemIdList,
    /// skipping -1 entries and taking counts from ItemNumList at the same index.
    /// </summary>
    private void InitRight()
    {
        if (vConPurTab == null)
            return;
        m_RSkillObj.SetActive(false);
        m_RLItemObj.SetActive(false);

        Tab_RMB tmpData = DataInstance<Tab_RMB>.Instance.GetDataById(vConPurTab.RMBID);
        if (tmpData != null)
        {
            vRmbData = tmpData;
        }
        NGUITools.HideChildren(m_RItemGrid, itemRoot01);
        int m_ItemNum = 0;
        for (int i = 0; i < vConPurTab.ItemIdList.Count; i++)
        {
            if (vConPurTab.ItemIdList[i] == -1)
                continue;
            var item = NGUITools.GetChild(m_RItemGrid.gameObject, itemRoot01, m_RItem);
            item.name = vConPurTab.ItemIdList[i].ToString();
            UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(item, true);
            CItem cItem = new CItem();
            cItem.ItemId = vConPurTab.ItemIdList[i];
            cItem.ItemCount = vConPurTab.ItemNumList[i];
            itemCtrl.ChangeItem(cItem, m_BitNum);
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

            item.transform.localPosition = new Vector3(item.transform.localPosition.x, item.transform.localPosition.y, -1000);
        }
        m_RItemGrid.Reposition();

        // Type 1 shows the Tab_SkillEx entry named by ImportantItemId, Type 2 shows
        // ImportantItemId as an item with ImportantItemNum, and other types leave both slots
        // hidden.
        if (vConPurTab.Type == 1)
        {
            m_RSkillObj.gameObject.SetActive(true);

            Tab_SkillEx tmpTabSkill = DataInstance<Tab_SkillEx>.Instance.GetDataById(vConPurTab.ImportantItemId);
            if (tmpTabSkill != null)
            {
                m_RSkillObj.transform.Find("SkillName").GetComponent<UILabel>().text = tmpTabSkill.Name;
                m_RSkillObj.GetComponent<UISprite>().spriteName = tmpTabSkill.Icon;
            }
        }
        else if (vConPurTab.Type == 2)
        {
            m_RLItemObj.gameObject.SetActive(true);
            UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(m_RLItemObj.gameObject, true);
            CItem cItem = new CItem();
            cItem.ItemId = vConPurTab.ImportantItemId;
            cItem.ItemCount = vConPurTab.ImportantItemNum;
            itemCtrl.ChangeItem(cItem, m_BitNum);
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

            itemCtrl.transform.localPosition = new Vector3(itemCtrl.transform.localPosition.x, itemCtrl.transform.localPosition.y, -1000);
        }

        // The model comes from FakeObjIDList at m_JobIndex - 1, so this needs MenPai of at least
        // 10 for the index not to be negative.
        if (vConPurTab.DisplayType == 1)
        {
            Tab_CharModel curModelData = DataInstance<Tab_CharModel>.Instance.GetDataById(vConPurTab.FakeObjIDList[m_JobIndex - 1]);
            if (curModelData != null)
            {
                m_LModel.ShowUIModel(curModelData.ResPath, curModelData.Id, -1, true);
            }
        }

        // For rows with Id/100 from 11 to 14 the buy button is hidden and a tip shown while the
        // player's level is below ShowLevelLimit, e.g. limit 50 at level 45; the bought-out final
        // tier then hides both and shows the bought marker. A Right/Tips label must exist under
        // this panel here.
        if (IsBagEquip())
        {
            var tmpLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
            var tips = transform.Find("Right/Tips")?.GetComponent<UILabel>();
            if (vRmbData.ShowLevelLimit > tmpLevel)
            {
                m_BuyBtn.gameObject.SetActive(false);
                tips.gameObject.SetActive(true);
                tips.text = StrDictionary.GetClientDictionaryString(60000500, vRmbData.ShowLevelLimit);
            }
            else
            {
                m_BuyBtn.gameObject.SetActive(true);
                tips.gameObject.SetActive(false);
            }

            if (IsLastAndBuy())
            {
                m_HasBuyObj.gameObject.SetActive(true);
                m_BuyBtn.gameObject.SetActive(false);
                tips.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Id 1205 gives 12 and is in range; 1505 gives 15 and is not.
    /// </summary>
    private bool IsBagEquip()
    {
        if (vConPurTab.Id / 100 >= 11 && vConPurTab.Id / 100 <= 14)
            return true;
        return false;
    }

    /// <summary>
    /// True only for the last tier of a chain, meaning no row with Id + 1 exists, once
    /// CanBuyItemByRefresh reports its purchase limit as reached.
    /// </summary>
    private bool IsLastAndBuy()
    {
        var tmp = DataInstance<Tab_ContinuousGiftBags>.Instance.GetDataById(vConPurTab.Id + 1);
        if (tmp == null)
        {
            if (!CanBuyItemByRefresh(vConPurTab.RMBID))
            {
                return true;
            }
        }
        return false;
    }
    #endregion

    public override void Update()
    {
        UpdateEndTime();
    }

    /// <summary>
    /// Subtracts server time from m_EndTime and builds the text from the largest nonzero unit down,
    /// e.g. 0 days 2 h 0 min 5 s writes hours, minutes and seconds, while 0 h 3 min 5 s writes
    /// minutes and seconds only. The text is passed as the argument of a dictionary string.
    /// </summary>
    private void UpdateEndTime()
    {
        TimeSpan ts = m_EndTime - ServerTimeHelper.GetCurDateTime();
        if (m_lastSecond != ts.Seconds)
        {
            string cStr = string.Empty;
            if (ts.Days != 0)
            {
                cStr = ts.Days.ToString() + Utils.Day + ts.Hours.ToString() + Utils.Hour + ts.Minutes.ToString() + Utils.Minute + ts.Seconds.ToString() + Utils.Second;
            }
            else if (ts.Hours != 0)
            {
                cStr = ts.Hours.ToString() + Utils.Hour + ts.Minutes.ToString() + Utils.Minute + ts.Seconds.ToString() + Utils.Second;
            }
            else if (ts.Minutes != 0)
            {
                cStr = ts.Minutes.ToString() + Utils.Minute + ts.Seconds.ToString() + Utils.Second;
            }
            else
            {
                cStr = ts.Seconds.ToString() + Utils.Second;
            }

            m_RTimeLabel.text = StrDictionary.GetClientDictionaryString(3201004, cStr);
            m_lastSecond = ts.Seconds;
        }
    }
    /// <summary>
    /// Object from slot 12, shown instead of m_BgTexture when the row's Texture is ConPurchaseBG1.
    /// </summary>
    GameObject m_BgTexture2;
    /// <summary>
    /// Hides both backgrounds, writes the price divided by 100.00 into the buy label (Price 600
    /// passes 6.0), and queues a load for each description texture whose name is neither null nor
    /// Nil. The ConPurchaseBG1 name shows m_BgTexture2 instead of m_BgTexture, while the background
    /// load still targets m_BgTexture.
    /// </summary>
    private void UpdateTextureAndBuyBtn()
    {
        if (vConPurTab == null)
            return;

        if (vRmbData == null)
            return;
        m_BgTexture2.gameObject.SetActive(false);
        m_BgTexture.gameObject.SetActive(false);
        m_BuyBtn.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(40002003, vRmbData.Price / 100.00);
        int missionID = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRmbData.MDId);

        if (vConPurTab.LeftDesSprite != null && !vConPurTab.LeftDesSprite.Equals("Nil"))
        {
            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(
                "Texture/ConPurchase/" + vConPurTab.LeftDesSprite, m_Texture1));
        }
        if (vConPurTab.RightDesSprite != null && !vConPurTab.RightDesSprite.Equals("Nil"))
        {
            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(
                "Texture/ConPurchase/" + vConPurTab.RightDesSprite, m_Texture2));
        }
        if (vConPurTab.CenterDesSprite != null && !vConPurTab.CenterDesSprite.Equals("Nil"))
        {
            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(
                "Texture/ConPurchase/" + vConPurTab.CenterDesSprite, m_Texture3));
        }
        if (vConPurTab.Texture.Equals("ConPurchaseBG1"))
        {//用这张背景图
            m_BgTexture2.gameObject.SetActive(true);
        }
        else
        {//用默认背景图
            m_BgTexture.gameObject.SetActive(true);
        }
        if (vConPurTab.Texture != null && !vConPurTab.Texture.Equals("Nil"))
        {
            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(
                "Texture/ConPurchase/" + vConPurTab.Texture, m_BgTexture));
        }
    }

    /// <summary>
    /// Decides whether a Tab_RMB row may still be bought: a missing row gives false, and none or an
    /// unlisted refresh type gives true. For daily, weekly and monthly rows the value read through
    /// MDId packs a stamp and a count: with 9876503, missionID/100 = 98765 is compared with
    /// CheckRefreshTime(9876, ...), and on a match the last two digits, 3, are the count, so a
    /// LimitValue of 3 blocks the purchase; a mismatch leaves it buyable.
    /// </summary>
    private bool CanBuyItemByRefresh(int vCurRMBID)
    {
        Tab_RMB m_TabRMBData = Shark.DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMBID);
        if (m_TabRMBData == null)
            return false;

        bool isAdd = true;
        int missionID = -1;
        int date = -1;
        int maxValue = 0;
        int curvalue = 0;
        switch (m_TabRMBData.RefreshType)
        {
            case (int)ECPRefreshType.none:
                break;
            case (int)ECPRefreshType.Daily:
                {
                    // A negative MDId gives no counter to read, so the row is treated as not
                    // buyable.
                    if (m_TabRMBData.MDId < 0)
                    {
                        isAdd = false;
                        break;
                    }
                    maxValue = m_TabRMBData.LimitValue;
                    missionID = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_TabRMBData.MDId);
                    date = TimeCheckHelp.CheckRefreshTime(missionID / 1000, ERefreshType.IntHourly);
                    if ((missionID / 100) == date)
                    {
                        curvalue = (missionID % 100);
                        if (missionID % 100 >= m_TabRMBData.LimitValue)
                        {
                            isAdd = false;
                        }
                    }
                }
                break;
            case (int)ECPRefreshType.Week:
                {
                    if (m_TabRMBData.MDId < 0)
                    {
                        isAdd = false;
                        break;
                    }
                    maxValue = m_TabRMBData.LimitValue;
                    missionID = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_TabRMBData.MDId);
                    date = TimeCheckHelp.CheckRefreshTime(missionID / 1000, ERefreshType.IntWeekly);
                    if ((missionID / 100) == date)
                    {
                        curvalue = (missionID % 100);
                        if (missionID % 100 >= m_TabRMBData.LimitValue)
                        {
                            isAdd = false;
                        }
                    }
                }
                break;
            case (int)ECPRefreshType.Month:
                {
                    if (m_TabRMBData.MDId < 0)
                    {
                        isAdd = false;
                        break;
                    }
                    maxValue = m_TabRMBData.LimitValue;
                    missionID = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_TabRMBData.MDId);
                    date = TimeCheckHelp.CheckRefreshTime(missionID / 1000, ERefreshType.IntMonthly);
                    if ((missionID / 100) == date)
                    {
                        curvalue = (missionID % 100);
                        if ((missionID % 100) >= m_TabRMBData.LimitValue)
                        {
                            isAdd = false;
                        }
                    }
                }
                break;
            // Activity types compare the whole stored value with LimitValue, with no stamp in it.
            case (int)ECPRefreshType.Activity:
                {
                    if (m_TabRMBData.MDId < 0)
                    {
                        isAdd = false;
                        break;
                    }
                    maxValue = m_TabRMBData.LimitValue;
                    missionID = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_TabRMBData.MDId);
                    curvalue = missionID;
                    if (missionID >= m_TabRMBData.LimitValue)
                    {
                        isAdd = false;
                    }
                }
                break;
            case (int)ECPRefreshType.Activity2:
                {
                    if (m_TabRMBData.MDId < 0)
                    {
                        isAdd = false;
                        break;
                    }
                    maxValue = m_TabRMBData.LimitValue;
                    missionID = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_TabRMBData.MDId);
                    curvalue = missionID;
                    if (missionID >= m_TabRMBData.LimitValue)
                    {
                        isAdd = false;
                    }
                }
                break;
            default:
                break;
        }
        return isAdd;
    }

    #region btn

    /// <summary>
    /// Rows tied to an activity are refused with a tip once m_EndTime is reached; CurServerTime
    /// times 10000 is used as DateTime ticks. Because m_EndTime is DateTime.MinValue until
    /// GetActivityInfo finds an open window, such a row cannot be bought before one is found.
    /// </summary>
    private void BuyBtnOnClick()
    {
        if (vConPurTab == null)
            return;

        if (vConPurTab.TrigerId != -1)
        {
            if ((m_EndTime - new System.DateTime(ServerTimeHelper.CurServerTime * 10000)).TotalSeconds <= 0)
            {
                MessageTipManager.ShowTips(139013);
                return;
            }
        }

        PlayerData pData = GameManager.gameManager.PlayerDataPool;
        LoginData loginData = GameManager.gameManager.LoginInfo;
        if (vRmbData != null)
        {
            // The last Pay argument is 1 when ShopId is positive, else Price/10, e.g. Price 600
            // gives 60.
            int num = vRmbData.ShopId > 0 ? 1 : (vRmbData.Price / 10);
            Utils.Pay(vRmbData.Name, vRmbData.ID, 1, vRmbData.Price, vRmbData.Name,
                    pData.Money.GetMoney_YuanBao(),
                    ObjManager.Instance.MainPlayer.GUID.ToString(), pData.MainPlayerBaseAttr.Level,
                    pData.MainPlayerBaseAttr.RoleName,
                    loginData.AccData.m_nServerId.ToString(), loginData.AccData.m_strServerName,
                    pData.VipLvl.ToString(), vRmbData.PlatformProductId, vRmbData.ShopId, num.ToString());
        }
    }

    /// <summary>
    /// Closes the UI named by the shown row's UiInfoId; with no row shown nothing happens.
    /// </summary>
    private void CloseBtnOnClick()
    {
        if (vConPurTab != null)
        {
            UIManager.CloseUI(vConPurTab.UiInfoId);
        }
    }

    #endregion
}
