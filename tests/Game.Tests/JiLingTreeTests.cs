/*
 * Opens the JiLing window's tree tab and the WuHun window from tree node 8. The answer to
 * CG_PlayEffect lists the unlocked animations, and the test waits until id 9 is stored. The first
 * test sends no WuHun data and reads Lv.1. The second starts at level 0, clicks level up, and
 * checks the gain label shown for the next level.
 */
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class JiLingTreeTests
{
    /// <summary>
    /// The tree page whose node 8 opens the WuHun window.
    /// </summary>
    const string Tree = "UI Root/PopUIRoot/JiLingUILogic/MainPanel/JiLingTreeUILogic";

    [Fact]
    public void TheTreesWuHunButtonOpensItsWindowWithItsLevel()
    {
        // The TabId list in the answer is kept in PlayList, and the wait below looks for its 9.
        using var play = new Play("jiling", "on CG_PlayEffect GC_PlayEffect {\"TabId\": [1, 4, 8, 9]}\n");

        // The bottom-right menu's 祭灵 (612) on its 灵树 tab; the server's answer to the unlock animations opens the nodes.
        GameStart.ClickMenuEntry(27);
        // The tab button is created at run time, so the test waits for its clone before clicking.
        GameStart.RunUntil(() => EngineHost.Find("UI Root/PopUIRoot/JiLingUILogic/m_lstGameObj/1/m_lstGameObj/1/0(Clone)#1") != null, 300);
        GameStart.Click("UI Root/PopUIRoot/JiLingUILogic/m_lstGameObj/1/m_lstGameObj/1/0(Clone)#1");
        // Node 8 is clicked only after 9 is stored.
        GameStart.RunUntil(() => GameManager.gameManager.PlayerDataPool.JiLingData.PlayList.Contains(9), 600);

        GameStart.Click(Tree + "/m_lstGameObj/8");
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.JLWuHunPanel) != null, 300);
        // Sixty frames let the WuHun window fill its labels.
        EngineHost.RunFrames(60);
        Assert.Equal("Lv.1", EngineHost.Find("UI Root/BaseUIRoot/JiLingWuHunUILogic/m_lstGameObj/0").GetComponent<UILabel>().text);
    }

    [Fact]
    public void AWuHunLevelUpFromLevelZeroShowsTheNextLevelGains()
    {
        // Money 1000 and WuHun level 0 are pushed first, and the level-up ask is answered with
        // level 1.
        using var play = new Play("jiling", "on CG_PlayEffect GC_PlayEffect {\"TabId\": [1, 4, 8, 9]}\n" +
            "GC_Sync_Coin {\"m_Money\": 1000, \"m_ObjId\": 1}\n" +
            "GC_UserBaseData {\"JiLingData\": {\"JiLingAttrPercent\": 1, \"WuHunJiLingData\": {\"WuHunLevel\": 0}}}\n" +
            "on CG_JiLingWuHunLevelUp GC_JiLingWuHunLevelUp {\"WuHunJiLingData\": {\"WuHunLevel\": 1, \"AttrRateList\": []}}\n");

        // The same path as the first test: menu entry, tree tab, the wait for 9, then node 8.
        GameStart.ClickMenuEntry(27);
        GameStart.RunUntil(() => EngineHost.Find("UI Root/PopUIRoot/JiLingUILogic/m_lstGameObj/1/m_lstGameObj/1/0(Clone)#1") != null, 300);
        GameStart.Click("UI Root/PopUIRoot/JiLingUILogic/m_lstGameObj/1/m_lstGameObj/1/0(Clone)#1");
        GameStart.RunUntil(() => GameManager.gameManager.PlayerDataPool.JiLingData.PlayList.Contains(9), 600);
        GameStart.Click(Tree + "/m_lstGameObj/8");
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.JLWuHunPanel) != null, 300);
        EngineHost.RunFrames(60);
        const string WuHun = "UI Root/BaseUIRoot/JiLingWuHunUILogic/";
        Assert.Equal("Lv.0", EngineHost.Find(WuHun + "m_lstGameObj/0").GetComponent<UILabel>().text);
        // At level 0 the gain label is hidden.
        Assert.False(EngineHost.Find(WuHun + "m_lstGameObj/10/1").activeSelf);

        // The 升级 button; at level 1 the gains to level 2 (Tab_JiLingWuHunLevelUp: 200 - 100) show.
        GameStart.Click(WuHun + "m_lstUIButton/4");
        // The level comes from the answer, so the label is read only after it has changed.
        GameStart.RunUntil(() => GameManager.gameManager.PlayerDataPool.JiLingData.WuHunLevel == 1, 600);
        EngineHost.RunFrames(10);
        GameObject gain = EngineHost.Find(WuHun + "m_lstGameObj/10/1");
        Assert.True(gain.activeSelf);
        // The gain is shown with a leading plus sign.
        Assert.Equal("+100", gain.GetComponent<UILabel>().text);
    }
}
