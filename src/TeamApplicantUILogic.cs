/*
 * Drives the team panel's applicant view, where a team leader sees up to three join requests and
 * accepts, refuses or clears them. Awake binds the widgets from the AttributeList and sets up a
 * TeamFakeObject whose camera output is drawn into ShowTexture. ShowApplicantUser is the single
 * refresh path: it prunes and sorts TeamManager.LstApplicant, toggles the empty-state widgets, and
 * fills each slot with labels and a 3D model. It runs on enable, on the add-applicant and
 * join-team events registered in OnEnable, and after every button action. OnDisable unregisters
 * those events and hides the models; OnDestroy also deletes them.
 */
using UnityEngine;
using Shark;
using Games.FakeObject;
using Games.LogicObj;
using Games.GlobeDefine;

/// <summary>
/// Widget references are filled by InitAttr from fixed AttributeList positions, so the prefab's
/// list order must match the indices used there.
/// </summary>
public class TeamApplicantUILogic : ComponentBase
{
    private GameObject DianFengLevelPrefab = null;
    /// <summary>
    /// The three applicant slots. Each slot's GameObject name must parse as an integer, because the
    /// agree and refuse handlers read the slot index from the button's parent name.
    /// </summary>
    Transform[] ApplicantList = null;
    GameObject NoMen = null;
    GameObject BigBg = null;
    UILabel ApplicantDesc = null;
    UITexture ShowTexture = null;
    GameObject ClearBtn = null;
    GameObject NoTeam = null;
    /// <summary>
    /// Background objects collected from several AttributeList entries and switched together by
    /// SetListBg.
    /// </summary>
    GameObject[] MemberListBg = null;
    GameObject ListObj = null;
    GameObject CombatPrefab = null;
    /// <summary>
    /// Holds the 3D models shown in the applicant slots, keyed by slot position.
    /// </summary>
    Games.FakeObject.TeamFakeObject TeamFakeObj = null;
    /// <summary>
    /// One reusable unit per slot, created lazily by ShowMemberModel and passed to TeamFakeObj to
    /// build that slot's model.
    /// </summary>
    TeamMemberUnit[] ApplicantUnitList = null;

    TeamManager TeamManager
    {
        get { return GameManager.gameManager.TeamManager; }
    }

    Obj_MainPlayer vMainPlayer
    {
        get
        {
            return Singleton<ObjManager>.Instance.MainPlayer;
        }
    }

