using System;
using System.Collections.Generic;
using Shark;

/// <summary>
/// Round missions (Tab_MissionRoundConfig): for each round config the round reached in the current
/// section, the section, the cooldown period the counts belong to and the puzzle answers got right.
/// A period is the day, week or month of the server time, by the config's CooldownType; counts
/// from an earlier period no longer apply.
/// </summary>
public class MissionRoundManager
{
    private static MissionRoundManager s_Instance = null;
    public static MissionRoundManager Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new MissionRoundManager();
            }
            return s_Instance;
        }
    }

    // Tab_MissionRoundConfig.CooldownType values.
    public const int COOLDOWN_DAY = 0;
    public const int COOLDOWN_WEEK = 1;
    public const int COOLDOWN_MONTH = 2;

    private class RoundState
    {
        public int Round;
        public int Section;
        public int CoolDown;
        public int PuzzleCorrect;
    }

    private readonly Dictionary<int, RoundState> m_States = new Dictionary<int, RoundState>();

    private RoundState GetState(int nRoundId, bool bCreate)
    {
        RoundState state;
        if (!m_States.TryGetValue(nRoundId, out state) && bCreate)
        {
            state = new RoundState();
            m_States[nRoundId] = state;
        }
        return state;
    }

    public void Clear()
    {
        m_States.Clear();
    }

    /// <summary>Rounds done in the current section (0 when none).</summary>
    public int GetRoundInSection(int nRoundId)
    {
        RoundState state = GetState(nRoundId, false);
        return state != null ? state.Round : 0;
    }

    /// <summary>The current section (0 when unknown).</summary>
    public int GetSection(int nRoundId)
    {
        RoundState state = GetState(nRoundId, false);
        return state != null ? state.Section : 0;
    }

    /// <summary>The period the stored counts belong to.</summary>
    public int GetCoolDownTime(int nRoundId)
    {
        RoundState state = GetState(nRoundId, false);
        return state != null ? state.CoolDown : -1;
    }

    public int GetPuzzleCorrect(int nRoundId)
    {
        RoundState state = GetState(nRoundId, false);
        return state != null ? state.PuzzleCorrect : 0;
    }

    /// <summary>The period number of now: days, weeks (from Monday) or months since 2000-01-01.</summary>
    public int NowCoolDown(int nCoolDownType)
    {
        DateTime now = ServerTimeHelper.GetCurDateTime();
        DateTime origin = new DateTime(2000, 1, 3); // a Monday
        int days = (int)(now.Date - origin).TotalDays;
        switch (nCoolDownType)
        {
            case COOLDOWN_WEEK:
                return days >= 0 ? days / 7 : (days - 6) / 7;
            case COOLDOWN_MONTH:
                return (now.Year - 2000) * 12 + now.Month - 1;
            default:
                return days;
        }
    }

    /// <summary>Rounds still to do in this period (all of them when the stored counts are from an earlier one).</summary>
    public int GetRoundInCDTime(int nRoundId)
    {
        Tab_MissionRoundConfig cfg = DataInstance<Tab_MissionRoundConfig>.Instance.GetDataById(nRoundId);
        if (cfg == null)
        {
            return 0;
        }
        int total = cfg.Rounds * cfg.Sessions;
        if (GetCoolDownTime(nRoundId) != NowCoolDown(cfg.CooldownType))
        {
            return total;
        }
        int done = Math.Max(GetSection(nRoundId) - 1, 0) * cfg.Rounds + GetRoundInSection(nRoundId);
        return Math.Max(total - done, 0);
    }

    /// <summary>
    /// The server offers the round's double reward: a box asks, and OK claims it for the round's
    /// mission the player holds.
    /// </summary>
    public void ShowRoundDoubleBox(int nRoundConfigId)
    {
        Tab_MissionRoundConfig cfg = DataInstance<Tab_MissionRoundConfig>.Instance.GetDataById(nRoundConfigId);
        if (cfg == null)
        {
            return;
        }
        MessageBoxLogic.OpenOKCancelBox(string.Format("{0} x{1}", cfg.Name, cfg.DoubleExp), cfg.Name, () =>
        {
            MissionUnit unit = GameManager.gameManager.MissionManager.GetRoundMission(nRoundConfigId);
            if (unit == null)
            {
                return;
            }
            CG_GetRoundMissionReward_Ask msg = new CG_GetRoundMissionReward_Ask();
            msg.MissionId = unit.MissionId;
            NetworkSystem.Instance.SendMessage(msg);
        });
    }
}
