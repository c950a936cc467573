/// <summary>
/// Numbers three results: ERetType_Success 0, ERetType_LackMoney 1, ERetType_Failed 2.
/// </summary>
public enum EYueKaAskType
{
    ERetType_Success = 0,
    ERetType_LackMoney,
    ERetType_Failed,
}
