using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class GrowthUpgradeTests
{
    static string Reply(int level)
    {
        return "on CG_GoldenBadge_Ask GC_GoldenBadge_Ret {\"Action\": 1, \"Param\": 1, \"DataList\": [{\"Id\": 1, \"Level\": " + level + "}]}\n";
    }

    [Fact]
    public void TheGoldenBadgeWindowShowsTheServersLevelAndItsButtonRaisesIt()
    {
        using var play = new Play("grower", "GC_ItemList {\"m_lstComItemInBag\": [{\"ItemGuid\": 201, \"ItemId\": 103053100, \"ItemCount\": 1}]}\n" + Reply(1));

        // The skill bar's bag button, the 回忆录's cell, its tip's button (ItemButtonID 205: TipsBtnItem.OpenHuiJiUI).
        EngineHost.RunFrames(30);
        EngineHost.Click("UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/3/SkillRoot/m_lstUIButton/7");
        GameStart.RunUntil(() => EngineHost.Find("UI Root/PopUIRoot/UIBagCtrl/m_lstGameObj/0/0/m_lstGameObj/0") != null, 300);
        EngineHost.RunFrames(30);
        EngineHost.Click("UI Root/PopUIRoot/UIBagCtrl/m_lstGameObj/0/0/m_lstGameObj/0");
        const string TipBtn = "UI Root/TipUIRoot/CommonItemTipsUILogic/m_lstGameObj/0/1/m_lstGameObj/0/1/Button";
        GameStart.RunUntil(() => EngineHost.Find(TipBtn) != null && EngineHost.Find(TipBtn).activeInHierarchy, 300);
        EngineHost.RunFrames(30);
        EngineHost.Click(TipBtn);

        // The window asks for the role's badges when it opens and shows the level answered.
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.HuiJiUI) != null, 300);
        AttributeList attrs = UIManager.GetUIByUIInfo(UIInfo.HuiJiUI).GetComponent<AttributeList>();
        UILabel title = attrs.m_lstLabel[0];
        GameStart.RunUntil(() => title.text.EndsWith("Lv.1"), 600);

        // Its level-up button sends its ask; the server's answer shows the next level.
        System.IO.File.WriteAllText(play.Script, Reply(2));
        int asks = play.Received("CG_GoldenBadge_Ask");
        EngineHost.RunFrames(30);
        EngineHost.Click(GameStart.PathOf(attrs.m_lstGameObj[11]));
        GameStart.RunUntil(() => title.text.EndsWith("Lv.2"), 600);
        Assert.Equal(asks + 1, play.Received("CG_GoldenBadge_Ask"));
    }

    /// <summary>Opens a window from the function menu (the mini map's menu button), by its row there.</summary>
    static void OpenFromMenu(int row, int uiId)
    {
        string entry = "UI Root/PopUIRoot/FunctionSetLogic/m_lstGameObj/1/" + row + "/m_lstUIButton/0";
        EngineHost.RunFrames(30);
        EngineHost.Click("UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/1/MiniMapRoot/m_lstUIButton/2");
        GameStart.RunUntil(() => EngineHost.Find(entry) != null, 300);
        EngineHost.RunFrames(30);
        EngineHost.Click(entry);
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(uiId) != null, 300);
        EngineHost.RunFrames(10);
    }

    [Fact]
    public void AWindowLeftOnAPageDoesNotChooseTheNextWindowsPage()
    {
        using var play = new Play("pages");

        // The divine beast window (the menu's 神兽) caches its page; closed by its close button, it
        // leaves the war pet window (战宠, 8 tabs) to open on its own first tab.
        OpenFromMenu(16, 341);
        EngineHost.Click("UI Root/PopUIRoot/ShenShouUIRoot/m_lstGameObj/2/m_lstGameObj/2");
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(341) == null, 300);
        OpenFromMenu(24, 585);
        // Its first tab (进阶) is the chosen one, the second (装备) not.
        const string Tabs = "UI Root/PopUIRoot/CombatPetUI/m_lstGameObj/1/m_lstGameObj/1/0(Clone)";
        string screen = EngineHost.Screen();
        Assert.Contains(Tabs + "/m_lstGameObj/2  [UILabel: [2D303C]进阶]", screen);
        Assert.Contains(Tabs + "#1/m_lstGameObj/2  [UILabel: [B8D7FF]装备]", screen);
    }
}
