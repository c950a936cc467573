/// <summary>
/// Defines two instance types: WorldBoss is 0 and Bullfight is 1.
/// </summary>
public enum EInstanceType
{
    WorldBoss = 0,
    Bullfight,
}
