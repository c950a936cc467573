/// <summary>
/// Numbers three tip ids: MTID_Renew 0, MTID_Renew_NotActived 1, MTID_Yueka 2.
/// </summary>
public enum EMessageTipID
{
    MTID_Renew = 0,
    MTID_Renew_NotActived,
    MTID_Yueka,
}
