using UnityEngine;
using Xunit;

[Collection("engine")]
public class WarPetSkillLearnTests
{
    const string Skill = "UI Root/PopUIRoot/CombatPetUI/CombatPetSkillLogic";

    [Fact]
    public void TheLearnPanelOpensForASlotWithNoLowSkillListed()
    {
        // A level 10 war pet: its first skill slot (Tab_WarPetSkillLimit 1) takes a skill; no skill is listed for it.
        using var play = new Play("skilllearn",
            "GC_WarPet {\"WarPetBaseData\": {\"WarPetData\": [{\"Guid\": 1, \"TabId\": 1, \"Level\": 10}], \"WarPetArrayData\": {\"warPetArrayLevel\": 1, \"warPetArrayExp\": 0, \"warPetArrayList\": [0, -1, -1, -1, -1]}}}\n");

        // The war pet window (585), its 技能 tab, the learn panel closed.
        GameStart.ClickMenuEntry(24);
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.CombatPetUI) != null, 300);
        EngineHost.RunFrames(30);
        GameStart.Click("UI Root/PopUIRoot/CombatPetUI/m_lstGameObj/1/m_lstGameObj/1/0(Clone)#2");
        GameStart.RunUntil(() => EngineHost.Find(Skill) != null, 300);
        GameStart.Click(Skill + "/m_lstUIButton/8");
        EngineHost.RunFrames(10);
        Assert.False(EngineHost.Find(Skill + "/m_lstGameObj/45").activeInHierarchy);

        // The slot's add icon opens it.
        GameStart.Click(Skill + "/m_lstGameObj/36/0#1");
        EngineHost.RunFrames(10);
        Assert.True(EngineHost.Find(Skill + "/m_lstGameObj/45").activeInHierarchy);
    }
}
