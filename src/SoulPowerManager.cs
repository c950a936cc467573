/*
 * Creates a root object far from the scene origin and queues an asynchronous model load under it.
 * When the load completes, the loaded object's move control is stored and the caller's callback
 * runs once. DestroyModel drops that control and destroys the root.
 */
using System;
using UnityEngine;

public class SoulPowerManager
{
    private GameObject m_ModelRoot;
    public SoulPowerMoveControl m_MoveCtrl;
    public void DestroyModel()
    {
        m_MoveCtrl = null;
        UnityEngine.Object.Destroy(m_ModelRoot);
    }
    public void LoadModel(Action loadFinish)
    {
        m_ModelRoot = new GameObject("SoulPowerModelRoot");
        m_ModelRoot.transform.position = new Vector3(1000f, 1000f, 1000f);
        GfxLogicBrige.Instance.ABManager.AddLoadTask(new CharModelLoadTask("Prefab/Model/Hunhuan", (int)ECharType.ECT_Boss, m_ModelRoot,
           delegate (string modelName, GameObject resObj, object param1, object param2, object param3)
           {
               m_MoveCtrl = resObj.GetComponent<SoulPowerMoveControl>();
               loadFinish?.Invoke();
               loadFinish = null;
           }));
    }
}
