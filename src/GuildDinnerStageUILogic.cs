/*
 * Shows the guild's dinner ingredient count against the count needed. Init reads the current
 * guild's count, using 0 when there is no guild, and passes it to UpdateCount. The event,
 * registered only while enabled, calls UpdateCount directly with the new count.
 */
using Shark;
using UnityEngine;

/// <summary>
/// 帮会晚宴区域的任务栏面板：显示帮会已收集的晚宴食材与所需数量（Tab_GuildFoodBox 第 1 行的
/// Foods，缺省 100），食材够了显示“晚宴已开启”标记。进入晚宴区域时由 SwitchMissionTeamUILogic
/// 调 Init；食材数变化（Event_UpdateGuildDinnerStageCount）时刷新。
/// AttributeList：标签 0 食材数；物体 0 晚宴已开启标记。
/// </summary>
public class GuildDinnerStageUILogic : ComponentBase
{
    private UILabel m_FoodLabel;
    private GameObject m_OpenObj;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_FoodLabel = attrList.m_lstLabel[0];
        m_OpenObj = attrList.m_lstGameObj[0];
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateGuildDinnerStageCount, UpdateCount);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateGuildDinnerStageCount, UpdateCount);
    }

    public void Init()
    {
        int nDinner = 0;
        if (GameManager.gameManager.GuildManager != null && GameManager.gameManager.GuildManager.CurGuild != null)
        {
            nDinner = GameManager.gameManager.GuildManager.CurGuild.Dinner;
        }
        UpdateCount(nDinner);
    }

    private void UpdateCount(int nDinner)
    {
        // The fallback of 100 applies only when row 1 of the table is missing.
        int nNeed = 100;
        Tab_GuildFoodBox foodBox = DataInstance<Tab_GuildFoodBox>.Instance.GetDataById(1);
        if (foodBox != null)
        {
            nNeed = foodBox.Foods;
        }
        // 40 of 100 shows "40/100" and keeps the marker hidden; 100 or more shows the marker.
        UIManager.SetLabel(m_FoodLabel, nDinner + "/" + nNeed);
        m_OpenObj.SetActive(nDinner >= nNeed);
    }
}
