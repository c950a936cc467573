using System;

/// <summary>
/// The main layer's server clock, kept in step with ServerTimeHelper: times are milliseconds of
/// DateTime ticks; UpdateTime takes the ping sent and the server's pong time.
/// </summary>
public class ServerTimeHelperScriptMain
{
    private static int m_Latency = 0;
    private static long m_ServerBaseTime = 0;
    private static long m_LocalBaseTime = 0;

    public static long CurServerTime
    {
        get { return CurLocalTime - m_LocalBaseTime + m_ServerBaseTime; }
    }

    public static long CurLocalTime
    {
        get { return DateTime.Now.Ticks / 10000L; }
    }

    /// <summary>
    /// The delay is half the round trip, averaged with the one before; the server time at this
    /// moment is the pong time plus that delay.
    /// </summary>
    public static void UpdateTime(long pingTime, long pongTime)
    {
        m_LocalBaseTime = CurLocalTime;
        int latency = (int)(m_LocalBaseTime - pingTime) / 2;
        m_Latency = m_Latency == 0 ? latency : (m_Latency + latency) / 2;
        m_ServerBaseTime = pongTime + m_Latency;
    }
}
