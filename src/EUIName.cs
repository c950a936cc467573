/// <summary>
/// UI ids: a name that UIInfo also has keeps UIInfo's number; the others count up from 10000.
/// </summary>
public enum EUIName
{
    TopUpPanel = 2239,
}
