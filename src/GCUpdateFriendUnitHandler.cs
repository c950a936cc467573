/*
 * Passes a single changed friend unit to the friend manager so that entry can be refreshed.
 */
using Shark;

using UnityEngine;

public class GCUpdateFriendUnitHandler
{
    public static void Execute(object msg)
    {
        GC_UpdateFriendUnit data = msg as GC_UpdateFriendUnit;
        if (data == null)
            return;

        GameManager.gameManager.FriendManager.UpdateFriendUnitResponse(data.FriendUnit);
    }
}
