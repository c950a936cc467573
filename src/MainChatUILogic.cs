using System.Collections.Generic;
using Games.GlobeDefine;
using Shark;
using UnityEngine;

/// <summary>
/// The chat bar of the main UI: shows ChatManager's main chat lines as the chat room's roll lines
/// (a click on a line opens the room) and opens the chat room on the world channel when its button
/// is clicked. IsShowingChatingSetPanel tells whether its chat settings panel is open.
/// </summary>
public class MainChatUILogic : ComponentBase
{
    public static bool IsShowingChatingSetPanel = false;

    // The chat room's part of the main UI (NewMianUIControlLogic's LEFT_CHATROOM_CAMERA).
    private const int CHATROOM_ID = 197;

    private ChatListView m_ListView = null;
    private ChatWindow m_ChatWindow = null;
    private int m_ShowCount = 0;
    private ChatInfo m_ShowLast = null;

    private ChatManager ChatManager
    {
        get { return GameManager.gameManager.ChatManager; }
    }

    /// <summary>
    /// AttributeList: object 0 holds the list of lines, button 0 is the bar.
    /// </summary>
    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_ListView = this.CheckAndAddComp<ChatListView>(attrList.m_lstGameObj[0]);
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnChatBarClick));

        NewMianUIControlLogic.Instance.GetObjByAnchor(EMainUIAchorType.Type_Left, CHATROOM_ID, OnChatRoomLoaded);
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    private void OnChatRoomLoaded(GameObject instGo)
    {
        m_ChatWindow = ComponentFactory.Inst.GetComponent<ChatWindow>(instGo.transform.Find("ChatRoom").gameObject);
        m_ShowLast = null;
    }

    public override void Update()
    {
        UpdateMainChat();
    }

    /// <summary>
    /// The lines are laid out again when the main buffer gained or lost a line since the last
    /// frame; the newest line tells a change when the buffer is full.
    /// </summary>
    private void UpdateMainChat()
    {
        List<ChatInfo> lstChatInfo = ChatManager.GetMainChatInfoLst();
        ChatInfo last = lstChatInfo.Count > 0 ? lstChatInfo[lstChatInfo.Count - 1] : null;
        if (lstChatInfo.Count == m_ShowCount && last == m_ShowLast)
            return;

        m_ShowCount = ChatManager.GetMainChatInfoCount();
        m_ShowLast = last;
        m_ListView.ResetView(m_ShowCount, m_ShowCount);
        m_ListView.AddList(lstChatInfo, m_ChatWindow);
    }

    private void OnChatBarClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.Button, 1);
        CEventManager.Instance.FireEvent<EChannalType>(EEventType.Event_OpenChat, EChannalType.EChannalType_World);
    }
}
