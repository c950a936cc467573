using System.Collections.Generic;
using Shark;

/// <summary>
/// The guild battle: its stage (EGuildBattleState), the guilds and pairings of the season, the
/// current fight between the red and blue guild (points, base hp, players, the camp holding each
/// flag, the end time in ms), the result of the last fight and the reigning champion.
/// </summary>
public class GuildBattleData
{
    public EGuildBattleState State = EGuildBattleState.GuildBattleNone;
    public Dictionary<long, string> GuildBattleGuidDic = new Dictionary<long, string>();
    public List<SMDGuildBattleRound> RoundList = new List<SMDGuildBattleRound>();

    public long RedGuildGuid = 0;
    public long BlueGuildGuid = 0;
    public int RedPoint = 0;
    public int BluePoint = 0;
    public int MaxPoint = 0;
    public int RedPlayerCount = 0;
    public int BluePlayerCount = 0;
    public int RedHp = 0;
    public int BlueHp = 0;
    public List<int> FlagCamp = new List<int>();
    public bool IsGuildBattleBegin = false;
    public long EndTime = 0;

    public GC_GuildBattleEnd EndInfo = null;
    public SMDGuildBattleChampion Champion = new SMDGuildBattleChampion();

    public void InitGuildBattleSceneInfo(int nRedPoint, int nBluePoint, int nMaxPoint, long lRedGuild, long lBlueGuild,
        int nRedCount, int nBlueCount, List<int> flagCamp, int nRedHp, int nBlueHp, bool bBegin, long lEndTime)
    {
        RedPoint = nRedPoint;
        BluePoint = nBluePoint;
        MaxPoint = nMaxPoint;
        RedGuildGuid = lRedGuild;
        BlueGuildGuid = lBlueGuild;
        RedPlayerCount = nRedCount;
        BluePlayerCount = nBlueCount;
        FlagCamp.Clear();
        if (flagCamp != null)
        {
            FlagCamp.AddRange(flagCamp);
        }
        RedHp = nRedHp;
        BlueHp = nBlueHp;
        IsGuildBattleBegin = bBegin;
        EndTime = lEndTime;
    }

    public void SetGuildBattleTime(long lEndTime, bool bBegin)
    {
        EndTime = lEndTime;
        IsGuildBattleBegin = bBegin;
    }

    public void SetRedHp(int nHp) { RedHp = nHp; }
    public void SetBlueHp(int nHp) { BlueHp = nHp; }

    /// <summary>A count of -1 leaves that side unchanged.</summary>
    public void SetPlayerCount(int nRed, int nBlue)
    {
        if (nRed >= 0) RedPlayerCount = nRed;
        if (nBlue >= 0) BluePlayerCount = nBlue;
    }

    /// <summary>A point of -1 leaves that side unchanged.</summary>
    public void SetPoint(int nRed, int nBlue)
    {
        if (nRed >= 0) RedPoint = nRed;
        if (nBlue >= 0) BluePoint = nBlue;
    }

    public void SetFlagState(int nIndex, int nCamp)
    {
        while (FlagCamp.Count <= nIndex)
        {
            FlagCamp.Add(0);
        }
        FlagCamp[nIndex] = nCamp;
    }

    /// <summary>Flags held by the red (camp 1) and blue (camp 2) guild.</summary>
    public void GetFlagCount(out int nRedFlag, out int nBlueFlag)
    {
        nRedFlag = 0;
        nBlueFlag = 0;
        for (int i = 0; i < FlagCamp.Count; i++)
        {
            if (FlagCamp[i] == (int)EGuildBattleCamp.GBCamp_Red + 1) nRedFlag++;
            else if (FlagCamp[i] == (int)EGuildBattleCamp.GBCamp_Blue + 1) nBlueFlag++;
        }
    }

    public void SetGuildBattleEnd(GC_GuildBattleEnd vMsg)
    {
        EndInfo = vMsg;
        IsGuildBattleBegin = false;
    }

    public bool IsEnteredGuildBattle()
    {
        return RedGuildGuid != 0 || BlueGuildGuid != 0;
    }

    /// <summary>A guild may enter while it is paired in a round still to be fought.</summary>
    public bool CanEnterGuildBattleScene(long lGuildGuid)
    {
        if (lGuildGuid <= 0)
        {
            return false;
        }
        for (int i = 0; i < RoundList.Count; i++)
        {
            SMDGuildBattleRound r = RoundList[i];
            if ((r.RedGuild == lGuildGuid || r.BlueGuild == lGuildGuid) && r.Win == 0)
            {
                return true;
            }
        }
        return false;
    }

    public void CleanUp()
    {
        EndInfo = null;
        RedGuildGuid = BlueGuildGuid = 0;
        RedPoint = BluePoint = MaxPoint = 0;
        RedPlayerCount = BluePlayerCount = 0;
        RedHp = BlueHp = 0;
        FlagCamp.Clear();
        IsGuildBattleBegin = false;
        EndTime = 0;
    }
}
