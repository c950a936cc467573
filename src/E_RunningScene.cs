/// <summary>
/// Defines two scenes: Scene_Copy is 0 and Scene_Maze is 1.
/// </summary>
public enum E_RunningScene
{
    Scene_Copy = 0,
    Scene_Maze,
}
