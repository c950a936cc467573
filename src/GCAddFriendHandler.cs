/*
 * Hands the friend unit from a server add-friend message to the friend manager, and ignores any
 * other message type.
 */
using Shark;

using UnityEngine;

public class GCAddFriendHandler
{
    public static void Execute(object msg)
    {
        GC_AddFriend data = msg as GC_AddFriend;
        if (data == null)
            return;

        GameManager.gameManager.FriendManager.AddFriendResponse(data.FriendUnit);
    }
}
