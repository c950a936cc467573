/// <summary>
/// Function-open types from 0: HeroAward, Dungeon_RemoteHell, ACT_WindfallFirstPay.
/// </summary>
public enum eFunctionOpenType
{
    FunctionOpen_HeroAward = 0,
    FunctionOpen_Dungeon_RemoteHell,
    FunctionOpen_ACT_WindfallFirstPay,
}
