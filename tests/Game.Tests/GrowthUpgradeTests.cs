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
        GameStart.RunUntil(() => GameManager.gameManager.PlayerDataPool.BackPack.GetItemByGuid(201) != null, 300);

        // The skill bar's bag button, the 回忆录's cell, its tip's button (ItemButtonID 205: TipsBtnItem.OpenHuiJiUI).
        GameStart.Click("UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/3/SkillRoot/m_lstUIButton/7");
        GameStart.RunUntil(() => EngineHost.Find("UI Root/PopUIRoot/UIBagCtrl/m_lstGameObj/0/0/m_lstGameObj/0") != null, 300);
        GameStart.Click("UI Root/PopUIRoot/UIBagCtrl/m_lstGameObj/0/0/m_lstGameObj/0");
        const string TipBtn = "UI Root/TipUIRoot/CommonItemTipsUILogic/m_lstGameObj/0/1/m_lstGameObj/0/1/Button";
        GameStart.RunUntil(() => EngineHost.Find(TipBtn) != null && EngineHost.Find(TipBtn).activeInHierarchy, 300);
        GameStart.Click(TipBtn);

        // The window asks for the role's badges when it opens and shows the level answered.
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.HuiJiUI) != null, 300);
        AttributeList attrs = UIManager.GetUIByUIInfo(UIInfo.HuiJiUI).GetComponent<AttributeList>();
        UILabel title = attrs.m_lstLabel[0];
        GameStart.RunUntil(() => title.text.EndsWith("Lv.1"), 600);

        // Its level-up button sends its ask; the server's answer shows the next level.
        System.IO.File.WriteAllText(play.Script, Reply(2));
        int asks = play.Received("CG_GoldenBadge_Ask");
        GameStart.Click(GameStart.PathOf(attrs.m_lstGameObj[11]));
        GameStart.RunUntil(() => title.text.EndsWith("Lv.2"), 600);
        Assert.Equal(asks + 1, play.Received("CG_GoldenBadge_Ask"));
    }
}
