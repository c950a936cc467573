/// <summary>
/// EffectType: numbers the code passes where a plain int is expected.
/// </summary>
public static class EffectType
{
    public const int UI = 0;
}
