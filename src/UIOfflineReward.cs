/*
 * Drives the offline-reward window, which has two tabs: a reward tab built from
 * PlayerDataPool.OffLineReward and an info tab showing idle-time rates from the Tab_OfflineReward
 * table. Awake binds the widgets, fills the info tab, registers events and picks the starting tab,
 * using the static showInfo flag that the settings button leaves behind. An
 * Event_UpdateOffLineReward event rebuilds the reward tab and starts two animations: Update counts
 * the gained exp up each frame, while a timer steps the shown level from old to new. OnDisable
 * unregisters the events, removes the timer and plays a level-up effect if a level change was
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Shark;
using Games.Item;
using Games.LogicObj;
using GfxModule;

public class UIOfflineReward : ComponentBase
{
    //奖励面板
    UIGrid m_RewardGrid; //奖励格子
    GameObject m_RewardItem; //奖励物品
    UIScrollView m_RewardList; //奖励滚动条

    GameObject m_Info; //玩家挂机信息
    GameObject m_RewardInfo; //奖励信息面板
    GameObject m_LevelUp; //升级信息
    UILabel m_lblLeftOC; //剩余挂机(时间)
    UILabel m_OldlblLvl; //玩家等级
    UILabel m_NewLvl; //奖励等级
    UILabel m_lblExp; //奖励精华
    UILabel m_RemainTime; //挂机时间(分钟)
    UILabel m_ExpAdd; //经验增加率
    UILabel m_Hour; //挂机时长（时）
    UILabel m_Min; //挂机时长（分）
    UILabel MinExp; //每分钟经验
    UILabel m_ItemInfo; //物品信息
    UILabel m_DicInfo; //辅助信息
    UILabel m_DicInfo2; //辅助信息2
    UILabel m_tunShiNum; //吞噬神沙数量

    GameObject m_HuaShenExpRoot; //化神经验提示
    UILabel m_HuaShenExp; //化神经验

    UILabel m_StartSoulAddLevel; //元神提升
    UISprite m_AddTimeBtn; //兑换时间按钮
    bool m_bIsOnShowTelvarelHuaCount = false; //是否显示精华累加
    bool m_bIsOnShowHuaShenExpCount = false; //是否显示化神经验累加
    bool IsLevelUp = false; //是否升级

    /// <summary>
    /// Bit mask for how item cells are shown, computed once in Awake and passed to every reward
    /// cell built in SortItem.
    /// </summary>
    int m_CItemBitNum = 0;

    long m_telvarelHuaSum; //精华总和
	long m_hauShenSum; //化身总和

	/// <summary>
	/// Static, so it survives the window being closed and reopened; OnClickSetBtn sets it, and
	/// Start reads and clears it to decide which tab opens.
	/// </summary>
	public static bool showInfo = false; //在签到打开该界面时，是否要打开信息版

    long m_telvarelHuaCouter; //精华计数
	long m_huaShenCouter; //化身计数
	/// <summary>
	/// These two hold levels: StartShowTelvarelHuaCount sets the counter to the old level and the
	/// sum to the new level.
	/// </summary>
	long m_MoneySum;
	long m_MoneySumCouter;

    /// <summary>
    /// Id of the level-step timer created in StartCountDown, or -1 before one exists.
    /// </summary>
    int m_TimerId1 = -1;
    int m_TimerId2 = -1;
    /// <summary>
    /// 0 while the info tab is shown and 1 for the reward tab; OnClickSetBtn copies this into
    /// showInfo.
    /// </summary>
    int m_TabIndex = -1;
    
    void Start()
    {
        //下次登陆
        if (showInfo)
        {
            // Coming back from the settings panel after it was opened on the info tab: reopen that
            // tab and consume the flag, so the next open defaults to rewards.
            OpenInfoBtnOnClick();
            showInfo = false;
            m_TabIndex = 0;
        }
        //从其他界面打开
        else
        {
            // Otherwise show the reward tab without starting the count animations, which only
            // start in RefreshPanel.
            UpdatePanel();
            m_TabIndex = 1;
        }
    }
    /// <summary>
    /// Reads widget references by fixed index from this object's AttributeList, so the prefab's
    /// list order must match these indices; it must run before InitInfo and Start, which write to
    /// these labels.
    /// </summary>
    void InitInspector()
    {
        AttributeList attrList = transform.GetComponent<AttributeList>();
        List<GameObject> lstGO = attrList.m_lstGameObj;
        m_RewardGrid = lstGO[0].GetComponent<UIGrid>(); //奖励物品格子
        m_RewardItem = lstGO[1];
        m_RewardList = lstGO[2].GetComponent<UIScrollView>();
        m_Info = lstGO[3];
        m_RewardInfo = lstGO[4];
        m_LevelUp = lstGO[5];
        m_HuaShenExpRoot = lstGO[7];
        m_HuaShenExpRoot.SetActive(false);
        m_HuaShenExp = m_HuaShenExpRoot.transform.Find("LabelHuaShenExp").GetComponent<UILabel>();

        List<UILabel> lstLabel = attrList.m_lstLabel;
        m_lblLeftOC = lstLabel[0];
        m_OldlblLvl = lstLabel[1];
        m_NewLvl = lstLabel[2];
        m_lblExp = lstLabel[3];
        m_RemainTime = lstLabel[4];
        m_ExpAdd = lstLabel[5];
        m_Hour = lstLabel[6];
        m_Min = lstLabel[7];
        MinExp = lstLabel[8];
        m_ItemInfo = lstLabel[9];
        m_DicInfo = lstLabel[10];
        m_tunShiNum = lstLabel[11];
        m_StartSoulAddLevel = lstLabel[12];
        m_DicInfo2 = lstLabel[13];
        List<UISprite> lstSprite = attrList.m_lstSprite;
        m_AddTimeBtn = lstSprite[0];
        List<UIButton> lstBtn = attrList.m_lstUIButton;
        lstBtn[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnOlickCloseBtn))); //关闭按钮
        lstBtn[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(AddOCBtnOnClick))); //兑换时间
        lstBtn[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(OpenRewardInfoOnClick))); //打开奖励信息
        // Buttons 3 and 4 both open the combat settings panel.
        lstBtn[3].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickSetBtn))); //挂机设置按钮
        lstBtn[4].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickSetBtn)));
        lstBtn[5].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickOpenInfo)));
    }
    public override void OnEnable()
    {
        // Paired with the UnRegisterEvent calls in OnDisable.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateOffLineReward,RefreshPanel); //接收离线奖励刷新消息
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem,UpdateTime); //道具刷新挂机时间
    }

	public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateOffLineReward, RefreshPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem,UpdateTime);
        // Stops the level-step timer so that Updatetime does not run while the window is hidden.
        RemoveTimer(m_TimerId1);
        // The level-up effect is held back until the window closes; the effect id depends on
        // whether the new level is above 350.
        if (IsLevelUp)
        {
            Obj_Character husband = Singleton<ObjManager>.GetInstance().MainPlayer;
            var OfflineReward = GameManager.Instance.PlayerDataPool.OffLineReward;
            if (OfflineReward.NewLvl > 350)
            {
                husband.PlayEffect(347);
            }
            else
            {
                husband.PlayEffect(303);
            }
            IsLevelUp = false;
        }
        // Shows the exp rank panel once after this window closes if the flag was raised, then
        // clears the flag.
        if (GameManager.gameManager.PlayerDataPool.bShowLevelRewardUI)
        {
            UIManager.ShowUI(UIInfo.ExpRankPanel);
            GameManager.gameManager.PlayerDataPool.bShowLevelRewardUI = false;
        }
    }

    /// <summary>
    /// Order matters: InitInspector binds the labels that InitInfo and Start fill, and the frame
    /// update timer is created last.
    /// </summary>
    public override void Awake()
    {
        m_CItemBitNum = Utils.GetBitNumOfItemShowTypeList(ItemShowType.UISwallow);
        InitInspector();
        InitInfo();
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }
    /// <summary>
    /// Fills the reward tab from the current OffLineReward data and switches to it; no count
    /// animation starts here.
    /// </summary>
    public void UpdatePanel() //奖励面板
    {
        InitOffInfo();
        m_RewardInfo.SetActive(true);
        m_Info.SetActive(false);
    }
    //更新面板
    public void RefreshPanel()
    {
        // Handler for Event_UpdateOffLineReward: rebuilds the tab, then restarts both animations
        // from the new data.
        UpdatePanel();
        var OfflineReward = GameManager.Instance.PlayerDataPool.OffLineReward;

        //播放升级特效
        if (OfflineReward.NewLvl != OfflineReward.OldLvl)
            IsLevelUp = true;
        // Passes NewLvl as the level target and OldLvl as the start, so the level label steps from
        // old to new while exp and HuaShen exp count up from zero.
        StartShowTelvarelHuaCount(OfflineReward.Exp, OfflineReward.NewLvl, OfflineReward.OldLvl, OfflineReward.YuanShenExp);
        StartCountDown();
    }	

	/// <summary>
	/// Shows the starting level at once, then registers Updatetime as a timer callback and keeps
	/// its id so that OnDisable and OpenInfoBtnOnClick can remove it.
	/// </summary>
	public void StartCountDown()
    {
        UpdateCountDownTxt(m_MoneySumCouter);
        m_TimerId1 = CreateAndAddTimer(0, 0.2f, -1, false, Updatetime);
    }

    /// <summary>
    /// Each tick raises the shown level by one until it reaches m_MoneySum: for old level 100 and
    /// new level 103 the label shows 100, 101, 102, 103, and the next tick removes the timer. It
    /// also stops once Update has cleared the exp-count flag.
    /// </summary>
    void Updatetime(object o)
    {
        if(m_MoneySumCouter < m_MoneySum && m_bIsOnShowTelvarelHuaCount)
        {
            m_MoneySumCouter ++;
            UpdateCountDownTxt(m_MoneySumCouter);
        }
        else
        {
            RemoveTimer(m_TimerId1);
        }
    }

    /// <summary>
    /// Lvl is the level to display, not a difference; the label and the level-up group only change
    /// when the reward actually changed the level.
    /// </summary>
    public void UpdateCountDownTxt(long Lvl)
    {
        var OfflineReward = GameManager.Instance.PlayerDataPool.OffLineReward;
        //播放升级特效,扣钱了，显示升几级
        if (OfflineReward.NewLvl != OfflineReward.OldLvl)
        {
            m_LevelUp.SetActive(true);
            m_NewLvl.text = Utils.GetLvlString((int)Lvl, true) + Utils.Ji;
        }
    }

    /// <summary>
    /// Each frame, each counter rises by 1% of its target, at least 1, so a count takes about 100
    /// frames whatever its size: a target of 12,345 steps by 123 and passes the target after 101
    /// frames.
    /// </summary>
    public override void Update()
    {
        
        if (m_bIsOnShowTelvarelHuaCount)
        {
            if (m_telvarelHuaCouter < m_telvarelHuaSum)
            {
                // The float product is truncated to long, so any target under 200 steps by 1.
                m_telvarelHuaCouter += Math.Max(1L, (long)(m_telvarelHuaSum * 0.01f));
                m_lblExp.text = Utils.GetExpString(m_telvarelHuaCouter);
            }
            // The exact total replaces the overshooting counter only once the level stepping has
            // also finished; clearing the flag here ends the exp count and, on its next tick, the
            // level timer.
            if (m_telvarelHuaCouter >= m_telvarelHuaSum && m_MoneySumCouter >= m_MoneySum)
            {
                m_lblExp.text = Utils.GetExpString(m_telvarelHuaSum);
                UpdateCountDownTxt(m_MoneySum);
                m_bIsOnShowTelvarelHuaCount = false;
            }
        }
        var yuanShenData = GameManager.gameManager.PlayerDataPool.YuanShenData;
        // The HuaShen count only runs while CheckShowHuaShenExp allows it, and it finishes without
        // waiting for the level stepping.
        if (yuanShenData.CheckShowHuaShenExp())
        {
            if (m_bIsOnShowHuaShenExpCount)
            {
                if (m_huaShenCouter < m_hauShenSum)
                {
                    m_huaShenCouter += Math.Max(1L, (long)(m_hauShenSum * 0.01f));
                    m_HuaShenExp.text = Utils.GetExpString(m_huaShenCouter);
                }
                if (m_huaShenCouter >= m_hauShenSum)
                {
                    m_HuaShenExp.text = Utils.GetExpString(m_hauShenSum);
                    m_bIsOnShowHuaShenExpCount = false;
                }
            }
        }

    }
    //开始计数器
    void StartShowTelvarelHuaCount(long nSum,long money, long OldLvl, long yuanShenSum)
	{
		// Resets both exp counters to zero and the level counter to OldLvl, with money as the
		// target level; setting both flags last hands control to Update and Updatetime.
		m_telvarelHuaSum = nSum;
		m_hauShenSum = yuanShenSum;
		m_telvarelHuaCouter = 0;
		m_huaShenCouter = 0;

        m_MoneySumCouter = OldLvl;
        m_MoneySum = money;
        
		m_bIsOnShowTelvarelHuaCount = true;
		m_bIsOnShowHuaShenExpCount = true;
	}

    /// <summary>
    /// Fills the info tab: picks a Tab_OfflineReward row for the player's defence and level,
    /// derives per-minute exp from it, and shows the remaining idle minutes as zero-padded hours
    /// and minutes.
    /// </summary>
    public void InitInfo() //玩家挂机信息
    {
        long power = GameManager.gameManager.PlayerDataPool.AttrData.CombatValue;
        int PMDef = GameManager.gameManager.PlayerDataPool.AttrData.PMDefence;
        int Lvl = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        List<Tab_OfflineReward> listOfflineReward = DataInstance<Tab_OfflineReward>.Instance.ListData;
        int Hour, Minute;
        Tab_OfflineReward GetOfflineReward = null;

        // Scans from the start and stops at the first row that fails, so the row used is the last
        // of the leading run of matches; if the first row fails, no rate label is written.
        for (int i = 0; i < listOfflineReward.Count; i++)
        {
            if (listOfflineReward[i].RecMinDef <= PMDef && listOfflineReward[i].RecMinLv <= Lvl && listOfflineReward[i].SceneType == 0)
            {
                GetOfflineReward = listOfflineReward[i];
            }
            else
            {
                break;
            }
        }
        if (GetOfflineReward != null)
        {
            float ExpPerMin;

            // The power multiplier is the square root of power over the row's standard power,
            // clamped to 1 to 1.5: 121,000 against 100,000 gives 1.1, 300,000 gives 1.73 and is
            // capped at 1.5, and a power of 0 gives 1.
            ExpPerMin = Mathf.Sqrt((float)power / (float)GetOfflineReward.StandardAttrpower);
            if (ExpPerMin > 1.5)
            {
                ExpPerMin = 1.5f;
            }
            else if (ExpPerMin < 1)
            {
                ExpPerMin = 1f;
            }


            StringBuilder sb = MyStrBuilder.Get();
            // Per-minute exp is StandardExp times the multiplier times ExpRate, truncated to long.
            sb.Append(Utils.GetExpString((long)(GetOfflineReward.StandardExp * ExpPerMin * GameManager.Instance.PlayerDataPool.ExpRate)));
            sb.Append("/");
            sb.Append(StrDictionary.GetClientDictionaryString(2040512));

            string minExpStr = sb.ToString();
            MyStrBuilder.Recycle(sb);
            MinExp.text = minExpStr;

            // An ExpRate of 1.25 shows as (+25%); N0 rounds to a whole number with group
            // separators.
            m_ExpAdd.text = string.Format("(+{0:N0}%)", (GameManager.Instance.PlayerDataPool.ExpRate - 1) * 100);
        }

        int OC = GameManager.Instance.PlayerDataPool.OCMinutes;
        // OCMinutes 135 shows as 02 and 15; hours of 100 or more print all their digits.
        Hour = OC / 60;
        if (Hour < 10)
        {
            m_Hour.text = "0" + Hour.ToString();
        }
        else
        {
            m_Hour.text = Hour.ToString();
        }

        Minute = OC % 60;
        if (Minute < 10)
        {
            m_Min.text = "0" + Minute.ToString();
        }
        else
        {
            m_Min.text = Minute.ToString();
        }

        m_DicInfo.text = StrDictionary.GetClientDictionaryString(1600003);
        m_DicInfo2.text = StrDictionary.GetClientDictionaryString(1600004);

    }
    /// <summary>
    /// Switches to the info tab after refreshing its data, and stops the level-step timer.
    /// </summary>
    public void OpenInfoBtnOnClick()//打开挂机信息
    {
        InitInfo();
        RemoveTimer(m_TimerId1);
        m_Info.SetActive(true);
        m_RewardInfo.SetActive(false);
    }

    /// <summary>
    /// Fills every reward-tab label with final values; RefreshPanel's animations then overwrite the
    /// exp and level labels.
    /// </summary>
    public void InitOffInfo()
    {
        var OfflineReward = GameManager.Instance.PlayerDataPool.OffLineReward;
        int OC = GameManager.Instance.PlayerDataPool.OCMinutes;
        StringBuilder sb = MyStrBuilder.Get();
        // Offline time is printed without zero padding, so offMin 125 reads as 2, the hour unit,
        // 5, the minute unit.
        sb.Append(OfflineReward.offMin / 60);  //离线时间（时）
        sb.Append(StrDictionary.GetClientDictionaryString(2040513));
        sb.Append(OfflineReward.offMin % 60);  //离线时间（分）
        sb.Append(StrDictionary.GetClientDictionaryString(2040512));
        string outStr = sb.ToString();
        MyStrBuilder.Recycle(sb);
        m_lblLeftOC.text = outStr;

        // Same format in brackets for the remaining idle minutes.
        sb = MyStrBuilder.Get();
        sb.Append("(");
        sb.Append(OC / 60);
        sb.Append(StrDictionary.GetClientDictionaryString(2040513));
        sb.Append(OC % 60);
        sb.Append(StrDictionary.GetClientDictionaryString(2040512));
        sb.Append(")");
        outStr = sb.ToString();
        MyStrBuilder.Recycle(sb);
        m_RemainTime.text = outStr;

        //不在升级期间,或者无升级
        if (!(OfflineReward.offMin != 0 && OfflineReward.OldLvl != 0) || OfflineReward.NewLvl == OfflineReward.OldLvl)
        {
            // Reached with no offline time, an OldLvl of 0, or an unchanged level; when NewLvl is
            // 0 there is no reward level, so the player's current level is shown on both sides of
            // the arrow.
            if (OfflineReward.NewLvl == 0)
            {
                sb = MyStrBuilder.Get();
                sb.Append(Utils.GetLvlString(GameManager.Instance.PlayerDataPool.AttrData.Level, true));
                sb.Append(Utils.Ji);
                sb.Append(" → ");
                sb.Append(Utils.GetLvlString(GameManager.Instance.PlayerDataPool.AttrData.Level, true));
                sb.Append(Utils.Ji);
                outStr = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_OldlblLvl.text = outStr;
            }
            else
            {
                sb = MyStrBuilder.Get();
                sb.Append(Utils.GetLvlString(OfflineReward.NewLvl, true));
                sb.Append(Utils.Ji);
                sb.Append(" → ");
                sb.Append(Utils.GetLvlString(OfflineReward.NewLvl, true));
                sb.Append(Utils.Ji);
                outStr = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_OldlblLvl.text = outStr;
            }
            
            // No level gain: hide the level-up group and show +0.
            m_LevelUp.SetActive(false);
            m_NewLvl.text = "+0" + Utils.Ji;
        }
        //升级，显示升了几级
        else
        {
            // Level gain: the old level on the left and the difference on the right, so old 100
            // and new 103 gives +3; the level-up group only shows when the difference is positive.
            m_OldlblLvl.text = Utils.GetLvlString(OfflineReward.OldLvl, true) + Utils.Ji;
            sb = MyStrBuilder.Get();
            sb.Append("+");
            sb.Append(Utils.GetLvlString(OfflineReward.NewLvl - OfflineReward.OldLvl, true));
            sb.Append(Utils.Ji);
            outStr = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_NewLvl.text = outStr;
            m_LevelUp.SetActive(OfflineReward.NewLvl - OfflineReward.OldLvl > 0);
        }

        m_lblExp.text = Utils.GetExpString(OfflineReward.Exp);
        // The HuaShen exp group starts hidden in InitInspector and is only ever shown here.
        if (GameManager.gameManager.PlayerDataPool.YuanShenData.CheckShowHuaShenExp())
        {
            m_HuaShenExpRoot.SetActive(true);
            m_HuaShenExp.text = Utils.GetExpString(OfflineReward.YuanShenExp);
        }

        // Total count of all reward items, summed over the RewardNum of every entry.
        int getItemCount = 0;
        for (int i = 0; i < OfflineReward.RewardItem.Count; i++)
        {
            getItemCount = getItemCount + OfflineReward.RewardItem[i].RewardNum;
        }
        m_ItemInfo.text = StrDictionary.GetClientDictionaryString(2040514,getItemCount, OfflineReward.SellEquipCount, OfflineReward.DevcourCount);

        // StarDataList[0] goes through dictionary entry 2040515, with values below 1 shown as 0;
        // an empty list hides the label.
        if (OfflineReward.StarDataList.Count <= 0)
        {
            m_StartSoulAddLevel.gameObject.SetActive(false);
        }
        else
        {
            var oldLvl = OfflineReward.StarDataList[0];
            if (oldLvl < 1)
            {
                m_StartSoulAddLevel.text = StrDictionary.GetClientDictionaryString(2040515, 0);
            }
            else
            {
                m_StartSoulAddLevel.text = StrDictionary.GetClientDictionaryString(2040515, oldLvl);
            }
            m_StartSoulAddLevel.gameObject.SetActive(true);

        }

        // 化神任务的神沙吞噬值
        if (OfflineReward.StarDataList.Count <= 1)
        {
            // StarDataList[1] fills this label; with fewer than two entries it shows 0.
            m_tunShiNum.text = "0";
        }
        else
        {
            m_tunShiNum.text = "" + OfflineReward.StarDataList[1];
        }

        // Cells are only built when the grid is empty, so later refreshes keep the cells made by
        // the first build.
        if (m_RewardGrid.transform.childCount == 0)
        {
            SortItem(); //物品排序
        }
        // Re-lays out the grid and returns the scroll view to its start.
        m_RewardGrid.Reposition(); //重置整个界面
        m_RewardList.ResetPosition();
    }

    /// <summary>
    /// Builds one CItem per reward entry, skipping ids with no Tab_CommonItem row, sorts them with
    /// ItemTool.ItemSort, and clones the m_RewardItem template under the grid for each one in
    /// sorted order.
    /// </summary>
    public void SortItem() //排序上层物品
    {
        var OfflineReward = GameManager.Instance.PlayerDataPool.OffLineReward;
        List<CItem> lstItem = new List<CItem>();

        for (int i = 0; i < OfflineReward.RewardItem.Count; i++)
        {
            CItem citem = new CItem();
            var tabData = DataInstance<Tab_CommonItem>.Instance.GetDataById(OfflineReward.RewardItem[i].RewardId);
            if (tabData == null)
            {
                continue;
            }
            citem.ItemId = OfflineReward.RewardItem[i].RewardId;
            citem.ItemCount = OfflineReward.RewardItem[i].RewardNum;
            lstItem.Add(citem);
        }

        ItemTool.ItemSort(lstItem);

        for (int i = 0; i < lstItem.Count; i++)
        {
            GameObject tempObject = NGUITools.AddChild(m_RewardGrid.gameObject, m_RewardItem, false);
            UIItemCtrl NewItem = this.CheckAndAddComp<UIItemCtrl>(tempObject, true, null);
            NewItem.ChangeItem(lstItem[i], m_CItemBitNum);
            NewItem.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        
    }

    /// <summary>
    /// Records tab 0 before switching, so the settings button can bring the player back to this
    /// tab.
    /// </summary>
    public void OnClickOpenInfo()
    {
        m_TabIndex = 0;
        OpenInfoBtnOnClick();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }
    public void AddOCBtnOnClick()//兑换挂机时间
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.ShowUI(UIInfo.TransformTime);
    }
    public void OpenRewardInfoOnClick()//打开奖励信息
    {
        m_TabIndex = 1;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UpdatePanel();
    }

    /// <summary>
    /// Stores the current tab in the static showInfo before opening the combat settings panel, so
    /// reopening this window lands on the same tab; Event_GotoCombatSetPanel is fired from ShowUI's
    /// callback.
    /// </summary>
    public void OnClickSetBtn()
    {
        if (m_TabIndex == 0)
        {
            showInfo = true;
        }
        else
        {
            showInfo = false;
        }
        UIManager.ShowUI(UIInfo.CombatSetPanel, (bSync,vParams)=>{
            CEventManager.Instance.FireEvent(EEventType.Event_GotoCombatSetPanel);
        });
    }

    void OnOlickCloseBtn() //关闭按钮
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(UIInfo.OfflineReward);
    }

    /// <summary>
    /// Handler for Event_UpdateItem: redraws only the remaining idle hours and minutes, with the
    /// same zero padding as InitInfo, without rebuilding the tab.
    /// </summary>
    void UpdateTime()
    {
        int Time = GameManager.Instance.PlayerDataPool.OCMinutes;
        int Hour = Time / 60;
        StringBuilder sb = MyStrBuilder.Get();
        if (Hour < 10)
        {
            sb.Append("0");
        }
        sb.Append(Hour);
        string outStr = sb.ToString();
        MyStrBuilder.Recycle(sb);
        UIManager.SetLabel(m_Hour, outStr);

        int Min = Time % 60;
        sb = MyStrBuilder.Get();
        if (Min < 10)
        {
            sb.Append("0");
        }
        sb.Append(Min);
        outStr = sb.ToString();
        MyStrBuilder.Recycle(sb);
        UIManager.SetLabel(m_Min, outStr);
    }
}
