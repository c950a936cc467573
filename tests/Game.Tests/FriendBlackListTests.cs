/*
 * Sends a friend sync with one member in group 5 and one in group 0, then checks that the group
 * alone decides black list or friend.
 */
using Shark;
using Xunit;

[Collection("engine")]
public class FriendBlackListTests
{
    [Fact]
    public void AFriendListsBlackListedPlayerIsInTheBlackListGroup()
    {
        // Group 5 is FriendContainer's black list, group 0 its friends.
        using var play = new Play("based", "GC_SyncFriends {\"Friends\": {\"Friends\": [{\"Group\": 5, \"Member\": {\"Guid\": 99, \"Name\": \"Alice\"}}, {\"Group\": 0, \"Member\": {\"Guid\": 98, \"Name\": \"Bob\"}}]}}\n");
        FriendManager friends = GameManager.gameManager.FriendManager;
        // Both members must be stored before the group queries mean anything.
        GameStart.RunUntil(() => friends.FriendDict.Count == 2, 600);
        Assert.True(friends.IsBlackList(99));
        Assert.False(friends.IsFriendByGroup(99));
        Assert.True(friends.IsFriendByGroup(98));
        Assert.False(friends.IsBlackNameByGroup(98));
    }
}
