using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class JiLingTreeTests
{
    const string Tree = "UI Root/PopUIRoot/JiLingUILogic/MainPanel/JiLingTreeUILogic";

    [Fact]
    public void TheTreesWuHunButtonOpensItsWindowWithItsLevel()
    {
        using var play = new Play("jiling", "on CG_PlayEffect GC_PlayEffect {\"TabId\": [1, 4, 8, 9]}\n");

        // The bottom-right menu's 祭灵 (612) on its 灵树 tab; the server's answer to the unlock animations opens the nodes.
        GameStart.ClickMenuEntry(27);
        GameStart.RunUntil(() => EngineHost.Find("UI Root/PopUIRoot/JiLingUILogic/m_lstGameObj/1/m_lstGameObj/1/0(Clone)#1") != null, 300);
        GameStart.Click("UI Root/PopUIRoot/JiLingUILogic/m_lstGameObj/1/m_lstGameObj/1/0(Clone)#1");
        GameStart.RunUntil(() => GameManager.gameManager.PlayerDataPool.JiLingData.PlayList.Contains(9), 600);

        GameStart.Click(Tree + "/m_lstGameObj/8");
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.JLWuHunPanel) != null, 300);
        EngineHost.RunFrames(60);
        Assert.Equal("Lv.1", EngineHost.Find("UI Root/BaseUIRoot/JiLingWuHunUILogic/m_lstGameObj/0").GetComponent<UILabel>().text);
    }
}
