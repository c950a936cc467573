/*
 * Reacts to a store-coin purchase reply by telling each open purchase-related UI to refresh,
 * recording the first recharge time if none was set, and sending SDK tracking events. The tracked
 * value comes from the Tab_RMB row matching the product id, using the TWD or US price depending on
 * currency. A first-pay event is sent only while the stored preference flag is unset. The recharge
 * flags and RMB gifts are refreshed last.
 */
using Games.LogicObj;
using Shark;
using System.Collections.Generic;
using UnityEngine;

public class GC_GetStoreCoin_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_GetStoreCoin_Ret vRetMsg = msg as GC_GetStoreCoin_Ret;
        if (vRetMsg == null)
        {
            return;
        }

        // 充值宝石/月卡/Vip时的客户端行为
        for (int eUIInfo = (int)EUIAssetID.WalletOpt;eUIInfo <= (int)EUIAssetID.GemBeamClient; eUIInfo++)
        {
            if(UIManager.GetUIByUIInfo(eUIInfo) != null)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ConPurchaseUIUpdate);
            }
        }


        if(UIManager.GetUIByUIInfo((int)EUIAssetID.MonthlyCard) != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ConPurchaseUIUpdate);
        }

        if (UIManager.GetUIByUIInfo((int)EUIAssetID.WingMain) != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_WingConPurUpdate);
        }
        // 充值或领取命纹时的客户端行为
        if (UIManager.GetUIByUIInfo((int)EUIAssetID.LGrowPlan) != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_LingGangConPurUpdate);
        }
        // 炎龙神兵升级界面点击续费特权
        if (UIManager.GetUIByUIInfo((int)EUIAssetID.ShenBing) != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShenBingConPurUpdate);
            CEventManager.Instance.FireEvent(EEventType.Event_ArtifactSwitchLevelUpPanel);
        }



        // 黑卡购买
        if (UIManager.GetUIByUIInfo((int)EUIAssetID.TelvarelPinTeHui) != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_TelvarelPinTeHuiConPurUpdate);
        }
        if (UIManager.GetUIByUIInfo((int)EUIAssetID.ActivityXianShiTeMai) != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_XianShiTeMaiConPurUpdate);
        }
        if (UIManager.GetUIByUIInfo((int)EUIAssetID.ActivityGanEnHuiKui) != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_GanEnHuiKuiMaiConPurUpdate);
        }


        if (GameManager.gameManager.PlayerDataPool.FirstRechargeTime <= 0)
        {
            // Stores the current server time multiplied by 10000. Any value above 0 keeps this
            // block from running again.
            GameManager.gameManager.PlayerDataPool.FirstRechargeTime = ServerTimeHelper.CurServerTime * 10000;

            CEventManager.Instance.FireEvent(EEventType.Event_NewFirstRedPoint);
        }
        
        var json = ChanConnector.GetJsonData();
        json["event_type"] = "EventGetStoreCoin";
        json["Type"] = vRetMsg.Type + "";
        json["Amount"] = vRetMsg.Amount + "";
        json["Currency"] = vRetMsg.Currency;
        json["Level"] = GameManager.gameManager.PlayerDataPool.AttrData.Level + "";

        // value stays empty when no Tab_RMB row has the product id, and that empty string is then
        // sent as valueToSum.
        string value = "";
        List<Tab_RMB> rmb = DataInstance<Tab_RMB>.Instance.ListData;
        for (int i = 0; i < rmb.Count; i++)
        {
            int id = rmb[i].ID;
            if (id == vRetMsg.Product)
            {
                // A currency of exactly TWD selects Price; any other currency selects PriceUS.
                value = (vRetMsg.Currency == "TWD" ? rmb[i].Price : rmb[i].PriceUS).ToString();
                break;
            }
        }
        json["valueToSum"] = value;
        SdkEvent.Dot(json);

        // 首充
        if (PlayerPreferenceData.FirstRecharge == 0)
        {
            json = ChanConnector.GetJsonData();
            json["event_type"] = "EventFirstPay";
            json["valueToSum"] = value ?? "";
            json["Currency"] = vRetMsg.Currency;
            json["Amount"] = vRetMsg.Amount + "";
            SdkEvent.Dot(json);

            PlayerPreferenceData.FirstRecharge = 1;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateRechargeFirstBuyFlag, vRetMsg.Product);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateRMBGift);

    }
}
