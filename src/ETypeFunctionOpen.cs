/// <summary>
/// Defines one value, AutoEatHP, explicitly set to zero.
/// </summary>
public enum ETypeFunctionOpen
{
    AutoEatHP = 0,
}
