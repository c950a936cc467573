/// <summary>
/// The guild defence battle: its state (0 not started), whether it is open, started or over,
/// when the next stage comes (ms, below 0 for none) and the three flags' positions and hp.
/// </summary>
public class GuildDefenceBattleData
{
    public const int FlagCount = 3;

    public int State = 0;
    public bool IsOpen = false;
    public bool IsCheckBegin = false;
    public bool IsEnd = false;
    public long NextTime = -1;
    public float[] FlagPosX = new float[FlagCount];
    public float[] FlagPosZ = new float[FlagCount];
    public System.Collections.Generic.List<int> FlagHp = new System.Collections.Generic.List<int>(new int[FlagCount]);

    public void OnEnd()
    {
        IsEnd = true;
        IsOpen = false;
        IsCheckBegin = false;
        State = 0;
        NextTime = -1;
    }
}
