/// <summary>
/// Scene class ids that the client checks by name.
/// </summary>
public enum GameSceneEnum
{
    GameScene_GuildBattle = 200,
}
