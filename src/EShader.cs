/// <summary>
/// Defines two values: EShaderLower is 0 and EShaderHigher is 1.
/// </summary>
public enum EShader
{
    EShaderLower = 0,
    EShaderHigher,
}
