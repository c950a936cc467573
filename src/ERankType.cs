/// <summary>
/// Defines two rank types: ERT_JuLingAtk 0 and ERT_JuLingDef 1.
/// </summary>
public enum ERankType
{
    ERT_JuLingAtk = 0,
    ERT_JuLingDef,
}
