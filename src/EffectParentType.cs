/// <summary>
/// EffectParentType: numbers the code passes where a plain int is expected.
/// </summary>
public static class EffectParentType
{
    public const int FixedParent = 0;
}
