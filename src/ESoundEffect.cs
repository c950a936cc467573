/// <summary>
/// Numbers six effects from Button at 0 to SE_WorldBoss at 5.
/// </summary>
public enum ESoundEffect
{
    Button = 0,
    Click_Close_Button_Small,
    BookClose,
    SE_ButtonClick,
    SE_ButtonCancel,
    SE_WorldBoss,
}
