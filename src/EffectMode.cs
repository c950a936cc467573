/// <summary>Effect quality the player picks in the settings.</summary>
public enum EffectMode
{
    Low = 0,
    Medium = 1,
    High = 2,
}
