/// <summary>
/// Numbers three labels: ShopDic 0, StarGrainMoney 1, Time 2.
/// </summary>
public enum EStarGrainShopLabel
{
    ShopDic = 0,
    StarGrainMoney,
    Time,
}
