/// <summary>
/// Hands out the platform's speech-recognition wrapper.
/// </summary>
public class SpeechRecogConnector
{
    /// <summary>
    /// Created on the first read of Instence and reused after that; always the Android wrapper.
    /// </summary>
    private static ISpeechRecogPlatWrapper m_Wrapper = null;

    public static ISpeechRecogPlatWrapper Instence
    {
        get
        {
            if (m_Wrapper == null)
            {
                m_Wrapper = new AndroidSpeechRecogPlatWrapper();
            }
            return m_Wrapper;
        }
    }

    /// <summary>
    /// Forwards to the wrapper, creating it first if needed.
    /// </summary>
    public static void initSDK(bool enableLog)
    {
        Instence.initSDK(enableLog);
    }
}
