/// <summary>
/// The effect settings: the quality picked in the settings screen, and the alpha the main UI's
/// effects are drawn with (the main UI fades its effects while a full-screen UI covers it).
/// </summary>
public class EffectSettingManager : Singleton<EffectSettingManager>
{
    private float m_MainUIEffectAlpha = 1f;

    public EffectMode CurrentSetting = EffectMode.High;

    public float MainUIEffectAlpha
    {
        get { return m_MainUIEffectAlpha; }
        set { m_MainUIEffectAlpha = value < 0f ? 0f : (value > 1f ? 1f : value); }
    }
}
