/*
 * Stores the StarSoul level and current experience from a TunShi reply, then fires the attribute
 * update event and reruns the full red-point check. It returns early when StarSoulData is null.
 */
using LitJson;
using UnityEngine;

class GC_EquipTunShi_Ret_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_EquipTunShi_Ret vMsg = msg as Shark.GC_EquipTunShi_Ret;
        if (vMsg == null)
            return;
        StarSoulData starSoulData = GameManager.gameManager.PlayerDataPool.StarSoulData;
        if (starSoulData == null)
        {
            return;
        }
        int preLevel = starSoulData.Level;
        starSoulData.SetLevelAnExp(vMsg.StarSoulLevel, vMsg.StarSoulCurExp);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulAttr);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
