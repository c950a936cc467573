using UnityEngine;
using Xunit;

[Collection("engine")]
public class TemporaryDonateTipTests
{
    [Fact]
    public void ADestroyedDonateTipNoLongerTakesTheItemsTipEvent()
    {
        GameStart.Reset();
        var go = new GameObject("TemporaryDonateTipPanel");
        TemporaryDonateTipPanel panel = go.CheckAndAddComp<TemporaryDonateTipPanel>();
        ComponentFactory.Inst.RemoveComponent(panel);

        // A later tip event must not reach the destroyed panel (whose icons it would set).
        Assert.Null(Record.Exception(() =>
            CEventManager.Instance.FireEvent(EEventType.Event_GuildTemporaryAttrItemsTip, -1, 0L, "someone")));
    }
}
