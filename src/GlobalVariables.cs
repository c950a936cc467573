/// <summary>
/// Values shared by the whole process. IsClient is set by GameManager when the game client (not a
/// tool or the server) runs the shared code.
/// </summary>
public class GlobalVariables
{
    private static GlobalVariables m_Instance = null;
    public static GlobalVariables Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new GlobalVariables();
            }
            return m_Instance;
        }
    }

    public bool IsClient = false;
}
