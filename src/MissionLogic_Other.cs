/*
 * Builds a mission list panel with two NGUI grids: accepted missions (main missions plus NPC
 * commission missions) and missions that can still be accepted. UpdateInfo rebuilds both lists
 * from the mission manager, sorts them, works out which mission should be selected, and gives each
 * mission a BranchItem row. Selection state is spread over m_CurrentMissionUnit,
 * m_nSelectMissionId, m_bSelectAccpet and m_bAutoSelect. Rows call back into SetCurrentMission,
 * which records the choice through UpdateMissionInfo(int, bool, bool). Two events let other code
 * set a flag mission and ask whether the panel has anything to show.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;

public class MissionLogic_Other : MissionLogic_Base
{
    /// <summary>
    /// These row template and grid references are overwritten in InitAttr from the AttributeList,
    /// so values assigned in the Inspector do not survive Awake.
    /// </summary>
    public GameObject m_BranchItem;

    public GameObject m_EmptyAccept;
    public GameObject m_EmptyUnAccept;

    public UIGrid AcceptGrid;
    public UIGrid UnAcceptGrid;

    /// <summary>
    /// Parent nodes are created lazily in UpdateInfo and passed, together with each grid, to
    /// HideChildren and GetChild.
    /// </summary>
    private GameObject itemRoot01;
    private GameObject itemRoot02;

    //听命任务ID
    private int[] tiamMingMissionIds = {1632,1633,1634,1635,1636,1637,1638,1639,1640,1641,1642,1643,1644,1645,1646,1647,1648,1649 };
    /// <summary>
    /// GetUnAcceptMissionDict and GetAcceptedMissionDict reuse these two lists, clearing and
    /// refilling them on every call, so a list returned earlier changes whenever either getter runs
    /// again.
    /// </summary>
    List<MissionUnit> unAcceptMULst = new List<MissionUnit>();
    List<MissionUnit> acceptMUList = new List<MissionUnit>();
    private const int MAX_MISSION_COUNT_IN_TYPE = 10;
    /// <summary>
    /// True while the selection belongs to the accepted list; UpdateInfo forces it to false when
    /// there are no accepted missions.
    /// </summary>
    private bool m_bSelectAccpet = true;

    private int m_nSelectMissionId = -1;      //显式任务ID
    [HideInInspector]
    public bool m_bAutoSelect = false;        //是否自动选择
    /// <summary>
    /// Set through the SetOtherMissionParam event; while it is not -1, the mission that follows it
    /// (its NextMissionID) is dropped from the unaccepted list.
    /// </summary>
    private int m_FlagMissionId = -1;
    float m_UpdateTime = 0;

    /// <summary>
    /// Reads the AttributeList slots in a fixed order: 0 is the row template, 1 and 2 are the empty
    /// markers, 3 and 4 are the grids.
    /// </summary>
    void InitAttr()
    {
        AttributeList attrs = this.gameObject.GetComponent<AttributeList>();
        m_BranchItem = attrs.m_lstGameObj[0];
        m_EmptyAccept = attrs.m_lstGameObj[1];
        m_EmptyUnAccept = attrs.m_lstGameObj[2];
        AcceptGrid = attrs.m_lstGameObj[3].GetComponent<UIGrid>();
        UnAcceptGrid = attrs.m_lstGameObj[4].GetComponent<UIGrid>();
    }

    public override void Awake()
    {
        // InitAttr runs first so these references are already assigned when base.Awake runs.
        InitAttr();
        base.Awake();       
    }

    public override void OnEnable()
    {
        base.OnEnable();
        // These registrations are paired with UnRegisterEvent in OnDisable, so the handlers are
        // attached only while the panel is enabled.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_CheckOtherMissionIsNull, CheckOtherMissionIsNull);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SetOtherMissionParam,SetFlag);
    }

    public override void OnDisable()
    {
        base.OnDisable();
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_CheckOtherMissionIsNull, CheckOtherMissionIsNull);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SetOtherMissionParam, SetFlag);
    }

    private void SetFlag(int nFlagMissionId)
    {
        m_FlagMissionId = nFlagMissionId;
    }

    /// <summary>
    /// Closes the tip UI only when the argument is 1 and both lists come back empty; calling it
    /// also refills the shared lists.
    /// </summary>
    public void CheckOtherMissionIsNull(int curSelectedDiamondId)
    {
        if (curSelectedDiamondId == 1)
        {
            if (GetAcceptedMissionDict().Count == 0 && GetUnAcceptMissionDict().Count == 0)
            {
                UIManager.CloseUI(EUIID.UI_MissionTipUI, true, false, null);
            }
        }
    }

    protected override void UpdateMissionInfo()
    {
        UpdateInfo();
    }

    /// <summary>
    /// Rebuild order matters: the lists are fetched and sorted, the flagged follow-up mission is
    /// removed, the current unit is revalidated, and the explicit selection is resolved before any
    /// rows are built. Each row's SetCurrentMission call then clears other highlights and records
    /// that row as the choice. ResetMission runs last, after the grids are repositioned.
    /// </summary>
    void UpdateInfo()
    {
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        if(itemRoot02 == null) itemRoot02 = UIManager.CreateEmptyNode(this.gameObject);
        List<MissionUnit> acceptMs = GetAcceptedMissionDict();
        acceptMs.Sort(MissionSortCompare);

        List<MissionUnit> unAcceptMs = GetUnAcceptMissionDict();

        // Only the first unaccepted entry whose ID equals the flag mission's NextMissionID is
        // removed; a missing table row leaves the list untouched.
        if (m_FlagMissionId != -1)
        {
            Tab_MissionBase flagMission = DataInstance<Tab_MissionBase>.Instance.GetDataById(m_FlagMissionId);
            if (flagMission != null)
            {
                for (int i = 0; i < unAcceptMs.Count; i++)
                {
                    if (unAcceptMs[i].MissionId == flagMission.NextMissionID)
                    {
                        unAcceptMs.RemoveAt(i);
                        break;
                    }
                }   
            }
        }

        unAcceptMs.Sort(MissionSortCompare);

        // When auto-select is on, or the current unit is in neither list, the current unit moves
        // to the first accepted mission, or else the first unaccepted one. If both lists are empty
        // it becomes null.
        if (m_CurrentMissionUnit != null)
        {
            bool isNotInList = !IsConatinsMission(acceptMs, m_CurrentMissionUnit) && !IsConatinsMission(unAcceptMs, m_CurrentMissionUnit);
            if (m_bAutoSelect || isNotInList)
            {
                m_CurrentMissionUnit = null;
                if (acceptMs.Count > 0)
                {
                    m_CurrentMissionUnit = acceptMs[0];
                    m_bAutoSelect = true;
                }
                else
                {
                    if (unAcceptMs.Count > 0)
                    {
                        m_CurrentMissionUnit = unAcceptMs[0];
                        m_bAutoSelect = true;
                    }
                }
            }
        }

        if (m_bSelectAccpet && acceptMs.Count == 0)
        {
            m_bSelectAccpet = false;
        }
        
        m_EmptyAccept.SetActive(acceptMs.Count == 0);
        m_EmptyUnAccept.SetActive(unAcceptMs.Count == 0);

        NGUITools.HideChildren(AcceptGrid, itemRoot01);
        NGUITools.HideChildren(UnAcceptGrid, itemRoot02);

        // Listed missions are resolved to their first entry by GetTingMingMissionId; an ID that is
        // then found in neither list is discarded.
        m_nSelectMissionId = GetTingMingMissionId(acceptMs, unAcceptMs);
        if (m_nSelectMissionId != -1 && !acceptMs.Exists(m => m.MissionId == m_nSelectMissionId) && !unAcceptMs.Exists(m => m.MissionId == m_nSelectMissionId))
        {
            m_nSelectMissionId = -1;
        }

        for (int i = 0; i < acceptMs.Count; i++)
        {
            GameObject item = NGUITools.GetChild(AcceptGrid.gameObject,itemRoot01, m_BranchItem);
            
            BranchItem branch = this.CheckAndAddComp<BranchItem>(item);
            branch.Init(this, acceptMs[i]);
            branch.transform.localScale = Vector3.one;
            // With an explicit ID, only the matching row is selected. Otherwise a row is selected
            // if nothing is current or its ID matches the current unit.
            if (m_nSelectMissionId != -1)
            {
                if (m_nSelectMissionId == acceptMs[i].MissionId)
                {
                    SetCurrentMission(acceptMs[i]);
                    branch.SetSelect(true);
                }
            }
            else if (m_CurrentMissionUnit == null || (m_CurrentMissionUnit != null && m_CurrentMissionUnit.MissionId == acceptMs[i].MissionId))
            {
                SetCurrentMission(acceptMs[i]);
                branch.SetSelect(true);
            }
        }

        for (int i = 0; i < unAcceptMs.Count; i++)
        {
            GameObject item = NGUITools.GetChild(UnAcceptGrid.gameObject, itemRoot02, m_BranchItem);

            BranchItem branch = this.CheckAndAddComp<BranchItem>(item);
            branch.Init(this, unAcceptMs[i]);
            branch.transform.localScale = Vector3.one;
            if (m_nSelectMissionId != -1)
            {
                if (m_nSelectMissionId == unAcceptMs[i].MissionId)
                {
                    SetCurrentMission(unAcceptMs[i]);
                    branch.SetSelect(true);
                }
            }
            else if (m_CurrentMissionUnit == null || (m_CurrentMissionUnit != null && m_CurrentMissionUnit.MissionId == unAcceptMs[i].MissionId))
            {
                SetCurrentMission(unAcceptMs[i]);
                branch.SetSelect(true);
            }
        }

        AcceptGrid.Reposition();
        UnAcceptGrid.Reposition();
        ResetMission();
    }

    /// <summary>
    /// Passes updateAtOnce = false so the choice is recorded and ResetMission runs without calling
    /// UpdateInfo again; UpdateInfo itself calls this method, so rebuilding here would recurse.
    /// </summary>
    public override void SetCurrentMission(MissionUnit vMissionUnit)
    {
        ClearSelect();
        base.SetCurrentMission(vMissionUnit);
        UpdateMissionInfo(vMissionUnit.MissionId, vMissionUnit.State == EMission_State.EMS_Accepted, false);
    }

    //获取听命
    int GetTingMingMissionId(List<MissionUnit> vListAccept, List<MissionUnit> vListUnAccept)
    {
        // If the selected ID is one of tiamMingMissionIds, returns the first array entry, in array
        // order, that appears in either list. For example, with 1640 selected and 1635 accepted,
        // it returns 1635. Any other ID, including -1, comes back unchanged.
        if (m_nSelectMissionId == -1)
        {
            return m_nSelectMissionId;
        }
        bool isTingMing = false;
        for (int i = 0; i < tiamMingMissionIds.Length; i++)
        {
            if (m_nSelectMissionId == tiamMingMissionIds[i])
            {
                isTingMing = true;
            }
        }
        if (isTingMing)
        {
            for (int i = 0; i < tiamMingMissionIds.Length; i++)
            {
                for (int j = 0; j < vListAccept.Count; j++)
                {
                    //被选中的任务ID
                    if (tiamMingMissionIds[i] == vListAccept[j].MissionId)
                    {
                        return tiamMingMissionIds[i];
                    }
                }
                for (int k = 0; k < vListUnAccept.Count; k++)
                {
                    if (tiamMingMissionIds[i] == vListUnAccept[k].MissionId)
                    {
                        return tiamMingMissionIds[i];
                    }
                }
            }
        }
        return m_nSelectMissionId;
    }

    /// <summary>
    /// A real ID, or -1 while the unaccepted side is selected, stores the ID and side and turns
    /// auto-select off. -1 on the accepted side only clears the ID.
    /// </summary>
    public void UpdateMissionInfo(int selectMissionId, bool selectAccept, bool updateAtOnce = true)
    {
        if (selectMissionId != -1 || (selectMissionId == -1 && !m_bSelectAccpet))
        {
            m_nSelectMissionId = selectMissionId;
            m_bSelectAccpet = selectAccept;
            m_bAutoSelect = false;
        }
        else
        {
            m_nSelectMissionId = -1;
        }

        if (updateAtOnce)
        {
            UpdateMissionInfo();
        }
        else
        {
            ResetMission();
        }
    }

    /// <summary>
    /// Removes the highlight from every row in both grids, hidden rows included, before a new row
    /// is selected.
    /// </summary>
    void ClearSelect()
    {
        Transform tr1 = AcceptGrid.transform;
        for (int i = 0; i < tr1.childCount; ++i)
        {
            Transform t = tr1.GetChild(i);
            if (t)
            {
                BranchItem branch = this.CheckAndAddComp<BranchItem>(t.gameObject);

                if (branch != null)
                {
                    branch.SetSelect(false);
                }
            }
        }

        Transform tr2 = UnAcceptGrid.transform;
        for (int i = 0; i < tr2.childCount; ++i)
        {
            Transform t = tr2.GetChild(i);
            if (t)
            {
                BranchItem branch = this.CheckAndAddComp<BranchItem>(t.gameObject);

                if (branch != null)
                {
                    branch.SetSelect(false);
                }
            }
        }
    }

    /// <summary>
    /// Asks the mission cache for up to MAX_MISSION_COUNT_IN_TYPE acceptable missions. It keeps
    /// only IDs that have a Tab_MissionBase row.
    /// </summary>
    List<MissionUnit> GetUnAcceptMissionDict()
    {
        unAcceptMULst.Clear();

        List<int> missions = GameManager.gameManager.MissionManager.MissionCache.GetMissionCanAccept(1, MAX_MISSION_COUNT_IN_TYPE);
        for (var id = 0; id < missions.Count; id++)
        {
            Tab_MissionBase missionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(missions[id]);
            if (missionBase != null)
            {
                // IDs from 40001 to 40020 inclusive are left out of this list.
                if (missions[id] < 40001 || missions[id] > 40020)
                {
                    unAcceptMULst.Add(new MissionUnit(missions[id]));
                }
            }
        }

        return unAcceptMULst;
    }

    /// <summary>
    /// Sorts by State in descending numeric order; equal states fall back to GetMissionBranchSort.
    /// A null on either side compares as equal.
    /// </summary>
    int MissionSortCompare(MissionUnit unitLeft, MissionUnit unitRight)
    {
        if (unitLeft == null || unitRight == null)
            return 0;

        if (unitRight.State != unitLeft.State)
            return (int)unitRight.State - (int)unitLeft.State;

        return MissionManager.GetMissionBranchSort(unitLeft.MissionId, unitRight.MissionId);
    }

    /// <summary>
    /// Matches by MissionId rather than by reference, so a freshly built MissionUnit counts as
    /// present; null entries are skipped.
    /// </summary>
    bool IsConatinsMission(List<MissionUnit> vList, MissionUnit vMissionUnit)
    {
        if (vMissionUnit == null)
        {
            return false;
        }
        for (int i = 0; i < vList.Count; i++)
        {
            if (vList[i]!=null && vList[i].MissionId == vMissionUnit.MissionId)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Skips null units and IDs without a table row; the order follows dictionary enumeration until
    /// UpdateInfo sorts the list.
    /// </summary>
    List<MissionUnit> GetAcceptedMissionDict()
    {
        //主线任务+委托任务
        acceptMUList.Clear();
        Dictionary<int, MissionUnit> mUDict = GameManager.gameManager.MissionManager.Missions.MissionDict;
        foreach (MissionUnit mu in mUDict.Values)
        {
            if (mu == null)
                continue;

            Tab_MissionBase mBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(mu.MissionId);
            if (mBase != null)
            {
                if (mBase.MissionType == (int)MissionCityType.Main)
                {
                    acceptMUList.Add(mu);
                }
                if(mBase.MissionType == (int)MissionCityType.NPC && mBase.SubId == (int)MissionNPCSubType.NPC_COMMISSION)
                {
                    acceptMUList.Add(mu);
                }                
            }
        }
        
        return acceptMUList;
    }
}
