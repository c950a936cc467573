public enum ECommonSoundID
{
    ECommonSoundID_ButtonClick = 0,
    ECommonSoundID_HookClick,
}
