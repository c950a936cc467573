/*
 * Builds the daily mission list from the player's mission data in three groups: claimable missions
 * first, then missions in progress, then claimed ones. Awake binds the widgets, fills the list
 * once from the data pool and registers InitPanel for the reward event, so each such event
 * rebuilds the whole list from the data it carries. Rows are children of the grid, taken from a
 * template and reused. OnDestroy removes the handler and fires the red point refresh event.
 */
using Shark;
using UnityEngine;

public class ChickenLittleDailyMissionPanel : ComponentBase
{
    UIGrid m_grid;
    GameObject m_DailyMissionItem;

    GameObject itemRoot01 = null;

    /// <summary>
    /// Widgets are bound by position: game object 0 holds the grid, game object 1 is the row
    /// template, and button 0 closes the panel. The empty node is created only once and is passed
    /// to every HideChildren and GetChild call.
    /// </summary>
    private void GetAttr()
    {
        AttributeList attrList = GetAttrList();
        m_grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_DailyMissionItem = attrList.m_lstGameObj[1];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickCloseBtn));
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
    }

    public override void Awake()
    {
        GetAttr();
        SMDChickenFightReward smdData = GameManager.gameManager.PlayerDataPool.ChickenLittleMissionData;
        InitPanel(smdData);
        HandlerOnEnable();
    }

    private void InitPanel(SMDChickenFightReward smdData)
    {
        // Existing rows are hidden before the null check, so a null update still clears what was
        // shown.
        NGUITools.HideChildren(m_grid, itemRoot01);
        if (smdData == null)
        {
            LogModule.WarningLog("smdData Is Null");
            return;
        }

        // The count comes from ChickenProgress, and ChickenTaskId and ChickenRewardState are read
        // with the same index, so the three lists must line up.
        int missionCount = smdData.ChickenProgress.Count;

        //claimable missions first
        for (int i = 0; i < missionCount; ++i)
        {
            // Each pass scans every mission and keeps one state, which orders rows by state and
            // keeps data order within a group. Ids with no table row get -1 and appear in no pass.
            if (CheckDataState(smdData.ChickenTaskId[i], smdData.ChickenProgress[i], smdData.ChickenRewardState[i]) == 2)
            {
                // A row is taken under the grid from the template, and its row component is
                // fetched or added before Init fills it.
                GameObject go = NGUITools.GetChild(m_grid.gameObject, itemRoot01, m_DailyMissionItem);
                ChickenLittleDailyMissionItem missionItem = CheckAndAddComp<ChickenLittleDailyMissionItem>(go);
                missionItem.Init(smdData.ChickenTaskId[i], smdData.ChickenProgress[i], smdData.ChickenRewardState[i]);
            }
        }

        for (int i = 0; i < missionCount; ++i)
        {
            if (CheckDataState(smdData.ChickenTaskId[i], smdData.ChickenProgress[i], smdData.ChickenRewardState[i]) == 0)
            {
                GameObject go = NGUITools.GetChild(m_grid.gameObject, itemRoot01, m_DailyMissionItem);
                ChickenLittleDailyMissionItem missionItem = CheckAndAddComp<ChickenLittleDailyMissionItem>(go);
                missionItem.Init(smdData.ChickenTaskId[i], smdData.ChickenProgress[i], smdData.ChickenRewardState[i]);
            }
        }

        for (int i = 0; i < missionCount; ++i)
        {
            if (CheckDataState(smdData.ChickenTaskId[i], smdData.ChickenProgress[i], smdData.ChickenRewardState[i]) == 1)
            {
                GameObject go = NGUITools.GetChild(m_grid.gameObject, itemRoot01, m_DailyMissionItem);
                ChickenLittleDailyMissionItem missionItem = CheckAndAddComp<ChickenLittleDailyMissionItem>(go);
                missionItem.Init(smdData.ChickenTaskId[i], smdData.ChickenProgress[i], smdData.ChickenRewardState[i]);
            }
        }

        // The grid is laid out once, after all three passes have placed their rows.
        m_grid.Reposition();

    }

    /// <summary>
    /// Returns 1 for claimed (state 1) and 2 for unclaimed with progress at or past limitTimes.
    /// Returns 0 for unclaimed and short of the limit, and -1 when the id has no table row.
    /// Example: limit 10, progress 10 and state 0 give 2. These are the same rules the row's Init
    /// uses to pick its widgets.
    /// </summary>
    private int CheckDataState(int missionId, int missionProgress, int missionState)
    {
        Tab_ActivityChickenMission taskInfo = DataInstance<Tab_ActivityChickenMission>.Instance.GetDataById(missionId);
        if (taskInfo != null)
        {
            if (missionState == 1)
            {
                return 1;
            }
            else
            {
                if (missionProgress >= taskInfo.limitTimes)
                    return 2;
                else
                    return 0;
            }
        }

        return -1;
    }

    private void HandlerOnEnable()
    {
        // Registered from Awake only; OnDestroy holds the matching removal.
        CEventManager.Instance.RegisterEvent<SMDChickenFightReward>(EEventType.Event_GetChickenLittleMissionReward, InitPanel);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<SMDChickenFightReward>(EEventType.Event_GetChickenLittleMissionReward, InitPanel);
        // The refresh event is fired after unregistering, each time the panel is destroyed.
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshChickenLittleDailyMissionRedPoint);
    }

    private void OnClickCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1);
        UIManager.CloseUI(UIInfo.ChickenLittleDailyMissionPanel);
    }
}
