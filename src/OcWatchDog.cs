using System;
using System.Diagnostics;

namespace Shark
{
    /// <summary>
    /// Times one step of the start: made at the step's beginning inside a using block, it logs the
    /// step's name and how long it took when the block ends.
    /// </summary>
    public class OcWatchDog : IDisposable
    {
        private readonly string m_Name;
        private readonly Stopwatch m_Watch;
        private bool m_Disposed = false;

        public OcWatchDog(string name)
        {
            m_Name = name;
            m_Watch = Stopwatch.StartNew();
        }

        public long ElapsedMilliseconds
        {
            get { return m_Watch.ElapsedMilliseconds; }
        }

        public void Dispose()
        {
            if (m_Disposed)
            {
                return;
            }
            m_Disposed = true;
            m_Watch.Stop();
            LogModule.DebugLog("OcWatchDog {0}: {1} ms", m_Name, m_Watch.ElapsedMilliseconds);
        }
    }
}
