public enum EGameUIType
{
    PlayerInfoSettings = 0,
}
