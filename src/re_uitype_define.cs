/// <summary>Screens of the avatar (fitting) feature by Tab_UIInfo Id.</summary>
public class re_uitype_define
{
    /// <summary>The number continues the new screen ids of UIInfo; it needs its own Tab_UIInfo row.</summary>
    public enum UITypeEnum
    {
        UIType_AvatarTryon = 2348,
    }
}
