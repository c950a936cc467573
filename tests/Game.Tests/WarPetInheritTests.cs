using UnityEngine;
using Xunit;

[Collection("engine")]
public class WarPetInheritTests
{
    const string Skill = "UI Root/PopUIRoot/CombatPetUI/CombatPetSkillLogic";
    const string Panel = Skill + "/m_lstGameObj/53";

    [Fact]
    public void APetPickedAndCancelledIsNoInheritTarget()
    {
        // Two war pets: 1 with a learnt talent to pass on, 2 to take it.
        using var play = new Play("inherit",
            "GC_WarPet {\"WarPetBaseData\": {\"WarPetData\": [{\"Guid\": 1, \"TabId\": 1, \"Level\": 1, \"WarPetTalentData\": [{\"TalentTabId\": 1, \"IsFixed\": true}, {\"TalentTabId\": 2, \"IsFixed\": false}]}, {\"Guid\": 2, \"TabId\": 1, \"Level\": 1, \"WarPetTalentData\": [{\"TalentTabId\": 1, \"IsFixed\": true}]}], \"WarPetArrayData\": {\"warPetArrayLevel\": 1, \"warPetArrayExp\": 0, \"warPetArrayList\": [0, -1, -1, -1, -1]}}}\n");

        // The war pet window (585), its 技能 tab on pet 1, its inherit panel.
        GameStart.ClickMenuEntry(24);
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.CombatPetUI) != null, 300);
        EngineHost.RunFrames(30);
        GameStart.Click("UI Root/PopUIRoot/CombatPetUI/m_lstGameObj/1/m_lstGameObj/1/0(Clone)#2");
        GameStart.RunUntil(() => EngineHost.Find(Skill) != null, 300);
        GameStart.Click(Skill + "/m_lstUIButton/0");
        EngineHost.RunFrames(10);

        // Pet 2 picked in the target list, the list cancelled: inheriting sends nothing.
        GameStart.Click(Panel + "/m_lstUIButton/0");
        EngineHost.RunFrames(10);
        GameStart.Click(Panel + "/m_lstGameObj/6/2");
        GameStart.Click(Panel + "/m_lstUIButton/1");
        GameStart.Click(Panel + "/m_lstUIButton/5");
        EngineHost.RunFrames(60);
        Assert.Equal(0, play.Received("CG_WarPetInherit"));

        // Picked and confirmed, it is the target.
        GameStart.Click(Panel + "/m_lstUIButton/0");
        EngineHost.RunFrames(10);
        GameStart.Click(Panel + "/m_lstGameObj/6/2");
        GameStart.Click(Panel + "/m_lstUIButton/3");
        GameStart.Click(Panel + "/m_lstUIButton/5");
        GameStart.RunUntil(() => play.Received("CG_WarPetInherit") == 1, 600);
    }
}
