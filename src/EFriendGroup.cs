namespace Shark
{
    // Numbers chosen by us to fit FriendContainer: group 0 holds every friend (subgroups 1-4 are
    // added to it too) and group 5 is the black list.
    public enum EFriendGroup
    {
        EFG_friend = 0,
        EFG_blackName = 5,
        EFG_FRIEND = 0,
        EFG_OPPOSITE = 6,
    }
}
