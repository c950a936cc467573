public enum EZhuJueMaiDianSwitch
{
    // A suit's Switch: 1 opens by level, 2 by days after the server opened (as LongHunData reads it).
    DaoJu = 1,
    KaiFu,
}
