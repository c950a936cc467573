/*
 * Drives a one-to-one friend chat panel. It shows the chosen friend's relation info and lists the
 * chat history with them. It sends text messages with emotion tags and link data, and runs a
 * hold-to-talk voice recording that is cancelled by dragging up. Awake binds the UI by fixed index
 * from AttributeList and registers event handlers, and OnDisable unregisters them.
 * SetBaseInfoToSendMessagePanel caches the friend's guid and details, which the send, clear and
 * add-friend actions then read. Update advances the speech state machine and flips the input
 * label's pivot, while mUrlDataList holds link positions that input tracking, the length check and
 * sending each shift as the text changes.
 */
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;
using Games;
using Games.GlobeDefine;
using Games.LogicObj;

public class SendMessagePanelLogic : ComponentBase
{
    /// <summary>
    /// States of the voice button. Each state except Invalid maps to one indicator object in
    /// SetSpeechState, and Invalid hides the whole speech panel.
    /// </summary>
    enum SpeechState
    {
        Invalid,
        Start,
        End,
        Cancle,
        WaitRead
    }

    private UnityEngine.GameObject m_SpeakBtn;

    private UnityEngine.GameObject m_RelationObj;
    private UnityEngine.GameObject m_WarmmingObj;

    private UnityEngine.GameObject m_AddFriendBtn;

    private UILabel m_FriendType;
    private UILabel m_FriendRelationValue;

    private ChatUIInput m_ChatMessage;

    private UnityEngine.GameObject m_ChatTable;
    private ChatListView m_ListView;
    private UIScrollView m_ChatScrollView;
    private TweenPosition m_TweenPosition;


    private ChatMissionTipUILogic m_chatMissionPanel;

    public ChatEmotionForFriend EmotionPanel = null;

    private UnityEngine.GameObject SpeechPanel = null;
    private UnityEngine.GameObject StartSpeech = null;
    private UnityEngine.GameObject EndSpeech = null;
    private UnityEngine.GameObject CancleSpeech = null;
    private UnityEngine.GameObject WaitReadSpeech = null;

    private UILabel InputLabel;
    private SpeechState m_SpeechState;

    /// <summary>
    /// Link entries whose StartPos values are character offsets into the input text.
    /// OnInputFieldChange keeps them in step with edits, ChackMsgLength and ResetUrlStartPositon
    /// shift them, and MessageBtnOnClick empties the list after each send.
    /// </summary>
    List<UrlData> mUrlDataList = new List<UrlData>();
    /// <summary>
    /// Chats sent from this panel; this class only appends to it, once per successful send.
    /// </summary>
    List<ChatInfo> mChatInfoList = new List<ChatInfo>();

    private Obj_MainPlayer objMainPlayer
    {
        get
        {
            return Singleton<ObjManager>.Instance.MainPlayer;
        }
    }
    /// <summary>
    /// Returns the live list, not a copy, so entries a caller adds are included in the next send.
    /// </summary>
    public List<UrlData> GetUrlDataDic()
    {
        return mUrlDataList;
    }

    public List<ChatInfo> GetSendedChatList()
    {
        return mChatInfoList;
    }

    public UIInput mChatMessage
    {
        get
        {
            return this.m_ChatMessage;
        }
    }

    /// <summary>
    /// Label width threshold for ChangeInputLabelPos. At 390 or wider the input label is pivoted
    /// right so it grows leftward from the right position.
    /// </summary>
    const int WIDTH = 390;

    bool m_IsPosRight = false;
    bool m_IsPressSoundBtn = false;

    int ChatStep = 0;
  
    public bool IsPanelActive { get; set; }

    const int EMOTIONLENGTH = 2;
    /// <summary>
    /// Limit checked by ChackMsgLength, where each recognised emotion tag counts as two characters
    /// and all other text counts per character.
    /// </summary>
    const int MSGMAXLENGTH = 50;


    private UnityEngine.GameObject m_DeleteChatRecordObj;
    private UILabel m_DeleteContent;
    private UIButton m_DeleteOkBtn;
    private UIButton m_DeleteCancleBtn;
    private UIButton m_DeleteCloseBtn;

