using UnityEngine;
using Xunit;

[Collection("engine")]
public class PetTabCtrlTests
{
    [Fact]
    public void AJumpToAMountSkillOpensTheTrainPageWithItsSkillPanel()
    {
        const string Page = "UI Root/PopUIRoot/PetTabCtrlLogic/MainPanel/PetTrainUILogic";
        using var play = new Play("petskill");
        // The mount window (92) opens on its train page; the 生灵 tab (1) hides it.
        GameStart.ClickMenuEntry(6);
        GameStart.RunUntil(() => EngineHost.Find(Page) != null && EngineHost.Find(Page).activeInHierarchy, 300);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 1);
        GameStart.RunUntil(() => !EngineHost.Find(Page).activeInHierarchy, 60);
        // An item's jump to mount skill 35 (last digit not 0) brings the train page back with its
        // skill panel.
        CEventManager.Instance.FireEvent<int>(EEventType.Event_JumpZuoJiJiNeng, 35);
        GameStart.RunUntil(() => EngineHost.Find(Page).activeInHierarchy
            && EngineHost.Find(Page + "/PetSkillPanel(Clone)") != null
            && EngineHost.Find(Page + "/PetSkillPanel(Clone)").activeInHierarchy, 120);
    }
}
