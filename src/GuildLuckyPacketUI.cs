/*
 * Drives a lucky-packet panel with two tabs, one listing the guild packets and one the global
 * packets held in PlayerDataPool, plus popups for sending a player-funded packet, sharing a
 * packet, viewing who claimed a packet and opening one. Awake binds widgets and handlers from
 * AttributeList by fixed index, picks the starting tab from the two alert checks and gates the
 * send button by VIP level. Event handlers registered in OnEnable fill the popups when send, open,
 * check or share events arrive. SetPanel records the tab in m_curType, and RefreshGuildLuckyPacket
 * rebuilds the packet grid and the notice grid from the matching list, sorting the global list by
 * priority first. The send dialog holds m_VipMoney and m_VipCount, which the +/- buttons and a
 * digit calculator keep in range and the final send checks again before the network message is
 * built.
 */
using UnityEngine;
using System.Linq;
using System.Text;
using Shark;
using System.Collections.Generic;

/// <summary>
/// Awake overwrites most of the public widget references from AttributeList, so values assigned in
/// the inspector are replaced at startup.
/// </summary>
public class GuildLuckyPacketUI : ComponentBase
{
    //控件
    public GameObject m_Notice;
    public GameObject m_LuckyPacket;
    public GameObject m_LuckyPacketScrollView;
    public GameObject m_Help;
    public UILabel m_HelpLabel;//规则详情
    public GameObject m_SendBtn;
    public GameObject m_NoneBtn;
    public GameObject m_SendLuckyPacket1;
    public UILabel m_VipMoneyLabel;
    public UILabel m_VipLimitLabel;
    public UILabel m_VipCountLabel;
    public UILabel m_VipContentLabel;
    public UIInput m_VipContentInput;
    public UILabel m_VipShowLabel;
    //VIP控件数据
    private int m_VipMoney;
    /// <summary>
    /// Default greeting loaded in Awake and shown each time the send dialog opens; the send itself
    /// uses the input text, or looks the same dictionary entry up again when the input is empty.
    /// </summary>
    private string m_VipContent;
    /// <summary>
    /// Number of shares the player-funded packet is split into; the buttons keep it at 1 or more
    /// and not above m_VipMoney or the guild member count.
    /// </summary>
    private int m_VipCount;
    public GameObject m_SendLuckyPacket2;
    public UILabel m_SystemMoneyLabel;
    public UILabel m_SystemCountLabel;
    public UILabel m_SystemShowLabel;
    public GameObject m_AddBtn2;
    public GameObject m_SubBtn2;

    //System控件数据
    private int m_SystemCount;
    /// <summary>
    /// Guid of the packet in the share dialog, captured in OnShare and sent back by
    /// OnClickSendLuckyPacketBtn2.
    /// </summary>
    private long m_SystemGuid;

    /// <summary>
    /// Shown only on the guild tab; RefreshGuildLuckyPacket and OnClickMaskCheck toggle it from
    /// m_curType.
    /// </summary>
    private GameObject m_VipOP;

    public UIGrid m_GuildLuckyPacketGrid;//显示列表
    public GameObject m_PrefGuildLuckyPacketUnit;//个人挂件
    public UIGrid m_GuildLuckyPacketNoticeGrid;//显示领取通知
    public GameObject m_PrefGuildLuckyPacketNoticeUnit;//个人通知挂件

    //查看红包信息
    public GameObject m_CheckLuckyPacket;
    public UISprite m_CheckHeadIcon;
    public UILabel m_CheckNameLabel;
    //分享红包自己领取到的数额
    public UILabel m_CheckShowLabel;
    public UISprite m_CheckShowSprite;
    public UILabel m_CheckDetailLabel;
    public UIGrid m_GuildLuckyPacketDetailGrid;
    public GameObject m_PrefGuildLuckyPacketDetailUnit;

    //缓存
    private GameObject itemRoot01;
    private GameObject itemRoot02;
    private GameObject itemRoot03;

    //拆开红包信息
    public GameObject m_OpenLuckyPacket;
    public UILabel m_OpenNameLabel;
    public UISprite m_OpenHeadIcon;
    public UILabel m_OpenDescLabel;
    public UILabel m_OpenContentLabel;
    public GameObject m_OpenEffectPos;
    /// <summary>
    /// Created under m_OpenEffectPos in OnEnable and removed by this same name in OnDisable.
    /// </summary>
    private string m_OpenEffectName = "WSUIeffect/WS_UI_kaihongbao_01_shili";
    public GameObject m_SendBtn1;
    public GameObject m_SendBtn2;
    /// <summary>
    /// Shared by both send buttons, so the single RemoveByGroupName call in OnDisable targets the
    /// effect created on each.
    /// </summary>
    private string m_SendEffectName = "WSUIeffect/WS_UI_kaihongbao_03_shili";
    /// <summary>
    /// Guid of the packet shown in the open popup, set by OpenLuckyPacket.
    /// </summary>
    private long m_OpenGuid;

    /// <summary>
    /// Values are cast to int when sent in CG_SendSystemGuildLuckyPacket and when passed to each
    /// GuildLuckyPacketUnit, so 0 and 1 are part of what those receive.
    /// </summary>
    enum LuckyPacketType { GuildPacket = 0, GlobalPacket = 1 };
    /// <summary>
    /// Current tab; SetPanel writes it, and list refreshes and the share send read it.
    /// </summary>
    LuckyPacketType m_curType = LuckyPacketType.GuildPacket;
    //军团红包总额上限
    int m_LuckyPacketLimit = 1000;
    //系统红包最小数量
    int m_SystemMinCount = 10;
    //系统红包最大数量
    int m_SystemMaxCount = 50;

    //计算器
    public GameObject m_Calculator;
    /// <summary>
    /// 1 while the calculator edits the money amount, 2 while it edits the share count; set by the
    /// two calculator open buttons and read by the digit and clear buttons.
    /// </summary>
    private int m_CurCalculatorType;
    /// <summary>
    /// Digits typed so far for the money field; null before the first digit, so null + "3" gives
    /// "3", and set back to null when the calculator closes.
    /// </summary>
    private string mVipMoneyInput;
    /// <summary>
    /// Same as mVipMoneyInput but for the share count field.
    /// </summary>
    private string mVipCountInput;
    UICommonTitle m_title;

    /// <summary>
    /// Each tab has an ActivityBtn child that SetTabActive switches to mark the selected tab.
    /// </summary>
    GameObject m_GlobalTabBtn, m_GuildTabBtn;

