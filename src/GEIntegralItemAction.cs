/// <summary>
/// Four unlock actions, valued 0 to 3 in declared order.
/// </summary>
public enum GEIntegralItemAction
{
    NaiGeUnLockGaoJi = 0,
    NaiShenUnLockGaoJi,
    NaiBuUnLockGaoJi,
    NaiZhangUnLockGaoJi,
}
