/// <summary>
/// Defines one value, KaiFu_Mission, explicitly set to zero.
/// </summary>
public enum EFunType
{
    KaiFu_Mission = 0,
}
