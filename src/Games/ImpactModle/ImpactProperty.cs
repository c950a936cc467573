/*
 * Buff kinds, with DEBUFF as the default 0, and a constant for the buff icon count.
 */
namespace Games.ImpactModle
{
    public enum BUFFTYPE
    {
        DEBUFF = 0,
        BUFF = 1,
    }

    public enum BUFFICON
    {
        MAX_BUFFICONUM = 4,
    }
}
