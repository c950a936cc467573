/*
 * Drives a three-tab guild panel: a list of pending requests that others can donate to, a grid for
 * choosing which present rows to request, and a per-member donation tally. Switching tabs toggles
 * the three list roots and highlights the matching top button. It then either sends a network ask
 * or rebuilds the grid from local tables. Server replies arrive as events registered in OnEnable
 * and removed in OnDisable. mLastClickedTopBtn remembers the active tab so a repeat click does
 * nothing, and mStartRequestList holds the chosen present ids until they are sent. Rows carry
 * their ids in child labels that the click handlers parse back.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using System;
using Games.Item;
using Games.ImpactModle;

public class GuildTemporaryAttrPanel : ComponentBase
{
    public GameObject m_TopBtns;

    public GameObject m_RequestListBtn;
    public GameObject m_StartRequestBtn;
    public GameObject m_PlayCharacterStatisticsBtn;

    public GameObject m_RequestList;
    /// <summary>
    /// Created in Awake under this object and passed with m_RequestListGrid to
    /// NGUITools.HideChildren and GetChild whenever request rows are rebuilt.
    /// </summary>
    private GameObject itemRoot01;
    public GameObject m_RequestListGrid;
    public GameObject m_RequestListUnit;

    public GameObject m_StartRequestList;
    /// <summary>
    /// Same role as itemRoot01, but paired with m_StartRequestGrid for the start-request rows.
    /// </summary>
    private GameObject itemRoot02;
    public GameObject m_StartRequestGrid;
    public GameObject m_StartRequestUnit;

    public GameObject m_MemberList;
    public GameObject m_PlayCharacterStatisticsGrid;
    public GameObject m_NoneGuildExplain;

    public UILabel m_ReleaseTimeDesc;

    /// <summary>
    /// Present table ids, matching each row's ID label, that the player has ticked on the
    /// start-request tab. The list is cleared on entering that tab and after a successful request,
    /// and SendStartRequestMes sends it in the order the ids were ticked.
    /// </summary>
    private List<int> mStartRequestList = new List<int>();

    /// <summary>
    /// The tab button last switched to. Each OnClickTop handler returns early when given this same
    /// object, so a repeat click neither re-toggles nor resends its ask. It is null until Start
    /// selects the request-list tab.
    /// </summary>
    private GameObject mLastClickedTopBtn;

    public UICustomWrapContent m_GuildTAWrapContent;
    private UIWrapContentHelper m_GuildTAWrapContentHelper;
    /// <summary>
    /// Members sorted by donation count, read by index when the wrap content renders a row. It is
    /// replaced as a whole on each successful member reply.
    /// </summary>
    private List<SMDGuildMember> mGuildAllPlayCharacterStatisticsMems = new List<SMDGuildMember>();

    #region 生命周期
    /// <summary>
    /// The item roots are created only when missing. The member grid is pushed off-screen at y
    /// 10000 until the first member reply moves it into view. Start and OnEnable are called here,
    /// so the first tab opens and the four events are registered as soon as Awake runs.
    /// </summary>
    public override void Awake()
    {
        if(itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        if(itemRoot02 == null)
            itemRoot02 = UIManager.CreateEmptyNode(this.gameObject);

        m_PlayCharacterStatisticsGrid.transform.localPosition = new Vector3(0,10000,0);

        // The helper calls OnRenderWrapContentGuildMem with a row object and its data index for
        // each row it renders.
        m_GuildTAWrapContentHelper = UIWrapContentHelper.Create(m_GuildTAWrapContent);
        m_GuildTAWrapContentHelper.OnRenderEvent = OnRenderWrapContentGuildMem;

        Start();
        OnEnable();
    }

    /// <summary>
    /// Each registration is paired with an UnRegisterEvent in OnDisable using the same type
    /// arguments and handler, so a change to a handler's parameters must be made in both places.
    /// </summary>
    public override void OnEnable()
    {
       CEventManager.Instance.RegisterEvent<int,List<SMDOpenTemporaryIncantationUI>>(EEventType.Event_GuildTemporaryAttrList_Ret, ShowRequestListResult);
        CEventManager.Instance.RegisterEvent<int, List<SMDOpenTemporaryIncantationUI>, int, int>(EEventType.Event_GuildTemporaryAttrDonate_Ret, ShowDonateResult);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_GuildTemporaryAttrRequest_Ret, ShowStartRequestResult);
        CEventManager.Instance.RegisterEvent<int, List<SMDGuildMember>>(EEventType.Event_GuildTemporaryAttrMember_Ret, ShowPlayCharacterStatisticsResult);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int,List<SMDOpenTemporaryIncantationUI>>(EEventType.Event_GuildTemporaryAttrList_Ret, ShowRequestListResult);
        CEventManager.Instance.UnRegisterEvent<int, List<SMDOpenTemporaryIncantationUI>, int, int>(EEventType.Event_GuildTemporaryAttrDonate_Ret, ShowDonateResult);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_GuildTemporaryAttrRequest_Ret, ShowStartRequestResult);
        CEventManager.Instance.UnRegisterEvent<int, List<SMDGuildMember>>(EEventType.Event_GuildTemporaryAttrMember_Ret, ShowPlayCharacterStatisticsResult);
    }

    public override void OnDestroy()
    {
        // Reuses OnDisable so that destruction also removes all four handlers.
        OnDisable();
    }

    void Start()
    {
        // Opens the request-list tab, which also sends the first list ask.
        OnClickTopRequestListBtn(m_RequestListBtn);
    }
    #endregion

    #region 共用方法
    /// <summary>
    /// 获取装备品质等级
    /// </summary>
    /// <param name="nQuality"></param>
    /// <returns></returns>
    public string GetItemQualityContent(int nQuality)
    {
        string result = string.Empty;

        // Only qualities 1 to 6 map to a name: 3 gives common_border_3, while 0, negative values
        // and 7 or more return the empty string.
        if(nQuality > 0 && nQuality < 7)
        {
            result = "common_border_" + nQuality;
        }
        return result;
    }

    #region 界面分页切换
    /// <summary>
    /// 切换到请求列表界面
    /// </summary>
    public void OnClickTopRequestListBtn(GameObject go)
    {
        // Because of this guard, calling the method while the list tab is already showing, as
        // ShowDonateResult does, changes nothing and sends no ask.
        if(mLastClickedTopBtn == go)
            return;

        m_RequestList.gameObject.SetActive(true);
        m_StartRequestList.gameObject.SetActive(false);
        m_MemberList.gameObject.SetActive(false);
        // The index follows the child order of m_TopBtns: 0 is the request list, 1 is start
        // request and 2 is members.
        SetBtnState(0);
        
        SendRequestListMes();

        mLastClickedTopBtn = go;
    }

    /// <summary>
    /// 切换到发起请求
    /// </summary>
    public void OnClickTopStartRequestBtn(GameObject go)
    {
        if(mLastClickedTopBtn == go)
            return;

        // 切换到请求分页，清除上次选中
        mStartRequestList.Clear();

        m_RequestList.gameObject.SetActive(false);
        m_StartRequestList.gameObject.SetActive(true);
        m_MemberList.gameObject.SetActive(false);
        SetBtnState(1);
        
        // This tab is built from the local present table and mission data, so no network ask is
        // sent for it.
        ShowStartRequestList();
        SetRequestTimeDesc();

        mLastClickedTopBtn = go;
    }
    /// <summary>
    /// 切换到帮众统计栏界面
    /// </summary>
    public void OnClickTopPlayCharacterStatisticsBtn(GameObject go)
    {
        if(mLastClickedTopBtn == go)
            return;

        m_RequestList.gameObject.SetActive(false);
        m_StartRequestList.gameObject.SetActive(false);
        m_MemberList.gameObject.SetActive(true);
        SetBtnState(2);

        // The reply comes back through Event_GuildTemporaryAttrMember_Ret to
        // ShowPlayCharacterStatisticsResult.
        SendPlayCharacterStatisticsMsg();

        mLastClickedTopBtn = go;
    }

    /// <summary>
    /// Shows the SelectIcon under the m-th of the first three children of m_TopBtns and hides it on
    /// the other two; an m outside 0 to 2 hides all three. m_TopBtns needs at least three children,
    /// each with a child named SelectIcon.
    /// </summary>
    private void SetBtnState(int m)
    {
        Transform trans = m_TopBtns.transform;
        for (int i = 0; i < 3; i++)
        {
            Transform trans1 = trans.GetChild(i);
            if (m == i)
            {
                trans1.Find("SelectIcon").gameObject.SetActive(true);
            }
            else
            {
                trans1.Find("SelectIcon").gameObject.SetActive(false);
            }
        }
    }
    #endregion
    #endregion

    #region 请求列表栏
    /// <summary>
    /// 发送请求列表信息
    /// </summary>
    private void SendRequestListMes()
    {
        CG_RequestTemporaryIncantation_Ask mes = new CG_RequestTemporaryIncantation_Ask();
        mes.Open = 0;

        NetworkSystem.Instance.SendMessage(mes);
    }

    /// <summary>
    /// 处理请求列表信息回应
    /// </summary>
    private void ShowRequestListResult(int result,List<SMDOpenTemporaryIncantationUI> requestList)
    {
        // Result 1 rebuilds the list: the explain object is toggled by the raw entry count, old
        // rows are hidden, each entry is passed to LoadRequestPref (which may skip it), and the
        // grid is repositioned. Result 2 shows tip 3203, and any other code does nothing.
        if(result == 1)
        {
            if(requestList.Count == 0)
            {
                m_NoneGuildExplain.SetActive(true);
            }
            else
            {
                m_NoneGuildExplain.SetActive(false);
            }
            if(m_RequestListGrid.transform.childCount != 0)
            {
                NGUITools.HideChildren(m_RequestListGrid, itemRoot01);
            }
            for (int i = 0; i < requestList.Count; i++)
            {
                LoadRequestPref(requestList[i]);
            }
            // 重新排列list
            m_RequestListGrid.transform.GetComponent<UIGrid>().Reposition();
        }
        
        if(result == 2)
        {
            MessageTipManager.ShowTips(3203);
        }
    }
    /// <summary>
    /// 加载请求列表预制体
    /// </summary>
    private void LoadRequestPref(SMDOpenTemporaryIncantationUI requestUnit)
    {
        // Entries that fail CheckNeedShowPref get no row at all.
        if (!CheckNeedShowPref(requestUnit))
            return;

        GameObject RequestPref = NGUITools.GetChild(m_RequestListGrid, itemRoot01, m_RequestListUnit);
        RequestPref.transform.Find("RequestItem/Icon/Icon").GetComponent<UISprite>().spriteName = GetRequestUnitIconName(requestUnit.RequestItemId);
        RequestPref.transform.Find("Desc").GetComponent<UILabel>().text = GetRequestUnitDesc(requestUnit);
        RequestPref.transform.Find("Time").GetComponent<UILabel>().text = GetRequestUnitTime(requestUnit.RequestTime);
        // The ID, PlayerId and RequestName labels are read back by OnClickDonateBtn, so ID must
        // parse as an int and PlayerId as a long.
        RequestPref.transform.Find("ID").GetComponent<UILabel>().text = requestUnit.RequestItemId.ToString();
        RequestPref.transform.Find("PlayerId").GetComponent<UILabel>().text = requestUnit.RequestPlayerId.ToString();
        RequestPref.transform.Find("RequestName").GetComponent<UILabel>().text = requestUnit.RequestName;
        // The donate button appears only on type-1 entries raised by someone else, and its click
        // handler is attached only while it is visible.
        RequestPref.transform.Find("DonateBtn").gameObject.SetActive(!requestUnit.IsMe && requestUnit.UIType == 1);
        if(RequestPref.transform.Find("DonateBtn").gameObject.activeSelf)
        {
            UIEventListener.Get(RequestPref.transform.Find("DonateBtn").gameObject).onClick = OnClickDonateBtn;
        }
    }

    // 判断该条记录是否需要显示
    private bool CheckNeedShowPref(Shark.SMDOpenTemporaryIncantationUI requestUnit)
    {
        // Any UIType other than 1 or 2 falls through to false.
        bool result = false;

        if(requestUnit.UIType == 1)
        {    
            // 如果是自己发起的请求
            if(requestUnit.RequestPlayerId == ObjManager.Instance.MainPlayer.GUID)
            {
                return true;
            }
            //如果物品对玩家的流派贡献属性和玩家的流派一致
            if(requestUnit.RequestItemId == ObjManager.Instance.MainPlayer.MenPai/10)
            {
                return true;
            }
        }
        else if(requestUnit.UIType == 2)
        {
            // 如果是自己发起的祝祷请求
            if(requestUnit.IncantationerName == ObjManager.Instance.MainPlayer.BaseAttr.RoleName)
            {
                return true;
            }
            if(requestUnit.RequestName == ObjManager.Instance.MainPlayer.BaseAttr.RoleName)
            {
                return true;
            }
            // The tens digit of the item id plus one is compared with MenPai/10. For example, item
            // 1234 gives 123 % 10 = 3, plus 1 is 4, which matches MenPai 40 to 49.
            if(requestUnit.RequestItemId / 10 % 10 + 1 == ObjManager.Instance.MainPlayer.MenPai/10)
            {
                return true;
            }
        }
        return result;
    }

    private string GetRequestUnitIconName(int itemId)
    {
        string iconPath = null;
        Tab_GuildPresent dataById = DataInstance<Tab_GuildPresent>.Instance.GetDataById(itemId);
        if(dataById != null)
        {
            iconPath = dataById.IconPath;
        }
        else
        {
            // When the id is not a present row, the fallback row is (id % 100 / 10) + 1; for
            // example, 1234 gives 34 / 10 = 3, plus 1, which is row 4.
            dataById = DataInstance<Tab_GuildPresent>.Instance.GetDataById(itemId%100/10 + 1);
            iconPath = dataById.IconPath;
        }
        return iconPath;
    }
    private string GetRequestUnitDesc(SMDOpenTemporaryIncantationUI requestUnit)
    {
        string result = null;

        string getterName = null;
        string donaterName = null;
        string itemName = null; 
        string attrDes = null;
        
        // Type 1 treats RequestItemId as a present id and formats string 3243 with the recipient,
        // the present name and the attribute text. The player's own requests show string 1663155
        // in place of their name.
        if(requestUnit.UIType == 1)
        {
            Tab_GuildPresent guildPreset = DataInstance<Tab_GuildPresent>.Instance.GetDataById(requestUnit.RequestItemId);
            if(guildPreset != null)
            {
                attrDes = DataInstance<Tab_StrDictionary>.Instance.GetDataById(guildPreset.AttrID).StrDictionary;
            }
            if(requestUnit.RequestPlayerId == ObjManager.Instance.MainPlayer.GUID)
            {
                getterName = StrDictionary.GetClientDictionaryString(1663155);
            }
            else
            {
                getterName = requestUnit.RequestName;
            }
            string value = guildPreset.Name;

            result = StrDictionary.GetClientDictionaryString(3243, getterName, value, attrDes);
        }
        else if(requestUnit.UIType == 2)
        {
            donaterName = requestUnit.IncantationerName;
            getterName = requestUnit.RequestName;
            // Type 2 maps the item to a present row by its tens digit plus one, as
            // CheckNeedShowPref does. It takes the item name from Tab_CommonItem and formats
            // string 3248 with donor, recipient, item name and attribute text. Any other type
            // returns null.
            Tab_GuildPresent guildPreset = DataInstance<Tab_GuildPresent>.Instance.GetDataById(requestUnit.RequestItemId/10%10 + 1);
            if(guildPreset != null)
            {
                attrDes = DataInstance<Tab_StrDictionary>.Instance.GetDataById(guildPreset.AttrID).StrDictionary;
            }
            if(requestUnit.IncantationerName == ObjManager.Instance.MainPlayer.BaseAttr.RoleName)
            {
                donaterName = StrDictionary.GetClientDictionaryString(1663155);
            }
            if(requestUnit.RequestName == ObjManager.Instance.MainPlayer.BaseAttr.RoleName)
            {
                getterName = StrDictionary.GetClientDictionaryString(1663155);
            }
            var value = DataInstance<Tab_CommonItem>.Instance.GetDataById(requestUnit.RequestItemId);
            string itemname = null;
            if(value != null)
            {
                itemname = value.Name;
            }
            result = StrDictionary.GetClientDictionaryString(3248, donaterName, getterName, itemname, attrDes);
        }
        return result;
    }
    private string GetRequestUnitTime(long requestTime)
    {
        string result = null;
        // Both times are in milliseconds; multiplying by 10000 turns them into DateTime ticks. The
        // elapsed time is clamped at 0 and read back as HH:mm.
        long servertime = ServerTimeHelper.CurServerTime * (long)10000;
        DateTime time = new DateTime(Math.Max(0L, servertime - requestTime*10000));
        string str = time.ToString("HH:mm");
        string[] array = str.Split(':');
        // Under an hour, the result shows minutes only, with a minimum of 1, followed by string
        // 1663141. Otherwise it shows hours with string 1663132, plus minutes when they are
        // nonzero. For example, 95 minutes gives "01:35", which becomes 1, the hour text, 35 and
        // the minute text. Whole days are dropped, so 25 hours reads as 1 hour.
        if(array[0] == "00")
        {
            int min = int.Parse(array[1]);
            if(min == 0) min = 1;
            result = min + StrDictionary.GetClientDictionaryString(1663141);
        }
        else 
        {
            if(int.Parse(array[1]) == 0)
            {
                result = int.Parse(array[0]) + StrDictionary.GetClientDictionaryString(1663132);
            }
            else
            {
                result = int.Parse(array[0]) + StrDictionary.GetClientDictionaryString(1663132) + int.Parse(array[1]) + StrDictionary.GetClientDictionaryString(1663141);
            }
        }
        return result;
    }
    private void OnClickDonateBtn(GameObject go)
    {
        // Reads the entry back from labels that are siblings of the button, as set by
        // LoadRequestPref.
        int itemType = int.Parse(go.transform.parent.Find("ID").GetComponent<UILabel>().text);
        long playerId = long.Parse(go.transform.parent.Find("PlayerId").GetComponent<UILabel>().text);
        string requestName = go.transform.parent.Find("RequestName").GetComponent<UILabel>().text;
        ShowCanDonatePanel(itemType,playerId,requestName);
    }
    // 显示可捐赠界面
    private void ShowCanDonatePanel(int itemType,long playerId, string requestName)
    {
        // ShowUI is given ShowDonatePanelUICall and this array, in the order item type, player id,
        // name.
        UIManager.ShowUI(UIInfo.GuildTemporaryAttrItemsTip, ShowDonatePanelUICall,new object[]{itemType,playerId,requestName});
    }
    private void ShowDonatePanelUICall(bool mSync, object[] mPram)
    {
        // Unpacks in the same order the array was built and forwards the values through
        // Event_GuildTemporaryAttrItemsTip.
        int itemType = Convert.ToInt32(mPram[0]);
        long playerId = Convert.ToInt64(mPram[1]);
        string requestName = Convert.ToString(mPram[2]);
        CEventManager.Instance.FireEvent(EEventType.Event_GuildTemporaryAttrItemsTip,itemType,playerId,requestName);
    }

    private void ShowDonateResult(int result,List<SMDOpenTemporaryIncantationUI> requestList,int getExp, int getVitality)
    {
        // Result 1 closes the tip, shows tip 3200 with the exp and vitality gained, rebuilds the
        // list from the returned entries and refreshes the count text. Results 2, 5 and 4 each
        // show their own tip.
        if(result == 1)
        {
            UIManager.CloseUI(UIInfo.GuildTemporaryAttrItemsTip);
            MessageTipManager.ShowTips(3200, getExp, getVitality);
            ShowRequestListResult(result, requestList);
            SetRequestTimeDesc();
        }
        if(result == 2)
        {
            MessageTipManager.ShowTips(3203);
        }
        if(result == 5)
        {
            MessageTipManager.ShowTips(3245);
        }
        if(result == 4)
        {
            MessageTipManager.ShowTips(3246);
        }
        // Runs for every result. It switches back to the list tab and asks for a fresh list,
        // unless that tab is already the last clicked one.
        OnClickTopRequestListBtn(m_RequestListBtn);
    }
    #endregion

    #region 发起请求栏
    /// <summary>
    /// 发送发起请求消息
    /// </summary>
    private void SendStartRequestMes()
    {
        CG_TemporaryIncantation_Ask mes = new CG_TemporaryIncantation_Ask();
        // Sends the ticked present ids in the order they were ticked.
        mes.ItemId.AddRange(mStartRequestList);

        NetworkSystem.Instance.SendMessage(mes);
    }

    private void ShowStartRequestResult(int result)
    {
        // The count text is refreshed whatever the result.
        SetRequestTimeDesc();
        if(result == 1)
        {
            // Walks the first ListData.Count children of the grid, relying on them being in the
            // order ShowStartRequestList created them. Requested rows show HaveRequestIcon and
            // lose ChooseBG, other rows get their tick cleared, and the selection is emptied.
            Transform trans = m_StartRequestGrid.transform;
            for (int i = 0; i < DataInstance<Tab_GuildPresent>.Instance.ListData.Count; i++)
            {
                Transform trans1 = trans.GetChild(i);
                trans1.Find("Icon/HaveRequestIcon").gameObject.SetActive(GetRequestState(i));
                trans1.Find("ChooseBG/ChooseIcon").gameObject.SetActive(false);
                trans1.Find("ChooseBG").gameObject.SetActive(!GetRequestState(i));
                mStartRequestList.Clear();
            }
        }
        if(result == 6)
        {
            MessageTipManager.ShowTips(3247);
        }
        if(result == 2)
        {
            MessageTipManager.ShowTips(3203);
        }
        if(result == 8)
        {
            MessageTipManager.ShowTips(3263);
        }
    }
    private void SetRequestTimeDesc()
    {
        // 获取并更新 发起状态表
        int missionDataId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eVal_TemporaryGuildTaskDayCounts);
        // Only the last two decimal digits of the mission value are shown; for example, 1203 shows
        // 3.
        int result = missionDataId % 100;
        m_ReleaseTimeDesc.text = StrDictionary.GetClientDictionaryString(3249, result);
    }

    /// <summary>
    /// 加载发起请求界面
    /// </summary>
    private void ShowStartRequestList()
    {
        Transform ParentNode = m_StartRequestGrid.transform;
        if (ParentNode.childCount != 0)
        {
            NGUITools.HideChildren(m_StartRequestGrid, itemRoot02);
        }
        int count = DataInstance<Tab_GuildPresent>.Instance.ListData.Count;
        
        // Row i uses present id i+1, so table ids are taken to run from 1 to Count.
        for (int i = 0; i < count; i++)
        {
            LoadStartRequstPref(i);
        }
        //重新排列列表
        ParentNode.GetComponent<UIGrid>().Reposition();
    }
    private void LoadStartRequstPref(int i)
    {
        // Row i reads present id i+1 and request flag i. Its ID label holds i+1 for the tick
        // handler. A missing table row is logged and leaves the fetched row unfilled.
        GameObject RequestPref = NGUITools.GetChild(m_StartRequestGrid, itemRoot02, m_StartRequestUnit); 
        Tab_GuildPresent guildPresent = DataInstance<Tab_GuildPresent>.Instance.GetDataById(i+1);
        if(guildPresent == null)
        {
            LogModule.ErrorLog("Can not get GuildPresent Table");
            return;
        }
        RequestPref.transform.Find("Icon").GetComponent<UISprite>().spriteName = guildPresent.IconPath;
        RequestPref.transform.Find("Icon/HaveRequestIcon").gameObject.SetActive(GetRequestState(i));
        RequestPref.transform.Find("DescItem").GetComponent<UILabel>().text = GetStartRequestUnitDesc(guildPresent) ;
        RequestPref.transform.Find("State").GetComponent<UILabel>().text = GetStartRequestUnitState(i);
        RequestPref.transform.Find("ID").GetComponent<UILabel>().text = (i+1).ToString();
        RequestPref.transform.Find("ChooseBG").gameObject.SetActive(!GetRequestState(i));
        UIEventListener.Get(RequestPref.transform.Find("ChooseBG").gameObject).onClick = OnClickStartRequestItemChooseBtn;
    }
    // 获取发起请求物品的状态
    private bool GetRequestState(int i)
    {
        // Request flag i is read by BitOperator.GetBitFlag from the eVal_TemporaryGuildTask_Status
        // mission value. Present id i+1 corresponds to flag i.
        int missionDataId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eVal_TemporaryGuildTask_Status);
        int count = DataInstance<Tab_GuildPresent>.Instance.ListData.Count;
        
        bool sum = BitOperator.GetBitFlag(missionDataId,i);
        return sum;
    }
    // 获取祝祷状态
    private bool GetUsingState(int i)
    {
        // Same lookup as GetRequestState, but reads the eVal_TemporaryGuild_Status mission value.
        int missionDataId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eVal_TemporaryGuild_Status);
        int count = DataInstance<Tab_GuildPresent>.Instance.ListData.Count;
        
        bool sum = BitOperator.GetBitFlag(missionDataId,i);
        return sum;
    }
    private string GetStartRequestUnitDesc(Tab_GuildPresent guildPresent)
    {
        string result = null;
        string valueName = guildPresent.Name;
        string donateToWhat = DataInstance<Tab_StrDictionary>.Instance.GetDataById(guildPresent.AttrID).StrDictionary;
        
        // Formats string 3244 with the present name and its attribute text from Tab_StrDictionary.
        result = StrDictionary.GetClientDictionaryString(3244, valueName, donateToWhat);
        return result;
    }
    private string GetStartRequestUnitState(int i)
    {
        string result = null;
        bool show = false;

        Tab_GuildPresent tgp = DataInstance<Tab_GuildPresent>.Instance.GetDataById(i+1);
        int attrId = tgp.AttrID;
        int impactCount = GameManager.gameManager.PlayerDataPool.ClientImpactInfo.Count;
        int attrvalue = 0;
        // Each packed attribute value holds the attribute id in its last two decimal digits and
        // the amount above them. For example, 2507 with AttrID 7 adds 25. The total is summed over
        // every client impact.
        for (int ii = 0; ii < impactCount; ii++)
        {
            ClientImpactInfo cii = GameManager.gameManager.PlayerDataPool.ClientImpactInfo[ii];
            for(int j = 0; j < cii.Attrs.Count; j++)
            {
                if(cii.Attrs[j]%100 == attrId)
                {
                    attrvalue += cii.Attrs[j] / 100;
                    show = true;
                }
            }
        }
        string attrstr = string.Format("#{{{0}}}",attrId);
        string valueName = StrDictionary.GetClientDictionaryString(attrId);

        result = valueName + ": +" + attrvalue;

        // When no impact carries the attribute, string 1663156 replaces the name-and-total text.
        if(!show) result = StrDictionary.GetClientDictionaryString(1663156);
        return result;
    }

    // 选择物品框
    private void OnClickStartRequestItemChooseBtn(GameObject go)
    {
        // Unticking removes the id. List.Remove drops only the first match, and duplicates cannot
        // arise because a visible tick always takes this branch.
        if(go.transform.Find("ChooseIcon").gameObject.activeSelf)
        {
            go.transform.Find("ChooseIcon").gameObject.SetActive(false);
            int index = int.Parse(go.transform.parent.Find("ID").GetComponent<UILabel>().text);
            mStartRequestList.Remove(index);
        }
        else
        {
            int index = int.Parse(go.transform.parent.Find("ID").GetComponent<UILabel>().text);
            // The 1-based id is turned back into the flag index. Presents already requested are
            // refused with tip 3247 and left unticked.
            if(GetRequestState(index - 1))
            {
                MessageTipManager.ShowTips(3247);
                return;
            }
            mStartRequestList.Add(index);
            go.transform.Find("ChooseIcon").gameObject.SetActive(true);
        }
    }

    // 确认发起请求
    public void OnClickStartRequestBtn(GameObject go)
    {
        // An empty selection shows tip 3253 and sends nothing.
        if(mStartRequestList.Count == 0)
        {
            MessageTipManager.ShowTips(3253);
        }
        else
            SendStartRequestMes();
    }
    #endregion

    #region 帮众统计栏
    private void OnRenderWrapContentGuildMem(GameObject gameObj, int idx)
    {
        // idx indexes the sorted member list. Each row gets a GuildTemporaryAttrMemberItem via
        // CheckAndAddComp and is filled from that member.
        if (mGuildAllPlayCharacterStatisticsMems.Count > 0)
        {
            SMDGuildMember data = mGuildAllPlayCharacterStatisticsMems[idx];
            GuildTemporaryAttrMemberItem unit = CheckAndAddComp<GuildTemporaryAttrMemberItem>(gameObj);
            unit.SetGuildMemberListItem(data);
        }
        else
        {
            MessageTipManager.ShowTips("nobody have donated");
        }
    }

    /// <summary>
    /// 发送帮众统计信息
    /// </summary>
    private void SendPlayCharacterStatisticsMsg()
    {
        CG_OpenTemporaryIncantationrecord mes = new CG_OpenTemporaryIncantationrecord();
        mes.Open = 0;

        NetworkSystem.Instance.SendMessage(mes);
    }

    private void ShowPlayCharacterStatisticsResult(int result, List<SMDGuildMember> guildmemberList)
    {
        if(result == 1)
        {
            // Moves the grid back from its off-screen start position set in Awake.
            m_PlayCharacterStatisticsGrid.transform.localPosition = new Vector3(-461.2f, 48.1f, 0);
            // Sorts by NowDonationNum from highest to lowest, for example 5, 3, 3, 1. Equal counts
            // compare as 0, and List.Sort is not stable, so tied members may appear in any order.
            guildmemberList.Sort(delegate (SMDGuildMember h1,SMDGuildMember h2)
            {
                if(h1.NowDonationNum < h2.NowDonationNum)
                {
                    return 1;
                }
                else if (h1.NowDonationNum == h2.NowDonationNum)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            });
                
            mGuildAllPlayCharacterStatisticsMems.Clear();
            mGuildAllPlayCharacterStatisticsMems.AddRange(guildmemberList);
            // Scrolling is reset before Refresh so the rebuilt list starts from the top with the
            // new count.
            m_GuildTAWrapContentHelper.ResetScroll();
            m_GuildTAWrapContentHelper.Refresh(guildmemberList.Count);
        }
        if(result == 2)
        {
            MessageTipManager.ShowTips(3203);
        }
    }
    #endregion
    public void OnClickCloseBtn()
    {
        UIManager.CloseUI(UIInfo.GuildTemporaryAttrPanel);
    }
}
