/*
 * Drives one voice-message chat bubble. It pulls its widgets from an AttributeList by fixed slot
 * index and records the prefab's original sizes in Awake. On each SetChatInfo it restores those
 * sizes, lays out the header row (channel, VIP, name, server, time), styles the bubble and resizes
 * it to the text and clip length. Clicking the sound button either stops this clip or plays or
 * queues it through ChatManager. The play animation starts when Event_PlayChatSound names this
 * bubble's guid, or at once in friend chat, and Update ends it once the clip's length in seconds
 * has passed.
 */
using System;
using Shark;
using UnityEngine;

class SoundChatLabel : ComponentBase
{
    private UILabel m_FriendVip;

    private ChatManager ChatManager { get { return GameManager.gameManager.ChatManager; } }

    /// <summary>
    /// Maps AttributeList slots to widgets by position: slots 0–4 are labels, 6–11 the head,
    /// background and sound widgets, 12–13 the play tweens, and 14–15 labels. Slots 5 and 16 are
    /// not read, and 17–18 are read only when the list has at least 19 entries. A null slot leaves
    /// its field as it was. Button 0 is wired to the head-icon click and button 1 to the sound
    /// click.
    /// </summary>
    private void InitInspector()
    {
        AttributeList lAttr = transform.GetComponent<AttributeList>();
        var objList = lAttr.m_lstGameObj;
        if (objList[0] != null)
        {
            m_Label = objList[0].GetComponent<UILabel>();
        }
        if (objList[1] != null)
        {
            m_Channal = objList[1].GetComponent<UILabel>();
        }
        if (objList[2] != null)
        {
            m_VIPLabel = objList[2].GetComponent<UILabel>();
        }
        if (objList[3] != null)
        {
            m_UserName = objList[3].GetComponent<UILabel>();
        }
        if (objList[4] != null)
        {
            m_Level = objList[4].GetComponent<UILabel>();
        }
        if (objList[6] != null)
        {
            m_HeadIcon = objList[6].GetComponent<UISprite>();
        }
        if (objList[7] != null)
        {
            m_HeadPeiShi = objList[7].GetComponent<UISprite>();
        }
        if (objList[8] != null)
        {
            m_BackGround = objList[8].GetComponent<UISprite>();
        }
        if (objList[9] != null)
        {
            m_SoundSprite = objList[9].GetComponent<UISprite>();
        }
        if (objList[10] != null)
        {
            m_SoundLength = objList[10].GetComponent<UILabel>();
        }
        if (objList[11] != null)
        {
            m_SendTime = objList[11].GetComponent<UILabel>();
        }
        if (objList[12] != null)
        {
            m_TweenColor = objList[12].GetComponent<TweenColor>();
        }
        if (objList[13] != null)
        {
            m_TweenScale = objList[13].GetComponent<TweenScale>();
        }
        if (objList[14] != null)
        {
            m_FriendVip = objList[14].GetComponent<UILabel>();
        }
        if (objList[15] != null)
        {
            m_ServerName = objList[15].GetComponent<UILabel>();
        }
        if (objList.Count >= 19)
        {
            if (objList[17] != null) mChannelBg = objList[17].GetComponent<UISprite>();
            if (objList[18] != null) mShoutSpecialBg = objList[18].GetComponent<UISprite>();
        }
        if (lAttr.m_lstUIButton[0] != null)
        {
            EventDelegate.Add(lAttr.m_lstUIButton[0].onClick, OnHeadIconBtnClick);
        }
        if (lAttr.m_lstUIButton[1] != null)
        {
            EventDelegate.Add(lAttr.m_lstUIButton[1].onClick, OnSoundBtnClick);
        }
        var arrValue = lAttr.m_lstIntValue;
        // Exactly three int values mark a friend-chat layout: value 0 is the shared y, value 1 the
        // name x and value 2 the VIP x. Any other count means normal chat.
        if (arrValue.Count == 3)
        {
            m_IsFriendChat = true;
            m_ResetNamePos = new Vector3(arrValue[1], arrValue[0], 0f);
            m_ResetVipPos = new Vector3(arrValue[2], arrValue[0], 0f);
        }
        else
        {
            m_IsFriendChat = false;
        }
        // The first sprite slot, if present, is the icon handed to SetDaWanKaIcon for each
        // message.
        if (lAttr.m_lstSprite.Count > 0) m_DaWanKaIcon = lAttr.m_lstSprite[0];
    }