    #region SoundBtn
    /// <summary>
    /// How far, in screen units, the touch must rise above the lowest Y reached during a drag
    /// before the recording switches to Cancle.
    /// </summary>
    float TouchDelay = 40;

    float TouchPositionY = 0;

    /// <summary>
    /// In WaitRead, once ChatManager.GetSpeechTime exceeds this value, UpdateSpeechState returns
    /// the state to Invalid.
    /// </summary>
    float SpeechOutTime = 3;

    bool IsDragSoundBtn = false;

    /// <summary>
    /// Defaults to 10 and is replaced on every press by the Tab_ChatLimit row for SingleChat. Once
    /// GetSpeechTime exceeds it in End, the release path runs on its own.
    /// </summary>
    float MaxSpeechDuration = 10;
    #endregion

    #region 语音聊天
    /// <summary>
    /// Binds fields by position, so the AttributeList must hold at least 23 objects and 4 buttons
    /// in exactly this order, and a shorter list throws. It also wires the delete-dialog buttons,
    /// the voice button gestures, the four action buttons and the input change handler.
    /// </summary>
    private void InitInspector()
    {
        var list = GetComponent<AttributeList>();
        var UiObjList = list.m_lstGameObj;
        var Btn = list.m_lstUIButton;

        m_SpeakBtn = UiObjList[0];
        m_RelationObj = UiObjList[1];
        m_WarmmingObj = UiObjList[2];
        m_AddFriendBtn = UiObjList[3];
        m_FriendType = UiObjList[4].GetComponent<UILabel>();
        m_FriendRelationValue = UiObjList[5].GetComponent<UILabel>();

        m_ChatMessage = UiObjList[6].GetComponent<ChatUIInput>();
        // This label is the one ChangeInputLabelPos moves and re-pivots.
        InputLabel = m_ChatMessage.label;

        m_ChatTable = UiObjList[7];
        m_ListView = CheckAndAddComp<ChatListView>(UiObjList[8],true);
        m_ChatScrollView = UiObjList[9].GetComponent<UIScrollView>();

        EmotionPanel = CheckAndAddComp<ChatEmotionForFriend>(UiObjList[10],true);

        SpeechPanel = UiObjList[11];
        StartSpeech = UiObjList[12];
        EndSpeech = UiObjList[13];
        CancleSpeech = UiObjList[14];
        WaitReadSpeech = UiObjList[15];

        m_TweenPosition = UiObjList[16].GetComponent<TweenPosition>();

        m_chatMissionPanel = CheckAndAddComp<ChatMissionTipUILogic>(UiObjList[17],true);

        //删除聊天记录需要的组件
        m_DeleteChatRecordObj = UiObjList[18];
        m_DeleteContent = UiObjList[19].GetComponent<UILabel>();
        m_DeleteOkBtn = UiObjList[20].GetComponent<UIButton>();
        m_DeleteOkBtn.onClick.Add(new EventDelegate(this.OkBtnOnClick));
        m_DeleteCancleBtn = UiObjList[21].GetComponent<UIButton>();
        m_DeleteCancleBtn.onClick.Add(new EventDelegate(this.OnCancleBtnClick));
        m_DeleteCloseBtn = UiObjList[22].GetComponent<UIButton>();
        m_DeleteCloseBtn.onClick.Add(new EventDelegate(this.OnCloseBtnClick));

        // A trigger is added when the speak button has none, so the press, release and drag
        // handlers below always have a source.
        UIEventTrigger trigger = m_SpeakBtn.GetComponent<UIEventTrigger>();
        if (trigger == null)
        {
            trigger = m_SpeakBtn.AddComponent<UIEventTrigger>();
        }
        trigger.onPress.Add(new EventDelegate(this.AudioBtnOnPress));
        trigger.onRelease.Add(new EventDelegate(this.AudioBtnRelease));
        trigger.onDragStart.Add(new EventDelegate(this.OnDragStart));
        trigger.onDragEnd.Add(new EventDelegate(this.OnDragEnd));
        trigger.onDrag.Add(new EventDelegate(this.OnDrag));

        // Button order is send, add friend, open emotions, clear chat.
        Btn[0].onClick.Add(new EventDelegate(this.MessageBtnOnClick));
        Btn[1].onClick.Add(new EventDelegate(this.AddFriendBtnOnClick));
        Btn[2].onClick.Add(new EventDelegate(this.OpenEmtionClick));
        Btn[3].onClick.Add(new EventDelegate(this.ClearChatBtnOnClick));

        // The input's change event feeds OnInputFieldChange, which keeps link positions in step
        // with edits.
        m_ChatMessage.onChange.Add(new EventDelegate(OnInputFieldChange));
    }

