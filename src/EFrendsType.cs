/// <summary>
/// Defines two types: Friends_Engagement is 0 and Friends_All is 1.
/// </summary>
public enum EFrendsType
{
    Friends_Engagement = 0,
    Friends_All,
}
