namespace Games.LogicObj
{
    /// <summary>
    /// What a character is created with: server id, model, position, HP, camp (force), PK value,
    /// whether it is dead or moving, and the animation to start with. Kept while the character is
    /// not shown yet, so later server updates land here.
    /// </summary>
    public class Obj_Init_Data
    {
        public int m_ServerID = -1;
        public int m_CharModelID = -1;
        public float m_fX = 0;
        public float m_fZ = 0;
        public float m_fFaceDir = 0;
        public long m_nCurHp = 0;
        public long m_nHpMax = 0;
        public int m_Force = 0;
        public int m_nPkValue = 0;
        public bool m_IsDie = false;
        public bool m_bIsMoving = false;
        public int m_nWorldBossAwardObjId = -1;
        public int StartAnimaId = -1;
    }
}
