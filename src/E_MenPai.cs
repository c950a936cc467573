/// <summary>
/// Sect ids as Obj_Character.MenPai holds them (an int), so they can stand as case labels of a
/// switch on it.
/// </summary>
public static class E_MenPai
{
    public const int KunZhen = 0;
    public const int HuoLian = 1;
    public const int ChangKong = 2;
    public const int JieKong = 3;
}
