/// <summary>
/// Numbers five tips: HP 0, Attack 1, MDefense 2, Hit 3, Dodge 4.
/// </summary>
public enum E_TipsID
{
    HP = 0,
    Attack,
    MDefense,
    Hit,
    Dodge,
}
