using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class BottomRightMenuTests
{
    [Fact]
    public void AMenuEntryOpensItsWindowWithItsFirstPage()
    {
        using var play = new Play("menu");

        // The mini map's menu button opens the bottom-right menu (860); its 神兽 entry (row 16)
        // opens the divine beast window (341), whose first tab loads page 2901.
        EngineHost.Click("UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/1/MiniMapRoot/m_lstUIButton/2");
        GameStart.RunUntil(() => EngineHost.Find("UI Root/PopUIRoot/FunctionSetLogic/m_lstGameObj/1/16/m_lstUIButton/0") != null, 300);
        EngineHost.RunFrames(30);
        EngineHost.Click("UI Root/PopUIRoot/FunctionSetLogic/m_lstGameObj/1/16/m_lstUIButton/0");
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(341) != null, 300);
        EngineHost.RunFrames(5);
        GameObject window = UIManager.GetUIByUIInfo(341);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<ShenShouUIRoot>(window));
        GameObject page = EngineHost.Find("UI Root/PopUIRoot/ShenShouUIRoot/ShenShouUnitUILogic");
        Assert.NotNull(page);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<ShenShouUnitUILogic>(page));
    }
}
