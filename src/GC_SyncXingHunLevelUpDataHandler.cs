/*
 * Replaces the XingHun level-up data from the message and fires the same four panel and red-point
 * events as the buy-count handler. It then reports the level-up flag when present and shows the
 * new-model UI for an unlocked unit.
 */
using LitJson;
using UnityEngine;

public class GC_SyncXingHunLevelUpDataHandler
{
    public static void Execute(object msg)
    {
        Shark.GC_SyncXingHunLevelUpData vMsg = msg as Shark.GC_SyncXingHunLevelUpData;
        if (vMsg == null)
            return;
        GameManager.gameManager.PlayerDataPool.XingHunData.FillXingHunData(vMsg.vData);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckPeiYangRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdataStarSoulPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckHuanHuaRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulRedPoint);
        // IsLevelUp is passed as an int only when its Specified flag is set.
        if(vMsg.IsLevelUpSpecified == true)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdataStarSoulLevelUp, vMsg.IsLevelUp);
        }
        // The UI opens only when the unlock id has a XingHunUnitBase row and the new-model UI is
        // not already open. The show event fires from the open callback with an empty delegate,
        // whereas the StarSoul level-up handler passes null.
        if (vMsg.UnLockIdSpecified == true)
        {
            Shark.Tab_XingHunUnitBase unitData = Shark.DataInstance<Shark.Tab_XingHunUnitBase>.Instance.GetDataById(vMsg.UnLockId);
            if (unitData != null)
            {
                if (UIManager.GetUIByUIInfo(UIInfo.GetNewModelUI) == null)
                {
                    UIManager.ShowUI(UIInfo.GetNewModelUI, new UILoadTask.OnOpenUIDelegate((bSucc, param) =>
                    {
                        CEventManager.Instance.FireEvent<int, Games.GlobeDefine.GetNewModelType, GetNewModelUILogic.VoidDel>(EEventType.Event_ShowGetNewModelUI, vMsg.UnLockId, Games.GlobeDefine.GetNewModelType.NewModel_StarSoul, delegate() { });
                    }));
                }
            }
        }
    }
}