    public override void Awake()
    {
        InitInspector();

        // These prefab sizes are captured once, before any SetChatInfo changes them, so Init and
        // AutoChangeSize can restore and recompute from them. SoundMaxWidth's field default is
        // replaced here by the sound sprite's own width.
        LabelPosX = m_Label.transform.localPosition.x;
        SoundSpriteHeight = m_SoundSprite.height;
        BackGroundWidth = m_BackGround.width;
        LabelWidth = m_Label.width;
        SoundMaxWidth = m_SoundSprite.width;
        // Registers the play-sound listener; OnDestroy pairs this with OnDisable to unregister it.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<ulong>(EEventType.Event_PlayChatSound, OnPlaySound);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<ulong>(EEventType.Event_PlayChatSound, OnPlaySound);
    }

    public override void Update()
    {
        if (!IsPlaySound)
        {
            return;
        }
        // The animation lasts as long as the clip: started at Time.time 10.0 with SoundDataLength
        // 3.5, it is reset on the first frame after 13.5.
        if (Time.time - PlayStartTime > SoundDataLength)
        {
            IsPlaySound = false;
            // The static pair that ResetTween checks is already set here, because both paths that
            // set IsPlaySound also record it.
            ResetTween(m_TweenColor, m_TweenScale);
        }
    }
	
