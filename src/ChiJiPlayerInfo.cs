using System.Collections.Generic;
using Shark;

/// <summary>One player of a battle-royale (ChiJi) match, as GC_InitChiJiPlayerList lists them.</summary>
public class ChiJiPlayerInfo
{
    public long PlayerGuid;
    public string PlayerName = "";
    public long CombatPower;
    public string WorldName = "";
    public int KillNum;
    public bool IsDie;
    public bool IsRuMo;

    /// <summary>Builds the match's player list from the server's parallel lists.</summary>
    public static List<ChiJiPlayerInfo> FromMessage(GC_InitChiJiPlayerList msg)
    {
        List<ChiJiPlayerInfo> list = new List<ChiJiPlayerInfo>();
        for (int i = 0; i < msg.PlayerGuid.Count; i++)
        {
            ChiJiPlayerInfo info = new ChiJiPlayerInfo();
            info.PlayerGuid = msg.PlayerGuid[i];
            if (i < msg.PlayerName.Count) info.PlayerName = msg.PlayerName[i];
            if (i < msg.PlayerCombatPower.Count) info.CombatPower = msg.PlayerCombatPower[i];
            if (i < msg.PlayerWorldName.Count) info.WorldName = msg.PlayerWorldName[i];
            if (i < msg.PlayerKillNum.Count) info.KillNum = msg.PlayerKillNum[i];
            if (i < msg.PlayerIsDie.Count) info.IsDie = msg.PlayerIsDie[i];
            if (i < msg.PlayerIsRuMo.Count) info.IsRuMo = msg.PlayerIsRuMo[i];
            list.Add(info);
        }
        return list;
    }
}
