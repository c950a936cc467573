/// <summary>
/// How an item is given to a friend; sent to the server as its number.
/// </summary>
public enum ESendItemType
{
    ESIT_Gift = 0,
    ESIT_Flower = 1,
}
