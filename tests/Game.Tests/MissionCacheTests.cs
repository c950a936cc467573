/*
 * Checks that UpdateTYpeDict(false) run with the player's base attributes set to null leaves the
 * can-accept list for 1 as it was on a fresh cache.
 */
using Shark;
using Xunit;

[Collection("engine")]
public class MissionCacheTests
{
    [Fact]
    public void ARebuildWithoutThePlayersAttributesStartsFromEmptyCaches()
    {
        using var play = new Play("cachekeeper");
        PlayerData pool = GameManager.gameManager.PlayerDataPool;
        MissionCache cache = new MissionCache();
        var before = new System.Collections.Generic.List<int>(cache.GetMissionCanAccept(1));
        var attr = pool.MainPlayerBaseAttr;
        pool.MainPlayerBaseAttr = null;
        try
        {
            cache.UpdateTYpeDict(false);
        }
        finally
        {
            // Restored even on failure, for later tests.
            pool.MainPlayerBaseAttr = attr;
        }
        Assert.Equal(before, cache.GetMissionCanAccept(1));
    }
}
