/// <summary>
/// Numbers four ids: UI_Button 0, Shop_Btn 1, UI_Close 2, eSoundEffect_Use 3.
/// </summary>
public enum ESoundEffectId
{
    UI_Button = 0,
    Shop_Btn,
    UI_Close,
    eSoundEffect_Use,
}
