/*
 * Fills one NGUI chat bubble or chat-window row from a ChatInfo: a header row (channel, VIP, name,
 * server, send time, head icon and level), body text with animated inline emotions and clickable
 * link markup, and a background sized to the text. InitInspector binds the widgets from the
 * AttributeList by fixed index. Awake records the starting layout, and Init restores it before
 * every fill. SetChatInfo runs the steps in a fixed order: header layout, decorations, SetText,
 * AutoChangeSize, then SetBigEmotion. SetText goes through Init, SetUrlData, the name prefix,
 * MakeEmotionEnabled and ReplaceUrlData, and each step that inserts text reports the shift to
 * ChatTool.ResetUrlDataStartPosition, so the offsets in m_UrlDataList still match the text when
 * links are wrapped and clicked.
 */
using System;
using System.Collections.Generic;
using Games.LogicObj;
using Shark;
using UnityEngine;

public class MyChatLabel : ComponentBase
{
    public UILabel MyLabel
    {
        get { return mLabel; }
    }

    /// <summary>
    /// Last ChatInfo given to SetChatInfo; null until then, and the click handlers read it without
    /// a check.
    /// </summary>
    public ChatInfo CacheChatInfo
    {
        get { return m_CacheChatInfo; }
    }

    private Obj_MainPlayer vMainPlayer
    {
        get { return ObjManager.Instance.MainPlayer; }
    }

    private ChatManager ChatManager
    {
        get { return GameManager.gameManager.ChatManager; }
    }

    /// <summary>
    /// Binds widgets by fixed slot in the attribute list. Slots 6, 13 and 15 are never read. Slots
    /// 0–17 are indexed without a count check, so the list needs at least 18 entries; slot 18 is
    /// optional. This also runs from Awake and from every SetChatInfo, so it must stay repeatable.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attributeList = GetAttrList();
        List<GameObject> getGameObjList = attributeList.m_lstGameObj;
        if (getGameObjList[0] != null)
        {
            mLabel = getGameObjList[0].GetComponent<UILabel>();
        }

        if (getGameObjList[1] != null)
        {
            mEmotionRoot = getGameObjList[1].transform;
        }

        if (getGameObjList[2] != null)
        {
            mChannal = getGameObjList[2].GetComponent<UILabel>();
        }

        if (getGameObjList[3] != null)
        {
            mVIPLabel = getGameObjList[3].GetComponent<UILabel>();
        }

        if (getGameObjList[4] != null)
        {
            mName = getGameObjList[4].GetComponent<UILabel>();
        }

        if (getGameObjList[5] != null)
        {
            mLevel = getGameObjList[5].GetComponent<UILabel>();
        }

        if (getGameObjList[7] != null)
        {
            mHeadIcon = getGameObjList[7].GetComponent<UISprite>();
        }

        if (getGameObjList[8] != null)
        {
            mHeadPeiShi = getGameObjList[8].GetComponent<UISprite>();
        }

        if (getGameObjList[9] != null)
        {
            mBackGround = getGameObjList[9].GetComponent<UISprite>();
        }

        if (getGameObjList[10] != null)
        {
            EmotionPrefab = getGameObjList[10];
        }

        if (getGameObjList[11] != null)
        {
            m_SoundSprite = getGameObjList[11].GetComponent<UISprite>();
        }

        if (getGameObjList[12] != null)
        {
            m_SendTime = getGameObjList[12].GetComponent<UILabel>();
        }

        if (getGameObjList[14] != null)
        {
            m_ServerName = getGameObjList[14].GetComponent<UILabel>();
        }

        if (getGameObjList[16] != null)
        {
            mChannelBg = getGameObjList[16].GetComponent<UISprite>();
        }

        if (getGameObjList[17] != null)
        {
            mShoutSpecialBg = getGameObjList[17].GetComponent<UISprite>();
        }

        // The big emotion sprite is found as a child named "BigEmotion" under the background, not
        // through a slot.
        if (mBackGround != null)
        {
            Transform bigEmotionTra = mBackGround.transform.Find("BigEmotion");
            if (bigEmotionTra != null)
            {
                mBigEmotionSp = bigEmotionTra.GetComponent<UISprite>();
            }
        }

        // Optional integers in the order line height, text width, base background height; missing
        // ones keep the field defaults (26, 300, 42).
        List<int> getIntegerList = attributeList.m_lstIntValue;
        if (getIntegerList.Count > 0)
        {
            LabelHeight = getIntegerList[0];
            if (getIntegerList.Count > 1)
            {
                LabelWidth = getIntegerList[1];
                if (getIntegerList.Count > 2)
                {
                    m_BaseHeight = getIntegerList[2];
                }
            }
        }

        // The click list is cleared before the handler is added, so repeated InitInspector calls
        // leave exactly one OnHeadIconBtnClick binding.
        List<UIButton> getUIButton = attributeList.m_lstUIButton;
        if (getUIButton.Count > 0)
        {
            UIButton button = getUIButton[0];
            if (button != null)
            {
                button.onClick.Clear();
                button.onClick.Add(new EventDelegate(OnHeadIconBtnClick));
            }
        }

        if (getGameObjList.Count > 18 && getGameObjList[18] != null)
        {
            m_Time = getGameObjList[18].GetComponent<UILabel>();
        }

