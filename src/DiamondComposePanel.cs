/// <summary>
/// Tabs of the compose hud, as Event_SetDiamondCompoundPanelActiveTab carries them. The inlay
/// page opens tab 2 for a gem compound; the soul (JuHun) page opens tab 4.
/// </summary>
public static class DiamondComposePanel
{
    public static class TabType
    {
        public const int InlayCompound = 2;
        public const int JieYuan = 4;
    }
}
