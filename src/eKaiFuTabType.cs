/// <summary>
/// KaiFu panel tabs, numbered from 0 in order from ReBate to GuildOfferTime.
/// </summary>
public enum eKaiFuTabType
{
    ReBate = 0,
    Mission,
    QianDao,
    YanJiFuLi,
    ChongJi,
    DailyBoon,
    DailyOfferTime,
    IntegralBoon,
    LimitBoon,
    LimitOffer,
    LimitOfferModel,
    LimitBoonGift,
    GuildOfferTime,
}
