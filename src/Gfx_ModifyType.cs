/// <summary>
/// Picks the scale axis or position axis a change applies to.
/// </summary>
public enum Gfx_ModifyType
{
    ScaleX = 0,
    ScaleY,
    ScaleZ,
    X,
    Y,
    Z,
}
