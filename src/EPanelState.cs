public enum EPanelState
{
    mainpanel = 0,
}
