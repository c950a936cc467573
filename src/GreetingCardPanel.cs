/*
 * Sends greeting cards and tracks the progress rewards of the card activity. Each enable resets
 * the recipient, picks one of three default texts, lists the reward items, shows the remaining
 * card count and asks the server for guild members. Opening the name list puts online friends,
 * then online guild members not already listed, into one grid. Clicking a name stores the receiver
 * Guid and which list it came from. Sending checks the activity end, the chosen receiver, that
 * person's online state and the card count, in that order. Reward buttons compare the reward count
 * with 3 and 5 and check server flags, and Update drives the countdown label until the end time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using LitJson;
using Shark;
using UnityEngine;

/// <summary>
/// 发送贺卡面板
/// </summary>
internal class GreetingCardPanel : ComponentBase
{
    private UILabel m_CountDownLabel;       //活动倒计时时间标签
    private UIGrid m_Grid;                  //物体排布组件
    /// <summary>
    /// -1 means no receiver is chosen. It is reset after every send, so each send needs a fresh
    /// choice.
    /// </summary>
    private long m_ReceiverId = -1;             //接收者Id
    private UILabel m_ReceiverName;           //接受者名字
    private GameObject m_NameScroll;          //名字滚动区域
    private GameObject m_Target;               //制作的生成目标
    private UILabel m_ContentLabel;       //内容展示标签
    private UIInput m_ContentInput;          //输入框
    /// <summary>
    /// Once set true, Update stops refreshing the countdown.
    /// </summary>
    private bool m_bEnd = false;                //贺卡活动或做的贺卡是否已经结束


    private UIScrollView m_RewardScrollView; //奖励展示滚动图
    private UIGrid m_RewardGrid;//奖励展示排布组件
    private GameObject m_RewardPref;//奖励预制图

    private UILabel m_CardCountLabel;//卡片数量
    private UILabel m_GetRewardLabel1;//奖励领取数量显示
    private UILabel m_GetRewardLabel2;//奖励领取数量显示
    private UILabel m_GetRewardLabel3;//奖励领取数量显示
    private GameObject m_getRewardEffect2;//领取奖励2动效
    private GameObject m_getRewardEffect3;//领取奖励3动效
    private GameObject m_sendBtnEffect;//发送按钮动效
    private GameObject m_btnRedPoint;
    private GameObject m_HasGot2;
    private GameObject m_HasGot3;

    //收件人选择器
    private enum SelectType
    {
        /// <summary>
        /// Invaild means no choice has been made. OnClickSendBtn treats every value except Friend
        /// as a guild member.
        /// </summary>
        Invaild = -1,
        Friend = 0,
        GuildMemeber,
    }

    /// <summary>
    /// Seconds part of the remaining time at the last label write. The label is rebuilt only when
    /// this part changes, even though seconds are never shown.
    /// </summary>
    private int m_lastSecond = -1;

    /// <summary>
    /// FriendDict key parsed from the clicked row's name, used to look the friend up again at send
    /// time.
    /// </summary>
    private long m_friendIndex = -1;
    /// <summary>
    /// Position in mGuildAllMems, parsed from the clicked row's name.
    /// </summary>
    private int m_guildMemberIndex = -1;
    private SelectType m_selectType = SelectType.Invaild;

    /// <summary>
    /// Copy of the guild members made in RefreshNameview. Guild rows are named by their position in
    /// this list, so it is only replaced together with the rows.
    /// </summary>
    private List<SMDGuildMember> mGuildAllMems = new List<SMDGuildMember>();
    /// <summary>
    /// Guids already listed, used to skip guild members who also appear as online friends.
    /// </summary>
    private List<long> m_guidList = new List<long>();

    /// <summary>
    /// Pool node for the name rows; itemRoot02 serves the reward items.
    /// </summary>
    private GameObject itemRoot01;
    private GameObject itemRoot02;

    public override void Awake()  // 组件第一次加载
    {
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        if (itemRoot02 == null) itemRoot02 = UIManager.CreateEmptyNode(gameObject);

        InitInspector();
        // OnEnable is called directly, so the handlers and the first panel setup run during the
        // first load.
        OnEnable();
        UpdateSendCardCount();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// 组件控件初始化
    /// </summary>
    private void InitInspector()
    {
        AttributeList AttrList = GetAttrList();
        List<GameObject> tempList = AttrList.m_lstGameObj;
        // The indices must follow the order of the prefab's attribute list.
        m_Grid = tempList[0].GetComponent<UIGrid>();
        m_NameScroll = tempList[1];
        m_Target = tempList[2];
        m_ContentLabel = tempList[4].GetComponent<UILabel>();
        m_ContentInput = tempList[5].GetComponent<UIInput>();

        m_RewardScrollView = tempList[6].GetComponent<UIScrollView>();
        m_RewardGrid = tempList[7].GetComponent<UIGrid>();
        m_RewardPref = tempList[8];
        m_CardCountLabel = tempList[9].GetComponent<UILabel>();
        m_btnRedPoint = tempList[10];
        m_getRewardEffect2 = tempList[11];
        m_getRewardEffect3 = tempList[12];
        m_sendBtnEffect = tempList[13];
        m_HasGot2 = tempList[14];
        m_HasGot3 = tempList[15];

        m_CountDownLabel = AttrList.m_lstLabel[0];
        m_ReceiverName = AttrList.m_lstLabel[1];
        m_GetRewardLabel1 = AttrList.m_lstLabel[2];
        m_GetRewardLabel2 = AttrList.m_lstLabel[3];
        m_GetRewardLabel3 = AttrList.m_lstLabel[4];

        // Buttons 0 and 1 both toggle the name list.
        AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickNameBtn));
        AttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickNameBtn));
        AttrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickClose));
        AttrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickSendBtn));
        AttrList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClickGetReward2));
        AttrList.m_lstUIButton[5].onClick.Add(new EventDelegate(OnClickGetReward3));
        AttrList.m_lstUIButton[6].onClick.Add(new EventDelegate(OnClickTips));
    }

    public override void Update()
    {
        // The countdown is refreshed only until the end time is reached.
        if (!m_bEnd)
            UpdateEndTime();
    }

    /// <summary>
    /// Unity生命周期：每次激活时调用
    /// </summary>
    public override void OnEnable()
    {
        #region 事件注册
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateGreetingCardPanel, UpdateGreetingCardPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateGreetingCardGetReward, UpdateSendCardCount);
        #endregion

        InitSendCardPanel();
    }

    /// <summary>
    /// Unity生命周期：每次关闭时调用
    /// </summary>
    public override void OnDisable()
    {
        #region 取消事件注册
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateGreetingCardPanel, UpdateGreetingCardPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateGreetingCardGetReward, UpdateSendCardCount);
        #endregion
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// 判断时间是否已过
    /// </summary>
    /// <returns></returns>
    private bool IsActivityEnd()
    {
        DateTime endTime = GameManager.gameManager.ServerCfg.GreetingCardEndTime;
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        // The activity counts as ended at exactly the end time, the same boundary UpdateEndTime
        // uses.
        return endTime <= nowTime;
    }

    /// <summary>
    /// 更新倒计时时间
    /// </summary>
    private void UpdateEndTime()
    {
        DateTime endTime = GameManager.gameManager.ServerCfg.GreetingCardEndTime;
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        if (endTime > nowTime)
        {
            m_bEnd = false;
            // 距离结束时间
            TimeSpan diffTime = endTime - nowTime;
            if (m_lastSecond != diffTime.Seconds)
            {
                StringBuilder sb = MyStrBuilder.Get();
                // Shows the two largest units. For example, 1 day 3 h 20 min gives days and hours,
                // 2 h 5 min gives hours and minutes, and 45 s gives "0" with the minute unit.
                if (diffTime.Days != 0)
                {
                    sb.Append(diffTime.Days);
                    sb.Append(Utils.Day);
                    sb.Append(diffTime.Hours);
                    sb.Append(Utils.Hour);
                }
                else if (diffTime.Hours != 0)
                {
                    sb.Append(diffTime.Hours);
                    sb.Append(Utils.Hour);
                    sb.Append(diffTime.Minutes);
                    sb.Append(Utils.Minute);
                }
                else
                {
                    sb.Append(diffTime.Minutes);
                    sb.Append(Utils.Minute);
                }

                string text = sb.ToString();
                // The builder goes back to its pool right after ToString, before the text is used.
                MyStrBuilder.Recycle(sb);
                m_CountDownLabel.text = text;
                m_lastSecond = diffTime.Seconds;
            }
        }
        else
        {
            // The end text is written once, on the first call after the end time.
            if (!m_bEnd)
            {
                m_bEnd = true;
                m_CountDownLabel.text = StrDictionary.GetClientDictionaryString(30007025);
            }
        }
    }

    /// <summary>
    /// 刷新名单
    /// </summary>
    private void RefreshNameview()
    {
        m_guidList.Clear();
        // Only FriendGroup[0] is read. Offline friends are skipped, and each row is named by its
        // friend key so OnClickFriendTag can parse it back.
        List<long> friendNameList = GameManager.gameManager.FriendManager.FriendGroup[0];
        NGUITools.HideChildren(m_Grid, itemRoot01, 0);
        for (int i = 0, imax = friendNameList.Count; i < imax; ++i)
        {
            if (GameManager.gameManager.FriendManager.FriendDict.ContainsKey(friendNameList[i]))
            {
                FriendUnit tempUint = GameManager.gameManager.FriendManager.FriendDict[friendNameList[i]];
                if (tempUint == null)
                {
                    continue;
                }
                if (!tempUint.IsOnline)
                {
                    continue;
                }
                InitNameView(friendNameList[i].ToString(), tempUint.Name);

                m_guidList.Add(tempUint.Guid);
            }
        }

        mGuildAllMems.Clear();
        // The guild list stays empty until GuildManager holds member data; until then only friends
        // are shown.
        if (GameManager.gameManager.GuildManager.m_GuildContainerForMem != null)
        {
            mGuildAllMems.AddRange(GameManager.gameManager.GuildManager.m_GuildContainerForMem.GuildMembers);
            for (int i = 0; i < mGuildAllMems.Count; i++)
            {
                // Skips offline members, the main player and anyone already listed as a friend.
                // The row is named by position i, not by Guid.
                if (mGuildAllMems[i].IsOnline && mGuildAllMems[i].CharGuid != Singleton<ObjManager>.Instance.MainPlayer.GUID
                    && !m_guidList.Contains(mGuildAllMems[i].CharGuid))
                {
                    InitGuildNameView(mGuildAllMems[i], i);
                    m_guidList.Add(mGuildAllMems[i].CharGuid);
                }
            }
        }
        m_Grid.Reposition();
    }

    /// <summary>
    /// 初始化Scrollview滚动名单
    /// </summary>
    /// <param name="objname">对象名称</param>       
    /// <param name="playerName"></param>
    private void InitNameView(string objname, string playerName)
    {
        GameObject tempItem = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Target);
        tempItem.name = objname;
        tempItem.SetActive(true);

        UILabel tempScrollBtn = tempItem.GetComponent<UILabel>();
        tempScrollBtn.text = playerName;
        // Assigning with = replaces any earlier handler, since a pooled row may have been a guild
        // row before.
        UIEventListener.Get(tempItem).onClick = OnClickFriendTag;
    }

    private void InitGuildNameView(SMDGuildMember item, int index)
    {
        GameObject tempItem = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Target);
        tempItem.name = index.ToString();
        tempItem.SetActive(true);

        UILabel tempScrollBtn = tempItem.GetComponent<UILabel>();
        tempScrollBtn.text = item.CharName;
        // Replaces the handler for the same reason, because a pooled row may have been a friend
        // row.
        UIEventListener.Get(tempItem).onClick = OnClickGuildMemberTag;
    }

    /// <summary>
    /// 初始化发贺卡面板
    /// </summary>
    private void InitSendCardPanel()
    {
        m_selectType = SelectType.Invaild;
        m_friendIndex = -1;
        m_guildMemberIndex = -1;
        m_ReceiverId = -1;
        m_ReceiverName.text = StrDictionary.GetClientDictionaryString(30007005); //收件人
        m_NameScroll.SetActive(false);
        // The random index is added to the base dictionary key to choose the default greeting
        // text.
        int index = RandomHelper.Instance.Range(0, 3);
        m_ContentLabel.text = StrDictionary.GetClientDictionaryString(30007001 + index);
        if (m_ContentInput != null)
        {
            // The input starts with the label's processed text, so the user edits the text as the
            // label showed it.
            m_ContentInput.value = m_ContentLabel.processedText;
        }

        InitRewardShow();
        UpdateCardCount();

        //获取公会信息
        GameManager.gameManager.GuildManager.OpenMark = true;
        // Guild members are requested on every enable; RefreshNameview uses whatever GuildManager
        // holds when the list is opened.
        CG_GetAllGuildMembersData msg = new CG_GetAllGuildMembersData();
        msg.GuildId = GameManager.gameManager.PlayerDataPool.GuildId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 更新贺卡面板
    /// </summary>
    private void UpdateGreetingCardPanel()
    {
        // Same recipient reset as InitSendCardPanel, but the typed content, reward list and guild
        // data are left as they are.
        m_selectType = SelectType.Invaild;
        m_friendIndex = -1;
        m_guildMemberIndex = -1;
        m_ReceiverId = -1;
        m_ReceiverName.text = StrDictionary.GetClientDictionaryString(30007005); //收件人
        m_NameScroll.SetActive(false);
        UpdateCardCount();

        UpdateSendCardCount();
    }

    /// <summary>
    /// 更新卡片数量
    /// </summary>
    private void UpdateCardCount()
    {
        // The count is white when it is zero and green otherwise. The red point and the
        // send-button effect show only when it is above zero.
        string str = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MissionData_PhotoCardNumber) == 0 ? "[FFFFFF]" : "[34BA45]";
        UIManager.SetLabel(m_CardCountLabel, ChatTool.SetTextColor(str, (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MissionData_PhotoCardNumber).ToString())) );
        m_btnRedPoint.SetActive(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MissionData_PhotoCardNumber)>0);
        m_sendBtnEffect.SetActive(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MissionData_PhotoCardNumber) > 0);
    }

    /// <summary>
    /// 更新领奖数量
    /// </summary>
    private void UpdateSendCardCount()
    {
        int count = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MissionData_GreetingCardRewardCount);
        // Each label is capped at its threshold. For example, a count of 4 gives "3 of 3" and "4
        // of 5", with effect 2 on only if flag 2 is unset and effect 3 off.
        m_GetRewardLabel2.text = StrDictionary.GetClientDictionaryString(30007046, count > 3 ? 3 : count, 3);
        m_GetRewardLabel3.text = StrDictionary.GetClientDictionaryString(30007046, count > 5 ? 5 : count, 5);

        // The effects show when the threshold is reached and the claim flag is still unset; the
        // HasGot marks follow the flags alone.
        m_getRewardEffect2.SetActive(count >= 3 && !GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.MissionFlag_GreetingCard2));
        m_getRewardEffect3.SetActive(count >= 5 && !GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.MissionFlag_GreetingCard3));

        m_HasGot2.SetActive(GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.MissionFlag_GreetingCard2));
        m_HasGot3.SetActive(GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.MissionFlag_GreetingCard3));
    }
    #region 赠送礼物进度奖励
    /// <summary>
    /// 初始化奖励显示
    /// </summary>
    private void InitRewardShow()
    {
        NGUITools.HideChildren(m_RewardGrid, itemRoot02, 0);

        Tab_GreetingCardReward tab = DataInstance<Tab_GreetingCardReward>.Instance.GetDataById(1);
        // Row 1 holds the reward list. If it is missing, the method returns before the grid is
        // repositioned.
        if (tab == null) return;

        for (int i = 0; i < tab.ItemList.Count; i++)
        {
            int startCount = 0;
            Tab_EquipAttr itemData = DataInstance<Tab_EquipAttr>.Instance.GetDataById(tab.ItemList[i]);
            if (itemData != null)
            {
                // Star count comes only from the equipment table and is 0 for other items.
                // ItemCountList is read at the same index as ItemList.
                startCount = itemData.StarCount;
            }
            CItem tempItem = new CItem();
            tempItem.ItemId = tab.ItemList[i];
            tempItem.StartCount = startCount;
            tempItem.ItemCount = tab.ItemCountList[i];
            Tab_CommonItem itemData2 = DataInstance<Tab_CommonItem>.Instance.GetDataById(tab.ItemList[i]);
            // Items without a Tab_CommonItem row are skipped, and no grid entry is fetched for
            // them.
            if (itemData2 == null) continue;
            GameObject tempRewardItem = NGUITools.GetChild(m_RewardGrid.gameObject, itemRoot02, m_RewardPref);
            UIItemCtrl tempItemCtrl = this.CheckAndAddComp<UIItemCtrl>(tempRewardItem, true);
            tempItemCtrl.ChangeItem(tempItem, Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.UNSENTRE_NAME_WORD));
            tempItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        //特殊奖励
        Tab_ClientConfig specialItemAfterChristmasDay = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)EClientConfig.SpecialItemAfterChristmasDay);
        Tab_ClientConfig specialItemMonth = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)EClientConfig.SpecialItemMonth);
        Tab_ClientConfig specialItemDay = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)EClientConfig.SpecialItemDay);
        DateTime now = ServerTimeHelper.GetCurDateTime();
        // The special reward is added only when the server date matches the year, month and day
        // stored in the three client config rows.
        if (now.Year == specialItemAfterChristmasDay.Param && now.Month == specialItemMonth.Param && now.Day == specialItemDay.Param)
        {
            int startCount2 = 0;
            Tab_EquipAttr itemDataSpecial = DataInstance<Tab_EquipAttr>.Instance.GetDataById(tab.SpecialItem);
            if (itemDataSpecial != null)
            {
                startCount2 = itemDataSpecial.StarCount;
            }
            CItem tabSpecial = new CItem();
            tabSpecial.ItemId = tab.SpecialItem;
            tabSpecial.StartCount = startCount2;
            tabSpecial.ItemCount = tab.SpecialCount;
            Tab_CommonItem itemData3 = DataInstance<Tab_CommonItem>.Instance.GetDataById(tab.SpecialItem);
            if (itemData3 != null)
            {
                GameObject tempRewardItemSp = NGUITools.GetChild(m_RewardGrid.gameObject, itemRoot02, m_RewardPref);
                UIItemCtrl tempItemCtrlSp = this.CheckAndAddComp<UIItemCtrl>(tempRewardItemSp, true);
                tempItemCtrlSp.ChangeItem(tabSpecial, Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.UNSENTRE_NAME_WORD));
                tempItemCtrlSp.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
        m_RewardGrid.Reposition();
        // Repositioning and resetting the scroll view show the list from its start.
        m_RewardScrollView.ResetPosition();
    }
    #endregion

    #region 界面事件
    /// <summary>
    /// 点击好友姓名记录
    /// </summary>
    public void OnClickFriendTag(GameObject go)
    {
        // The row name holds the friend key written by InitNameView.
        FriendUnit tempFriend = GameManager.gameManager.FriendManager.FriendDict[long.Parse(go.name)];
        if (tempFriend == null)
        {
            return;
        }
        // Kept so OnClickSendBtn can fetch the friend again and recheck whether they are online.
        m_friendIndex = long.Parse(go.name);
        m_ReceiverId = tempFriend.Guid;
        m_ReceiverName.text = tempFriend.Name;
        m_selectType = SelectType.Friend;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        m_NameScroll.SetActive(false);
    }

    /// <summary>
    /// 点击公会成员姓名记录
    /// </summary>
    public void OnClickGuildMemberTag(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        // The row name is the position from the latest refresh. The bounds check ignores the click
        // if the list has become shorter.
        m_guildMemberIndex = int.Parse(go.name);
        if (mGuildAllMems.Count > m_guildMemberIndex)
        {
            m_ReceiverId = mGuildAllMems[m_guildMemberIndex].CharGuid;
            m_ReceiverName.text = mGuildAllMems[m_guildMemberIndex].CharName;
            m_selectType = SelectType.GuildMemeber;
            m_NameScroll.SetActive(false);
        }
    }

    /// <summary>
    /// 点击发送名称摁扭事件
    /// </summary>
    public void OnClickNameBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        // The list is rebuilt on every click before toggling, so a click that closes it still
        // rebuilds it.
        RefreshNameview();
        m_NameScroll.SetActive(!m_NameScroll.activeSelf);
    }

    /// <summary>
    /// 点击发送
    /// </summary>
    public void OnClickSendBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        // Checks run in this order: activity end, receiver chosen, receiver online, cards left.
        // The first check that fails shows its tip and stops the send.
        if (IsActivityEnd())
        {
            MessageTipManager.ShowTips(30007004);
            return;
        }
        if (m_ReceiverId < 0)
        {
            MessageTipManager.ShowTips(30007005);
            return;
        }

        int count = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MissionData_PhotoCardNumber);
        if (m_selectType == SelectType.Friend)
        {
            // Friends are looked up live. Guild members below are judged by the IsOnline in the
            // copy made at refresh.
            FriendUnit tempFriend = GameManager.gameManager.FriendManager.FriendDict[m_friendIndex];
            if (tempFriend == null)
            {
                MessageTipManager.ShowTips(30007007);
                return;
            }
            if (!tempFriend.IsOnline)
            {
                MessageTipManager.ShowTips(30007008);
                return;
            }
        }
        else
        {
            if (mGuildAllMems.Count > m_guildMemberIndex)
            {
                if (!mGuildAllMems[m_guildMemberIndex].IsOnline)
                {
                    MessageTipManager.ShowTips(30007009);
                    return;
                }
            }
            else
            {
                MessageTipManager.ShowTips(30007010);
                return;
            }
        }
        if (count<=0)
        {
            MessageTipManager.ShowTips(30007012);
            return;
        }
        CG_SendGreetingCard msg = new CG_SendGreetingCard();
        msg.ReceiverGuid = m_ReceiverId;
        // The typed text is passed through the greeting-channel shield filter before it is sent.
        msg.Content = ChatTool.CheckShieldString(m_ContentInput.value, null, EChannalType.EChannalType_Greeting, false);
        NetworkSystem.Instance.SendMessage(msg);
        // Only the id is cleared; the receiver name label keeps showing the name until
        // UpdateGreetingCardPanel resets it.
        m_ReceiverId = -1;
    }

    /// <summary>
    /// 关闭名字List
    /// </summary>
    private void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        m_NameScroll.SetActive(false);
    }

    /// <summary>
    /// 领取奖励1点击
    /// </summary>
    private void OnClickGetReward1()
    {
        int count = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MissionData_GreetingCardRewardCount);
        // The claimed flag is checked before the count, so the already-claimed tip wins over the
        // insufficient-count tip.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.MissionFlag_GreetingCard1))
        {
            MessageTipManager.ShowTips(30007045);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
            return;
        }
        if (count < 1)
        {
            MessageTipManager.ShowTips(30007044);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
            return;
        }

        // A claim plays a different sound from a refused click.
        SendMsg(1);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22000, 1);
    }


    /// <summary>
    /// 领取奖励2点击
    /// </summary>
    private void OnClickGetReward2()
    {
        int count = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MissionData_GreetingCardRewardCount);
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.MissionFlag_GreetingCard2))
        {
            MessageTipManager.ShowTips(30007045);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
            return;
        }

        // Tier 2 needs at least 3 cards sent.
        if (count < 3)
        {
            MessageTipManager.ShowTips(30007044);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
            return;
        }

        SendMsg(2);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22000, 1);
    }

    /// <summary>
    /// 领取奖励3点击
    /// </summary>
    private void OnClickGetReward3()
    {
        int count = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MissionData_GreetingCardRewardCount);
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.MissionFlag_GreetingCard3))
        {
            MessageTipManager.ShowTips(30007045);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
            return;
        }

        // Tier 3 needs at least 5 cards sent.
        if (count < 5)
        {
            MessageTipManager.ShowTips(30007044);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
            return;
        }

        SendMsg(3);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22000, 1);
    }

    /// <summary>
    /// 向服务器发送数据
    /// </summary>
    /// <param name="type"></param>
    private void SendMsg(int type)
    {
        CG_GetGreetingCardReward msg = new CG_GetGreetingCardReward();
        // Types 1, 2 and 3 match the thresholds 1, 3 and 5. The panel is updated afterwards by
        // UpdateSendCardCount, registered for Event_UpdateGreetingCardGetReward.
        msg.type = type;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 点击提示
    /// </summary>
    private void OnClickTips()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1);
        string title = StrDictionary.GetClientDictionaryString(30007018);
        // Literal backslash-n pairs in the dictionary text become real line breaks before the
        // left-aligned tip box opens.
        string des = StrDictionary.GetClientDictionaryString(30007019).Replace("\\n", "\n");
        HelpTipsUI.OpenWaitBox(des, title, NGUIText.Alignment.Left);
    }
    #endregion
}
