/// <summary>
/// Numbers three options: ChangeState 0, Activate 1, Upgrade 2.
/// </summary>
public enum EBarrier_DaShiKe_Opt
{
    ChangeState = 0,
    Activate,
    Upgrade,
}
