/// <summary>
/// Defines one layer, UIChild_HighTopLayer, explicitly set to zero.
/// </summary>
public enum EUIChildLayerDefine
{
    UIChild_HighTopLayer = 0,
}
