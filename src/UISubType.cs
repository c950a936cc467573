/// <summary>
/// Sub-panels of the pet training window.
/// </summary>
public enum UISubType
{
    UST_PET_STONE_BUILD = 1,
}
