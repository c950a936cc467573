using System;

/// <summary>
/// Marks a UI logic class with its window id, prefab path and layer.
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
public class UIElementAttribute : Attribute
{
    public EUIID UIID;
    public string Path;
    public int Layer;

    public UIElementAttribute(EUIID uiid, string path, int layer)
    {
        UIID = uiid;
        Path = path;
        Layer = layer;
    }
}
