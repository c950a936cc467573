/// <summary>
/// Defines two tab keys: MiJuan is 0 and MiBao is 1.
/// </summary>
public enum ERenRenShangDianTabKey
{
    MiJuan = 0,
    MiBao,
}
