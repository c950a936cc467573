/// <summary>
/// State of a red envelope (RedPackageStatu).
/// </summary>
public static class PackageStatu
{
    public const int UnOpen = 0;
    public const int Opened = 1;
    public const int OpenedClick = 2;
}
