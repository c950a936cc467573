public enum EUIWindowID
{
    MyPlayerInfoFrame = 0,
}
