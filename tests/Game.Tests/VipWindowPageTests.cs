using Games.GlobeDefine;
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

        // As the first commit's callers open 309 on a tab (QianKunDuoBaoUI): its VIP tab. The page
        // loads after the tab was chosen and shows under it with the role's level (SVIPLogic.InitTop).
        UIManager.AddCacheUIInfoToUI(UIInfo.VIPMainPanel, (int)GameDefine_Globe.EVIPPanelTag.VipTag);
        UIManager.ShowUI(UIInfo.VIPMainPanel);
        const string page = "UI Root/PopUIRoot/VIPMainPanel/PanelContainer/VipUILogic";
        GameStart.RunUntil(() => EngineHost.Find(page) != null && EngineHost.Find(page).activeInHierarchy, 120);
        Assert.Equal("1", EngineHost.Find(page + "/m_lstLabel/1").GetComponent<UILabel>().text);
    }
}
