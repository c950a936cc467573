/// <summary>
/// The effect settings: the quality picked in the settings screen, and the alpha the main UI's
/// effects are drawn with (the main UI fades its effects while a full-screen UI covers it).
/// </summary>
public class EffectSettingManager
{
    private static EffectSettingManager m_Instance = null;

    public static EffectSettingManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new EffectSettingManager();
            }
            return m_Instance;
        }
    }

    private float m_MainUIEffectAlpha = 1f;
    private EffectMode m_CurrentSetting = EffectMode.High;

    public EffectMode CurrentSetting
    {
        get { return m_CurrentSetting; }
        set { m_CurrentSetting = value; }
    }

    public float MainUIEffectAlpha
    {
        get { return m_MainUIEffectAlpha; }
        set { m_MainUIEffectAlpha = value < 0f ? 0f : (value > 1f ? 1f : value); }
    }
}
