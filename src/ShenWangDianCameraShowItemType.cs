/// <summary>
/// An object shown by the ShenWangDian camera: the main one in front or a secondary one.
/// </summary>
public enum ShenWangDianCameraShowItemType
{
    MainObject = 0,
    SubObject = 1,
}
