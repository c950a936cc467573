/*
 * Checks that DestroyChildrenComponents, given a grid and the panel owning its rows, unregisters
 * every child's Row from the factory and removes the children.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ComponentToolsTests
{
    public class Panel : ComponentBase { }
    public class Row : ComponentBase { }

    [Fact]
    public void DestroyingARowsObjectsUnregistersTheirComponents()
    {
        GameStart.Reset();
        GameObject grid = new GameObject("grid");
        Panel panel = ComponentFactory.Inst.CheckAndCreateComponent<Panel>(grid);
        GameObject shown = new GameObject("0");
        shown.transform.SetParent(grid.transform);
        GameObject pooled = new GameObject("1");
        pooled.transform.SetParent(grid.transform);
        panel.CheckAndAddComp<Row>(shown);
        panel.CheckAndAddComp<Row>(pooled);
        // One row is made inactive so the check also covers hidden children, which must be
        // unregistered and removed like active ones.
        pooled.SetActive(false);

        ComponentTools.DestroyChildrenComponents(grid.transform, panel);

        Assert.Null(ComponentFactory.Inst.GetComponent<Row>(shown));
        Assert.Null(ComponentFactory.Inst.GetComponent<Row>(pooled));
        Assert.Equal(0, grid.transform.childCount);
    }
}
