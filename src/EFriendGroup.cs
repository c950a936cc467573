namespace Shark
{
    public enum EFriendGroup
    {
        EFG_friend = 0,
        EFG_blackName,
        EFG_FRIEND,
        EFG_OPPOSITE,
    }
}
