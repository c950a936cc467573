using UnityEngine;
using Xunit;

[Collection("engine")]
public class ComponentBaseTests
{
    public class Probe : ComponentBase { }

    [Fact]
    public void ShowOrHideHidesWithFalseAndShowsAgainWithTrue()
    {
        GameStart.Reset();
        GameObject go = new GameObject("probe");
        Probe comp = ComponentFactory.Inst.CheckAndCreateComponent<Probe>(go);

        comp.ShowOrHide(true);
        Assert.True(go.activeSelf);
        comp.ShowOrHide(false);
        Assert.False(go.activeSelf);
        comp.ShowOrHide(true);
        Assert.True(go.activeSelf);
    }
}
