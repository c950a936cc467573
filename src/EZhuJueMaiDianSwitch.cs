public enum EZhuJueMaiDianSwitch
{
    DaoJu = 0,
    KaiFu,
}
