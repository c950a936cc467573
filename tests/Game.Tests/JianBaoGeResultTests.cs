using System.Collections.Generic;
using Games.Item;
using Shark;
using Xunit;

[Collection("engine")]
public class JianBaoGeResultTests
{
    // A draw of an equipment item (铁剑, ClassID 0) and 3 of an ordinary one: both reach the result
    // screen with their id and count, and one star entry each.
    [Fact]
    public void AnEquipmentItemDrawnReachesTheResultWithItsIdAndCount()
    {
        using var play = new Play("appraiser",
            "on CG_JianBaoGe_Ask GC_JianBaoGe_Ret {\"Result\": 1, \"ItemId\": [10101001, 102000001], \"ItemCount\": [1, 3]}\n");
        List<string> items = null;
        CEventManager.Instance.RegisterEvent<List<CItem>, List<int>>(EEventType.Event_JianBaoGeResult,
            (i, s) => items = i.ConvertAll(x => x.ItemId + "x" + x.ItemCount + "*" + s.Count));

        NetworkSystem.Instance.SendMessage(new CG_JianBaoGe_Ask { RequestType = 1 });
        GameStart.RunUntil(() => items != null, 600);

        Assert.Equal(new[] { "10101001x1*2", "102000001x3*2" }, items);
    }
}
