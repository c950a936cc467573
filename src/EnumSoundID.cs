public enum EnumSoundID
{
    EFFECT_ClickButton = 0,
}
