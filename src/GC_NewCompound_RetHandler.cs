/*
 * Sends an item compound result to the system that owns it. The checks run in order. The equipment
 * flag comes first, then the accessory flag, which counts only if its Specified flag is also set.
 * Otherwise the compound table is used: the item's base entry gives a type id, and the page of
 * that type picks the route.
 */
using Shark;
using System;

using UnityEngine;

public class GC_NewCompound_RetHandler
{
    public static void Execute(object msg)
    {
        GC_NewCompound_Ret ret = msg as GC_NewCompound_Ret;
        if (ret == null)
        {
            return;
        }

        if (ret.IsEquipCompound)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateEquipCompoundResult, ret);
        }
        else if (ret.IsPeiShiCompoundSpecified && ret.IsPeiShiCompound)
        {
            //配饰的特殊系统
            GameManager.gameManager.PlayerDataPool.InlayData.PeiShi_Compound(ret);
        }
        else
        {
            // Item ids missing from the compound base table are dropped. For example, a result
            // with IsEquipCompound false, IsPeiShiCompoundSpecified true and IsPeiShiCompound
            // false ends up here and is routed by the table page.
            Tab_ItemCompoundBase itemData = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(ret.ItemId);
            if (itemData == null)
                return;
            Tab_ItemCompoundType compoundType = DataInstance<Tab_ItemCompoundType>.Instance.GetDataById(itemData.Type);
            switch ((ECompoundType)compoundType.Page)
            {
                // This page and the diamond page are handled by inlay data instead of an event.
                case ECompoundType.EPeisongLevelUp:
                    GameManager.gameManager.PlayerDataPool.InlayData.MenPiao_Compound(ret);
                    break;

                //钻石厅
                case ECompoundType.ESTAR:
                    GameManager.gameManager.PlayerDataPool.InlayData.Diamond_Compound(ret);
                    break;
                // Every casting page and the synthesis page fire the same equipment compound event
                // as the IsEquipCompound branch.
                case ECompoundType.EEQUIP:
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateEquipCompoundResult, ret);
                    break;
                //武器铸造
                case ECompoundType.EWEAPON:
                //武魂兽铸造
                case ECompoundType.EWUHUN:
                //坐骑铸造
                case ECompoundType.EZUOQI_PARTS:
                //战甲铸造
                case ECompoundType.EZHANJIA:
                //翅膀铸造
                case ECompoundType.EWINGS:
                //烙饰铸造
                case ECompoundType.ELAOSHI:
                //战宠铸造
                case ECompoundType.ECOMBAT_PET:
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateEquipCompoundResult, ret);
                    break;
                //装备强化
                //装备升级
                case ECompoundType.EHECHENG:
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateEquipCompoundResult, ret);
                    break;

                // This page is the only one that fires the separate compound event. Pages not
                // listed are ignored.
                case ECompoundType.EZUOYETANGLEVELUP:
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMenPiaoCompoundResult, ret);
                    break;
                default:
                    break;
            }
        }
        
        
    }
}
