/*
 * Passes the message's Version to GameManager.Instance.CheckUpdate; nothing else happens, and
 * other message types are ignored.
 */
using Games.LogicObj;
using Shark;
using UnityEngine;

public class GC_RefreshVersionInfo_Handler
{
    public static void Execute(object msg)
    {
        GC_RefreshVersionInfo vNetData = msg as GC_RefreshVersionInfo;
        if (vNetData == null) return;

        GameManager.Instance.CheckUpdate(vNetData.Version);
    }
}
