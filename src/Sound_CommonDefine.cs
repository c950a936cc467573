/// <summary>
/// Sound ids (Tab_Sounds) shared by the activity screens.
/// </summary>
public static class Sound_CommonDefine
{
    public const int HuoDong_Common_ClickNodeShowDetailedDialog = 22021;
    public const int Public_ClickCloseMyUIPage = 22002;
}
