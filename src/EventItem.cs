/*
 * Drives one icon in a row of event notices. InitItem reads an EventUnit, picks the sprite, count
 * label and effects by event type, and UpdatePosition places the icon in a two-row grid from its
 * index. A click switches on the same event type to open a panel, show a message box, or fire
 * Event_FindEventUnit with that type. After StartMove sets the time-limit flag, Update runs the
 * activity-notice counter and the proposal countdown. ClearUp moves the item to index -1, which
 * hides it, so the same object can be reused for another event.
 */
using System;
using System.Text;
using Games.LogicObj;
using Shark;
using UnityEngine;

public class EventItem : ComponentBase
{
    /// <summary>
    /// InitItem hides this label for every type; only the proposal countdown in Update turns it
    /// back on.
    /// </summary>
    private UILabel m_NameLabel;
    /// <summary>
    /// Shows the number of pending invites for the team and guild invite types, and is hidden for
    /// the other types that set it.
    /// </summary>
    private UILabel m_CountLabel;
    public CommonEffect m_Effect;
    private UISprite m_ItemIcon;
    //洗炼时首饰装备颜色变换
    public GameObject m_ZhuanEffect;
    /// <summary>
    /// Empty child nodes under the icon, created once in Awake; itemRoot02 holds the update-game
    /// effect, and ClearUp hides both for that type.
    /// </summary>
    private GameObject itemRoot01;
    private GameObject itemRoot02;

    // 暂时性背包满预设
    public GameObject m_TmpBagEffectPrefab;
    /// <summary>
    /// Instance of the bag-full prefab, created once under the effect node and reused after that.
    /// </summary>
    public GameObject m_TmpBagEffect;

    private int m_Index;
    private Vector3 m_FromPos;
    private EventUnit m_EventData;
    /// <summary>
    /// Set by OnMovieFinish and cleared by ClearUp; Update does nothing while it is false.
    /// </summary>
    private bool m_IsTimeLimet = false;
    /// <summary>
    /// Counts Update calls for the activity notice; ClearUp resets it to zero.
    /// </summary>
    private float m_FixedTime = 0.0f;

    /// <summary>
    /// Spacing between slots on both axes of the grid built in UpdatePosition.
    /// </summary>
    private float m_Offset = 76f;

    /// <summary>
    /// Proposal deadline and current time that Update uses, kept as fields between ticks.
    /// </summary>
    private DateTime vOldTime;
    private DateTime vNowTime;
    private TimeSpan vSpan;

    public EventUnit EventData
    {
        get { return m_EventData; }
    }

    public int Index
    {
        get { return m_Index; }
    }

