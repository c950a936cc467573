using System.Collections.Generic;

/// <summary>
/// The ladder match found for the player: the opponent (server, name, profession, hp, platform,
/// level, power, head decoration, sex) and the result of each round fought so far.
/// </summary>
public class LadderData
{
    public string TargetServerName;
    public string TargetName;
    public int TargetProfession;
    public long TargetHp;
    public string TargetPlatformName;
    public int TargetLvl;
    public long TargetCombatPower;
    public int TargetHeadPeiShiId;
    public int TargetSex;
    public List<int> RoundResultList = new List<int>();

    public LadderData(string targetServerName, string targetName, int targetProfession, long targetHp, string targetPlatformName,
        int targetLvl, long targetCombatPower, int targetHeadPeiShiId, int targetSex)
    {
        TargetServerName = targetServerName;
        TargetName = targetName;
        TargetProfession = targetProfession;
        TargetHp = targetHp;
        TargetPlatformName = targetPlatformName;
        TargetLvl = targetLvl;
        TargetCombatPower = targetCombatPower;
        TargetHeadPeiShiId = targetHeadPeiShiId;
        TargetSex = targetSex;
    }

    public void AddLadderRoundResult(int nResult)
    {
        RoundResultList.Add(nResult);
    }
}
