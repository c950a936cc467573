using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class RacingTaskWindowTests
{
    [Fact]
    public void TheVouchersGetMoreButtonOpensTheRacingTasksWithTheServersPrivilege()
    {
        using var play = new Play("hero", "GC_Privilege_Ret {\"Action\": 0, \"Param\": 0, \"PrivilegeList\": [{\"Id\": 0, \"Enabled\": true}]}\n");
        GameStart.RunUntil(() => GameManager.gameManager.PlayerDataPool.PrivilegeUnitList != null, 600);

        // The player board's voucher button (898), then its 获得更多 button: the racing tasks (634).
        GameStart.Click("UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/2/PlayerInfoBoard/m_lstUIButton/4");
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.ZhenChongQuanPanel) != null, 300);
        GameStart.Click("UI Root/BaseUIRoot/RealPayVoucherUILogic/m_lstUIButton/1");
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.RacingTask) != null, 300);
        EngineHost.RunFrames(2);

        // The enabled StarCraft privilege gives the rate 300.
        Assert.Equal(StrDictionary.GetClientDictionaryString(1662921, 300),
            EngineHost.Find("UI Root/PopUIRoot/RacingTaskLogic/m_lstLabel/0").GetComponent<UILabel>().text);
    }
}
