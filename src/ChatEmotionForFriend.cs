/*
 * Runs the attachment panel of a private friend chat, where tab buttons switch one shared
 * UIScrollView between emotion grids, canned word emotions, send history, items and missions.
 * Awake wires everything by index through InitInspector, then runs OnEnable, which selects the
 * Emotion tab and registers the event handlers. Each Init method reuses grid children by index,
 * creates cells only when the grid has too few, and hides any extra cells. Small emotions, items
 * and history entries not marked AutoSend only edit ChatRoom's input text and the shared link
 * list. Big emotions, word emotions, auto-send history and missions send a private-chat
 * CG_ChatSendMsg to ChatRoom.CacheGuid at once and close the panel.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using Shark;
using Games.Item;
using Games.Chat;
using Games.LogicObj;

public class ChatEmotionForFriend : ComponentBase
{
    //选择按钮列表
    GameObject Emotion = null;
    GameObject WordEmotion = null;
    GameObject WriteHistory = null;
    GameObject Item = null;
    GameObject Mission = null; //任务道具

    //表情或历史记录等存放的列表
    UIGrid EmotionGrid = null;
    UIGrid WordEmotionGrid = null;
    UIGrid WriteHistoryGrid = null;
    UIGrid ItemGrid = null;
    UIGrid MissionGrid = null; //任务道具

    /// <summary>
    /// Cached transforms of the grids above, used for child counting and reuse in the Init methods.
    /// </summary>
    Transform EmotionGridTr = null;
    Transform WordEmotionGridTr = null;
    Transform WriteHistoryGridTr = null;
    Transform ItemGridTr = null;
    Transform MissionGridTr = null; //任务道具

    /// <summary>
    /// Holds the chat input field mChatMessage, the chat target's CacheGuid and CacheName, and the
    /// link list returned by GetUrlDataDic.
    /// </summary>
    SendMessagePanelLogic ChatRoom = null;
    UIScrollView ScrollView = null;
    GameObject EmotionPrefab = null;
    GameObject WordEmotionPrefab = null;
    GameObject ItemPrefab = null;
    /// <summary>
    /// Played in reverse by OnCloseEmotionUIBtnClick just before the panel is deactivated.
    /// </summary>
    TweenPosition m_TweenPosition;

    /// <summary>
    /// Shown or hidden only by OnScrollViewMove, based on where the scroll content sits against the
    /// panel clip.
    /// </summary>
    GameObject BottomSp = null;

    /// <summary>
    /// Sticker-style emotions of class 2. This grid and EmotionGrid share the scroll view, and only
    /// the one matching the selected floor's Class is made visible.
    /// </summary>
    UIGrid BigEmotionGrid = null;
    Transform BigEmotionGridTr = null;
    GameObject BigEmotionPrefab = null;

    /// <summary>
    /// Floor (emotion class) selector: one unit per Tab_EmotionClass row, named after the class ID
    /// so click handlers and Find can get the ID back by parsing or matching the name.
    /// </summary>
    GameObject EmotionListUnit;
    UIGrid EmotionList;
    Transform EmotionListTr = null;
    /// <summary>
    /// Overlay shown by SetScrollViewLock when the selected floor is a class-2 floor the player has
    /// not activated.
    /// </summary>
    GameObject EmotionLock;
    GameObject EmotionListGo;
    UIScrollView EmotionListSV;

	/// <summary>
	/// ID of the selected emotion class. It starts at 10 unless EmotionData.UnlockEmotionClass is
	/// positive. If no floor unit carries this ID as its name, InitEmotion falls back to the first
	/// floor.
	/// </summary>
	int m_EmotionFloorId = 10;

    /// <summary>
    /// Computed once in Awake and passed to every UIItemCtrl.ChangeItem call in InitItem.
    /// </summary>
    private int m_BtiNum = 0;
    /// <summary>
    /// True from drag start until drag end, so Update re-runs OnScrollViewMove every frame only
    /// while the user drags.
    /// </summary>
    private bool m_IsDragScrollView = false;

    /// <summary>
    /// Read fresh on every access. Every handler that sends a message returns early while this is
    /// null.
    /// </summary>
    private Obj_MainPlayer mMainPlayer
    {
        get { return Singleton<ObjManager>.Instance.MainPlayer; }
    }

    private ChatManager ChatManager { get { return GameManager.gameManager.ChatManager; } }
    private EmotionData EmotionData { get { return GameManager.gameManager.PlayerDataPool.EmotionData; } }

    /// <summary>
    /// Set in Awake from ChatRoom.GetUrlDataDic and re-fetched in OnItemBtnClick if null. Entries
    /// record where item links sit in the input text, so they must stay in step with
    /// ChatRoom.mChatMessage.value.
    /// </summary>
    List<UrlData> mUrlDataList = null;  //用于储存已分析过的data

    /// <summary>
    /// Indices into m_lstGameObj and m_lstUIButton follow the attribute list's serialized order, so
    /// reordering that list changes which object each field receives. obj[17] is bound as the
    /// target of the big-emotion tab button.
    /// </summary>
    private void InitInspector()
    {
        AttributeList list = GetAttrList();

        List<GameObject> obj = list.m_lstGameObj;
        Emotion = obj[1];
        EmotionGrid = obj[2].GetComponent<UIGrid>();
        BigEmotionGrid = obj[3].GetComponent<UIGrid>(); BigEmotionGridTr = BigEmotionGrid.transform;
        WordEmotionGrid = obj[4].GetComponent<UIGrid>();
        WriteHistoryGrid = obj[5].GetComponent<UIGrid>();
        ItemGrid = obj[6].GetComponent<UIGrid>();
        MissionGrid = obj[7].GetComponent<UIGrid>();
        ChatRoom = this.CheckAndAddComp<SendMessagePanelLogic>(obj[8]);
        ScrollView = obj[9].GetComponent<UIScrollView>();
        EmotionPrefab = obj[10];
        BigEmotionPrefab = obj[11];
        WordEmotionPrefab = obj[12];
        ItemPrefab = obj[13];
        EmotionListSV = obj[14].GetComponent<UIScrollView>();
        EmotionList = obj[15].GetComponent<UIGrid>(); EmotionListTr = EmotionList.transform;
        m_TweenPosition = obj[16].GetComponent<TweenPosition>();
        EmotionListUnit = obj[18];
        WordEmotion = obj[19];
        WriteHistory = obj[20];
        Item = obj[21];
        Mission = obj[22];
        BottomSp = obj[23];
        EmotionListGo = obj[24];
        EmotionLock = obj[25];

        List<UIButton> btn = list.m_lstUIButton;

        // Each tab button is bound with its tab object, which OnSelectPanelBtnClick compares by
        // reference to decide which grid to build.
        btn[(int)EChatEmotionFriendPanelBtn.SmallEmotion].onClick.Add(new EventDelegate(OnSelectPanelBtnClick, Emotion));
        btn[(int)EChatEmotionFriendPanelBtn.BigEmotion].onClick.Add(new EventDelegate(OnSelectPanelBtnClick, obj[17]));
        btn[(int)EChatEmotionFriendPanelBtn.WordEmotion].onClick.Add(new EventDelegate(OnSelectPanelBtnClick, WordEmotion));
        btn[(int)EChatEmotionFriendPanelBtn.Mission].onClick.Add(new EventDelegate(OnSelectPanelBtnClick, Mission));
        btn[(int)EChatEmotionFriendPanelBtn.History].onClick.Add(new EventDelegate(OnSelectPanelBtnClick, WriteHistory));
        btn[(int)EChatEmotionFriendPanelBtn.EmotionUnlock].onClick.Add(new EventDelegate(OnEmotionUnLockBtnClick));
        btn[(int)EChatEmotionFriendPanelBtn.CloseEmotionUI].onClick.Add(new EventDelegate(OnCloseEmotionUIBtnClick));
        
        // Cached after the grids are resolved above, because the Init methods read these
        // transforms repeatedly.
        EmotionGridTr = EmotionGrid.transform;
        WordEmotionGridTr = WordEmotionGrid.transform;
        WriteHistoryGridTr = WriteHistoryGrid.transform;
        ItemGridTr = ItemGrid.transform;
        MissionGridTr = MissionGrid.transform;
    }

    #region 基类函数

    /// <summary>
    /// The order matters: InitInspector must fill ChatRoom and ScrollView before they are used
    /// below, and OnEnable builds the first tab only after the scroll callbacks exist.
    /// </summary>
    public override void Awake()
    {
        // Stored once here and reused for every item cell.
        m_BtiNum = Utils.GetBitNumOfItemShowTypeList(EItemParseShowTypeDef.EIPSTD_ChatCell);
        InitInspector();

        mUrlDataList = ChatRoom.GetUrlDataDic();
        // Drag start and end only flip m_IsDragScrollView, while momentum movement recalculates
        // BottomSp directly.
        ScrollView.onDragStarted = OnDragScrollViewStart;
        ScrollView.onDragFinished = OnDragScrollViewEnd;
        ScrollView.onMomentumMove = OnScrollViewMove;

        // Calling OnEnable here builds the Emotion tab and registers the event handlers as part of
        // Awake.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Each enable resets the panel to the Emotion tab, rebuilding its floors and grid from current
    /// data.
    /// </summary>
    public override void OnEnable()
    {
        OnSelectPanelBtnClick(Emotion);

        // The mission grid is rebuilt whenever mission shortcuts update, even while another tab is
        // shown.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMissionShortcut, InitMission);      //任务更新
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_GetEmotion, OnGetEmotion);
    }

    /// <summary>
    /// Removes exactly the two handlers OnEnable added. OnDestroy also calls this, so it can run
    /// twice in a row.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMissionShortcut, InitMission);      //任务更新
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_GetEmotion, OnGetEmotion);
    }

    public override void OnDestroy()
    {
        OnDisable();

        Emotion = null;
        WordEmotion = null;
        WriteHistory = null;
        Item = null;
        Mission = null;

        EmotionGrid = null;
        WordEmotionGrid = null;
        WriteHistoryGrid = null;
        ItemGrid = null;
        MissionGrid = null;

        ChatRoom = null;
        ScrollView = null;
        EmotionPrefab = null;
        WordEmotionPrefab = null;
        ItemPrefab = null;
        m_TweenPosition = null;
        BottomSp = null;

        BigEmotionGrid = null;
        BigEmotionPrefab = null;
        EmotionListUnit = null;
        EmotionList = null;
        EmotionLock = null;
        EmotionListGo = null;
        EmotionListSV = null;
    }

    /// <summary>
    /// The only per-frame work is the drag-time bottom-sprite check.
    /// </summary>
    public override void Update()
    {
        UpdateDragScrollView();
    }

    #endregion

    //UI InitUI
    void InitEmotionList()
    {
        // Sorts the shared table list in place, ascending by Sort. For example, Sort values 5 and
        // 3 give 3 - 5 = -2 when compared as (3, 5), so 3 comes first. Row i then reuses floor
        // unit i or creates it. Units beyond the row count are left as they are.
        List<Tab_EmotionClass> li = DataInstance<Tab_EmotionClass>.Instance.ListData;
        li.Sort((x, y) => x.Sort - y.Sort);
        for (int i = 0; i < li.Count; ++i)
        {
            GameObject go = GetEmotionUnit(i);
            // The name carries the class ID, which InitEmotion and OnGetEmotion Find by and
            // OnEmotionFloorBtnClick parses.
            go.name = li[i].ID.ToString();
            ResetFloorBtn(go.transform, li[i]);
        }
    }
    /// <summary>
    /// Sets the floor icon. Only Class 2 floors touch the Lock child, which is shown while
    /// EmotionData reports the class inactive. The Lock child of other floors keeps whatever state
    /// it already had.
    /// </summary>
    public void ResetFloorBtn(Transform trans,Tab_EmotionClass data)
    {
        Transform tran = trans.Find("Icon");
        
        if (tran != null)
        {
            UIManager.SetSprite(tran.GetComponent<UISprite>(), data.SpriteName);
        }
        if (data.Class == 2)
        {
            bool b = EmotionData.IsEmotionClassActive(data.ID);
            tran = trans.Find("Lock");
            if (tran != null)
            {
                tran.gameObject.SetActive(!b);
            }
        }
    }
    /// <summary>
    /// Reuses the child at index when one exists, otherwise instantiates a new unit under the list.
    /// The unit must have an InActive child with a UIButton.
    /// </summary>
    GameObject GetEmotionUnit(int index)
    {
        GameObject go = null;
        if (index >= 0 && index < EmotionListTr.childCount)
        {
            go = EmotionListTr.GetChild(index).gameObject;
        }

        if (go == null)
        {
            go = GameObject.Instantiate(EmotionListUnit) as GameObject;
            UITool.SetParent(go.transform, EmotionListTr);
        }
        GameObject btn = go.transform.Find("InActive").gameObject;
        UIButton uiBtn = btn.GetComponent<UIButton>();
        // Clearing first keeps repeated InitEmotionList calls from stacking click handlers on
        // reused units.
        uiBtn.onClick.Clear();
        uiBtn.onClick.Add(new EventDelegate(OnEmotionFloorBtnClick, go));
        return go;
    }
    /// <summary>
    /// Rebuilds the floor list, then selects the remembered floor by name, or child 0 if it is
    /// missing, so at least one floor row must exist. Reposition runs before ResetPosition so the
    /// scroll view measures the new layout.
    /// </summary>
    void InitEmotion()
    {
        InitEmotionList();

        Transform tran = EmotionListTr.Find(m_EmotionFloorId.ToString());

        if (tran == null)
        {
            tran = EmotionListTr.GetChild(0);
        }

        OnEmotionFloorBtnClick(tran.gameObject);
        
        EmotionList.Reposition();
        EmotionListSV.ResetPosition();
    }
    /// <summary>
    /// The lock is shown only when the class row exists, has Class 2 and is not active. Passing -1
    /// or an unknown ID always hides it, which OnSelectPanelBtnClick relies on.
    /// </summary>
    void ResetLock(int nEmotinoClassId)
    {
        bool bLock = false;
        Tab_EmotionClass data = DataInstance<Tab_EmotionClass>.Instance.GetDataById(nEmotinoClassId);
        if (data != null && data.Class == 2)
        {
            if (!EmotionData.IsEmotionClassActive(nEmotinoClassId))
            {
                bLock = true;
            }
        }
        SetScrollViewLock(bLock);
    }
    /// <summary>
    /// Refreshes all floor lock icons. If the big-emotion grid is visible and the gained class is
    /// the selected floor, re-clicking that floor rebuilds its grid and clears the lock overlay.
    /// </summary>
    void OnGetEmotion(int nClass)
    {
        InitEmotionList();
        if (BigEmotionGrid.gameObject.activeSelf)
        {
            if (m_EmotionFloorId == nClass)
            {
                OnEmotionFloorBtnClick(EmotionListTr.Find(nClass.ToString()).gameObject);
            }
        }
    }
    public void SetScrollViewLock(bool bLock)
    {
        EmotionLock.SetActive(bLock);
    }
    /// <summary>
    /// nCount counts only rows whose Class matches, so it is both the next cell index and, at the
    /// end, the number of cells in use. A table row's Id becomes the cell name, which
    /// OnEmotionBtnClick parses.
    /// </summary>
    void InitSmallEmotion(int nClass)
    {
        int nCount = 0; //第二次打开表情面板 需要重置格子里的数据	
        List<Tab_ChatExpression> li = DataInstance<Tab_ChatExpression>.Instance.ListData;
        for (int i = 0; i < li.Count; i++)
        {
            if (nClass != li[i].Class)
            {
                continue;
            }
            GameObject go = null;
            if (nCount < EmotionGridTr.childCount)
            {
                go = EmotionGridTr.GetChild(nCount).gameObject;
            }

            if (go == null)
            {
                go = GameObject.Instantiate(EmotionPrefab) as GameObject;
                UITool.SetParent(go.transform, EmotionGrid.transform);
            }
            go.SetActive(true);
            go.name = li[i].Id.ToString();

            UISpriteAnimation anni = go.GetComponent<UISpriteAnimation>();
            UISprite sprite = go.GetComponent<UISprite>();
            UIButton button = go.GetComponent<UIButton>();

            if (button == null)
            {
                button = go.AddComponent<UIButton>();
            }

            // Animated rows use Icon as the frame prefix and show Icon + "01" as the first frame.
            // For example, Icon "a" with Frames 8 shows "a01" and animates at 8 frames per second.
            if (li[i].Frames > 0)
            {
                if (anni == null)
                {
                    anni = go.AddComponent<UISpriteAnimation>();
                }
                anni.enabled = true;
                anni.framesPerSecond = li[i].Frames;
                anni.namePrefix = li[i].Icon;
                sprite.spriteName = li[i].Icon + "01";
                button.normalSprite = li[i].Icon + "01";
            }
            else
            {
                // A reused cell may still carry an animation from an earlier floor, so it is
                // disabled here for static rows.
                if (anni != null)
                {
                    anni.enabled = false;
                }
                sprite.spriteName = li[i].Icon;
                button.normalSprite = li[i].Icon;
            }
            UIDragScrollView drag = go.GetComponent<UIDragScrollView>();
            if (drag == null)
            {
                drag = go.AddComponent<UIDragScrollView>();
            }
            // Forwarding drags lets a swipe that starts on a cell scroll the shared view.
            drag.scrollView = ScrollView;
            // Assigning rather than adding replaces any handler from an earlier build of this
            // reused cell.
            UIEventListener.Get(go).onClick = OnEmotionBtnClick;
            ++nCount;
        }
        // Hides cells left from a larger earlier floor. For example, 30 cells with 20 matching
        // rows leaves children 20 to 29 inactive.
        for (int j = nCount; j < EmotionGridTr.childCount; ++j)
        {
            EmotionGridTr.GetChild(j).gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same reuse pattern as InitSmallEmotion, but the click handler sits on the cell's Button
    /// child, so OnBigEmotionBtnClick reads the ID from the parent's name.
    /// </summary>
    void InitBigEmotion(int nClass)
    {
        int nCount = 0;
        List<Tab_EmotionBase> li = DataInstance<Tab_EmotionBase>.Instance.ListData;
        for (int i = 0; i < li.Count; i++)
        {
            if (li[i].Class != nClass)
            {
                continue;
            }
            GameObject go = null;
            if (nCount < BigEmotionGridTr.childCount)
            {
                go = BigEmotionGridTr.GetChild(nCount).gameObject;
            }
            if (go == null)
            {
                go = GameObject.Instantiate(BigEmotionPrefab) as GameObject;
                UITool.SetParent(go.transform, BigEmotionGridTr);
            }
            go.SetActive(true);
            go.name = li[i].ID.ToString();
            UISprite sprite = go.GetComponent<UISprite>();
            if (sprite != null)
            {
                sprite.spriteName = li[i].SpriteName;
            }
            Transform tran = go.transform.Find("Button");
            if (tran == null)
            {
                // A cell without a Button child ends the method here, so later rows are not built
                // and the extra cells are not hidden.
                return;
            }
            UIDragScrollView drag = tran.GetComponent<UIDragScrollView>();
            if (drag == null)
            {
                drag = tran.gameObject.AddComponent<UIDragScrollView>();
            }
            drag.scrollView = ScrollView;
            UIButton button = tran.GetComponent<UIButton>();
            if (button == null)
            {
                button = tran.gameObject.AddComponent<UIButton>();
            }
            UIEventListener.Get(tran.gameObject).onClick = OnBigEmotionBtnClick;

            ++nCount;
        }
        for (int j = nCount; j < BigEmotionGridTr.childCount; ++j)
        {
            BigEmotionGridTr.GetChild(j).gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Unlike the other tabs, this one destroys all children and builds a fresh cell for every
    /// Tab_ChatWordExpression row each time the tab opens.
    /// </summary>
    void InitWordEmotion()
    {
        NGUITools.DestroyChildren(WordEmotionGridTr);
        List<Tab_ChatWordExpression> li = DataInstance<Tab_ChatWordExpression>.Instance.ListData;
        for (int i = 0; i < li.Count; i++)
        {
            // The parent is given at instantiation, so no SetParent call follows.
            GameObject go = GameObject.Instantiate(WordEmotionPrefab, WordEmotionGridTr) as GameObject;
            go.name = li[i].Id.ToString();

            Transform tran = go.transform.Find("Contain");
            if (tran != null)
            {
                UIManager.SetLabel(tran.GetComponent<UILabel>(), li[i].Name);
            }

            UIButton button = go.GetComponent<UIButton>();
            if (button == null)
            {
                button = go.AddComponent<UIButton>();
            }

            UIEventListener.Get(go).onClick = OnWordEmotionBtnClick;
        }
    }
    /// <summary>
    /// Walks the history from the highest index down, so the newest entry is shown first. Each cell
    /// is named with its history index, not its position: with three entries the cells are named
    /// "2", "1", "0". Null entries are skipped without using a cell.
    /// </summary>
    void InitWriteHistory()
    {
        int nCount = 0;
        for (int i = ChatManager.GetSendHistoryMsgCount() - 1; i >= 0; i--)
        {
            ChatInfo info = ChatManager.GetSendHistoryCharInfo(i);
            if (info == null)
            {
                continue;
            }

            GameObject go = null;
            if (nCount < WriteHistoryGridTr.childCount)
            {
                go = WriteHistoryGridTr.GetChild(nCount).gameObject;
            }

            if (go == null)
            {
                go = GameObject.Instantiate(WordEmotionPrefab, WriteHistoryGridTr) as GameObject;
            }
            go.SetActive(true);
            go.name = i.ToString();
            ++nCount;
            Transform tran = go.transform.Find("Contain");
            if (tran != null)
            {
                UIManager.SetLabel(tran.GetComponent<UILabel>(), info.Contents);
            }
            UIButton button = go.GetComponent<UIButton>();
            // The click handler is attached only when the prefab carries a UIButton. Unlike the
            // other tabs, none is added here.
            if (button != null)
            {
                UIEventListener.Get(go).onClick = OnWriteHistoryBtnClick;
            }
        }
        for (int i = nCount; i < WriteHistoryGridTr.childCount; ++i)
        {
            WriteHistoryGridTr.GetChild(i).gameObject.SetActive(false);
        }
        WriteHistoryGrid.Reposition();
    }
    /// <summary>
    /// Equipped items come first, then the backpack sorted by ItemTool.ItemSort. Index &lt;
    /// equipCount marks a cell as equipped: with 4 equipped and 10 backpack items, cells 0 to 3 are
    /// marked equipped. Cells are named by ItemGuid, which OnItemBtnClick parses as a long.
    /// </summary>
    void InitItem()
    {
        List<CItem> EquipList = new List<CItem>();
        EquipList.AddRange(GameManager.gameManager.PlayerDataPool.EquipPack.GetList());
        int equipCount = EquipList.Count;

        List<CItem> Backpacklist = new List<CItem>();
        Backpacklist.AddRange(GameManager.gameManager.PlayerDataPool.BackPack.GetList());
        ItemTool.ItemSort(Backpacklist);
        EquipList.AddRange(Backpacklist);

        Transform tran = ItemGridTr;
        for (int i = 0; i < EquipList.Count; i++)
        {
            GameObject go = null;
            if (i < tran.childCount)
            {
                go = tran.GetChild(i).gameObject;
            }

            if (go == null)
            {
                go = GameObject.Instantiate(ItemPrefab) as GameObject;
                // The local transform is reset by hand so the new cell sits at the grid origin
                // with unit scale.
                go.transform.parent = tran;
                go.transform.localPosition = Vector3.zero;
                go.transform.localRotation = Quaternion.identity;
                go.transform.localScale = Vector3.one;
            }
            go.SetActive(true);
            go.name = EquipList[i].ItemGuid.ToString();

            UIItemCtrl Ctrl = this.CheckAndAddComp<UIItemCtrl>(go);
            if (Ctrl != null)
            {
                Ctrl.m_TmpTime = null;
                Ctrl.ChangeItem(EquipList[i], m_BtiNum);
                Ctrl.SetEquiped(i < equipCount);
            }
            UIButton button = go.GetComponent<UIButton>();
            if (button != null)
            {
                UIEventListener.Get(go).onClick = OnItemBtnClick;
            }
        }
    }

    /// <summary>
    /// Lists every mission that is not complete, naming each cell by MissionId and labelling it
    /// from Tab_MissionDictionary. The label is left unchanged when no dictionary row exists. Runs
    /// on tab selection and on the mission-shortcut event.
    /// </summary>
    void InitMission()//任务数组
    {
        List<MissionUnit> missionlist = GetMissionList();

        Transform tran = MissionGridTr;
        int nCount = 0;
        for (int i = 0; i < missionlist.Count; i++)
        {
            if (missionlist[i].State == EMission_State.EMISSION_STATE_COMPLETE)
            {
                continue;
            }

            GameObject go = null;
            if (nCount < tran.childCount)
            {
                go = tran.GetChild(nCount).gameObject;
            }

            if (go == null)
            {
                go = GameObject.Instantiate(WordEmotionPrefab, MissionGridTr) as GameObject;
            }
            go.SetActive(true);
            go.name = missionlist[i].MissionId.ToString();
            ++nCount;
            Transform ChildTran = go.transform.Find("Contain");
            if (ChildTran != null)
            {
                Tab_MissionDictionary Data = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(missionlist[i].MissionId);
                if (Data != null)
                {
                    UIManager.SetLabel(ChildTran.GetComponent<UILabel>(), Data.MissionName);
                }
            }

            UIButton button = go.GetComponent<UIButton>();
            if (button == null)
            {
                button = go.AddComponent<UIButton>();
            }

            UIEventListener.Get(go).onClick = OnMissionBtnClick;
        }
        for (int i = nCount; i < tran.childCount; ++i)
        {
            tran.GetChild(i).gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Copies the dictionary values into a new list, so the order follows the dictionary's
    /// enumeration.
    /// </summary>
    List<MissionUnit> GetMissionList()//玩家所有任务
    {
        List<MissionUnit> list = new List<MissionUnit>();
        Dictionary<int, MissionUnit> d = GameManager.gameManager.MissionManager.Missions.MissionDict;
        foreach (MissionUnit value in d.Values)
        {
            list.Add(value);
        }
        return list;
    }

    //panel selecet click evnet
    public void OnSelectPanelChildBtnClick(GameObject go)
    {
        go = go.transform.parent.parent.gameObject;
        OnSelectPanelBtnClick(go);
    }
    /// <summary>
    /// Clears every tab highlight, hides the lock overlay and hides the floor list before choosing
    /// a branch. Only the Emotion branch shows the floor list again.
    /// </summary>
    public void OnSelectPanelBtnClick(GameObject go)
    {
        SetAllButtonFalse();
        ResetLock(-1);
        EmotionListGo.SetActive(false);

        UIGrid grid = null;
        if (go == Emotion)
        {
            EmotionListGo.SetActive(true);
            // A positive UnlockEmotionClass overrides the remembered floor each time the Emotion
            // tab opens.
            if (EmotionData.UnlockEmotionClass > 0)
            {
                m_EmotionFloorId = EmotionData.UnlockEmotionClass;
            }
            Tab_EmotionClass data = DataInstance<Tab_EmotionClass>.Instance.GetDataById(m_EmotionFloorId);
            // Returns before SetBtnActive, so with no matching class row no tab stays highlighted.
            if (data == null){ return; }
            // The grid is picked from the selected floor's class before InitEmotion runs.
            // InitEmotion's floor click has already called ResetScrollView once.
            if (data.Class == 1)
            {
                grid = EmotionGrid;
            }
            else
            {
                grid = BigEmotionGrid;
            }
            InitEmotion();
        }
        else if (go == WordEmotion)
        {
            grid = WordEmotionGrid;
            InitWordEmotion();
        }
        else if (go == WriteHistory)
        {
            grid = WriteHistoryGrid;
            InitWriteHistory();
        }
        else if (go == Item)
        {
            grid = ItemGrid;
            InitItem();
        }
        else if (go == Mission)//任务
        {
            grid = MissionGrid;
            InitMission();
        }
        else
        {
            // An unmatched object still gets its Active child shown below, but grid stays null and
            // the scroll view is not reset.
            LogModule.ErrorLog("Emotion Panel Select Error !");
        }

        SetBtnActive(go, true);

        if (grid == null)
        {
            return;
        }
        ResetScrollView(grid);
    }
    /// <summary>
    /// Hides all six grids and shows only the target. Reposition must come before ResetPosition so
    /// the scroll view uses the new bounds, and the last call updates BottomSp for that layout.
    /// </summary>
    void ResetScrollView(UIGrid grid)
    {
        SetAllGridFalse();
        grid.gameObject.SetActive(true);
        grid.Reposition();
        ScrollView.ResetPosition();
        OnScrollViewMove();
    }
    //set button activity
    void SetBtnActive(GameObject go, bool bActive)
    {
        Transform tran = go.transform.Find("Active");
        if (tran != null)
        {
            tran.gameObject.SetActive(bActive);
        }
        tran = go.transform.Find("InActive");
        if (tran != null)
        {
            tran.gameObject.SetActive(!bActive);
        }
    }
    /// <summary>
    /// Covers the five tab objects held in fields.
    /// </summary>
    void SetAllButtonFalse()
    {
        SetBtnActive(Emotion, false);
        SetBtnActive(WordEmotion, false);
        SetBtnActive(WriteHistory, false);
        SetBtnActive(Item, false);
        SetBtnActive(Mission, false);//任务
    }
    /// <summary>
    /// An unparsable name or unknown class ID returns before any highlight changes. Otherwise only
    /// this floor is highlighted, and the Class field picks the small or big grid. ResetLock runs
    /// last so the overlay matches the new floor.
    /// </summary>
    public void OnEmotionFloorBtnClick(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        int nId = -1;
        if (!int.TryParse(go.name, out nId))
        {
            return;
        }

        Tab_EmotionClass data = DataInstance<Tab_EmotionClass>.Instance.GetDataById(nId);
        if (data == null)
        {
            return;
        }

        SetAllFloorBtnFlase();
        SetBtnActive(go, true);

        m_EmotionFloorId = nId;
        //构建表情信息
        UIGrid grid = null;
        if (data.Class == 1)
        {
            InitSmallEmotion(nId);
            grid = EmotionGrid;
        }
        else
        {
            InitBigEmotion(nId);
            grid = BigEmotionGrid;
        }

        ResetScrollView(grid);

        ResetLock(m_EmotionFloorId);

    }
    /// <summary>
    /// Only class-2 floors open the TipEmotion UI, which receives the class ID and true.
    /// </summary>
    public void OnEmotionUnLockBtnClick()
    {
        Tab_EmotionClass data = DataInstance<Tab_EmotionClass>.Instance.GetDataById(m_EmotionFloorId);
        if (data != null && data.Class == 2)
        {
            UIManager.ShowUI(UIInfo.TipEmotion, TipEmotion.OnShowUI, new object[] { data.ID, true });
        }
    }
    /// <summary>
    /// Inserts a token instead of sending: a row Name of "x" appends "[:x]" to the input text.
    /// </summary>
    public void OnEmotionBtnClick(GameObject go)
    {
        int nId = -1;
        if (!int.TryParse(go.name, out nId))
        {
            nId = -1;
        }
        Tab_ChatExpression data = DataInstance<Tab_ChatExpression>.Instance.GetDataById(nId);
        if (data == null)
        {
            LogModule.ErrorLog("Emotion is null !");
        }
        ChatRoom.mChatMessage.value += string.Format("[:{0}]", data.Name);
    }
    /// <summary>
    /// Sends the sticker at once, if a main player exists and private chat sending is allowed now.
    /// </summary>
    public void OnBigEmotionBtnClick(GameObject go)
    {
        if(mMainPlayer == null)
        {
            return;
        }

        if (!ChatManager.CanSendChatMessage(EChannalType.Channal_Private_Chat))
        {
            return;
        }
        int nId = -1;
        // The listener is on the Button child, so the table ID comes from the parent cell's name.
        if (!int.TryParse(go.transform.parent.name, out nId))
        {
            nId = -1;
        }
        Tab_EmotionBase data = DataInstance<Tab_EmotionBase>.Instance.GetDataById(nId);
        if (data == null)
        {
            LogModule.ErrorLog("EmotionBase is null !");
            return;
        }

        CG_ChatSendMsg msg = new CG_ChatSendMsg();
        msg.MsgType = (int)EChannalType.Channal_Private_Chat;
        msg.Message = data.Name;
        msg.EmotionId = nId;
        msg.TargetId = ChatRoom.CacheGuid;
        NetworkSystem.Instance.SendMessage(msg);
        ChatInfo info = ChatTool.AllocChat();
        // This record differs from the one in OnWordEmotionBtnClick only in the tenth argument
        // (true here) and in carrying msg.EmotionId instead of -1.
        info.Init(EChannalType.Channal_Private_Chat, msg.Message, msg.UrlData, (long)mMainPlayer.ServerID, mMainPlayer.BaseAttr.RoleName, GameManager.gameManager.PlayerDataPool.VipLvl, mMainPlayer.MenPai, mMainPlayer.BaseAttr.Level, true, true, -1, -1, -1, null, -1, -1, msg.EmotionId, false, -1, GameManager.gameManager.PlayerDataPool.QQGameData.QQDataWanKaInfo);
        ChatManager.AddSendHistoryMessage(info);

        OnCloseEmotionUIBtnClick();

    }
    /// <summary>
    /// Sends canned text at once, if a main player exists and private chat sending is allowed now.
    /// </summary>
    public void OnWordEmotionBtnClick(GameObject go)
    {
        if(mMainPlayer == null)
        {
            return;
        }

        if (!ChatManager.CanSendChatMessage(EChannalType.Channal_Private_Chat))
        {
            return;
        }

        int nId = -1;
        if (!int.TryParse(go.name, out nId))
        {
            nId = -1;
        }

        Tab_ChatWordExpression data = DataInstance<Tab_ChatWordExpression>.Instance.GetDataById(nId);
        if (data == null)
        {
            LogModule.ErrorLog("Word Emotion is null !");
        }

        CG_ChatSendMsg msg = new CG_ChatSendMsg();
        msg.MsgType = (int)EChannalType.Channal_Private_Chat;
        // With two or more entries, the second format takes the sender and the chat target: "{0}
        // waves at {1}" with names A and B gives "A waves at B". Otherwise the first format takes
        // the sender only.
        if (data.ContentList.Count > 1)
        {
            msg.Message = string.Format(data.ContentList[1], mMainPlayer.BaseAttr.RoleName, ChatRoom.CacheName);
        }
        else
        {
            msg.Message = string.Format(data.ContentList[0], mMainPlayer.BaseAttr.RoleName);
        }
        msg.TargetId = ChatRoom.CacheGuid;
        NetworkSystem.Instance.SendMessage(msg);
        //保存为发送历史信息
        ChatInfo info = ChatTool.AllocChat();
        info.Init(EChannalType.Channal_Private_Chat, msg.Message, msg.UrlData, (long)mMainPlayer.ServerID, mMainPlayer.BaseAttr.RoleName, GameManager.gameManager.PlayerDataPool.VipLvl, mMainPlayer.MenPai, mMainPlayer.BaseAttr.Level, true, false, -1, -1, -1, null, -1, -1, -1, false, -1, GameManager.gameManager.PlayerDataPool.QQGameData.QQDataWanKaInfo);
        ChatManager.AddSendHistoryMessage(info);

        OnCloseEmotionUIBtnClick();
    }
    /// <summary>
    /// The cell name is the history index set by InitWriteHistory. Entries marked AutoSend are sent
    /// again at once, while others are copied back into the input.
    /// </summary>
    public void OnWriteHistoryBtnClick(GameObject go)
    {
        int nId = -1;
        if (!int.TryParse(go.name, out nId))
        {
            LogModule.ErrorLog("Not Find WriteHistory By Id !");
        }
        ChatInfo data = ChatManager.GetSendHistoryCharInfo(nId);

        if (data == null)
        {
            return;
        }
        if (data.AutoSend)
        {
            WriteHistoryAutoSendMessage(nId);
        }
        else
        {
            WriteHistorySendMessage(nId);
        }
    }
    /// <summary>
    /// The input text and the link list are replaced together, so the stored link positions match
    /// the restored text.
    /// </summary>
    void WriteHistorySendMessage(int nIndex)
    {
        ChatInfo data = ChatManager.GetSendHistoryCharInfo(nIndex);
        if (data == null)
        {
            return;
        }
        ChatRoom.mChatMessage.value = data.Contents;
        mUrlDataList.Clear();
        mUrlDataList.AddRange(data.UrlData);
    }
    /// <summary>
    /// Sends the stored text, its links and any positive emotion ID again without adding a new
    /// history record, then closes the panel.
    /// </summary>
    void WriteHistoryAutoSendMessage(int nIndex)
    {
        if(mMainPlayer == null)
        {
            return;
        }

        if (!ChatManager.CanSendChatMessage(EChannalType.Channal_Private_Chat))
        {
            return;
        }
        ChatInfo data = ChatManager.GetSendHistoryCharInfo(nIndex);
        if (data == null)
        {
            return;
        }
        CG_ChatSendMsg msg = new CG_ChatSendMsg();
        msg.MsgType = (int)EChannalType.Channal_Private_Chat;
        msg.Message = data.Contents;
        msg.UrlData.AddRange(data.UrlData);
        msg.TargetId = ChatRoom.CacheGuid;
        if (data.EmotionId > 0)
        {
            msg.EmotionId = data.EmotionId;
        }
        NetworkSystem.Instance.SendMessage(msg);
        OnCloseEmotionUIBtnClick();
    }
    /// <summary>
    /// Builds an item link into the input text instead of sending. The item comes from the cell's
    /// UIItemCtrl. The parsed cell name, which is the item GUID, is used only for equipment links.
    /// </summary>
    public void OnItemBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(EnumSoundID.EFFECT_ClickButton);

        long nId = -1;
        if (!long.TryParse(go.name, out nId))
        {
            nId = -1;
        }
        CItem item = null;
        UIItemCtrl Ctrl = this.CheckAndAddComp<UIItemCtrl>(go);
        if (Ctrl != null)
        {
            item = Ctrl.Item;
        }

        if (item == null)
        {
            LogModule.ErrorLog("Chat Item Is Not Find !");
            return;
        }
        Tab_CommonItem itemtab = item.GetCommonItemTab;
        if (itemtab == null)
        {
            return;
        }

        string param = null;
        int type = -1;
        // Items without an equipment attribute table link by their table ItemId. Equipment links
        // by instance GUID, so the receiver can see that exact piece.
        if (item.GetEquipAttrTab == null)
        {
            param = item.ItemId.ToString();
            type = (int)EChatUrlType.EUT_Item;
        }
        else
        {
            param = nId.ToString();
            type = (int)EChatUrlType.EUT_EquipOrPetFromInstance;
        }

        if (mUrlDataList == null)
        {
            mUrlDataList = ChatRoom.GetUrlDataDic();
        }
        if (!ChatTool.CanAddUrlData(mUrlDataList, itemtab.Name, type, param))
        {
            return;
        }

        UrlData data = null;
        // With three or more links, the entry at index 2 is reused instead of adding a fourth.
        if (mUrlDataList.Count >= 3)
        {
            data = mUrlDataList[2];
        }

        if (data == null)
        {
            // A new link starts at the current text length and its ShowStr is appended. For
            // example, input "hi " gives StartPos 3.
            data = ChatTool.CreateUrlData(itemtab.Name, ChatRoom.mChatMessage.value.Length, (EChatUrlType)type, param);
            mUrlDataList.Add(data);
            ChatRoom.mChatMessage.value += data.ShowStr;
        }
        else
        {
            string s = ChatRoom.mChatMessage.value;
            // Removes the old link text first, then the reset entry's ShowStr is inserted at its
            // StartPos, so the text and the link stay aligned.
            s = s.Remove(data.StartPos, data.ShowStr.Length);

            data = ChatTool.ResetUrlData(data, itemtab.Name, s.Length, (EChatUrlType)type, param);
            s = s.Insert(data.StartPos, data.ShowStr);
            ChatRoom.mChatMessage.value = s;
        }
    }

    /// <summary>
    /// Sends a mission link at once, if a main player exists and private chat sending is allowed
    /// now.
    /// </summary>
    public void OnMissionBtnClick(GameObject go)//任务
    {
        if(mMainPlayer == null)
        {
            return;
        }

        if (!ChatManager.CanSendChatMessage(EChannalType.Channal_Private_Chat))
        {
            return;
        }

        int nId = -1;
        if (!int.TryParse(go.name, out nId))
        {
            LogModule.ErrorLog("Not Find WriteHistory By Id !");
        }

        Tab_MissionBase data = DataInstance<Tab_MissionBase>.Instance.GetDataById(nId);
        if (data == null)
        {
            return;
        }

        // The label is read from the cell's first child, which in the prefab used by InitMission
        // is expected to be the label set there.
        UILabel label = go.transform.GetChild(0).GetComponent<UILabel>();
        if(label==null)
        {
            return;
        }

        // The builder comes from a pool and goes back right after ToString, so it must not be used
        // after Recycle.
        StringBuilder messageBuilder = MyStrBuilder.Get();
        messageBuilder.Append("【");
        messageBuilder.Append(GetMissionType(data.MissionType));
        messageBuilder.Append("】");
        messageBuilder.Append(label.text);
        string sendMessage = messageBuilder.ToString();
        MyStrBuilder.Recycle(messageBuilder);

        CG_ChatSendMsg msg = new CG_ChatSendMsg();
        msg.MsgType = (int)EChannalType.Channal_Private_Chat;
        msg.Message = sendMessage;
        // One link covers the whole message from position 0 and carries the mission ID, so the
        // complete "【type】name" text is the link.
        msg.UrlData.Add(ChatTool.CreateUrlData(msg.Message, 0, EChatUrlType.EUT_Mission, nId.ToString()));
        msg.TargetId = ChatRoom.CacheGuid;
        NetworkSystem.Instance.SendMessage(msg);
        OnCloseEmotionUIBtnClick();
    }

    /// <summary>
    /// Maps five mission types to client dictionary strings. Any other type gives an empty string,
    /// which leaves the brackets empty in the sent message.
    /// </summary>
    string GetMissionType(int type)
    {
        string val = "";
        switch ((EMission_Type)type)
        {
            case EMission_Type.EMISSION_TYPE_MAIN:
                val = StrDictionary.GetClientDictionaryString(1672037);
                break;
            case EMission_Type.EMISSION_TYPE_BRANCH:
                val = StrDictionary.GetClientDictionaryString(1672038);
                break;
            case EMission_Type.EMISSION_TYPE_FACTION:
                val = StrDictionary.GetClientDictionaryString(1672039);
                break;
            case EMission_Type.EMISSION_TYPE_LIFE:
                val = StrDictionary.GetClientDictionaryString(1672040);
                break;
            case EMission_Type.EMISSION_TYPE_VIP:
                val = StrDictionary.GetClientDictionaryString(2011000);
                break;
        }
        return val;
    }
    /// <summary>
    /// Every sending path ends here, so sending a message also closes the panel.
    /// </summary>
    public void OnCloseEmotionUIBtnClick()
    {
        m_TweenPosition.PlayReverse();
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Includes BigEmotionGrid, so ResetScrollView can switch between small and big emotions.
    /// </summary>
    void SetAllGridFalse()
    {
        EmotionGrid.gameObject.SetActive(false);
        WordEmotionGrid.gameObject.SetActive(false);
        WriteHistoryGrid.gameObject.SetActive(false);
        ItemGrid.gameObject.SetActive(false);
        MissionGrid.gameObject.SetActive(false);
        BigEmotionGrid.gameObject.SetActive(false);
    }

    /// <summary>
    /// Clears the highlight of every floor unit, including units with no current row.
    /// </summary>
    void SetAllFloorBtnFlase()
    {
        for (int i = 0; i < EmotionListTr.childCount; ++i)
        {
            SetBtnActive(EmotionListTr.GetChild(i).gameObject, false);
        }
    }

    public void OnDragScrollViewStart()
    {
        m_IsDragScrollView = true;
    }

    public void OnDragScrollViewEnd()
    {
        m_IsDragScrollView = false;
    }

    public void UpdateDragScrollView()
    {
        if (m_IsDragScrollView == false)
        {
            return;
        }

        OnScrollViewMove();
    }

    /// <summary>
    /// BottomSp shows only when the vertical constrain offset is non-negative and the content is at
    /// least as tall as the clip region (baseClipRegion.w is its height). Content 300 high in a
    /// 400-high clip always keeps it hidden.
    /// </summary>
    public void OnScrollViewMove()
    {
        if (ScrollView == null)
        {
            return;
        }

        if (ScrollView.panel == null)
        {
            return;
        }

        Vector3 vConstraint = ScrollView.panel.CalculateConstrainOffset(ScrollView.bounds.min, ScrollView.bounds.max);

        BottomSp.SetActive((vConstraint.y >= 0 && Mathf.Abs(ScrollView.bounds.min.y - ScrollView.bounds.max.y) >= ScrollView.panel.baseClipRegion.w));
    }
}
