/// <summary>
/// The target of an offline competition fight as the server sent it.
/// </summary>
public class OfflineCompetionData
{
    public string TargetName;
    public int TargetProfession;
    public long TargetHp;
    public int TargetLvl;
    public long TargetCombatPower;
    public int TargetHeadPeiShiId;
    public int TargetSex;

    /// <summary>
    /// Copies each argument into its field exactly as given, with no checks, so a null name or
    /// negative values stay as they are.
    /// </summary>
    public OfflineCompetionData(string targetName, int targetProfession, long targetHp, int targetLvl, long targetCombatPower, int targetHeadPeiShiId, int targetSex)
    {
        TargetName = targetName;
        TargetProfession = targetProfession;
        TargetHp = targetHp;
        TargetLvl = targetLvl;
        TargetCombatPower = targetCombatPower;
        TargetHeadPeiShiId = targetHeadPeiShiId;
        TargetSex = targetSex;
    }
}
