/// <summary>
/// The classes of Tab_DestinyBase rows (the destiny screen's parts); a natal chart node is class 1.
/// </summary>
public enum EnumDestinyBaseClass
{
    NatalChart = 1,
    Galaxy = 2,
    Spirit = 3,
    Blood = 4,
}
