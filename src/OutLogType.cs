/// <summary>
/// Tags of OutLog.Log lines (the first argument): NONE for a plain line.
/// </summary>
public static class OutLogType
{
    public const int NONE = 0;
}
