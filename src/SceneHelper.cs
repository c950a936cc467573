using UnityEngine.SceneManagement;

/// <summary>
/// Which engine scene is active.
/// </summary>
public class SceneHelper
{
    public int GetCurActiveSceneIndex()
    {
        return SceneManager.GetActiveScene().buildIndex;
    }
}
