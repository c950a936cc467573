namespace Games.LogicObj
{
    /// <summary>
    /// What a group point (a pick-up or gathering spot) is created with.
    /// </summary>
    public class Obj_Group_InitData
    {
        public bool IsClient = false;
        public int m_nGroupPointId = -1;
        public int m_nSceneGroupId = -1;
        public int m_nMissionId = -1;
        public int m_nServerId = -1;
        public int m_nModelId = -1;
        public float m_fPosX = 0;
        public float m_fPosZ = 0;
        public float m_fFaceDir = 0;
    }
}
