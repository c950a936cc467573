/// <summary>
/// Defines one value, MenPaiCompoundJump, explicitly set to zero.
/// </summary>
public enum EClientConfigIdType
{
    MenPaiCompoundJump = 0,
}
