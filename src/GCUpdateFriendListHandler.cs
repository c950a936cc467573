/*
 * Passes the list type and its friend units to the friend manager for that list to be updated.
 */
using Shark;

using UnityEngine;

public class GCUpdateFriendListHandler
{
    public static void Execute(object msg)
    {
        GC_UpdateFriendList data = msg as GC_UpdateFriendList;
        if (data == null)
            return;

        GameManager.gameManager.FriendManager.UpdateFriendListResponse(data.type, data.FriendUnits);
    }
}
