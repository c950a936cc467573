public enum EWhereMoney
{
    GoldBind = 0,
}
