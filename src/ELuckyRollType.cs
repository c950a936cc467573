/// <summary>
/// Defines two roll types: ELuckyRoll_Low 0 and ELuckyRoll_Hight 1.
/// </summary>
public enum ELuckyRollType
{
    ELuckyRoll_Low = 0,
    ELuckyRoll_Hight,
}
