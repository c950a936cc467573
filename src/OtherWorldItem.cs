using Shark;
using UnityEngine;

/// <summary>
/// One server row of the world (cross server) list: server name and icon; an empty row shows the
/// icon only.
/// </summary>
public class OtherWorldItem : ComponentBase
{
    public WorldServerInfo Info = null;

    public void IniteItem(WorldServerInfo info, string icon)
    {
        Info = info;
        Transform iconTr = transform.Find("Icon");
        if (iconTr != null)
        {
            UIManager.SetSprite(iconTr.GetComponent<UISprite>(), icon);
        }
        Transform name = transform.Find("Name");
        if (name != null)
        {
            UIManager.SetLabel(name.GetComponent<UILabel>(), info != null ? info.WorldId.ToString() : "");
        }
    }
}
