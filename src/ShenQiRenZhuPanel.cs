using UnityEngine;

/// <summary>
/// Logic of the ShenQi RenZhu panel with its tabs.
/// </summary>
public class ShenQiRenZhuPanel : ComponentBase
{
    public int CurTag = 0;

    public void SwitchTag(int nTag)
    {
        CurTag = nTag;
    }
}
