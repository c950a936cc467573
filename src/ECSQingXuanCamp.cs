/// <summary>
/// Defines two camps: Red is 0 and Blue is 1.
/// </summary>
public enum ECSQingXuanCamp
{
    Red = 0,
    Blue,
}
