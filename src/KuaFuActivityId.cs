/// <summary>
/// Cross-server activity ids; only Chiji is defined, as 0.
/// </summary>
public enum KuaFuActivityId
{
    Chiji = 0,
}
