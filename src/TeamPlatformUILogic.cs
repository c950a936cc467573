/*
 * Drives a team-finding panel. On Awake it builds a two-level target list from the
 * Tab_TeamPlatform table: rows with a missing entry or ClassID 0 become top-level items, and other
 * rows attach as children of the item keyed by their ClassID. Choosing a child sets CurTargetId,
 * which controls the team list shown, the auto-match buttons and the periodic count requests. Team
 * lists arrive through the Event_GetTeamInfoList event, are cached per target with their arrival
 * time, and are drawn into pooled row objects. Update runs a five-second refresh cooldown and
 * requests the match count every two seconds.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.LogicObj;
using Games.Item;
using Games.GlobeDefine;
using Shark;


/// <summary>
/// 组队平台
/// </summary>
public class TeamPlatformUILogic : ComponentBase
{
    /// <summary>
    /// Shared team manager; every server request and the current auto-match target go through it.
    /// </summary>
    private TeamManager TeamManager
    {
        get
        {
            return GameManager.gameManager.TeamManager;
        }
    }

    /// <summary>
    /// Local player, checked for team membership before join, build and auto-match actions.
    /// </summary>
    private Obj_MainPlayer vMainPlayer
    {
        get
        {
            return ObjManager.Instance.MainPlayer;
        }
    }

    #region 界面控件

    /// <summary>
    /// Every control in this region is taken by fixed index from the AttributeList on the same
    /// GameObject in InitAttr, so the prefab's list order must match those indices.
    /// </summary>
    private GameObject PlatformItemPrefab = null;

    private GameObject TeamItemPrefab = null;

    private UIScrollView PlatformItemScrollView = null;

    private UITable PlatformInfoList = null;

    private UIScrollView TeamInfoScrollView = null;

    private UIGrid TeamInfoList = null;

    private UILabel TargetLabel = null;

    private GameObject NoTeam = null;

    private UILabel NoTeamLabel = null;

    private GameObject AutoMatchBtn = null;

    private GameObject CancleAutoMatchBtn = null;

    private UIButton RefreshBtn = null;

    private UILabel RefreshBtnLabel = null;

    private UILabel AutoMatchTeamCount = null;

    private GameObject DianFengLevelPrefab = null;

    private GameObject ListObj = null;

    #endregion

    #region Logic

    /// <summary>
    /// -1 means no child target is chosen; it is also the key of the root item that Awake creates
    /// first, and UpdateAutoMatchBtn hides both match buttons for it.
    /// </summary>
    private int CurTargetId = -1;

    /// <summary>
    /// Team lists cached per target id; UpdateTargetRequestTime drops an entry once it is older
    /// than RefreshDuration.
    /// </summary>
    private Dictionary<int, List<TeamInfo>> TeamInfoDic = new Dictionary<int, List<TeamInfo>>();

    /// <summary>
    /// Time.time at which each target's list last arrived, read by UpdateTargetRequestTime.
    /// </summary>
    private Dictionary<int, float> TeamInfoTimeDic = new Dictionary<int, float>();

    /// <summary>
    /// Top-level items only, keyed by target id; child targets live inside their parent item rather
    /// than here.
    /// </summary>
    private Dictionary<int, TeamPlatformItemUILogic> PlatformItemDic = new Dictionary<int, TeamPlatformItemUILogic>();

    /// <summary>
    /// Time of the last manual refresh; UpdateRefreshBtn counts down from it while the button is
    /// disabled.
    /// </summary>
    float RefreshStartTime = 0f;

    /// <summary>
    /// Starts at 0, so the first count request goes out once Time.time passes GetCountDuration.
    /// </summary>
    private float GetCountStarTime = 0f;

    private TeamPlatformItemUILogic ButtonGo = null;

    /// <summary>
    /// Serves both as the refresh button cooldown and as the lifetime of a cached team list.
    /// </summary>
    private const float RefreshDuration = 5f;

    private const float GetCountDuration = 2f;

    /// <summary>
    /// Sprite names for the member level icon: the first for levels above 350, the second for the
    /// rest.
    /// </summary>
    private string DianFengLvl = "DianFengLvl_00";

    private string NormalLvl = "DianFengLvl_01";

    /// <summary>
    /// Text from client dictionary 11450, placed before the amount by which a level limit exceeds
    /// 350 in the range label.
    /// </summary>
    private string m_ChaoFan;

    /// <summary>
    /// Layout figures for SetListPosition: the height of a top-level row, the height of a child
    /// row, and the visible scroll height.
    /// </summary>
    private const int OffsetY = 62;
    private const int ChildOffsetY = 58;
    private const int ScrollViewHeight = 450;

    public override void Awake()
    {
        // Loaded before any list is built because UpdateTeamList reads it.
        m_ChaoFan = StrDictionary.GetClientDictionaryString(11450);
        // Must run first: CreatePlatformItem instantiates PlatformItemPrefab and parents under
        // PlatformInfoList, both set here.
        InitAttr();
        // The root item with id -1 is created before the table rows, so it gets the first slot,
        // and it is the only item in the other world.
        CreatePlatformItem(-1);
        if (!Utils.IsInOtherWorld())
        {
            List<Tab_TeamPlatform> vList = DataInstance<Tab_TeamPlatform>.Instance.ListData;
            for (int i = 0; i < vList.Count; ++i)
            {
                // Rows whose MinLevelLimit is above the player's level are skipped; for example, a
                // level 40 player does not see a row with limit 50.
                if (GameManager.gameManager.PlayerDataPool.AttrData.Level < DataInstance<Tab_TeamPlatform>.Instance.GetDataById(vList[i].ID).MinLevelLimit)
                    continue;
                // A child row is dropped if its ClassID parent is not in PlatformItemDic yet, so
                // each parent must come before its children in table order.
                CreatePlatformItem(vList[i].ID);
            }
        }
        // Init runs after every child is added, so each item sets up its complete child list.
        foreach (int nKey in PlatformItemDic.Keys)
        {
            PlatformItemDic[nKey].Init();
        }
        PlatformInfoList.Reposition();
        // Called explicitly so events are registered and the list scrolls to the auto-match target
        // once the items exist.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// 初始化属性
    /// </summary>
    private void InitAttr()
    {
        // Fails if the component or any indexed slot is missing, since every later method uses
        // these fields without null checks.
        AttributeList vAttrList = gameObject.GetComponent<AttributeList>();

        PlatformItemPrefab = vAttrList.m_lstGameObj[0];
        TeamItemPrefab = vAttrList.m_lstGameObj[1];
        PlatformItemScrollView = vAttrList.m_lstGameObj[2].GetComponent<UIScrollView>();
        PlatformInfoList = vAttrList.m_lstGameObj[3].GetComponent<UITable>();
        TeamInfoScrollView = vAttrList.m_lstGameObj[4].GetComponent<UIScrollView>();
        TeamInfoList = vAttrList.m_lstGameObj[5].GetComponent<UIGrid>();
        NoTeam = vAttrList.m_lstGameObj[6];
        AutoMatchBtn = vAttrList.m_lstGameObj[7];
        CancleAutoMatchBtn = vAttrList.m_lstGameObj[8];
        DianFengLevelPrefab = vAttrList.m_lstGameObj[9];
        ListObj = vAttrList.m_lstGameObj[10];

        TargetLabel = vAttrList.m_lstLabel[0];
        NoTeamLabel = vAttrList.m_lstLabel[1];
        RefreshBtnLabel = vAttrList.m_lstLabel[2];
        AutoMatchTeamCount = vAttrList.m_lstLabel[3];

        // Button slots in order: auto-match, cancel auto-match, create team, refresh. Only the
        // refresh button is kept, because its cooldown toggles isEnabled.
        vAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnAutoMatchBtnClick));
        vAttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnCancleAutoMatchBtnClick));
        vAttrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnCreateTeamBtnClick));
        RefreshBtn = vAttrList.m_lstUIButton[3];
        RefreshBtn.onClick.Add(new EventDelegate(OnRefreshBtnClick));
    }

    /// <summary>
    /// 注册事件
    /// </summary>
    public override void OnEnable()
    {
        // Event_SetTeamPlayformTargetId and Event_AutoFindTeam both lead into SetListPosition, so
        // other code can jump the panel to a target.
        CEventManager.Instance.RegisterEvent<int, List<TeamInfo>>(EEventType.Event_GetTeamInfoList, GetTeamInfoList);

        CEventManager.Instance.RegisterEvent<int, int, int>(EEventType.Event_GetAutoMatchTeamCount, UpdateAutoMatchTeamCount);

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateUserAutoMatch, OnAutoMatchTimeOutCancle);

        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SetTeamPlayformTargetId, SetListPosition);

        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_AutoFindTeam, AutoFindTean);

        // OnPanelEnable resets CurTargetId to the current auto-match target before SetListPosition
        // scrolls to it.
        OnPanelEnable();
        SetListPosition(CurTargetId);
    }

    /// <summary>
    /// 注销事件
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, List<TeamInfo>>(EEventType.Event_GetTeamInfoList, GetTeamInfoList);

        CEventManager.Instance.UnRegisterEvent<int, int, int>(EEventType.Event_GetAutoMatchTeamCount, UpdateAutoMatchTeamCount);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateUserAutoMatch, OnAutoMatchTimeOutCancle);

        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SetTeamPlayformTargetId, SetListPosition);

        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_AutoFindTeam, AutoFindTean);
    }

    /// <summary>
    /// Both checks are time-gated internally, so calling them often only updates the countdown
    /// label and sends a request when a period has passed.
    /// </summary>
    public override void Update()
    {
        UpdateRefreshBtn();
        UpdateRequestAutoMatchCount();
    }

    public override void OnDestroy()
    {
        // Unregisters the same handlers OnDisable removes.
        OnDisable();
    }

    #endregion

    #region 处理界面逻辑

    /// <summary>
    /// 点击一级目录时激发
    /// </summary>
    /// <param name="go"></param>
    public void OnInfoItemBtnCLick(GameObject go)
    {
        // Item names are target ids, set in CreatePlatformItem. The click may come from a child of
        // the item, so the parent's name is tried before the object's own name.
        int nIndex;
        if (!int.TryParse(go.transform.parent.name, out nIndex))
        {
            if (!int.TryParse(go.name, out nIndex))
            {
                return;
            }
        }

        TeamPlatformItemUILogic vItem;
        if (!PlatformItemDic.TryGetValue(nIndex, out vItem))
        {
            return;
        }
        // Lays out every item again: lfOffset is the 74-pixel row height, and LastOffset pushes
        // the rows after an expanded item down by that item's child list height.
        int y = 0;
        int lfOffset = 74;
        UIPanel panel = PlatformItemScrollView.GetComponent<UIPanel>();
        float LastOffset = 0;
        Vector3 vPos = Vector3.zero;
        Vector3 TempPos = Vector3.zero;
        Vector3 ClickPos = Vector3.zero;

        foreach (int nKey in PlatformItemDic.Keys)
        {
            TeamPlatformItemUILogic vObj = PlatformItemDic[nKey];
            // Example: the third item with nothing expanded above it sits at -148; if the item
            // above opened 3 children with cellHeight 58, it moves a further 174 down.
            vPos.y = -y * lfOffset - LastOffset;
            vObj.transform.localPosition = vPos;
            y++;
            // Only the clicked item toggles its child list, and all others are collapsed in the
            // else branch, so at most one list is open.
            if (vObj.Active && nKey == nIndex)
            {
                float curOffset = panel.transform.localPosition.y;
                float MyHeight = panel.GetViewSize().y;
                // Bottom edge of the clicked row, measured from the top of the list.
                int ListHeight = y * lfOffset;
                bool isChildShow = vObj.ChildList.gameObject.activeSelf;
                if (vObj.ChildList != null)
                {
                    vObj.SetChildList(!isChildShow);
                    if (!isChildShow)
                    {
                        // The opened child list sits one row below its header, and its total
                        // height becomes the shift for the rows that follow.
                        LastOffset = vObj.ChildList.GetComponent<UIGrid>().cellHeight * vObj.ChildList.childCount;
                        vObj.ChildList.localPosition = new Vector3(0, -lfOffset, 0);
                    }
                }

                // If the clicked row's bottom lies below the visible area, the panel scrolls so
                // that bottom meets the view's bottom edge. The transform and clipOffset move in
                // opposite directions so the content stays put while the clip window moves.
                // Example: view 450, eighth row with ListHeight 592 and curOffset 0 gives a move
                // of 142.
                if (curOffset < ListHeight - MyHeight)
                {
                    float fMoveLen = ListHeight - MyHeight;
                    TempPos.y = fMoveLen;
                    PlatformItemScrollView.transform.localPosition = TempPos;
                    ClickPos.y = -fMoveLen;
                    PlatformItemScrollView.GetComponent<UIPanel>().clipOffset = ClickPos;
                }
                else
                {
                    // If the row's top lies above the visible area, the panel scrolls up to put
                    // that top at the view's top edge.
                    if (curOffset > ListHeight - lfOffset)
                    {
                        int nOffset = ListHeight - lfOffset;
                        TempPos.y = nOffset;
                        PlatformItemScrollView.transform.localPosition = TempPos;
                        ClickPos.y = -nOffset;
                        PlatformItemScrollView.GetComponent<UIPanel>().clipOffset = ClickPos;
                    }
                }
            }
            else
            {
                vObj.SetChildList(false);
            }
        }
        PlatformInfoList.Reposition();
    }

    /// <summary>
    /// 点击子级目录时激发
    /// </summary>
    /// <param name="go"></param>
    public void OnInfoItemChildBtnClick(GameObject go)
    {
        // Child object names are target ids.
        int nIndex = -1;
        if (!int.TryParse(go.name, out nIndex))
        {
            return;
        }

        foreach (int nKey in PlatformItemDic.Keys)
        {
            // Reset is applied to every top-level item because the previous selection may sit
            // under a different parent.
            PlatformItemDic[nKey].SetChildFalse();
        }
        CurTargetId = nIndex;
        UpdateAutoMatchBtn();
        // Expiring the cache first means a list older than RefreshDuration triggers a new request.
        // Example: cached at 10 s and clicked at 16 s, the entry is removed and a request is sent.
        UpdateTargetRequestTime(CurTargetId);
        if (!TeamInfoDic.ContainsKey(CurTargetId))
        {
            // The reply arrives through Event_GetTeamInfoList and is handled by GetTeamInfoList,
            // which caches and draws it.
            TeamManager.RequestTeamInfoList(CurTargetId);
        }
        else
        {
            UpdateTeamList(TeamInfoDic[CurTargetId]);
        }
        UIManager.SetLabel(NoTeamLabel, StrDictionary.GetClientDictionaryString(2000002));
        Shark.Tab_TeamPlatform vTeamPlatformData = DataInstance<Shark.Tab_TeamPlatform>.Instance.GetDataById(CurTargetId);
        if (vTeamPlatformData != null)
            UIManager.SetLabel(TargetLabel, vTeamPlatformData.Name);
        else
            UIManager.SetLabel(TargetLabel, StrDictionary.GetClientDictionaryString(1672068));

        PlatformInfoList.Reposition();
    }

    /// <summary>
    /// child is the ApplyBtn; its parent is the row that UpdateTeamList named with the TeamId.
    /// </summary>
    public void OnApplyBtnClick(GameObject child)
    {
        GameObject go = child.transform.parent.gameObject;

        if (go == null) return;
        int nTeamId = -1;
        if (!int.TryParse(go.name, out nTeamId))
        {
            return;
        }
        // A player already in a different team gets an OK/Cancel box that passes nTeamId to
        // RequestJoinTeamByTeamId on OK; a click on their own team does nothing.
        if (vMainPlayer.IsInTeam())
        {
            if (vMainPlayer.TeamId != nTeamId)
            {
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1052), null, TeamManager.RequestJoinTeamByTeamId, null, nTeamId);
            }
        }
        else
        {
            // The button stays disabled after the request until the list is drawn again, because
            // UpdateTeamList re-enables every ApplyBtn.
            TeamManager.RequestJoinTeam(nTeamId);

            Transform ApplyBtnTrans = go.transform.Find("ApplyBtn");
            if (ApplyBtnTrans != null)
            {
                UIButton btn = ApplyBtnTrans.GetComponent<UIButton>();
                if (btn != null)
                {
                    btn.isEnabled = false;
                }
                SetApplyBtn(ApplyBtnTrans, false);
            }
        }
    }

    /// <summary>
    /// 创建队伍
    /// </summary>
    public void OnCreateTeamBtnClick()
    {
        // The new team is built for CurTargetId, which may still be -1.
        if (vMainPlayer.IsInTeam())
        {
            MessageTipManager.ShowTips(1090);
        }
        else
            TeamManager.RequestBuildTeam(CurTargetId);
    }

    /// <summary>
    /// 自动匹配
    /// </summary>
    public void OnAutoMatchBtnClick()
    {
        if (vMainPlayer.IsInTeam())
        {
            MessageTipManager.ShowTips(1091);
            return;
        }
        // No repeat request while this target is already being auto-matched.
        if (TeamManager.UserAutoMatchTargetId == CurTargetId)
            return;
        TeamManager.RequestUserAutoMatch(CurTargetId);
    }

    /// <summary>
    /// 取消自动匹配
    /// </summary>
    public void OnCancleAutoMatchBtnClick()
    {
        if (vMainPlayer.IsInTeam())
        {

        }
        else
        {
            // Cancel only acts when the target shown is the one being auto-matched.
            if (TeamManager.UserAutoMatchTargetId != CurTargetId)
            {
                return;
            }
            SetAutoMatch(TeamManager.UserAutoMatchTargetId, false);
            vMainPlayer.OnUserCancleAutoMatch();
            UpdateAutoMatchBtn();
        }
    }

    /// <summary>
    /// Skips the cache check and asks the server directly; GetTeamInfoList then overwrites the
    /// cached list, and UpdateRefreshBtn re-enables the button after RefreshDuration.
    /// </summary>
    public void OnRefreshBtnClick()
    {
        TeamManager.RequestTeamInfoList(CurTargetId);
        RefreshStartTime = Time.time;
        RefreshBtn.isEnabled = false;
    }

    /// <summary>
    /// On each enable, the panel shows the auto-match target, resets the count label to 0 and 0
    /// until the next count event, and hides ListObj.
    /// </summary>
    private void OnPanelEnable()
    {
        CurTargetId = TeamManager.UserAutoMatchTargetId;
        SetAutoMatch(CurTargetId, true);
        UpdateAutoMatchTeamCount(CurTargetId, 0, 0);
        ListObj.SetActive(false);
    }
    #endregion

    #region 逻辑方法

    /// <summary>
    /// 创建一级目录
    /// </summary>
    /// <param name="nTargetId"></param>
    private void CreatePlatformItem(int nTargetId)
    {
        // Targets rejected by CanAddTargetList get no item. For a duplicate top-level id, the
        // first component stays in PlatformItemDic.
        if (!global::TeamManager.CanAddTargetList(nTargetId))
            return;
        Transform vTrans = null;
        GameObject vPlatformGo = null;
        Tab_TeamPlatform vTeamPlatform = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(nTargetId);
        if (vTeamPlatform == null || vTeamPlatform.ClassID == 0)
        {
            vPlatformGo = Instantiate<GameObject>(PlatformItemPrefab);
            if (vPlatformGo == null)
            {
                return;
            }
            TeamPlatformItemUILogic vItemComp = CheckAndAddComp<TeamPlatformItemUILogic>(vPlatformGo);
            if (vItemComp == null)
            {
                return;
            }
            if (!PlatformItemDic.ContainsKey(nTargetId))
            {
                PlatformItemDic.Add(nTargetId, vItemComp);
            }
            vPlatformGo.name = nTargetId.ToString();
            vTrans = vPlatformGo.transform;
            vTrans.parent = PlatformInfoList.transform;
            vTrans.localPosition = Vector3.zero;
            vTrans.localRotation = Quaternion.identity;
            vTrans.localScale = Vector3.one;
            vItemComp.Init(nTargetId, OnInfoItemBtnCLick, OnInfoItemChildBtnClick, StrDictionary.GetClientDictionaryString(1672069));
        }
        else if (PlatformItemDic.ContainsKey(vTeamPlatform.ClassID))
        {
            PlatformItemDic[vTeamPlatform.ClassID].AddChild(nTargetId);
        }
    }

    /// <summary>
    /// 更新队伍情况
    /// </summary>
    /// <param name="lstTeamInfo"></param>
    private void UpdateTeamList(List<TeamInfo> lstTeamInfo)
    {
        // Rows are reused by index from TeamInfoList's children, new ones are instantiated only
        // when the pool runs out, and the leftovers are hidden after the loop.
        SortTeamInfo(lstTeamInfo);
        int nIndex = 0;
        Transform t = null;
        Transform tChild = null;
        Transform tGChild = null;
        UILabel vLabel = null;
        UISprite vSprite = null;
        for (int i = 0; i < lstTeamInfo.Count; ++i)
        {
            TeamInfo member = lstTeamInfo[i];
            GameObject vTeamInfo = null;
            if (TeamInfoList.transform.childCount > nIndex)
            {
                vTeamInfo = TeamInfoList.transform.GetChild(nIndex).gameObject;
                vTeamInfo.SetActive(true);
            }
            if (vTeamInfo == null)
            {
                vTeamInfo = Instantiate<GameObject>(TeamItemPrefab, TeamInfoList.transform);
            }
            // A team with no members is logged and skipped without advancing nIndex, so the same
            // pooled row is filled by the next team.
            if (member.MemPaiList.Count <= 0)
            {
                LogModule.ErrorLog("TeamInfo MemPaiList Count is 0!");
                continue;
            }
            vTeamInfo.name = member.TeamId.ToString();

            t = vTeamInfo.transform;
            tChild = t.Find("HeadIcon");
            if (tChild != null)
            {
                vSprite = tChild.GetComponent<UISprite>();
                // The head icon uses the first member entry, the leader.
                GameManager.Instance.SetHeadIcon(vSprite, member.MemPaiList[0], member.SexList[0]);
            }
            tChild = t.Find("LeaderName");
            if (tChild != null)
            {
                vLabel = tChild.GetComponent<UILabel>();
                UIManager.SetLabel(vLabel, member.LeaderName);
            }

            tChild = t.Find("LeaderRealm");
            if (tChild != null)
            {
                vSprite = tChild.GetComponent<UISprite>();
                UIManager.SetSprite(vSprite, UITool.GetTelvarelJieSprite(member.LeaderRealm));
            }

            tChild = t.Find("LeaderMenPai");
            if (tChild != null)
            {
                if (member.MemPaiList.Count > 0)
                {
                    SetAllChild(tChild, false);
                    tGChild = tChild.Find(member.MemPaiList[0].ToString());
                    if (tGChild != null)
                    {
                        tGChild.gameObject.SetActive(true);
                    }
                }
            }

            tChild = t.Find("LeaderLevel");
            if (tChild != null)
            {
                // The level display is instantiated under LeaderLevel only the first time and
                // reused afterwards.
                int nLvl = member.LevelList[0];
                GameObject vDianFeng = null;
                if (tChild.childCount <= 0)
                {
                    vDianFeng = GameObject.Instantiate(DianFengLevelPrefab, tChild);
                }
                else
                {
                    vDianFeng = tChild.GetChild(0).gameObject;
                }
                DianFengLevelLogic vDianFengLvl = CheckAndAddComp<DianFengLevelLogic>(vDianFeng);
                if (vDianFengLvl != null)
                {

                    vDianFengLvl.SetLevel(nLvl, true);
                }
            }

            tChild = t.Find("LeaderVIP");
            if (tChild != null)
            {
                vLabel = tChild.GetComponent<UILabel>();
                UIManager.SetLabel(vLabel, member.LeaderVip.ToString());
            }

            tChild = t.Find("TargetName");
            if (tChild != null)
            {
                vLabel = tChild.GetComponent<UILabel>();
                string sTargetName = "";
                // A range covering 1 to the player max level gets a single fixed label instead of
                // min and max values.
                if (member.MinLimit == 1 && member.MaxLimit == MyTeamUILogic.GetPlayerMaxLevel())
                {
                    sTargetName = StrDictionary.GetClientDictionaryString(1672070);
                }
                else
                {
                    // Limits below 350 print as numbers, exactly 350 prints as "350", and limits
                    // above 350 print as m_ChaoFan plus the excess. Example: 200 to 380 gives
                    // "200" and m_ChaoFan followed by "30".
                    string minLevel = 350.ToString();

                    if (member.MinLimit != 350)
                        minLevel = 350 > member.MinLimit ?
                            member.MinLimit.ToString() :
                            m_ChaoFan + (member.MinLimit - 350);

                    string maxLevel = 350.ToString();

                    if (member.MaxLimit != 350)
                        maxLevel = 350 > member.MaxLimit ?
                            member.MaxLimit.ToString() :
                            m_ChaoFan + (member.MaxLimit - 350);

                    sTargetName = StrDictionary.GetClientDictionaryString(1672071, (minLevel), maxLevel);
                }
                UIManager.SetLabel(vLabel, sTargetName);
            }

            tChild = t.Find("TeamMember");
            if (tChild != null)
            {
                // Slot j shows the child of MenPai named after member j's value, or the Empty
                // marker when the team has fewer than j+1 members; Level is hidden when no level
                // exists for slot j.
                for (int j = 0; j < tChild.childCount; ++j)
                {
                    tGChild = tChild.GetChild(j);
                    Transform tChild1;

                    tChild1 = tGChild.Find("MenPai");
                    if (tChild1 != null)
                    {
                        bool bIsEmpty = j >= member.MemPaiList.Count;

                        if (!bIsEmpty)
                        {
                            Transform tChild02 = tChild1.Find(member.MemPaiList[j].ToString());
                            SetAllChild(tChild1, false);
                            if (tChild02 != null)
                            {
                                tChild02.gameObject.SetActive(true);
                            }
                        }
                        else
                        {
                            SetAllChild(tChild1, false);
                        }
                        Transform tEmpty = tChild1.Find("Empty");
                        if (tEmpty != null)
                        {
                            tEmpty.gameObject.SetActive(bIsEmpty);
                        }
                    }

                    tChild1 = tGChild.Find("Level");
                    if (tChild1 != null)
                    {
                        bool bHasLevel = j < member.LevelList.Count;

                        if (bHasLevel)
                        {
                            int nLvl = member.LevelList[j];
                            // Example: 362 is shown as "12" with the DianFengLvl sprite, and 350
                            // is shown as "350" with NormalLvl.
                            bool bIsDianFeng = (nLvl > 350);
                            vLabel = tChild1.GetComponent<UILabel>();
                            UIManager.SetLabel(vLabel, bIsDianFeng ? (nLvl - 350).ToString() : nLvl.ToString());
                            Transform levelSpriteTrans = tChild1.Find("Sprite");
                            if(levelSpriteTrans != null)
                                UIManager.SetSprite(levelSpriteTrans.GetComponent<UISprite>(), bIsDianFeng ? DianFengLvl : NormalLvl);
                        }
                        tChild1.gameObject.SetActive(bHasLevel);
                    }
                }
            }

            tChild = t.Find("ApplyBtn");
            if (tChild != null)
            {
                UIButton btn = tChild.GetComponent<UIButton>();
                if (btn != null)
                {
                    // The handler is replaced, not added, on each redraw, so a reused row never
                    // fires twice; the listener passes the button object, and OnApplyBtnClick
                    // moves up to the row.
                    btn.onClick.Clear();
                    UIEventListener.Get(btn.gameObject).onClick = OnApplyBtnClick;
                    btn.isEnabled = true;
                }
                SetApplyBtn(tChild, true);
            }

            tChild = t.Find("DaWanKaIcon");
            if (tChild != null)
            {
                GameManager.gameManager.PlayerDataPool.QQGameData.SetDaWanKaIcon(tChild.GetComponent<UISprite>(), member.QQData);
            }

            // At most 15 rows are drawn however many teams arrive.
            ++nIndex;
            if (nIndex >= 15)
                break;
        }
        for (int i = nIndex; i < TeamInfoList.transform.childCount; ++i)
        {
            TeamInfoList.transform.GetChild(i).gameObject.SetActive(false);
        }
        // Based on the full list count, not on the rows actually drawn.
        NoTeam.SetActive(lstTeamInfo.Count <= 0);
        TeamInfoList.Reposition();
        TeamInfoScrollView.ResetPosition();
    }

    private void SetAllChild(Transform t, bool bActive)
    {
        for (int i = 0; i < t.childCount; ++i)
        {
            t.GetChild(i).gameObject.SetActive(bActive);
        }
    }

    /// <summary>
    /// For each position i, it swaps in any later team that has more members or a higher first
    /// level. Because the test is an OR, a later team moves forward if it wins on either key.
    /// Example: A(2 members, level 100) and B(3, 50) become B, A. LevelList must be non-empty.
    /// </summary>
    private void SortTeamInfo(List<TeamInfo> list)
    {
        for (int i = 0; i < list.Count; ++i)
        {
            for (int j = i + 1; j < list.Count; ++j)
            {
                if (list[i].MemPaiList.Count < list[j].MemPaiList.Count
                    || list[i].LevelList[0] < list[j].LevelList[0])
                {
                    TeamInfo vTemp = list[i];
                    list[i] = list[j];
                    list[j] = vTemp;
                }
            }
        }
    }

    /// <summary>
    /// 更新队伍队列
    /// </summary>
    /// <param name="nTargetId"></param>
    /// <param name="lstTeamInfo"></param>
    private void GetTeamInfoList(int nTargetId, List<TeamInfo> lstTeamInfo)
    {
        // An existing cached list is cleared and refilled in place; a new target stores the
        // incoming list object itself.
        if (TeamInfoDic.ContainsKey(nTargetId))
        {
            TeamInfoDic[nTargetId].Clear();
            TeamInfoDic[nTargetId].AddRange(lstTeamInfo);
        }
        else
            TeamInfoDic.Add(nTargetId, lstTeamInfo);

        if (TeamInfoTimeDic.ContainsKey(nTargetId))
        {
            TeamInfoTimeDic[nTargetId] = Time.time;
        }
        else
        {
            TeamInfoTimeDic.Add(nTargetId, Time.time);
        }
        UpdateTeamList(lstTeamInfo);
    }

    /// <summary>
    /// 更新匹配队伍数
    /// </summary>
    /// <param name="nLeaderCount"></param>
    /// <param name="nUserCount"></param>
    private void UpdateAutoMatchTeamCount(int nTargetId, int nLeaderCount, int nUserCount)
    {
        // Counts for targets other than the one shown are ignored.
        if (CurTargetId != nTargetId)
            return;
        string strLabel = StrDictionary.GetClientDictionaryString(1036, nLeaderCount, nUserCount);
        UIManager.SetLabel(AutoMatchTeamCount, strLabel);
    }

    /// <summary>
    /// 请求刷新人数
    /// </summary>
    /// <param name="nTargetId"></param>
    private void RequestAutoMatchTeamCount(int nTargetId)
    {
        TeamManager.RequestPlatformCountInfo(nTargetId);
        GetCountStarTime = Time.time;
    }

    /// <summary>
    /// 更新刷新人数的CD时间
    /// </summary>
    private void UpdateRequestAutoMatchCount()
    {
        // Runs every GetCountDuration seconds for CurTargetId, including -1.
        if (Time.time - GetCountStarTime > GetCountDuration)
        {
            RequestAutoMatchTeamCount(CurTargetId);
        }
    }

    /// <summary>
    /// 更新刷新按钮的CD时间
    /// </summary>
    private void UpdateRefreshBtn()
    {
        if (RefreshBtn.isEnabled)
            return;
        if (Time.time - RefreshStartTime > RefreshDuration)
        {
            RefreshBtn.isEnabled = true;
            UIManager.SetLabel(RefreshBtnLabel, StrDictionary.GetClientDictionaryString(1672072));
            UIManager.SetLabelColor(RefreshBtnLabel, "[2D303Cff]");
        }
        else
        {
            // Rounds the remaining time up for display. Example: a click at 10.0 with the time now
            // 12.3 leaves 2.7, and int 2 plus 1 shows 3.
            int nLeftTime = (int)(RefreshDuration - (Time.time - RefreshStartTime)) + 1;
            UIManager.SetLabel(RefreshBtnLabel, StrDictionary.GetClientDictionaryString(1672073, nLeftTime.ToString()));
            UIManager.SetLabelColor(RefreshBtnLabel, "[4f4f4fff]");
        }
    }

    /// <summary>
    /// 更新对应目标的刷新时间
    /// </summary>
    /// <param name="nTargetId"></param>
    private void UpdateTargetRequestTime(int nTargetId)
    {
        if (!TeamInfoTimeDic.ContainsKey(nTargetId))
            return;
        // An entry older than RefreshDuration is removed together with its cached list.
        if (TeamInfoTimeDic[nTargetId] + RefreshDuration < Time.time)
        {
            TeamInfoTimeDic.Remove(nTargetId);
            if (TeamInfoDic.ContainsKey(nTargetId))
            {
                TeamInfoDic.Remove(nTargetId);
            }
        }
    }

    /// <summary>
    /// Shows the Active child and hides InActive when bActive is true, and the reverse when it is
    /// false.
    /// </summary>
    private void SetApplyBtn(Transform nTrans, bool bActive)
    {
        Transform Btn = nTrans.Find("Active");
        if (Btn != null)
        {
            Btn.gameObject.SetActive(bActive);
        }
        Btn = nTrans.Find("InActive");
        if (Btn != null)
        {
            Btn.gameObject.SetActive(!bActive);
        }
    }

    /// <summary>
    /// Passes the target and flag to every top-level item so each marks or clears its own entry.
    /// </summary>
    private void SetAutoMatch(int nTargetId, bool aActive)
    {
        foreach (int nKey in PlatformItemDic.Keys)
        {
            PlatformItemDic[nKey].SetAutoMatch(nTargetId, aActive);
        }
    }

    /// <summary>
    /// 更新自动匹配器
    /// </summary>
    private void UpdateAutoMatchBtn()
    {
        // Both buttons are hidden for -1; otherwise only one shows, depending on whether this
        // target is being auto-matched.
        AutoMatchBtn.SetActive((TeamManager.UserAutoMatchTargetId != CurTargetId && CurTargetId != -1));
        CancleAutoMatchBtn.SetActive((TeamManager.UserAutoMatchTargetId == CurTargetId) && CurTargetId != -1);
    }

    /// <summary>
    /// A child target is mapped to its ClassID parent. The parent is opened through OnMainBtnClick
    /// if it is a parent target or is not yet showing children, and then the child is clicked. A
    /// target rejected by CanAddTargetList falls back to the root item -1.
    /// </summary>
    private void SetListPosition(int nIndex)
    {
        int nTargetId = nIndex;
        Transform t = null;
        bool bParent = false;
        TeamPlatformItemUILogic pComp = null;
        Transform pInfoList = PlatformInfoList.transform;
        var d = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(nIndex);
        if (d != null && d.ClassID != 0)
        {
            nTargetId = d.ClassID;
        }
        else
        {
            bParent = true;
        }
        if (!global::TeamManager.CanAddTargetList(nIndex))
        {
            nTargetId = -1;
        }

        // Counts top-level rows up to and including the match; if nothing matches, it ends as the
        // total child count.
        int nParentOffsetCnt = 0;
        for (int i = 0; i < pInfoList.childCount; ++i)
        {
            ++nParentOffsetCnt;
            t = pInfoList.GetChild(i);
            if (t.name.Equals(nTargetId.ToString()))
            {
                pComp = CheckAndAddComp<TeamPlatformItemUILogic>(t.gameObject);
                if (pComp != null)
                {
                    if (bParent || !pComp.IsShowingChild)
                    {
                        pComp.OnMainBtnClick();
                    }
                }
                break;
            }
        }

        int nChildOffsetCnt = 0;
        if (!bParent && t != null)
        {
            t = t.Find("ChildList");
            if (t != null)
            {
                for (int i = 0; i < t.childCount; ++i)
                {
                    ++nChildOffsetCnt;
                    var child = t.GetChild(i);
                    if (child.name.Equals(nIndex.ToString()))
                    {
                        if (pComp != null)
                        {
                            pComp.OnChildBtnClick(child.gameObject);
                        }
                        break;
                    }
                }
            }
        }

        // Example: the parent is seventh and the child second, so 2*58 + 8*62 = 612; that exceeds
        // 450, so the list scrolls by 162.
        int yPos = nChildOffsetCnt * ChildOffsetY + (nParentOffsetCnt + 1) * OffsetY;
        if (yPos > ScrollViewHeight)
        {
            UIManager.SetScrollViewOffset(PlatformItemScrollView, yPos - ScrollViewHeight);
        }
    }

    /// <summary>
    /// Refreshes the buttons, marks the current auto-match target on every item, and tells the
    /// player object that auto-match is on.
    /// </summary>
    private void OnAutoMatchTimeOutCancle()
    {
        UpdateAutoMatchBtn();
        SetAutoMatch(TeamManager.UserAutoMatchTargetId, true);
        vMainPlayer.OnUserAutoMatch();
    }

    /// <summary>
    /// OnAutoMatchBtnClick acts on CurTargetId, so it matches whatever target SetListPosition has
    /// left selected.
    /// </summary>
    private void AutoFindTean(int nTargetId)
    {
        SetListPosition(nTargetId);
        OnAutoMatchBtnClick();
    }

    #endregion

}
