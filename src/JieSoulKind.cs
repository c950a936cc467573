/// <summary>
/// Nine kinds numbered 0 to 8 in order, starting with eJSK_Attack and ending with eJSK_Light.
/// </summary>
public enum JieSoulKind
{
    eJSK_Attack = 0,
    eJSK_Defence,
    eJSK_Support,
    eJSK_ReSoul,
    eJSK_Ice,
    eJSK_Fire,
    eJSK_Win,
    eJSK_Earth,
    eJSK_Light,
}
