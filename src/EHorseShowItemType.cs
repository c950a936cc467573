/// <summary>
/// Defines one item type, Ladder_Mission, explicitly set to zero.
/// </summary>
public enum EHorseShowItemType
{
    Ladder_Mission = 0,
}
