/*
 * Applies the level seal. The message Id becomes the seal level and the seal flag is set; an
 * EndTime of -1 then clears the flag, drops the aura impact and refreshes the effect, while any
 * other EndTime records the seal period in the server config, refreshes the menu and effect, and
 * may add the aura impact to the client impact list.
 */
using Games.ImpactModle;
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.LogicObj;


public class GC_LevelSeal_Handler
{
    public static void Execute(object msg)
    {
        GC_LevelSeal vNetData = msg as GC_LevelSeal;
        if (vNetData == null) return;
        GameManager.gameManager.PlayerDataPool.WorldSealLevel = vNetData.Id;
        GameManager.gameManager.PlayerDataPool.Seal = true; //开启封印
        if (vNetData.EndTime == -1)
        {
            //结束封印
            GameManager.gameManager.PlayerDataPool.Seal = false;
            List<ClientImpactInfo> impactInfo = GameManager.gameManager.PlayerDataPool.ClientImpactInfo;
            for (int i = 0; i < impactInfo.Count; i++)
            {
                if (impactInfo[i].ImpactId == 11101)   //封禁光环
                {
                    impactInfo.RemoveAt(i);
                    CEventManager.Instance.FireEvent(EEventType.Event_DeleteImpact);
                }
            }
            CEventManager.Instance.FireEvent(EEventType.Event_SetSealEffect);
        }
        else
        {
            // EndTime is treated as milliseconds counted from 0001-01-01, since one millisecond is
            // 10000 DateTime ticks; EndTime 1500 gives 15,000,000 ticks, 1.5 seconds past that
            // start.
            GameManager.gameManager.ServerCfg.SealEnd = new DateTime(vNetData.EndTime * 10000);
            GameManager.gameManager.ServerCfg.SealEndlong = vNetData.EndTime;
            GameManager.gameManager.ServerCfg.SealStart = DateTime.Now;
            GameManager.gameManager.ServerCfg.SealActivityBaseId = ActivityBaseId.Seal;
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu);
            CEventManager.Instance.FireEvent(EEventType.Event_SetSealEffect);
            // A missing table row stops here, after the menu and effect events but before the
            // impact check, so Event_AddImpact does not fire; a player already at the limit level
            // stops the same way.
            Tab_LevelSealBase limittab = DataInstance<Tab_LevelSealBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.WorldSealLevel);
            if (limittab == null) return;
            int limitlevel = limittab.LevelLimit;
            if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= limitlevel)
                return;
            List<ClientImpactInfo> impactInfo = GameManager.gameManager.PlayerDataPool.ClientImpactInfo;
            bool isfind = false;
            for (int i = 0; i < impactInfo.Count; i++)
            {
                if (impactInfo[i].ImpactId == 11101)   //封禁光环
                {
                    isfind = true;
                    break;
                }
            }
            if (!isfind)
            {
                // The impact is added only when it is not already present and the level is at
                // least 110 yet below the table limit; its duration is EndTime minus the current
                // server time.
                if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 110)
                {
                    ClientImpactInfo info = new ClientImpactInfo(11101, -1, ServerTimeHelper.CurServerTime, vNetData.EndTime - ServerTimeHelper.CurServerTime, -1);
                    impactInfo.Add(info);
                }

            }
            CEventManager.Instance.FireEvent(EEventType.Event_AddImpact);
        }
    }
}
