public enum E_MenPai
{
    KunZhen = 0,
    HuoLian,
    ChangKong,
    JieKong,
}
