/// <summary>
/// Defines two types: SMDHunJiangJiBan is 0 and SMDHunJiangSelect is 1.
/// </summary>
public enum EUITYPE
{
    SMDHunJiangJiBan = 0,
    SMDHunJiangSelect,
}
