/// <summary>
/// Defines one layer, Default, explicitly set to zero.
/// </summary>
public enum EPhysicsLayer
{
    Default = 0,
}
