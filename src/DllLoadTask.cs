/// <summary>A load task for the script assembly's bytes (and its symbols): OnLoadFinish hands them to the callback.</summary>
public class DllLoadTask : LoadTask
{
    public delegate void OnDllLoadDelegate(byte[] buf);

    public OnDllLoadDelegate m_delDllLoad;

    public DllLoadTask(string path, OnDllLoadDelegate delLoad)
    {
        Path = path;
        m_delDllLoad = delLoad;
    }

    public void OnLoadFinish(byte[] buf)
    {
        if (m_delDllLoad != null)
        {
            m_delDllLoad(buf);
        }
    }
}
