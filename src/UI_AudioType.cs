/// <summary>
/// Sound ids (Tab_Sounds) of opening and closing function windows.
/// </summary>
public enum UI_AudioType
{
    UI_AudioType_CloseGongNengUI = 22002,
}
