public enum EUIName
{
    TopUpPanel = 0,
}
