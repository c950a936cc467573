/*
 * Checks two ComponentBase behaviours on a bare Probe that the component factory creates after a
 * Reset: ShowOrHide switching the object's active state back and forth, and a timer removed before
 * any update never firing.
 */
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

    [Fact]
    public void CheckAndRemoveTimerStopsTheTimer()
    {
        GameStart.Reset();
        Probe comp = ComponentFactory.Inst.CheckAndCreateComponent<Probe>(new GameObject("probe"));
        int ticks = 0;
        int id = comp.CreateAndAddTimer(0, 1, -1, true, o => ticks++);
        comp.CheckAndRemoveTimer(id);
        // Five manual TimerManager updates stand in for frames; any tick from the removed timer
        // would leave ticks above zero.
        for (int i = 0; i < 5; i++)
            TimerManager.Inst.Update();
        Assert.Equal(0, ticks);
    }
}
