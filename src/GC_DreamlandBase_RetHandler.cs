/*
 * Applies the server's dreamland base data to the player's ShenWangDian data, then raises view
 * events chosen by the operation in Type. Most operations also fire a detail-tab red-point event
 * with four flags that differ per case. Every reply, whether its type matches a case or not, ends
 * with the ShenWangDian hunt check.
 */
using Shark;

public class GC_DreamlandBase_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DreamlandBase_Ret vRetMsg = msg as GC_DreamlandBase_Ret;
        if (vRetMsg == null)
        {
            return;
        }
        GameManager.Instance.PlayerDataPool.ShenWangDianData.UpdateDreamlandBaseData(vRetMsg.Data);
        // Type values outside the listed cases only update the data and run the final check.
        switch ((DreamLandOpt)vRetMsg.Type)
        {
            case DreamLandOpt.OptUpgLandLevel:
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenWangAttrView);
                    // The four bools are set per case. For example, a level upgrade sends true,
                    // false, true, true, while an attribute upgrade sends true, false, false,
                    // true.
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenWangDetailTabRedPoint, true, false, true, true);
                }
                break;

            case DreamLandOpt.OptUpgLandAttr:
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenWangAttrView);
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenWangDetailTabRedPoint, true, false, false, true);
                }
                break;

            case DreamLandOpt.OptUpgLandLegendSkillLevel:
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenWangLegendSkillInfo);
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenWangDetailTabRedPoint, false, true, false, true);
                }
                break;

            case DreamLandOpt.OptActiveEquip:
            case DreamLandOpt.OptAutoEquip:
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_ShenWangEquipActive);
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenWangDetailTabRedPoint, false, false, true, true);
                }
                break;

            case DreamLandOpt.OptUpgEquipAttr:
            case DreamLandOpt.OptUpgEquipLevel:
                {
                    // Opt1 and Opt2 select the equipment record. The equip event fires only when
                    // that record is found, passing Opt2 and its IsEquip, while the slot refresh
                    // fires either way.
                    SMDDreamlandLockEquip vData = GameManager.Instance.PlayerDataPool.ShenWangDianData.GetShenWangEquipData(vRetMsg.Opt1, vRetMsg.Opt2);

                    if (vData != null)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_ShenWangEquiped, vRetMsg.Opt2, vData.IsEquip);
                    }
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenWangEquipSlot);
                }
                break;

            case DreamLandOpt.OptInitSelfData:
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenWangEquipSlot);
                }
                break;
        }

        GameManager.Instance.UpAndRedPointManager.CheckShenWangDianHunt();
    }
}
