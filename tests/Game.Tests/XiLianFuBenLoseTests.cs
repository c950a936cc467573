/*
 * Plays back a scripted session that enters scene 702 and ends its dungeon as a loss with 500
 * experience, then checks what the end window's first reward slot holds.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class XiLianFuBenLoseTests
{
    const string Slot = "UI Root/PopUIRoot/PveCopyEndUI/m_lstGameObj/39/m_lstGameObj/0/0";

    // A lost XiLian dungeon with 500 experience shows the experience item in its one reward slot.
    [Fact]
    public void ALostRunShowsTheExperienceItemInItsSlot()
    {
        using var play = new Play("xilianlose",
            "wait 1\n" +
            "GC_ENTER_SCENE {\"sceneclass\": 702, \"sceneinst\": 1, \"mainplayerserverid\": 1, \"posX\": 10, \"posZ\": 10, \"CopySceneId\": 702, \"Hp\": 100}\n" +
            "wait 3\n" +
            "GC_XiLianFuBenEnd {\"IsWin\": false, \"Time\": 60, \"lExp\": 500}\n");

        // The end message must not be checked before the scene switch and its loading have
        // finished.
        GameStart.RunUntil(() => GameManager.gameManager.RunningScene == 702 && !LoadingWindow.IsLoading, 2400);
        GameStart.RunUntil(() => EngineHost.Find(Slot) != null && EngineHost.Find(Slot).activeInHierarchy, 6000);

        var item = ComponentFactory.Inst.GetComponent<UIItemCtrl>(EngineHost.Find(Slot)).Item;
        // A slot with no item compares as "none", so the test fails with a readable value rather
        // than a null dereference.
        Assert.Equal("150000003x500", item == null ? "none" : item.ItemId + "x" + item.ItemCount);
    }
}
