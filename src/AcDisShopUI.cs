using UnityEngine;

/// <summary>
/// The discount shop page of the treasure hunt: Init lays out its goods (the children of its
/// grid) and shows the page.
/// </summary>
public class AcDisShopUI : ComponentBase
{
    public void Init()
    {
        gameObject.SetActive(true);
        UIGrid grid = gameObject.GetComponentInChildren<UIGrid>(true);
        if (grid != null)
        {
            grid.Reposition();
        }
    }
}