    /// <summary>
    /// Refreshes the bubble for one message. Init must run first to restore the captured widths
    /// before layout. isRight must be assigned before AutoChangeSize, which moves the text only for
    /// the player's own messages.
    /// </summary>
    public void SetChatInfo(ChatInfo chatInfo)
    {

        InitInspector();
        // Sender guid, sent in the user-info request when the head icon is clicked.
        SendGuid = chatInfo.Guid;

        Init();
        SetChatBoardInfo(chatInfo);
        SetPeiShiInfo(chatInfo);
        isRight = chatInfo.IsMainPlayerSend;
        AutoChangeSize(chatInfo.Channal);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    private void Init()
    {
        // Without the text label nothing is reset, including the sound fields below.
        if (m_Label == null)
        {
            LogModule.ErrorLog("MyChatLabel : memeber 'label' is Null!!");
            return;
        }
        // Restores the label x and background width captured in Awake. AutoChangeSize shifts and
        // shrinks them by a delta, so without this a reused bubble would shrink again on every
        // message.
        var newPosition = m_Label.transform.localPosition;
        newPosition.x = LabelPosX;
        m_Label.transform.localPosition = newPosition;

        if (m_BackGround != null)
        {
            m_BackGround.width = BackGroundWidth;
        }

        // Clears the previous message's clip so its guid or payload can't be played before
        // SetChatBoardInfo assigns the new one.
        SoundDataGuid = 0;
        SoundData = null;
        IsPlaySound = false;
    }

    private void SetChatBoardInfo(ChatInfo chatInfo)
    {
        Vector3 resetPos = Vector3.zero;
        if (m_Channal)
        {
            resetPos = m_Channal.transform.localPosition;
        }
        // Own messages grow the header row leftwards (-1) and others rightwards (+1). Each widget
        // is placed at resetPos, then resetPos advances by its width plus a gap. For another
        // player with the channel at x 0 and 40 wide, the VIP label goes to 44; if that is 20
        // wide, the name goes to 68.
        int offsetDir = chatInfo.IsMainPlayerSend ? -1 : 1;
        // isGm (0 or 1) indexes ChatNameColor for the name, server and time labels.
        int isGm = chatInfo.Channal == EChannalType.GmAnnouncement ? 1 : 0;
        if (m_Channal != null)
        {
            m_Channal.text = ChatTool.GetChannelLabel(chatInfo.Channal);
            resetPos.x += offsetDir * (m_Channal.width + Channel_Vip_Offset);
            if (mChannelBg)
            {
                mChannelBg.spriteName = ChatTool.GetChannalSprite(chatInfo.Channal);
                mChannelBg.MakePixelPerfect();
            }
            // Shout hides the channel text and shows the special background instead, mirroring the
            // channel sprite for right-side bubbles.
            if (chatInfo.Channal == EChannalType.Shout)
            {
                m_Channal.enabled = false;
                if (mChannelBg) mChannelBg.flip = isRight ? UIBasicSprite.Flip.Horizontally : UIBasicSprite.Flip.Nothing;
                if (mShoutSpecialBg) mShoutSpecialBg.alpha = 1;
            }
            else
            {
                m_Channal.enabled = true;
                if (mChannelBg) mChannelBg.flip = UIBasicSprite.Flip.Nothing;
                if (mShoutSpecialBg) mShoutSpecialBg.alpha = 0;
            }
        }
        GameManager.gameManager.PlayerDataPool.QQGameData.SetDaWanKaIcon(m_DaWanKaIcon, chatInfo.QQDataWanKaInfo);

        if (m_VIPLabel != null)
        {
            // VIP 0 hides the label and leaves resetPos unchanged, so the name moves into its
            // place.
            m_VIPLabel.gameObject.SetActive(chatInfo.Vip > 0);
            if (chatInfo.Vip > 0)
            {
                //添加V  样式
                var sb = MyStrBuilder.Get();
                sb.Append("V").Append(chatInfo.Vip);
                string vipLvl = sb.ToString();
                MyStrBuilder.Recycle(sb);
                UIManager.SetLabel(m_VIPLabel, vipLvl);
                //regroup the container label position 
                m_VIPLabel.transform.localPosition = resetPos;
                resetPos.x += offsetDir * (m_VIPLabel.width + Vip_Name_Offset);
                // Friend chat pins the VIP label to its fixed position, although resetPos has
                // already advanced by its width.
                if (m_IsFriendChat)
                {
                    m_VIPLabel.transform.localPosition = m_ResetVipPos;
                }
            }
        }
        if (m_UserName != null)
        {
            UIManager.SetLabel(m_UserName, chatInfo.Name);
            UIManager.SetLabelColor(m_UserName, ColorManager.ChatNameColor[isGm]);
            //regroup the container label position 
            m_UserName.transform.localPosition = resetPos;
            resetPos.x += offsetDir * (m_UserName.width + Name_Server_Offset);
            if (m_IsFriendChat)
            {
                // In friend chat the name, like the time, uses the fixed m_ResetNameAndTimeColor
                // instead of the GM or normal color.
                m_UserName.color = m_ResetNameAndTimeColor;
            }
        }
        if (m_ServerName != null)
        {
            // Server name shows only for cross-server (IsKuaFu) messages, wrapped in square
            // brackets.
            m_ServerName.gameObject.SetActive(chatInfo.IsKuaFu);
            if (chatInfo.IsKuaFu)
            {
                //添加[]
                var sb = MyStrBuilder.Get();
                sb.Append("[").Append(chatInfo.ServerName).Append("]");
                string vipLvl = sb.ToString();
                MyStrBuilder.Recycle(sb);
                UIManager.SetLabel(m_ServerName, vipLvl);
                UIManager.SetLabelColor(m_ServerName, ColorManager.ChatNameColor[isGm]);
                //regroup the container label position 
                m_ServerName.transform.localPosition = resetPos;
                resetPos.x += offsetDir * (m_ServerName.width + Server_Time_Offset);
            }
        }
        if (m_SendTime != null)
        {
            // SendTime is read as DateTime ticks and shown as zero-padded 24-hour time, so 9:05 is
            // written as "09:05".
            DateTime temp = new DateTime(chatInfo.SendTime);
            var sb = MyStrBuilder.Get();
            if (temp.Hour < 10) { sb.Append(0); }
            sb.Append(temp.Hour);
            sb.Append(":");
            if (temp.Minute < 10) { sb.Append(0); }
            sb.Append(temp.Minute);
            string times = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(m_SendTime, times);
            UIManager.SetLabelColor(m_SendTime, ColorManager.ChatNameColor[isGm]);
            //regroup the container label position 
            m_SendTime.transform.localPosition = resetPos;
            if (m_IsFriendChat)
            {
                m_SendTime.color = m_ResetNameAndTimeColor;
            }
        }

        if (m_HeadIcon != null)
        {
            GameManager.Instance.SetHeadIcon(m_HeadIcon, chatInfo.MenPai, chatInfo.Sex);
        }
        if (m_Level != null)
        {
            // Levels above 350 are shown minus 350 with the DianFengLvl sprite, so 362 shows as
            // 12. A level of exactly 350 shows as 350 with the normal sprite.
            bool isDianFeng = chatInfo.Level > 350;
            UIManager.SetLabel(m_Level, isDianFeng ? (chatInfo.Level - 350).ToString() : chatInfo.Level.ToString());

            UISprite lvlSprite = m_Level.GetComponentInChildren<UISprite>();
            if (lvlSprite != null)
            {
                UIManager.SetSprite(lvlSprite, isDianFeng ? DianFengLvl : NormalLvl);
            }
        }

        SoundDataGuid = chatInfo.SoundDataGuid;
        SoundData = chatInfo.SoundData;
        SoundDataLength = chatInfo.SoundDataLength;
        if (m_SoundLength != null)
        {
            // Convert.ToInt32 rounds to nearest, with halves to even, and the result is at least
            // 1: 0.3 s shows 1, 2.5 shows 2 and 2.6 shows 3.
            UIManager.SetLabel(m_SoundLength, Mathf.Max(1, Convert.ToInt32(SoundDataLength)) + Utils.Second);
        }

        // Empty text hides the label, and AutoChangeSize then uses the short bubble height.
        if (string.IsNullOrEmpty(chatInfo.Contents))
        {
            m_Label.gameObject.SetActive(false);
        }
        else
        {
            m_Label.gameObject.SetActive(true);
            // Flag for GetChannalColor: bit 1 is set when the message has a positive Guid, and bit
            // 0 is always 0 here. The returned color markup is put in front of the text.
            int isShowGmString = chatInfo.Guid > 0 ? 1 : 0;
            string color = ChatTool.GetChannalColor(chatInfo.Channal, isShowGmString << 1 | 0);
            color += chatInfo.Contents;
            UIManager.SetLabel(m_Label, color);
        }
    }

    /// <summary>
    /// 设置聊天界面配饰信息
    /// </summary>
    /// <param name="vInfo"></param>
    private void SetPeiShiInfo(ChatInfo vInfo)
    {
        if (m_HeadPeiShi != null)
        {
            PeiShiDatacs.SetPeiShi_Head(m_HeadPeiShi, vInfo.HeadPeiShiId);
            m_HeadPeiShi.MakePixelPerfect();
        }
        if (m_BackGround != null)
        {
            if (vInfo.IsMainPlayerSend)
            {
                // The bool given to SetPeiShi_Chat equals IsMainPlayerSend in both branches.
                PeiShiDatacs.SetPeiShi_Chat(m_BackGround, vInfo.ChatPeiShiId, true);
            }
            else
            {
                PeiShiDatacs.SetPeiShi_Chat(m_BackGround, vInfo.ChatPeiShiId, false);
            }
        }
    }
	
    /// <summary>
    /// Fits the bubble to the text and the clip. The sound sprite's width moves from MinWidth
    /// toward SoundMaxWidth as the clip length nears the channel's maximum speech duration. The
    /// bubble shrinks by delta, the smaller of the label's unused width and the sound sprite's
    /// unused width.
    /// </summary>
    private void AutoChangeSize(EChannalType type)
    {
        if (m_BackGround != null)
        {
            ChatTool.SetUpNGUIText(m_Label);
            Vector2 calcSize =
                NGUIText.CalculatePrintedSize(m_Label.text);

            //获得调整后的气泡长度
            var offset = Mathf.Max(MinWidth, calcSize.x);

            // Falls back to 10 seconds when Tab_ChatLimit has no row for this channel id.
            var maxBroadTime = 10f;
            var tabLimit = DataInstance<Tab_ChatLimit>.Instance.GetDataById((int)type);
            if (tabLimit != null)
            {
                maxBroadTime = tabLimit.MaxSpeechDuration;
            }
            // The length is truncated before the ratio, which is capped at 1. A 5.8 s clip over a
            // 10 s limit gives 5/10 = 0.5, so the sprite is 0.5*70 + 0.5*190 = 130 wide with the
            // default widths.
            int broadTime = (int)SoundDataLength;
            float diff = Mathf.Min(1, broadTime / maxBroadTime);
            var soundOffsetWidth = (1 - diff) * MinWidth + diff * SoundMaxWidth;
            // With a 300-wide label and 50-wide text (raised to MinWidth 70), 230 is unused; the
            // sprite leaves 190-130 = 60 unused, so delta is 60.
            var delta = Mathf.Min(LabelWidth - offset, SoundMaxWidth - soundOffsetWidth);

            // Only text of at most two lines (LabelHeight each) shrinks the bubble. Right-side
            // bubbles also move the text right by the same delta the background loses.
            if (calcSize.y <= LabelHeight * 2)
            {
                if (isRight)
                {
                    m_Label.transform.localPosition += new Vector3(delta, 0, 0);
                }
                // An empty label is disabled here only to pick the short height below; it is
                // re-enabled at the end.
                if (string.IsNullOrEmpty(m_Label.text))
                {
                    m_Label.enabled = false;
                }

                m_BackGround.width -= (int)delta;
            }
            m_SoundSprite.width = (int)soundOffsetWidth;
            if (!m_Label.enabled)
            {
                m_BackGround.height = 60;
                if (mShoutSpecialBg) mShoutSpecialBg.height = 115;
            }
            else
            {
                // Each line past the first adds LabelHeight, using integer division. A 78-high
                // label gives 26*(3-1) = 52, so the background is 142 high and the shout
                // background 190.
                int labelHeigioff = (LabelHeight * (m_Label.height / LabelHeight - 1));
                m_BackGround.height = 90 + labelHeigioff;
                if (mShoutSpecialBg) mShoutSpecialBg.height = 138 + labelHeigioff;
            }
            m_Label.enabled = true;
        }
    }

    /// <summary>
    /// Acts as a toggle: if ChatManager reports it stopped a clip with this guid, the click only
    /// stops it. Otherwise the last bubble's animation is reset and the clip is played from inline
    /// data or queued by guid. This bubble's animation then starts when Event_PlayChatSound arrives
    /// with its guid. Clicks do nothing while Utils.IsInOtherWorld() is true.
    /// </summary>
    public void OnSoundBtnClick()
    {
        if (Utils.IsInOtherWorld())
        {
            return;
        }
        //已经有播放的录音，停止播放
        if (ChatManager.stopRcmAudioBySoundGuid(SoundDataGuid))
        {
            return;
        }
        //新的录音播放
        ResetTween(sTweenColor, sTweenScale);
        if (SoundData != null)
        {
            ChatManager.playPcmAudioWithData(SoundData, SoundDataGuid);
        }
        else
        {
            ChatManager.AddSoundQueue(SoundDataGuid);
        }
    }

    /// <summary>
    /// Friend-chat variant with no IsInOtherWorld check. When inline data is present it starts its
    /// own animation at once instead of waiting for the event.
    /// </summary>
    public void FriendOnSOundBtnClick()
    {
        //已经有播放的录音，停止播放
        if (ChatManager.stopRcmAudioBySoundGuid(SoundDataGuid))
        {
            return;
        }

        ResetTween(sTweenColor, sTweenScale);
        //新的录音播放
        if (SoundData != null)
        {
            ChatManager.playPcmAudioWithData(SoundData, SoundDataGuid);
            FriendOnPlaySound();
        }
        else
        {
            ChatManager.AddSoundQueue(SoundDataGuid);
        }
    }

    /// <summary>
    /// Tweens of the last bubble that started animating, shared by all instances so a new playback
    /// can reset the previous bubble's animation. Nothing sets them back to null.
    /// </summary>
    private static TweenColor sTweenColor = null;
    private static TweenScale sTweenScale = null;

    private void FriendOnPlaySound()
    {
        IsPlaySound = true;
        PlayStartTime = Time.time;
        m_TweenColor.ResetToBeginning();
        m_TweenColor.PlayForward();
        m_TweenScale.ResetToBeginning();
        m_TweenScale.PlayForward();
        //记录播放的Tween
        sTweenColor = m_TweenColor;
        sTweenScale = m_TweenScale;
    }

    /// <summary>
    /// Every bubble receives the event, but only the one whose SoundDataGuid equals the played guid
    /// animates; Update stops it after SoundDataLength seconds.
    /// </summary>
    private void OnPlaySound(ulong guid)
    {
        if (SoundDataGuid != guid)
        {
            return;
        }
        IsPlaySound = true;
        PlayStartTime = Time.time;
        m_TweenColor.ResetToBeginning();
        m_TweenColor.PlayForward();
        m_TweenScale.ResetToBeginning();
        m_TweenScale.PlayForward();
        //记录播放的Tween
        sTweenColor = m_TweenColor;
        sTweenScale = m_TweenScale;
    }

    /// <summary>
    /// Snaps the given tweens back to their from value and disables them. The checks are on the
    /// static pair, so nothing happens before any bubble has played.
    /// </summary>
    private void ResetTween(TweenColor tColor, TweenScale tScale)
    {
        if (sTweenColor != null)
        {
            tColor.value = tColor.from;
            tColor.enabled = false;
        }
        if (sTweenScale != null)
        {
            tScale.value = tScale.from;
            tScale.enabled = false;
        }
    }

    public void OnHeadIconBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        // Converts the head icon's world position into the first UIRoot's local space before
        // storing it in ChatUrlPosition.
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(m_HeadIcon.cachedTransform.TransformPoint(Vector3.zero));
        GameManager.gameManager.PlayerDataPool.ChatUrlPosition = pos;
        CG_ChatUserInfo_Ask askMessage = new CG_ChatUserInfo_Ask();
        // Asks the server for the sender's info by the SendGuid stored in SetChatInfo.
        askMessage.Guid = SendGuid;
        NetworkSystem.Instance.SendMessage(askMessage);
    }

