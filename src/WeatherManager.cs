using UnityEngine;

/// <summary>
/// Turns the scene's weather (the scene object named "Weather") on or off as the player's setting
/// (PlayerPreferenceData.ShutWeatherMgr) says, at each scene load and when the setting changes.
/// </summary>
public class WeatherManager
{
    private GameObject m_Weather = null;
    private bool m_Dirty = false;

    public WeatherManager()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SelectShutWeatherMgr, OnSettingChanged);
    }

    private void OnSettingChanged()
    {
        m_Dirty = true;
    }

    public void Init()
    {
        m_Weather = GameObject.Find("Weather");
        m_Dirty = true;
    }

    public void FixedUpdate()
    {
        if (!m_Dirty)
        {
            return;
        }
        m_Dirty = false;
        if (m_Weather != null)
        {
            m_Weather.SetActive(!PlayerPreferenceData.ShutWeatherMgr);
        }
    }
}
