/// <summary>
/// The MingYuan sub panels of the natal chart; Max is their count.
/// </summary>
public enum MingYuanPanelEnum
{
    Galaxy = 0,
    Spirit,
    Blood,
    Max,
}
