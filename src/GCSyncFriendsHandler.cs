/*
 * Replaces the friend manager's friend data with the full friend list from the server.
 */
using Shark;

using UnityEngine;

public class GCSyncFriendsHandler
{
    public static void Execute(object msg)
    {
        GC_SyncFriends data = msg as GC_SyncFriends;
        if (data == null)
            return;

        GameManager.gameManager.FriendManager.SyncFriendsResponse(data.Friends);
    }
}
