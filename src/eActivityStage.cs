/// <summary>
/// Activity stages from 0: in activity, waiting for next time, in rebate.
/// </summary>
public enum eActivityStage
{
    InActivity = 0,
    InNextTime,
    InRebate,
}
