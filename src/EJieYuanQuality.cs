/// <summary>
/// Holds values 0 to 3; EJieYuanQuality_2 is 1, EJieYuanQuality_6 is 2.
/// </summary>
public enum EJieYuanQuality
{
    EJYQ_YELLOW = 0,
    EJieYuanQuality_2,
    EJieYuanQuality_6,
    EJieYuanQuality_5,
}
