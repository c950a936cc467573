/*
 * Loads one-row skill tables so menpai skill 9011 has an ability upgradable at no cost, then
 * checks that an item change fires the skill-button red point event with true.
 */
using System.Collections.Generic;
using Shark;
using Xunit;

[Collection("engine")]
public class SkillRedPointTests
{
    [Fact]
    public void AnUpgradableAbilityOfALaterSkillLightsTheSkillButton()
    {
        using var play = new Play("abilities");
        // Skill 9001 has no abilities (no rows 9001-9003); skill 9011's ability 9011 can be raised at no cost.
        DataInstance<Tab_SkillEx>.Instance.Load("Id" + new string('\t', 28) + "TheurgyUpID\n9011" + new string('\t', 28) + "90000\n");
        DataInstance<Tab_SkillLevel>.Instance.Load("Id\tGoldType\tItemID\tLevelLimit\tNextLevel\tPayGold\tPayItem\n90000\t0\t0\t0\t1\t0\t0\n");
        // 9011 comes after 9001, which has no abilities, so the event must come from a skill past
        // it.
        GameManager.gameManager.PlayerDataPool.MenPaiSkills = new List<int> { 1001, 9001, 9011, 1006 };
        bool shown = false;
        // Only a true argument ends the wait.
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowRedPointOnSkillBtn, b => shown = b);
        GameManager.gameManager.PlayerDataPool.SkillRedPointManager.OnItemChange();
        GameStart.RunUntil(() => shown, 60);
    }
}
