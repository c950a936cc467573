using System;
using System.IO;
using System.Threading;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class UserBaseDataTests
{
    static void RunUntil(Func<bool> cond, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !cond(); i++) { EngineHost.RunFrame(); Thread.Sleep(2); }
        Assert.True(cond());
    }

    /// <summary>Starts the game against a server with this script, logs in and runs check.</summary>
    static void LogIn(string scriptText, Action check)
    {
        GameStart.Reset();
        string script = Path.GetTempFileName();
        File.WriteAllText(script, scriptText);
        var server = new GameServer.Server(0, script);
        server.Start();
        Environment.SetEnvironmentVariable("GAME_SERVER_PORT", server.Port.ToString());
        try
        {
            GameObject uiRoot = EngineHost.CreateScenePlaceholder("UIRoot");
            uiRoot.AddComponent<UIRoot>();
            GameObject scene = EngineHost.CreateScenePlaceholder("UpdateUI");
            scene.transform.SetParent(uiRoot.transform);
            scene.SetActive(false);
            scene.AddComponent<UpdateUILogic>().m_UIRoot = uiRoot.transform;
            scene.SetActive(true);
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.UILoginInfo) != null, 1200);
            EngineHost.Type("UI Root/BaseUIRoot/LoginUI/m_lstGameObj/0", "based");
            EngineHost.Click("UI Root/BaseUIRoot/LoginUI/m_lstUIButton/0");
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.MainUI) != null && !LoadingWindow.IsLoading, 1200);
            RunUntil(() => GameManager.gameManager.PlayerDataPool.TotalBagSize > 0, 600);
            check();
        }
        finally
        {
            NetworkSystem.Instance.Reset(true);
            server.Stop();
            Environment.SetEnvironmentVariable("GAME_SERVER_PORT", null);
            File.Delete(script);
        }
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
            RunUntil(() => friends.FriendDict.Count == 2, 300);
            Assert.True(friends.IsBlackList(99));
            Assert.False(friends.IsFriendByGroup(99));
            Assert.True(friends.IsFriendByGroup(98));
            Assert.False(friends.IsBlackNameByGroup(98));
        });
    }
}
