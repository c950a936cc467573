using Shark;
using UnityEngine;
using Games.LogicObj;

/// <summary>
/// A trap is laid (by a skill of its owner): its object at its point, facing its way, with its
/// start effect.
/// </summary>
public class GCCreateTrapHandler
{
    public static void Execute(object msg)
    {
        GC_Create_Trap data = msg as GC_Create_Trap;
        if (data == null)
            return;

        Obj_Trap_Init_Data initData = new Obj_Trap_Init_Data();
        initData.m_ServerID = data.m_ServerObjId;
        initData.ModelId = data.m_ModelId;
        initData.m_OwnerObjId = data.m_OwnerId;
        initData.m_fX = data.m_posX;
        initData.m_fZ = data.m_posZ;
        Obj_Trap trap = Singleton<ObjManager>.Instance.CreateTrap(initData);
        trap.ObjTransform.rotation = Quaternion.Euler(0f, data.m_FaceDir, 0f);
        if (data.m_StartEffectIdSpecified)
        {
            trap.PlayEffect(data.m_StartEffectId);
        }
    }
}
