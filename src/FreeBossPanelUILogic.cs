/*
 * Runs the free boss panel. It builds a scrollable list of world-boss entries from the
 * Tab_WorldBoss rows whose Class / 100 equals CurClassId, and lets the player pick one. The
 * right-hand side (drop items, 3D model, tire count, join-count text, red point) is then rebuilt
 * for that pick. CurSelectId is the state every right-panel builder reads, and list children are
 * named with their boss id, which the click handler, sorter and SelectMonster parse back. Update
 * replays a boss skill animation on the model and drives a countdown decoded from one packed
 * mission data value.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Shark;
using Games.Item;
using Games.FakeObject;
using Games.Animation_Modle;

class FreeBossPanelUILogic : ComponentBase
{
    /// <summary>
    /// Shown instead of TireLabel while the selected boss has not been killed yet; InitTirelabel
    /// switches between the two.
    /// </summary>
    private GameObject TireFree;

    /// <summary>
    /// Read through the player data pool on every access, so callers always see the pool's current
    /// object.
    /// </summary>
    private WorldBossData BossData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }

    private GameObject UnitPrefab = null;
    private UIGrid UnitList = null;
    private UIScrollView ScrollView = null;
    private UICenterOnChild CenterOnChild = null;
    private UILabel TireLabel = null;
    private UILabel infoLabel = null;
    private UILabel cdLabel = null;
    private GameObject DropPanel = null;
    private GameObject SubPanel2 = null;
    private GameObject m_ShopRedPoint = null;
    public UITexture FakeObjTexture = null;
    private UIScrollView m_AwardItemSV = null;
    private UIGrid m_AwardItemGrid = null;
    private GameObject m_AwardItem = null;
    private GameObject m_RedPoint = null;
    /// <summary>
    /// Compared with Class / 100 of each Tab_WorldBoss row in InitUnitList; Awake sets it to 110
    /// before the list is built.
    /// </summary>
    private int CurClassId = -1;
    /// <summary>
    /// Tab_WorldBoss id of the selected entry, read by all right-panel builders, UpdateAnima, the
    /// red-point check and the goto request; Awake presets it to 1 until SelectMonster picks an
    /// entry.
    /// </summary>
    private int CurSelectId = -1;
    private FakeObject FakeObj = null;
    /// <summary>
    /// Time.time threshold; UpdateAnima does nothing until it has passed. A click sets it 2 s ahead
    /// and each played animation 8 s ahead.
    /// </summary>
    private float AnimaTime = 0.0f;
    private AnimationLogic AnimaLogic = null;
    /// <summary>
    /// Keeps the click sound off for the first selection, which SelectMonster makes on its own
    /// during Start.
    /// </summary>
    private bool IsFirst = true;
    /// <summary>
    /// Matched by position with the five values InitBossInfoPanel pushes into m_AttrNum, so both
    /// lists must keep the same order and length.
    /// </summary>
    private List<int> m_StrId = new List<int>();
    private List<long> m_AttrNum = new List<long>();
    private Vector3 m_AttrTipPos = new Vector3(-58f, -48f, 0f);
    private string m_CDStr1;
    private string m_CDStr2;
    /// <summary>
    /// Seconds component last written to cdLabel, so the countdown text is rebuilt at most once per
    /// changed second.
    /// </summary>
    private int m_lastSecond = -1;
    /// <summary>
    /// Set once the countdown has run out; UpdateTime then shows no countdown until the packed end
    /// time changes.
    /// </summary>
    private bool bEnd = false;
    private int m_LastEndTime = -1;
    /// <summary>
    /// True while a countdown is running; when it stops or the count digit changes, the join-count
    /// label is refreshed once and the flag cleared.
    /// </summary>
    private bool bTrigger = false;
    /// <summary>
    /// Join count cached when a countdown starts; -1 means nothing cached.
    /// </summary>
    private int m_CanJoinCount = -1;
    /// <summary>
    /// Last digit of the packed mission value, kept to detect when it changes.
    /// </summary>
    private int m_CanAddCount = -1;
    /// <summary>
    /// While true, InitInfolabel leaves cdLabel to UpdateTime's countdown text.
    /// </summary>
    private bool bUpdateCD = false;
    private const int MaxAddCount = 2;
    public WorldBossUILogic m_Logic = null;
    private string m_TimeStr = null;

    /// <summary>
    /// Order matters: InitAttribute must find the widgets before InitButton and the sort setup use
    /// them. The custom sort must be set before InitUnitList calls Reposition so entries are
    /// ordered by role level. OnEnable and Start are then called directly, and Start selects an
    /// entry from the built list.
    /// </summary>
    public override void Awake()
    {
        m_CDStr1 = StrDictionary.GetClientDictionaryString(2020226);
        m_CDStr2 = StrDictionary.GetClientDictionaryString(2020224);
        m_StrId.Add(0);
        m_StrId.Add(30);
        m_StrId.Add(31);
        m_StrId.Add(5);
        m_StrId.Add(6);
        InitAttribute();
        InitButton();
        CurClassId = 110;
        CurSelectId = 1;
        UnitList.sorting = UIGrid.Sorting.Custom;
        UnitList.onCustomSort = OnCustomCompare;
        InitUnitList();
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.OneThousand); // 一秒走一次
    }

    /// <summary>
    /// Widgets are found by fixed hierarchy paths and AttributeList indexes; if a path is missing,
    /// Find returns null and the chained GetComponent or gameObject call throws.
    /// </summary>
    private void InitAttribute()
    {
        ScrollView = transform.Find("LeftRoot/LeftList/Scroll View").GetComponent<UIScrollView>();
        UnitList = ScrollView.transform.Find("List").GetComponent<UIGrid>();
        CenterOnChild = UnitList.transform.GetComponent<UICenterOnChild>();
        // Centering is off; SelectMonster places the list itself through SetScrollViewOffset.
        CenterOnChild.enabled = false;
        // The template sits under the grid, so InitUnitList counts it among the children it
        // reuses.
        UnitPrefab = UnitList.transform.Find("UnitPrefab").gameObject;
        TireLabel = transform.Find("RightBottomRoot/Tire").GetComponent<UILabel>();
        infoLabel = transform.Find("LeftBottomRoot/Tips").GetComponent<UILabel>();
        DropPanel = transform.Find("RightRoot/DropPanel").gameObject;
        SubPanel2 = DropPanel.transform.Find("SubDropPanel2").gameObject;
        m_RedPoint = transform.Find("RightBottomRoot/EnterBtn/RedPoint").gameObject;
        var tAttrList = transform.GetComponent<AttributeList>();
        tAttrList.m_lstUIButton[3].onClick.Add(new EventDelegate(GoToFirstRechargeOnClick));
        tAttrList.m_lstUIButton[4].onClick.Add(new EventDelegate(OpenShopBtn));
        TireFree = tAttrList.m_lstGameObj[1];
        m_ShopRedPoint = tAttrList.m_lstGameObj[2];
        m_AwardItemSV = tAttrList.m_lstGameObj[4].GetComponent<UIScrollView>();
        m_AwardItemGrid = tAttrList.m_lstGameObj[5].GetComponent<UIGrid>();
        m_AwardItem = tAttrList.m_lstGameObj[6];
        cdLabel = tAttrList.m_lstLabel[1];
    }

    /// <summary>
    /// Only turns off the tips label's collider, so the label takes no clicks.
    /// </summary>
    private void UpdateInfoLabel()
    {
        infoLabel.GetComponent<BoxCollider>().enabled = false;
    }

    private void GoToFirstRechargeOnClick()
    {
        UIManager.ShowUI( UIInfo.FirstRechargeWin );
    }

    /// <summary>
    /// Wires buttons 1 and 2; buttons 3 and 4 are wired in InitAttribute.
    /// </summary>
    private void InitButton()
    {
        var tAttrList = GetAttrList();
        EventDelegate.Add(tAttrList.m_lstUIButton[1].onClick, OnBossInfoBtnClick);
        EventDelegate.Add(tAttrList.m_lstUIButton[2].onClick, OnGotoBtnClick);
    }

    private void Start()
    {
        m_ShopRedPoint.SetActive(GameManager.gameManager.UpAndRedPointManager.CheckEquipExchange(false));
        // Seeded from the last digit of the packed value, so the first UpdateTime does not see it
        // as a change.
        m_CanAddCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Shark.EMissionDataId.eMDI_FreeBossJoinMonsterCanGetCountTimeInfo) % 10; // 可额外加入的次数
        SelectMonster();
        UpdateInfoLabel();
    }

    /// <summary>
    /// Rebuilds the right panel for the current CurSelectId and subscribes UpdateRedPoint to item
    /// updates; OnDisable removes that subscription.
    /// </summary>
    public override void OnEnable()
    {
        UIAnimationUtil.Animation_7(SubPanel2, 40.0f, 0.15f);
        if(FakeObj != null)
            FakeObj.ShowFakeObj();
        InitRightPanel();
        UIManager.AddCacheUIInfo( UIInfo.FreeBossPanelUI );
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdateRedPoint);
    }

    public override void Update()
    {
        UpdateAnima();
        UpdateTime();
    }

    private void UpdateTime()
    {
        // Packed as end time * 10 + count digit: 1520304051 gives end time 152030405 and count 1.
        int tEndTimeInfo = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Shark.EMissionDataId.eMDI_FreeBossJoinMonsterCanGetCountTimeInfo);
        int tEndTime = tEndTimeInfo / 10;
        int tCanCountTime = tEndTimeInfo % 10; // 第几次
        // A new end time clears bEnd so a fresh countdown can start.
        if (m_LastEndTime != tEndTime)
        {
            m_LastEndTime = tEndTime;
            bEnd = false;
        }
        if (m_CanAddCount != tCanCountTime) // 加入次数变化了
        {
            m_CanAddCount = tCanCountTime;
            // When the count digit changes during a countdown, the join-count label is redrawn
            // with the cached count.
            if(bTrigger)
            {
                InitInfolabel(true);
                m_CanJoinCount = -1;
                bTrigger = false;
            }
        }
        // Zero or negative end time means no countdown; cdLabel is then left to InitInfolabel's
        // text.
        if (tEndTime <= 0)
        {
            bUpdateCD = false;
            return;
        }
        // Both the current time and the decoded end time are compared on this clock, which is
        // server time shifted back five hours.
        DateTime dt = ServerTimeHelper.GetCurDateTime().AddHours(-5);
        // The end time is read as decimal digits DDHHMMSS: 152030405 is day 15, 20:30:45. Year and
        // month are those of the nearest date to the shifted current time that has this day.
        DateTime dt2 = GetNearestDayTime(dt, tEndTime / 1000000, (tEndTime % 1000000) / 10000, (tEndTime % 10000) / 100, (tEndTime % 100));
        // Once bEnd is set, the countdown stays stopped on later ticks until the end time
        // changes.
        if (dt2 >= dt && !bEnd)
        {
            if (dt2.Day != dt.Day)
            {
                bEnd = true;
            }
            bUpdateCD = true;
            bEnd = false;
            bTrigger = true;
            // Captured once per countdown run; it is reset to -1 when the run stops or the count
            // digit changes.
            if (m_CanJoinCount == -1)
            {
                m_CanJoinCount = BossData.GetFreeBossCanJoinCount(EMissionDataId.eMDI_FreeBossJoinMonsterCountInfo);
            }
            // Never negative here, because dt2 >= dt was checked.
            TimeSpan ts3 = dt2 - dt;
            if (m_lastSecond == ts3.Seconds)
            {
                return;
            }
            var sb = MyStrBuilder.Get();
            // Leading zero units are dropped: 1 h 5 min 3 s prints hours, minutes and seconds; 45
            // s prints seconds only; any day count prints all four units.
            if (ts3.Days != 0)
            {
                sb.Append(ts3.Days);
                sb.Append(Utils.Day);
                sb.Append(ts3.Hours);
                sb.Append(Utils.Hour);
                sb.Append(ts3.Minutes);
                sb.Append(Utils.Minute);
                sb.Append(ts3.Seconds);
                sb.Append(Utils.Second);
            }
            else if (ts3.Hours != 0)
            {
                sb.Append(ts3.Hours);
                sb.Append(Utils.Hour);
                sb.Append(ts3.Minutes);
                sb.Append(Utils.Minute);
                sb.Append(ts3.Seconds);
                sb.Append(Utils.Second);
            }
            else if (ts3.Minutes != 0)
            {
                sb.Append(ts3.Minutes);
                sb.Append(Utils.Minute);
                sb.Append(ts3.Seconds);
                sb.Append(Utils.Second);
            }
            else
            {
                sb.Append(ts3.Seconds);
                sb.Append(Utils.Second);
            }
            m_TimeStr = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_lastSecond = ts3.Seconds;
            // m_CDStr1 takes the remaining-count label and the time text.
            cdLabel.text = string.Format(m_CDStr1, GetCounLabel(tCanCountTime), m_TimeStr);
        }
        else
        {
            bUpdateCD = false;
            bEnd = true;
            if(bTrigger)
            {
                InitInfolabel(true);
                m_CanJoinCount = -1;
                bTrigger = false;
            }
        }
    }

    /// <summary>
    /// Shows the remaining count as 2 - nCountTime over 2. Count 0 gives green "2/2". Count 2 turns
    /// the leading color tag red and shows "0/2". The "/2" part and the closing tags are always
    /// green.
    /// </summary>
    private string GetCounLabel(int nCountTime)
    {
        string tColor = "";
        if (nCountTime < 2)
        {
            tColor = "[34BA45]";
        }
        else
        {
            tColor = "[F93F4C]";
        }
        return tColor + (2-nCountTime) + "[34BA45]/2[-][-]";
    }

    /// <summary>
    /// Builds the given day and time in the previous, current and next month, and returns the one
    /// closest to now. Months too short for the day are skipped, and a tie keeps the earlier month.
    /// Example: now is March 30 and day is 2, so April 2 (3 days away) wins. A day outside every
    /// candidate month returns MinValue, and an hour, minute or second out of range makes the
    /// DateTime constructor throw.
    /// </summary>
    private static DateTime GetNearestDayTime(DateTime now, int day, int hour, int minute, int second)
    {
        DateTime tBest = DateTime.MinValue;
        for (int i = -1; i <= 1; i++)
        {
            DateTime tMonth = new DateTime(now.Year, now.Month, 1).AddMonths(i);
            if (day < 1 || day > DateTime.DaysInMonth(tMonth.Year, tMonth.Month))
            {
                continue;
            }
            DateTime tDate = new DateTime(tMonth.Year, tMonth.Month, day, hour, minute, second);
            if (tBest == DateTime.MinValue || Math.Abs((tDate - now).Ticks) < Math.Abs((tBest - now).Ticks))
            {
                tBest = tDate;
            }
        }
        return tBest;
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdateRedPoint);
    }

    /// <summary>
    /// Hides the boss model if one was ever created.
    /// </summary>
    public override void OnDestroy()
    {
        if(FakeObj != null)
            FakeObj.HideFakeObj(true);
    }

    /// <summary>
    /// Entry names carry the boss id. Hidden leftover entries are named "-1", so they are rejected
    /// by the negative check.
    /// </summary>
    public void OnBossUnitBtnClick(GameObject go)
    {
        int bossId = -1;
        if (!int.TryParse(go.name, out bossId))
        {
            return;
        }
        if (bossId < 0)
        {
            return;
        }
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(bossId);
        if (vData == null)
        {
            return;
        }
        if(!IsFirst)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
        IsFirst = false;
        ClearAllButton();
        // The chosen entry's UIButton is disabled and its select visuals are shown, after every
        // entry has been reset.
        SetButtonSelect(go.transform, true);
        CurSelectId = bossId;
        InitRightPanel();
        // The new boss model plays its skill animation 2 s after the selection.
        AnimaTime = Time.time + 2.0f;
    }

    // 击杀boss信息按钮
    public void OnBossInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        InitBossInfoPanel();
    }

    /// <summary>
    /// Sends CurSelectId, which is the preset id 1 if no selection has happened.
    /// </summary>
    public void OnGotoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        BossData.RequestGotoWorldBoss(CurSelectId);
    }

    private void EnterAutoCombar( params object[] param )
    {
        ObjManager.Instance.MainPlayer.EnterAutoCombat();
    }

    /// <summary>
    /// Existing grid children are reused in order and the template is cloned only when more entries
    /// are needed, so each entry's list index matches tIndex.
    /// </summary>
    private void InitUnitList()
    {
        int tIndex = 0;
        List<Tab_WorldBoss> tList = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < tList.Count; i++)
        {
            // For example, Class 11003 gives 110 and matches CurClassId 110.
            if (tList[i].Class / 100 != CurClassId)
            {
                continue;
            }
            GameObject tObj = null;
            if (tIndex < UnitList.transform.childCount)
            {
                tObj = UnitList.transform.GetChild(tIndex).gameObject;
                tObj.SetActive(true);
            }
            if (tObj == null)
            {
                tObj = GameObject.Instantiate(UnitPrefab);
                tObj.transform.parent = UnitList.transform;
                tObj.transform.localPosition = Vector3.zero;
                tObj.transform.localRotation = Quaternion.identity;
                tObj.transform.localScale = Vector3.one;
            }
            UIEventListener.Get(tObj).onClick = OnBossUnitBtnClick;
            tObj.name = tList[i].Id.ToString();
            ResetUnit(tObj.transform, tList[i]);
            tIndex++;
        }
        // Spare children are hidden and renamed "-1", so clicks and SelectMonster skip them.
        for (int i = tIndex; i < UnitList.transform.childCount; i++)
        {
            Transform tTrans = UnitList.transform.GetChild(i);
            tTrans.gameObject.SetActive(false);
            tTrans.name = "-1";
        }
        // Reposition orders the entries with OnCustomCompare.
        UnitList.Reposition();
    }

    /// <summary>
    /// Fills one list entry. If the boss row or its role row is missing, it returns before touching
    /// anything, so a reused entry keeps its previous content. An entry counts as limited when its
    /// LevelLimit is above the player's level; the level label is then drawn in the warning color.
    /// </summary>
    private void ResetUnit(Transform trans, Tab_WorldBoss vData)
    {
        if (vData == null)
        {
            return;
        }
        Tab_RoleBaseAttr tRole = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
        if(tRole == null)
        {
            return;
        }
        SetButtonSelect(trans, false);

        // Also hides the "Normal" child for a limited entry; "Danger", "Type" and "Type2" are
        // always hidden.
        bool bLimit = vData.LevelLimit > GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        string tColor = bLimit ? "[FF5D6BFF]" : "[FFEAC5FF]";
        UILabel uLabel = null;
        Transform tTrans = null;
        Transform tTrans1 = trans.Find("Normal");

        if(tTrans1 != null)
        {
            tTrans1.gameObject.SetActive(!bLimit);
            if (!bLimit)
            {
                tTrans = tTrans1;
            }
        }
        tTrans1 = trans.Find("Danger");
        if (tTrans1 != null)
        {
            tTrans1.gameObject.SetActive(false);
        }
        tTrans = trans.Find("Alive");
        if (tTrans != null)
        {
            tTrans1 = tTrans.Find("Name");
            if (tTrans1 != null)
            {
                uLabel = tTrans1.GetComponent<UILabel>();
                var sb = MyStrBuilder.Get();
                sb.Append(tRole.Name);
                sb.Append("Lv.");
                sb.Append(tRole.Level);
                string str = sb.ToString();
                MyStrBuilder.Recycle(sb);
                UIManager.SetLabel(uLabel, str);
                UIManager.SetLabelColor(uLabel, "[FFEAC5FF]");
            }
        }

        tTrans = trans.Find("Icon");
        if (tTrans != null)
        {
            UISprite uSprite = tTrans.GetComponent<UISprite>();
            UIManager.SetSprite(uSprite, vData.Icon);
        }

        tTrans = trans.Find("Type");
        if (tTrans != null)
        {
            tTrans.gameObject.SetActive(false);
        }

        tTrans = trans.Find("Type2");
        if (tTrans != null)
        {
            tTrans.gameObject.SetActive(false);
        }

        tTrans = trans.Find("BossLevel");
        if (tTrans != null)
        {
            uLabel = tTrans.GetComponent<UILabel>();

            //现在超凡等级控制显示样式
            GameObject tChaofanObj = tTrans.Find("Chaofan").gameObject;
            int tLevelLimit = vData.LevelLimit;
            tChaofanObj.SetActive(tLevelLimit > 350);
            // LevelLimit 380 shows the marker and the text with 30 after five spaces. LevelLimit
            // 200 shows the text followed directly by 200.
            if (tLevelLimit > 350)
            {
                tLevelLimit = tLevelLimit - 350;
                var sb = MyStrBuilder.Get();
                sb.Append(StrDictionary.GetClientDictionaryString(2012000));
                sb.Append("     ");
                sb.Append(tLevelLimit);
                string str = sb.ToString();
                MyStrBuilder.Recycle(sb);
                uLabel.text = str;
            }
            else
            {
                uLabel.text = StrDictionary.GetClientDictionaryString(2012000) + tLevelLimit.ToString();
            }
            UIManager.SetLabelColor(uLabel, tColor);
        }
    }

    /// <summary>
    /// Selected means button disabled, the "Select" and "ButtonSelect" visuals shown and "UnSelect"
    /// hidden; unselected is the reverse.
    /// </summary>
    private void SetButtonSelect(Transform trans, bool bSelect)
    {
        UIButton uButton = trans.GetComponent<UIButton>();
        if (uButton != null)
        {
            uButton.isEnabled = !bSelect;
        }
        Transform tTrans = trans.Find("Bg");
        if (tTrans != null)
        {
            Transform tTrans1 = tTrans.Find("Select");
            if (tTrans1 != null)
            {
                tTrans1.gameObject.SetActive(bSelect);
            }
            tTrans1 = tTrans.Find("UnSelect");
            if (tTrans1 != null)
            {
                tTrans1.gameObject.SetActive(!bSelect);
            }
        }
        tTrans = trans.Find("ButtonSelect");
        if (tTrans != null)
        {
            tTrans.gameObject.SetActive(bSelect);
        }
    }

    /// <summary>
    /// Each builder reads CurSelectId on its own, so this order only affects what is drawn first.
    /// </summary>
    private void InitRightPanel()
    {
        InitDropPanel();
        InitModel();
        InitTirelabel();
        InitInfolabel();
        UpdateRedPoint();
    }

    /// <summary>
    /// An unkilled boss shows TireFree instead of the count. Otherwise the label shows the free
    /// count over the maximum, for example max 3 and 1 used gives "2/3". Use beyond the max clamps
    /// the count to a red 0.
    /// </summary>
    private void InitTirelabel()
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if(vData != null)
        {
            EMissionFlagId tMid = (EMissionFlagId)vData.WorldBossKillMFid;
            bool killed = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(tMid);
            if (!killed)
            {
                if (TireLabel.gameObject.activeSelf)
                    TireLabel.gameObject.SetActive(false);
                if (!TireLabel.gameObject.activeSelf)
                    TireFree.SetActive(true);
                return;
            }
            int MaxNum = 0;
            int tNum = BossData.GetFreeBossSelfTireCount(vData, out MaxNum);
            int tFreeCount = MaxNum - tNum;
            string tStr = null;
            if (tFreeCount <= 0)
            {
                tFreeCount = 0;
                tStr = ChatTool.SetTextColor("[F93F4C]", tFreeCount.ToString());
            }
            else
            {
                tStr = tFreeCount.ToString();
            }
            if (!TireLabel.gameObject.activeSelf)
                TireLabel.gameObject.SetActive(true);
            if (TireLabel.gameObject.activeSelf)
                TireFree.SetActive(false);
            var sb = MyStrBuilder.Get();
            sb.Append(tStr);
            sb.Append("/");
            sb.Append(MaxNum);
            string str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(TireLabel, ChatTool.SetTextColor("[FBFFFF]", str));
        }
    }

    /// <summary>
    /// The count comes from the boss data, unless bUpdate is set and a cached count exists; then
    /// the cache plus one is shown, so cached 2 prints 3. A count of 0 or less is red, otherwise
    /// green. cdLabel is written only when no countdown owns it.
    /// </summary>
    private void InitInfolabel(bool bUpdate = false)
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if(vData != null)
        {
            int tScriptCount = BossData.GetFreeBossCanJoinCount(EMissionDataId.eMDI_FreeBossJoinMonsterCountInfo);
            if(bUpdate && m_CanJoinCount != -1)
            {
                tScriptCount = m_CanJoinCount + 1;
            }
            var sb = MyStrBuilder.Get();
            if (tScriptCount <= 0)
            {
                sb.Append("[F93F4C]");
            }
            else
            {
                sb.Append("[34BA45]");
            }
            sb.Append(tScriptCount);
            sb.Append("[-]");
            string ttStr1 = sb.ToString();
            MyStrBuilder.Recycle(sb);
            string str2 = StrDictionary.GetClientDictionaryString(2020220, ttStr1, 1, 1);
            UIManager.SetLabel(infoLabel, str2);
            if(!bUpdateCD)
            {
                int tCanAddCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Shark.EMissionDataId.eMDI_FreeBossJoinMonsterCanGetCountTimeInfo); // 可额外加入的次数
                int tCounCount = tCanAddCount % 10;
                cdLabel.text = string.Format(m_CDStr2, GetCounLabel(tCounCount));
            }
        }
    }

    // 模型
    private void InitModel()
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if(vData == null)
        {
            return;
        }
        
        // One FakeObject is kept for the panel's lifetime and re-initialized only when the
        // selected boss uses a different model id.
        if(FakeObj == null)
        {
            FakeObj = new FakeObject();
        }
        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != vData.FakeObjID )
        {
            // Cleared so UpdateAnima takes the animation logic from the new model.
            AnimaLogic = null;
            FakeObj.initFakeObject(vData.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans,
                                        GameDefine_Globe.EFakeObjType.MainPlayer,
                                        -1, -1, -1 , -1, -1, -1, -1,
                                        EFakeObjActivityAvatarType.Type_UIShow,
                                        null, null, -1, -1,
                                        MODEL_BG_TYPE.WORLD_BOSS, RENDER_MODE.CAMERA, ROTATE_TYPE.NONE);
        }
    }

    // 奖励面板
    private void InitDropPanel()
    {
        // Negative item ids are skipped without using a grid slot. Grid children are reused by
        // tIndex, and those from tIndex on go to SetChildActiveFalse before the grid and scroll
        // view are reset.
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if(vData == null)
        {
            return;
        }
        int tIndex = 0;
        GameObject tObj = null;

        for (int i = 0; i < vData.ShowItemIDList.Count; i++)
        {
            int tItemId = vData.ShowItemIDList[i];
            if (tItemId < 0)
            {
                continue;
            }
            tObj = UITool.GetOrCreateGo(tIndex, m_AwardItemGrid.transform, m_AwardItem);
            CItem tData = new CItem();
            tData.CleanUp();
            tData.ItemId = tItemId;
            UIItemCtrl tCtrl = CheckAndAddComp<UIItemCtrl>(tObj, true, null);
            tCtrl.ChangeItem(tData, Utils.GetBitNumOfItemShowTypeList(3401));
            tCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            tCtrl.SetShowGetWay(false);
            tIndex++;
        }
        UITool.SetChildActiveFalse(tIndex, m_AwardItemGrid.transform);
        m_AwardItemGrid.Reposition();
        m_AwardItemSV.ResetPosition();
    }

    // 弹出右键击杀boss信息panel
    private void InitBossInfoPanel()
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vData == null)
        {
            return;
        }
        // Cleared first so repeated clicks do not grow the list; the five values follow m_StrId's
        // order.
        m_AttrNum.Clear();
        m_AttrNum.Add(vData.MaxHP);
        m_AttrNum.Add(vData.PAttack);
        m_AttrNum.Add(vData.PMDefense);
        m_AttrNum.Add(vData.Hit);
        m_AttrNum.Add(vData.Dodge);
        TipsManager.Instance.ShowBossAttrTips(m_AttrTipPos, m_StrId, m_AttrNum, StrDictionary.GetClientDictionaryString(2050000));
    }

    private void ClearAllButton()
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform tTrans = UnitList.transform.GetChild(i);
            SetButtonSelect(tTrans, false);
        }
    }

    /// <summary>
    /// Walks active entries in sorted order. tObj3 becomes the first boss not yet killed. tObj
    /// becomes the last entry whose LevelLimit the player meets, and the walk stops at the first
    /// one above it. With limits 100, 200, 300 and player level 250, tObj is the 200 entry. With no
    /// join count left, the first unkilled boss is chosen, otherwise the highest reachable one.
    /// When no entry fits, child 0 with offset 0 is used.
    /// </summary>
    private void SelectMonster()
    {
        ScrollView.ResetPosition();
        GameObject tObj = null;
        GameObject tObj3 = null;
        float tPy = 0.0f;
        float tPy1= 0.0f;
        int tLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        Transform tTrans = null;
        for(int i=0;i<UnitList.transform.childCount;i++)
        {
            tTrans = UnitList.transform.GetChild(i);

            if(!tTrans.gameObject.activeSelf)
            {
                continue;
            }

            int tBossId = -1;
            if (!int.TryParse(tTrans.name, out tBossId))
            {
                continue;
            }
            Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(tBossId);
            if (vData == null)
            {
                continue;
            }
            EMissionFlagId tMid = (EMissionFlagId)vData.WorldBossKillMFid;
            bool killed = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(tMid);
            if (!killed && tObj3 == null)
            {
                tObj3 = tTrans.gameObject;
                tPy1 = tTrans.localPosition.y;
            }
            if(vData.LevelLimit <= tLevel)
            {
                tObj = tTrans.gameObject;
                tPy = tTrans.localPosition.y;
            }
            else
            {
                break;
            }
        }
        if(tObj == null)
        {
            tPy = 0.0f;
            tObj = UnitList.transform.GetChild(0).gameObject;
        }

        if (tObj3 == null)
        {
            tPy1 = 0.0f;
            tObj3 = UnitList.transform.GetChild(0).gameObject;
        }

        int CanAddCount = BossData.GetFreeBossCanJoinCount(EMissionDataId.eMDI_FreeBossJoinMonsterCountInfo);
        if (CanAddCount <= 0)
        {
            UIManager.SetScrollViewOffset(ScrollView, -tPy1);
            ScrollView.RestrictWithinBounds(true);
            OnBossUnitBtnClick(tObj3);
            return;
        }
        else
        {
            UIManager.SetScrollViewOffset(ScrollView, -tPy);
            ScrollView.RestrictWithinBounds(true);
            OnBossUnitBtnClick(tObj);
            return;
        }
    }

    /// <summary>
    /// Sorts by the role row's Level, ascending. An unparsable name or a missing row makes the pair
    /// return -1, and equal levels return 0.
    /// </summary>
    private int OnCustomCompare(Transform a, Transform b)
    {
        int bossIdA = -1;
        if (!int.TryParse(a.name, out bossIdA))
        {
            return -1;
        }
        int bossIdB = -1;
        if (!int.TryParse(b.name, out bossIdB))
        {
            return -1;
        }
        var tBossA = DataInstance<Tab_WorldBoss>.Instance.GetDataById(bossIdA);
        if (tBossA == null) return -1;
        var tBossB = DataInstance<Tab_WorldBoss>.Instance.GetDataById(bossIdB);
        if (tBossB == null) return -1;
        Tab_RoleBaseAttr vDataA = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(tBossA.Param);
        if (vDataA == null) return -1;
        Tab_RoleBaseAttr vDataB = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(tBossB.Param);
        if (vDataB == null) return -1;
        if (vDataA.Level < vDataB.Level)
        {
            return -1;
        }
        else if (vDataA.Level == vDataB.Level)
        {
            return 0;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// Until the model's animation logic exists, AnimaTime is not advanced, so the lookup is
    /// retried every frame. After a play attempt, the next one waits 8 s, even if the skill row is
    /// missing.
    /// </summary>
    private void UpdateAnima()
    {
        if (AnimaTime >= Time.time)
        {
            return;
        }
        if (AnimaLogic == null)
        {
            if(FakeObj != null)
            {
                if(FakeObj.ObjAnim != null)
                {
                    if(FakeObj.ObjAnim.AnimLogic != null)
                    {
                        AnimaLogic = FakeObj.ObjAnim.AnimLogic;
                    }
                }
            }
        }
        if (AnimaLogic != null)
        {
            Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
            if (vData != null)
            {
                Shark.Tab_SkillEx vSkillInfo = DataInstance<Shark.Tab_SkillEx>.Instance.GetDataById(vData.ShowSkill);
                if (vSkillInfo != null)
                    AnimaLogic.Play(vSkillInfo.SatrtMotionId);
            }
            AnimaTime = Time.time + 8.0f;
        }
    }

    /// <summary>
    /// The function bit 513 must be set, the row must exist with class 110, and the player must
    /// meet its level limit. An unkilled boss then always shows the dot. A killed one needs Tired
    /// above 0, a world tire count below its max, join count left, and its own tire count below its
    /// max.
    /// </summary>
    private bool CanShowFreePersonBossRedPoint()
    {
        if(!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 513))
        {
            return false;
        }
        bool bShowRed = false;
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if(vData == null)
        {
            return bShowRed;
        }
        if((vData.Class/100) != 110)
        {
            return bShowRed;
        }
        if(GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level < vData.LevelLimit)
        {
            return false;
        }
        EMissionFlagId tMid = (EMissionFlagId)vData.WorldBossKillMFid;
        bool killed = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(tMid);
        if(!killed)
        {
            return true;
        }
        
        if (vData.Tired > 0)
        {
            int MaxNum = 0;
            int tNum = BossData.GetWorldBossTireCount(vData.Tired, out MaxNum);
            int LeftTime = BossData.GetFreeBossCanJoinCount(EMissionDataId.eMDI_FreeBossJoinMonsterCountInfo);
            if (tNum < MaxNum && LeftTime > 0)
            {
                int MaxNum1 = -1;
                int tNum1 = BossData.GetFreeBossSelfTireCount(vData, out MaxNum1);
                if(tNum1 < MaxNum1)
                {
                    bShowRed = true;
                }
            }
        }
        return bShowRed;
    }

    // 更新右下角红点
    private void UpdateRedPoint()
    {
       m_RedPoint.SetActive(CanShowFreePersonBossRedPoint());
    }

    // 打开商店
    public void OpenShopBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (!GameManager.gameManager.PlayerDataPool.m_bIsGotoCopySceneShop)
        {
            GameManager.gameManager.PlayerDataPool.m_bIsGotoCopySceneShop = true;
            if (m_Logic != null)
            {
                m_Logic.UpdateRedPoint();
            }
        }
        m_ShopRedPoint.SetActive(false);
        UIManager.ShowUI(UIInfo.ShopAll);
    }
}
