/// <summary>
/// QianKunDuoBao request types from 0: GetReward, GetIntegral, GetHistory.
/// </summary>
public enum eQianKunDuoBaoType
{
    eQKDB_GetReward = 0,
    eQKDB_GetIntegral,
    eQKDB_GetHistory,
}
