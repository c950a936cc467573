/// <summary>
/// The game manager's mission robot: started once with the managers and ticked with them. It has
/// no mission of its own to run until one is handed to it.
/// </summary>
public class MissionRobot
{
    private bool m_Started = false;

    public void Start()
    {
        m_Started = true;
    }

    public void FixedUpdate()
    {
        if (!m_Started)
        {
            return;
        }
    }
}
