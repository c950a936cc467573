/// <summary>
/// QianKunDuoBao notify types from 0: StartRotation, Integral, History.
/// </summary>
public enum eQianKunDuoBaoNotifyType
{
    eQKDBNT_StartRotation = 0,
    eQKDBNT_Integral,
    eQKDBNT_History,
}
