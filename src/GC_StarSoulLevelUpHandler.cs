/*
 * Sets the level of one StarSoul entry and keeps the overall level at least 1. For a newly
 * unlocked entry it shows the new-model UI. It then fires the level-up and tab red-point events
 * and reruns the full red-point check.
 */
using LitJson;
using UnityEngine;

class GC_StarSoulLevelUpHandler
{
    public static void Execute(object msg)
    {
        Shark.GC_StarSoulLevelUp vMsg = msg as Shark.GC_StarSoulLevelUp;
        if (vMsg == null)
            return;
        StarSoulData starSoulData = GameManager.gameManager.PlayerDataPool.StarSoulData;
        if (starSoulData == null)
        {
            return;
        }
        starSoulData.SetStarSoulLevel(vMsg.Id, vMsg.Level);
        // After the entry level is set, an overall level of 0 or below is raised to 1 with 0
        // experience.
        if (starSoulData.Level <= 0)
            starSoulData.SetLevelAnExp(1, 0);

        // Level 1 on any Id other than 1 opens the new-model UI, and the show event fires from the
        // open callback so the UI exists to receive it. If the UI is already open, nothing is
        // shown.
        if (vMsg.Level == 1 && vMsg.Id != 1)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.GetNewModelUI) == null)
            {
                UIManager.ShowUI(UIInfo.GetNewModelUI, new UILoadTask.OnOpenUIDelegate((b, param) =>
                {
                    CEventManager.Instance.FireEvent<int, Games.GlobeDefine.GetNewModelType, GetNewModelUILogic.VoidDel>(EEventType.Event_ShowGetNewModelUI, vMsg.Id, Games.GlobeDefine.GetNewModelType.NewModel_StarSoul, null);
                }));
            }
        }
        CEventManager.Instance.FireEvent(EEventType.Event_StarSoulLevelUp, vMsg.Id);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulTabRedPoint);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
