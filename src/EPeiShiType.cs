/*
 * Declares four types in namespace Shark, numbered 0 to 3 from JueSe.
 */
namespace Shark
{
    public enum EPeiShiType
    {
        JueSe = 0,
        QiPao,
        EPST_HEAD,
        EPST_CHAT,
    }
}
