/*
 * Opens the war pet window's formation tab from the function menu. The first test checks that a
 * level-up ask updates the exp label and a value label from the answer. The second checks that
 * switching to the advance tab swaps the background. The third checks that a level 0 formation
 * shows level 1's value.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class WarPetFormationTests
{
    /// <summary>
    /// The formation page inside the war pet window.
    /// </summary>
    const string Page = "UI Root/PopUIRoot/CombatPetUI/CombatPetTacticalLogic";

    [Fact]
    public void TheFormationsLevelUpShowsTheAnswersLevelAndExp()
    {
        // Five of this item are in the bag, and the level-up ask is answered with level 2 and exp
        // 50.
        using var play = new Play("formation",
            "GC_ItemList {\"m_lstComItemInBag\": [{\"ItemGuid\": 101, \"ItemId\": 109200004, \"ItemCount\": 5}]}\n" +
            "on CG_WarPetArrayLevelUp_Ask GC_WarPetArrayLevelUp_Ret {\"ArrayLevel\": 2, \"ArrayExp\": 50, \"IsShengJie\": false, \"ArrayList\": [0, -1, -1, -1, -1]}\n");

        // The function menu's 战宠 (585), its 阵型 tab.
        GameStart.ClickMenuEntry(24);
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.CombatPetUI) != null, 300);
        // Thirty frames let the window build its tabs before the formation tab is clicked.
        EngineHost.RunFrames(30);
        GameStart.Click("UI Root/PopUIRoot/CombatPetUI/m_lstGameObj/1/m_lstGameObj/1/0(Clone)#5");
        GameStart.RunUntil(() => EngineHost.Find(Page + "/m_lstLabel/2") != null, 300);
        UILabel exp = EngineHost.Find(Page + "/m_lstLabel/2").GetComponent<UILabel>();
        // Exp over the level's maximum: 0 of 100 before the level-up.
        Assert.Equal("0/100", exp.text);

        // Its level-up button asks; the answer's level 2 and exp 50 show.
        GameStart.Click(Page + "/m_lstUIButton/7");
        // After the answer it reads 50 over the new level's maximum of 200.
        GameStart.RunUntil(() => exp.text == "50/200", 600);
        Assert.Equal(1, play.Received("CG_WarPetArrayLevelUp_Ask"));
        // At level 2 this value label shows 2000.
        Assert.Equal("2000", EngineHost.Find(Page + "/m_lstGameObj/15/0/0").GetComponent<UILabel>().text);
    }

    [Fact]
    public void LeavingTheFormationTabHidesItsBackground()
    {
        const string Window = "UI Root/PopUIRoot/CombatPetUI";
        // No scripted messages; only the window's own backgrounds are checked.
        using var play = new Play("formationbg");

        // The war pet window (585), its 阵型 tab with the fourth background.
        GameStart.ClickMenuEntry(24);
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.CombatPetUI) != null, 300);
        EngineHost.RunFrames(30);
        GameStart.Click(Window + "/m_lstGameObj/1/m_lstGameObj/1/0(Clone)#5");
        GameStart.RunUntil(() => EngineHost.Find(Page) != null, 300);
        // On the formation tab, background 7 is shown.
        Assert.True(EngineHost.Find(Window + "/m_lstGameObj/7").activeSelf);

        // Its 进阶 tab shows the first background alone.
        GameStart.Click(Window + "/m_lstGameObj/1/m_lstGameObj/1/0(Clone)#0");
        // Thirty frames let the tab switch finish before the backgrounds are read.
        EngineHost.RunFrames(30);
        Assert.True(EngineHost.Find(Window + "/m_lstGameObj/2").activeSelf);
        Assert.False(EngineHost.Find(Window + "/m_lstGameObj/7").activeSelf);
    }

    [Fact]
    public void AFormationAtLevel0ShowsItsNextLevel()
    {
        // The pushed war pet data sets the formation level to 0 with one pet.
        using var play = new Play("formation0",
            "GC_WarPet {\"WarPetBaseData\": {\"WarPetData\": [{\"Guid\": 1, \"TabId\": 1, \"Level\": 1}], \"WarPetArrayData\": {\"warPetArrayLevel\": 0, \"warPetArrayExp\": 0, \"warPetArrayList\": [0, -1, -1, -1, -1]}}}\n");

        // The 阵型 tab of a formation at level 0, which has no table row: level 1's values are next.
        GameStart.ClickMenuEntry(24);
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.CombatPetUI) != null, 300);
        EngineHost.RunFrames(30);
        GameStart.Click("UI Root/PopUIRoot/CombatPetUI/m_lstGameObj/1/m_lstGameObj/1/0(Clone)#5");
        GameStart.RunUntil(() => EngineHost.Find(Page + "/m_lstGameObj/15/0/1") != null, 300);
        // This value label, which the first test reads as 2000 at level 2, shows 1000 at level 0.
        Assert.Equal("1000", EngineHost.Find(Page + "/m_lstGameObj/15/0/1").GetComponent<UILabel>().text);
    }
}
