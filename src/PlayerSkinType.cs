/// <summary>
/// Which part of the player's model a skinned renderer draws.
/// </summary>
public enum PlayerSkinType
{
    SkinType_Body = 0,
    SkinType_Hair = 1,
}
