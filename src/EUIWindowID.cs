public enum EUIWindowID
{
    MyPlayerInfoFrame = 3138,
}
