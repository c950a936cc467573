/*
 * Passes the search type and the units found to the friend manager.
 */
using Shark;
public class GC_SearchFriendRetHandler
{
    public static void Execute(object msg)
    {
        GC_SearchFriend_Ret data = msg as GC_SearchFriend_Ret;
        if (data == null)
            return;

        GameManager.gameManager.FriendManager.SearchFriendRet(data.SearchType, data.SearchUnits);
    }
}
