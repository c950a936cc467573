/// <summary>
/// Defines four handles, numbered 0 to 3, starting at ActivityHandle_CopyNormal.
/// </summary>
public enum EActivityHandle
{
    ActivityHandle_CopyNormal = 0,
    ActivityHandle_CopyManual,
    ActivityHandle_CopyMaterielWZ,
    ActivityHandle_CopyXueShiBaoKu,
}
