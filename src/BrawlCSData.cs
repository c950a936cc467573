/// <summary>
/// Holds kill scores, stage counters, current and total score and experience as public fields, all
/// zeroed by the constructor through the private CleanUp, which nothing else here calls.
/// </summary>
public class BrawlCSData
{
    public int PlayerKillScore;            //基础杀人得分 每多一个杀一个
    public int MonsterKillScore;           //基础杀怪得分 x完成圈数
    public int CurStage;                   //当前第几关
    public int TotalStage;                 //总圈数
    public int CurScore;
    public int TotalScore;
    public long Exp;

    public BrawlCSData()
    {
        CleanUp();
    }

    private void CleanUp()
    {
        PlayerKillScore = 0;
        MonsterKillScore = 0;
        CurStage = 0;
        TotalStage = 0;
        CurScore = 0;
        TotalScore = 0;
        Exp = 0;
    }
}
