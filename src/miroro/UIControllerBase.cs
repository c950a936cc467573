namespace miroro
{
    /// <summary>
    /// The one live instance of a window logic T: the window sets itself when it wakes, and other
    /// code reaches it through Instance() (null while the window is not loaded or is destroyed).
    /// </summary>
    public class UIControllerBase<T> where T : ComponentBase
    {
        private static T m_Instance = null;

        public static void SetInstance(T instance)
        {
            m_Instance = instance;
        }

        public static T Instance()
        {
            if (m_Instance != null && (m_Instance.gameObject == null))
            {
                m_Instance = null;
            }
            return m_Instance;
        }
    }
}
