/// <summary>
/// Numbers three ids: ChijiPVP 0, Army_Train 1, JieYuan 2.
/// </summary>
public enum EFunctionId
{
    ChijiPVP = 0,
    Army_Train,
    JieYuan,
}
