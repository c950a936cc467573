/*
 * Drives the experience copy scene end to end against a scripted server. The server moves the role
 * into scene 702 and pushes the copy's record, and the test waits for the end window and clicks
 * it. A CG_OptOnCSEnd ask must be sent before the scripted answer moves the role back to scene 1.
 */
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ExpCopySceneTests
{
    /// <summary>
    /// The same object is waited on to become active and is then clicked to leave the copy.
    /// </summary>
    const string EndMask = "UI Root/PopUIRoot/PveCopyEndUI/m_lstGameObj/50";

    [Fact]
    public void EnteringTheExpCopyAndItsEndBringTheRoleBack()
    {
        // Lines starting with "on" answer the named client message. The other lines are pushed in
        // order after the "wait".
        using var play = new Play("explorer",
            "wait 1\n" +
            "GC_ENTER_SCENE {\"sceneclass\": 702, \"sceneinst\": 1, \"mainplayerserverid\": 1, \"posX\": 10, \"posZ\": 10, \"CopySceneId\": 702, \"Hp\": 100}\n" +
            "GC_ExpCSUI {\"Type\": 1, \"Op\": true, \"CurRecord\": 5000, \"BestRecord\": 8000}\n" +
            "on CG_OptOnCSEnd GC_ENTER_SCENE {\"sceneclass\": 1, \"sceneinst\": 1, \"mainplayerserverid\": 1, \"posX\": 100, \"posZ\": 100, \"Hp\": 100}\n");

        // The copy scene loads and its end window shows the copy's time.
        var pool = GameManager.gameManager.PlayerDataPool;
        // Both conditions are needed: the scene number changes before its loading window has
        // finished.
        GameStart.RunUntil(() => GameManager.gameManager.RunningScene == 702 && !LoadingWindow.IsLoading, 2400);
        Assert.Equal(702, pool.CopySceneId);
        GameStart.RunUntil(() => EngineHost.Find(EndMask) != null && EngineHost.Find(EndMask).activeInHierarchy, 1200);
        Assert.Equal("10分钟0秒", EngineHost.Find("UI Root/PopUIRoot/PveCopyEndUI/m_lstGameObj/29/m_lstLabel/0").GetComponent<UILabel>().text);

        // Leaving from the end window asks the server, whose answer puts the role back.
        EngineHost.Click(EndMask);
        // The test waits for the ask first, so the return to scene 1 is caused by the answer.
        GameStart.RunUntil(() => play.Received("CG_OptOnCSEnd") > 0, 300);
        GameStart.RunUntil(() => GameManager.gameManager.RunningScene == 1 && !LoadingWindow.IsLoading, 2400);
        // The scene 1 enter message carries no CopySceneId, and the pool then holds -1.
        Assert.Equal(-1, pool.CopySceneId);
    }
}
