/// <summary>
/// Defines one dye type, Cloth, explicitly set to zero.
/// </summary>
public enum EDyeType
{
    Cloth = 0,
}
