using Shark;
using Games.LogicObj;

/// <summary>
/// A group point the server places (a chest, a flag, a gathering spot): its object at its point,
/// with its model, kept under its server id.
/// </summary>
public class GCCreateGroupPointHandler
{
    public static void Execute(object msg)
    {
        GC_Create_GroupPoint data = msg as GC_Create_GroupPoint;
        if (data == null)
            return;

        Obj_Group_InitData initData = new Obj_Group_InitData();
        initData.m_nServerId = data.ObjId;
        initData.m_nGroupPointId = data.GroupPointId;
        initData.m_nSceneGroupId = data.SceneGroupPointId;
        initData.m_nModelId = data.ModelId;
        initData.m_fPosX = data.PosX;
        initData.m_fPosZ = data.PosZ;
        initData.m_fFaceDir = data.FaceDir;
        Singleton<ObjManager>.Instance.CreateGroupPointObj(initData);
    }
}
