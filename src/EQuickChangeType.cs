/*
 * Declares two change types in namespace Shark, numbered 0 and 1.
 */
namespace Shark
{
    public enum EQuickChangeType
    {
        E_QUICK_CHANGE_EQUIP = 0,
        E_QUICK_CHANGE_FAVOURITE_EQUIP,
    }
}
