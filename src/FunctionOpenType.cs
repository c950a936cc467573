/// <summary>
/// FunctionOpenType: numbers the code passes where a plain int is expected.
/// </summary>
public static class FunctionOpenType
{
    public const int FunctionOpenType_ShenWangZhanLing = 0;
}
