/*
 * Builds and lays out a vertical list of chat message nodes under an NGUI scroll view, and plays
 * scripted robot chat into the chat manager. Incoming ChatInfo items pass through AddList or
 * AddStepList, which pick a node kind from the message's channel, sender and flags, reuse a pooled
 * node of that kind or instantiate a prefab, measure it, and link it into lstItems. Resposition,
 * RespositionSYS and ReSetPosition then place the nodes by accumulating their heights. Nodes
 * dropped from the list are parked, inactive, in a per-type cache for later reuse. Awake must run
 * first, because it loads the prefabs and sizes from the attribute list and creates the cache
 * buckets. The robot part starts on an event, picks one chat group not yet shown to this player
 * (remembered in PlayerPrefs), and Update releases its lines one at a time with table-driven
 * delays.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using Shark;

public class ChatListView : ComponentBase
{
    /// <summary>
    /// Prefabs are filled by InitAttr from fixed slots of the attribute list: slots 0 to 7 hold the
    /// message prefabs and slot 8 holds the scroll view object, all required; friend and small
    /// system prefabs come from optional slots 9 to 11.
    /// </summary>
    private GameObject MsgNodeRightPrefab = null;
    private GameObject MsgNodeLeftPrefab = null;  
    private GameObject MsgNodeRollPrefab = null;
    private GameObject MsgNodeChannalPrefab = null;
    private GameObject MsgNodeSystemPrefab = null;
    private GameObject MsgNodeSystem_SmallPrefab = null;
    private GameObject MsgNodeTimePrefab = null;

    private GameObject MsgNodeSoundLeftPrefab = null;          // 语音
    private GameObject MsgNodeSoundRightPrefab = null;         // 语音（自己发出的消息）

    private GameObject MsgNodeFriendLeftPrefab = null;
    private GameObject MsgNodeFriendRightPrefab = null;

    private UIScrollView ScrollView = null;

    private int itemSize = 100; // height for one line of object
    /// <summary>
    /// Created or found lazily by AddNodeToCache as a child named "ChatGameObjectRoot" of this
    /// object's parent, so sibling list views under the same parent share one parking root for
    /// pooled nodes.
    /// </summary>
    private Transform UnUseGameObjectRoot = null;
    private bool IsUseWrap = false;
    /// <summary>
    /// The enum value is used as a sign on y offsets: with DOWN (-1), each following node in
    /// lstItems is placed lower than the one before.
    /// </summary>
    private MoveDirection Direction = MoveDirection.DOWN;
    /// <summary>
    /// Horizontal offset from the centre for Left and Right layouts; ResetNodePosition uses
    /// -Shewing and +Shewing. Loaded from integer slot 3.
    /// </summary>
    private int Shewing;
    /// <summary>
    /// Caps on the list length; the trim loop runs only while Count exceeds the cap, so after an
    /// insert the list holds up to cap + 1 nodes. For example, with MaxNum 100 and 101 nodes, one
    /// is pooled and one added, leaving 101.
    /// </summary>
    private int MaxNum = 100, WrapMaxNum = 20;
    /// <summary>
    /// Order matches on-screen order: First is the node laid out at height 0 by Resposition when
    /// Insert is BACK.
    /// </summary>
    public LinkedList<ViewNode> lstItems = new LinkedList<ViewNode>();
    /// <summary>
    /// Integer slot 6 overrides this: 0 keeps BACK, any other value selects FRONT.
    /// </summary>
    public InsertPosition Insert = InsertPosition.BACK;
    private Vector2 Space = Vector2.zero;

    /// <summary>
    /// Non-null only for the duration of an AddList call that passed a window; while set, every
    /// message becomes a Roll node.
    /// </summary>
    private ChatWindow ChatUIWindow = null;

    public enum ELayout
    {
        Left,
        Center,
        Right,
    }
    public enum MsgNodeType
    {
        Invalid,
        Left,             //npc
        Right,            //自己
        Roll,             //广播 
        Channal,          //频道
        System,           //系统
        Time,             //事件（一定时间以后）
        SoundLeft,        //左边文字语音
        SoundRight,       //右边文字语音
        Emotion,          // 表情

        Count,
    }
    public class ViewNode
    {
        public Transform transform = null;
        public Vector3 size = Vector3.zero;
        public ELayout Layout = ELayout.Center;
        public MsgNodeType NodeType = MsgNodeType.Invalid;
    }
    public enum MoveDirection
    {
        DOWN = -1,
        UP = 1,
    }
    public enum InsertPosition
    {
        FRONT,
        BACK,
    }

    /// <summary>
    /// Set when a native-channel list is added and not cleared anywhere in this class; once set,
    /// Resposition also runs the UITable and GetHeight uses the table padding.
    /// </summary>
    private bool m_IsAutoResetPosition = false;
    private bool m_IsFriSystemMessage = false;
    /// <summary>
    /// One pooled list per node type from Left through Emotion, filled in Awake; types without a
    /// bucket (Invalid) are never pooled.
    /// </summary>
    private Dictionary<MsgNodeType, List<ViewNode>> m_ViewNodeCache = new Dictionary<MsgNodeType, List<ViewNode>>();

    /// <summary>
    /// InitAttr runs before anything else because the prefabs, caps and Insert mode it loads are
    /// read by every add path.
    /// </summary>
    public override void Awake()
    {
        InitAttr();

        HandlerOnEnable();
	
        // Skips Invalid and stops before Count, so those two values never get a cache bucket.
        for(int i = (int)MsgNodeType.Invalid + 1; i < (int)MsgNodeType.Count; i ++)
        {
            m_ViewNodeCache.Add((MsgNodeType)i, new List<ViewNode>());
        }

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenChatRobot, OpenChatRobot);
    }

    /// <summary>
    /// Unregisters the same handler Awake registered, so the event manager stops calling
    /// OpenChatRobot on a destroyed component.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenChatRobot, OpenChatRobot);
    }

    /// <summary>
    /// Reads required slots by fixed index: fewer than 9 objects or 6 integers throws an index
    /// error. The optional object slots are also skipped when they hold null.
    /// </summary>
    private void InitAttr()
    {
        AttributeList attrList = GetAttrList();

        List<GameObject> listGameObj = attrList.m_lstGameObj;
        this.MsgNodeRightPrefab = listGameObj[0];
        this.MsgNodeLeftPrefab = listGameObj[1];
        this.MsgNodeRollPrefab = listGameObj[2];
        this.MsgNodeChannalPrefab = listGameObj[3];
        this.MsgNodeSystemPrefab = listGameObj[4];    
        this.MsgNodeTimePrefab = listGameObj[5];
        this.MsgNodeSoundLeftPrefab = listGameObj[6];
        this.MsgNodeSoundRightPrefab = listGameObj[7];
        // Drag components on created nodes are pointed at this scroll view, so dragging a message
        // scrolls the list.
        this.ScrollView = listGameObj[8].GetComponent<UIScrollView>();

        if (listGameObj.Count > 9 && listGameObj[9] != null)
            this.MsgNodeFriendLeftPrefab = listGameObj[9];

        if (listGameObj.Count > 10 && listGameObj[10] != null)
            this.MsgNodeFriendRightPrefab = listGameObj[10];

        if (listGameObj.Count > 11 && listGameObj[11] != null)
            this.MsgNodeSystem_SmallPrefab = listGameObj[11];

        List<int> listInt = attrList.m_lstIntValue;
        this.itemSize = listInt[0];
        this.MaxNum = listInt[1];
        this.WrapMaxNum = listInt[2];
        this.Shewing = listInt[3];
        // Only the y part of Space is read in this class, as the vertical gap between nodes.
        this.Space = new Vector2(listInt[4], listInt[5]);
        if (listInt.Count > 6)
        {
            switch (listInt[6])
            {
                case 0:
                    this.Insert = InsertPosition.BACK;
                    break;
                default:
                    this.Insert = InsertPosition.FRONT;
                    break;
            }
        }
    }

    #region 交互接口

    /// <summary>
    /// Adds a batch and lays the whole list out once at the end. Empty or null input does nothing.
    /// The channel checks read only the first item, so a mixed batch is treated by its first
    /// message.
    /// </summary>
    public void AddList(List<ChatInfo> list, ChatWindow chatWindow = null, bool bNeedWrap = false)
    {
        if (list == null || list.Count <= 0)
            return;
        this.ChatUIWindow = chatWindow;
        if (list[0].Channal == EChannalType.ECT_Native)
        {
            m_IsAutoResetPosition = true;
        }

        if (list[0].Channal == EChannalType.FriChat)
        {
            m_IsFriSystemMessage = true;
        }
        else
            m_IsFriSystemMessage = false;

        for (int i = 0; i < list.Count; ++i)
        {
            if (list[i] == null)
                continue;
            // Null entries are skipped but the remaining items are still added in input order at
            // the Insert end.
            Add(list[i], this.Insert, bNeedWrap);
        }

        // Friend-chat batches use RespositionSYS, which always runs the UITable afterwards; other
        // batches use Resposition.
        if (list[0].Channal == EChannalType.FriChat)
            RespositionSYS();
        else
            Resposition();

        // Cleared so later adds made without a window do not turn into Roll nodes.
        this.ChatUIWindow = null;
    }
    /// <summary>
    /// Trims the list to the cap, reuses or builds a node for the message, re-parents and resets
    /// its transform, measures it, then links it at the requested end. Positions are not set here;
    /// the caller repositions afterwards.
    /// </summary>
    private void Add(ChatInfo chat, InsertPosition insertPosition, bool bNeedWrap)
    {
        if (chat == null)
            return;

        int max = bNeedWrap ? WrapMaxNum : MaxNum;
        while (lstItems.Count > max)
        {
            //pop first;
            if (insertPosition == InsertPosition.BACK)
            {
                AddNodeToCache(lstItems.First.Value);
                lstItems.RemoveFirst();
            }
            else
            {
                AddNodeToCache(lstItems.Last.Value);
                lstItems.RemoveLast();
            }
        }

        ViewNode node = GetNodeByType(chat);
        if (node == null)
            node = CreateMsgNode(chat);
        else
        {
            ResetLabelContents(node.transform.gameObject, chat);
        }

        // A node whose prefab failed to instantiate has no transform and is dropped without being
        // added.
        if (node.transform == null)
        {
            return;
        }

        Transform t = node.transform;

        //set position
        t.parent = this.transform;
        NGUITools.SetLayer(t.gameObject, gameObject.layer);
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        // Reset to the origin before measuring so the bounds are taken in the node's own space;
        // the final position comes from the repositioning pass.
        t.localPosition = Vector3.zero;

        // Bounds cover every widget under the node, so size.y is the full height of the message
        // including child labels.
        node.size = NGUIMath.CalculateRelativeWidgetBounds(t).size;

        if (insertPosition == InsertPosition.BACK)
        {
            lstItems.AddLast(node);
        }
        else
        {
            lstItems.AddFirst(node);
        }
    }

    /// <summary>
    /// Adds a batch and places each node right next to the current end, without a full relayout. It
    /// returns the signed total height added so the caller can shift the view: negative for BACK,
    /// positive for FRONT. For example, nodes of height 40 and 60 added at BACK return -100. Space
    /// is not included in the return value.
    /// </summary>
    public float AddStepList(List<ChatInfo> list, InsertPosition position)
    {

        float height = 0;
        // Walks the input backwards. With FRONT, each node goes before the previous one, so the
        // front ends up in input order (list[0] first). With BACK, the new tail reads list[n-1]
        // down to list[0].
        for (int i = list.Count - 1; i >= 0; --i)
        {
            if (list[i] == null)
                continue;

            // Always capped by WrapMaxNum here, unlike Add, which can use MaxNum.
            while (lstItems.Count > WrapMaxNum)
            {
                //pop first;
                if (position == InsertPosition.BACK)
                {
                    AddNodeToCache(lstItems.First.Value);
                    lstItems.RemoveFirst();
                }
                else
                {
                    AddNodeToCache(lstItems.Last.Value);
                    lstItems.RemoveLast();
                }
            }

            ViewNode node = GetNodeByType(list[i]);
            if (node == null)
                node = CreateMsgNode(list[i]);
            else
            {
                ResetLabelContents(node.transform.gameObject, list[i]);
            }

            Transform t = node.transform;

            //set position

            t.parent = this.transform;
            NGUITools.SetLayer(t.gameObject, gameObject.layer);
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            t.localPosition = Vector3.zero;

            node.size = NGUIMath.CalculateRelativeWidgetBounds(t).size;

            if (position == InsertPosition.BACK)
            {
                // Placed relative to the current last node's position and height, before the new
                // node is linked in; an empty list leaves the node at the origin.
                if (lstItems.Last != null)
                    ReSetPosition(node, lstItems.Last.Value);
                lstItems.AddLast(node);
                height -= node.size.y;

            }
            else
            {
                if (lstItems.First != null)
                    ReSetPosition(node, lstItems.First.Value);
                lstItems.AddFirst(node);
                height += node.size.y;
            }

        }
        return height;
    }

    /// <summary>
    /// Pools every current node and empties the list with new caps, leaving nothing on screen until
    /// the next add.
    /// </summary>
    public void ResetView(int nMax,int nWrapMax)
    {
        foreach(ViewNode node in lstItems)
        {
             AddNodeToCache(node);
        }

        lstItems.Clear();
        this.MaxNum = nMax;
        this.WrapMaxNum = nWrapMax;
    }

    /// <summary>
    /// Parks a node for reuse under its type. A node whose type has no bucket is neither parked nor
    /// deactivated; it stays where it is, and the caller has already unlinked it.
    /// </summary>
    private void AddNodeToCache(ViewNode node)
    {
        if (m_ViewNodeCache.ContainsKey(node.NodeType))
        {
            m_ViewNodeCache[node.NodeType].Add(node);
            if (UnUseGameObjectRoot == null)
            {
                UnUseGameObjectRoot = transform.parent.Find("ChatGameObjectRoot");
                if (UnUseGameObjectRoot == null)
                {
                    GameObject go = new GameObject("ChatGameObjectRoot");
                    go.transform.parent = transform.parent;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localRotation = Quaternion.identity;
                    go.transform.localScale = Vector3.one;
                    UnUseGameObjectRoot = go.transform;
                }
            }

            node.transform.parent = UnUseGameObjectRoot;
            // Hidden while pooled; ResetLabelContents turns it back on when it is reused.
            node.transform.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Takes the oldest pooled node of the type (index 0) and removes it from the pool; returns
    /// null when the pool is empty, which makes the caller instantiate a new one.
    /// </summary>
    private ViewNode GetNodeByType(MsgNodeType vType)
    {
        ViewNode node = null;
        if (m_ViewNodeCache.ContainsKey(vType))
        {
            if (m_ViewNodeCache[vType].Count > 0)
            {
                node = m_ViewNodeCache[vType][0];
                m_ViewNodeCache[vType].RemoveAt(0);
            }
        }
        return node;
    }

    /// <summary>
    /// Chooses the pool bucket with a precedence similar to CreateMsgNode: window, then time stamp,
    /// then system-style channels, then sender-less or negative-Guid messages, then sound and side.
    /// Friend chat shares the System bucket.
    /// </summary>
    private ViewNode GetNodeByType(ChatInfo chat)
    {
        ViewNode node = null;
        if (ChatUIWindow != null)
        {
            node = GetNodeByType(MsgNodeType.Roll);
        }
        else if (chat.IsDataTime)
        {
            node = GetNodeByType(MsgNodeType.Time);
        }
        else if (chat.Channal == EChannalType.ECT_Native || chat.Channal == EChannalType.FriChat || chat.Channal == EChannalType.ECT_NotifyZoneChange)
        {
            node = GetNodeByType(MsgNodeType.System);
        }
        else if ( chat.Guid < 0 || string.IsNullOrEmpty(chat.Name))
        {
            node = GetNodeByType(MsgNodeType.Channal);
        }
        else
        {
            if (chat.IsSoundChat)
            {
                if (chat.IsMainPlayerSend)
                    node = GetNodeByType(MsgNodeType.SoundRight);
                else
                    node = GetNodeByType(MsgNodeType.SoundLeft);
            }
            else if (chat.IsMainPlayerSend)
            {
                node = GetNodeByType(MsgNodeType.Right);
            }
            else
            {
                node = GetNodeByType(MsgNodeType.Left);
            }
        }
        return node;
    }

    /// <summary>
    /// Builds a fresh node for a message when no pooled one fits. The branch order sets precedence:
    /// an active ChatUIWindow beats everything, then time stamps, native and zone-change system
    /// lines, friend system lines, sound messages, sender-less channel lines, and finally normal
    /// bubbles.
    /// </summary>
    private ViewNode CreateMsgNode(ChatInfo chat)
    {
        ViewNode node = new ViewNode();
        GameObject gobject = null;

        if (ChatUIWindow != null)
        {
            gobject = generateRollNode(chat, node);
        }
        else if (chat.IsDataTime)
        {
            gobject = genrateTimeNode(chat, node);
        }
        else if (chat.Channal == EChannalType.ECT_Native || chat.Channal == EChannalType.ECT_NotifyZoneChange)
        {
            gobject = generateSystemNode(chat, node);
        }
        else if (chat.Channal == EChannalType.FriChat)
        {
            //处理系统消息
            gobject = CreateFriendSysMsgNode(chat, node);
        }
        else
        {
            if (chat.IsSoundChat)
            {
                gobject = generateSoundNode(chat, node);
            }
            else
            {
                if (chat.Guid < 0 || string.IsNullOrEmpty(chat.Name))
                {
                    gobject = generateChannalNode(chat, node);
                }
                else
                {
                    gobject = generateNormalNode(chat, node);
                }
            }
        }
        // When instantiation yields null the node comes back with a null transform, which Add
        // treats as nothing to show.
        if (gobject == null)
            return node;

        node.transform = gobject.transform;

        return node;
    }

    /// <summary>
    /// Roll nodes are laid out on the left and get the window passed to their label.
    /// </summary>
    private GameObject generateRollNode(ChatInfo msg, ChatListView.ViewNode node)
    {
        GameObject gobject = null;
        gobject = GameObject.Instantiate(this.MsgNodeRollPrefab) as GameObject;
        if (gobject != null)
        {
            MyChatLabel chatLabel = CheckAndAddComp<MyChatLabel>(gobject);
            chatLabel.SetChatInfo(msg, ChatUIWindow);
        }
        else
            return null;
        node.Layout = ChatListView.ELayout.Left;
        node.NodeType = MsgNodeType.Roll;
        return gobject;
    }

    private GameObject generateSystemNode(ChatInfo msg, ChatListView.ViewNode node)
    {
        GameObject gobject = null;
        // The small system prefab from optional slot 11 replaces the regular system prefab
        // whenever it is configured.
        if (MsgNodeSystem_SmallPrefab != null)
        {
            gobject = GameObject.Instantiate(MsgNodeSystem_SmallPrefab) as GameObject;
        }
        else
        {
            gobject = GameObject.Instantiate(this.MsgNodeSystemPrefab) as GameObject;
        }
        
        if (gobject != null)
        {
            SystemChatLabel chatLabel = CheckAndAddComp<SystemChatLabel>(gobject);
            chatLabel.SetChatInfo(msg, ChatUIWindow);
        }
        else
            return null;
        node.Layout = ChatListView.ELayout.Left;
        node.NodeType = MsgNodeType.System;
        return gobject;
    }

    //处理系统消息
    private GameObject CreateFriendSysMsgNode(ChatInfo vMsg, ChatListView.ViewNode node)
    {
        GameObject gobject = null;
        gobject = GameObject.Instantiate(this.MsgNodeSystemPrefab) as GameObject;
        if (gobject != null)
        {
            MyChatLabel chatLabel = CheckAndAddComp<MyChatLabel>(gobject);
            chatLabel.SetChatInfo(vMsg, ChatUIWindow);

            GameObject label = chatLabel.MyLabel.gameObject;
            UIDragScrollView dragScrollView = label.GetComponent<UIDragScrollView>();
            if (dragScrollView == null)
            {
                dragScrollView = label.AddComponent<UIDragScrollView>();
            }
            dragScrollView.scrollView = ScrollView;

            UIDragScrollView dragScrollViewPrefab = gobject.GetComponent<UIDragScrollView>();
            dragScrollViewPrefab.scrollView = ScrollView;

            //修改系统消息外观表现
            chatLabel.SetFriendApperance();
        }
        node.Layout = ChatListView.ELayout.Left;
        node.NodeType = MsgNodeType.System;
        return gobject;
    }

    /// <summary>
    /// Shows the send time, centred, in a child named "Time", and ensures the root drags the scroll
    /// view.
    /// </summary>
    private GameObject genrateTimeNode(ChatInfo msg, ChatListView.ViewNode node)
    {
        GameObject gobject = null;
        if (msg.IsDataTime)
        {
            gobject = GameObject.Instantiate(MsgNodeTimePrefab) as GameObject;
        }

        if (gobject != null)
        {
            long time = msg.SendTime;
            gobject.transform.Find("Time").GetComponent<UILabel>().text = GetDateTime(time);

            UIDragScrollView dragScrollView = gobject.GetComponent<UIDragScrollView>();
            if (dragScrollView == null)
            {
                dragScrollView = gobject.AddComponent<UIDragScrollView>();
            }
            dragScrollView.scrollView = ScrollView;
        }
        node.Layout = ChatListView.ELayout.Center;
        node.NodeType = MsgNodeType.Time;
        return gobject;
    }

    /// <summary>
    /// Builds a speech bubble on the right for the main player's own messages and on the left for
    /// others. Both label and root drag components are pointed at ScrollView.
    /// </summary>
    private GameObject generateNormalNode(ChatInfo msg, ChatListView.ViewNode node)
    {
        GameObject gobject = null;
        // When the friend prefab is set it is used instead of the normal one.
        if (msg.IsMainPlayerSend)
        {
            if(MsgNodeRightPrefab != null && MsgNodeFriendRightPrefab == null)
            {
                gobject = GameObject.Instantiate(this.MsgNodeRightPrefab) as GameObject;
            }

            if(MsgNodeFriendRightPrefab != null)
            {
                gobject = GameObject.Instantiate(this.MsgNodeFriendRightPrefab) as GameObject;
            }
        }
        else
        {

            if(MsgNodeLeftPrefab != null && MsgNodeFriendLeftPrefab == null)
            {
                gobject = GameObject.Instantiate(this.MsgNodeLeftPrefab) as GameObject;
            }

            if(MsgNodeFriendLeftPrefab != null)
            {
                gobject = GameObject.Instantiate(this.MsgNodeFriendLeftPrefab) as GameObject;
            }
        }

        if (gobject != null)
        {
            MyChatLabel chatLabel = CheckAndAddComp<MyChatLabel>(gobject);
            chatLabel.SetChatInfo(msg, ChatUIWindow);

            GameObject label = chatLabel.MyLabel.gameObject;
            UIDragScrollView dragScrollView = label.GetComponent<UIDragScrollView>();
            if (dragScrollView == null)
            {
                dragScrollView = label.AddComponent<UIDragScrollView>();
            }
            dragScrollView.scrollView = ScrollView;

            UIDragScrollView dragScrollViewPrefab = gobject.GetComponent<UIDragScrollView>();
            dragScrollViewPrefab.scrollView = ScrollView;

            // World-channel messages get an extra name and level colouring step on the label.
            if (msg.Channal == EChannalType.ECT_World)
            {
                chatLabel.SetNameLevelColorOnFriend();
            }
        }
        else
            return null;
        node.Layout = msg.IsMainPlayerSend ? ChatListView.ELayout.Right : ChatListView.ELayout.Left;
        node.NodeType = msg.IsMainPlayerSend ? MsgNodeType.Right : MsgNodeType.Left;
        return gobject;
    }

    /// <summary>
    /// Sound bubbles get a SoundChatLabel, which receives no window, and wire the drag only if the
    /// prefab already carries a drag component.
    /// </summary>
    private GameObject generateSoundNode(ChatInfo msg, ChatListView.ViewNode node)
    {
        GameObject gobject = null;
        if (msg.IsMainPlayerSend)
        {
            gobject = GameObject.Instantiate(MsgNodeSoundRightPrefab) as GameObject;
        }
        else
        {
            gobject = GameObject.Instantiate(MsgNodeSoundLeftPrefab) as GameObject;
        }

        if (gobject != null)
        {
            SoundChatLabel label = CheckAndAddComp<SoundChatLabel>(gobject);
            label.SetChatInfo(msg);
            UIDragScrollView dragScrollView = gobject.GetComponent<UIDragScrollView>();
            if (dragScrollView != null)
            {
                dragScrollView.scrollView = ScrollView;
            }
        }
        else
            return null;

        node.Layout = msg.IsMainPlayerSend ? ChatListView.ELayout.Right : ChatListView.ELayout.Left;
        node.NodeType = msg.IsMainPlayerSend ? MsgNodeType.SoundRight : MsgNodeType.SoundLeft;

        return gobject;
    }

    private GameObject generateChannalNode(ChatInfo msg, ChatListView.ViewNode node)
    {
        GameObject gobject = null;
        gobject = GameObject.Instantiate(this.MsgNodeChannalPrefab) as GameObject;
        if (gobject != null)
        {
            MyChatLabel chatLabel = CheckAndAddComp<MyChatLabel>(gobject);
            chatLabel.SetChatInfo(msg, ChatUIWindow);
        }
        else
            return null;
        node.Layout = ChatListView.ELayout.Left;
        node.NodeType = MsgNodeType.Channal;
        return gobject;
    }

    /// <summary>
    /// Reactivates a pooled node and refreshes its text. The first label type found wins, in the
    /// order MyChatLabel, SystemChatLabel, SoundChatLabel, so a node with a MyChatLabel never
    /// reaches the other two.
    /// </summary>
    private void ResetLabelContents(GameObject gobj, ChatInfo chat)
    {
        gobj.SetActive(true);
        MyChatLabel chatLabel = ComponentFactory.Inst.GetComponent<MyChatLabel>(gobj);
        if(chatLabel != null)
        {
            chatLabel.SetChatInfo(chat, ChatUIWindow);
            return;
        }

        SystemChatLabel sysChatLabel = ComponentFactory.Inst.GetComponent<SystemChatLabel>(gobj);
        if (sysChatLabel != null)
        {
            sysChatLabel.SetChatInfo(chat, ChatUIWindow);
            return;
        }

        SoundChatLabel soundChatLabel = ComponentFactory.Inst.GetComponent<SoundChatLabel>(gobj);
        if (soundChatLabel != null)
        {
            soundChatLabel.SetChatInfo(chat);
            return;
        }
    }

    /// <summary>
    /// Lays out every node from First by accumulating (height + Space.y) * side. With BACK the
    /// offset is added after placing, so the first node sits at 0; with FRONT it is added before.
    /// For example, DOWN, Space.y 10 and heights 50 and 30 give y 0 and -60 for BACK, and -60 and
    /// -100 for FRONT.
    /// </summary>
    private void Resposition()
    {
        int side = (int)Direction;
        float height = 0;
        LinkedListNode<ViewNode> listNode = lstItems.First;
        if (Insert == InsertPosition.BACK)//最上面的是旧的
        {
            while (listNode != null)
            {
                ResetNodePosition(listNode.Value, height);
                height += (listNode.Value.size.y + Space.y) * side;
                listNode = listNode.Next;
            }
        }
        else
        {
            while (listNode != null)
            {
                height += (listNode.Value.size.y + Space.y) * side;
                ResetNodePosition(listNode.Value, height);
                listNode = listNode.Next;
            }
        }

        // After the manual pass, an NGUI UITable on this object, if present, is asked to lay the
        // children out again.
        if (m_IsAutoResetPosition)
        {
            UITable u = this.transform.GetComponent<UITable>();
            if (u != null)
            {
                u.Reposition();
            }
        }
    }

    /// <summary>
    /// Places a node next to baseNode using only baseNode's height. For example, DOWN, Space.y 10
    /// and a base height of 50 give distance -60, so BACK puts the node at base.y + 60 and FRONT at
    /// base.y - 60. The x value is copied from the base, and no layout offsets are applied.
    /// </summary>
    private void ReSetPosition(ViewNode node, ViewNode baseNode)
    {
        if (node == null || baseNode == null)
            return;
        int side = (int)Direction;
        float distance = (baseNode.size.y + Space.y) * side;
        if (Insert == InsertPosition.BACK)
            node.transform.localPosition = baseNode.transform.localPosition - Vector3.up * distance;
        else
            node.transform.localPosition = baseNode.transform.localPosition + Vector3.up * distance;
    }

    /// <summary>
    /// Both branches place the first node at 0 and step by (height + Space.y) * side, whatever the
    /// Insert mode. The UITable pass runs without checking m_IsAutoResetPosition.
    /// </summary>
    private void RespositionSYS()
    {
        int side = (int)Direction;
        float height = 0;
        LinkedListNode<ViewNode> listNode = lstItems.First;
        if (Insert == InsertPosition.BACK)//最上面的是旧的
        {
            while (listNode != null)
            {
                ResetNodePosition(listNode.Value, height);
                height += (listNode.Value.size.y + Space.y) * side;
                listNode = listNode.Next;
            }
        }
        else
        {
            while (listNode != null)
            {
                ResetNodePosition(listNode.Value, height);
                height += (listNode.Value.size.y + Space.y) * side;
                listNode = listNode.Next;
            }
        }

        UITable u = this.transform.GetComponent<UITable>();
        if (u != null)
        {
            u.Reposition();
        }
    }

    /// <summary>
    /// Turns a layout height into a position. Bubble types (Left, Right and both Sound kinds) are
    /// shifted 20 further in Direction, and Center nodes sit 20 lower. For example, a Left bubble
    /// at height -60 with DOWN and Shewing 200 lands at (-200, -80, 0).
    /// </summary>
    private void ResetNodePosition(ViewNode node, float height)
    {
        if (node.NodeType == MsgNodeType.Left || node.NodeType == MsgNodeType.Right || node.NodeType == MsgNodeType.SoundLeft || node.NodeType == MsgNodeType.SoundRight)
        {
            height += 20 * (int)Direction;
        }
        switch (node.Layout)
        {
            case ELayout.Left:
                node.transform.localPosition = new Vector3(-Shewing, height, 0);
                break;
            case ELayout.Right:
                node.transform.localPosition = new Vector3(Shewing, height, 0);
                break;
            case ELayout.Center:
                node.transform.localPosition = new Vector3(0, height - 20, 0);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The long is taken as DateTime ticks and shown as month-day hour:minute, with no year.
    /// </summary>
    public string GetDateTime(long vTime)
    {
        System.DateTime t1 = new DateTime(vTime);
        string str = t1.ToString("MM-dd HH:mm");
        return str;
    }
    #endregion

    /// <summary>
    /// Sums each node's height plus a gap, then subtracts one Space.y for the gap after the last
    /// node. For example, heights 50, 30 and 20 with Space.y 10 give 120; with a table padding.y of
    /// 4 the gap becomes 8 and the result is 114. An empty list returns -Space.y.
    /// </summary>
    public float GetHeight()
    {
        float height = 0;
        float space = this.Space.y;
        if (m_IsAutoResetPosition)
        {
            UITable u = this.transform.GetComponent<UITable>();
            if (u != null)
            {
                space = 2 * u.padding.y;
            }
        }
        foreach(ViewNode node in lstItems)
        {
            height += node.size.y + space;
        }
        height -= Space.y;
        return height;
    }
    #region 机器人
    /// <summary>
    /// Only a list view with this flag set reacts to the robot event.
    /// </summary>
    public bool isWorldListView = false;
    /// <summary>
    /// Time.time deadline, in seconds, for releasing the next robot line; -1 means nothing is
    /// scheduled.
    /// </summary>
    private float m_fLastMinute = -1;
    private int randomChatGroupID = -1;
    private bool canPlayChatGroup = false;
    private List<int> CurChatGroupIDList = new List<int>();
    /// <summary>
    /// Reads the group IDs already shown to this player, collects the distinct ChatGroupID values
    /// in the robot table that are not among them, and picks one at random. Its row Ids are queued
    /// and sorted descending, so the smallest Id sits at the end and is played first. The group is
    /// recorded as shown, and Update is flagged to start. When every group has been shown, nothing
    /// happens.
    /// </summary>
    void OpenChatRobot()
    {
        if (!isWorldListView)
            return;

        int[] chatIDs = GetIntArray("ChatRobotContent");
        List<int> openIDList = new List<int>();
        if (chatIDs != null)
        {
            for (int i = 0; i < chatIDs.Length; i++)
            {
                openIDList.Add(chatIDs[i]);
            }
        }
        List<Tab_ChatRobotContent> chatRobotContentList = DataInstance<Tab_ChatRobotContent>.Instance.ListData;
        List<int> chatGroupIDList = new List<int>();
        for (int i = 0; i < chatRobotContentList.Count; i++)
        {
            int chatGroupId = chatRobotContentList[i].ChatGroupID;

            if (chatGroupIDList.Contains(chatGroupId) || openIDList.Contains(chatGroupId))
            {
                continue;
            }
            chatGroupIDList.Add(chatGroupId);
        }
        if (chatGroupIDList.Count > 0)
        {
            System.Random rdm = new System.Random();
            randomChatGroupID = chatGroupIDList[rdm.Next(chatGroupIDList.Count)];
            for (int i = 0; i < chatRobotContentList.Count; i++)
            {
                if (chatRobotContentList[i].ChatGroupID == randomChatGroupID)
                {
                    CurChatGroupIDList.Add(chatRobotContentList[i].Id);
                }
            }
            CurChatGroupIDList.Sort((int x, int y) => {
                return y - x;
            });
            if (!openIDList.Contains(randomChatGroupID))
            {
                openIDList.Add(randomChatGroupID);
                int[] arr = new int[openIDList.Count];
                for (int i = 0; i < openIDList.Count; i++)
                {
                    arr[i] = openIDList[i];
                }
                SetIntArray("ChatRobotContent", arr);
            }
            canPlayChatGroup = true;
        }
    }

    /// <summary>
    /// When flagged, pops the last queued Id (the smallest), turns its row into a chat message and
    /// hands it to AddRobotChat. The next release is then timed by the following row's
    /// ChatDistance. The last row schedules nothing, which ends the sequence; a missing row leaves
    /// its Id queued and also stops.
    /// </summary>
    public override void Update()
    {
        if (canPlayChatGroup)
        {
            canPlayChatGroup = false;
            Tab_ChatRobotContent taskdata = DataInstance<Tab_ChatRobotContent>.Instance.GetDataById(CurChatGroupIDList[CurChatGroupIDList.Count - 1]);
            Tab_ChatRobotContent nextTaskdata = null;
            if (CurChatGroupIDList.Count >= 2)
            {
                nextTaskdata = DataInstance<Tab_ChatRobotContent>.Instance.GetDataById(CurChatGroupIDList[CurChatGroupIDList.Count - 2]);
            }
            if (taskdata != null)
            {
                CurChatGroupIDList.RemoveAt(CurChatGroupIDList.Count - 1);
                GC_ChatGetMsg _chat = new GC_ChatGetMsg();
                _chat.SenderName = taskdata.Name;
                _chat.MenPai = taskdata.MenPai;
                _chat.Sex = taskdata.Sex;
                _chat.Level = taskdata.Level;
                _chat.Vip = taskdata.Vip;
                _chat.Message = taskdata.ChatContent;
                _chat.HeadPeiShiId = taskdata.HeadPeiShiID;
                _chat.ChatPeiShiId = taskdata.ChatPeiShiID;
                _chat.MsgType = 1;
                _chat.SendTime = ServerTimeHelper.CurServerTime * 10000;
                AddRobotChat(_chat);
                if (nextTaskdata != null)
                {
                    m_fLastMinute = Time.time + nextTaskdata.ChatDistance;
                }
            }
        }

        // Re-arms the release once the deadline has passed, so lines come out one per interval
        // rather than all at once.
        if (m_fLastMinute > 0)
        {
            if (m_fLastMinute < Time.time)
            {
                m_fLastMinute = -1;
                canPlayChatGroup = true;
            }
        }
    }

    /// <summary>
    /// Skips null or empty messages and the case where scene 55 is running while off the main
    /// server. Otherwise the message goes into the chat manager's cache and the red-point event
    /// fires; the message is not added to this list directly.
    /// </summary>
    private void AddRobotChat(GC_ChatGetMsg vMsg)
    {
        if (vMsg == null) return;

        if (string.IsNullOrEmpty(vMsg.Message))
        {
            return;
        }

        if (GameManager.gameManager.RunningScene == 55 && NetworkSystem.Instance.IsLeaveMainServer())
        {
            return;
        }

        GameManager.gameManager.ChatManager.AddChatMessageToCache(vMsg, false, true);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateChatRedPoint);      
    }
    #endregion

    #region PlayerPicker

    /// <summary>
    /// Stores the ints as one pipe-joined string under key plus the main player's GUID, so each
    /// character keeps its own record. For example, {3, 7} is stored as "3|7".
    /// </summary>
    public void SetIntArray(string key, int[] value)
    {
        long guid = ObjManager.Instance.MainPlayer.GUID;
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        for (int i = 0; i < value.Length; i++)
        {
            sb.Append(value[i]);
            if (i != value.Length - 1)
            {
                sb.Append("|");
            }
        }
        PlayerPrefs.SetString(key + guid, sb.ToString());
        sb.Clear();
    }

    /// <summary>
    /// Reverses SetIntArray for the same player: a missing or empty entry gives null. Each piece
    /// goes through Convert.ToInt32, which throws on non-numeric text.
    /// </summary>
    public int[] GetIntArray(string key)
    {
        long guid = ObjManager.Instance.MainPlayer.GUID;
        string str = PlayerPrefs.GetString(key + guid);
        if (string.IsNullOrEmpty(str))
        {
            return null;
        }
        else
        {
            string[] strArray = str.Split('|');
            int[] valueArray = new int[strArray.Length];
            for (int i = 0; i < strArray.Length; i++)
            {
                valueArray[i] = Convert.ToInt32(strArray[i]);
            }
            return valueArray;
        }
    }
    #endregion
}
