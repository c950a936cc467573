using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class FlowerLinkTests
{
    // A chat flower link opens the flower window (399) for the line's sender: the window's giving
    // page takes Event_FlowerUIOpen (FlowerUI.SendAgain), so the receiver is the sender.
    [Fact]
    public void AChatFlowerLinkOpensTheFlowerWindowForTheSender()
    {
        using var play = new Play("hero");
        GameStart.RunUntil(() => ObjManager.Instance.MainPlayer != null, 3000);

        // ChatTool (internal) is what a click on a chat line's link calls.
        typeof(UIManager).Assembly.GetType("ChatTool").GetMethod("OnClickLink").Invoke(null,
            new object[] { (int)EChatUrlType.TYPE_FLOWER + "_0", true, false, new ChatInfo { Name = "Bob", Guid = 100077 } });
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.FlowerUI) != null, 300);
        Assert.Contains("UI Root/PopUIRoot/FlowerUI/m_lstLabel/3  [UILabel: Bob]", EngineHost.Screen());
    }
}
