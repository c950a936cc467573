using UnityEngine;

/// <summary>
/// Hands the push SDK calls to the platform's wrapper (JPush on Android). The desktop player has no
/// push SDK: there init and restart are only logged and the clipboard text is kept in
/// ClipboardText, where the host can read it.
/// </summary>
public class PushNotificationConnector
{
    private static IPushNotifactionPlatWrapper m_Wrapper = null;
    private static bool m_bInit = false;

    public static string ClipboardText { get; private set; }

    private static IPushNotifactionPlatWrapper Wrapper
    {
        get
        {
            if (m_Wrapper == null && Application.platform == RuntimePlatform.Android)
            {
                m_Wrapper = new AndroidPushNotificationPlatWrapper();
            }
            return m_Wrapper;
        }
    }

    public static void init(bool enableLog)
    {
        if (m_bInit)
        {
            return;
        }
        m_bInit = true;
        if (Wrapper != null)
        {
            Wrapper.jpushSetDebugMode(enableLog);
            Wrapper.requestRegistrationID();
        }
        else
        {
            Debug.Log("PushNotificationConnector.init: no push SDK on this platform");
        }
    }

    public static void CopyTextToClipboard(string text)
    {
        ClipboardText = text;
        if (Wrapper != null)
        {
            Wrapper.CopyTextToClipboard(text);
        }
    }

    public static int restartApp()
    {
        if (Wrapper != null)
        {
            return Wrapper.RestartApp();
        }
        Debug.Log("PushNotificationConnector.restartApp: no restart on this platform");
        return 0;
    }
}
