/*
 * Holds the panel's current id, gray flag and state, which InitPanel sets together. isInit exposes
 * the inherited IsInited.
 */
using UnityEngine;

/// <summary>
/// Logic of the ZhuShen panel.
/// </summary>
public class ZhuShenPanelLogic : ComponentBase
{
    public bool isInit
    {
        get { return IsInited; }
    }

    public int CurId = -1;
    public bool NeedGray = false;
    public int PanelState = 0;

    public void InitPanel(int nId, bool bNeedGray, int nPanelState)
    {
        CurId = nId;
        NeedGray = bNeedGray;
        PanelState = nPanelState;
    }
}
