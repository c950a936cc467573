public enum EffectType
{
    UI = 0,
}