        // The first sprite entry, if present, is the icon that QQGameData.SetDaWanKaIcon fills
        // during header layout.
        var listSprite = attributeList.m_lstSprite;
        if (listSprite.Count > 0)
            m_DaWanKaIcon = listSprite[0];
    }

    /// <summary>
    /// Main entry for showing a message. The order matters. m_CacheChatInfo must be set before
    /// SetChatBoardInfo, which reads CacheChatInfo. The window must be set before the header and
    /// the text, which both branch on m_ChatWindow. SetChatBoardInfo sets IsContainName, which
    /// SetText reads. AutoChangeSize measures the text SetText produced, and SetBigEmotion then
    /// overrides the background size when a big emotion is shown.
    /// </summary>
    public void SetChatInfo(ChatInfo chatInfo, ChatWindow chatWindow)
    {
        try
        {
            InitInspector();
            isRight = chatInfo.IsMainPlayerSend;
            m_CacheChatInfo = chatInfo;
            SetChatWindow(chatWindow);
            SetChatBoardInfo(chatInfo);
            SetPeiShiInfo(chatInfo);
            SetText(chatInfo);
            AutoChangeSize();
            SetBigEmotion(chatInfo.EmotionId);
            SendGuid = chatInfo.Guid;
            SetTime(chatInfo);
        }
        catch (Exception ex)
        {
            // Any exception from the steps above is logged together with the message contents and
            // swallowed, so the bubble can be left partly filled.
            LogModule.ErrorLog(chatInfo.Contents);
            LogModule.ErrorLog(ex.ToString());
        }
    }

    /// <summary>
    /// Formats the send time as zero-padded hours and minutes, reading SendTime as DateTime ticks;
    /// for example 9:05 becomes "09:05".
    /// </summary>
    private void SetTime(ChatInfo chatInfo)
    {
        if (m_Time != null)
        {
            DateTime dateTime = new DateTime(chatInfo.SendTime);
            var sb = MyStrBuilder.Get();
            if (dateTime.Hour < 10)
            {
                sb.Append("0");
            }

            sb.Append(dateTime.Hour);
            sb.Append(":");
            if (dateTime.Minute < 10)
            {
                sb.Append("0");
            }

            sb.Append(dateTime.Minute);
            var name = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(m_Time, name);
        }
    }

    /// <summary>
    /// A non-null window switches to window mode and disables drag scrolling on this object;
    /// SetChatBoardInfo turns it back on only when there is no window.
    /// </summary>
    private void SetChatWindow(ChatWindow window)
    {
        m_ChatWindow = window;
        if (window != null)
        {
            UIDragScrollView component = transform.GetComponent<UIDragScrollView>();
            if (component != null)
            {
                component.enabled = false;
            }
        }
    }

    /// <summary>
    /// Captures the prefab's starting layout before any message changes it, so Init can restore it.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        LabelPosX = (int) mLabel.transform.localPosition.x;
        // Makes an emotion roughly two text lines tall; for example, LabelHeight 26 and spacingY 4
        // give (26−4)*2−2 = 42.
        EmotionWidth = (LabelHeight - mLabel.spacingY) * 2 - 2;
        if (mBackGround != null)
        {
            BackGroundWidth = mBackGround.width;
        }

        if (m_SoundSprite != null)
        {
            SoundSpriteOffsetX = m_SoundSprite.transform.localPosition.x;
        }
    }

    /// <summary>
    /// Restyles the label for friend lists. It finds and caches the child "Sprite" on first use,
    /// then hides it and all emotions. mLabel and mEmotionRoot must already be bound.
    /// </summary>
    public void SetFriendApperance()
    {
        mLabel.fontSize = 22;
        mLabel.color = Color.white;
        if (mSprite == null)
        {
            mSprite = mLabel.transform.Find("Sprite").gameObject;
        }

        mSprite.SetActive(false);
        mEmotionRoot.gameObject.SetActive(false);
        mLabel.GetComponent<UIWidget>().ResizeCollider();
    }

    /// <summary>
    /// Resets the label state before each text fill. It returns early, with only a log entry, when
    /// the label or the emotion root is missing.
    /// </summary>
    private void Init()
    {
        if (mLabel == null)
        {
            LogModule.ErrorLog("MyChatLabel : memeber 'label' is Null!!");
            return;
        }

        if (mEmotionRoot == null)
        {
            LogModule.ErrorLog("MyChatLabel : memeber 'mEmotionRoot' is Null!!");
            return;
        }

        // Restores the x position and background width saved in Awake, because AutoChangeSize
        // shifts the label and shrinks the background on each fill.
        Vector3 localPosition = mLabel.transform.localPosition;
        localPosition.x = LabelPosX;
        mLabel.transform.localPosition = localPosition;
        if (mBackGround != null)
        {
            mBackGround.width = BackGroundWidth;
        }

        if (m_SoundSprite != null)
        {
            m_SoundSprite.gameObject.SetActive(false);
        }

        // The emotion children are only hidden here; MakeEmotionEnabled reuses them by index
        // before it creates new ones.
        mLabel.text = "";
        if (m_UrlDataList == null)
        {
            m_UrlDataList = new List<UrlData>();
        }

        for (int i = 0; i < mEmotionRoot.childCount; i++)
        {
            mEmotionRoot.GetChild(i).gameObject.SetActive(false);
        }

        // The link list is created lazily here, so SetUrlData and ReplaceUrlData depend on Init
        // having run first.
        m_UrlDataList.Clear();
        ChatTool.SetUpNGUIText(mLabel);
        // Measures SPACE_STRING with the label's font settings; its height seeds m_ChatTextHeight
        // for emotion placement.
        Vector2 vector = NGUIText.CalculatePrintedSize(SPACE_STRING);
        m_ChatTextHeight = vector.y;
        SPACE_WIDTH = vector.x;
        // Plain assignment replaces any earlier handler, so repeated Init calls do not stack click
        // callbacks.
        UIEventListener.Get(mLabel.gameObject).onClick = OnClickLabel;
        NGUITools.AddWidgetCollider(mLabel.gameObject);
    }

    /// <summary>
    /// Handles a tap on the body text. A link under the touch point is resolved and opened; a tap
    /// on plain text forwards to the chat window's show button, when there is one.
    /// </summary>
    public void OnClickLabel(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        Vector3 lastWorldPosition = UICamera.lastWorldPosition;
        string urlAtPosition = mLabel.GetUrlAtPosition(lastWorldPosition);
        if (!string.IsNullOrEmpty(urlAtPosition))
        {
            Vector3 vector = Vector3.zero;
            // When the link text is found in m_UrlDataList, its position inside the label replaces
            // the zero vector. Otherwise the label origin is used.
            UrlData urlDataByUrlstr = ChatTool.GetUrlDataByUrlstr(m_UrlDataList, urlAtPosition);
            if (urlDataByUrlstr != null)
            {
                ChatTool.GetUrlPositionInLabel(mLabel, ChatTool.GetFullUrlString(urlDataByUrlstr), out vector, true);
            }

            // Converts the point from label space to the first UI root's space and stores it, so
            // the UI that opens next can position itself there.
            vector = UIRoot.list[0].transform.InverseTransformPoint(mLabel.cachedTransform.TransformPoint(vector));
            GameManager.gameManager.PlayerDataPool.ChatUrlPosition = vector;
            // For type 6 links, the first type 6 entry in the cached message is changed to type
            // 11. The text is then rebuilt and resized, and the system messages are saved, so the
            // change persists.
            if (urlDataByUrlstr != null && urlDataByUrlstr.UrlType == 6 && m_CacheChatInfo != null)
            {
                if (m_CacheChatInfo.UrlData != null && m_CacheChatInfo.UrlData.Count > 0)
                {
                    for (int i = 0; i < m_CacheChatInfo.UrlData.Count; i++)
                    {
                        if (m_CacheChatInfo.UrlData[i].UrlType == 6)
                        {
                            m_CacheChatInfo.UrlData[i].UrlType = 11;
                            break;
                        }
                    }
                }

                SetText(m_CacheChatInfo);
                AutoChangeSize();
                GameManager.gameManager.FriendManager.SaveSysMsg();
            }

            // With the friend UI open, the second argument depends on the bubble side: false for
            // right-hand bubbles. IsRight also sets PlayerDataPool.FriendTip as a side effect.
            if (UIManager.GetUIByUIInfo(UIInfo.FriendUI) != null)
            {
                if (IsRight())
                {
                    ChatTool.OnClickLink(urlAtPosition, false, m_CacheChatInfo.IsKuaFu);
                }
                else
                {
                    ChatTool.OnClickLink(urlAtPosition, true, m_CacheChatInfo.IsKuaFu);
                }
            }
            else
            {
                // Outside the friend UI, the cached message is passed along too, and a missing
                // cache counts as not cross-server.
                ChatTool.OnClickLink(urlAtPosition, true, m_CacheChatInfo != null ? m_CacheChatInfo.IsKuaFu : false, m_CacheChatInfo);
            }
        }
        else
        {
            if (m_ChatWindow != null)
            {
                m_ChatWindow.OnShowChatUIBtnOnClick();
            }
        }
    }

    /// <summary>
    /// Applies one fixed colour to the name and the send time; both labels must be bound.
    /// </summary>
    public void SetNameLevelColorOnFriend()
    {
        Color32 color32 = new Color32(208, 187, 128, byte.MaxValue);
        mName.color = color32;
        m_SendTime.color = color32;
    }

    //设置气泡信息
    private void SetChatBoardInfo(ChatInfo chatInfo)
    {
        //设置是否包裹聊天玩家的名字
        IsContainName = !string.IsNullOrEmpty(chatInfo.Name);

        // Outside a chat window, messages from players (Guid > 0) or robots keep the name in the
        // header labels only, so SetText adds no name prefix to the body.
        if ((m_ChatWindow == null && chatInfo.Guid > 0L) || ((chatInfo.IsRobot) && m_ChatWindow == null))
        {
            IsContainName = false;
        }

        //第一个文本坐标
        Vector3 firstPos = Vector3.zero;

        //这行代码相当于  一行聊天文字的 基础坐标
        if (mChannal != null)
        {
            // Header items are placed from the channel label's position. Each item is placed at
            // firstPos, then firstPos moves by the item's width plus a gap. The step runs
            // leftwards (vDir −1) for the main player's own messages and rightwards otherwise.
            firstPos = mChannal.transform.localPosition;
        }
        //方向 左或右
        int vDir = CacheChatInfo.IsMainPlayerSend ? -1 : 1;

        //取名字颜色的
        int arrayIndex = 0;
        // Picks the name colour from the prefab clone name, and only for team/friend channels; for
        // example, a right-hand friend bubble uses ChatNameColor[2].
        if (chatInfo.Channal == EChannalType.TeamOrFriend || chatInfo.Channal == EChannalType.FRIEND)
        {
            arrayIndex = 0;

            //判断线
            switch (gameObject.name)
            {
                case "ChatFriendleft(Clone)":
                    arrayIndex = 1;
                    break;
                case "ChatFriendright(Clone)":
                    arrayIndex = 2;
                    break;
                case "ChatFriendSystem(Clone)": //系统信息
                    arrayIndex = 1;
                    break;
            }
        }

        #region 类型 [频道]
        if (mChannal != null)
        {
            mChannal.text = ChatTool.GetChannelLabel(chatInfo.Channal);
            // Example with vDir 1: channel width 40 plus offset 4 puts the VIP label at x0+44; a
            // VIP width of 30 then puts the name at x0+44+34 = x0+78.
            firstPos.x += vDir * (mChannal.width + Channel_Vip_Offset);

            //设置频道背景图
            if (mChannelBg)
            {
                mChannelBg.spriteName = ChatTool.GetChannalSprite(chatInfo.Channal);
                mChannelBg.MakePixelPerfect();
            }

            //世界消息 显示 大喇叭图标
            if (chatInfo.Channal == EChannalType.WORLD)
            {
                // World messages hide the channel text and show the shout background. Outside a
                // window, right-hand bubbles also mirror the channel background.
                mChannal.enabled = false;
                if (m_ChatWindow == null && mChannelBg)
                    mChannelBg.flip = isRight ? UIBasicSprite.Flip.Horizontally : UIBasicSprite.Flip.Nothing;

                if (mShoutSpecialBg)
                    mShoutSpecialBg.alpha = 1;
            }
            else
            {
                mChannal.enabled = true;
                if (mChannelBg)
                    mChannelBg.flip = UIBasicSprite.Flip.Nothing;
                if (mShoutSpecialBg)
                    mShoutSpecialBg.alpha = 0;
            }
        }

        #endregion

        #region VIP 等级 
        if (mVIPLabel != null)
        {
            // VIP 0 or below hides the label and does not advance firstPos, so the name moves into
            // its place.
            mVIPLabel.gameObject.SetActive(chatInfo.Vip > 0);
            if (chatInfo.Vip > 0)
            {
                var sb = MyStrBuilder.Get();
                sb.Append("V");
                sb.Append(chatInfo.Vip);
                var vipStr = sb.ToString();
                MyStrBuilder.Recycle(sb);

                UIManager.SetLabel(mVIPLabel, vipStr);
                if (mChannal != null)
                {
                    mVIPLabel.transform.localPosition = firstPos;

                    firstPos.x += vDir * (mVIPLabel.width + Vip_Name_Offset);
                }
            }
        }
        #endregion

        #region 修仙名
        // Set before the name check, so it runs even when the name label is missing.
        GameManager.gameManager.PlayerDataPool.QQGameData.SetDaWanKaIcon(m_DaWanKaIcon, chatInfo.QQDataWanKaInfo);
        if (mName != null)
        {
            UIManager.SetLabel(mName, chatInfo.Name);
            UIManager.SetLabelColor(mName, ColorManager.ChatNameColor[arrayIndex]);
            if (mChannal != null)
            {
                mName.transform.localPosition = firstPos;

                firstPos.x += vDir * (mName.width + Name_Server_Offset);
            }
        }
        #endregion

        #region 服务器名
        if (m_ServerName != null)
        {
            // Cross-server messages show "[ServerName]" after the name; the others hide the label
            // and do not advance the position.
            m_ServerName.gameObject.SetActive(chatInfo.IsKuaFu);
            if (chatInfo.IsKuaFu)
            {
                var sb = MyStrBuilder.Get();
                sb.Append("[");
                sb.Append(chatInfo.ServerName);
                sb.Append("]");
                var serName = sb.ToString();
                MyStrBuilder.Recycle(sb);

                UIManager.SetLabel(m_ServerName, serName);
                UIManager.SetLabelColor(m_ServerName, ColorManager.ChatNameColor[arrayIndex]);
                if (mChannal != null)
                {
                    m_ServerName.transform.localPosition = firstPos;

                    firstPos.x += vDir * (m_ServerName.width + Server_Time_Offset);
                }
            }
        }
        #endregion

        #region 发送时间
        if (m_SendTime != null)
        {
            // Same zero-padded hours and minutes format as SetTime.
            DateTime dateTime = new DateTime(chatInfo.SendTime);
            var sb = MyStrBuilder.Get();
            if (dateTime.Hour < 10)
            {
                sb.Append("0");
            }

            sb.Append(dateTime.Hour);
            sb.Append(":");
            if (dateTime.Minute < 10)
            {
                sb.Append("0");
            }

            sb.Append(dateTime.Minute);
            var name = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(m_SendTime, name);
            UIManager.SetLabelColor(m_SendTime, ColorManager.ChatNameColor[arrayIndex]);

            // The system-message prefab keeps its send-time label where the prefab put it.
            if (!gameObject.name.Equals("ChatFriendSystem(Clone)"))
            {
                m_SendTime.transform.localPosition = firstPos;
            }
        }
        #endregion

        #region 头像
        GameManager.Instance.SetHeadIcon(mHeadIcon, chatInfo.MenPai, chatInfo.Sex);
        #endregion

        #region 等级
        if (mLevel != null)
        {
            // Levels above 350 show the excess; for example, level 420 shows 70 with the
            // DianFengLvl sprite. HuaShenLevel takes precedence when it is positive and the level
            // is at least 1000.
            var showDianFeng = chatInfo.Level > 350;
            var showHuaShen = chatInfo.HuaShenLevel > 0 && chatInfo.Level >= 1000;
            var lvlFlagSprite = mLevel.GetComponentInChildren<UISprite>();
            // This return also skips the drag-scroll update at the end of the method.
            if (lvlFlagSprite == null) return;

            if (showHuaShen)
            {
                UIManager.SetLabel(mLevel, chatInfo.HuaShenLevel.ToString());
                UIManager.SetSprite(lvlFlagSprite, HuaShenLvl);
            }
            else if (showDianFeng)
            {
                UIManager.SetLabel(mLevel, (chatInfo.Level - 350).ToString());
                UIManager.SetSprite(lvlFlagSprite, DianFengLvl);
            }
            else
            {
                UIManager.SetLabel(mLevel, chatInfo.Level.ToString());
                UIManager.SetSprite(lvlFlagSprite, NormalLvl);
            }
        }
        #endregion

        // Drag scrolling stays on only outside a chat window, which reverses what SetChatWindow
        // did when window mode is active.
        UIDragScrollView component = gameObject.GetComponent<UIDragScrollView>();
        if (component != null)
        {
            component.enabled = m_ChatWindow == null;
        }

    }

    //设置配饰
    private void SetPeiShiInfo(ChatInfo vInfo)
    {
        // Applies the head decoration, then the chat background decoration. The flag passed for
        // the background is true for the main player's own messages.
        if (mHeadPeiShi != null)
        {
            PeiShiDatacs.SetPeiShi_Head(mHeadPeiShi, vInfo.HeadPeiShiId);
            mHeadPeiShi.MakePixelPerfect();
        }

        if (mBackGround != null)
        {
            if (vInfo.IsMainPlayerSend)
            {
                PeiShiDatacs.SetPeiShi_Chat(mBackGround, vInfo.ChatPeiShiId, true);
                return;
            }

            PeiShiDatacs.SetPeiShi_Chat(mBackGround, vInfo.ChatPeiShiId, false);
        }
    }

    /// <summary>
    /// Fixed header for guild horn messages: world channel look, rightward layout, name colour
    /// index 0. The level display uses the 350 rule without the HuaShen case. When mChannal is
    /// bound, mChannelBg must be too, because its flip is set without a check.
    /// </summary>
    public void SetChatBoardInfoForGuildHorn(int vipLvl, string playerName, int playerLevel, int menpai, int sex)
    {
        Vector3 vector = Vector3.zero;
        if (mChannal != null)
        {
            vector = mChannal.transform.localPosition;
        }

        int num = 1;
        int num2 = 0;
        if (mChannal != null)
        {
            mChannal.text = ChatTool.GetChannelLabel(EChannalType.WORLD);
            vector.x += num * (mChannal.width + Channel_Vip_Offset);
            if (mChannelBg)
            {
                mChannelBg.spriteName = ChatTool.GetChannalSprite(EChannalType.WORLD);
                mChannelBg.MakePixelPerfect();
            }

            mChannal.enabled = false;
            mChannelBg.flip = UIBasicSprite.Flip.Nothing;
            if (mShoutSpecialBg)
                mShoutSpecialBg.alpha = 1;
        }

        if (mVIPLabel != null)
        {
            mVIPLabel.gameObject.SetActive(vipLvl > 0);
            if (vipLvl > 0)
            {
                var sb = MyStrBuilder.Get();
                sb.Append("V");
                sb.Append(vipLvl);
                var str = sb.ToString();
                MyStrBuilder.Recycle(sb);

                UIManager.SetLabel(mVIPLabel, str);
                if (mChannal != null)
                {
                    mVIPLabel.transform.localPosition = vector;
                    vector.x += num * (mVIPLabel.width + Vip_Name_Offset);
                }
            }
        }

        if (mName != null)
        {
            UIManager.SetLabel(mName, playerName);
            UIManager.SetLabelColor(mName, ColorManager.ChatNameColor[num2]);
            if (mChannal != null)
            {
                mName.transform.localPosition = vector;
                vector.x += num * (mName.width + Name_Server_Offset);
            }
        }

        GameManager.Instance.SetHeadIcon(mHeadIcon, menpai, sex);
        // Turns off the head icon's collider so the horn header cannot open player details;
        // mHeadIcon must exist and carry a BoxCollider.
        mHeadIcon.GetComponent<BoxCollider>().enabled = false;
        if (mLevel != null)
        {
            var showDianFeng = playerLevel > 350;
            UIManager.SetLabel(mLevel, showDianFeng ? (playerLevel - 350).ToString() : playerLevel.ToString());
            UISprite componentInChildren = mLevel.GetComponentInChildren<UISprite>();
            if (componentInChildren != null)
            {
                UIManager.SetSprite(componentInChildren, showDianFeng ? DianFengLvl : NormalLvl);
            }
        }
    }

    /// <summary>
    /// Sets plain text without emotion or link processing, then resizes.
    /// </summary>
    public void SetTextForGuildHorn(string str)
    {
        Init();
        string text = str;
        UIManager.SetLabel(mLabel, text);
        AutoChangeSize();
    }

    /// <summary>
    /// Builds the body markup. It resets the label, copies the links, prefixes the name and window
    /// placeholders, converts emotions, wraps links, colours the text, then hides the placeholders
    /// in window mode. The link offsets refer to the raw Contents, so every prefix insertion must
    /// be reported before emotions and links are processed.
    /// </summary>
    public void SetText(ChatInfo chatInfo)
    {
        Init();
        SetUrlData(chatInfo.UrlData);
        string text = chatInfo.Contents;
        //如果是带有表情的,直接清空,显示表情了.
        if (chatInfo.EmotionId > 0 && m_ChatWindow == null)
        {
            // Outside a window, an EmotionId above 0 means SetBigEmotion shows a big emotion in
            // place of the text.
            text = "";
        }

        // The prefix is the VIP text, an optional "[server]" and "[name]". It is measured with the
        // NGUIText settings from Init's SetUpNGUIText call.
        if (IsContainName)
        {
            var sb = MyStrBuilder.Get();
            if (mVIPLabel != null && chatInfo.Vip > 0)
            {
                mVIPLabel.gameObject.SetActive(true);
                sb.Append(mVIPLabel.text);
            }

            if (chatInfo.IsKuaFu)
            {
                sb.Append("[");
                sb.Append(chatInfo.ServerName);
                sb.Append("]");
            }

            sb.Append("[");
            sb.Append(chatInfo.Name);
            sb.Append("]");

            var active = sb.ToString();
            var vector = NGUIText.CalculatePrintedSize(active);
            float num = vector.x + SoundSpriteOffsetX;
            if (chatInfo.IsSoundChat)
            {
                ChatTool.SetUpNGUIText(mLabel);
                if (m_SoundSprite != null)
                {
                    // The sound icon goes right after the prefix, shifted by its original x offset
                    // from Awake; three spaces reserve room for it in the text.
                    m_SoundSprite.transform.localPosition = new Vector3(num, 0f, 0f);
                    m_SoundSprite.gameObject.SetActive(true);
                }

                sb.Append("   ");
            }

            active = sb.ToString();
            // Every link offset moves by the prefix length. For example, a link at 0 in the
            // contents moves to 8 after an 8-character prefix.
            ChatTool.ResetUrlDataStartPosition(m_UrlDataList, 0, 0, active.Length);
            sb.Append(text);

            active = sb.ToString();
            MyStrBuilder.Recycle(sb);
            text = active;
        }
        if (m_ChatWindow != null)
        {
            // The seven-asterisk placeholder reserves room for the channel label that overlays the
            // start of the row.
            text = ChannelReplaceStr + text;
            ChatTool.ResetUrlDataStartPosition(m_UrlDataList, 0, 0, ChannelReplaceStr.Length);
        }

        text = MakeEmotionEnabled(text);
        text = ReplaceUrlData(chatInfo, text);

        // 是否聊天框有底板
        int type = m_ChatWindow == null ? 0 : 1;
        // The colour mode packs the window flag in bit 0 and the player-or-robot flag in bit 1; a
        // player message in a window gives 1<<1|1 = 3.
        int num3 = chatInfo.Guid > 0L ? 1 : 0;
        num3 = chatInfo.IsRobot ? 1 : num3;
        string channalColor = ChatTool.GetChannalColor(chatInfo.Channal, num3 << 1 | type);
        text = ChatTool.SetTextColor(channalColor, text);
        if (m_ChatWindow != null)
        {
            int num4 = text.IndexOf(ChannelReplaceStr);
            int num5 = ChannelReplaceStr.Length;
            text = text.Remove(num4, num5);
            // "[00000000]" is an NGUI colour with zero alpha, so the placeholder becomes invisible
            // but still takes up width under the channel label.
            text = text.Insert(num4, ChatTool.SetTextColor("[00000000]", ChannelReplaceStr));
            int num6 = text.IndexOf(RETURN_STRING);
            // The channel and VIP label y positions depend on whether the first newline sits at
            // index 10.
            if (num6 == 10)
                mChannal.transform.localPosition = new Vector3(5f, -36f);
            else
                mChannal.transform.localPosition = new Vector3(5f, -10f);

            if (chatInfo.Vip > 0)
            {
                // The VIP text in the prefix is hidden in the same way, so the VIP label widget
                // shows over it.
                num4 = text.IndexOf(mVIPLabel.text);
                if (num4 >= 0)
                {
                    num5 = mVIPLabel.text.Length;
                    text = text.Remove(num4, num5);
                    text = text.Insert(num4, ChatTool.SetTextColor("[00000000]", mVIPLabel.text));
                    if (num6 == 10)
                        mVIPLabel.transform.localPosition = new Vector3(50f, -26f);
                    else
                        mVIPLabel.transform.localPosition = new Vector3(50f, 0);
                }
            }
            // In window mode the server and name colours use index 1 for team/friend messages and
            // 0 otherwise; only the first match of each string is recoloured.
            var arrayIndex = chatInfo.Channal == EChannalType.TeamOrFriend ? 1 : 0;
            if (chatInfo.IsKuaFu)
            {
                num4 = text.IndexOf(chatInfo.ServerName);
                if (num4 >= 0)
                {
                    num5 = chatInfo.ServerName.Length;
                    text = text.Remove(num4, num5);
                    text = text.Insert(num4, ChatTool.SetTextColor(ColorManager.ChatNameColor[arrayIndex], chatInfo.ServerName));
                }
            }

            if (!string.IsNullOrEmpty(chatInfo.Name))
            {
                var sb = MyStrBuilder.Get();
                sb.Append("[");
                sb.Append(chatInfo.Name);
                sb.Append("]");
                var name = sb.ToString();
                MyStrBuilder.Recycle(sb);
                num4 = text.IndexOf(name);
                if (num4 >= 0)
                {
                    num5 = name.Length;
                    text = text.Remove(num4, num5);
                    text = text.Insert(num4, ChatTool.SetTextColor(ColorManager.ChatNameColor[arrayIndex], name));
                }
            }
        }

        UIManager.SetLabel(mLabel, text);
        NGUITools.AddWidgetCollider(mLabel.gameObject);
        BoxCollider component = mLabel.GetComponent<BoxCollider>();
        if (component != null)
        {
            // Makes the collider 20 units taller than the label so taps near the text edges still
            // register.
            component.size = new Vector3(component.size.x, mLabel.height + 20, 0f);
        }
    }

    /// <summary>
    /// Replaces each known emotion token with SPACE_STRING and places an animated sprite over the
    /// gap. text is the string being rebuilt, and text2 is the part still to search. Emotion
    /// objects are taken from mEmotionRoot by index (num3) and created only when too few exist.
    /// </summary>
    private string MakeEmotionEnabled(string fulltext)
    {
        // Puts the placeholder in the label before SetUpNGUIText, so the measurements below use
        // this label's font settings.
        mLabel.text = SPACE_STRING;
        ChatTool.SetUpNGUIText(mLabel);
        int num = 0;
        int num2 = 0;
        string item = "";
        string text = fulltext;
        string text2 = fulltext;
        int num3 = 0;
        while (ChatTool.IsContainEmotion(text, text2, out num, out num2, out item))
        {
            Vector2 vector;
            List<UrlData> list = null;
            int num4;
            // This may insert newlines into text and returns the emotion's x and its cumulative
            // line offset.
            CalculateEmotionSpace(ref text, item, out vector, out num4, out list);
            m_ChatTextHeight = ((vector.y > 0.1f) ? vector.y : m_ChatTextHeight);
            // Searched again because CalculateEmotionSpace may have inserted newlines before the
            // token.
            num = text.IndexOf(item);
            num2 = num + text.Substring(text.IndexOf(item)).IndexOf("]");
            // Drops the first two characters and the closing bracket and parses the rest as the
            // id; an unparsable id becomes −1 and finds no table row.
            string str = item.Substring(2).Replace("]", "");
            int num5 = -1;
            if (!int.TryParse(str, out num5))
            {
                num5 = -1;
            }

            Tab_ChatExpression dataById = DataInstance<Tab_ChatExpression>.Instance.GetDataById(num5);
            if (dataById == null)
            {
                LogModule.ErrorLog("Emotion Id Is Not Find !");
                // An unknown id leaves its token in the text and moves text2 past it, so the loop
                // does not find it again.
                int skipIndex = text2.IndexOf(item);
                text2 = skipIndex >= 0 ? text2.Substring(skipIndex + item.Length) : "";
            }
            else
            {
                GameObject gameObject = null;
                if (mEmotionRoot.childCount > num3)
                {
                    gameObject = mEmotionRoot.GetChild(num3).gameObject;
                    gameObject.SetActive(true);
                }

                if (gameObject == null)
                {
                    // Created only when the root has no unused child at this index; it is
                    // reparented below, so Init can hide it next time.
                    gameObject = UnityEngine.Object.Instantiate(EmotionPrefab);
                }

                gameObject.name = num5.ToString();
                UISprite component = gameObject.GetComponent<UISprite>();
                if (component == null)
                {
                    LogModule.ErrorLog("UISprite is not Find !");
                }

                // Shows the first frame at once; the animation then cycles through the sprites
                // that start with Icon at the table's frame rate.
                component.spriteName = dataById.Icon + "01";
                component.pivot = UIWidget.Pivot.BottomLeft;
                component.MakePixelPerfect();
                component.keepAspectRatio = UIWidget.AspectRatioSource.Free;
                component.width = EmotionWidth;
                component.height = EmotionWidth;
                UISpriteAnimation uispriteAnimation = gameObject.GetComponent<UISpriteAnimation>();
                if (uispriteAnimation == null)
                {
                    uispriteAnimation = gameObject.AddComponent<UISpriteAnimation>();
                }

                uispriteAnimation.framesPerSecond = dataById.Frames;
                uispriteAnimation.namePrefix = dataById.Icon;
                uispriteAnimation.ResetToBeginning();
                // The drag, button and collider components are disabled so taps fall through to
                // the label's link handling.
                UIDragScrollView component2 = gameObject.GetComponent<UIDragScrollView>();
                if (component2 != null)
                {
                    component2.enabled = false;
                }

                UIButton component3 = gameObject.GetComponent<UIButton>();
                if (component3 != null)
                {
                    component3.enabled = false;
                }

                BoxCollider component4 = gameObject.GetComponent<BoxCollider>();
                if (component4 != null)
                {
                    component4.enabled = false;
                }

                gameObject.transform.parent = mEmotionRoot.gameObject.transform;
                // For an emotion on the first line of short text, y offset 52 (two lines of 26)
                // gives −52+9 = −43, which aligns the sprite's bottom-left pivot with that line.
                gameObject.transform.localPosition = new Vector3(vector.x, -m_ChatTextHeight + EmotionOffsetY, 0f);
                gameObject.transform.localRotation = Quaternion.identity;
                gameObject.transform.localScale = Vector3.one;
                text2 = text.Substring(num2 + 1);
                int length = text.Length;
                // Swaps the token for the two full-width spaces. For example, a 5-character token
                // gives a length change of −3, reported for links after position num.
                text = string.Concat(text.Substring(0, num), SPACE_STRING, text.Substring(num2 + 1));
                int length2 = text.Length;
                ChatTool.ResetUrlDataStartPosition(m_UrlDataList, 0, num, length2 - length);
                num3++;
            }
        }

        return text;
    }

    /// <summary>
    /// Works out where an emotion lands by measuring the stripped text. It walks character by
    /// character from the line start (num2) up to the token and starts a new line whenever the
    /// segment measures taller than LabelHeight. The result is x, a cumulative y in LabelHeight
    /// units, and the number of wraps; nothing is ever added to list.
    /// </summary>
    private void CalculateEmotionSpace(ref string text, string symbol, out Vector2 LeftSideSpace, out int nNextLineNum, out List<UrlData> list)
    {
        nNextLineNum = 0;
        LeftSideSpace = Vector2.zero;
        list = new List<UrlData>();
        // NGUI markup is stripped so that the measurements match the visible characters.
        string text2 = NGUIText.StripSymbols(text);
        int num = text2.IndexOf(symbol);
        int num2 = 0;
        // num2 marks the start of the current visual line; a wrap moves it back by one character,
        // and past a newline.
        for (int i = num2; i <= num; i++)
        {
            string text3 = text2.Substring(num2, i - num2);
            float y = NGUIText.CalculatePrintedSize(text3).y;
            if (i == num)
            {
                string text4 = text2.Substring(num2, i - num2) + SPACE_STRING;
                float y2 = NGUIText.CalculatePrintedSize(text4).y;
                // If the text before the emotion already wraps, the emotion sits after the last
                // character of the new line. For a non-TopLeft pivot, x is measured from the right
                // edge.
                if (y > LabelHeight)
                {
                    nNextLineNum++;
                    num2 = i - 1;
                    if (mLabel.pivot == UIWidget.Pivot.TopLeft)
                    {
                        LeftSideSpace.x = NGUIText.CalculatePrintedSize(text2.Substring(num2, i - num2)).x;
                    }
                    else
                    {
                        LeftSideSpace.x = LabelWidth - NGUIText.CalculatePrintedSize(text2.Substring(num2, i - num2)).x;
                    }

                    LeftSideSpace.y += LabelHeight;
                }
                else if (y2 > LabelHeight)
                {
                    // If the text fits but the emotion's placeholder would not, the emotion starts
                    // the next line at x 0.
                    nNextLineNum++;
                    LeftSideSpace.x = 0f;
                    num2 = i;
                    LeftSideSpace.y += LabelHeight;
                }
                else if (mLabel.pivot == UIWidget.Pivot.TopLeft)
                {
                    // No wrap: x is the width of the text before the emotion on this line (TopLeft
                    // pivot) or LabelWidth minus that width.
                    LeftSideSpace.x = NGUIText.CalculatePrintedSize(text2.Substring(num2, i - num2)).x;
                }
                else
                {
                    LeftSideSpace.x = LabelWidth - NGUIText.CalculatePrintedSize(text2.Substring(num2, i - num2)).x;
                }

                // Room for an emotion about two lines tall. If the line already holds a
                // placeholder, the space was reserved earlier, so one line is taken back and no
                // newline is added.
                LeftSideSpace.y += LabelHeight * 2;
                if (text2.Substring(num2, i - num2).Contains(SPACE_STRING))
                {
                    LeftSideSpace.y -= LabelHeight;
                    return;
                }

                // The inserted newline pushes the emotion's line down by one; a wrapped line gets
                // a second newline. Each insertion is reported so that link offsets stay aligned.
                text = text.Insert(num2, RETURN_STRING);
                ChatTool.ResetUrlDataStartPosition(m_UrlDataList, 0, num2, RETURN_STRING.Length);
                if (nNextLineNum != 0)
                {
                    text = text.Insert(num2, RETURN_STRING);
                    ChatTool.ResetUrlDataStartPosition(m_UrlDataList, 0, num2, RETURN_STRING.Length);
                }

                continue;
            }
            else
            {
                if (y > LabelHeight)
                {
                    nNextLineNum++;
                    LeftSideSpace.y += LabelHeight;
                    num2 = i - 1;
                    // A wrap that lands on a newline moves the line start past it.
                    if (text2[num2].Equals('\n'))
                    {
                        num2++;
                    }
                }

                continue;
            }
        }
    }

    /// <summary>
    /// Shows a table-driven big emotion outside chat windows. The background is resized around the
    /// sprite (+40 wide, +30 high) and the shout background to the background height plus 50.
    /// Because it runs after AutoChangeSize, this sizing wins. Negative ids, an unknown id or
    /// window mode leave the sprite hidden.
    /// </summary>
    public void SetBigEmotion(int nEmotionId)
    {
        if (mBigEmotionSp == null)
        {
            return;
        }

        mBigEmotionSp.gameObject.SetActive(false);
        if (nEmotionId < 0)
        {
            return;
        }

        if (m_ChatWindow != null)
        {
            return;
        }

        Tab_EmotionBase dataById = DataInstance<Tab_EmotionBase>.Instance.GetDataById(nEmotionId);
        if (dataById == null)
        {
            return;
        }

        mBigEmotionSp.gameObject.SetActive(true);
        mBigEmotionSp.spriteName = dataById.SpriteName;
        if (mBigEmotionSp.GetAtlasSprite() != null)
        {
            mBigEmotionSp.MakePixelPerfect();
        }

        // Uses mBackGround without a check; both sprites are children of the background, so a
        // found big emotion implies a background.
        mBackGround.width = mBigEmotionSp.width + BigEmotionOffsetX;
        mBackGround.height = mBigEmotionSp.height + BigEmotionOffsetY;
        if (mShoutSpecialBg)
            mShoutSpecialBg.height = mBackGround.height + 50;
    }

    /// <summary>
    /// Appends ChatTool.CloneUrlData results rather than the ChatInfo entries, so later offset
    /// edits act on this bubble's list. A null list adds no links.
    /// </summary>
    private void SetUrlData(List<UrlData> url)
    {
        if (url == null)
        {
            return;
        }

        for (int i = 0; i < url.Count; i++)
        {
            m_UrlDataList.Add(ChatTool.CloneUrlData(url[i]));
        }
    }

    /// <summary>
    /// Overwrites each link's span at StartPos with its ShowStr. The span length is unchanged, so
    /// each offset update receives a change of zero.
    /// </summary>
    private string ChangeUrldataShowName(string full)
    {
        for (int i = 0; i < m_UrlDataList.Count; i++)
        {
            int length = full.Length;
            full = full.Remove(m_UrlDataList[i].StartPos, m_UrlDataList[i].ShowStr.Length);
            full = full.Insert(m_UrlDataList[i].StartPos, m_UrlDataList[i].ShowStr);
            ChatTool.ResetUrlDataStartPosition(m_UrlDataList, i + 1, m_UrlDataList[i].StartPos, full.Length - length);
        }

        return full;
    }

    /// <summary>
    /// Wraps each link's visible text in link and colour markup, then turns the player's name into
    /// a TIP_PLAYER link. Offsets must already include every prefix, emotion and newline insertion.
    /// </summary>
    private string ReplaceUrlData(ChatInfo chatInfo, string full)
    {
        for (int i = 0; i < m_UrlDataList.Count; i++)
        {
            string text = "";
            // When this link ends exactly where the next one begins, a space is added after it so
            // that the two wrapped links stay separate.
            if (m_UrlDataList.Count > i + 1)
            {
                int num = m_UrlDataList[i].StartPos + m_UrlDataList[i].ShowStr.Length;
                if (num == m_UrlDataList[i + 1].StartPos)
                {
                    text = " ";
                }
            }

            string text2 = "";
            int startPos = m_UrlDataList[i].StartPos;
            int k = 0;
            int j = 0;
            // Collects the span from StartPos until every ShowStr character has been matched in
            // order. A mismatch (j−− then j++) keeps j in place, so newlines or placeholders
            // inserted inside the link are included in the span. For example, ShowStr "[Sword]"
            // over "[Sw\nord]" collects 8 characters. Collection stops at the end of full.
            while (j < m_UrlDataList[i].ShowStr.Length)
            {
                if (startPos + k >= full.Length)
                {
                    break;
                }

                text2 += full[startPos + k];
                if (!full[startPos + k].Equals(m_UrlDataList[i].ShowStr[j]))
                {
                    j--;
                }

                k++;
                j++;
            }

            int length = full.Length;

            // ShowStr temporarily holds the collected span so that Remove deletes exactly that
            // many characters.
            m_UrlDataList[i].ShowStr = text2;
            full = full.Remove(m_UrlDataList[i].StartPos, m_UrlDataList[i].ShowStr.Length);

            text2 = ChatTool.SetURLColor(ChatTool.GetUrlString(m_UrlDataList[i]), text2);
            m_UrlDataList[i].ShowStr = text2;
            full = full.Insert(m_UrlDataList[i].StartPos, ChatTool.GetFullUrlString(m_UrlDataList[i]) + text);
            // The growth from the markup and the space is reported for the links after i only.
            ChatTool.ResetUrlDataStartPosition(m_UrlDataList, i + 1, m_UrlDataList[i].StartPos, full.Length - length);
        }

        if (IsContainName)
        {
            var sb = MyStrBuilder.Get();
            sb.Append("[");
            sb.Append(chatInfo.Name);
            sb.Append("]");
            var text3 = sb.ToString();
            MyStrBuilder.Recycle(sb);
            // IsContainName is false for players and robots outside a window, so this name link is
            // built only in window mode.
            if (chatInfo.Guid > 0L || chatInfo.IsRobot)
            {
                //为名字添加颜色 + 链接
                string cacheFull = text3;
                int startIndex = full.IndexOf(text3);
                if (startIndex >= 0)
                {
                    full = full.Remove(startIndex, text3.Length);
                    // Only the first "[Name]" occurrence is linked; robots get the fixed "007"
                    // parameter in place of a Guid.
                    UrlData urlData = ChatTool.CreateUrlData(text3, 0, EChatUrlType.TIP_PLAYER, new[] { chatInfo.IsRobot ? "007" : chatInfo.Guid.ToString() });
                    string urlString = ChatTool.GetFullUrlString(urlData);
                    cacheFull = ChatTool.SetTextColor(ColorManager.MainChatNameColor, urlString);

                    // A space is added when the first link starts right where the name ends.
                    string appendSpaceStr = m_UrlDataList.Count > 0 && m_UrlDataList[0].StartPos == text3.Length ? " " : "";

                    full = full.Insert(startIndex, cacheFull + appendSpaceStr);
                    // Appended after the offset loop with start 0, so no later shift applies to
                    // it.
                    m_UrlDataList.Add(urlData);
                }
            }
        }

        return full;
    }

    //自动调整气泡大小
    private void AutoChangeSize()
    {
        // Fits the bubble to the text. Short text narrows the background and, on right-hand
        // bubbles, moves the label right by the same amount so that it stays against the right
        // edge. The height grows by one LabelHeight per extra line. It relies on Init having
        // restored the width, so the shrink does not add up across calls.
        ChatTool.SetUpNGUIText(mLabel);
        if (mBackGround != null)
        {
            int num = Mathf.CeilToInt(NGUIText.CalculatePrintedSize(mLabel.text).x);
            int num2 = Mathf.CeilToInt(mLabel.height);
            // With visible emotions, the shrink also applies at exactly two lines, because an
            // emotion line measures two lines tall; plain text shrinks only when shorter than two
            // lines.
            if (NGUITools.GetActiveChildCount(mEmotionRoot) > 0)
            {
                if (num2 <= LabelHeight * 2)
                {
                    if (isRight)
                    {
                        mLabel.transform.localPosition += new Vector3(LabelWidth - num, 0f, 0f);
                    }

                    // Example: LabelWidth 300 and text width 120 narrow the background by 180 and
                    // shift a right-hand label by +180.
                    mBackGround.width -= LabelWidth - num;
                }
            }
            else
            {
                if (num2 < LabelHeight * 2)
                {
                    if (isRight)
                    {
                        mLabel.transform.localPosition += new Vector3(LabelWidth - num, 0f, 0f);
                    }

                    mBackGround.width -= LabelWidth - num;
                }
            }

            //num2 / LabelHeight 计算有几行
            //这里调整气泡大小 需要减掉基础高度
            int heightAdjustNumber = LabelHeight * (num2 / LabelHeight - 1);
            // Integer division counts the lines; for example, a label height of 78 with
            // LabelHeight 26 gives 3 lines, so the height is 42+52 = 94.
            mBackGround.height = m_BaseHeight + heightAdjustNumber;

            if (mShoutSpecialBg)
                mShoutSpecialBg.height = 115 + heightAdjustNumber;
        }
    }

    /// <summary>
    /// Opens player details for the message sender. Cross-server senders only get a tip. Robots
    /// open the detail UI directly with the cached message, and other senders trigger a user-info
    /// request by Guid. It needs a prior SetChatInfo, because m_CacheChatInfo is read without a
    /// check.
    /// </summary>
    public void OnHeadIconBtnClick()
    {
        if (m_CacheChatInfo.IsKuaFu)
        {
            MessageTipManager.ShowTips(2234);
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        // The head icon position in UI root space is stored for the detail UI to use.
        Vector3 chatUrlPosition = UIRoot.list[0].transform.InverseTransformPoint(mHeadIcon.cachedTransform.TransformPoint(Vector3.zero));
        GameManager.gameManager.PlayerDataPool.ChatUrlPosition = chatUrlPosition;
        // A new ChatInfo is initialised from the cached one, so the pool holds its own object, not
        // this bubble's.
        ChatInfo chatInfo = new ChatInfo();
        chatInfo.Init(m_CacheChatInfo, false);
        GameManager.gameManager.PlayerDataPool.CacheChatInfo = chatInfo;
        if (m_CacheChatInfo.IsRobot)
        {
            UIManager.ShowUI(UIInfo.PlayerDetailUI, OpenUIOnCall_PlayerDetail, new object[]
            {
                true,
                m_CacheChatInfo
            });
            return;
        }

        // The request uses SendGuid, which SetChatInfo copied from the message.
        CG_ChatUserInfo_Ask cg_ChatUserInfo_Ask = new CG_ChatUserInfo_Ask();
        cg_ChatUserInfo_Ask.Guid = SendGuid;
        NetworkSystem.Instance.SendMessage(cg_ChatUserInfo_Ask);
    }

    /// <summary>
    /// Callback for the detail UI: vParam[0] is the robot flag and vParam[1] the ChatInfo, in the
    /// order OnHeadIconBtnClick builds them.
    /// </summary>
    private static void OpenUIOnCall_PlayerDetail(bool bSync, object[] vParam)
    {
        GameObject UIObject = UIManager.GetUIByUIInfo(UIInfo.PlayerDetailUI);
        if (UIObject == null)
        {
            return;
        }

        var component =
            ComponentFactory.Inst.GetComponent<PlayerDetailLogic>(UIObject);
        component.IsRobot = (bool)vParam[0];
        component.SetRobotInfo(vParam[1] as ChatInfo);
        component.UpdatePosition(true);
    }

    /// <summary>
    /// The bubble side comes from "right" in the object name, and PlayerDataPool.FriendTip is
    /// written to match on each call.
    /// </summary>
    private bool IsRight()
    {
        if (gameObject.name.Contains("right"))
        {
            GameManager.gameManager.PlayerDataPool.FriendTip = true;
            return true;
        }

        GameManager.gameManager.PlayerDataPool.FriendTip = false;
        return false;
    }

    private UILabel mLabel = null;

    /// <summary>
    /// Parent of the emotion sprites; its children are reused in index order and hidden by Init.
    /// </summary>
    private Transform mEmotionRoot = null;

    private UILabel mChannal = null;

    private UISprite mChannelBg = null;

    private UILabel mVIPLabel = null;

    private UISprite m_DaWanKaIcon = null;

    private UILabel mName = null;

    private UILabel mLevel = null;

    private UISprite mHeadIcon = null;

    private UISprite mHeadPeiShi = null;

    private UISprite mBackGround = null;

    /// <summary>
    /// Template cloned when the root has too few emotion children.
    /// </summary>
    private GameObject EmotionPrefab = null;

    private UISprite m_SoundSprite = null;

    private UILabel m_SendTime = null;

    private UILabel m_ServerName = null;

    /// <summary>
    /// True for the main player's own messages; chooses right-side alignment in AutoChangeSize and
    /// the mirroring of the world channel background.
    /// </summary>
    private bool isRight = false;

    private UISprite mBigEmotionSp = null;

    private UISprite mShoutSpecialBg = null;

    /// <summary>
    /// Width of SPACE_STRING, measured in Init.
    /// </summary>
    private float SPACE_WIDTH = 0f;

    /// <summary>
    /// Line height used for emotion y placement; set in Init and updated by MakeEmotionEnabled from
    /// CalculateEmotionSpace's y.
    /// </summary>
    private float m_ChatTextHeight = 0f;

    /// <summary>
    /// Two full-width spaces that stand in for an emotion in the text and reserve its width.
    /// </summary>
    private string SPACE_STRING = "　　";

    /// <summary>
    /// This bubble's links, with character offsets into the text being built; Init clears the list
    /// on every fill.
    /// </summary>
    private List<UrlData> m_UrlDataList = null;

    private long SendGuid = -1L;

    /// <summary>
    /// Whether SetText puts the "[name]" prefix into the body; set by SetChatBoardInfo.
    /// </summary>
    private bool IsContainName = false;

    /// <summary>
    /// Background width from Awake, restored by Init before each resize.
    /// </summary>
    private int BackGroundWidth = 0;

    private int LabelPosX = 0;

    /// <summary>
    /// Height of one text line; AutoChangeSize and CalculateEmotionSpace measure in multiples of
    /// it.
    /// </summary>
    private int LabelHeight = 26;

    /// <summary>
    /// Full text width; AutoChangeSize narrows the background by the width this much text does not
    /// use.
    /// </summary>
    private int LabelWidth = 300;

    /// <summary>
    /// The sound icon's original x, added to the prefix width when the icon is placed.
    /// </summary>
    private float SoundSpriteOffsetX = 0f;

    private string RETURN_STRING = "\n";

    /// <summary>
    /// Placeholder for the channel label in window mode; SetText makes it transparent after
    /// colouring.
    /// </summary>
    private string ChannelReplaceStr = "*******";

    /// <summary>
    /// Null for bubbles, set for chat-window rows; many branches switch on it.
    /// </summary>
    private ChatWindow m_ChatWindow = null;

    /// <summary>
    /// Emotion sprite size in both directions; recomputed in Awake from the line height.
    /// </summary>
    private int EmotionWidth = 32;

    private int EmotionOffsetY = 9;

    private int BigEmotionOffsetX = 40;

    private int BigEmotionOffsetY = 30;

    /// <summary>
    /// Gaps added after each header item's width when the next position is computed.
    /// </summary>
    private int Channel_Vip_Offset = 4;

    private int Vip_Name_Offset = 4;

    private int Name_Server_Offset = 6;

    private int Server_Time_Offset = 6;

    /// <summary>
    /// Sprite names for the level flag: peak levels, normal levels and HuaShen levels.
    /// </summary>
    private string DianFengLvl = "DianFengLvl_00";

    private string NormalLvl = "DianFengLvl_01";

    private string HuaShenLvl = "DianFengLvl_03";

    /// <summary>
    /// Background height for a single line; extra lines add LabelHeight each.
    /// </summary>
    private int m_BaseHeight = 42;

    private ChatInfo m_CacheChatInfo = null;

    /// <summary>
    /// Optional label (slot 18) for the send time that SetTime fills.
    /// </summary>
    private UILabel m_Time;

    private GameObject mSprite;
}
