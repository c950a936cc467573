/*
 * Wires a bare GameObject through UIChecker.AddBtnAndClick twice. The test checks that a click
 * runs only the last handler and passes it the clicked object, and that a click does nothing once
 * SetEnable turns the button off.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class UICheckerClickTests
{
    [Fact]
    public void ButtonWiredByAddBtnAndClickRunsOnlyItsLastHandlerWhenClicked()
    {
        GameStart.Reset();
        var root = new GameObject("UIRoot");
        var ok = new GameObject("OkButton");
        ok.transform.SetParent(root.transform);
        int first = 0, second = 0;
        GameObject clicked = null;
        // This first handler is replaced by the second call on the same object, so it never runs.
        UIChecker.AddBtnAndClick(ok, () => first++);
        UIButton btn = UIChecker.AddBtnAndClick(ok, go => { second++; clicked = go; });
        // One frame passes before the click, which is then found by its path.
        EngineHost.RunFrames(1);

        EngineHost.Click("UIRoot/OkButton");
        Assert.Equal(0, first);
        Assert.Equal(1, second);
        Assert.Same(ok, clicked);

        UIChecker.SetEnable(btn, false);
        GameStart.Click("UIRoot/OkButton");
        // The count is still 1, so the disabled button's handler did not run.
        Assert.Equal(1, second);
    }
}
