/// <summary>
/// Numbers three sound ids from Effects_UI_Sys_Open_Chest at 0 to Effects_UI_Sys_Button at 2.
/// </summary>
public enum ESoundID
{
    Effects_UI_Sys_Open_Chest = 0,
    Effects_UI_Sys_Open_Chest_Light,
    Effects_UI_Sys_Button,
}
