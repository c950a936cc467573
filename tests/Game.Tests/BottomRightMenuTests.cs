using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class BottomRightMenuTests
{
    [Fact]
    public void AMenuEntryOpensItsWindowOnItsFirstPageAndLeavesTheNextWindowItsOwn()
    {
        using var play = new Play("menu");

        // The function menu's 神兽 entry (row 16) opens the divine beast window (341), whose first
        // tab loads page 2901.
        GameStart.ClickMenuEntry(16);
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.ShenShouUI) != null, 300);
        EngineHost.RunFrames(5);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<ShenShouUIRoot>(UIManager.GetUIByUIInfo(UIInfo.ShenShouUI)));
        GameObject page = EngineHost.Find("UI Root/PopUIRoot/ShenShouUIRoot/ShenShouUnitUILogic");
        Assert.NotNull(page);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<ShenShouUnitUILogic>(page));

        // It caches its page; closed by its close button, it leaves the war pet window (战宠, 8 tabs)
        // to open on its own first tab (进阶), not on the second (装备).
        GameStart.Click("UI Root/PopUIRoot/ShenShouUIRoot/m_lstGameObj/2/m_lstGameObj/2");
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.ShenShouUI) == null, 300);
        GameStart.ClickMenuEntry(24);
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.CombatPetUI) != null, 300);
        EngineHost.RunFrames(10);
        const string Tabs = "UI Root/PopUIRoot/CombatPetUI/m_lstGameObj/1/m_lstGameObj/1/0(Clone)";
        string screen = EngineHost.Screen();
        Assert.Contains(Tabs + "/m_lstGameObj/2  [UILabel: [2D303C]进阶]", screen);
        Assert.Contains(Tabs + "#1/m_lstGameObj/2  [UILabel: [B8D7FF]装备]", screen);
    }
}
