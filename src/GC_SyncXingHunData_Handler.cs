/*
 * Casts the message to the XingHun sync type and returns; no data or events change.
 */
using LitJson;
using UnityEngine;

public class GC_SyncXingHunData_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_SyncXingHunData vMsg = msg as Shark.GC_SyncXingHunData;
        if (vMsg == null)
            return;
    }
}
