/*
 * Drives one row of an activity list in the UI. It fills the row's name, round count, point
 * progress, icon, recommendation tag, reward-type badge, red points and a single visible action
 * button from a Tab_ActivityBase row plus per-player mission data. Button clicks are routed to the
 * matching screen, pathfinding, mission request or network message. InitItem is the entry point:
 * it binds the child widgets once through InitInspector, then branches to the welfare-hall,
 * copy-scene, assist or generic setup by activity ID and InitLogic. Counters are read from
 * mission-data integers that hold a refresh stamp in the higher digits and a count in the last
 * two, and a count is shown as zero when its stamp is not the current refresh period. Copy-scene
 * rows can also run a per-second cooldown timer, and OnRecle unregisters the event handlers that
 * the setup methods register.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using LitJson;
using Shark;
using UnityEngine;
using Games;

/// <summary>
/// Every InitItem call rebuilds the row's state, so the data fields describe only the activity last
/// passed in. The widget fields are bound once by InitInspector and are reused when the row is
/// recycled.
/// </summary>
public class ActivityItem : ComponentBase
{
    /// <summary>
    /// Sprite names for the reward-type badge. SetTypeIcon indexes this array with
    /// ActivityRewardType - 1, so reward types 1 to 5 map to these five entries in order, for
    /// example type 3 to "hd_exp".
    /// </summary>
    private string[] m_ActivityTypeNames = { "hd_Equip", "hd_Gold", "hd_exp", "hd_Material", "hd_slgx" };

    #region 参数///////////

    #region 属性

    /// <summary>
    /// Item cell that InitInspector instantiates under m_ItemRoot. Each init path shows the
    /// activity icon through its ChangeItem call.
    /// </summary>
    private UIItemCtrl m_ItemCtrl;
    private Transform m_ItemRoot;
    /// <summary>
    /// All widget references from here to m_ZhuZhanBtn are assigned from fixed indexes of the
    /// AttributeList in InitInspector. The order of that list in the prefab must match those
    /// indexes, not the order of these declarations.
    /// </summary>
    private UILabel m_ActivityName;
    private UILabel m_ActivityCount;
    private UILabel m_ActivityNum;
    private GameObject m_RecommondTitle;
    /// <summary>
    /// Selection highlight, switched only through SetSelectFalse and SetSelectTrue. Every init path
    /// clears it first.
    /// </summary>
    private GameObject m_Select;
    private GameObject m_NoOpenBtn;
    /// <summary>
    /// The Done button's label and sprite switch between the finished text with "role04" and the
    /// missed text with "role05", depending on the finished check in each init path.
    /// </summary>
    private GameObject m_DoneBtn;
    private UILabel m_DoneBtnLabel;
    private GameObject m_PermanentBtn;
    /// <summary>
    /// General red point. Several paths set it, and GoBtnOnClick hides it after a click, except for
    /// IDs 49 and 56.
    /// </summary>
    private GameObject m_RedPoint;
    /// <summary>
    /// Separate red point that is set only for activity ID 70 in the copy-scene path when no joins
    /// are left. OnRecle hides it.
    /// </summary>
    private GameObject m_RedPoint_CopyScene;
    /// <summary>
    /// Cooldown container and its mm:ss label. ClearCopySceneCD shows the container and CoolDown
    /// hides it when the count reaches zero.
    /// </summary>
    private GameObject m_CDObj;
    private UILabel m_CDLabel;
    /// <summary>
    /// Extra text shown next to the assist button. OnRecle hides it, so only a path that selects
    /// the assist button brings it back.
    /// </summary>
    private UILabel m_ZhuZhanLabel;
    private GameObject m_ZhuZhanRedPointh;
    /// <summary>
    /// SetBtnVisible treats these four buttons, together with the no-open, done and permanent
    /// buttons, as one set and leaves at most one of them active.
    /// </summary>
    private GameObject m_CanJoinBtn;
    private GameObject m_CopySceneBtn;
    private GameObject m_BuyBtn;
    private GameObject m_ZhuZhanBtn;

    /// <summary>
    /// Reward-type badge. InitInspector hides it, and SetTypeIcon decides whether it shows for the
    /// current activity.
    /// </summary>
    private UISprite m_ActivityTypeSp;

    //数据
    private Tab_ActivityBase m_Data;
    /// <summary>
    /// Copy-scene limit row looked up from m_Data.CopySceneID. GetSurplusJoinCount,
    /// GetAddJoninCount and ClearCopySceneCD read its fields directly, so callers reach them only
    /// after this has been set non-null for the current activity.
    /// </summary>
    private Tab_CopySceneLimit m_CopySceneData;

    /// <summary>
    /// Also acts as the run-once guard for InitInspector: once it is non-null, the widget fields
    /// are already bound and InitInspector returns at once.
    /// </summary>
    private AttributeList vScripy;

    private int m_ActivityState;

    /// <summary>
    /// Remaining cooldown in seconds. ClearCopySceneCD sets it, and each CoolDown tick shows it and
    /// then decrements it by one.
    /// </summary>
    private int m_CDTime = 0;

    /// <summary>
    /// Display flags for the item cell. InitInspector computes them once and every ChangeItem call
    /// passes them on.
    /// </summary>
    private int m_ActivityItemBitNum = 0;

    #endregion

    #region 其他

    /// <summary>
    /// Weekday texts indexed by a day number from 1 to 7. Entries 0 and 7 use the same dictionary
    /// string, so a day number of 0 or 7 gives the same text. The open-time code maps DayOfWeek 0
    /// to 7 before indexing, and the stored open days come from OpenTimeList values divided by
    /// 10000.
    /// </summary>
    private string[] m_WeekDay = new string[]
        {StrDictionary.GetClientDictionaryString(1662012), StrDictionary.GetClientDictionaryString(1662013),
        StrDictionary.GetClientDictionaryString(1662014), StrDictionary.GetClientDictionaryString(1662015),
        StrDictionary.GetClientDictionaryString(1662016), StrDictionary.GetClientDictionaryString(1662017),
        StrDictionary.GetClientDictionaryString(1662018), StrDictionary.GetClientDictionaryString(1662012)};

    /// <summary>
    /// The finished and missed texts for the Done button are fetched once in Awake and reused for
    /// every activity this row shows.
    /// </summary>
    private string m_FinishedStr;
    private string m_MissedStr;
    /// <summary>
    /// New-function marker. InitItem shows it only when the linked function flag qualifies, and
    /// GoBtnOnClick hides it after sending the cancel request.
    /// </summary>
    private GameObject m_NewIcon;

    #endregion

    public int ActivityState
    {
        get { return m_ActivityState; }
    }

    /// <summary>
    /// Returns -1 while no activity has been assigned, so callers can tell an empty row from a real
    /// activity ID.
    /// </summary>
    public int Id
    {
        get { if (m_Data != null) return m_Data.ID; return -1; }
    }

    public Tab_ActivityBase ItemData
    {
        get { return m_Data; }
    }

    /// <summary>
    /// Set to hour * 100 + minute whenever a not-open row shows today's opening time, so 19:05
    /// becomes 1905. InitItem does not reset it, so a row keeps its previous value when no time is
    /// shown.
    /// </summary>
    public int SortTime { get; set; }

    #endregion

    #region 生命周期

    /// <summary>
    /// Runs the same cleanup as recycling before destruction, so the event handlers are not left
    /// registered on a destroyed row.
    /// </summary>
    public override void OnPreDestroy()
    {
        base.OnPreDestroy();
        OnRecle();
    }

    /// <summary>
    /// Hides the assist text, recommendation tag and copy-scene red point, and unregisters both
    /// handlers. This pairs with the registrations made in InitItem, InitItem_CopyScene and
    /// InitItem_ZhuZhan, so a recycled row stops reacting to events meant for its previous
    /// activity.
    /// </summary>
    public override void OnRecle()
    {
        m_ZhuZhanLabel?.gameObject.SetActive(false);
        m_RecommondTitle?.SetActive(false);
        m_RecommondTitle?.SetActive(false);
        m_RedPoint_CopyScene?.SetActive(false);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, UpdateAfterBuyCopySceneCount);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ReceiveFuLiDaTingReward, ReceiveFuLiDaTingReward);
    }

    #endregion

    #region Private Mthod

    /// <summary>
    /// 设置按钮可用性
    /// </summary>
    /// <param name="type"></param>
    private void SetBtnVisible(BtnType type)
    {
        // Turns off all seven action buttons before enabling the requested one, so calling it
        // twice leaves only the second choice visible. BtnType.None leaves every button hidden.
        m_CanJoinBtn.SetActive(false);
        m_NoOpenBtn.SetActive(false);
        m_PermanentBtn.SetActive(false);
        m_CopySceneBtn.SetActive(false);
        m_BuyBtn.SetActive(false);
        m_ZhuZhanBtn.SetActive(false);
        m_DoneBtn.SetActive(false);

        switch (type)
        {
            case BtnType.CanJoin:
                m_CanJoinBtn.SetActive(true);
                break;
            case BtnType.NoOpen:
                m_NoOpenBtn.SetActive(true);
                break;
            case BtnType.Permanent:
                m_PermanentBtn.SetActive(true);
                break;
            case BtnType.CopyScene:
                m_CopySceneBtn.SetActive(true);
                break;
            case BtnType.Buy:
                // For activity ID 70, a Buy request shows the copy-scene button instead of the buy
                // button.
                if (m_Data.ID == 70)
                {
                    m_CopySceneBtn.SetActive(true);
                }
                else
                {
                    m_BuyBtn.SetActive(true);
                }
                break;
            case BtnType.Done:
                m_DoneBtn.SetActive(true);
                break;
            case BtnType.ZhuZhan:
                m_ZhuZhanBtn.SetActive(true);
                break;
        }
        // Runs after every button change, so any restyling that InitItem case 0 applies to the
        // can-join button must come after this call.
        ResetCanJoinBtn();
    }

    /// <summary>
    /// Caches the two Done-button texts once per component, before any init path reads them.
    /// </summary>
    public override void Awake()
    {
        m_FinishedStr = StrDictionary.GetClientDictionaryString(2040433);
        m_MissedStr = StrDictionary.GetClientDictionaryString(2040465);
    }

    #region 初始化

    /// <summary>
    /// Event handler for Event_UpdateAfterBuyCopySceneCount. It recomputes the stored copy-scene
    /// activity's counts, points, icon and buttons with the same rules as InitItem_CopyScene for
    /// nType 0, except for the red points. Then it applies the finished check for the fixed set of
    /// IDs.
    /// </summary>
    private void UpdateAfterBuyCopySceneCount()
    {
        // Returns early when the row has no bound widgets yet. A row whose activity data is
        // missing also returns without changes.
        if (m_ItemCtrl.gameObject == null || m_RecommondTitle == null)
        {
            return;
        }

        if (m_Data != null)
        {
            m_ActivityName.text = m_Data.Name;
            bool isOld = false;
            // The JoinCountId mission value divided by 1000 gives the refresh stamp. For a value
            // of 123405, the stamp is 123, and the same value % 100 gives a count of 5.
            int temp = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_Data.JoinCountId) / 1000;
            m_CopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(m_Data.CopySceneID);
            if (m_CopySceneData == null)
            {
                return;
            }
            ProfilerUtil.BeginSample("UpdateAfterBuyCopySceneCount 1");
            // The record is stale when its stamp differs from the one
            // TimeCheckHelp.CheckRefreshTime gives for the daily period. A stale record shows zero
            // used rounds and zero points.
            int nowTime = TimeCheckHelp.CheckRefreshTime(temp, ERefreshType.REFRESH_DAY);
            if (temp != nowTime) { isOld = true; }

            // Rounds of 0 means the activity has no round limit, and SetActivityCountLabel then
            // shows its fixed dictionary text instead of a count.
            if (m_Data.Rounds != 0)
            {
                int curCount = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_Data.JoinCountId) % 100;
                if (isOld) { curCount = 0; }
                int allCount = m_Data.Rounds;
                // The total is the configured rounds plus the rounds added by items today, plus
                // the bought rounds only when the purchase record's stamp (value / 100) matches
                // today. For example, 3 rounds, 1 from items and a buy value of stamp*100+2 give a
                // total of 6.
                int addCount = GetAddJoninCount();
                ////购买的次数
                int missionCountBuy = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
                if (missionCountBuy / 100 != nowTime)
                {
                    allCount = m_Data.Rounds + addCount;
                }
                else
                {
                    allCount = m_Data.Rounds + missionCountBuy % 100 + addCount;
                }

                SetActivityCountLabel(true, curCount, allCount);

                // With InitLogic 6, the can-join button is hidden as soon as the used rounds equal
                // the total. The button decision below can still override this.
                if (m_Data.InitLogic == 6)
                {
                    if (curCount == allCount)
                    {
                        m_CanJoinBtn.SetActive(false);
                    }
                }
            }
            else
            {
                SetActivityCountLabel();
            }

            // Points use the last two digits of the JoinCountId value. A stale stamp is handled by
            // isOld in the display branches rather than by zeroing point.
            int point = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_Data.JoinCountId) % 100;
            // While earned points fit under the cap, the label shows earned/total. With point 3,
            // ActivityPoint 10 and TotalPoint 50 it shows "30/50", or "0/50" when stale. Once the
            // points exceed the cap, the else branch takes over.
            if (m_Data.ActivityPoint != 0 && point * m_Data.ActivityPoint <= m_Data.TotalPoint)
            {
                if (isOld)
                {
                    StringBuilder str = MyStrBuilder.Get();
                    str.Append("0/");
                    str.Append(m_Data.TotalPoint);
                    string text = str.ToString();
                    MyStrBuilder.Recycle(str);
                    m_ActivityNum.text = text;
                }
                else
                {
                    StringBuilder str = MyStrBuilder.Get();
                    str.Append(point * m_Data.ActivityPoint);
                    str.Append("/");
                    str.Append(m_Data.TotalPoint);
                    string text = str.ToString();
                    MyStrBuilder.Recycle(str);
                    m_ActivityNum.text = text;
                }
                
            }
            else
            {
                // When the earned points exceed the cap or ActivityPoint is 0, the label shows
                // TotalPoint/TotalPoint, for example "50/50" when point 6 and ActivityPoint 10
                // give 60. A stale record still shows "0/50".
                if (m_Data.TotalPoint != 0)
                {
                    if (isOld)
                    {
                        StringBuilder str = MyStrBuilder.Get();
                        str.Append("0/");
                        str.Append(m_Data.TotalPoint);
                        string text = str.ToString();
                        MyStrBuilder.Recycle(str);
                        m_ActivityNum.text = text;
                    }
                    else
                    {
                        StringBuilder str = MyStrBuilder.Get();
                        str.Append(m_Data.TotalPoint);
                        str.Append("/");
                        str.Append(m_Data.TotalPoint);
                        string text = str.ToString();
                        MyStrBuilder.Recycle(str);
                        m_ActivityNum.text = text;
                    }
                    
                }
                else
                {
                    // A TotalPoint of 0 means the activity has no point goal, and a fixed
                    // dictionary text replaces the fraction.
                    m_ActivityNum.text = StrDictionary.GetClientDictionaryString(1662020);
                }
            }

            Tab_CommonItem cTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_Data.icon);
            CItem itemInfo = new CItem();
            itemInfo.ItemId = cTab.Id;
            m_ItemCtrl.ChangeItem(itemInfo, m_ActivityItemBitNum);
            m_ItemCtrl?.ClearQualityEffect();

            if (m_Data.IsRecommond)
            {
                m_RecommondTitle.SetActive(true);
            }
            else
            {
                m_RecommondTitle.SetActive(false);
            }

            // ActivityUtils.ActivityLimit returning false puts the row in the not-open state, and
            // SetNoOpenBtnJoinLimitLabel then writes the unmet join condition on the button.
            if (!ActivityUtils.ActivityLimit(m_Data, false))
            {
                SetBtnVisible(BtnType.NoOpen);
                SetNoOpenBtnJoinLimitLabel();
            }
            else
            {
                // No remaining joins chooses the button by InitLogic: 7 shows Buy and 6 shows
                // assist with its reward text. Any other value hides all buttons. Any remaining
                // joins show the copy-scene button.
                int surplusCount = GetSurplusJoinCount();

                if (surplusCount == 0)
                {
                    if (m_Data.InitLogic == 7)
                    {
                        SetBtnVisible(BtnType.Buy);
                    }
                    else if (m_Data.InitLogic == 6)
                    {
                        SetBtnVisible(BtnType.ZhuZhan);
                        m_ZhuZhanLabel.gameObject.SetActive(true);
                        StringBuilder str = MyStrBuilder.Get();
                        // The label is the NGUI color tag, then the extra pass reward from the
                        // copy-scene row, then a dictionary suffix.
                        str.Append("[00c200]"); str.Append(m_CopySceneData.ExtraPassReward);
                        str.Append(StrDictionary.GetClientDictionaryString(1662023));
                        string text = str.ToString();
                        MyStrBuilder.Recycle(str);
                        m_ZhuZhanLabel.text = text;
                    }
                    else
                    {
                        SetBtnVisible(BtnType.None);
                    }
                }
                else
                {
                    SetBtnVisible(BtnType.CopyScene);
                }
                // Runs after the buttons are chosen, only on the joinable path. A limited activity
                // never starts a cooldown display here.
                ClearCopySceneCD();
            }

            // Only these four activity IDs get the finished check, which can replace the chosen
            // button with Done.
            if (m_Data.ID == 44 || m_Data.ID == 52 || m_Data.ID == 53  || m_Data.ID == 83)
            {
                bool isFinish = false;
                int count = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_Data.JoinCountId) % 100;

                // The check stops at the first match in this order: earned points reached
                // TotalPoint, used rounds reached Rounds, or Rounds is 0. A round-less activity
                // therefore always counts as finished.
                if (m_Data.TotalPoint != 0 && m_Data.Rounds != 0 && point * m_Data.ActivityPoint >= m_Data.TotalPoint)
                {
                    isFinish = true;
                }
                else if (m_Data.Rounds != 0 && count >= m_Data.Rounds)
                {
                    isFinish = true;
                }
                else if (m_Data.Rounds == 0)
                {
                    isFinish = true;
                }

                // When finished, the Done button takes the finished text and "role04" sprite and
                // hides the cooldown. Otherwise only the Done label and sprite change to the
                // missed variant, and the visible button stays as it was.
                if (isFinish)
                {
                    SetBtnVisible(BtnType.Done);
                    m_DoneBtnLabel.text = m_FinishedStr;
                    m_DoneBtn.GetComponent<UISprite>().spriteName = "role04";
                    m_CDObj.SetActive(false);
                }
                else
                {
                    m_DoneBtnLabel.text = m_MissedStr;
                    m_DoneBtn.GetComponent<UISprite>().spriteName = "role05";
                }
            }
            ProfilerUtil.EndSample();
        }
    }

    /// <summary>
    /// 替换副本活动初始化
    /// </summary>
    /// <param name="vData"></param>
    /// <param name="nType"></param>
    public void InitItem_CopyScene(Tab_ActivityBase vData, int nType)
    {
        // Used for InitLogic 7 and above. It registers the buy-count refresh handler, shows counts
        // and points against the daily stamp, then picks the button and red points by nType: 0
        // means joinable, 2 means not open, 3 means done. The widgets must already be bound, which
        // InitItem ensures by calling InitInspector first.
        SetSelectFalse();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, UpdateAfterBuyCopySceneCount);
        m_Data = vData;

        m_ActivityName.text = m_Data.Name;
        bool isOld = false;
        // Same stamp rule as UpdateAfterBuyCopySceneCount: the value divided by 1000 is the stamp
        // and the value % 100 is the count. A missing copy-scene row returns after only the name
        // is set.
        int temp = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.JoinCountId) / 1000;
        m_CopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(vData.CopySceneID);
        if (m_CopySceneData == null) { return; }
        ProfilerUtil.BeginSample("InitItem_CopyScene 1");
        int countBuy = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
        int nowTime = TimeCheckHelp.CheckRefreshTime(temp, ERefreshType.REFRESH_DAY);
        if (temp != nowTime) { isOld = true; }
        // Item-added rounds count only when their record is stamped for today, as computed in
        // GetAddJoninCount.
        int addCount = GetAddJoninCount();
        if (m_Data.Rounds != 0)
        {
            int curCount = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.JoinCountId) % 100;
            if (isOld) { curCount = 0; }
            int allCount = m_Data.Rounds;
            ////购买的次数
            if (countBuy / 100 != nowTime)
            {
                allCount = m_Data.Rounds + addCount;
            }
            else
            {
                allCount = m_Data.Rounds + countBuy % 100 + addCount;
            }

            SetActivityCountLabel(true, curCount, allCount);
        }
        else
        {
            SetActivityCountLabel();
        }

        // The points label follows the same four cases as in UpdateAfterBuyCopySceneCount:
        // earned/total, "0/total" when stale, total/total when over the cap, or the no-goal text.
        int point = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.JoinCountId) % 100;
        if (m_Data.ActivityPoint != 0 && point * m_Data.ActivityPoint <= m_Data.TotalPoint)
        {
            if (isOld)
            {
                StringBuilder str = MyStrBuilder.Get();
                str.Append("0/");
                str.Append(m_Data.TotalPoint);
                string text = str.ToString();
                MyStrBuilder.Recycle(str);
                m_ActivityNum.text = text;
            }
            else
            {
                StringBuilder str = MyStrBuilder.Get();
                str.Append(point * vData.ActivityPoint);
                str.Append("/");
                str.Append(m_Data.TotalPoint);
                string text = str.ToString();
                MyStrBuilder.Recycle(str);
                m_ActivityNum.text = text;
            }    
        }
        else
        {
            if (m_Data.TotalPoint != 0)
            {
                if (isOld)
                {
                    StringBuilder str = MyStrBuilder.Get();
                    str.Append("0/");
                    str.Append(m_Data.TotalPoint);
                    string text = str.ToString();
                    MyStrBuilder.Recycle(str);
                    m_ActivityNum.text = text;
                }
                else
                {
                    StringBuilder str = MyStrBuilder.Get();
                    str.Append(m_Data.TotalPoint);
                    str.Append("/");
                    str.Append(m_Data.TotalPoint);
                    string text = str.ToString();
                    MyStrBuilder.Recycle(str);
                    m_ActivityNum.text = text;
                }
                   
            }
            else
            {
                m_ActivityNum.text = StrDictionary.GetClientDictionaryString(1662020);
            }
        }

        ProfilerUtil.EndSample();
        // The icon comes from the Tab_CommonItem row named by vData.icon, and only its Id is put
        // into a new CItem for the cell.
        Tab_CommonItem cTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(vData.icon);
        CItem itemInfo = new CItem();
        itemInfo.ItemId = cTab.Id;
        ProfilerUtil.BeginSample("m_ItemCtrl.ChangeItem");
        m_ItemCtrl.ChangeItem(itemInfo, m_ActivityItemBitNum);
        m_ItemCtrl?.ClearQualityEffect();
        ProfilerUtil.EndSample();

        if (m_Data.IsRecommond)
        {
            m_RecommondTitle.SetActive(true);
        }
        else
        {
            m_RecommondTitle.SetActive(false);
        }

        ProfilerUtil.BeginSample("InitItem_CopyScene 2");
        // nType values other than 0, 2 and 3 leave the button state as it was before this call.
        switch (nType)
        {
            case 0:
                if (!ActivityUtils.ActivityLimit(m_Data, false))
                {
                    SetBtnVisible(BtnType.NoOpen);
                    SetNoOpenBtnJoinLimitLabel();
                }
                else
                {
                    // GetSurplusJoinCount returns used-up as 0. Only exactly 0 takes the Buy,
                    // assist or None branch, and any other value shows the can-join button.
                    int surplusCount = GetSurplusJoinCount();

                    if (surplusCount == 0)
                    {
                        if (m_Data.InitLogic == 7)
                        {
                            SetBtnVisible(BtnType.Buy);
                        }
                        else if (m_Data.InitLogic == 6)
                        {
                            SetBtnVisible(BtnType.ZhuZhan);
                            m_ZhuZhanLabel.gameObject.SetActive(true);
                            StringBuilder str = MyStrBuilder.Get();
                            str.Append("[00c200]");
                            str.Append(m_CopySceneData.ExtraPassReward);
                            str.Append(StrDictionary.GetClientDictionaryString(1662023));
                            string text = str.ToString();
                            MyStrBuilder.Recycle(str);
                            m_ZhuZhanLabel.text = text;
                        }
                        else
                        {
                            SetBtnVisible(BtnType.None);
                        }

                        // For ID 70 with no joins left, the copy-scene red point follows the
                        // combat-pet check in PlayerDataPool.
                        if (m_Data.ID == 70)
                        {
                            if (GameManager.gameManager.PlayerDataPool.m_combatPetData.CheckAllCombatPetCopySceneRedPoint())
                            {
                                m_RedPoint_CopyScene.SetActive(true);
                            }
                            else
                            {
                                m_RedPoint_CopyScene.SetActive(false);
                            }
                        }
                    }
                    else
                    {
                        // With joins left, a red-point activity shows the red point until its ID
                        // is in CacheActivityIds, which the button handlers fill on click. ID 70
                        // shows it regardless of the cache.
                        SetBtnVisible(BtnType.CanJoin);

                        if (vData.IsRedPoint)
                        {
                            if (m_Data.ID == 70)
                            {
                                m_RedPoint.SetActive(true);
                            }
                            else
                            {
                                if (GameManager.gameManager.PlayerDataPool.CacheActivityIds.Contains(vData.ID))
                                {
                                    m_RedPoint.SetActive(false);
                                }
                                else
                                {
                                    m_RedPoint.SetActive(true);
                                }
                            }
                        }
                        else
                        {
                            m_RedPoint.SetActive(false);
                        }
                    }

                    // Starts or clears the cooldown display only on the joinable branch of nType
                    // 0.
                    ClearCopySceneCD();
                }
                break;
            case 2:
                SetBtnVisible(BtnType.NoOpen);
                SetNoOpenBtnJoinLimitLabel();
                break;
            // nType 3 changes the Done state only for the four fixed IDs. Other done copy-scene
            // activities keep whatever buttons were already shown.
            case 3:
                if (vData.ID == 44 || vData.ID == 52 || vData.ID == 53 || vData.ID == 83)
                {
                    bool isFinish = false;
                    int count = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.JoinCountId) % 100;

                    if (vData.TotalPoint != 0 && vData.Rounds != 0 && point * vData.ActivityPoint >= vData.TotalPoint)
                    {
                        isFinish = true;
                    }
                    else if (vData.Rounds != 0 && count >= vData.Rounds)
                    {
                        isFinish = true;
                    }
                    else if (m_Data.Rounds == 0)
                    {
                        isFinish = true;
                    }

                    if (isFinish)
                    {
                        SetBtnVisible(BtnType.Done);
                        m_DoneBtn.GetComponent<UISprite>().spriteName = "role04";
                        m_DoneBtnLabel.text = m_FinishedStr;
                        m_CDObj.SetActive(false);
                    }
                    else
                    {
                        m_DoneBtnLabel.text = m_MissedStr;
                        m_DoneBtn.GetComponent<UISprite>().spriteName = "role05";
                    }
                }
                break;
        }
        // Forces the first child of the item cell active after setup, so a cell left hidden by an
        // earlier use shows again.
        SetTypeIcon();
        m_ItemCtrl.transform.GetChild(0).gameObject.SetActive(true);
        ProfilerUtil.EndSample();
    }

    /// <summary>
    /// Remaining joins = Rounds + item-added + bought - used. A term counts only when its record's
    /// stamp (value / 100) matches today's refresh stamp. For example, Rounds 3, item-added 1,
    /// bought 2 today and 4 used today give 2. The result can be negative if more are recorded as
    /// used than allowed.
    /// </summary>
    private int GetSurplusJoinCount()
    {
        //可参加的=配置的数量+使用道具增加的次数+购买增加的次数-已经参加的次数
        int mDataValue = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
        ////购买的次数
        int missionCountBuy = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);

        // Today's stamp is derived from the used-joins record's own stamp. A record from an
        // earlier day therefore contributes no used count, as the first branch shows.
        int nowTime = TimeCheckHelp.CheckRefreshTime(mDataValue / 100, ERefreshType.REFRESH_DAY);
        int addCount = GetAddJoninCount();
        int congfigCount = 0;
        // The outer test decides whether used joins are subtracted. The inner tests decide whether
        // bought joins are added, and item-added joins are always included.
        if (mDataValue / 100 != nowTime)
        {
            if (missionCountBuy / 100 != nowTime)
            {
                congfigCount = m_Data.Rounds + addCount;
            }
            else
            {
                congfigCount = m_Data.Rounds + addCount + missionCountBuy % 100;
            }
        }
        else
        {
            if (missionCountBuy / 100 != nowTime)
            {
                congfigCount = m_Data.Rounds + addCount - mDataValue % 100;
            }
            else
            {
                congfigCount = m_Data.Rounds + addCount + missionCountBuy % 100 - mDataValue % 100;
            }
        }

        return congfigCount;
    }

    /// <summary>
    /// Returns the rounds added by items today. A UseItemAddCountID of -1 means the copy scene has
    /// no such record and gives 0.
    /// </summary>
    private int GetAddJoninCount()
    {
        if (m_CopySceneData.UseItemAddCountID == -1)
        {
            return 0;
        }
        int mDataValue = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.UseItemAddCountID);
        int nowTime = TimeCheckHelp.CheckRefreshTime(mDataValue / 100, ERefreshType.REFRESH_DAY);
        int addCount = 0;

        // A value of 4503 gives stamp 45 and count 3. The 3 counts only if 45 matches today's
        // refresh stamp, and otherwise the item rounds are treated as expired.
        if (mDataValue / 100 != nowTime)
        {
            addCount = 0;
        }
        else
        {
            addCount = mDataValue % 100;
        }

        return addCount;
    }

    /// <summary>
    /// Timer callback that runs once per second after ClearCopySceneCD creates the timer, and is
    /// also called directly once for the first frame. It formats m_CDTime as zero-padded mm:ss, so
    /// 125 seconds shows "02:05".
    /// </summary>
    private void CoolDown(object obj)
    {
        int min = m_CDTime / 60;
        int sec = m_CDTime % 60;

        StringBuilder str = MyStrBuilder.Get();
        if (min < 10)
        {
            str.Append("0");
        }
        str.Append(min);
        str.Append(":");

        if (sec < 10)
        {
            str.Append("0");
        }
        str.Append(sec);
        string text = str.ToString();
        MyStrBuilder.Recycle(str);
        m_CDLabel.text = text;
        // At zero the label shows "00:00", the container is hidden, the timer is removed and
        // m_IsCD is cleared, so a later ClearCopySceneCD can start a new timer.
        if (m_CDTime == 0 && m_CDObj.gameObject != null)
        {
            m_CDObj.SetActive(false);
            CheckAndRemoveTimer(nTimeId);
            m_IsCD = false;
        }
        // The decrement runs after display, so the label shows the value that was current when the
        // tick started.
        m_CDTime--;
    }

    /// <summary>
    /// 替换助战活动初始化
    /// </summary>
    /// <param name="vData"></param>
    public void InitItem_ZhuZhan(Tab_ActivityBase vData)
    {
        // Used for InitLogic 6. Only activity ID 45 registers the buy-count refresh. Counts and
        // points use the AddActivityId record's daily stamp. The button is assist once the points
        // reach Rounds, and can-join with its red point otherwise.
        SetSelectFalse();
        if (vData.ID == 45)
            CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, UpdateAfterBuyCopySceneCount);
        bool isOld = false;
        // The stamp comes from the AddActivityId record, not JoinCountId. The used-rounds count
        // below is still read from JoinCountId but reset to 0 by the same staleness flag.
        int temp = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.AddActivityId) / 1000;
        int nowTime = TimeCheckHelp.CheckRefreshTime(temp, ERefreshType.REFRESH_DAY);
        if (temp != nowTime) { isOld = true; }
        m_Data = vData;

        m_ActivityName.text = m_Data.Name;

        if (m_Data.Rounds != 0)
        {
            int curCount = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.JoinCountId) % 100;
            int allCount = (int)m_Data.Rounds;
            if (isOld) { curCount = 0; }
            SetActivityCountLabel(true, curCount, allCount);
        }
        else
        {
            SetActivityCountLabel();
        }

        // A stale record zeroes point here. The "point >= Rounds" test below then treats the
        // activity as not yet done for the new period.
        int point = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.AddActivityId) % 100;
        if (isOld)
        {
            point = 0;
        }
        
        if (m_Data.ActivityPoint != 0 && point * m_Data.ActivityPoint <= m_Data.TotalPoint)
        {
            if (isOld)
            {
                StringBuilder str = MyStrBuilder.Get();
                str.Append("0/");
                str.Append(m_Data.TotalPoint);
                string text = str.ToString();
                MyStrBuilder.Recycle(str);
                m_ActivityNum.text = text;
            }
            else
            {
                StringBuilder str = MyStrBuilder.Get();
                str.Append(point * vData.ActivityPoint);
                str.Append("/");
                str.Append(m_Data.TotalPoint);
                string text = str.ToString();
                MyStrBuilder.Recycle(str);
                m_ActivityNum.text = text;
            }
            
        }
        else
        {
            if (m_Data.TotalPoint != 0)
            {
                if (isOld)
                {
                    StringBuilder str = MyStrBuilder.Get();
                    str.Append("0/");
                    str.Append(m_Data.TotalPoint);
                    string text = str.ToString();
                    MyStrBuilder.Recycle(str);
                    m_ActivityNum.text = text;
                }
                else
                {
                    StringBuilder str = MyStrBuilder.Get();
                    str.Append(m_Data.TotalPoint);
                    str.Append("/");
                    str.Append(m_Data.TotalPoint);
                    string text = str.ToString();
                    MyStrBuilder.Recycle(str);
                    m_ActivityNum.text = text;
                }
                    
            }
            else
            {
                m_ActivityNum.text = StrDictionary.GetClientDictionaryString(1662020);
            }
        }

        Tab_CommonItem cTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(vData.icon);
        if (cTab == null)
        {
            return;
        }
        CItem itemInfo = new CItem();
        itemInfo.ItemId = cTab.Id;
        m_ItemCtrl.ChangeItem(itemInfo, m_ActivityItemBitNum);
        m_ItemCtrl?.ClearQualityEffect();

        if (m_Data.IsRecommond)
        {
            m_RecommondTitle.SetActive(true);
        }
        else
        {
            m_RecommondTitle.SetActive(false);
        }

        if (!ActivityUtils.ActivityLimit(m_Data, false))
        {
            SetBtnVisible(BtnType.NoOpen);
            SetNoOpenBtnJoinLimitLabel();
        }
        else
        {
            // Compares the point count, not the earned points, with Rounds. With Rounds 0, any
            // point count selects the assist button and its fixed text.
            if (point >= m_Data.Rounds)
            {
                SetBtnVisible(BtnType.ZhuZhan);
                m_ZhuZhanLabel.gameObject.SetActive(true);
                m_ZhuZhanLabel.text = StrDictionary.GetClientDictionaryString(1662029);
                m_ZhuZhanRedPointh.SetActive(false);
            }
            else
            {
                SetBtnVisible(BtnType.CanJoin);

                if (vData.IsRedPoint)
                {
                    if (GameManager.gameManager.PlayerDataPool.CacheActivityIds.Contains(vData.ID))
                    {
                        m_RedPoint.SetActive(false);
                    }
                    else
                    {
                        m_RedPoint.SetActive(true);
                    }
                }
                else
                {
                    // The assist red point is cleared only for activities without a red point. The
                    // red-point branch leaves it as it was.
                    m_ZhuZhanRedPointh.SetActive(false);
                    m_RedPoint.SetActive(false);
                }
            }
        }
        SetTypeIcon();
    }

    /// <summary>
    /// Event handler for Event_ReceiveFuLiDaTingReward. It redraws only when this row still holds
    /// activity 56, and always passes nType 0, which selects the can-join button.
    /// </summary>
    private void ReceiveFuLiDaTingReward()
    {
        if (m_Data != null && m_Data.ID == 56)
        {
            InitItem_FuLiDaTing(m_Data, 0);
        }
    }

    /// <summary>
    /// 福利大厅初始化
    /// </summary>
    /// <param name="vData"></param>
    /// <param name="nType"></param>
    private void InitItem_FuLiDaTing(Tab_ActivityBase vData, int nType)
    {
        // Builds the welfare-hall row as a summary over all entries in
        // PlayerDataPool.FuLiDaTing.FuLiDataList. It sums TotalPoint as the goal and today's
        // earned points as progress. The row shows no round count.
        SetSelectFalse();
        m_Data = vData;
        bool isOld = false;
        // Today's daily stamp is computed once and compared with each child record's stamp, which
        // is the value divided by 1000.
        int nowTime = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.REFRESH_DAY);
        SetActivityCountLabel();

        m_ActivityName.text = m_Data.Name;

        List<Tab_FuLiDaTing> dataList = GameManager.gameManager.PlayerDataPool.FuLiDaTing.FuLiDataList;
        int totalCount = 0;
        int curCount = 0;
        bool hadOpenButMission = false;
        // For each entry with an activity row, the goal grows by TotalPoint and progress by point
        // * ActivityPoint when the record is current. With two children of 50 each and earned
        // points 30 and 0, the label reads "30/100".
        for(int i = 0; i < dataList.Count; ++i)
        {
            Tab_ActivityBase cBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(dataList[i].ActivityId);
            if (cBase != null)
            {
                totalCount += cBase.TotalPoint;
                int temp = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)cBase.AddActivityId) / 1000;
                // isOld is set for each child, so only a stale child adds 0 points.
                isOld = temp != nowTime;
                int point = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)cBase.AddActivityId) % 100;
                if (isOld) { curCount = curCount + 0; }
                else { curCount += point * cBase.ActivityPoint; }
            }
            else
            {
                // An entry with no matching activity row whose mission flag is not yet set marks
                // hadOpenButMission, which forces the red point on below.
                if(!GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)dataList[i].MFId))
                {
                    hadOpenButMission = true;
                }
            }
        }

        StringBuilder str = MyStrBuilder.Get();
        str.Append(curCount);
        str.Append("/");
        str.Append(totalCount);
        string text = str.ToString();
        MyStrBuilder.Recycle(str);
        m_ActivityNum.text = text;

        Tab_CommonItem cTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(vData.icon);
        if (cTab == null)
        {
            return;
        }

        // The red point is hidden only when no such entry exists and progress is still below the
        // goal. Full progress such as "100/100" turns it on.
        if (hadOpenButMission)
        {
            m_RedPoint.SetActive(true);
        }
        else if (curCount < totalCount)
        {
            m_RedPoint.SetActive(false);
        }
        else
        {
            m_RedPoint.SetActive(true);
        }
        CItem itemInfo = new CItem();
        itemInfo.ItemId = cTab.Id;
        m_ItemCtrl.ChangeItem(itemInfo, m_ActivityItemBitNum);
        m_ItemCtrl?.ClearQualityEffect();

        if (m_Data.IsRecommond)
        {
            m_RecommondTitle.SetActive(true);
        }
        else
        {
            m_RecommondTitle.SetActive(false);
        }


        // nType 0 and 3 both show can-join. nType 2 and 4 show not-open with a requirement text
        // chosen by ShowType: 0 for a level, 1 for the name of the Tab_AdvancedBase row ShowLevel.
        switch (nType)
        {
            case 0:
            case 3:
                SetBtnVisible(BtnType.CanJoin);

                break;
            case 2:
            case 4:
                SetBtnVisible(BtnType.NoOpen);
                UILabel label = m_NoOpenBtn.transform.GetChild(0).GetComponent<UILabel>();
                if (vData.ShowType == 0)
                {
                    label.text = Utils.GetLvlString(vData.JoinLimit) + StrDictionary.GetClientDictionaryString(1662021);
                }

                if (vData.ShowType == 1)
                {
                    Tab_AdvancedBase aBase = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(vData.ShowLevel);
                    label.text = aBase.Name + StrDictionary.GetClientDictionaryString(1662022);
                }
                
                break;
        }
        SetTypeIcon();
    }

    /// <summary>
    /// Binds all widgets from the AttributeList on this object and wires the four click handlers.
    /// The vScripy check makes it run once per component, so repeated InitItem calls on a recycled
    /// row do not add handlers again.
    /// </summary>
    private void InitInspector()
    {
        if (vScripy != null )
            return;

        ProfilerUtil.BeginSample("ActivityItem.InitInspector");
        vScripy = GetComponent<AttributeList>();
        List<GameObject> l = vScripy.m_lstGameObj;
        m_ItemRoot = l[0].transform;
        // Instantiates a big square common-item prefab under the root of child index 0 and
        // attaches or reuses a UIItemCtrl on it.
        GameObject itemSpr = GameObject.Instantiate(CommonItemManager.Instacne.GetCommonItemByCommonItemType(CommonItemType.Square_Big), m_ItemRoot);
        if (m_ItemCtrl == null)
        {
            m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(itemSpr);
            UIChecker.SetActive(itemSpr, true);
        }

        m_ActivityItemBitNum = Utils.GetBitNumOfItemShowTypeList(1802);
        // Game-object indexes 1 to 21 must keep exactly this order in the prefab's AttributeList,
        // because each position feeds one named field.
        m_ActivityName = l[1].GetComponent<UILabel>();
        m_ActivityCount = l[2].GetComponent<UILabel>();
        m_ActivityNum = l[3].GetComponent<UILabel>();
        m_RecommondTitle = l[4];
        m_Select = l[5];
        m_NoOpenBtn = l[6];
        m_DoneBtn = l[7];
        m_PermanentBtn = l[8];
        m_RedPoint = l[9];
        m_RedPoint_CopyScene = l[10];
        m_CDObj = l[11];
        m_CDLabel = l[12].GetComponent<UILabel>();
        m_ZhuZhanLabel = l[13].GetComponent<UILabel>();
        m_ZhuZhanRedPointh = l[14];
        m_CanJoinBtn = l[15];
        m_CopySceneBtn = l[16];
        m_BuyBtn = l[17];
        m_ZhuZhanBtn = l[18];
        m_ActivityTypeSp = l[19].GetComponent<UISprite>();
        m_DoneBtnLabel = l[20].GetComponent<UILabel>();
        m_NewIcon = l[21];
        
        // Button indexes 0 to 3 map to go, copy scene, buy and assist in that order.
        UIChecker.AddClick(vScripy.m_lstUIButton[0],  GoBtnOnClick);
        UIChecker.AddClick(vScripy.m_lstUIButton[1], CopySceneBtnOnClick);
        UIChecker.AddClick(vScripy.m_lstUIButton[2], BuyBtnOnClick);
        UIChecker.AddClick(vScripy.m_lstUIButton[3], ZhuZhanBtnOnClick);
        // The type badge and selection highlight start hidden until SetTypeIcon or SetSelectTrue
        // shows them.
        UIChecker.SetActive(m_ActivityTypeSp.gameObject, false);
        UIChecker.SetActive(m_Select, false);
        ProfilerUtil.EndSample();
    }

    /// <summary>
    /// 主要用于战斗页面日常活动按钮在复用重新设置前强制显示还原按钮文字
    /// </summary>
    private void ResetCanJoinBtn()
    {
        // Restores the can-join button's sprite, label text and label color to their defaults.
        // InitItem case 0 restyles the button for UIID 41 and 73, and a recycled row would
        // otherwise keep that look.
        if (null != m_CanJoinBtn)
        {
            m_CanJoinBtn.GetComponent<UIButton>().normalSprite = "1_public_Tab_1";
            UILabel tmpLabel = m_CanJoinBtn.transform.Find("Label").GetComponent<UILabel>();
            tmpLabel.text = StrDictionary.GetClientDictionaryString(2040432);
            tmpLabel.color = Utils.GetColorByString("454860");
        }
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    /// <param name="vData">数据</param>
    /// <param name="nType">类型  0：可参加 1：永久      2：不可参加</param>
    public void InitItem(Tab_ActivityBase vData, int nType)
    {
        // Public entry point. It binds the widgets once, sets the new-function marker, then
        // dispatches in order: ID 56 to the welfare hall, InitLogic 7 and above to the copy-scene
        // path, InitLogic 6 to the assist path, and anything else to the generic setup below. The
        // code also handles nType 3 (done) and nType 4 (not open), besides the values listed
        // above.
        InitInspector();
        SetSelectFalse();
        bool showIcon = false;
        // A FunctionBaseID of -1 means no linked function. A linked ID with no table row logs an
        // error and returns before m_Data is replaced, so the row keeps its previous activity.
        if (vData.FunctionBaseID != -1)
        {
            Tab_FunctionBase functionData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(vData.FunctionBaseID);
            if (functionData == null)
            {
                LogModule.ErrorLog("activityBase表裏的functionbaseid配置有誤");
                return;
            }
            else if (functionData.MFId >= 400 && functionData.MFId <= 799 && functionData.IsShowNewIcon && functionData.IsActivity)
            {
                // The marker shows only for function flags 400 to 799 that are flagged both as
                // showing a new icon and as activities, and only when the player's mission flag
                // for that ID is set.
                if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)functionData.MFId))
                    showIcon = true;
            }
        }
        m_NewIcon.SetActive(showIcon);
        if (vData.ID == 56)     //福利大厅
        {
            // This registration pairs with the unregistration in OnRecle.
            CEventManager.Instance.RegisterEvent(EEventType.Event_ReceiveFuLiDaTingReward, ReceiveFuLiDaTingReward);
            InitItem_FuLiDaTing(vData, nType);
        }
        else if (vData.InitLogic >= 7)       //替换副本活动
        {
            InitItem_CopyScene(vData, nType);
        }
        else if (vData.InitLogic == 6)       //替换助战活动
        {
            InitItem_ZhuZhan(vData);
        }
        else
        {
            // RefreshType 2 checks staleness against the weekly period and sets isOld. Any other
            // RefreshType checks against the daily period and sets isOld2. Only the flag for the
            // chosen period can become true.
            bool isOld = false;
            bool isOld2 = false;
            int temp = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.AddActivityId) / 1000;
            if (vData.RefreshType == 2)
            {
                int nowTimeWeek = TimeCheckHelp.CheckRefreshTime(temp, ERefreshType.REFRESH_WEEK);
                if (temp != nowTimeWeek) { isOld = true; }
            }
            else
            {
                int nowTime = TimeCheckHelp.CheckRefreshTime(temp, ERefreshType.REFRESH_DAY);
                if (temp != nowTime) { isOld2 = true; }
            }

            m_Data = vData;

            m_ActivityName.text = m_Data.Name;

            // The used-rounds count is reset to 0 by the flag for the activity's own refresh
            // period, then clamped to Rounds by SetActivityCountLabel.
            if (m_Data.Rounds != 0)
            {
                int curCount = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.JoinCountId) % 100;
                int allCount = m_Data.Rounds;

                if (vData.RefreshType == 2)
                {
                    if (isOld) { curCount = 0; }
                }
                else
                {
                    if (isOld2) { curCount = 0; }
                }

                SetActivityCountLabel(true, curCount, allCount);
            }
            else
            {
                SetActivityCountLabel();
            }


            int point = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.AddActivityId) % 100;
            // Same four display cases as the copy-scene path, with the stale test done separately
            // for weekly and daily activities. In the over-the-cap case either flag forces
            // "0/total".
            if (m_Data.ActivityPoint != 0 && point * m_Data.ActivityPoint <= m_Data.TotalPoint)
            {
                if (vData.RefreshType == 2)
                {
                    if (isOld)
                    {
                        StringBuilder str = MyStrBuilder.Get();
                        str.Append("0/");
                        str.Append(m_Data.TotalPoint);
                        string text = str.ToString();
                        MyStrBuilder.Recycle(str);
                        m_ActivityNum.text = text;
                    }
                    else
                    {
                        StringBuilder str = MyStrBuilder.Get();
                        str.Append(point * vData.ActivityPoint);
                        str.Append("/");
                        str.Append(m_Data.TotalPoint);
                        string text = str.ToString();
                        MyStrBuilder.Recycle(str);
                        m_ActivityNum.text = text;
                    }
                }
                else
                {
                    if (isOld2)
                    {
                        StringBuilder str = MyStrBuilder.Get();
                        str.Append("0/");
                        str.Append(m_Data.TotalPoint);
                        string text = str.ToString();
                        MyStrBuilder.Recycle(str);
                        m_ActivityNum.text = text;
                    }
                    else
                    {
                        StringBuilder str = MyStrBuilder.Get();
                        str.Append(point * vData.ActivityPoint);
                        str.Append("/");
                        str.Append(m_Data.TotalPoint);
                        string text = str.ToString();
                        MyStrBuilder.Recycle(str);
                        m_ActivityNum.text = text;
                    }
                }
                    
            }
            else
            {
                if (m_Data.TotalPoint != 0)
                {
                    if (isOld || isOld2)
                    {
                        StringBuilder str = MyStrBuilder.Get();
                        str.Append("0/");
                        str.Append(m_Data.TotalPoint);
                        string text = str.ToString();
                        MyStrBuilder.Recycle(str);
                        m_ActivityNum.text = text;
                    }
                    else
                    {
                        StringBuilder str = MyStrBuilder.Get();
                        str.Append(m_Data.TotalPoint);
                        str.Append("/");
                        str.Append(m_Data.TotalPoint);
                        string text = str.ToString();
                        MyStrBuilder.Recycle(str);
                        m_ActivityNum.text = text;
                    }  
                }
                else
                {
                    m_ActivityNum.text = StrDictionary.GetClientDictionaryString(1662020);
                }
            }

            // A missing icon row returns here, before the recommendation tag, buttons and type
            // badge are updated.
            Tab_CommonItem cTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(vData.icon);
            if (cTab == null)
            {
                return;
            }
            CItem itemInfo = new CItem();
            itemInfo.ItemId = cTab.Id;
            m_ItemCtrl.ChangeItem(itemInfo, m_ActivityItemBitNum);
            m_ItemCtrl.ClearQualityEffect();

            if (m_Data.IsRecommond)
            {
                m_RecommondTitle.SetActive(true);
            }
            else
            {
                m_RecommondTitle.SetActive(false);
            }

            switch (nType)
            {
                case 0:
                    SetBtnVisible(BtnType.CanJoin);
                    // For SearchType 0 with UIID 41 or 73, the can-join button is restyled with a
                    // different sprite, a UIID-specific text and a label color. This happens after
                    // SetBtnVisible, because that call resets the button.
                    if (m_Data.SearchType == 0 && (m_Data.UIID == 41 || m_Data.UIID == 73))
                    {//若为【挂机设置】或【挂机】
                        m_CanJoinBtn.GetComponent<UIButton>().normalSprite = "dropdown_tab";
                        UILabel tmpLabel = m_CanJoinBtn.transform.Find("Label").GetComponent<UILabel>();
                        if (m_Data.UIID == 41)
                            tmpLabel.text = StrDictionary.GetClientDictionaryString(1662025);
                        else
                            tmpLabel.text = StrDictionary.GetClientDictionaryString(1662026);
                        tmpLabel.color = Utils.GetColorByString("102331");
                    }
                    //副本日常活动找到自己的日常活动逻辑ID
                    if (vData.ID == 70)
                    {
                        // For ID 70, the count label is rewritten with the copy-scene total:
                        // Rounds plus today's item-added and bought rounds. The red point shows
                        // while rounds remain, or when the combat-pet check reports one.
                        int temp2 = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.JoinCountId) / 1000;
                        m_CopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(vData.CopySceneID);
                        if (m_CopySceneData == null)
                        {
                            return;
                        }
                        int curCount = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.JoinCountId) % 100;
                        if (isOld2) { curCount = 0; }
                        int allCount = m_Data.Rounds;
                        int addCount = GetAddJoninCount();

                        ////购买的次数
                        int missionCountBuy = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
                        int nowTime = TimeCheckHelp.CheckRefreshTime(temp2, ERefreshType.REFRESH_DAY);
                        // The buy record's stamp (value / 100) must equal today's stamp for its
                        // count in the last two digits to be added.
                        if (missionCountBuy / 100 != nowTime)
                        {
                            allCount = m_Data.Rounds + addCount;
                        }
                        else
                        {
                            allCount = m_Data.Rounds + missionCountBuy % 100 + addCount;
                        }
                        SetActivityCountLabel(true, curCount, allCount);

                        if (curCount < allCount)
                        {
                            m_RedPoint.SetActive(true);
                        }
                        else
                        {
                            if (GameManager.gameManager.PlayerDataPool.m_combatPetData.CheckAllCombatPetCopySceneRedPoint())
                            {
                                m_RedPoint.SetActive(true);
                            }
                            else
                            {
                                m_RedPoint.SetActive(false);
                            }
                        }
                    }
                    else if (vData.IsRedPoint && m_Data.ID != 49) //排除天梯排位赛
                    {
                        if (GameManager.gameManager.PlayerDataPool.CacheActivityIds.Contains(vData.ID))
                        {
                            m_RedPoint.SetActive(false);
                        }
                        else
                        {
                            m_RedPoint.SetActive(true);
                        }
                    }
                    else
                    {
                        m_RedPoint.SetActive(false);
                    }

                    //天梯排位赛
                    if (m_Data.ActivityType == 2)
                    {
                        // For ActivityType 2, only ID 49 takes its red point from
                        // UpAndRedPointManager.CheckLadderRedPoint, which overrides the value set
                        // above.
                        if (m_Data.ID == 49)
                        {
                            bool isShow = GameManager.gameManager.UpAndRedPointManager.CheckLadderRedPoint();
                            m_RedPoint.SetActive(isShow);
                        }
                    }
 
                    break;
                // Permanent activities show their TxtTips text on the first child label of the
                // permanent button.
                case 1:
                    SetBtnVisible(BtnType.Permanent);

                    m_PermanentBtn.transform.GetChild(0).GetComponent<UILabel>().text = vData.TxtTips;
                    break;
                case 2:
                    SetBtnVisible(BtnType.NoOpen);
                    UILabel label = m_NoOpenBtn.transform.GetChild(0).GetComponent<UILabel>();
                    // When the join condition is met, the label is rewritten with the next opening
                    // time. When it is not met, SetNoOpenBtnJoinLimitLabel has already written the
                    // unmet condition.
                    bool isJoinLevel = SetNoOpenBtnJoinLimitLabel();
                    if (isJoinLevel)
                    {
                        DateTime time = ServerTimeHelper.GetCurDateTime();

                        // An OpenTimeList entry packs day in the ten-thousands, then hour and
                        // minute. Entry 31930 gives day 3, hour 19 and minute 30, shown as "19:30"
                        // plus a suffix, with SortTime 1930.
                        int hour = vData.OpenTimeList[0] % 10000 / 100;
                        int min = vData.OpenTimeList[0] % 10000 % 100;

                        // OpenTimeType 0 shows the first entry's time with the minute zero-padded.
                        if (vData.OpenTimeType == 0)
                        {
                            StringBuilder str = MyStrBuilder.Get();
                            str.Append(hour);
                            str.Append(":");

                            if (min < 10)
                            {
                                str.Append("0");
                            }
                            str.Append(min);
                            str.Append(StrDictionary.GetClientDictionaryString(1662022));
                            string text = str.ToString();
                            MyStrBuilder.Recycle(str);
                            label.text = text;
                            SortTime = hour * 100 + min;
                        }
                        else if (vData.OpenTimeType == 1)
                        {
                            // OpenTimeType 1 is weekly. DayOfWeek 0 is mapped to 7 so that days
                            // run from 1 to 7 like the stored day numbers.
                            int dayOfWeek = (int)time.DayOfWeek;
                            if (dayOfWeek == 0)
                            {
                                dayOfWeek = 7;
                            }

                            bool isContainCurDayOfWeek = false;

                            // If any entry's day equals today, today's time is shown and the scan
                            // stops at the first match.
                            for (int i = 0; i < vData.OpenTimeList.Count; i++)
                            {
                                if (vData.OpenTimeList[i] / 10000 == dayOfWeek)
                                {
                                    isContainCurDayOfWeek = true;
                                    StringBuilder str = MyStrBuilder.Get();
                                    str.Append(hour);
                                    str.Append(":");

                                    if (min < 10)
                                    {
                                        str.Append("0");
                                    }
                                    str.Append(min);
                                    str.Append(StrDictionary.GetClientDictionaryString(1662022));
                                    string text = str.ToString();
                                    MyStrBuilder.Recycle(str);
                                    label.text = text;
                                    SortTime = hour * 100 + min;
                                    break;
                                }
                            }

                            // Otherwise the label names the next open day. It takes the first
                            // listed day greater than today, in list order, and skips -1 entries.
                            // With open days [2, 5], today 3 gives day 5 and today 6 wraps to day
                            // 2.
                            if (!isContainCurDayOfWeek)
                            {
                                List<int> openDay = new List<int>();
                                for (int i = 0; i < vData.OpenTimeList.Count; i++)
                                {
                                    if (vData.OpenTimeList[i] != -1)
                                    {
                                        openDay.Add(vData.OpenTimeList[i] / 10000);
                                    }
                                }

                                int result = -1;
                                for (int i = 0; i < openDay.Count; i++)
                                {
                                    if (openDay[i] > dayOfWeek)
                                    {
                                        result = i;
                                        break;
                                    }
                                }

                                if (result == -1)
                                {
                                    StringBuilder str = MyStrBuilder.Get();
                                    str.Append(StrDictionary.GetClientDictionaryString(1662027));
                                    str.Append(m_WeekDay[openDay[0]]);
                                    str.Append(StrDictionary.GetClientDictionaryString(1662022));
                                    string text = str.ToString();
                                    MyStrBuilder.Recycle(str);
                                    label.text = text;
                                }
                                else
                                {
                                    StringBuilder str = MyStrBuilder.Get();
                                    str.Append(StrDictionary.GetClientDictionaryString(1662027));
                                    str.Append(m_WeekDay[openDay[result]]);
                                    str.Append(StrDictionary.GetClientDictionaryString(1662022));
                                    string text = str.ToString();
                                    MyStrBuilder.Recycle(str);
                                    label.text = text;
                                }
                            }
                        }
                        else if (vData.OpenTimeType == 2)
                        {
                            // OpenTimeType 2 compares the first entry's day part with today's
                            // stamp % 10000. A match shows today's time. Otherwise the label shows
                            // the upper and lower two-digit parts of that number with dictionary
                            // text, so 1225 prints 12 and 25.
                            int needTime = vData.OpenTimeList[0] / 10000;
                            int nowTime = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.REFRESH_DAY);
                            if (needTime == nowTime % 10000)
                            {
                                StringBuilder str = MyStrBuilder.Get();
                                str.Append(hour);
                                str.Append(":");

                                if (min < 10)
                                {
                                    str.Append("0");
                                }
                                str.Append(min);
                                str.Append(StrDictionary.GetClientDictionaryString(1662022));
                                string text = str.ToString();
                                MyStrBuilder.Recycle(str);
                                label.text = text;
                                SortTime = hour * 100 + min;
                            }
                            else
                            {
                                StringBuilder str = MyStrBuilder.Get();
                                str.Append(needTime / 100);
                                str.Append(StrDictionary.GetClientDictionaryString(60000053));
                                str.Append(needTime % 100);
                                str.Append(StrDictionary.GetClientDictionaryString(1662028));
                                string text = str.ToString();
                                MyStrBuilder.Recycle(str);
                                label.text = text;
                            }
                        }
                        else if (vData.OpenTimeType == 8)
                        {
                            // OpenTimeType 8 updates the label only when
                            // ActivityUtils.SeverOpenedThreeDay returns true. Its outputs openDay
                            // and curWeedDay decide the text.
                            int openDay = 0;
                            int curWeedDay = 0;
                            if (ActivityUtils.SeverOpenedThreeDay(out openDay, out curWeedDay))
                            {
                                int needDay = vData.OpenTimeList[0] / 10000;
                                string serverText = "";
                                if (openDay == needDay)
                                {//本周
                                    StringBuilder str = MyStrBuilder.Get();
                                    str.Append(hour);
                                    str.Append(":");

                                    if (min < 10)
                                    {
                                        str.Append("0");
                                    }
                                    str.Append(min);
                                    str.Append(StrDictionary.GetClientDictionaryString(1662022));
                                    string text = str.ToString();
                                    MyStrBuilder.Recycle(str);
                                    serverText = text;
                                    SortTime = hour * 100 + min;
                                }
                                else if (needDay > openDay)
                                {//下周
                                    // A needed day later than openDay shows the dictionary text
                                    // numbered 1668000 + needDay.
                                    serverText = StrDictionary.GetClientDictionaryString(1668000 + needDay);
                                }
                                else
                                {//该周相关活动结束
                                    // When the needed day has passed, IDs 80, 81 and 82 look up
                                    // the related activities 47, 29 and 24 and name that
                                    // activity's next open day. Any other ID leaves serverText
                                    // empty, which clears the label.
                                    int activityId = -1;
                                    if (vData.ID == 80)
                                    {
                                        activityId = 47;
                                    }
                                    else if (vData.ID == 81)
                                    {
                                        activityId = 29;
                                    }
                                    else if (vData.ID == 82)
                                    {
                                        activityId = 24;
                                    }

                                    if (activityId != -1)
                                    {
                                        int dayOfWeek = (int)time.DayOfWeek;
                                        if (dayOfWeek == 0)
                                        {
                                            dayOfWeek = 7;
                                        }
                                        // openDayCount is curWeedDay + 3 wrapped into 1 to 7, so 6
                                        // gives 2 and 3 gives 6. Days below it are skipped. The
                                        // first remaining day after today wins, and if none
                                        // qualifies the first listed day is used.
                                        int openDayCount = (curWeedDay + 3) > 7 ? (curWeedDay + 3 - 7) : (curWeedDay + 3);
                                        List<int> openDay1 = new List<int>();
                                        Tab_ActivityBase bestRankBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(activityId);
                                        for (int i = 0; i < bestRankBase.OpenTimeList.Count; i++)
                                        {
                                            if (bestRankBase.OpenTimeList[i] != -1)
                                            {
                                                openDay1.Add(bestRankBase.OpenTimeList[i] / 10000);
                                            }
                                        }

                                        int result = -1;
                                        for (int i = 0; i < openDay1.Count; i++)
                                        {
                                            if (openDay1[i] < openDayCount)
                                                continue;
                                            else if (openDay1[i] > dayOfWeek)
                                            {
                                                {
                                                    result = i;
                                                    break;
                                                }
                                            }
                                        }

                                        if (result == -1)
                                        {
                                            StringBuilder str = MyStrBuilder.Get();
                                            str.Append(StrDictionary.GetClientDictionaryString(1662027));
                                            str.Append(m_WeekDay[openDay1[0]]);
                                            str.Append(StrDictionary.GetClientDictionaryString(1662022));
                                            string text = str.ToString();
                                            MyStrBuilder.Recycle(str);
                                            serverText = text;
                                        }
                                        else
                                        {
                                            StringBuilder str = MyStrBuilder.Get();
                                            str.Append(StrDictionary.GetClientDictionaryString(1662027));
                                            str.Append(m_WeekDay[openDay1[result]]);
                                            str.Append(StrDictionary.GetClientDictionaryString(1662022));
                                            string text = str.ToString();
                                            MyStrBuilder.Recycle(str);
                                            serverText = text;
                                        }
                                    }
                                }
                                label.text = serverText;
                            }
                        }
                    }

                    break;
                // Done rows start with the Done button. An activity marked CanJoinAfterDone
                // switches back to can-join while ActivityUtils.IsActivityTime reports it open.
                case 3:
                    SetBtnVisible(BtnType.Done);
                    if (m_Data.CanJoinAfterDone)
                    {
                        if (ActivityUtils.IsActivityTime(m_Data.ID))
                        {
                            SetBtnVisible(BtnType.CanJoin);
                        }

                        //如果是有红点的 且 可完成的，则隐藏红点
                        if (vData.IsRedPoint)
                        {
                            // For red-point activities, the red point is hidden once the earned
                            // points (count * ActivityPoint) reach TotalPoint or the ID is cached.
                            // ID 70 takes priority and shows it whenever the combat-pet check is
                            // true.
                            int total = vData.TotalPoint;
                            int instCount = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.AddActivityId) % 100;
                            int hadDoneTotal = instCount * vData.ActivityPoint;
                            if (vData.ID == 70 && GameManager.gameManager.PlayerDataPool.m_combatPetData.CheckAllCombatPetCopySceneRedPoint())
                            {
                                m_RedPoint.SetActive(true);
                            }
                            else if (GameManager.gameManager.PlayerDataPool.CacheActivityIds.Contains(vData.ID) || hadDoneTotal >= total)
                            {
                                m_RedPoint.SetActive(false);
                            }
                            else
                            {
                                m_RedPoint.SetActive(true);
                            }
                        }
                    }

                    //护送紫金兽 和 护送金猪
                    if (m_Data.ID == 47 || vData.ID == 80)
                    {
                        // IDs 47 and 80 switch to the assist button with its fixed text while
                        // their activity time is open, and clear the assist red point.
                        if (ActivityUtils.IsActivityTime(m_Data.ID))
                        {
                            SetBtnVisible(BtnType.ZhuZhan);
                            m_ZhuZhanLabel.gameObject.SetActive(true);
                            m_ZhuZhanLabel.text = StrDictionary.GetClientDictionaryString(1662029);
                            m_CanJoinBtn.gameObject.transform.Find("Label").GetComponent<UILabel>().text =
                                StrDictionary.GetClientDictionaryString(1662030);
                            SetBtnVisible(BtnType.ZhuZhan);
                            m_ZhuZhanRedPointh.SetActive(false);
                        }
                    }

                    // The finished check runs for every done row and sets only the Done label and
                    // sprite. The point used here comes from the AddActivityId record read
                    // earlier.
                    bool isFinish = false;
                    int count = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.JoinCountId) % 100;

                    if (vData.TotalPoint != 0 && vData.Rounds != 0 && point * vData.ActivityPoint >= vData.TotalPoint)
                    {
                        isFinish = true;
                    }
                    else if (vData.Rounds != 0 && count >= vData.Rounds)
                    {
                        isFinish = true;
                    }
                    else if (m_Data.Rounds == 0)
                    {
                        isFinish = true;
                    }

                    if (isFinish)
                    {
                        m_DoneBtnLabel.text = m_FinishedStr;
                        m_DoneBtn.GetComponent<UISprite>().spriteName = "role04";
                    }
                    else
                    {
                        m_DoneBtnLabel.text = m_MissedStr;
                        m_DoneBtn.GetComponent<UISprite>().spriteName = "role05";
                    }
                    break;
                // nType 4 is not-open without open-time text. Only the unmet join condition is
                // written.
                case 4:
                    SetBtnVisible(BtnType.NoOpen);
                    SetNoOpenBtnJoinLimitLabel();
                    break;
            }
            SetTypeIcon();
        }
    }

    /// <summary>
    /// 显示活动类型的图标
    /// </summary>
    private void SetTypeIcon()
    {
        // Shows the badge sprite for ActivityRewardType 1 and above, and refreshes its anchors
        // because the sprite change can alter its size. A value of 0 or below hides it. With no
        // activity assigned, nothing changes.
        if (m_Data != null)
        {
            if (m_Data.ActivityRewardType > 0)
            {
                m_ActivityTypeSp.spriteName = m_ActivityTypeNames[m_Data.ActivityRewardType - 1];
                UIChecker.UpdateAnchors(m_ActivityTypeSp);
                m_ActivityTypeSp.gameObject.SetActive(true);
            }
            else
            {
                m_ActivityTypeSp.gameObject.SetActive(false);
            }
        }
    }

    #endregion

    #region 设置信息

    public void SetSelectFalse()
    {
        UIChecker.SetActive(m_Select, false);
    }

    public void SetSelectTrue()
    {
        UIChecker.SetActive(m_Select, true);
    }

    #endregion

    #region 按钮回调

    /// <summary>
    /// 副本活动直接前往按钮回调
    /// </summary>
    public void CopySceneBtnOnClick()
    {
        // Click handler for the copy-scene button. It closes tips, plays the click sound, stops if
        // the player is in the other world and the activity does not support it, reports the click
        // as an analytics event, caches the red-point ID, and opens the copy-scene entry UI chosen
        // by InitLogic and activity ID.
        UIManager.CloseAllTipUI();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);//点击按钮

        if (!m_Data.IsSupportOtherWorld)
        {
            if (Utils.IsInOtherWorld(true))
            {
                return;
            }
        }

        // The analytics payload carries the activity ID, an "activity_" name and the ActivityType,
        // and SdkEvent.Dot sends it.
        JsonData skillData = ChanConnector.GetJsonData();
        skillData["event_type"] = "EventInAppClick";
        skillData["ButtonID"] = m_Data.ID + "";
        skillData["ButtonName"] = "activity_" + m_Data.ID;
        skillData["ButtonClass"] = m_Data.ActivityType + "";
        SdkEvent.Dot(skillData);

        // Adding the ID to CacheActivityIds is what later init calls check to hide this activity's
        // red point.
        if (m_Data.IsRedPoint && !GameManager.gameManager.PlayerDataPool.CacheActivityIds.Contains(m_Data.ID))//缓存有红点的活动ID
        {
            GameManager.gameManager.PlayerDataPool.CacheActivityIds.Add(m_Data.ID);
        }
        
        // Nothing opens when the activity has no copy-scene row, although the click is still
        // reported and cached.
        Tab_CopySceneLimit cTab = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(m_Data.CopySceneID);
        if (cTab != null)
        {
            // InitLogic 6 and 7 open the common enter UI and then fire Event_SelectEnterPanel with
            // a type chosen by ID, so the panel exists before the event. ID 70 opens its own
            // panel.
            switch (m_Data.InitLogic)       //根据InitLogic区分
            {
                case 6:
                case 7:
                    //打开副本选择节点
                    if (m_Data.ID == 37)
                    {
                        UIManager.ShowUI(UIInfo.CopyScenEnterUI, (bSync, vParam) => 
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_Exp, m_Data);
                        });
                    }
                    else if (m_Data.ID == 39)
                    {
                        UIManager.ShowUI(UIInfo.CopyScenEnterUI, (bSync, vParam) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_JalsaBexJiTanXu, m_Data);
                        });
                    }
                    else if (m_Data.ID == 48)
                    {
                        UIManager.ShowUI(UIInfo.CopyScenEnterUI, (bSync, vParam) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_JuHun, m_Data);
                        });
                    }
                    else if (m_Data.ID == 70)
                    {
                        UIManager.ShowUI(UIInfo.CombatPetEnterPanel);
                    }
                    else if (m_Data.ID == 45)
                    {
                        UIManager.ShowUI(UIInfo.CopyScenEnterUI, (bSync, vParam) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_XueShiBaoKu, m_Data);
                        });
                    }
                    else if (m_Data.ID == 700)
                    {
                        UIManager.ShowUI(UIInfo.ShenYuServerUI, (bSync, vParam) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 5);
                        });
                    }
                    break;
                case 8:
                    //打开副本选择节点
                    if (m_Data.ID == 44)
                    {
                        // InitLogic 8: ID 44 uses the common enter UI. IDs 52 and 53 store
                        // CopySceneID as the selected entry before opening JuLingEnter, so that
                        // screen reads the right entry.
                        UIManager.ShowUI(UIInfo.CopyScenEnterUI, (bSync, vParam) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_LiTianHuanTelvarel, m_Data);
                        });
                    }
                    else if (m_Data.ID == 53)
                    {
                        CSJuLingEnterData.CurSelJuLingEnterId = m_Data.CopySceneID;
                        UIManager.ShowUI(UIInfo.JuLingEnter);
                    }
                    else if(m_Data.ID == 52)
                    {
                        CSJuLingEnterData.CurSelJuLingEnterId = m_Data.CopySceneID;
                        UIManager.ShowUI(UIInfo.JuLingEnter);
                    }
                    
                    break;
            }
        }
    }

    /// <summary>
    /// 副本活动购买按钮回调
    /// </summary>
    public void BuyBtnOnClick()
    {
        // Click handler for the buy button. It applies the same other-world gate as the other
        // buttons. For copy scenes 703, 702 and 958 it first opens the matching enter panel. Then
        // it always opens the buy-count tip, initialised with the copy-scene row.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);//点击按钮

        if (!m_Data.IsSupportOtherWorld)
        {
            if (Utils.IsInOtherWorld(true))
            {
                return;
            }
        }

        Tab_CopySceneLimit cTab = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(m_Data.CopySceneID);
        if (cTab != null)
        {
            if (cTab.Id == 703)
            {
                UIManager.ShowUI(UIInfo.CopyScenEnterUI, (bSync, vParams) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_JalsaBexJiTanXu, m_Data);
                });
            }
            else if (cTab.Id == 702)
            {
                UIManager.ShowUI(UIInfo.CopyScenEnterUI, (bSync, vParams) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_Exp, m_Data);
                });
            }
            else if (cTab.Id == 958)
            {
                UIManager.ShowUI(UIInfo.CopyScenEnterUI, (bSync, vParams) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_JuHun, m_Data);
                });
            }

            // Event_InitBuyCopySceneCountUI fires in the show callback, so the tip UI is loaded
            // when it receives the row.
            UIManager.ShowUI(UIInfo.TipBuyCopySceneCount, (bSync, vParams) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, cTab);
            });
        }
    }

    /// <summary>
    /// 需要寻路的按钮回调
    /// </summary>
    public void GoBtnOnClick()
    {
        // Main click handler, also reached from the assist flow. It reports the click, caches the
        // red-point ID except for 49 and 56, fires the red-point refresh, applies the other-world
        // gate, clears the new-function marker, and then acts by SearchType.
        UIManager.CloseAllTipUI();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);//点击按钮

        JsonData skillData = ChanConnector.GetJsonData();
        skillData["event_type"] = "EventInAppClick";
        skillData["ButtonID"] = m_Data.ID + "";
        skillData["ButtonName"] = "activity_" + m_Data.ID;
        skillData["ButtonClass"] = m_Data.ActivityType + "";
        SdkEvent.Dot(skillData);

        if (m_Data.IsRedPoint && !GameManager.gameManager.PlayerDataPool.CacheActivityIds.Contains(m_Data.ID) && m_Data.ID != 49 && m_Data.ID != 56)//缓存有红点的活动ID，天梯排名赛不算、福利大厅不算
        {
            GameManager.gameManager.PlayerDataPool.CacheActivityIds.Add(m_Data.ID);
        }

        // The refresh event and the caching fire before the other-world gate, so they happen even
        // when the click is then blocked.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityRedPoint);//发送消息，更新红点
        

        if (!m_Data.IsSupportOtherWorld)
        {
            if (Utils.IsInOtherWorld(true))
            {
                return;
            }
        }

        if (m_RedPoint != null && m_RedPoint.activeSelf && m_Data.ID != 49 && m_Data.ID != 56)//天梯排名赛不算、福利大厅
        {
            m_RedPoint.SetActive(false);
        }

        // For a qualifying function flag that is still set, the client sends CG_CancelNewIcon_Ask
        // and hides the marker locally without waiting for a reply. A missing function row logs an
        // error and stops the click here.
        if (m_Data.FunctionBaseID != -1)
        {
            var functionData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(m_Data.FunctionBaseID);
            if (functionData == null)
            {
                LogModule.ErrorLog("activityBase表裏的functionbaseid配置有誤");
                return;
            }
            else if (functionData.MFId >= 400 && functionData.MFId <= 799 && functionData.IsShowNewIcon
                && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)functionData.MFId))
            {
                CG_CancelNewIcon_Ask vNew = new CG_CancelNewIcon_Ask();
                vNew.MFId = functionData.MFId;
                NetworkSystem.Instance.SendMessage(vNew);
                if (m_NewIcon.activeSelf) m_NewIcon.SetActive(false);
            }
        }

        // SearchType 0 opens client UI by UIID, with special cases. 1 paths to an NPC. 2, 5 and 6
        // accept or resume a mission. 3 and 4 open rank or guild screens. 9 requests ladder data.
        // 18 opens one screen. 7 and 8 do nothing.
        switch (m_Data.SearchType)
        {
            case 0://客户端按钮跳转
                switch (m_Data.UIID)
                {
                    case 73:
                        // UIID 73 opens the settings UI, and its callback fires
                        // Event_GotoCombatSetPanel once the UI is shown.
                        UIManager.ShowUI(UIInfo.SystemInstallUI, OnShowSettingUI);
                        break;
                    case 41:
                        // UIID 41 sets the mini-map scene to MiniMapData.GetPerfectGuaJiSceneId,
                        // or to the running scene when that returns -1, before opening the UI.
                        int sceneId = MiniMapData.GetPerfectGuaJiSceneId();
                        if (sceneId == -1)
                            GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = GameManager.gameManager.RunningScene;
                        else
                            GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = sceneId;
                        UIManager.ShowUI(m_Data.UIID);//挂机界面
                        break;
                    case 314:
                        // UIID 314 maps the activity ID to an enter type through this table. Only
                        // the eight IDs added here are mapped, so the activity must be one of them
                        // when UIID is 314.
                        ECopySceneEnterType param;
                        Dictionary<int, ECopySceneEnterType> dic = new Dictionary<int, ECopySceneEnterType>();
                        dic.Add(37, ECopySceneEnterType.Type_Exp);
                        dic.Add(39, ECopySceneEnterType.Type_JalsaBexJiTanXu);
                        dic.Add(44, ECopySceneEnterType.Type_LiTianHuanTelvarel);
                        dic.Add(45, ECopySceneEnterType.Type_XueShiBaoKu);
                        dic.Add(57, ECopySceneEnterType.Type_GuDiMiTelvarel);
                        dic.Add(58, ECopySceneEnterType.Type_TongTianMiShi);
                        dic.Add(48, ECopySceneEnterType.Type_JuHun);
                        dic.Add(83, ECopySceneEnterType.Type_XuLingXianZhen);
                        param = dic[m_Data.ID];
                        UIManager.ShowUI(UIInfo.CopyScenEnterUI, (bSync, vParam) =>
                        {
                            if(m_Data.ID == 45) UIManager.ClearAllCacheUI();
                            CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, param, m_Data);
                        });
                        break;
                    case 347://魂技界面
                        UIManager.ShowUI(UIInfo.LadderMatchUI);
                        //魂技界面开到活动页面，有点塌方式界面，先全部清除，若是底层界面打开，要清除该界面缓存一次
                        UIManager.ClearAllCacheUI();
                        break;
                    case 231://深渊恶魔的具体
                        // Opens the world boss UI with SubUIID passed on to the item-button
                        // callback.
                        UIManager.ShowUI(UIInfo.WorldBossUI, WorldBossUILogic.OnItemBtnClick, m_Data.SubUIID);
                        break;
                    case 385:   //跳转到对应服务器天梯排位UI
                        if (m_Data.SubUIID != -1)
                        {
                            UIManager.ShowUI(m_Data.UIID, (bSync, vParam) =>
                            {
                                CEventManager.Instance.FireEvent<int>(EEventType.Event_OnOpenWorldServerUI, m_Data.SubUIID);
                            });
                        }
                        else
                        {
                            UIManager.ShowUI(m_Data.UIID);
                        }
                        break;
                    case 367:
                        CSJuLingEnterData.CurSelJuLingEnterId = m_Data.CopySceneID;
                        UIManager.ShowUI(UIInfo.JuLingEnter);
                        break;
                    default:
                        UIManager.ShowUI(m_Data.UIID);
                        break;
                }
                break;
            // Closes the activity UI and paths to the target NPC position. ChangeSenceType is 2,
            // or 3 when the target scene is 100. On arrival OnSelectNPC receives TargetNpcDataID.
            case 1://npc寻路
                UIManager.CloseUI(UIInfo.ActivityUI);
                AutoSearchPoint point = new AutoSearchPoint(m_Data.TargetNpcSceneID, m_Data.TargetNpcPosX, m_Data.TargetNpcPosZ, -1);
                point.ChangeSenceType = 2;
                if (m_Data.TargetNpcSceneID == 100)
                {
                    point.ChangeSenceType = 3;
                }
                GameManager.gameManager.AutoSearch.BuildPath(point, true, true, 2.0f, OnSelectNPC, m_Data.TargetNpcDataID);
                break;

            // Accepts the mission when no round mission with that ID is active, and otherwise
            // resumes pathing on the active one.
            case 5://打开某界面后关闭当前界面 向后台发协议开始主线关闭自身
                UIManager.CloseUI(UIInfo.ActivityUI);
                MissionUnit pCurrentMission = GameManager.gameManager.MissionManager.GetRoundMission(m_Data.MissionID);
                if (pCurrentMission == null)
                { /* 接任务 */ GameManager.gameManager.MissionManager.Mission_Accept(-1, null, m_Data.MissionID, 1); }
                else
                {
                    GameManager.gameManager.MissionManager.OnMissionPathSearch(pCurrentMission);
                }
                break;
            // Guild missions require GuildId of 0 or more here. The client shows tip 2201 and
            // leaves the activity UI open when the player has no guild.
            case 6://军团主线关闭自身
                if (GameManager.gameManager.PlayerDataPool.GuildId < 0)
                {
                    MessageTipManager.ShowTips(2201);
                    break;
                }
                UIManager.ClearAllCacheUI();
                UIManager.CloseUI(UIInfo.ActivityUI);
                MissionUnit pGuildMission = GameManager.gameManager.MissionManager.GetRoundMission(m_Data.MissionID);
                if (pGuildMission == null)
                { /* 接任务 */ GameManager.gameManager.MissionManager.Mission_Accept(-1, null, m_Data.MissionID, 1); }
                else
                {
                    GameManager.gameManager.MissionManager.OnMissionPathSearch(pGuildMission);
                }
                break;
            // A MissionID of -1 only closes the UI. An already active mission shows tip 8710
            // instead of accepting it again.
            case 2://接任务
                UIManager.CloseUI(UIInfo.ActivityUI);
                if (m_Data.MissionID != -1)
                {
                    if (GameManager.gameManager.MissionManager.GetRoundMission(m_Data.MissionID) != null)
                        MessageTipManager.ShowTips(8710);
                    else
                        GameManager.gameManager.MissionManager.Mission_Accept(-1, null, m_Data.MissionID, 1);
                }
                break;
            // UIID 135 only sends CG_GetPvpRankData, and the rank screen is expected to open when
            // the server replies.
            case 3://排名界面---------------------------------特殊处理，需要等服务器推送数据后打开
                if (m_Data.UIID == 135)
                {
                    CG_GetPvpRankData vMsg = new CG_GetPvpRankData();
                    NetworkSystem.Instance.SendMessage(vMsg);
                }
                else if (m_Data.ID == 700)
                {
                    UIManager.ShowUI(UIInfo.WorldServerUI, (bSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 2);
                    });
                }
                else
                {
                    UIManager.ShowUI(m_Data.UIID);
                }
                break;
            // The guild UI requires GuildId of 1 or more. Only UIID 270 and UIID 100 open
            // anything, and any other UIID does nothing.
            case 4://军团UI
                if (GameManager.gameManager.PlayerDataPool.GuildId < 1)
                    MessageTipManager.ShowTips(2201);
                else if (m_Data.UIID == 270)//贡献
                    UIManager.ShowUI(m_Data.UIID);
                else if (m_Data.UIID == 100)//军团攻防战
                    UIManager.ShowUI(UIInfo.GuildChooseTabUI, (bSucc, param) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_ShowGuildBattleUI);
                    });
                break;
            // Sends a ladder data request of type 1 and opens nothing directly.
            case 9: CG_LadderData vMsg2 = new CG_LadderData();//天梯排位赛
                vMsg2.LadderType = 1;
                NetworkSystem.Instance.SendMessage(vMsg2);
                break;
            case 18:    //跳转到红点跳转
                if (m_Data.UIID == 439)
                {
                    UIManager.ShowUI(UIInfo.ChiJiMainUI);
                }

                break;
            case 7:
                break;
            case 8:
                break;
        }
    }

    /// <summary>
    /// Show callback for the settings UI that moves it to the combat settings panel.
    /// </summary>
    private void OnShowSettingUI(bool bSucc, object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_GotoCombatSetPanel);
    }

    /// <summary>
    /// Pathfinding arrival callback. vParams[0] is the role base ID passed to BuildPath, and the
    /// main player selects that character if it is in the scene.
    /// </summary>
    private void OnSelectNPC(object[] vParams)
    {
        int npcid = (int)vParams[0];
        Obj_Character selectObj = ObjManager.Instance.FindObjCharacterInSceneByRoleBaseId(npcid);
        if (selectObj != null)
        {
            ObjManager.Instance.MainPlayer.OnSelectTarget(selectObj);
        }
    }

    /// <summary>
    /// 助战界面按钮回调
    /// </summary>
    public void ZhuZhanBtnOnClick()
    {
        // Click handler for the assist button. After the other-world gate, it continues straight
        // to GoBtnOnClick when the stored auto-commit preference belongs to this player and is
        // true. Otherwise it asks first with an OK/Cancel box.
        if (!m_Data.IsSupportOtherWorld)
        {
            if (Utils.IsInOtherWorld(true))
            {
                return;
            }
        }

        //拿到公共存储的主角数据
        Obj_MainPlayer myPlayer = ObjManager.Instance.MainPlayer;
        if (myPlayer != null )
        {
            bool isAutoCommit = false;
            string playerPre = PlayerPreferenceData.ShiLianBossCommit;
            // The preference is a JSON object with "guid" and "AutoCommit". It applies only when
            // its guid equals the current player's GUID, so another character's saved choice is
            // ignored.
            if (!string.Empty.Equals(playerPre))
            {
                JsonData guidJson = JsonMapper.ToObject(playerPre);
                if (Convert.ToInt64(guidJson["guid"].ToString()) == myPlayer.GUID)
                {
                    isAutoCommit = Convert.ToBoolean(guidJson["AutoCommit"].ToString());
                }
            }

            // The OK handler receives the box's option value. The cancel handler is null, so
            // cancelling does nothing.
            if (!isAutoCommit)
            {
                string strNo = StrDictionary.GetClientDictionaryString_WithNameSex(11415);
                string strYes = StrDictionary.GetClientDictionaryString_WithNameSex(24013);
                MessageBoxLogic.OpenOptionOkCancelBox(strYes, null, OnOptionOkClick, null, strNo);
            }
            else
            {
                GoBtnOnClick();
            }
            
        }
    }
    
    /// <summary>
    /// Converts the box's value to a bool. True saves the auto-commit preference for this player so
    /// later clicks skip the box. Either way it then proceeds with GoBtnOnClick.
    /// </summary>
    private void OnOptionOkClick(object obj)
    {
        //拿到公共存储的主角数据
        Obj_MainPlayer myPlayer = ObjManager.Instance.MainPlayer;
        if (myPlayer != null)
        {
            bool isAutoCommit = Convert.ToBoolean(obj);
            if (isAutoCommit)
            {
                JsonData guidJson = new JsonData();
                guidJson["guid"] = myPlayer.GUID;
                guidJson["AutoCommit"] = true;

                PlayerPreferenceData.ShiLianBossCommit = guidJson.ToJson();
            }
            GoBtnOnClick();
        }
    }

    /// <summary>
    /// Same data as ItemData; returns null before any activity is assigned.
    /// </summary>
    public Tab_ActivityBase GetActivityBaseTab()
    {
        return m_Data;
    }

    #endregion

    /// <summary>
    /// 设置副本活动CD
    /// </summary>
    private void ClearCopySceneCD()
    {
        // Shows the remaining copy-scene cooldown. The CoolDownTimeMDID value holds, in its
        // digits, the month first and then two digits each for day, hour, minute and second. It is
        // combined with the server's current year. A record ID of -1 leaves the cooldown display
        // untouched.
        if (m_CopySceneData.CoolDownTimeMDID != -1)
        {
            DateTime sevTime = ServerTimeHelper.GetCurDateTime();
            int serverMDValue = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.CoolDownTimeMDID);
            int time = 0;
            // A value of 0 means no cooldown has been recorded and hides the display.
            if (serverMDValue != 0)
            {
                int year = sevTime.Year;
                int month = serverMDValue / 100000000;
                time = serverMDValue % 100000000 / 1000000;
                int hour = serverMDValue % 1000000 / 10000;
                int minute = serverMDValue % 10000 / 100;
                int second = serverMDValue % 100;
                DateTime dateTime = new DateTime(year, month, time, hour, minute, second);

                // Duration() makes the gap positive whichever time is later. A gap of an hour or
                // more counts as expired.
                TimeSpan cha = sevTime.Subtract(dateTime).Duration();
                if (cha.Days > 0 || cha.Hours > 0)
                {
                    m_CDTime = 0;
                }
                else
                {
                    // Under an hour, the remaining time is CoolDownTime minus the elapsed seconds.
                    // With a 300-second cooldown and 2 min 10 s elapsed, m_CDTime becomes 170,
                    // shown as "02:50".
                    if (cha.Minutes * 60 + cha.Seconds < m_CopySceneData.CoolDownTime)
                    {
                        m_CDObj.SetActive(true);
                        int tempTime = m_CopySceneData.CoolDownTime - (cha.Minutes * 60 + cha.Seconds);
                        m_CDTime = tempTime;

                        // m_IsCD keeps a second timer from being created while one is already
                        // counting down. The direct CoolDown call fills the label immediately
                        // instead of waiting one second.
                        if (!m_IsCD)
                        {
                            CoolDown(null);
                            nTimeId = CreateAndAddTimer(0, 1, -1, false, CoolDown);
                            m_IsCD = true;
                        }
                    }
                    else
                    {
                        m_CDTime = 0;
                        m_IsCD = false;
                    }
                }
            }
            else
            {
                m_CDObj.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 显示不可用按钮 加入参与条件
    /// </summary>
    private bool SetNoOpenBtnJoinLimitLabel()
    {
        // Returns whether the activity's join condition is met. Only when it is not met does it
        // write the requirement text on the not-open button. An unhandled join type returns false
        // and leaves the label unchanged.
        UILabel label = m_NoOpenBtn.transform.GetChild(0).GetComponent<UILabel>();

        bool isJoinLevel = false;

        switch ((EActivityJoinType)m_Data.JoinLimitType)
        {
            case EActivityJoinType.Type_Level:
                isJoinLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level >= m_Data.JoinLimit;
                if (!isJoinLevel)
                {
                    label.text = Utils.GetLvlString(m_Data.JoinLimit) + StrDictionary.GetClientDictionaryString(1662021);
                }
                break;
            case EActivityJoinType.Type_Realm:
                isJoinLevel = GameManager.gameManager.PlayerDataPool.RealmData.AdvancedData.ID >= m_Data.JoinLimit;
                Tab_AdvancedBase aBase = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(m_Data.JoinLimit);
                if (!isJoinLevel)
                {
                    label.text = aBase.Name + StrDictionary.GetClientDictionaryString(1662022);
                }
                break;
            case EActivityJoinType.Type_ChangeJob:
                // Only the last digit of ChangeJobId counts, so job ID 23 gives stage 3, which
                // meets a JoinLimit of 2.
                isJoinLevel = GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 >= m_Data.JoinLimit;
                if (!isJoinLevel)
                {
                    label.text = Utils.GetAdvancedNameByChangeJob(m_Data.JoinLimit) + StrDictionary.GetClientDictionaryString(1662024);
                }
                break;
            case EActivityJoinType.Type_CompleteMission:
                // For a mission condition the text shows the mission's minimum level from
                // Tab_MissionLimit. A missing row leaves the label unchanged.
                isJoinLevel = GameManager.gameManager.MissionManager.IsMissionHaveDone(m_Data.JoinLimit);
                if (!isJoinLevel)
                {
                    Tab_MissionLimit mData = DataInstance<Tab_MissionLimit>.Instance.GetDataById(m_Data.JoinLimit);
                    if (mData != null)
                    {
                        label.text = StrDictionary.GetClientDictionaryString(1661999, mData.LowLevel);
                    }
                }
                break;
        }

        return isJoinLevel;
    }

    /// <summary>
    /// With isRounds it writes "current/total" and clamps current to total, so 5 used of 3 shows
    /// "3/3". The default call writes a fixed dictionary text for activities without a round limit.
    /// </summary>
    private void SetActivityCountLabel(bool isRounds = false, int curCount = 0, int allCount = 0)
    {
        if (isRounds)
        {
            if (curCount > allCount)
            {
                curCount = allCount;
            }
            StringBuilder str = MyStrBuilder.Get();
            str.Append(curCount);
            str.Append("/");
            str.Append(allCount);
            string text = str.ToString();
            MyStrBuilder.Recycle(str);
            m_ActivityCount.text = text;
        }
        else
        {
            m_ActivityCount.text = StrDictionary.GetClientDictionaryString(1662019);
        }
    }

    #endregion

    #region 参数

    //cd
    bool m_IsCD = false;

    //活动类型
    Vector3 m_TypeIconGap = new Vector3(10, 0, 0);

    /// <summary>
    /// Handle of the cooldown timer from CreateAndAddTimer. CoolDown passes it to
    /// CheckAndRemoveTimer at zero.
    /// </summary>
    private int nTimeId = -1;

    #endregion

    /// <summary>
    /// Choices for SetBtnVisible. None hides every button, and each other value shows its one
    /// button, except that Buy for activity 70 shows the copy-scene button.
    /// </summary>
    private enum BtnType
    {
        None = 0,
        CanJoin = 1,
        NoOpen = 2,
        Permanent = 3,
        CopyScene = 4,
        Buy = 5,
        ZhuZhan = 6,
        Done = 7,
    }
}
