/*
 * Passes the server's record of items sent to friends to the friend manager.
 */
using Shark;

using UnityEngine;

public class GC_SyncFriendSendItemRecordHandler
{
    public static void Execute(object msg)
    {
        GC_SyncFriendSendItemRecord data = msg as GC_SyncFriendSendItemRecord;
        if (data == null)
            return;

        GameManager.gameManager.FriendManager.SyncSendItemRecord(data.Record);
    }
}