    public override void Awake()
    {
        m_FromPos = new Vector3(60f, 0f, 0f);
        // InitAttr must run before the two CreateEmptyNode calls below, because they parent the
        // new nodes under m_ItemIcon, which InitAttr looks up.
        InitAttr();
        if (null == itemRoot01) itemRoot01 = UIManager.CreateEmptyNode(m_ItemIcon.gameObject);
        if (null == itemRoot02) itemRoot02 = UIManager.CreateEmptyNode(m_ItemIcon.gameObject);
        // Registers the event handlers here; OnDestroy removes them again through OnDisable.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitAttr()
    {
        AttributeList tmpAttributeList = GetAttrList();
        // Slot 0 of the attribute list is the update-game effect and slot 1 is the bag-full
        // prefab; the other parts are found by child name.
        m_ZhuanEffect = tmpAttributeList.m_lstGameObj[0];
        m_TmpBagEffectPrefab = tmpAttributeList.m_lstGameObj[1];
        m_NameLabel = transform.Find("Label").GetComponent<UILabel>();
        m_CountLabel = transform.Find("Count").GetComponent<UILabel>();
        m_Effect = CheckAndAddComp<CommonEffect>(transform.Find("CommonEffect").gameObject);
        m_ItemIcon = transform.Find("Sprite").GetComponent<UISprite>();
        UIButton tmpButton = gameObject.GetComponent<UIButton>();
        if (null != tmpButton)
        {
            // A click runs ItemBtnOnClick; if this object has no UIButton, the item cannot be
            // clicked.
            tmpButton.onClick.Add(new EventDelegate(ItemBtnOnClick));
        }
    }

    public override void OnEnable()
    {
        // Team-join and server-switch events both refuse any pending team invites this item holds;
        // Event_ClearEvent passes an event type that ClearEvent filters.
        CEventManager.Instance.RegisterEvent(EEventType.Event_JointTeam, ClearUpInviteTeam);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchServer, ClearUpInviteTeam);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ClearEvent, ClearEvent);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JointTeam, ClearUpInviteTeam);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchServer, ClearUpInviteTeam);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ClearEvent, ClearEvent);
    }

    public override void OnDestroy()
    {
        // Unregisters the handlers so the event manager no longer calls a destroyed item.
        OnDisable();
    }

    public override void Update()
    {
        // Nothing runs until OnMovieFinish has set the flag.
        if (m_IsTimeLimet)
        {
            if (m_EventData.EventType == (int)EventUnitType.EUT_VitalityNotice)
            {
                // Adds one per Update call; once the count is above 900, the notice fires
                // Event_FindEventUnit with its own type.
                m_FixedTime += 1;
                if (m_FixedTime > 900)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit, m_EventData.EventType);
                }
            }
            else if (m_EventData != null && m_EventData.EventType == (int)EventUnitType.EUT_MarryInvite)
            {
                // A value of -1 marks that no proposal is pending, and the countdown is skipped.
                if (GameManager.gameManager.PlayerDataPool.MemMarryType != -1)
                {
                    // The deadline is the stored proposal time plus 10 minutes.
                    vOldTime = ServerTimeHelper.GeDateTimeAddMintes(GameManager.gameManager.PlayerDataPool.MemMarryTime * 10000L, 10f);
                    vNowTime = ServerTimeHelper.GetCurDateTime();
                    // When the deadline has passed, a reply goes to the server and the cached
                    // proposal fields are reset, which stops this branch. Event_FindEventUnit is
                    // then fired for the proposal type.
                    if (vOldTime <= vNowTime)
                    {
                        // 求婚倒计时结束
                        CG_RequestMarry_Ret vMsg = new CG_RequestMarry_Ret();
                        vMsg.RetType = 17;
                        NetworkSystem.Instance.SendMessage(vMsg);
                        GameManager.gameManager.PlayerDataPool.MemMarryType = -1;
                        GameManager.gameManager.PlayerDataPool.MemMarryTime = 0L;
                        GameManager.gameManager.PlayerDataPool.MemMarryName = "";
                        CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit, (int)EventUnitType.EUT_MarryInvite);
                    }
                    else
                    {
                        // Remaining time, shown as 00:MM:SS; the hours field is always written as
                        // 00.
                        vSpan = vOldTime - vNowTime;
                        UIChecker.SetActive(m_NameLabel.gameObject, true);
                        // The label is rebuilt only when the seconds value changes. For example, 4
                        // min 7 s left gives 00:04:07, and a later tick that still reads 7 s skips
                        // the string work.
                        if (m_lastSecond != vSpan.Seconds)
                        {
                            StringBuilder builder = MyStrBuilder.Get();
                            builder.Append("00:");
                            builder.Append(vSpan.Minutes.ToString("00"));
                            builder.Append(":");
                            builder.Append(vSpan.Seconds.ToString("00"));
                            string strTime = builder.ToString();
                            MyStrBuilder.Recycle(builder);
                            m_NameLabel.text = strTime;
                            m_lastSecond = vSpan.Seconds;
                        }
                    }
                }
            }
        }
    }
    public void InitItem(EventUnit vData, int nIndex)
    {
        // A null unit is ignored, and the item keeps its previous data and position.
        if (vData == null)
        {
            return;
        }

        m_EventData = vData;
        m_Index = nIndex;
        // Visibility and position come from the index before the type is handled.
        UpdatePosition();
        // The effect and the name label are reset first, so nothing from the previous event stays
        // visible.
        if (m_Effect != null) m_Effect.EffectInactive();
        UIChecker.SetActive(m_NameLabel.gameObject, false);
        switch (m_EventData.EventType)
        {
            // 防沉迷提示
            case (int)EventUnitType.EUT_RealName:
                m_CountLabel.text = "";
                m_ItemIcon.spriteName = "Icon_12";
                m_ItemIcon.height = 72;
                UIChecker.SetActive(m_CountLabel.gameObject, false);
                break;
            //是否有背包满
            case (int)EventUnitType.EUT_BagIsFull:
                m_CountLabel.text = "";
                m_ItemIcon.spriteName = "Icon_17";
                UIChecker.SetActive(m_CountLabel.gameObject, false);
                // The bag-full effect is instantiated once and then reused.
                if (null == m_TmpBagEffect)
                {
                    m_TmpBagEffect = NGUITools.AddChild(m_Effect.gameObject, m_TmpBagEffectPrefab);
                }

                break;
            //是否有系统公告
            case (int)EventUnitType.EUT_SystemNotice:
                m_CountLabel.text = "";
                m_ItemIcon.spriteName = "Icon_19";
                UIChecker.SetActive(m_CountLabel.gameObject, false);
                break;
            //是否有组队邀请
            case (int)EventUnitType.EUT_ReceiveTeamInvite:
                // The count shows how many team invites are pending; with none, the label is
                // hidden.
                if (m_EventData.TeamDataList != null && m_EventData.TeamDataList.Count > 0)
                {
                    UIChecker.SetActive(m_CountLabel.gameObject, true);
                    m_CountLabel.text = ("" + m_EventData.TeamDataList.Count);
                }
                else
                {
                    UIChecker.SetActive(m_CountLabel.gameObject, false);
                }

                m_ItemIcon.spriteName = "Icon_09";
                break;
            // 是否有公会邀请
            case (int)EventUnitType.EUT_ReceiveGuildInvite:
                if (m_EventData.GuildDataList != null && m_EventData.GuildDataList.Count > 0)
                {
                    UIChecker.SetActive(m_CountLabel.gameObject, true);
                    m_CountLabel.text = ("" + m_EventData.GuildDataList.Count);
                }
                else
                {
                    UIChecker.SetActive(m_CountLabel.gameObject, false);
                }

                m_ItemIcon.spriteName = "Icon_10";
                break;
            // 是否有临时展示的奖励
            case (int)EventUnitType.EUT_OpenReward:
                break;
            // 到点活动开始提示
            case (int)EventUnitType.EUT_VitalityNotice:
                // Shows the activity name from the activity table; if the ID is not found, the
                // name text stays as it was.
                Tab_ActivityBase vTabActivity =
                    DataInstance<Tab_ActivityBase>.Instance.GetDataById(vData.AcitivityID);
                if (vTabActivity != null)
                {
                    m_NameLabel.text = vTabActivity.Name;
                }

                m_ItemIcon.spriteName = "Icon_18";
                UIChecker.SetActive(m_CountLabel.gameObject, false);
                break;
            // 到点活动结束提示
            case (int)EventUnitType.EUT_ActivityOver:
                m_ItemIcon.spriteName = "Icon_18";
                UIChecker.SetActive(m_CountLabel.gameObject, false);
                break;
            // 是否有新邮件
            case (int)EventUnitType.EUT_HasMail:
                m_CountLabel.text = "";
                m_ItemIcon.spriteName = "MailAlert";
                UIChecker.SetActive(m_CountLabel.gameObject, false);
                break;
            //求婚
            case (int)EventUnitType.EUT_MarryInvite:
                m_CountLabel.text = "";
                m_ItemIcon.spriteName = "QiuHun";
                UIChecker.SetActive(m_CountLabel.gameObject, false);
                break;
            //更新
            case (int)EventUnitType.EUT_UpdateGame:
                m_CountLabel.text = "";
                m_ItemIcon.spriteName = "update_icon";
                m_ItemIcon.width = 64;
                m_ItemIcon.height = 56;
                UIChecker.SetActive(m_CountLabel.gameObject, false);
                if (null != m_ZhuanEffect)
                {
                    // The effect is added only when the node is empty, so initialising again with
                    // this type does not stack copies.
                    if (0 == itemRoot02.transform.childCount)
                    {
                        NGUITools.AddChild(itemRoot02, m_ZhuanEffect);
                    }
                    itemRoot02.SetActive(true);
                }
                break;
            //送婚礼乐园福利条数
            case (int)EventUnitType.EUT_MarryGift:
            //乐园婚礼副本次数
            case (int)EventUnitType.EUT_AgreeMarry:
            //协议离婚
            case (int)EventUnitType.EUT_AgreeBreakMarry:
                // The three marriage-related types share the proposal sprite and hide the count.
                m_ItemIcon.spriteName = "QiuHun";
                UIChecker.SetActive(m_CountLabel.gameObject, false);
                break;
        }
    }

    private void UpdatePosition()
    {
        // Any negative index hides the item.
        UIChecker.SetActive(this.gameObject, m_Index >= 0);
        if (m_Index == -1)
        {
            // -1 is the cleared state that ClearUp sets.
            transform.localPosition = new Vector3(80f, 0);
        }
        else if (m_Index < 5)
        {
            // Indices 0 to 4 fill the first row leftwards from x = 0; index 3 gives x = -228.
            var x = m_Index * m_Offset;
            transform.localPosition = new Vector3(
                -x,
                0);
        }
        else
        {
            // From index 5, a second row starts one offset lower; index 7 gives (-152, -76).
            var x = (m_Index - 5) * m_Offset;
            transform.localPosition = new Vector3
            (
                -x, -m_Offset
            );
        }
    }

    /// <summary>
    /// Moves the item to a new slot without touching its event data.
    /// </summary>
    public void UpdateIndex(int nIndex)
    {
        m_Index = nIndex;
        UpdatePosition();
        
    }

    /// <summary>
    /// Goes straight to OnMovieFinish, with no movement step.
    /// </summary>
    public void StartMove()
    {
        OnMovieFinish();
    }

    /// <summary>
    /// Turns on timed updates. For the activity notice it also starts the effect, which
    /// OKBtnOnClcik and ClearUp switch off again.
    /// </summary>
    public void OnMovieFinish()
    {
        if (m_EventData != null)
        {
            if (m_EventData.EventType == (int)EventUnitType.EUT_VitalityNotice)
            {
                m_Effect.EffectActive();
            }


        }
        m_IsTimeLimet = true;
    }

    // 右侧提示按钮响应
    public void ItemBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // A cleared item logs an error and does nothing.
        if (m_EventData == null)
        {
            LogModule.ErrorLog("m_EventData Is Null");
            return;
        }

        switch (m_EventData.EventType)
        {
            //监护人
            case (int)EventUnitType.EUT_RealName:
                UIManager.ShowUI(UIInfo.Guardian);
                UIManager.CloseAllTipUI();
                UIManager.CloseMainUI();
                break;
            //背包满
            case (int)EventUnitType.EUT_BagIsFull:
                UIManager.ShowUI(UIInfo.Bag);
                break;
            //系统公告
            case (int)EventUnitType.EUT_SystemNotice:
                GameObject noticeUI = UIManager.GetUIByUIInfo(UIInfo.SystemNoticeList);
                if (noticeUI == null)
                {
                    UIManager.ShowUI(UIInfo.SystemNoticeList);
                }
                else
                {
                    noticeUI.transform.localPosition = Vector3.zero;
                }
                break;
            case (int)EventUnitType.EUT_ReceiveTeamInvite:
                // The unit is stored in FuncEventManager's cache right before EventOthersListUI is
                // shown; the team invite, guild invite and reward types all share this path.
                GameManager.gameManager.FuncEventManager.CacheEventUnitData = m_EventData;
                UIManager.ShowUI(UIInfo.EventOthersListUI);
                break;
            case (int)EventUnitType.EUT_ReceiveGuildInvite:
                GameManager.gameManager.FuncEventManager.CacheEventUnitData = m_EventData;
                UIManager.ShowUI(UIInfo.EventOthersListUI);
                break;
            case (int)EventUnitType.EUT_OpenReward: // 临时奖励打开
                GameManager.gameManager.FuncEventManager.CacheEventUnitData = m_EventData;
                UIManager.ShowUI(UIInfo.EventOthersListUI);
                break;
            case (int)EventUnitType.EUT_VitalityNotice:
                Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_EventData.AcitivityID);
                // The activity ID is cached because the OK callback, OKBtnOnClcik, reads it back
                // from FuncEventManager rather than from this item.
                GameManager.gameManager.FuncEventManager.CacheActivityID = m_EventData.AcitivityID;
                if (tab != null)
                {
                    System.Text.StringBuilder builder = MyStrBuilder.Get();
                    // The prefix is an NGUI colour tag for the name and the text that follows.
                    builder.Append("[2F1603]");
                    builder.Append(tab.Name);
                    builder.Append(StrDictionary.GetClientDictionaryString(1662229));
                    string msg = builder.ToString();
                    MyStrBuilder.Recycle(builder);
                    MessageBoxLogic.OpenOKCancelBox(msg, StrDictionary.GetClientDictionaryString(1662230),
                        OKBtnOnClcik, null, NGUIText.Alignment.Center);
                }

                // Fired even when the table row is missing, after the box has been opened.
                CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit, (int)EventUnitType.EUT_VitalityNotice);
                break;
            case (int)EventUnitType.EUT_ActivityOver:
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1662231), "",
                    GoShopUI, null, NGUIText.Alignment.Center);
                CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit, (int)EventUnitType.EUT_ActivityOver);
                break;
            case (int)EventUnitType.EUT_HasMail:
                // Mail opens only when neither scene check matches; each matching case shows its
                // own tip instead.
                if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
                {
                    MessageTipManager.ShowTips(99244);
                }
                else if (Utils.IsInOtherWorld())
                {
                    MessageTipManager.ShowTips(99115);
                }
                else
                {
                    // Once the mail UI is shown, its callback selects the mail tab by firing
                    // Event_OnDiamondTabSelect.
                    UIManager.ShowUI(UIInfo.MailUI, delegate(bool success, object[] prames)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect,
                            (int)DiamondCostType.DCT_Mail);
                    });
                }

                break;
            // 求婚
            case (int)EventUnitType.EUT_MarryInvite:
                UIManager.ShowUI(UIInfo.MarryAsk);
                break;
            case (int)EventUnitType.EUT_UpdateGame:
                string msgupdata = StrDictionary.GetClientDictionaryString(2000001);
                // The editor uses a different message string.
                if (EnvUtils.IsUnity_Editor())
                {
                    msgupdata = StrDictionary.GetClientDictionaryString(2000002);
                }
                MessageBoxLogic.OpenOKCancelBox(msgupdata, StrDictionary.GetClientDictionaryString(1662232),      //更换账号
                    ConfirmUpdate, null, NGUIText.Alignment.Center, -1, -1, StrDictionary.GetClientDictionaryString(1662233));//确认
                break;
            case (int)EventUnitType.EUT_MarryGift:                                                              //送婚礼乐园福利条数                                                      
                // The marriage-gift and agreed-divorce boxes both open the gift box on OK; the
                // agreed-marriage box opens the dungeon tab instead.
                MessageBoxLogic.OpenOKCancelBox(2030435, -1, OpenMarryGiftBoxUI, null, NGUIText.Alignment.Left);
                CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit, (int)EventUnitType.EUT_MarryGift);
                break;
            case (int)EventUnitType.EUT_AgreeMarry:                                                             //协议婚礼乐园次数
                MessageBoxLogic.OpenOKCancelBox(2030433, -1, AgreeMarryFubenCount, null, NGUIText.Alignment.Left);
                CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit, (int)EventUnitType.EUT_AgreeMarry);
                break;
            case (int)EventUnitType.EUT_AgreeBreakMarry:                                                        //协议离婚                                                     
                MessageBoxLogic.OpenOKCancelBox(2030490, -1, OpenMarryGiftBoxUI, null, NGUIText.Alignment.Left);
                CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit, (int)EventUnitType.EUT_AgreeBreakMarry);
                break;
        }
    }

    private void GoShopUI()
    {
        ShopHelper.OpenShopBuyItemById(102400000);
    }

    //打开婚礼盒子
    private void OpenMarryGiftBoxUI()
    {
        // Returns without opening anything when IsInOtherWorld(true) is true.
        if (Utils.IsInOtherWorld(true))
        {
            return;
        }
        UIManager.ShowUI(UIInfo.GiftBoxUI, delegate (bool success, object[] prames)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, (int)DiamondCostType.DCT_Gift);
        });
    }
    //打开婚礼副本
    private void AgreeMarryFubenCount()
    {
        if(Utils.IsInOtherWorld(true))
        {
            return;
        }
        UIManager.ShowUI(UIInfo.GiftBoxUI, delegate(bool success, object[] prames)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect,
                (int) DiamondCostType.DCT_MarryFuben);
        });
    }

    //确认更新
    private void ConfirmUpdate()
    {
        // Android restarts the app and iOS quits; on other platforms, confirming does nothing.
        if (EnvUtils.IsUNITY_ANDROID())
        {
            PushNotificationConnector.restartApp();
        }
        else if (EnvUtils.IsUNITY_IOS())
        {
            Application.Quit();
        }
    }

    private void OKBtnOnClcik()
    {
        // Uses the ID cached by ItemBtnOnClick; if no row is found, nothing happens and the cached
        // ID is kept.
        Tab_ActivityBase tab =
            DataInstance<Tab_ActivityBase>.Instance.GetDataById(GameManager.gameManager.FuncEventManager
                .CacheActivityID);
        if (tab != null)
        {
            AutoSearchPoint vTargetPoint = new AutoSearchPoint(tab.TargetNpcSceneID, tab.TargetNpcPosX,
                tab.TargetNpcPosZ);
            // The path may change line to reach the target NPC's scene.
            vTargetPoint.ChangeSenceType = (int)ESceneTransferType.STT_LineChange;
            GameManager.gameManager.AutoSearch.BuildPath(vTargetPoint, true, true, 2,
                OnSelectNPC,
                tab.TargetNpcDataID);
            // After the path is built, the notice is fired, its effect is turned off and the cache
            // is reset to -1.
            CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit, (int)EventUnitType.EUT_VitalityNotice);
            m_Effect.EffectInactive();
            GameManager.gameManager.FuncEventManager.CacheActivityID = -1;
        }
    }

    private void OnSelectNPC(object[] vParams)
    {
        // The first parameter is cast to int and looked up as a role base ID; if no such character
        // is in the scene, nothing is selected.
        int NPCID = (int) vParams[0];
        Obj_Character vCharacter = ObjManager.Instance.FindObjCharacterInSceneByRoleBaseId(NPCID);
        if (vCharacter != null)
        {
            ObjManager.Instance.MainPlayer.OnSelectTarget(vCharacter, true);
        }
    }

    /// <summary>
    /// m_EventData must be set when this is called, because its type is read first. The method
    /// resets the timed state and moves the item to index -1, which hides it.
    /// </summary>
    public void ClearUp()
    {
        if (m_EventData.EventType == (int)EventUnitType.EUT_UpdateGame)
        {
            UIChecker.SetActive(itemRoot01, false);
            UIChecker.SetActive(itemRoot02, false);
        }

        m_EventData = null;
        m_Effect.EffectInactive();
        m_IsTimeLimet = false;
        m_FixedTime = 0;
        UpdateIndex(-1);
    }

    /// <summary>
    /// Seconds value last written to the countdown label; -1 forces the first write.
    /// </summary>
    private int m_lastSecond = -1;

    private void ClearEvent(int eventType)
    {
        // Only the team-invite type is handled; other types are ignored.
        if (eventType == (int)EventUnitType.EUT_ReceiveTeamInvite)
        {
            ClearUpInviteTeam();
            // World chat is cleared locally, then Event_CleanChat is fired.
            GameManager.gameManager.ChatManager.CleanChat(EChannalType.ECT_World);
            CEventManager.Instance.FireEvent(EEventType.Event_CleanChat);
        }
    }
    /// <summary>
    /// 队伍邀请
    /// </summary>
    private void ClearUpInviteTeam()
    {
        // Does nothing unless this item holds a team-invite unit with a list.
        if (m_EventData == null)
        {
            return;
        }

        if (m_EventData.EventType != (int) EventUnitType.EUT_ReceiveTeamInvite)
        {
            return;
        }

        if (m_EventData.TeamDataList == null)
        {
            return;
        }

        // Each pending invite is refused through TeamManager, then FuncEventManager's team invite
        // list is cleaned.
        UIManager.CloseUI(UIInfo.EventOthersListUI);
        for (int i = 0; i < m_EventData.TeamDataList.Count; i++)
        {
            GameManager.gameManager.TeamManager.ReturnRefuseInvite(m_EventData.TeamDataList[i]);
        }

        GameManager.gameManager.FuncEventManager.CleanUpListTeamInvite();
    }
    /// <summary>
    /// 公会邀请
    /// </summary>
    private void ClearUpInviteGuild()
    {
        // Follows the same flow as ClearUpInviteTeam but for guild invites, and clears no
        // FuncEventManager list.
        if (m_EventData == null)
        {
            return;
        }

        if (m_EventData.EventType != (int) EventUnitType.EUT_ReceiveGuildInvite)
        {
            return;
        }

        if (m_EventData.GuildDataList == null)
        {
            return;
        }

        UIManager.CloseUI(UIInfo.EventOthersListUI);
        for (int i = 0; i < m_EventData.GuildDataList.Count; i++)
        {
            GameManager.gameManager.TeamManager.ReturnRefuseInvite(m_EventData.GuildDataList[i]);
        }
    }
}
