/// <summary>
/// Defines two values: MainLand is 0 and Spirit is 1.
/// </summary>
public enum DestinyTpye
{
    MainLand = 0,
    Spirit,
}