    private UILabel m_Label = null;
    private UILabel m_Channal = null;
    private UISprite mChannelBg = null;
    private UILabel m_VIPLabel = null;
    private UISprite m_DaWanKaIcon = null;
    private UILabel m_UserName = null;
    private UILabel m_Level = null;
    private UISprite m_HeadIcon = null;
    private UISprite m_HeadPeiShi = null;
    private UISprite m_BackGround = null;
    private UISprite m_SoundSprite = null;
    private UILabel m_SoundLength = null;
    private UILabel m_SendTime = null;
    private TweenColor m_TweenColor = null;
    private TweenScale m_TweenScale = null;
    private UILabel m_ServerName = null;
    private UISprite mShoutSpecialBg = null;

    /// <summary>
    /// True for the player's own messages; read by SetChatBoardInfo and AutoChangeSize.
    /// </summary>
    private bool isRight = false;

    private float MinWidth = 70; //小喇叭的宽度
    private float LabelPosX = 0; //文字
    private int SoundSpriteHeight = 0;
    private int BackGroundWidth = 0;
    /// <summary>
    /// Height of one text line, used for the two-line limit and for the bubble height steps.
    /// </summary>
    private int LabelHeight = 26;
    private int LabelWidth = 0;
    private float SoundMaxWidth = 190; //声音标签的宽度