    /// <summary>
    /// Must run before anything else touches the fields. Indices 0–2 are the slots, 3–5 and 11–15
    /// are state widgets and prefabs, and the first label, texture and UIButton come from their own
    /// lists.
    /// </summary>
    void InitAttr()
    {
        ApplicantList = new Transform[3];
        AttributeList attrList = gameObject.GetComponent<AttributeList>();
        ApplicantList[0] = attrList.m_lstGameObj[0].transform;
        ApplicantList[1] = attrList.m_lstGameObj[1].transform;
        ApplicantList[2] = attrList.m_lstGameObj[2].transform;
        NoMen = attrList.m_lstGameObj[3];
        BigBg = attrList.m_lstGameObj[15];
        ClearBtn = attrList.m_lstGameObj[4];
        NoTeam = attrList.m_lstGameObj[5];
        MemberListBg = new GameObject[6] { attrList.m_lstGameObj[6],attrList.m_lstGameObj[7],attrList.m_lstGameObj[8],
            attrList.m_lstGameObj[9],attrList.m_lstGameObj[13],attrList.m_lstGameObj[14]};
        DianFengLevelPrefab = attrList.m_lstGameObj[10];
        ListObj = attrList.m_lstGameObj[11];
        CombatPrefab = attrList.m_lstGameObj[12];
        ApplicantDesc = attrList.m_lstLabel[0];
        ShowTexture = attrList.m_lstTexture[0];

        // Agree and refuse are wired per slot by child name; a slot lacking either child just gets
        // no handler for it.
        for (int i = 0; i < ApplicantList.Length; i++)
        {
            Transform tApplicant = ApplicantList[i];
            Transform tAgreeBtn = tApplicant.Find("AgreeBtn");
            if (tAgreeBtn != null)
            {
                UIEventListener.Get(tAgreeBtn.gameObject).onClick = OnAgreeBtnClick;
            }
            tAgreeBtn = tApplicant.Find("RefuseBtn");
            if (tAgreeBtn != null)
            {
                UIEventListener.Get(tAgreeBtn.gameObject).onClick = OnRefuseBtnClick;
            }
        }

        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClearBtnClick));
    }

    /// <summary>
    /// Order matters: InitAttr must populate ShowTexture before its mainTexture is set, and
    /// ApplicantUnitList must exist before OnEnable's refresh calls ShowMemberModel.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        TeamFakeObj = new Games.FakeObject.TeamFakeObject();
        TeamFakeObj.InitTeamFakeObject(GameManager.gameManager.ActiveScene.TeamFakeObjTrans);
        // The fake-object camera renders into a target texture, so showing that texture in the UI
        // is what makes the models visible on the panel.
        ShowTexture.mainTexture = GameManager.gameManager.ActiveScene.TeamFakeObjRoot.GetComponent<Camera>().targetTexture;
        ApplicantUnitList = new TeamMemberUnit[3];
        // Invoked by hand so the first refresh and event registration happen as soon as the
        // component is set up.
        OnEnable();
    }

    public override void OnEnable()
    {
        ListObj.SetActive(true);
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddApplicant, ShowApplicantUser);
        CEventManager.Instance.RegisterEvent(EEventType.Event_JointTeam, ShowApplicantUser);
        SetFakeObj(true);
        ShowApplicantUser();
        InitButton();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddApplicant, ShowApplicantUser);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JointTeam, ShowApplicantUser);
        SetFakeObj(false);
    }

    /// <summary>
    /// DeleteFakeObj hides the models again and then removes every one, after the events are gone
    /// so no refresh can rebuild them.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        DeleteFakeObj();
    }

    /// <summary>
    /// Only the leader can act. ShowApplicantUser fills slot i from LstApplicant[i] after sorting,
    /// so the number parsed from the parent name is that position in the sorted list.
    /// </summary>
    public void OnAgreeBtnClick(GameObject go)
    {
        if(vMainPlayer == null)
        {
            return;
        }
        if (!vMainPlayer.IsTeamLeader())
        {
            return;
        }
        int index = -1;
        if (int.TryParse(go.transform.parent.name, out index) == false)
        {
            return;
        }

        if (TeamManager.IsApplicantTimeOut(index))
        {
            // 已超时
            ShowApplicantUser();
        }
        else
        {
            // The GUID is read before the entry is removed, and the list is redrawn before the
            // reply is sent, so the slot disappears even if no reply goes out. Agree passes false
            // as the second argument to ReturnRequestJoin.
            long vGuid = TeamManager.GetApplicantUserGuid(index);
            TeamManager.RemoveApplicantList(index);

            if (vGuid < 0)
            {
                ShowApplicantUser();
                return;
            }
            ShowApplicantUser();

            TeamManager.ReturnRequestJoin(vGuid, false);
        }
    }

    public void OnRefuseBtnClick(GameObject go)
    {
        if (vMainPlayer == null)
        {
            return;
        }
        if (!vMainPlayer.IsTeamLeader())
        {
            return;
        }
        int index = -1;
        if (int.TryParse(go.transform.parent.name, out index) == false)
        {
            return;
        }
        if (TeamManager.IsApplicantTimeOut(index))
        {
            ShowApplicantUser();
        }
        else
        {
            long vGuid = TeamManager.GetApplicantUserGuid(index);
            TeamManager.RemoveApplicantList(index);

            if (vGuid < 0)
            {
                ShowApplicantUser();
                return;
            }
            ShowApplicantUser();

            // Same flow as agree, but refuse passes true.
            TeamManager.ReturnRequestJoin(vGuid, true);
        }

    }

    public void OnClearBtnClick()
    {
        if (vMainPlayer == null)
        {
            return;
        }
        if (!vMainPlayer.IsTeamLeader())
        {
            return;
        }
        // Clears the local list first and then tells the server. Nothing is sent when the list is
        // already empty.
        if (TeamManager.LstApplicant.Count > 0)
        {
            TeamManager.CleanUpApplicant();

            CG_ClearApplicant vNetPack = new CG_ClearApplicant();
            NetworkSystem.Instance.SendMessage(vNetPack);

            ShowApplicantUser();
        }
    }

    /// <summary>
    /// Clears the click delegates on each slot's own UIButton. The agree and refuse handlers sit on
    /// child objects through UIEventListener, so they are not affected.
    /// </summary>
    void InitButton()
    {
        for (int i = 0; i < ApplicantList.Length; i++)
        {
            UIButton vBtn = ApplicantList[i].GetComponent<UIButton>();
            if (vBtn != null)
            {
                vBtn.onClick.Clear();
            }
        }
    }

    void ShowApplicantUser()
    {
        // Comparing counts around UpdateApplicantList detects whether pruning emptied a list that
        // had entries. For example, 2 before and 0 after shows tip 1038, but 0 before and 0 after
        // shows nothing.
        int vPreCnt = TeamManager.LstApplicant.Count;
        TeamManager.UpdateApplicantList();
        int vAfterCnt = TeamManager.LstApplicant.Count;
        if (vPreCnt > 0 && vAfterCnt == 0)
        {
            // 全部超时
            MessageTipManager.ShowTips(1038);
        }
        bool vIsHasApply = TeamManager.LstApplicant.Count > 0;
        bool vIsHasMember = vMainPlayer.IsInTeam();
        NoMen.SetActive(!vIsHasApply);
        BigBg.SetActive(vIsHasApply);
        ClearBtn.SetActive(vIsHasApply);

        // The no-team hint appears only when there are no applicants and the player is not in a
        // team.
        NoTeam.SetActive(!vIsHasApply && !vIsHasMember);

        for (int i = 0; i < ApplicantList.Length; i++)
        {
            ApplicantList[i].gameObject.SetActive(vIsHasApply);
        }
        SetListBg(vIsHasApply);



        if (!vIsHasApply)
        {
            //没有队伍时 显示诏集队友，有队伍时显示征募队员。
            UIManager.SetLabel(ApplicantDesc, StrDictionary.GetClientDictionaryString(vIsHasMember?2000001 : 2000000));
        }
        else
        {
            // Only the first three sorted applicants are shown. With five applicants, slots 0–2
            // take the three best, and the other two wait until earlier ones are handled.
            TeamManager.LstApplicant.Sort(SortApplicantList);
            // 刷新申请列表
            for (int i = 0; i < ApplicantList.Length; i++)
            {
                if (i >= TeamManager.LstApplicant.Count)
                {
                    // Leftover slots are blanked and their models deleted, so a slot freed by
                    // accept or refuse does not keep an old model.
                    SetApplicantItem(ApplicantList[i], null);
                    DeleteMemberModel(i);
                }
                else
                {
                    SetApplicantItem(ApplicantList[i], TeamManager.LstApplicant[i]);
                    ShowMemberModel(i, TeamManager.LstApplicant[i]);
                }
            }
        }

        // Models and texture follow the applicant state, overriding the unconditional show done
        // earlier in OnEnable.
        SetFakeObj(vIsHasApply);

    }
    void SetListBg(bool bActive)
    {
        foreach (var go in MemberListBg)
        {
            go.SetActive(false);
        }
    }
    /// <summary>
    /// Higher combat power comes first, then higher level, then the earlier request. For example,
    /// powers 500 and 300 put the 500 entry first. With equal power, levels 50 and 40 put the level
    /// 50 entry first. With both equal, request times 100 and 200 put the time 100 entry first.
    /// </summary>
    int SortApplicantList(TeamMemberInfo a, TeamMemberInfo b)
    {
        if (a.CombatPower != b.CombatPower)
            return a.CombatPower > b.CombatPower ? -1 : 1;

        if (a.Level != b.Level)
            return a.Level > b.Level ? -1 : 1;

        if (a.RequestTime != b.RequestTime)
            return a.RequestTime > b.RequestTime ? 1 : -1;

        return 0;
    }

    /// <summary>
    /// A null info hides every child and disables the slot's button. Otherwise all children are
    /// shown first and then the team-member-only ones are switched back off below.
    /// </summary>
    void SetApplicantItem(Transform nTrans, TeamMemberInfo nInfo)
    {
        if (nInfo == null)
        {
            SetTransChildrenActive(nTrans, false, nInfo);
        }
        else
        {
            SetTransChildrenActive(nTrans, true, nInfo);
            Transform ttrans = null;
            UILabel lblTem = null;
            ttrans = nTrans.Find("Name");
            if (ttrans != null)
            {
                lblTem = ttrans.GetComponent<UILabel>();
                UIManager.SetLabel(lblTem, nInfo.UserName);
            }

            ttrans = nTrans.Find("Level");
            if (ttrans != null)
            {
                GameObject tgo = null;
                // The level widget is instantiated only on the first fill and its first child is
                // reused afterward, so refreshes do not stack copies.
                if (ttrans.childCount <= 0)
                {
                    tgo = GameObject.Instantiate(DianFengLevelPrefab, ttrans);
                }
                else
                {
                    tgo = ttrans.GetChild(0).gameObject;
                }
                DianFengLevelLogic vLevelLogic = CheckAndAddComp<DianFengLevelLogic>(tgo, true);
                if (vLevelLogic != null)
                {
                    vLevelLogic.SetLevel(nInfo.Level, true);
                }
            }

            ttrans = nTrans.Find("VIP");
            if (ttrans != null)
            {
                lblTem = ttrans.GetComponent<UILabel>();
                // The VIP label is hidden at level 0, so a non-VIP applicant shows no "V0".
                UIManager.SetLabel(lblTem, "V" + nInfo.VipLvl);
                ttrans.gameObject.SetActive(nInfo.VipLvl>0);
            }

            ttrans = nTrans.Find("Realm");
            if (ttrans != null)
            {
                UISprite usTen = ttrans.GetComponent<UISprite>();
                UIManager.SetSprite(usTen, UITool.GetTelvarelJieSprite(nInfo.Realm));
            }
            ttrans.gameObject.SetActive(false);

            ttrans = nTrans.Find("MenPai");
            if (ttrans != null)
            {
                UISprite usTem = ttrans.GetComponent<UISprite>();
                UIManager.SetSprite(usTem, Utils.GetTeamMemPaiSprite(nInfo.MenPai));
            }
            ttrans.gameObject.SetActive(false);
            // The combat display follows the same create-once pattern as the level widget, using
            // NGUITools.AddChild.
            ttrans = nTrans.Find("CombatRoot");
            if (ttrans != null)
            {
                GameObject tgo = null;
                if (ttrans.childCount <= 0)
                {
                    tgo = NGUITools.AddChild(ttrans.gameObject, CombatPrefab, false);
                }
                else
                {
                    tgo = ttrans.GetChild(0).gameObject;
                }
                CombatShow vCombat = CheckAndAddComp<CombatShow>(tgo, true);
                vCombat.SetCombat(nInfo.CombatPower, true);
            }
            // These elements are shared with the team-member layout; an applicant row shows only
            // agree and refuse and hides the rest.
            ttrans = nTrans.Find("AgreeBtn");
            if (ttrans != null)
            {
                ttrans.gameObject.SetActive(true);
            }
            ttrans = nTrans.Find("RefuseBtn");
            if (ttrans != null)
            {
                ttrans.gameObject.SetActive(true);
            }
            ttrans = nTrans.Find("LeaderMark");
            if (ttrans != null)
            {
                ttrans.gameObject.SetActive(false);
            }
            ttrans = nTrans.Find("Mask");
            if (ttrans != null)
            {
                ttrans.gameObject.SetActive(false);
            }
            ttrans = nTrans.Find("Add");
            if (ttrans != null)
            {
                ttrans.gameObject.SetActive(false);
            }
            ttrans = nTrans.Find("OutLine");
            if (ttrans != null)
            {
                ttrans.gameObject.SetActive(false);
            }
            ttrans = nTrans.Find("SameScene");
            if (ttrans != null)
            {
                ttrans.gameObject.SetActive(false);
            }
            ttrans = nTrans.Find("OtherScene");
            if (ttrans != null)
            {
                ttrans.gameObject.SetActive(false);
            }
            ttrans = nTrans.Find("Quit");
            if (ttrans != null)
            {
                ttrans.gameObject.SetActive(false);
            }
            ttrans = nTrans.Find("Kick");
            if (ttrans != null)
            {
                ttrans.gameObject.SetActive(false);
            }
            ttrans = nTrans.Find("AddMember");
            if (ttrans != null)
            {
                ttrans.gameObject.SetActive(false);
            }
            ttrans = nTrans.Find("AutoMatch");
            if (ttrans != null)
            {
                ttrans.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Out-of-range positions are ignored. The unit is reused across refreshes, and InitInfo
    /// replaces its data before the model is rebuilt.
    /// </summary>
    void ShowMemberModel(int nPos, TeamMemberInfo nInfo)
    {
        if (nPos < 0 || nPos >= ApplicantUnitList.Length)
        {
            return;
        }
        if (ApplicantUnitList[nPos] == null)
        {
            ApplicantUnitList[nPos] = new TeamMemberUnit();
        }
        ApplicantUnitList[nPos].InitInfo(nInfo);
        TeamFakeObj.InitTeamMemberModel(nPos, ApplicantUnitList[nPos]);
    }

    void DeleteMemberModel(int nPos)
    {
        TeamFakeObj.DeleteTeamMemberModel(nPos);
    }

    /// <summary>
    /// Switches three things together: the scene's fake-object root, the UI texture showing its
    /// camera, and the models themselves.
    /// </summary>
    void SetFakeObj(bool nActive)
    {
        if (nActive)
        {
            GameManager.gameManager.ActiveScene.ShowTeamFakeObj();
            ShowTexture.gameObject.SetActive(true);
            TeamFakeObj.SetAllModel(true);
        }
        else
        {
            GameManager.gameManager.ActiveScene.HideTeamFakeObj();
            ShowTexture.gameObject.SetActive(false);
            TeamFakeObj.SetAllModel(false);
        }
    }

    void DeleteFakeObj()
    {
        SetFakeObj(false);
        TeamFakeObj.DeleteAllModel();
    }

    /// <summary>
    /// The robot marker is set after the blanket toggle, so it can turn off again for non-robot
    /// applicants. When no unit is passed, the marker just follows bActive.
    /// </summary>
    void SetTransChildrenActive(Transform t, bool bActive, TeamMemberInfo unit = null)
    {
        for (int i = 0; i < t.childCount; i++)
        {
            t.GetChild(i).gameObject.SetActive(bActive);
        }
        UIButton btn = t.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.isEnabled = bActive;
        }
        if (unit != null && t.transform.Find("RobatMark")!=null) t.transform.Find("RobatMark").gameObject.SetActive(unit.IsRobot);
    }
}
