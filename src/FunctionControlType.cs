/// <summary>
/// Function control kinds; JuQing is the only member, value 0.
/// </summary>
public enum FunctionControlType
{
    FunctionControlType_JuQing = 0,
}
