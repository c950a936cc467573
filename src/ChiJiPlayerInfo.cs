/// <summary>One player of a battle-royale (ChiJi) match, as GC_InitChiJiPlayerList lists them.</summary>
public class ChiJiPlayerInfo
{
    public long PlayerGuid;
    public string PlayerName = "";
    public long CombatPower;
    public int KillNum;
    public bool IsDie;
    public bool IsRuMo;
}
