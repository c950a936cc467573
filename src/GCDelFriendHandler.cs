/*
 * Shows a fixed message tip, then tells the friend manager to remove the friend whose guid the
 * server sent.
 */
using Shark;
using System;
using UnityEngine;

public class GCDelFriendHandler
{
    public static void Execute(object msg)
    {
        GC_DelFriend data = msg as GC_DelFriend;
        if (data == null)
            return;

        MessageTipManager.ShowTips(2728);

        GameManager.gameManager.FriendManager.DelFriendResponse(data.Guid);
    }
}
