using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class VipWindowPageTests
{
    [Fact]
    public void TheVipWindowShowsItsVipPageWithTheRolesLevel()
    {
        // Mission data 1470 and flag 197 (Mission_English_Flag197) set.
        using var play = new Play("vip", "GC_VipLevel {\"VipInfo\": {\"VIPLvl\": 1, \"VIPExp\": 100, \"VIPTime\": 0}}\n"
            + "GC_Sync_MD {\"m_nIdx\": 1470, \"m_nData\": 1}\nGC_Sync_MF {\"m_nIdx\": 50, \"m_bFlag\": true}\n");
        var missions = GameManager.gameManager.MissionManager.Missions;
        GameStart.RunUntil(() => GameManager.gameManager.PlayerDataPool.VipLvl == 1 && missions.GetMissionFlagById(EMissionFlagId.Mission_English_Flag197), 300);

        // The top-right 首充 then opens the VIP window (309), not the first recharge (852); a click on its
        // VIP tab loads the VIP page, which shows under it with the role's level (SVIPLogic.InitTop).
        GameStart.Click("UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/1/TopRightMenu/m_lstGameObj/0/FirstCharge1");
        const string tab = "UI Root/PopUIRoot/VIPMainPanel/Right/TabBtns/RightTabBtns/VipTag/InactiveBtn";
        GameStart.RunUntil(() => EngineHost.Find(tab) != null && EngineHost.Find(tab).activeInHierarchy, 120);
        GameStart.Click(tab);
        const string page = "UI Root/PopUIRoot/VIPMainPanel/PanelContainer/VipUILogic";
        GameStart.RunUntil(() => EngineHost.Find(page) != null && EngineHost.Find(page).activeInHierarchy, 120);
        Assert.Equal("1", EngineHost.Find(page + "/m_lstLabel/1").GetComponent<UILabel>().text);
    }
}
