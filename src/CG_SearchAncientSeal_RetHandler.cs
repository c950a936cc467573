using Shark;

/// <summary>
/// Sends CG_SearchAncientSeal; the arguments fill its fields in order.
/// </summary>
public class CG_SearchAncientSeal_RetHandler
{
    public static void Execute(int nSearchType, int nSearchLevel)
    {
        CG_SearchAncientSeal msg = new CG_SearchAncientSeal();
        msg.SearchType = nSearchType;
        msg.SearchLevel = nSearchLevel;
        NetworkSystem.Instance.SendMessage(msg);
    }
}
