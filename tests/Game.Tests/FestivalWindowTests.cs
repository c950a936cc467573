/*
 * Feeds a server config whose limited-purchase window spans the current moment. The test then
 * opens the festival main panel and checks that page 12 of its right tab list is visible.
 */
using System;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class FestivalWindowTests
{
    [Fact]
    public void TheLimitedPurchaseTabShowsWhileItsActivityRuns()
    {
        // The server's config as the server sends it, with the limited purchase (限时抢购) running
        // from yesterday to tomorrow.
        DateTime now = DateTime.Now;
        // Builds the date as a yyyyMMdd number times 10000; day / 10000 gives the plain yyyyMMdd
        // value sent as DataServerOpen.
        long day = (now.Year * 10000 + now.Month * 100 + now.Day) * 10000L;
        using var play = new Play("festival",
            "GC_ServerConfig {\"DataServerOpen\": " + day / 10000 + ", \"WorldCupBeginTime\": " + day +
            ", \"WorldCupEndTime\": " + day + ", \"WorldCupPointShopEndTime\": " + day + ", \"WorldCupNotActiveTime\": " + day +
            ", \"WorldCupRankRewardTime\": " + day + ", \"XianShiQiangGouStartTime\": " + now.AddDays(-1).Ticks +
            ", \"XianShiQiangGouEndTime\": " + now.AddDays(1).Ticks + "}\n");
        // The end time is one day after now only once the config message has been applied, so this
        // is the wait for the message.
        GameStart.RunUntil(() => GameManager.gameManager.ServerCfg.XianShiQiangGouEndTime > now, 600);

        UIManager.ShowUI(UIInfo.XianYuMainPanel);
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.XianYuMainPanel) != null, 300);
        // Two frames let the panel set its tabs' visibility after it appears.
        EngineHost.RunFrames(2);

        // Its tab (page 12) shows.
        GameObject tab = EngineHost.Find(GameStart.PathOf(UIManager.GetUIByUIInfo(UIInfo.XianYuMainPanel)) + "/Scroll View/RightTabBtns/12");
        Assert.True(tab.activeSelf);
    }
}
