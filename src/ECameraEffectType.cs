public enum ECameraEffectType
{
    FadeInOut = 0,
}