    /// <summary>
    /// Stays -1 until SetChatInfo assigns the sender guid.
    /// </summary>
    private long SendGuid = -1;
    private UInt64 SoundDataGuid = 0;
    /// <summary>
    /// Clip length in seconds; it drives the length label, the sound sprite width and the animation
    /// duration.
    /// </summary>
    private float SoundDataLength = 1f;
    private string SoundData = null;
    private bool IsPlaySound = false;
    private float PlayStartTime = 0f;

    //Name 4
    //Time 10
    private float NameOffsetX = 4;
    private float TimeOffsetX = 10;

    private float VipPosX = -24;
    private float KuaFuPosX = -80;
    private float NormalPosX = -30;

    /// <summary>
    /// Gaps between neighbouring header widgets, added after each widget's width.
    /// </summary>
    private int Channel_Vip_Offset = 4;
    private int Vip_Name_Offset = 4;
    private int Name_Server_Offset = 6;
    private int Server_Time_Offset = 6;

    /// <summary>
    /// Level badge sprite names; DianFengLvl is used for levels above 350.
    /// </summary>
    private string DianFengLvl = "DianFengLvl_00";
    private string NormalLvl = "DianFengLvl_01";
    private bool m_IsFriendChat = false;
    private Vector3 m_ResetNamePos = Vector3.zero;
    private Vector3 m_ResetVipPos = Vector3.zero;
    /// <summary>
    /// Name and time color used in friend chat.
    /// </summary>
    private Color32 m_ResetNameAndTimeColor = new Color32(0xD0, 0xBB, 0x80, 0xFF);
}
