/// <summary>
/// Function switches numbered 0 to 4, from CollectSuit through WorldMap.
/// </summary>
public enum FunctionSwitch
{
    FunctionSwitch_CollectSuit = 0,
    FunctionSwitch_Destiny,
    FunctionSwitch_BingPo,
    FunctionSwitch_JinHui,
    FunctionSwitch_WorldMap,
}
