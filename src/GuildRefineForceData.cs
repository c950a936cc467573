using Shark;

/// <summary>
/// The guild gas-refining event: whether it is open, how many high, middle and low group points
/// are left, the player's score and when the points refresh next (ms).
/// </summary>
public class GuildRefineForceData
{
    public bool IsOpen = false;
    public bool NeedOpenUI = false;
    public int HighNum = 0;
    public int MidNum = 0;
    public int LowNum = 0;
    public int PersonScore = 0;
    public long NextTime = 0;

    public void Init(GC_GuildGasRefiningState vMsg)
    {
        IsOpen = true;
        NeedOpenUI = vMsg.NeedOpenUI;
    }

    public void SetHighNum(int n) { HighNum = n; }
    public void SetMidNum(int n) { MidNum = n; }
    public void SetLowNum(int n) { LowNum = n; }
    public void SetPersonScore(int n) { PersonScore = n; }
    public void SetNextTime(long t) { NextTime = t; }

    public void CleanUp()
    {
        IsOpen = false;
        NeedOpenUI = false;
        HighNum = MidNum = LowNum = PersonScore = 0;
        NextTime = 0;
    }
}
