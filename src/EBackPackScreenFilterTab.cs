/// <summary>
/// Defines one tab, WarPet, explicitly set to zero.
/// </summary>
public enum EBackPackScreenFilterTab
{
    WarPet = 0,
}
