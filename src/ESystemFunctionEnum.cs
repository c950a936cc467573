/// <summary>
/// Defines two functions: ESysFunc_OtherWorld 0 and ESysFunc_TeamBattle 1.
/// </summary>
public enum ESystemFunctionEnum
{
    ESysFunc_OtherWorld = 0,
    ESysFunc_TeamBattle,
}
