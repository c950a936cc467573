/// <summary>
/// Defines one option, GoBackToSceneBAtCopyScene, explicitly set to zero.
/// </summary>
public enum EndCSOptType
{
    GoBackToSceneBAtCopyScene = 0,
}