    /// <summary>
    /// Both this and OnCancleBtnClick just hide the delete dialog; they differ only in the sound
    /// effect they play.
    /// </summary>
    void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        CloseChatRecordPanel();
    }

    void OnCancleBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CloseChatRecordPanel();
    }

    /// <summary>
    /// InitInspector must run first because the speech state call and the later handlers use the
    /// fields it binds.
    /// </summary>
    public override void Awake()
    {
        InitInspector();

        m_IsPosRight = false;
        SetSpeechState(SpeechState.Invalid);
        IsPanelActive = true;

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateFriendMessage, this.UpdateChatMessage);
        CEventManager.Instance.RegisterEvent<FriendItem, string, string, string>(EEventType.Event_SetBaseInfoToSendMessagePanel, SetBaseInfoToSendMessagePanel);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OpenChatMissionPanelInFriendUI, OpenMissionPanel);
        this.CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Resets any recording, marks the panel inactive and removes the three handlers that Awake
    /// registered.
    /// </summary>
    public override void OnDisable()
    {
        SetSpeechState(SpeechState.Invalid);

        IsPanelActive = false;

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateFriendMessage, this.UpdateChatMessage);
        CEventManager.Instance.UnRegisterEvent<FriendItem, string, string, string>(EEventType.Event_SetBaseInfoToSendMessagePanel, SetBaseInfoToSendMessagePanel);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OpenChatMissionPanelInFriendUI, OpenMissionPanel);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }
    /// <summary>
    /// Speech timing advances on every call, but the label position is only adjusted while the
    /// object is active.
    /// </summary>
    public override void Update()
    {
        UpdateSpeechState();

        if (gameObject.activeSelf)
        {
            ChangeInputLabelPos();
        }

    }

    /// <summary>
    /// 设置数据
    /// </summary>
    private void SetBaseInfoToSendMessagePanel(FriendItem vItem, string vType0, string vType1, string vType2)
    {
        switch (vItem.FriendType)
        {
            case 0:
                m_FriendType.text = vType0;
                if (!m_WarmmingObj.activeSelf)
                {
                    m_RelationObj.SetActive(false);
                    m_WarmmingObj.SetActive(true);
                }
                break;
            case 2:
                if (vItem.FriendPoint >= 1000)
                {
                    m_FriendType.text = vType2;
                }
                else
                {
                    m_FriendType.text = vType1;
                }
                if (m_WarmmingObj.activeSelf)
                {
                    m_RelationObj.SetActive(true);
                    m_WarmmingObj.SetActive(false);
                }
                m_FriendRelationValue.text = vItem.FriendPoint.ToString();
                break;
        }
        m_FriendItem = vItem;
        this.CacheGuid = vItem.Guid;
        this.CacheName = m_FriendItem.Name;
        this.CacheMenPai = m_FriendItem.MenPai;
        this.CacheLevel = m_FriendItem.Level;
        this.CacheSex = m_FriendItem.Sex;
    }

    /// <summary>
    /// 更新chat消息
    /// </summary>
    public void UpdateChatMessage()
    {
        NGUITools.DestroyChildren(this.m_ChatTable.transform);
        this.m_ListView.lstItems.Clear();

        if (m_FriendItem == null)
        {
            return;
        }

        var lstInfos = GameManager.gameManager.FriendManager.GetChatlistByGuid(this.CacheGuid);
        if (lstInfos != null && lstInfos.Count > 0)
        {
            m_ListView.AddList(lstInfos);

            var height = m_ListView.GetHeight();
            if (height >= this.m_ChatScrollView.panel.baseClipRegion.w)
            {
                this.m_ChatScrollView.contentPivot = UIWidget.Pivot.Bottom;
            }
            else
            {
                this.m_ChatScrollView.contentPivot = UIWidget.Pivot.Top;
            }
            this.m_ChatScrollView.ResetPosition();
        }
    }

    /// <summary>
    /// Dictionary strings may hold a literal backslash-n pair, which is turned into a real newline
    /// for the tips box.
    /// </summary>
    public void HelpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        //打开提示框
        HelpTipsUI.OpenWaitBox(
            StrDictionary.GetClientDictionaryString(2725).Replace("\\n", "\n"),
            StrDictionary.GetClientDictionaryString(2724),NGUIText.Alignment.Left, 0);
    }

    /// <summary>
    /// 发送聊天按钮
    /// </summary>
    public void MessageBtnOnClick()
    {
        if (CacheGuid == -1 || string.IsNullOrEmpty(m_ChatMessage.value) ||
            m_ChatMessage.value.Equals(StrDictionary.GetClientDictionaryString(2002142)))
        {
            return;
        }

        // StartPos values are saved because ChackMsgLength shifts them while it rewrites emotion
        // tags. If the check fails they are restored, a tip is shown and the input stays as it
        // was.
        string old = m_ChatMessage.value;
        string new1 = old;
        List<int> oldStartPos = new List<int>();
        for (int i = 0; i < mUrlDataList.Count; i++)
        {
            oldStartPos.Add(mUrlDataList[i].StartPos);
        }
        if (!ChackMsgLength(old,ref new1))
        {
            for (int i = 0; i < mUrlDataList.Count && i < oldStartPos.Count; i++)
            {
                mUrlDataList[i].StartPos = oldStartPos[i];
            }
            MessageTipManager.ShowTips(2220);
            return;
        }

        // The sent text has its symbols stripped, so the link offsets are moved left by one for
        // each character that stripping removed.
        string withChar = NGUIText.StripSymbols(new1);
        ResetUrlStartPositon(withChar, new1);

        var msg = new CG_ChatSendMsg();
        msg.Message = withChar;
        msg.TargetId = CacheGuid;
        msg.MsgType = (int)EChannalType.SingleChat;
        msg.UrlData.AddRange(mUrlDataList);

        NetworkSystem.Instance.SendMessage(msg);

        var chat = ChatTool.AllocChat();
        // The local record is built from the stripped raw input, so it keeps emotion names as
        // typed rather than the index form sent to the server.
        chat.Init((EChannalType)EChannalType.SingleChat, NGUIText.StripSymbols(m_ChatMessage.value), msg.UrlData, (long)objMainPlayer.ServerID, objMainPlayer.BaseAttr.RoleName,
            GameManager.gameManager.PlayerDataPool.VipLvl, objMainPlayer.MenPai, objMainPlayer.BaseAttr.Level,true,false,
            -1L, -1L, -1, null, -1, -1, -1, false, -1, GameManager.gameManager.PlayerDataPool.QQGameData.QQDataWanKaInfo);
        mChatInfoList.Add(chat);
        GameManager.gameManager.ChatManager.AddSendHistoryMessage(chat);
        //一起发送UrlData，此处清空UrlData，以准备下次使用
        mUrlDataList.Clear();
        m_ChatMessage.value = string.Empty;
    }

    /// <summary>
    /// Compares the stripped string with the unstripped one character by character. At the first
    /// mismatch at index i, it removes that character from the old copy, decrements every StartPos
    /// greater than i and rechecks the same i. For example, if "ab[x]cd" became "abcd", a link at 5
    /// would step down to 2 across three mismatches. Characters past the end of nStr are never
    /// examined.
    /// </summary>
    void ResetUrlStartPositon(string nStr, string nOldStr)
    {
        for (int i = 0; i < nStr.Length; i++)
        {
            if (!nStr[i].Equals(nOldStr[i]))
            {
                nOldStr = nOldStr.Remove(i, 1);
                for (int j = 0; j < mUrlDataList.Count; j++)
                {
                    if (i < mUrlDataList[j].StartPos)
                    {
                        mUrlDataList[j].StartPos--;
                    }
                }
                i--;
            }
            else continue;
        }
    }

    /// <summary>
    /// Pushes the offset of every "[:" onto a stack, so the last opener sits on top. It then pairs
    /// the last "]" in delete with that top opener and truncates delete at the "]". A "]" before
    /// opener+3, as in "[:]", drops the opener. A name found in Tab_ChatExpression is rewritten in
    /// newStr as its list index, so "hi[:smile]" with smile at index 3 becomes "hi[:3]" and counts
    /// 2+2=4. An unknown name keeps its opener for an earlier "]".
    /// </summary>
    bool ChackMsgLength(string msg, ref string newStr)
    {
     
        bool bRet = true;
        int nLength = 0;
        int nExpress = 0;
        // Openers are held on a stack so tags are paired from the end of the message backwards.
        Stack<int> pos = new Stack<int>();
        List<Tab_ChatExpression> express = DataInstance<Tab_ChatExpression>.Instance.ListData;

        string str = msg;
        string match = msg;
        string delete = msg;
        int offset = 0;

        while (match.Contains("[:"))
        {
            int index = match.IndexOf("[:");
            offset += index;
            pos.Push(offset);
            match = match.Substring(index + 2);
            offset += 2;
        }

        while (delete.Contains("]"))
        {
            if (pos.Count == 0)
                break;

            int index = delete.LastIndexOf("]");

            if (index < pos.Peek() + 3)
            {
                pos.Pop();
                continue;
            }

            string expressStr = delete.Substring(pos.Peek() + 2, index - pos.Peek() - 2);
            string realContent = delete.Substring(pos.Peek(), index - pos.Peek() + 1);
            bool bContentExist = false;
            int expressId = -1;
            for (int i = 0; i < express.Count; i++)
            {
                if (expressStr.Equals(express[i].Name))
                {
                    bContentExist = true;
                    expressId = i;
                    break;
                }
            }

            if (!bContentExist)
            {
                delete = delete.Remove(index);
            }
            else
            {
                // str loses the whole tag, so it ends holding only the characters that count one
                // each toward the limit.
                str = str.Remove(pos.Peek(), index - pos.Peek() + 1);
                int nSaveIndex = -1;
                // Every occurrence of the same tag in newStr is replaced, and the links are
                // shifted by the length change through ResetUrlDataStartPosition.
                while (true)
                {
                    nSaveIndex = newStr.IndexOf(realContent);
                    if (nSaveIndex < 0)
                        break;

                    var nStrLenth = newStr.Length;
                    newStr = newStr.Remove(nSaveIndex, realContent.Length);

                    newStr = newStr.Insert(nSaveIndex, "[:" + expressId.ToString() + "]");

                    ChatTool.ResetUrlDataStartPosition(mUrlDataList, 0, nSaveIndex, newStr.Length - nStrLenth);
                }
                delete = delete.Remove(index);
                pos.Pop();

                nExpress++;
            }
        }

        // newStr may already be rewritten when this returns false; the caller discards it in that
        // case.
        nLength = str.Length + nExpress * 2;
        if (nLength > MSGMAXLENGTH)
        {
            bRet = false;
        }

        return bRet;
    }

    public void AddFriendBtnOnClick()
    {
        GameManager.gameManager.FriendManager.PreAddOrDelFriend(CacheName, CacheMenPai, CacheLevel, CacheGuid, true, CacheSex);
    }

    /// <summary>
    /// 打开表情
    /// </summary>
    public void OpenEmtionClick()
    {
        m_TweenPosition.PlayForward();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (EmotionPanel == null)
        {
            return;
        }

        if (EmotionPanel.gameObject.activeSelf)
        {
            return;
        }
        EmotionPanel.gameObject.SetActive(true);
    }

    /// <summary>
    /// Only opens the confirmation dialog naming the friend; OkBtnOnClick does the actual clearing.
    /// </summary>
    public void ClearChatBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (CacheGuid == -1)
        {
            return;
        }
        var content = StrDictionary.GetClientDictionaryString(2712, CacheName);
        m_DeleteContent.text = content;
        m_DeleteChatRecordObj.SetActive(true);
    }

    void CloseChatRecordPanel()
    {
        m_DeleteChatRecordObj.SetActive(false);
    }

    /// <summary>
    /// Clears the stored history for the cached guid, then rebuilds the list so the destroyed rows
    /// do not come back.
    /// </summary>
    public void OkBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        GameManager.gameManager.FriendManager.ClearChatByGuid(CacheGuid);
        UpdateChatMessage();
        CloseChatRecordPanel();
    }

    public void CloseMsgBtnOnClick()
    {
        MessageBoxLogic.CloseBox();
    }

    #endregion

    /// <summary>
    /// Presses are ignored while a sent recording is in WaitRead. Background music and effects are
    /// paused here and resumed by AudioBtnRelease. The press Y is the starting baseline for
    /// drag-to-cancel, and the duration limit is refreshed from the table.
    /// </summary>
    public void AudioBtnOnPress()
    {
        if (m_SpeechState == SpeechState.WaitRead)
        {
            return;
        }

        GameManager.gameManager.SoundManager.BGMPause();
        GameManager.gameManager.SoundManager.SoundEffectPause();

        // Resetting first clears any stale drag or press flags before a new recording starts.
        SetSpeechStateInvalid();

        m_IsPressSoundBtn = true;
        SetSpeechState(SpeechState.Start);
        GameManager.gameManager.ChatManager.BeginSpeech(EChannalType.SingleChat, CacheGuid);
        TouchPositionY = UICamera.currentTouch.pos.y;

        Tab_ChatLimit item = DataInstance<Tab_ChatLimit>.Instance.GetDataById((int)EChannalType.SingleChat);
        if (item != null)
        {
            MaxSpeechDuration = item.MaxSpeechDuration;
        }
    }

    /// <summary>
    /// Sound is resumed before any check, so even an ignored release restores the audio paused on
    /// press. A registered press in Cancle cancels the recording. Otherwise the result of EndSpeech
    /// decides: false resets the state with a tip, and true moves to WaitRead. UpdateSpeechState
    /// also calls this when the duration limit is reached.
    /// </summary>
    public void AudioBtnRelease()
    {
        GameManager.gameManager.SoundManager.BGMGoesOn();
        GameManager.gameManager.SoundManager.SoundEffectGosOn();

        if (!m_IsPressSoundBtn)
        {
            return;
        }

        if (m_SpeechState == SpeechState.Invalid || m_SpeechState == SpeechState.WaitRead)
        {
            return;
        }

        m_IsPressSoundBtn = false;
        
        if (m_SpeechState == SpeechState.Cancle)
        {
            GameManager.gameManager.ChatManager.CancleSpeech();
            SetSpeechStateInvalid();
            MessageTipManager.ShowTips(2221);
            return;
        }


        if (!GameManager.gameManager.ChatManager.EndSpeech())
        {
            SetSpeechStateInvalid();
            MessageTipManager.ShowTips(2212);
        }
        else
        {
            SetSpeechState(SpeechState.WaitRead);
        }
    }

    /// <summary>
    /// The checks run in sequence, so a state set by one block is seen by the next block in the
    /// same call. Start turns into End once GetSpeechTime exceeds 1. End auto-releases past
    /// MaxSpeechDuration, and WaitRead ends past SpeechOutTime. Cancle has no timed exit here and
    /// waits for release.
    /// </summary>
    private void UpdateSpeechState()
    {
        if (m_SpeechState == SpeechState.Invalid)
        {
            return;
        }

        if (m_SpeechState == SpeechState.Start)
        {
            if (GameManager.gameManager.ChatManager.GetSpeechTime() > 1)
            {
                SetSpeechState(SpeechState.End);
            }
        }

        if (m_SpeechState == SpeechState.End)
        {
            if (GameManager.gameManager.ChatManager.GetSpeechTime() > MaxSpeechDuration)
            {
                AudioBtnRelease();
            }
        }

        if (m_SpeechState == SpeechState.WaitRead)
        {
            if (GameManager.gameManager.ChatManager.GetSpeechTime() > SpeechOutTime)
            {
                SetSpeechStateInvalid();
            }
        }
    }

    /// <summary>
    /// A new drag resets the cancel baseline to the current touch height.
    /// </summary>
    public void OnDragStart()
    {
        IsDragSoundBtn = true;
        TouchPositionY = UICamera.currentTouch.pos.y;
    }

    /// <summary>
    /// The baseline follows the lowest Y reached, and cancelling needs a rise of more than
    /// TouchDelay above it. With a baseline of 100, Y 141 cancels and Y 140 does not. Once in
    /// Cancle the state stays there until release.
    /// </summary>
    public void OnDrag()
    {
        if (!IsDragSoundBtn)
        {
            return;
        }

        if (m_SpeechState == SpeechState.Invalid || m_SpeechState == SpeechState.WaitRead)
        {
            return;
        }

        if (m_SpeechState == SpeechState.Cancle)
        {
            return;
        }

        if (TouchPositionY > UICamera.currentTouch.pos.y)
        {
            TouchPositionY = UICamera.currentTouch.pos.y;
        }

        if (UICamera.currentTouch.pos.y > TouchPositionY + TouchDelay)
        {
            SetSpeechState(SpeechState.Cancle);
        }
    }

    public void OnDragEnd()
    {
        IsDragSoundBtn = false;
    }

    /// <summary>
    /// Clears the drag and press flags as well, so a later release or drag does nothing until the
    /// next press.
    /// </summary>
    public void SetSpeechStateInvalid()
    {
        SetSpeechState(SpeechState.Invalid);
        IsDragSoundBtn = false;

        m_IsPressSoundBtn = false;
    }

    /// <summary>
    /// Setting the same state again returns at once. Otherwise all four indicators are hidden and
    /// only the one for the new state is shown. Invalid falls through to hide the whole panel, and
    /// any unlisted value leaves the panel shown with no indicator.
    /// </summary>
    private void SetSpeechState(SpeechState state)
    {
        if (m_SpeechState == state)
        {
            return;
        }

        m_SpeechState = state;

        SpeechPanel.SetActive(true);
        StartSpeech.SetActive(false);
        EndSpeech.SetActive(false);
        CancleSpeech.SetActive(false);
        WaitReadSpeech.SetActive(false);

        switch (state)
        {
            case SpeechState.Start:
                StartSpeech.SetActive(true);
                return;
            case SpeechState.End:
                EndSpeech.SetActive(true);
                return;
            case SpeechState.Cancle:
                CancleSpeech.SetActive(true);
                return;
            case SpeechState.WaitRead:
                WaitReadSpeech.SetActive(true);
                return;
            case SpeechState.Invalid:                
                break;
            default:
                return;
        }
        SpeechPanel.SetActive(false);
    }
    /// <summary>
    /// Strips newlines from the input so a message stays on a single line.
    /// </summary>
    public void OnInputChange()
    {
        if (m_ChatMessage.value.Contains("\n"))
        {
            m_ChatMessage.value = m_ChatMessage.value.Replace("\n", "");

        }
    }

    public void OpenMissionPanel(int nMissionId)
    {
        if (m_chatMissionPanel != null)
        {
            m_chatMissionPanel.ShowChatMissionPanel(nMissionId);
        }
    }

    /// <summary>
    /// Hides the history rows without destroying them; UpdateChatMessage is what destroys and
    /// rebuilds them.
    /// </summary>
    public void HideGridItem()
    {
        if (m_ChatTable != null)
        {
            Transform item = m_ChatTable.transform;
            if (item.childCount > 0)
            {
                for (int i = 0; i < item.childCount; i++)
                {
                    if (item.GetChild(i) != null)
                    {
                        item.GetChild(i).gameObject.SetActive(false);
                    }
                }
            }
        }
    }



    /// <summary>
    /// The input text as last seen, compared with the new value to work out how an edit moved the
    /// links.
    /// </summary>
    private string mInputStr = "";
    /// <summary>
    /// Equal text changes nothing, and new text that contains the old text only updates the record.
    /// Empty text drops every link. Otherwise a link past the new end is dropped. A link with an
    /// unchanged prefix is kept only if its ShowStr still sits at StartPos. Any other link is
    /// shifted by the length change, so deleting one character before a link at 3 moves it to 2.
    /// </summary>
    public void OnInputFieldChange()
    {
        // The value is read before newlines are removed, so the comparisons below use the text as
        // typed.
        string newStr = m_ChatMessage.value;
        if (m_ChatMessage.value.Contains("\n"))
        {
            m_ChatMessage.value = m_ChatMessage.value.Replace("\n", "");
        }
        if (newStr.Equals(mInputStr))
        {

        }
        else if (newStr.Contains(mInputStr))
        {
            mInputStr = newStr;
        }
        else if (string.IsNullOrEmpty(newStr))
        {
            mInputStr = newStr;
            mUrlDataList.Clear();
        }
        else
        {
            for (int i = 0; i < mUrlDataList.Count; i++)
            {
                var urlData = mUrlDataList[i];
       
                if (newStr.Length < urlData.StartPos)
                {
                    mUrlDataList.RemoveAt(i);
                    i--;
                }
                else if (newStr.Substring(0, urlData.StartPos).Equals(mInputStr.Substring(0, urlData.StartPos)))
                {
                    if (urlData.StartPos + urlData.ShowStr.Length > newStr.Length)
                    {
                        mUrlDataList.RemoveAt(i);
                        i--;
                    }
                    else
                    {
                        if (!newStr.Substring(urlData.StartPos, urlData.ShowStr.Length).Equals(urlData.ShowStr))
                        {
                            mUrlDataList.RemoveAt(i);
                            i--;
                        }
                    }
                }
                else
                {
                    urlData.StartPos -= mInputStr.Length - newStr.Length;
                }
            }
            mInputStr = newStr;
        }

    }

    /// <summary>
    /// These cached values are set by SetBaseInfoToSendMessagePanel. CacheGuid stays -1 until a
    /// friend is chosen, and both send and clear check for that.
    /// </summary>
    [HideInInspector]
    public FriendItem m_FriendItem = null;
    //普通类聊天更新
    [HideInInspector]
    public long CacheGuid = -1;
    [HideInInspector]
    public string CacheName = string.Empty;
    [HideInInspector]
    public int CacheMenPai = 0;
    [HideInInspector]
    public int CacheLevel = 0;
    int CacheSex = 0;

    /// <summary>
    /// The m_IsPosRight flag makes ChangePos run once per threshold crossing instead of on every
    /// frame.
    /// </summary>
    void ChangeInputLabelPos()
    {
        if (InputLabel.width >= WIDTH)
        {
            if (!m_IsPosRight)
            {
                m_IsPosRight = true;
                ChangePos(m_IsPosRight);
            }
        }
        else
        {
            if (m_IsPosRight)
            {
                m_IsPosRight = false;
                ChangePos(m_IsPosRight);
            }
        }
    }
    /// <summary>
    /// Each pivot is paired with its own anchor position, left at x -92 and right at x 288, which
    /// puts the two anchors 380 units apart.
    /// </summary>
    void ChangePos(bool right)
    {
        if (right)
        {
            InputLabel.pivot = UIWidget.Pivot.Right;
            InputLabel.transform.localPosition = m_RightPos;
        }
        else
        {
            InputLabel.pivot = UIWidget.Pivot.Left;
            InputLabel.transform.localPosition = m_LeftPos;
        }
    }

    Vector3 m_LeftPos = new Vector3(-92, 0, 0);
    Vector3 m_RightPos = new Vector3(288, 0, 0);
}
