using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class WindowKindTests
{
    [Fact]
    public void TheAttributeBoardLetsTapsThroughAndTheChapterCardShowsWithThePopUpsHidden()
    {
        GameStart.WindowsOnly();

        // Opened at login and never closed (Obj_Character.OnPropertyChange): taps on the ground
        // must still reach the scene (ProcessInput reads IsFilterInput).
        UIManager.ShowUI(UIInfo.LeftPropertyChangeUI);
        EngineHost.RunFrames(1);
        Assert.NotNull(UIManager.GetUIByUIInfo(UIInfo.LeftPropertyChangeUI));
        Assert.False(UIManager.IsFilterInput());

        // MissionCompleteLogic hides the pop-ups' root, then opens the chapter card.
        UIManager.ClosePopUIRoot();
        UIManager.ShowUI(UIInfo.MissionChapUI);
        EngineHost.RunFrames(1);
        Assert.True(UIManager.GetUIByUIInfo(UIInfo.MissionChapUI).activeInHierarchy);
    }
}
