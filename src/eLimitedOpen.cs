/// <summary>
/// Mission ids that open limited features: Line1Complete is the mission that ends the first story
/// line (the feature preview opens once it is taken or done).
/// </summary>
public enum eLimitedOpen
{
    Line1Complete = 1050,
}
