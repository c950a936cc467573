/// <summary>
/// Defines one stage, Max, explicitly set to zero.
/// </summary>
public enum EChiJiStage
{
    Max = 0,
}
