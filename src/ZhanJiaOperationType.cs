/// <summary>
/// What CG_ActivationBeforeZhanJia asks for an earlier season's battle armour.
/// </summary>
public static class ZhanJiaOperationType
{
    public const int Cancel = 0;
    public const int Activition = 1;
}
