/// <summary>
/// Defines two operations: Sync is 0 and Draw is 1.
/// </summary>
public enum EJuBaoPenOp
{
    Sync = 0,
    Draw,
}
