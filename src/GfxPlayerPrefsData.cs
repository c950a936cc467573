/// <summary>
/// The main layer's view of the player's stored settings. The values are kept in PlayerPrefs
/// under the keys that PlayerPreferenceData (the script layer) writes, so both layers read the
/// same setting.
/// </summary>
public static class GfxPlayerPrefsData
{
    public static bool IsSet3DView
    {
        get { return PlayerPreferenceData.IsSet3DView; }
    }

    public static int CombatShakeCamera
    {
        get { return PlayerPreferenceData.CombatShakeCamera; }
    }

    public static int BigSkillCamAnim
    {
        get { return PlayerPreferenceData.BigSkillCamAnim; }
    }

    public static int SettingBloom
    {
        get { return PlayerPreferenceData.SettingBloom; }
    }

    public static int SettingShadow
    {
        get { return PlayerPreferenceData.SettingShadow; }
    }

    public static int DeviceActivationStep
    {
        get { return PlayerPreferenceData.DeviceActivationStep; }
        set { PlayerPreferenceData.DeviceActivationStep = value; }
    }
}
