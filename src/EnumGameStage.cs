/// <summary>
/// Defines one stage, GSTopTower, explicitly set to zero.
/// </summary>
public enum EnumGameStage
{
    GSTopTower = 0,
}
