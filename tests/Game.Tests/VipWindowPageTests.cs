using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class VipWindowPageTests
{
    [Fact]
    public void TheVipWindowShowsItsVipPageWithTheRolesLevel()
    {
        using var play = new Play("vip", "GC_VipLevel {\"VipInfo\": {\"VIPLvl\": 1, \"VIPExp\": 100, \"VIPTime\": 0}}\n");
        GameStart.RunUntil(() => GameManager.gameManager.PlayerDataPool.VipLvl == 1, 300);

        // As SVIPBuyVIPLogic opens it; a click on its VIP tab loads the VIP page, which shows under it
        // with the role's level (SVIPLogic.InitTop).
        UIManager.ShowUI(UIInfo.VIPMainPanel);
        const string tab = "UI Root/PopUIRoot/VIPMainPanel/Right/TabBtns/RightTabBtns/VipTag/InactiveBtn";
        GameStart.RunUntil(() => EngineHost.Find(tab) != null && EngineHost.Find(tab).activeInHierarchy, 120);
        EngineHost.RunFrames(30);
        EngineHost.Click(tab);
        const string page = "UI Root/PopUIRoot/VIPMainPanel/PanelContainer/VipUILogic";
        GameStart.RunUntil(() => EngineHost.Find(page) != null && EngineHost.Find(page).activeInHierarchy, 120);
        Assert.Equal("1", EngineHost.Find(page + "/m_lstLabel/1").GetComponent<UILabel>().text);
    }
}
