/*
 * Records the friend's guid as the cached recent selection, then passes the message's online flag
 * to the friend manager. The flag is passed whether it is true or false.
 */
using Shark;

using System;
using UnityEngine;

public class GCFriendOfflineHandler
{
    public static void Execute(object msg)
    {
        GC_FriendOffline data = msg as GC_FriendOffline;
        if (data == null)
            return;

        FriendManager.CacheSelectRecent = data.Guid;

        GameManager.gameManager.FriendManager.UpdateFriendOnlineState(data.Guid, data.IsOnline);
    }
}
