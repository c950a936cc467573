/// <summary>
/// The money a window's title bar shows.
/// </summary>
public static class UINotify
{
    public enum cShowMoneyType
    {
        GameMoney = Shark.MONEYTYPE.COIN,
    }
}
