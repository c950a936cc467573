/*
 * Refresh reads the battle data and writes the phase, the countdown and each flag's hit points. It
 * runs on enable, on every Update tick from the timer created in Awake, and whenever the update
 * event fires. When the data is null, no label changes.
 */
using Shark;
using UnityEngine;

/// <summary>
/// 帮会守卫战的副本进度面板：当前阶段、到下一阶段的倒计时（服务器时间，毫秒；没有下一阶段时
/// 隐藏）和三面军旗的血量，数据在 GuildManager.GuildDefenceBattle；每秒刷新，收到
/// Event_UpdateGuildDefence 时立即刷新。
/// AttributeList：标签 0 阶段，1 倒计时，2 到 4 三面军旗的血量。
/// </summary>
public class GuildDefenceBattleLogic : ComponentBase
{
    private UILabel m_StateLabel;
    private UILabel m_TimeLabel;
    /// <summary>
    /// Sized by FlagCount, so Awake needs labels 2 through FlagCount + 1, and FlagHp must have at
    /// least FlagCount entries.
    /// </summary>
    private UILabel[] m_FlagHpLabels = new UILabel[GuildDefenceBattleData.FlagCount];

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_StateLabel = attrList.m_lstLabel[0];
        m_TimeLabel = attrList.m_lstLabel[1];
        for (int i = 0; i < m_FlagHpLabels.Length; i++)
        {
            m_FlagHpLabels[i] = attrList.m_lstLabel[2 + i];
        }
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateGuildDefence, Refresh);
        Refresh();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateGuildDefence, Refresh);
    }

    public override void Update()
    {
        Refresh();
    }

    private void Refresh()
    {
        GuildDefenceBattleData data = GameManager.gameManager.GuildManager.GuildDefenceBattle;
        if (data == null)
        {
            return;
        }
        UIManager.SetLabel(m_StateLabel, data.State.ToString());
        long left = data.NextTime - ServerTimeHelper.CurServerTime;
        // A negative NextTime means there is no next phase. With NextTime 65,000 ms ahead of
        // server time the label shows 65 seconds, and once nothing remains it is hidden.
        m_TimeLabel.gameObject.SetActive(data.NextTime >= 0 && left > 0);
        if (data.NextTime >= 0 && left > 0)
        {
            UIManager.SetLabel(m_TimeLabel, Utils.GetTimeStrByMilSec(left));
        }
        for (int i = 0; i < m_FlagHpLabels.Length; i++)
        {
            UIManager.SetLabel(m_FlagHpLabels[i], data.FlagHp[i].ToString());
        }
    }
}
