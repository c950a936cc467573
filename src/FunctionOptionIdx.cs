/// <summary>
/// Function option indexes; MarriageUIOpen is index 0 and the only entry.
/// </summary>
public enum FunctionOptionIdx
{
    MarriageUIOpen = 0,
}
