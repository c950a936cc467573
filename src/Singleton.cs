/// <summary>
/// One shared instance of T, made on first use; DestroyInstance drops it so the next use makes a
/// fresh one.
/// </summary>
public class Singleton<T> where T : class, new()
{
    private static T m_Instance = null;

    public static T Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new T();
            }
            return m_Instance;
        }
    }

    public static T GetInstance()
    {
        return Instance;
    }

    public static void DestroyInstance()
    {
        m_Instance = null;
    }
}
