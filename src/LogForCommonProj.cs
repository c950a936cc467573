using System;

/// <summary>
/// Log output of the code shared between the client's projects. SetOutput names where its lines
/// go (the game sends them to its own log); without an output they go to the engine log.
/// </summary>
public static class LogForCommonProj
{
    private static Action<string> m_Output = null;

    public static void SetOutput(Action<string> output)
    {
        m_Output = output;
    }

    public static void Log(string strLog)
    {
        if (m_Output != null)
        {
            m_Output(strLog);
        }
        else
        {
            UnityEngine.Debug.Log(strLog);
        }
    }
}
