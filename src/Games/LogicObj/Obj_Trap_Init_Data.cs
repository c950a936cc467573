namespace Games.LogicObj
{
    /// <summary>
    /// What a trap is created with: server id, model, owner and position on the ground.
    /// </summary>
    public class Obj_Trap_Init_Data
    {
        public int m_ServerID = -1;
        public int ModelId = -1;
        public int m_OwnerObjId = -1;
        public float m_fX = 0;
        public float m_fZ = 0;
    }
}
