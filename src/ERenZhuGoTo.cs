/// <summary>
/// Defines one value, Right, explicitly set to zero.
/// </summary>
public enum ERenZhuGoTo
{
    Right = 0,
}
