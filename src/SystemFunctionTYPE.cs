/// <summary>
/// Systems a MaiDian suit belongs to (Tab_MaiDianSuit.System).
/// </summary>
public enum SystemFunctionTYPE
{
    SYSTEM_LONGHUN = 1,
}
