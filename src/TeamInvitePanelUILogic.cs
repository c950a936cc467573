/*
 * Drives a popup that lists players the main player can invite to a team, under three tabs: online
 * friends, players in the same scene, and online guild members. Tab clicks go through
 * OnLeftBtnClick to ShowInviteList, which reads a per-tab cached list that expires RefreshTime
 * seconds after it was filled. Friends and guild members are built locally, while same-scene
 * players are requested from TeamManager and arrive later through the Event_GetSameSceneUserInfo
 * event handled by OnGetSameSceneUserInfo. UpdateUserList draws the current list into pooled row
 * objects under the grid, and each row's invite button finds its player through the row's object
 * name, which holds the row index.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class TeamInvitePanelUILogic : ComponentBase
{
    private FriendManager FriendManager
    {
        get { return GameManager.gameManager.FriendManager; }
    }

    private GuildManager GuildManager
    {
        get { return GameManager.gameManager.GuildManager; }
    }

    private TeamManager TeamManager
    {
        get { return GameManager.gameManager.TeamManager; }
    }

    /// <summary>
    /// Invalid is only the starting value of InviteType; Awake creates cache entries for Friend
    /// through Guild by their integer values, so a new tab must sit inside that range to get a
    /// cache slot.
    /// </summary>
    public enum TeamInviteListType
    {
        Invalid,
        Friend,
        SameScene,
        Guild
    }

    private GameObject UserInfo;
    private UIGrid UserList;
    private UIScrollView ScrollView;
    private UIButton[] BtnList;
    private GameObject DianFengLevelPrefab;
    /// <summary>
    /// Tab currently shown; OnGetSameSceneUserInfo redraws only when it is SameScene.
    /// </summary>
    private TeamInviteListType InviteType = TeamInviteListType.Invalid;
    /// <summary>
    /// Seconds a tab's cached list stays valid after it is filled.
    /// </summary>
    private float RefreshTime = 5;

    /// <summary>
    /// Per-tab cached player lists; each list object is created once in Awake and then cleared and
    /// refilled in place rather than replaced.
    /// </summary>
    Dictionary<TeamInviteListType, List<SameSceneUserInfo>> m_UserInfoDic = new Dictionary<TeamInviteListType, List<SameSceneUserInfo>>();
    /// <summary>
    /// Per-tab expiry in Time.time units; the initial -1 makes the first ShowInviteList of each tab
    /// find its cache expired.
    /// </summary>
    Dictionary<TeamInviteListType, float> m_UserInfoTime = new Dictionary<TeamInviteListType, float>();
    /// <summary>
    /// List last drawn by UpdateUserList; OnInviteBtnClick indexes into it using the row object's
    /// name.
    /// </summary>
    List<SameSceneUserInfo> m_CurList = null;
    public override void Awake()
    {
        InitAttr();

        m_UserInfoDic.Clear();
        m_UserInfoTime.Clear();
        for (int i = (int)TeamInviteListType.Friend; i <= (int)TeamInviteListType.Guild; ++i)
        {
            m_UserInfoDic.Add((TeamInviteListType)i, new List<SameSceneUserInfo>());
            m_UserInfoTime.Add((TeamInviteListType)i, -1);
        }
        // Registers for the same-scene reply here as well as on each enable; OnDisable and
        // OnDestroy remove the registration.
        OnEnable();
    }

    /// <summary>
    /// Binds references by position in the AttributeList: objects 0 to 3 are the row template,
    /// grid, scroll view and level prefab, buttons 0 to 2 are the tabs and button 3 closes the
    /// panel, so the order in that list must match.
    /// </summary>
    private void InitAttr()
    {
        AttributeList list = GetAttrList();
        UserInfo = list.m_lstGameObj[0];
        UserList = list.m_lstGameObj[1].GetComponent<UIGrid>();
        ScrollView = list.m_lstGameObj[2].GetComponent<UIScrollView>();
        DianFengLevelPrefab = list.m_lstGameObj[3];
        BtnList = new UIButton[3];
        BtnList[0] = list.m_lstUIButton[0];
        BtnList[1] = list.m_lstUIButton[1];
        BtnList[2] = list.m_lstUIButton[2];
        for (int i = 0; i < BtnList.Length; i++)
        {
            // Each tab passes its own GameObject so OnLeftBtnClick can tell which tab was pressed.
            BtnList[i].onClick.Add(new EventDelegate(this.OnLeftBtnClick, BtnList[i].gameObject));
        }
        list.m_lstUIButton[3].onClick.Add(new EventDelegate(this.OnCloseButtonClick));
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<SameSceneUserInfo>>(EEventType.Event_GetSameSceneUserInfo, this.OnGetSameSceneUserInfo);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<SameSceneUserInfo>>(EEventType.Event_GetSameSceneUserInfo, this.OnGetSameSceneUserInfo);
    }

    public override void OnDestroy()
    {
        OnDisable();
        UserInfo = null;
        UserList = null;
        ScrollView = null;
        BtnList = null;
        DianFengLevelPrefab = null;

        m_UserInfoDic = null;
        m_UserInfoTime = null;
        m_CurList = null;
    }

    /// <summary>
    /// All tabs are re-enabled, then the pressed one is disabled to mark it as selected. Tab 0 maps
    /// to Friend, 1 to SameScene and 2 to Guild; if go matches no tab the index stays 0 and the
    /// friend list is shown.
    /// </summary>
    public void OnLeftBtnClick(GameObject go)
    {
        ClearAllButton();
        int iSeleteBtnIndex = 0;
        for (int i = 0; i < BtnList.Length; i++)
        {
            if (go == BtnList[i].gameObject)
            {
                BtnList[i].isEnabled = false;
                iSeleteBtnIndex = i;
            }
        }
        if(iSeleteBtnIndex == 0)
        {
            ShowInviteList(TeamInviteListType.Friend);
        }
        else if (iSeleteBtnIndex == 1)
        {
            ShowInviteList(TeamInviteListType.SameScene);
        }
        else
        {
            ShowInviteList(TeamInviteListType.Guild);
        }
    }

    /// <summary>
    /// Opens the panel with its pop animation and selects the friend tab first.
    /// </summary>
    public void Init()
    {
        UIAnimationUtil.AddPopUIAnimation(EPopUIKind.CenterZoom, gameObject, false);
        OnLeftBtnClick(BtnList[0].gameObject);
    }

    private void ClearAllButton()
    {
        for (int i = 0; i < BtnList.Length; i++)
        {
            BtnList[i].isEnabled = true;
        }
    }

    /// <summary>
    /// Old rows are hidden first, so any return below leaves the panel empty. While IsInOtherWorld
    /// is set, only the same-scene tab is filled.
    /// </summary>
    public void ShowInviteList(TeamInviteListType type)
    {
        ClearRightPanle();
        InviteType = type;
        List<SameSceneUserInfo> list = null;
        if (!m_UserInfoDic.TryGetValue(type, out list))
        {
            return;
        }
        if(list == null)
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.IsInOtherWorld)
        {
            if(type != TeamInviteListType.SameScene)
            {
                return;
            }
        }

        // When the cache has expired, the expiry is moved forward and the list emptied so it is
        // rebuilt below. Example: a tab first opened at Time.time 12 finds -1 < 12, clears and
        // sets expiry 17; reopening it at 15 reuses the cached list.
        if(m_UserInfoTime[type] < Time.time)
        {
            m_UserInfoTime[type] = Time.time + RefreshTime;
            list.Clear();
        }
        // An empty list is refilled even inside the refresh window.
        if(list.Count <= 0)
        {
            switch (type)
            {
                case TeamInviteListType.Friend:
                    list.AddRange(GetFriendList());
                    break;
                // Same-scene data comes from a server request, so nothing is drawn now;
                // OnGetSameSceneUserInfo fills the cache and draws it when the reply arrives.
                case TeamInviteListType.SameScene:
                    TeamManager.RequestSameSceneUserList();
                    return;
                case TeamInviteListType.Guild:
                    list.AddRange(GetGuildList());
                    break;
            }
        }
        UpdateUserList(list);
    }

    /// <summary>
    /// UpdateUserList names each row with its index into m_CurList, so the name is parsed back to
    /// find the player. After the invite request, reparenting moves the row to the end of the
    /// grid's children, and it is hidden so Reposition closes the gap.
    /// </summary>
    public void OnInviteBtnClick(GameObject go)
    {
        int index = 0;
        if(int.TryParse(go.name, out index))
        {
            if(index >= 0 && index < m_CurList.Count)
            {
                TeamManager.RequestInvitePlayer(m_CurList[index].Guid, m_CurList[index].Name);
                go.transform.parent = null;
                go.transform.parent = UserList.transform;
                go.SetActive(false);
                UserList.Reposition();
            }
        }
    }

    public void OnCloseBtnClick()
    {
        UIAnimationUtil.CommonCloseUI(gameObject, OnClose);
    }

    private void OnClose()
    {
        gameObject.SetActive(false);
    }

    public void OnCloseButtonClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        OnCloseBtnClick();
    }

    /// <summary>
    /// Reuses grid children by position as a row pool and instantiates from the UserInfo template
    /// only when there are more players than children. Example: with 5 children and 3 players,
    /// children 0 to 2 are filled and renamed 0 to 2, and children 3 and 4 are hidden by the loop
    /// after the main one.
    /// </summary>
    private void UpdateUserList(List<SameSceneUserInfo> list)
    {
        m_CurList = list;
        int activeCount = 0;
        UISprite sprite = null;
        UILabel label = null;
        Transform child = null;
        GameObject go = null;
        for (int i = 0; i < m_CurList.Count; i++)
        {
            SameSceneUserInfo info = m_CurList[i];
            go = null;
            if(i < UserList.transform.childCount)
            {
                go = UserList.transform.GetChild(i).gameObject;
            }
            child = null;
            if (go == null)
            {
                go = GameObject.Instantiate(UserInfo);
                go.transform.parent = UserList.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localRotation = Quaternion.identity;
                go.transform.localScale = Vector3.one;
                child = go.transform.Find("InviteBtn");
                if (child != null)
                {
                    // The invite listener is added only when a row is created, so a reused row
                    // keeps its single listener, which passes the row object whose name is reset
                    // on each draw.
                    child.GetComponent<UIButton>().onClick.Add(new EventDelegate(this.OnInviteBtnClick, go));
                }
            }
            go.SetActive(true);
            go.name = i.ToString();
            activeCount++;
            
            //名字
            child = go.transform.Find("HeadInfo");
            if (child != null)
            {
                sprite = child.GetComponent<UISprite>();
                GameManager.Instance.SetHeadIcon(sprite, info.MenPai, info.Sex);
            }
            child = go.transform.Find("Name");
            if (child != null)
            {
                label = child.GetComponent<UILabel>();
                UIManager.SetLabel(label, info.Name);
            }
            //等级
            child = go.transform.Find("Level");
            if (child != null)
            {
                GameObject spriteRoot = null;
                if (child.childCount <= 0)
                {
                    // The level display is instantiated under Level once and reused on later
                    // draws.
                    spriteRoot = GameObject.Instantiate(DianFengLevelPrefab, child);
                }
                else
                {
                    spriteRoot = child.GetChild(0).gameObject;
                }
                DianFengLevelLogic levelLogic = CheckAndAddComp<DianFengLevelLogic>(spriteRoot);
                if (levelLogic != null)
                {
                    levelLogic.SetLevel(info.Level);
                }
            }
            //境界
            child = go.transform.Find("Realm");
            if (child != null)
            {
                sprite = child.GetComponent<UISprite>();
                UIManager.SetSprite(sprite, UITool.GetTelvarelJieSprite(info.Realm));
            }
            //门派
            child = go.transform.Find("MenPai");
            if (child != null)
            {
                sprite = child.GetComponent<UISprite>();
                UIManager.SetSprite(sprite, Utils.GetTeamMemPaiSprite(info.MenPai));
            }
        }
        for (int i = activeCount; i < UserList.transform.childCount; i++)
        {
            UserList.transform.GetChild(i).gameObject.SetActive(false);
        }
        // Repositioning the grid and resetting the scroll view lay the visible rows out in order
        // from the top.
        UserList.Reposition();
        ScrollView.ResetPosition();
    }

    /// <summary>
    /// Hides every row without destroying it, keeping the pool for the next draw.
    /// </summary>
    private void ClearRightPanle()
    {
        for (int i = 0; i < UserList.transform.childCount; i++)
        {
            UserList.transform.GetChild(i).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Removes players already in the team, walking backwards so RemoveAt does not skip the element
    /// that shifts into the freed slot. The cache is refilled and its expiry reset even when
    /// another tab is showing, but sorting and drawing happen only when the same-scene tab is
    /// current.
    /// </summary>
    private void OnGetSameSceneUserInfo(List<SameSceneUserInfo> list)
    {
        for(int i = list.Count - 1; i >=0; --i)
        {
            if(TeamManager.GetMemberByGuid(list[i].Guid) != null)
            {
                list.RemoveAt(i);
            }
        }
        List<SameSceneUserInfo> curList = null;
        if (!m_UserInfoDic.TryGetValue(TeamInviteListType.SameScene, out curList))
        {
            return;
        }
        curList.Clear();
        curList.AddRange(list);
        m_UserInfoTime[TeamInviteListType.SameScene] = Time.time + RefreshTime;
        if (InviteType != TeamInviteListType.SameScene)
        {
            return;
        }
        SortSameSceneUserList(curList);
        UpdateUserList(curList);
    }

    /// <summary>
    /// Builds up to 30 online friends who are not in the team, kept in descending level order by
    /// inserting each one before the first entry with a strictly lower level. Example: with levels
    /// 50 and 40 listed, a new 45 goes to index 1, and a new 40 is appended after the existing 40.
    /// </summary>
    private List<SameSceneUserInfo> GetFriendList()
    {
        Dictionary<long, FriendUnit> friendDict = GameManager.gameManager.FriendManager.FriendDict;
        List<SameSceneUserInfo> list = new List<SameSceneUserInfo>();
        foreach (long key in friendDict.Keys)
        {
            if (!friendDict[key].IsOnline)
            {
                continue;
            }
            if (list.Count >= 30)
            {
                break;
            }
            if (TeamManager.GetMemberByGuid(key) != null)
            {
                continue;
            }
            SameSceneUserInfo i = new SameSceneUserInfo();
            FriendUnit m = friendDict[key];
            i.Guid = key;
            i.Name = m.Name;
            i.Level = m.Level;
            i.MenPai = m.Menpai;
            i.Realm = m.RealmLvl;
            i.Sex = m.Sex;
            i.Occupation = -1;
            bool isInsert = false;
            for (int k = 0; k < list.Count; ++k)
            {
                if (list[k].Level < i.Level)
                {
                    list.Insert(k, i);
                    isInsert = true;
                    break;
                }
            }
            if (!isInsert)
            {
                list.Add(i);
            }
        }
        return list;
    }

    /// <summary>
    /// Uses the same descending insertion and cap of 30 as GetFriendList, over online guild
    /// members, skipping the main player and team members; a negative GuildId gives an empty list.
    /// </summary>
    private List<SameSceneUserInfo> GetGuildList()
    {
        List<SameSceneUserInfo> list = new List<SameSceneUserInfo>();
        if (GameManager.gameManager.PlayerDataPool.GuildId < 0)
            return list;
        Dictionary<long, SMDGuildMember> guildMemberDict = GameManager.gameManager.GuildManager.GuildContainerForMem.GuildMemberDict;
        foreach (long key in guildMemberDict.Keys)
        {
            SMDGuildMember j = guildMemberDict[key];
            if (!j.IsOnline)
            {
                continue;
            }
            if (j.CharGuid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
            {
                continue;
            }
            if (TeamManager.GetMemberByGuid(j.CharGuid) != null)
            {
                continue;
            }
            if (list.Count >= 30)
            {
                break;
            }

            SameSceneUserInfo i = new SameSceneUserInfo();
            SMDGuildMember m = j;
            i.Guid = key;
            i.Name = m.CharName;
            i.Level = m.CharLevel;
            i.MenPai = m.MenPai;
            i.Realm = m.RealmBigLevel;
            i.Sex = m.Sex;
            i.Occupation = -1;
            bool isInsert = false;
            for (int k = 0; k < list.Count; ++k)
            {
                if (list[k].Level < i.Level)
                {
                    list.Insert(k, i);
                    isInsert = true;
                    break;
                }
            }
            if (!isInsert)
            {
                list.Add(i);
            }
        }
        return list;
    }

    /// <summary>
    /// Sorts in place by descending level with pairwise swaps in O(n²) time; players of equal level
    /// may not keep their original order.
    /// </summary>
    private void SortSameSceneUserList(List<SameSceneUserInfo> list)
    {
        for (int i = 0; i < list.Count; ++i)
        {
            for (int j = i + 1; j < list.Count; ++j)
            {
                if (list[i].Level < list[j].Level)
                {
                    SameSceneUserInfo info = list[i];
                    list[i] = list[j];
                    list[j] = info;
                }
            }
        }
    }
}