    /// <summary>
    /// The indexes into m_lstGameObj and m_lstUIButton are tied to the prefab's AttributeList
    /// order; inserting an entry on either side shifts every binding after it.
    /// </summary>
    public override void Awake()
    {
        AttributeList attributeList = transform.GetComponent<AttributeList>();
        m_Notice = attributeList.m_lstGameObj[0];
        m_LuckyPacket = attributeList.m_lstGameObj[1];
        m_LuckyPacketScrollView = attributeList.m_lstGameObj[2];
        m_SendBtn = attributeList.m_lstGameObj[3];
        m_NoneBtn = attributeList.m_lstGameObj[4];
        m_SendLuckyPacket1 = attributeList.m_lstGameObj[5];
        m_VipMoneyLabel = attributeList.m_lstGameObj[6].GetComponent<UILabel>();
        m_VipLimitLabel = attributeList.m_lstGameObj[7].GetComponent<UILabel>();
        m_VipCountLabel = attributeList.m_lstGameObj[8].GetComponent<UILabel>();
        m_VipContentLabel = attributeList.m_lstGameObj[9].GetComponent<UILabel>();
        m_VipContentInput = attributeList.m_lstGameObj[10].GetComponent<UIInput>();
        m_VipShowLabel = attributeList.m_lstGameObj[11].GetComponent<UILabel>();
        m_SendLuckyPacket2 = attributeList.m_lstGameObj[12];
        m_SystemMoneyLabel = attributeList.m_lstGameObj[13].GetComponent<UILabel>();
        m_SystemCountLabel = attributeList.m_lstGameObj[14].GetComponent<UILabel>();
        m_SystemShowLabel = attributeList.m_lstGameObj[15].GetComponent<UILabel>();
        m_AddBtn2 = attributeList.m_lstGameObj[16];
        m_SubBtn2 = attributeList.m_lstGameObj[17];
        m_GuildLuckyPacketGrid = attributeList.m_lstGameObj[18].GetComponent<UIGrid>();
        m_PrefGuildLuckyPacketUnit = attributeList.m_lstGameObj[19];
        m_GuildLuckyPacketNoticeGrid = attributeList.m_lstGameObj[20].GetComponent<UIGrid>();
        m_PrefGuildLuckyPacketNoticeUnit = attributeList.m_lstGameObj[21];
        m_CheckLuckyPacket = attributeList.m_lstGameObj[22];
        m_CheckHeadIcon = attributeList.m_lstGameObj[23].GetComponent<UISprite>();
        m_CheckNameLabel = attributeList.m_lstGameObj[24].GetComponent<UILabel>();
        m_CheckShowLabel = attributeList.m_lstGameObj[25].GetComponent<UILabel>();
        m_CheckShowSprite = attributeList.m_lstGameObj[26].GetComponent<UISprite>();
        m_CheckDetailLabel = attributeList.m_lstGameObj[27].GetComponent<UILabel>();
        m_GuildLuckyPacketDetailGrid = attributeList.m_lstGameObj[28].GetComponent<UIGrid>();
        m_PrefGuildLuckyPacketDetailUnit = attributeList.m_lstGameObj[29];
        m_OpenLuckyPacket = attributeList.m_lstGameObj[30];
        m_OpenNameLabel = attributeList.m_lstGameObj[31].GetComponent<UILabel>();
        m_OpenHeadIcon = attributeList.m_lstGameObj[32].GetComponent<UISprite>();
        m_OpenDescLabel = attributeList.m_lstGameObj[33].GetComponent<UILabel>();
        m_OpenContentLabel = attributeList.m_lstGameObj[34].GetComponent<UILabel>();
        m_OpenEffectPos = attributeList.m_lstGameObj[35];
        m_Calculator = attributeList.m_lstGameObj[36];

        // Index 37 is skipped here because it is the title bar set up below.
        m_SendBtn1 = attributeList.m_lstGameObj[38];
        m_SendBtn2 = attributeList.m_lstGameObj[39];
        m_GlobalTabBtn = attributeList.m_lstGameObj[40];
        m_GuildTabBtn = attributeList.m_lstGameObj[41];
        m_VipOP = attributeList.m_lstGameObj[42];

        m_title = CheckAndAddComp<UICommonTitle>(attributeList.m_lstGameObj[37]);
        m_title.Init(308, true, false, MONEYTYPE.MoneyType_RMB, MONEYTYPE.MoneyType_Copper, MONEYTYPE.MoneyType_YuanBao);

        attributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickHelpBtn));
        attributeList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickSendBtn));
        attributeList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickNoneBtn));
        attributeList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickMaskBtn1));

        attributeList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClickSendLuckyPacketBtn1));
        attributeList.m_lstUIButton[5].onClick.Add(new EventDelegate(OnClickAddMoneyBtn1));
        attributeList.m_lstUIButton[6].onClick.Add(new EventDelegate(OnClickSubMoneyBtn1));
        attributeList.m_lstUIButton[7].onClick.Add(new EventDelegate(OnClickAddCountBtn1));
        attributeList.m_lstUIButton[8].onClick.Add(new EventDelegate(OnClickSubCountBtn1));
        // This second mask button also routes to OnClickMaskBtn1, which hides both send dialogs.
        attributeList.m_lstUIButton[9].onClick.Add(new EventDelegate(OnClickMaskBtn1));
        attributeList.m_lstUIButton[10].onClick.Add(new EventDelegate(OnClickSendLuckyPacketBtn2));
        attributeList.m_lstUIButton[11].onClick.Add(new EventDelegate(OnClickAddCountBtn2));
        attributeList.m_lstUIButton[12].onClick.Add(new EventDelegate(OnClickSubCountBtn2));
        attributeList.m_lstUIButton[13].onClick.Add(new EventDelegate(OnClickMaskCheck));
        attributeList.m_lstUIButton[14].onClick.Add(new EventDelegate(OnClickMaskOpen));
        attributeList.m_lstUIButton[15].onClick.Add(new EventDelegate(OnClickOpenBtn));
        attributeList.m_lstUIButton[16].onClick.Add(new EventDelegate(OnClickCalcBtnType1));
        attributeList.m_lstUIButton[17].onClick.Add(new EventDelegate(OnClickCalcBtnType2));
        attributeList.m_lstUIButton[18].onClick.Add(new EventDelegate(OnClickCalcOkBtn));
        attributeList.m_lstUIButton[19].onClick.Add(new EventDelegate(OnClickCalcMaskBtn));
        attributeList.m_lstUIButton[20].onClick.Add(new EventDelegate(OnClickCalcClearBtn));
        // Buttons 21 to 30 pass their own GameObject so OnClickCalcNumBtn can read the digit from
        // that button's Label child.
        attributeList.m_lstUIButton[21].onClick.Add(new EventDelegate(OnClickCalcNumBtn, attributeList.m_lstUIButton[21].gameObject));
        attributeList.m_lstUIButton[22].onClick.Add(new EventDelegate(OnClickCalcNumBtn, attributeList.m_lstUIButton[22].gameObject));
        attributeList.m_lstUIButton[23].onClick.Add(new EventDelegate(OnClickCalcNumBtn, attributeList.m_lstUIButton[23].gameObject));
        attributeList.m_lstUIButton[24].onClick.Add(new EventDelegate(OnClickCalcNumBtn, attributeList.m_lstUIButton[24].gameObject));
        attributeList.m_lstUIButton[25].onClick.Add(new EventDelegate(OnClickCalcNumBtn, attributeList.m_lstUIButton[25].gameObject));
        attributeList.m_lstUIButton[26].onClick.Add(new EventDelegate(OnClickCalcNumBtn, attributeList.m_lstUIButton[26].gameObject));
        attributeList.m_lstUIButton[27].onClick.Add(new EventDelegate(OnClickCalcNumBtn, attributeList.m_lstUIButton[27].gameObject));
        attributeList.m_lstUIButton[28].onClick.Add(new EventDelegate(OnClickCalcNumBtn, attributeList.m_lstUIButton[28].gameObject));
        attributeList.m_lstUIButton[29].onClick.Add(new EventDelegate(OnClickCalcNumBtn, attributeList.m_lstUIButton[29].gameObject));
        attributeList.m_lstUIButton[30].onClick.Add(new EventDelegate(OnClickCalcNumBtn, attributeList.m_lstUIButton[30].gameObject));

        // UIEventListener passes the clicked GameObject, which is why the tab handlers take one;
        // assigning onClick replaces any earlier listener on these buttons.
        UIEventListener.Get(attributeList.m_lstUIButton[31].gameObject).onClick = OnGlobalTabClick;
        UIEventListener.Get(attributeList.m_lstUIButton[32].gameObject).onClick = OnGuildTabClick;

        #region 缓存
        // Creates the three pool containers as children of this panel's GameObject when they are
        // not yet set.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        if (itemRoot02 == null)
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        if (itemRoot03 == null)
            itemRoot03 = UIManager.CreateEmptyNode(gameObject);
        #endregion

        #region 基本数据赋值
        m_VipContent = StrDictionary.GetClientDictionaryString(1663098);
        #endregion

        // Starting tab: guild if a guild packet needs attention, else global if a global one does,
        // else whichever IsFromGlobalLuckPacket names. SetPanel also fills the lists, so the grids
        // are populated by the end of Awake.
        if (CheckGuildLuckyPacketAlert())
        {
            SetPanel(LuckyPacketType.GuildPacket);
        }
        else if (CheckGlobalLuckyPacketAlert())
        {
            SetPanel(LuckyPacketType.GlobalPacket);
        }
        else
        {
            if (GameManager.gameManager.PlayerDataPool.IsFromGlobalLuckPacket)
                SetPanel(LuckyPacketType.GlobalPacket);
            else
                SetPanel(LuckyPacketType.GuildPacket);
        }

        //VIP权限检测
        if (GameManager.gameManager.PlayerDataPool.VipLvl < 6)
        {
            // Below VIP level 6 the send button is swapped for m_NoneBtn, whose handler only shows
            // a tip.
            m_SendBtn.SetActive(false);
            m_NoneBtn.SetActive(true);
        }
        else
        {
            m_SendBtn.SetActive(true);
            m_NoneBtn.SetActive(false);
        }

        // Registers the event handlers and creates the button effects as part of Awake.
        OnEnable();
    }

    /// <summary>
    /// Each RegisterEvent here has a matching UnRegisterEvent in OnDisable with the same type
    /// argument and handler; keep the two lists in step when adding events. The open event carries
    /// a packet guid, while check and share carry the whole packet.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SendGuildLuckyPacket, OnSendSuccess);
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_OpenGuildLuckyPacket, OpenLuckyPacket);
        CEventManager.Instance.RegisterEvent<SMDGuildLuckyPacket>(EEventType.Event_CheckGuildLuckyPacket, CheckLuckyPacket);
        CEventManager.Instance.RegisterEvent<SMDGuildLuckyPacket>(EEventType.Event_ShareGuildLuckyPacket, OnShare);

        EffectManager.Instance.CreateEffect(m_OpenEffectName, m_OpenEffectPos);
        EffectManager.Instance.CreateEffect(m_SendEffectName, m_SendBtn1);
        EffectManager.Instance.CreateEffect(m_SendEffectName, m_SendBtn2);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SendGuildLuckyPacket, OnSendSuccess);
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_OpenGuildLuckyPacket, OpenLuckyPacket);
        CEventManager.Instance.UnRegisterEvent<SMDGuildLuckyPacket>(EEventType.Event_CheckGuildLuckyPacket, CheckLuckyPacket);
        CEventManager.Instance.UnRegisterEvent<SMDGuildLuckyPacket>(EEventType.Event_ShareGuildLuckyPacket, OnShare);

        EffectManager.Instance.RemoveByGroupName(m_OpenEffectName);
        EffectManager.Instance.RemoveByGroupName(m_SendEffectName);
    }

    /// <summary>
    /// Destroy runs the same teardown as disable, so handlers and effects are released with the
    /// panel.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    //军团
    public void OnGuildTabClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundCueID.SCI_BTN_COMMON);

        SetPanel(LuckyPacketType.GuildPacket);
    }
    //通告
    public void OnGlobalTabClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundCueID.SCI_BTN_COMMON);

        SetPanel(LuckyPacketType.GlobalPacket);
    }
    /// <summary>
    /// Clears both tab highlights before lighting the chosen one, records the tab, then rebuilds
    /// the lists for it; a value outside the enum leaves m_curType as it was but still refreshes.
    /// </summary>
    void SetPanel(LuckyPacketType type)
    {
        SetTabActive(m_GuildTabBtn.transform, false);
        SetTabActive(m_GlobalTabBtn.transform, false);
        switch (type)
        {
            case LuckyPacketType.GuildPacket:
                m_curType = LuckyPacketType.GuildPacket;
                SetTabActive(m_GuildTabBtn.transform, true);
                break;
            case LuckyPacketType.GlobalPacket:
                m_curType = LuckyPacketType.GlobalPacket;
                SetTabActive(m_GlobalTabBtn.transform, true);
                break;
        }
        RefreshGuildLuckyPacket();
    }
    void SetTabActive(Transform t, bool bActive)
    {
        // Tabs without an ActivityBtn child are left unchanged.
        Transform tf = t.Find("ActivityBtn");
        if (tf == null)
            return;

        tf.gameObject.SetActive(bActive);
    }
    #region 点击事件
    #region 界面点击
    public void OnClickCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundCueID.SCI_BTN_COMMON);
        UIManager.CloseUI((int)WindowID.WINDOW_ID_GUILDLUCKYPACKET);
    }
    /// <summary>
    /// Builds the help text from the base rules plus, when the Tab_GuildRedPacket entry with id 201
    /// exists, a progress line from the current contribution mission value.
    /// </summary>
    public void OnClickHelpBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundCueID.SCI_BTN_COMMON);
        // Stays empty when the table entry is missing or when the contribution is at or past every
        // threshold, so only the base rules are shown then.
        string dragonPointString = "";
        Tab_GuildRedPacket redpacketData = Tab_GuildRedPacket.Instance.GetDataById(201);
        if (redpacketData != null)
        {
            //当前现世贡献
            int curContribution = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MissionDataId_CurrentImxotentContribution);
            // Zero contribution gets a fixed message instead of a remaining-amount line.
            if (curContribution == 0)
            {
                dragonPointString = StrDictionary.GetClientDictionaryString(130006) + "\n" + StrDictionary.GetClientDictionaryString(1663099);
            }
            else
            {
                // Walks AccomplishList in order and takes the first threshold above the current
                // value, so the list is treated as ascending; e.g. thresholds 100 and 300 with
                // contribution 150 report 150 remaining.
                for (int i = 0; i < redpacketData.AccomplishList.Count; i++)
                {
                    //途中阶段
                    if (curContribution < redpacketData.AccomplishList[i])
                    {
                        // [00C200] and [-] are NGUI color markup wrapped around the remaining
                        // amount.
                        dragonPointString = StrDictionary.GetClientDictionaryString(130006)
                            + "\n[00C200]" + (redpacketData.AccomplishList[i] - curContribution).ToString() + "[-]" + StrDictionary.GetClientDictionaryString(1663100);
                        break;
                    }
                }
            }
        }
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(130005) + "\n" + dragonPointString, StrDictionary.GetClientDictionaryString(1663101));
    }
    public void OnClickHelpCloseBtn()
    {
    }
    /// <summary>
    /// Players whose GuildId is not positive get a tip and no dialog.
    /// </summary>
    public void OnClickSendBtn()
    {
        long guildID = GameManager.gameManager.PlayerDataPool.GuildId;
        if (!(guildID > 0))
        {
            MessageTipManager.ShowTips(2201);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundCueID.SCI_BTN_COMMON);
        // The dialog is shown before the VIP table lookup, so if that entry is missing it stays
        // open with the values from the previous opening.
        m_SendLuckyPacket1.SetActive(true);
        Tab_VIPLimit _vipData = Tab_VIPLimit.Instance.GetDataById(9);
        if (null == _vipData)
        {
            LogModule.DebugLog("表Tab_VIPLimit中的ID為9的字段缺失");
            return;
        }
        //红包上限
        m_LuckyPacketLimit = _vipData.VIPList[GameManager.gameManager.PlayerDataPool.VipLvl];
        // Each opening resets the dialog to 2 money and 1 share; 2 is the floor the minus button
        // and the calculator also enforce.
        m_VipMoney = 2;
        m_VipMoneyLabel.text = m_VipMoney.ToString();
        // Shows the total already given (TotalMoney mission data) over the cap, e.g. 120/1000.
        m_VipLimitLabel.text = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MissionDataId_TotalMoney) + "/" + m_LuckyPacketLimit;
        m_VipCount = 1;
        m_VipCountLabel.text = m_VipCount.ToString();
        m_VipContentLabel.text = m_VipContent;
        m_VipShowLabel.text = m_VipMoney.ToString();
    }
    public void OnClickNoneBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundCueID.SCI_BTN_COMMON_NUMBER);
        MessageTipManager.ShowTips(1663102);
    }
    /// <summary>
    /// Hides both send dialogs, whichever one is open.
    /// </summary>
    public void OnClickMaskBtn1()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundCueID.SCI_BTN_COMMON);
        m_SendLuckyPacket1.SetActive(false);
        m_SendLuckyPacket2.SetActive(false);
    }
    /// <summary>
    /// Checks run in order and the first failure shows its tip and stops: calculator still open,
    /// more shares than money, more shares than guild members, amount plus total given over the
    /// cap, message longer than 8 characters. Example: money 10 with count 12 fails the second
    /// check.
    /// </summary>
    public void OnClickSendLuckyPacketBtn1()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundCueID.SCI_BTN_COMMON);
        if (m_Calculator.activeSelf)
            return;
        if (m_VipCount > m_VipMoney)
        {
            MessageTipManager.ShowTips(1663103);
            return;
        }
        // The member list comes from a pool and is returned right after its count is read, so it
        // must not be used after Recycle.
        List<SMDGuildMember> guildMemberList = GameManager.gameManager.GuildManager.GetGuildMemList();
        int guildMemberCount = guildMemberList.Count;
        MyListPool<SMDGuildMember>.Recycle(guildMemberList);
        if (m_VipCount > guildMemberCount)
        {
            MessageTipManager.ShowTips(1663104);
            return;
        }
        // The sum may equal the cap but not exceed it; e.g. cap 1000, given 990 and money 10
        // passes, money 11 fails.
        if (m_VipMoney + GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MissionDataId_TotalMoney) > m_LuckyPacketLimit)
        {
            MessageTipManager.ShowTips(1663105);
            return;
        }
        if (!string.IsNullOrEmpty(m_VipContentInput.value) && m_VipContentInput.value.Length > 8)
        {
            MessageTipManager.ShowTips(1663106);
            return;
        }
        CG_SendVipGuildLuckyPacket pak = new CG_SendVipGuildLuckyPacket();
        pak.MoneyType = (int)MONEYTYPE.MoneyType_YuanBao;
        pak.MoneyNum = m_VipMoney;
        pak.CopyCount = m_VipCount;
        // Empty input falls back to the dictionary greeting; other text goes through
        // ChatTool.CheckShieldString for the guild channel before it is sent.
        pak.Content = string.IsNullOrEmpty(m_VipContentInput.value) ? StrDictionary.GetClientDictionaryString(1663098) : ChatTool.CheckShieldString(m_VipContentInput.value, null, EChannalType.ECT_GUILD);
        pak.Desc = StrDictionary.GetClientDictionaryString(1663107);
        // The dialog stays open after sending; OnSendSuccess closes it when the send event
        // arrives.
        NetworkSystem.Instance.SendMessage(pak);
    }
    /// <summary>
    /// Adds 1 per press; blocked once the amount reaches the player's YuanBao balance or amount
    /// plus total given reaches the cap, e.g. cap 1000, given 990 and money 10 stops here.
    /// </summary>
    public void OnClickAddMoneyBtn1()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundCueID.SCI_BTN_COMMON_NUMBER);
        if (m_VipMoney >= GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao())
        {
            MessageTipManager.ShowTips(1663108);
            return;
        }
        if (m_VipMoney + GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MissionDataId_TotalMoney) >= m_LuckyPacketLimit)
        {
            MessageTipManager.ShowTips(1663105);
            return;
        }
        m_VipMoney++;
        m_VipMoneyLabel.text = m_VipMoney.ToString();
        m_VipShowLabel.text = m_VipMoney.ToString();
    }
    public void OnClickSubMoneyBtn1()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundCueID.SCI_BTN_COMMON_NUMBER);
        if (m_VipMoney <= 2)
        {
            MessageTipManager.ShowTips(1663109);
            return;
        }
        m_VipMoney--;
        m_VipMoneyLabel.text = m_VipMoney.ToString();
        m_VipShowLabel.text = m_VipMoney.ToString();
    }
    /// <summary>
    /// The count rises only while it is below both the money amount, so shares never outnumber
    /// money units, and the guild member count.
    /// </summary>
    public void OnClickAddCountBtn1()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundCueID.SCI_BTN_COMMON_NUMBER);
        List<SMDGuildMember> guildMemberList = GameManager.gameManager.GuildManager.GetGuildMemList();
        int guildMemberCount = guildMemberList.Count;
        MyListPool<SMDGuildMember>.Recycle(guildMemberList);
        if (m_VipCount >= m_VipMoney)
        {
            MessageTipManager.ShowTips(1663103);
            return;
        }
        if (m_VipCount >= guildMemberCount)
        {
            MessageTipManager.ShowTips(1663166);
            return;
        }
        m_VipCount++;
        m_VipCountLabel.text = m_VipCount.ToString();
    }
    /// <summary>
    /// Stops at 1 without a tip, unlike the money minus button.
    /// </summary>
    public void OnClickSubCountBtn1()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundCueID.SCI_BTN_COMMON_NUMBER);
        if (m_VipCount <= 1)
        {
            return;
        }
        m_VipCount--;
        m_VipCountLabel.text = m_VipCount.ToString();
    }
    /// <summary>
    /// Sends the shared packet's guid, the share count and the current tab as its type; the count
    /// is not checked here and relies on the +/- limits and the value preset by OnShare.
    /// </summary>
    public void OnClickSendLuckyPacketBtn2()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundCueID.SCI_BTN_COMMON);
        CG_SendSystemGuildLuckyPacket pak = new CG_SendSystemGuildLuckyPacket();
        pak.Guid = m_SystemGuid;
        pak.CopyCount = m_SystemCount;
        pak.LuckyPacketType = (int)m_curType;
        NetworkSystem.Instance.SendMessage(pak);
    }
    /// <summary>
    /// Range is m_SystemMinCount to m_SystemMaxCount, 10 to 50 by default; OnShare hides these
    /// buttons when it fixes the count.
    /// </summary>
    public void OnClickAddCountBtn2()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundCueID.SCI_BTN_COMMON_NUMBER);
        if (m_SystemCount >= m_SystemMaxCount)
        {
            MessageTipManager.ShowTips(1663110);
            return;
        }
        m_SystemCount++;
        m_SystemCountLabel.text = m_SystemCount.ToString();
    }
    public void OnClickSubCountBtn2()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundCueID.SCI_BTN_COMMON_NUMBER);
        if (m_SystemCount <= m_SystemMinCount)
        {
            MessageTipManager.ShowTips(1663111);
            return;
        }
        m_SystemCount--;
        m_SystemCountLabel.text = m_SystemCount.ToString();
    }
    /// <summary>
    /// Fills the claim detail popup with the sender, one row per receiver, the main player's own
    /// amount if they claimed, and a claimed/total summary. The five receiver lists are read in
    /// parallel by index, so each must be at least as long as CopyReceiverGuid.
    /// </summary>
    public void CheckLuckyPacket(SMDGuildLuckyPacket LuckyPacket)
    {
        m_CheckLuckyPacket.SetActive(true);
        // Closes the open popup so the two are not visible together.
        m_OpenLuckyPacket.SetActive(false);
        m_CheckNameLabel.text = LuckyPacket.SenderName;
        GameManager.Instance.SetHeadIcon(m_CheckHeadIcon, LuckyPacket.SenderMemPai, LuckyPacket.Sex);
        NGUITools.HideChildren(m_GuildLuckyPacketDetailGrid, itemRoot03);
        m_GuildLuckyPacketDetailGrid.gameObject.SetActive(true);
        List<long> ReceiverGuid = LuckyPacket.CopyReceiverGuid;
        List<int> ReceiverMenPai = LuckyPacket.CopyReceiverMenPai;
        List<string> ReceiverName = LuckyPacket.CopyReceiverName;
        List<int> ReceiverMoneyNum = LuckyPacket.CopyMoneyNum;
        List<int> ReceiverSex = LuckyPacket.CopyReceiverSex;
        for (int i = 0; i < ReceiverGuid.Count; i++)
        {
            GameObject go = NGUITools.GetChild(m_GuildLuckyPacketDetailGrid.gameObject, itemRoot03, m_PrefGuildLuckyPacketDetailUnit);
            GuildLuckyPacketDetailUnit guildLuckyPacketDetailUnit = CheckAndAddComp<GuildLuckyPacketDetailUnit>(go);
            guildLuckyPacketDetailUnit.SetGuildLuckyPacketDetailUnit(ReceiverMenPai[i], ReceiverName[i], ReceiverMoneyNum[i],
                LuckyPacket.MoneyType, ReceiverGuid[i], ReceiverSex[i]);
            if (ReceiverGuid[i] == Singleton<ObjManager>.Instance.MainPlayer.GUID)
            {
                m_CheckShowLabel.text = ReceiverMoneyNum[i].ToString();
                // MoneyType 1 picks one icon and any other value the other; the same test picks
                // the currency word in the summary below.
                m_CheckShowSprite.spriteName = LuckyPacket.MoneyType == 1 ? "gold_new_003" : "gold_new_001";
                m_CheckShowLabel.gameObject.SetActive(true);
                m_CheckShowSprite.gameObject.SetActive(true);
            }
        }
        // Hidden when the player is not among the receivers, so an amount from a previously viewed
        // packet is not left showing.
        if (!ReceiverGuid.Contains(Singleton<ObjManager>.Instance.MainPlayer.GUID))
        {
            m_CheckShowLabel.gameObject.SetActive(false);
            m_CheckShowSprite.gameObject.SetActive(false);
        }
        m_GuildLuckyPacketDetailGrid.transform.GetComponent<UIGrid>().Reposition();
        // Expects the grid's parent to carry a UIScrollView; ResetPosition moves the list back to
        // its start after the rows change.
        m_GuildLuckyPacketDetailGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        // Pooled builder; the string is taken before Recycle because the builder can be handed out
        // again afterwards.
        StringBuilder checkString = MyStrBuilder.Get();
        checkString.Append(StrDictionary.GetClientDictionaryString(1663112));
        // The summary reads as claimed over total shares, e.g. 3/10, then the total amount and the
        // currency word.
        checkString.Append(LuckyPacket.CopyReceiverGuid.Count);
        checkString.Append("/");
        checkString.Append(LuckyPacket.CopyCount);
        checkString.Append(StrDictionary.GetClientDictionaryString(1663113));
        checkString.Append(LuckyPacket.MoneyNum);
        checkString.Append(LuckyPacket.MoneyType == 1 ? StrDictionary.GetClientDictionaryString(1663114) : StrDictionary.GetClientDictionaryString(1663115));
        string str = checkString.ToString();
        MyStrBuilder.Recycle(checkString);
        m_CheckDetailLabel.text = str;
    }
    /// <summary>
    /// Closes the detail popup and rebuilds both grids the same way RefreshGuildLuckyPacket does,
    /// but without calling ResetPosition on the scroll views.
    /// </summary>
    public void OnClickMaskCheck()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundCueID.SCI_BTN_COMMON);
        m_CheckLuckyPacket.SetActive(false);
        m_Notice.SetActive(true);
        m_VipOP.SetActive(m_curType == LuckyPacketType.GuildPacket);

        List<SMDGuildLuckyPacket> packetList;
        if (m_curType == LuckyPacketType.GuildPacket)
        {
            packetList = GameManager.gameManager.PlayerDataPool.GuildLuckyPacketList;
        }
        else
        {
            // The global list is sorted in place before display; the guild list is shown in its
            // stored order.
            SortGlobalLuckyPacket();
            packetList = GameManager.gameManager.PlayerDataPool.GlobalLuckyPacketList;
        }

        // A null list leaves the grids as they were, though m_Notice and m_VipOP have already been
        // updated.
        if (packetList == null)
            return;

        NGUITools.HideChildren(m_GuildLuckyPacketGrid, itemRoot01);
        m_GuildLuckyPacketGrid.gameObject.SetActive(true);
        foreach (SMDGuildLuckyPacket packet in packetList)
        {
            GameObject unitObj = NGUITools.GetChild(m_GuildLuckyPacketGrid.gameObject, itemRoot01, m_PrefGuildLuckyPacketUnit);
            CheckAndAddComp<GuildLuckyPacketUnit>(unitObj).SetGuildLuckyPacketUnit(packet, (int)m_curType);
        }
        m_GuildLuckyPacketGrid.transform.GetComponent<UIGrid>().Reposition();

        NGUITools.HideChildren(m_GuildLuckyPacketNoticeGrid, itemRoot02);
        m_GuildLuckyPacketNoticeGrid.gameObject.SetActive(true);
        // OrderBy sorts ascending by Time into a new list; walking it backwards adds notice rows
        // from newest to oldest.
        List<SMDGuildLuckyPacket> sortedByTime = packetList.OrderBy(o => o.Time).ToList();
        for (int idx = sortedByTime.Count - 1; idx >= 0; idx--)
        {
            GameObject noticeObj = NGUITools.GetChild(m_GuildLuckyPacketNoticeGrid.gameObject, itemRoot02, m_PrefGuildLuckyPacketNoticeUnit);
            CheckAndAddComp<GuildLuckyPacketNoticeUnit>(noticeObj).SetGuildLuckyPacketNoticeUnit(sortedByTime[idx]);
        }
        m_GuildLuckyPacketNoticeGrid.transform.GetComponent<UIGrid>().Reposition();
    }
    /// <summary>
    /// Handles the send event for both dialogs: closes them and rebuilds the current tab.
    /// </summary>
    public void OnSendSuccess()
    {
        m_SendLuckyPacket1.SetActive(false);
        m_SendLuckyPacket2.SetActive(false);
        RefreshGuildLuckyPacket();
    }
    /// <summary>
    /// Opens the share dialog and presets the count: the table limit (or the minimum when it is -1)
    /// for the RedPacket type, else the packet's CopyCount when positive, else the minimum with +/-
    /// enabled. Example: CopyCount 20 shows 20 with buttons hidden; CopyCount 0 shows 10 with
    /// buttons shown.
    /// </summary>
    public void OnShare(SMDGuildLuckyPacket LuckyPacket)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundCueID.SCI_BTN_COMMON);

        m_SendLuckyPacket2.SetActive(true);
        m_SystemMoneyLabel.text = LuckyPacket.MoneyNum.ToString();

        if (LuckyPacket.Type == (int)CO_GuildLuckMoneyType.GuildLuckMoneyType_RedPacket)
        {
            Tab_GuildRedPacket data = Tab_GuildRedPacket.Instance.GetDataById(300);
            // If that table entry is missing, the method returns with the dialog already visible
            // and m_SystemGuid not updated.
            if (data == null) return;

            // A CountLimit of -1 means no fixed count, and the minimum is used instead.
            if (data.CountLimit != -1)
                m_SystemCount = data.CountLimit;
            else
                m_SystemCount = m_SystemMinCount;

            m_SystemCountLabel.text = m_SystemCount.ToString();
            m_AddBtn2.SetActive(false);
            m_SubBtn2.SetActive(false);
        }
        else
        {
            if (LuckyPacket.CopyCount > 0)
            {
                m_SystemCount = LuckyPacket.CopyCount;
                m_SystemCountLabel.text = m_SystemCount.ToString();
                m_AddBtn2.SetActive(false);
                m_SubBtn2.SetActive(false);
            }
            else
            {
                m_SystemCount = m_SystemMinCount;
                m_SystemCountLabel.text = m_SystemCount.ToString();
                m_AddBtn2.SetActive(true);
                m_SubBtn2.SetActive(true);
            }
        }
        m_SystemShowLabel.text = LuckyPacket.MoneyNum.ToString();
        // Kept for OnClickSendLuckyPacketBtn2.
        m_SystemGuid = LuckyPacket.Guid;
    }
    /// <summary>
    /// Searches only the guild list; a guid not found there leaves the open popup closed.
    /// </summary>
    public void OpenLuckyPacket(long guid)
    {
        if (null != GameManager.gameManager.PlayerDataPool.GuildLuckyPacketList)
        {
            List<SMDGuildLuckyPacket> LuckyPacketList = GameManager.gameManager.PlayerDataPool.GuildLuckyPacketList;
            for (int i = 0; i < LuckyPacketList.Count; i++)
            {
                if (LuckyPacketList[i].Guid == guid)
                {
                    SMDGuildLuckyPacket LuckyPacket = LuckyPacketList[i];
                    m_OpenLuckyPacket.SetActive(true);
                    GameManager.Instance.SetHeadIcon(m_OpenHeadIcon, LuckyPacket.SenderMemPai, LuckyPacket.Sex);
                    m_OpenNameLabel.text = LuckyPacketList[i].SenderName;
                    m_OpenDescLabel.text = LuckyPacketList[i].Desc;
                    m_OpenContentLabel.text = LuckyPacketList[i].Content;
                    m_OpenGuid = LuckyPacketList[i].Guid;
                    break;
                }
            }
        }
    }
    public void OnClickMaskOpen()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundCueID.SCI_BTN_COMMON);
        m_OpenLuckyPacket.SetActive(false);
    }
    public void OnClickOpenBtn()
    {
    }
    #endregion
    #endregion

    #region 其他操作
    /// <summary>
    /// Rebuilds the packet grid and the notice grid from the list for m_curType, then resets both
    /// scroll views to their start.
    /// </summary>
    private void RefreshGuildLuckyPacket()
    {
        m_Notice.SetActive(true);
        // Send controls appear only on the guild tab.
        m_VipOP.SetActive(m_curType == LuckyPacketType.GuildPacket);

        List<SMDGuildLuckyPacket> LuckyPacketList;
        if (m_curType == LuckyPacketType.GuildPacket)
            LuckyPacketList = GameManager.gameManager.PlayerDataPool.GuildLuckyPacketList;
        else
        {
            SortGlobalLuckyPacket();
            LuckyPacketList = GameManager.gameManager.PlayerDataPool.GlobalLuckyPacketList;
        }

        // With a null list nothing below runs and neither grid is cleared.
        if (null != LuckyPacketList)
        {
            NGUITools.HideChildren(m_GuildLuckyPacketGrid, itemRoot01);
            m_GuildLuckyPacketGrid.gameObject.SetActive(true);
            for (int i = 0; i < LuckyPacketList.Count; i++)
            {
                GameObject go = NGUITools.GetChild(m_GuildLuckyPacketGrid.gameObject, itemRoot01, m_PrefGuildLuckyPacketUnit);
                GuildLuckyPacketUnit guildLuckyPacketUnit = CheckAndAddComp<GuildLuckyPacketUnit>(go);
                guildLuckyPacketUnit.SetGuildLuckyPacketUnit(LuckyPacketList[i], (int)m_curType);
            }
            m_GuildLuckyPacketGrid.transform.GetComponent<UIGrid>().Reposition();
            m_GuildLuckyPacketGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();

            NGUITools.HideChildren(m_GuildLuckyPacketNoticeGrid, itemRoot02);
            m_GuildLuckyPacketNoticeGrid.gameObject.SetActive(true);

            //把顺序翻转，时间最新的红包排在最下面
            List<SMDGuildLuckyPacket> goldResult = (from o in LuckyPacketList orderby o.Time select o).ToList();
            // Adds rows from newest to oldest, e.g. times 5, 9, 7 are added as 9, 7, 5.
            for (int i = goldResult.Count - 1; i > -1; i--)
            {
                GameObject go = NGUITools.GetChild(m_GuildLuckyPacketNoticeGrid.gameObject, itemRoot02, m_PrefGuildLuckyPacketNoticeUnit);
                GuildLuckyPacketNoticeUnit guildLuckyPacketNoticeUnit = CheckAndAddComp<GuildLuckyPacketNoticeUnit>(go);
                guildLuckyPacketNoticeUnit.SetGuildLuckyPacketNoticeUnit(goldResult[i]);
            }
            m_GuildLuckyPacketNoticeGrid.transform.GetComponent<UIGrid>().Reposition();
            m_GuildLuckyPacketNoticeGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        }
    }

    /// <summary>
    /// True when any guild packet is in State 1 and not yet claimed by the main player, or in State
    /// 2 and sent by the main player; false for a null or empty list. Awake uses it to choose the
    /// starting tab.
    /// </summary>
    public static bool CheckGuildLuckyPacketAlert()
    {
        if (null != GameManager.gameManager.PlayerDataPool.GuildLuckyPacketList)
        {
            List<SMDGuildLuckyPacket> LuckyPacketList = GameManager.gameManager.PlayerDataPool.GuildLuckyPacketList;
            for (int i = 0; i < LuckyPacketList.Count; i++)
            {
                if (LuckyPacketList[i].State == 1 && !LuckyPacketList[i].CopyReceiverGuid.Contains(Singleton<ObjManager>.Instance.MainPlayer.GUID))
                {
                    return true;
                }
                else if (LuckyPacketList[i].State == 2 && LuckyPacketList[i].SenderGuid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Same test as CheckGuildLuckyPacketAlert, applied to the global list.
    /// </summary>
    public static bool CheckGlobalLuckyPacketAlert()
    {
        if (null != GameManager.gameManager.PlayerDataPool.GlobalLuckyPacketList)
        {
            List<SMDGuildLuckyPacket> LuckyPacketList = GameManager.gameManager.PlayerDataPool.GlobalLuckyPacketList;
            for (int i = 0; i < LuckyPacketList.Count; i++)
            {
                if (LuckyPacketList[i].State == 1 && !LuckyPacketList[i].CopyReceiverGuid.Contains(Singleton<ObjManager>.Instance.MainPlayer.GUID))
                {
                    return true;
                }
                else if (LuckyPacketList[i].State == 2 && LuckyPacketList[i].SenderGuid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Sorts the stored list in place, highest priority first because the comparison is negated;
    /// List.Sort is not stable, so packets of equal priority may swap places between calls.
    /// </summary>
    public static void SortGuildLuckyPacket()
    {
        if (null != GameManager.gameManager.PlayerDataPool.GuildLuckyPacketList)
        {
            GameManager.gameManager.PlayerDataPool.GuildLuckyPacketList.Sort((x, y) =>
                -GetGuildLuckyPacketPriority(x).CompareTo(GetGuildLuckyPacketPriority(y)));
        }
    }

    /// <summary>
    /// Same ordering for the global list; the refresh methods call it before each global display.
    /// </summary>
    public static void SortGlobalLuckyPacket()
    {
        if (null != GameManager.gameManager.PlayerDataPool.GlobalLuckyPacketList)
        {
            GameManager.gameManager.PlayerDataPool.GlobalLuckyPacketList.Sort((x, y) =>
                -GetGuildLuckyPacketPriority(x).CompareTo(GetGuildLuckyPacketPriority(y)));
        }
    }

    /// <summary>
    /// Sort rank: 5 for a State 1 packet the player has not claimed, 4 for State 2 sent by the
    /// player, 3 for State 2 from others, 2 for any packet the player claimed (tested first,
    /// whatever the state), 1 for other states, 0 for null. Example: a State 2 packet the player
    /// both sent and claimed ranks 2, not 4.
    /// </summary>
    private static int GetGuildLuckyPacketPriority(SMDGuildLuckyPacket vGuildLuckyPacket)
    {
        if (vGuildLuckyPacket == null)
        {
            return 0;
        }

        long mainPlayerGuid = Singleton<ObjManager>.Instance.MainPlayer.GUID;

        // 自己领取过的红包
        if (vGuildLuckyPacket.CopyReceiverGuid.Contains(mainPlayerGuid))
        {
            return 2;
        }
        else if (vGuildLuckyPacket.State == 1)
        {
            // 未领取的红包
            if (!vGuildLuckyPacket.CopyReceiverGuid.Contains(mainPlayerGuid))
            {
                return 5;
            }
            else
            {
                return 2;
            }
        }
        else if (vGuildLuckyPacket.State == 2)
        {
            if (vGuildLuckyPacket.SenderGuid == mainPlayerGuid)
            {
                return 4;
            }
            else
            {
                return 3;
            }
        }
        else
        {
            return 1;
        }
    }


    #region 计算器
    /// <summary>
    /// Opens the calculator for the money field; digit presses then append to mVipMoneyInput.
    /// </summary>
    public void OnClickCalcBtnType1()
    {
        m_CurCalculatorType = 1;
        m_Calculator.SetActive(true);
    }
    public void OnClickCalcBtnType2()
    {
        m_CurCalculatorType = 2;
        m_Calculator.SetActive(true);
    }
    /// <summary>
    /// Appends the pressed digit to the pending input and parses it; a result of 0, such as
    /// pressing 0 first, is ignored and not stored, so a number cannot start with zero.
    /// </summary>
    public void OnClickCalcNumBtn(GameObject go)
    {
        string num = go.transform.Find("Label").GetComponent<UILabel>().text;
        if (m_CurCalculatorType == 1)
        {
            string t = mVipMoneyInput + num;
            if (int.Parse(t) == 0)
            {
                return;
            }
            int money = int.Parse(t);
            // The amount is clamped to what is left under the cap, but never below 2; e.g. cap
            // 1000 with 995 given turns 12 into 5 with a tip, and with 999 given it becomes 2.
            int maxLimit = m_LuckyPacketLimit - GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MissionDataId_TotalMoney);
            if (money > maxLimit)
            {
                money = maxLimit;
                if (money < 2)
                {
                    money = 2;
                }
                MessageTipManager.ShowTips(1663105);
            }
            // The clamped value becomes the pending input, so the next digit appends to it: 5 then
            // 3 gives 53 before clamping.
            mVipMoneyInput = money.ToString();
            // Only the labels change here; m_VipMoney is read back from the label when the
            // calculator closes.
            m_VipMoneyLabel.text = money.ToString();
            m_VipShowLabel.text = money.ToString();
        }
        else if (m_CurCalculatorType == 2)
        {
            string t = mVipCountInput + num;
            if (int.Parse(t) == 0)
            {
                return;
            }
            // The count is clamped to the guild member count but not to the money amount; the send
            // check rejects a count above the money.
            int count = int.Parse(t);
            List<SMDGuildMember> guildMemberList = GameManager.gameManager.GuildManager.GetGuildMemList();
            int guildMemberCount = guildMemberList.Count;
            MyListPool<SMDGuildMember>.Recycle(guildMemberList);
            if (count > guildMemberCount)
            {
                count = guildMemberCount;
                MessageTipManager.ShowTips(1663166);
            }
            mVipCountInput = count.ToString();
            m_VipCountLabel.text = count.ToString();
        }
    }
    /// <summary>
    /// Closes the calculator, clears the pending inputs and copies the labels back into m_VipMoney,
    /// at least 2, and m_VipCount, at least 1; an empty label falls back to those floors.
    /// </summary>
    public void OnClickCalcOkBtn()
    {
        m_Calculator.SetActive(false);
        mVipMoneyInput = null;
        mVipCountInput = null;
        if (string.IsNullOrEmpty(m_VipMoneyLabel.text))
        {
            m_VipMoneyLabel.text = "2";
            m_VipMoney = 2;
            m_VipShowLabel.text = m_VipMoneyLabel.text;
        }
        else
        {
            // int.Parse expects the label to hold only digits, which is what the calculator and
            // the +/- buttons write.
            m_VipMoney = int.Parse(m_VipMoneyLabel.text);
            if (m_VipMoney < 2)
            {
                m_VipMoneyLabel.text = "2";
                m_VipMoney = 2;
                m_VipShowLabel.text = m_VipMoneyLabel.text;
            }
        }
        if (string.IsNullOrEmpty(m_VipCountLabel.text))
        {
            m_VipCountLabel.text = "1";
            m_VipCount = 1;
        }
        else
        {
            m_VipCount = int.Parse(m_VipCountLabel.text);
            if (m_VipCount < 1)
            {
                m_VipCountLabel.text = "1";
                m_VipCount = 1;
            }
        }
    }
    /// <summary>
    /// Closing by the mask commits the typed values exactly as the OK button does.
    /// </summary>
    public void OnClickCalcMaskBtn()
    {
        m_Calculator.SetActive(false);
        mVipMoneyInput = null;
        mVipCountInput = null;
        if (string.IsNullOrEmpty(m_VipMoneyLabel.text))
        {
            m_VipMoneyLabel.text = "2";
            m_VipMoney = 2;
            m_VipShowLabel.text = m_VipMoneyLabel.text;
        }
        else
        {
            m_VipMoney = int.Parse(m_VipMoneyLabel.text);
            if (m_VipMoney < 2)
            {
                m_VipMoneyLabel.text = "2";
                m_VipMoney = 2;
                m_VipShowLabel.text = m_VipMoneyLabel.text;
            }
        }
        if (string.IsNullOrEmpty(m_VipCountLabel.text))
        {
            m_VipCountLabel.text = "1";
            m_VipCount = 1;
        }
        else
        {
            m_VipCount = int.Parse(m_VipCountLabel.text);
            if (m_VipCount < 1)
            {
                m_VipCountLabel.text = "1";
                m_VipCount = 1;
            }
        }
    }
    /// <summary>
    /// Works as backspace: integer division by 10 drops the last digit, e.g. 153 becomes 15. When
    /// that leaves 0 the field resets to its floor, 2 for money and 1 for count, and the pending
    /// input is cleared.
    /// </summary>
    public void OnClickCalcClearBtn()
    {
        if (m_CurCalculatorType == 1)
        {
            if (string.IsNullOrEmpty(m_VipMoneyLabel.text))
            {
                return;
            }
            string t = m_VipMoneyLabel.text;
            t = (int.Parse(t) / 10).ToString();
            if (int.Parse(t) == 0)
            {
                t = "2";
                mVipMoneyInput = null;
            }
            int money = int.Parse(t);
            t = money.ToString();
            m_VipMoneyLabel.text = t;
            m_VipShowLabel.text = t;
            // The pending input follows the label only while typing is in progress; when it is
            // null, the next digit starts a new number instead of appending to the shown value.
            if (mVipMoneyInput != null)
            {
                mVipMoneyInput = t;
            }
        }
        else if (m_CurCalculatorType == 2)
        {
            if (string.IsNullOrEmpty(m_VipCountLabel.text))
            {
                return;
            }
            string t = m_VipCountLabel.text;
            t = (int.Parse(t) / 10).ToString();
            if (int.Parse(t) == 0)
            {
                t = "1";
                mVipCountInput = null;
            }
            t = int.Parse(t).ToString();
            m_VipCountLabel.text = t;
            if (mVipCountInput != null)
            {
                mVipCountInput = t;
            }
        }
    }
    #endregion
    #endregion
}
