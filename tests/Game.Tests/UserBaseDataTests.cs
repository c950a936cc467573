using System;
using Shark;
using Xunit;

[Collection("engine")]
public class UserBaseDataTests
{
    /// <summary>Starts the game against a server with this script, logs in and runs check.</summary>
    static void LogIn(string scriptText, Action check)
    {
        using var play = new Play("based", scriptText);
        GameStart.RunUntil(() => GameManager.gameManager.PlayerDataPool.TotalBagSize > 0, 600);
        check();
    }

    [Fact]
    public void TheBaseDataAtLoginFillsTheBagSizeAndTheStores()
    {
        LogIn("GC_UserBaseData {\"GuildId\": 7}\n", () =>
        {
            var pool = GameManager.gameManager.PlayerDataPool;
            Assert.Equal(100, pool.TotalBagSize);
            Assert.Equal(100 - pool.BackPack.ItemList.Count, pool.BackPack.GetCanContainerSize());
            Assert.True(pool.ArtifactData.IsArtifactActivated(1));
            Assert.Single(pool.RuneData.RuneDataBag);
            Assert.Single(pool.BenYuanData.BagList);
            Assert.Equal(1, pool.JiLingData.Attrper);
            Assert.NotNull(pool.SoulPowerData.GetDataUnitById(11));
            // The script's line gives the role a guild.
            Assert.Equal(7, pool.GuildId);
        });
    }

    [Fact]
    public void AFriendListsBlackListedPlayerIsInTheBlackListGroup()
    {
        // Group 5 is FriendContainer's black list, group 0 its friends.
        LogIn("GC_SyncFriends {\"Friends\": {\"Friends\": [{\"Group\": 5, \"Member\": {\"Guid\": 99, \"Name\": \"Alice\"}}, {\"Group\": 0, \"Member\": {\"Guid\": 98, \"Name\": \"Bob\"}}]}}\n", () =>
        {
            FriendManager friends = GameManager.gameManager.FriendManager;
            GameStart.RunUntil(() => friends.FriendDict.Count == 2, 300);
            Assert.True(friends.IsBlackList(99));
            Assert.False(friends.IsFriendByGroup(99));
            Assert.True(friends.IsFriendByGroup(98));
            Assert.False(friends.IsBlackNameByGroup(98));
        });
    }
}
