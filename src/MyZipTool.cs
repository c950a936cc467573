/// <summary>
/// The unzip of the base resource package and its steps.
/// </summary>
public class MyZipTool
{
    public enum UnZipStep
    {
        None = 0,
        Progress,
        Fail,
        Finish,
        End,
    }
}
