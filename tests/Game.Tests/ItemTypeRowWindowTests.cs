using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ItemTypeRowWindowTests
{
    [Fact]
    public void AWindowWhoseAwakeReadsItsItemTypeRowOpensWhole()
    {
        GameStart.WindowsOnly();

        // The emotion tip reads its item-type row (ItemShowTypeEnum.IShowType_EmotionTip) first in
        // Awake, then wires its buttons: its close button closes it only if Awake ran to the end.
        UIManager.ShowUI(UIInfo.TipEmotion);
        EngineHost.RunFrames(1);
        Assert.NotNull(UIManager.GetUIByUIInfo(UIInfo.TipEmotion));

        EngineHost.Click("UI Root/TipUIRoot/TipEmotion/m_lstUIButton/1");
        EngineHost.RunFrames(1);
        Assert.Null(UIManager.GetUIByUIInfo(UIInfo.TipEmotion));
    }
}
