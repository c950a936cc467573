/// <summary>
/// The world cup window's tabs, by index, as Event_WorldCupTabClick passes them.
/// </summary>
public class WorldCupUILogic
{
    public enum eTabType
    {
        Title_RankingList = 2,
        Title_Buy = 3,
    }
}
