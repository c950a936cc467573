/// <summary>Money item ids shown as the cost of strengthening.</summary>
public enum EMoneyId
{
    GoldMoney = 1,
    Right_Bind = 2,
    Silver = 3,
}
