/// <summary>
/// The scene's logic object that the graphics bridge and the game manager hand around.
/// </summary>
public class SceneLogic
{
}
