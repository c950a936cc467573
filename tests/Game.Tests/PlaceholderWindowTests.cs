using System.Collections.Generic;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class PlaceholderWindowTests
{
    [Fact]
    public void WindowsWhoseAwakeReadsChildrenByIndexAndValueListsComeUpWhole()
    {
        using var play = new Play("setter");
        var errors = new List<string>();
        // The faults of these windows' placeholders: a child asked by index, a list read by index in the money bar.
        Application.LogCallback log = (text, stack, type) =>
        {
            string all = text + stack;
            if (all.Contains("out of bounds") || all.Contains("UiMoneyOpt.cs")) errors.Add(text);
        };
        EngineHost.RunFrames(30);
        Application.logMessageReceived += log;
        try
        {
            // The shop: its title's money bar is a pooled copy of the title's template, whose Awake
            // reads the copy's object and int lists; InitBtn reads each slot's children 0 and 2.
            UIManager.ShowUI(UIInfo.ShopTabLogicRoot);
            EngineHost.RunFrames(5);
            // (The title is the shop's object 1, its money root the title's object 4, the bar named after its template, object 5.)
            GameObject barObj = EngineHost.Find("UI Root/PopUIRoot/ShopTabLogic/m_lstGameObj/1/m_lstGameObj/4/5");
            UIMoneyOpt bar = ComponentFactory.Inst.GetComponent<UIMoneyOpt>(barObj);
            Assert.Equal(5, bar.m_lstItem.Count);
            Assert.NotNull(UIEventListener.Get(bar.m_lstItem[4]).onClick);
            Assert.True(barObj.activeInHierarchy);
            Assert.Empty(errors);
        }
        finally
        {
            Application.logMessageReceived -= log;
        }
    }
}
