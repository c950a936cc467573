using Shark;
using UnityEngine;
using Games.GlobeDefine;

namespace Games.LogicObj
{
    /// <summary>
    /// An NPC or monster in the scene. Its kind and settings come from its Tab_RoleBaseAttr row
    /// (RoleBaseId). A king statue carries the king's avatar data; a world boss its reward object.
    /// </summary>
    public class Obj_NPC : Obj_Character
    {
        public int RoleBaseId = -1;
        public SMDKingAvatarData m_KingAvatarData = null;
        public int WorldBossRewardObjId = -1;
        /// <summary>Animation the monster starts with when it is shown (-1: its idle).</summary>
        public int StartAnimaId = -1;
        public NPCHeadInfo NPCHeadInfo = null;

        public Obj_NPC()
        {
            m_ObjType = GameDefine_Globe.OBJ_TYPE.OBJ_NPC;
        }

        public Tab_RoleBaseAttr RoleBaseData
        {
            get { return DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(RoleBaseId); }
        }

        public NPCType NPCType
        {
            get
            {
                Tab_RoleBaseAttr data = RoleBaseData;
                return data != null ? (NPCType)data.NpcType : default(NPCType);
            }
        }

        /// <summary>
        /// The boss died and its reward object takes its place: the NPC's head board goes.
        /// </summary>
        /// <summary>The king statue's look (avatar) changed: keeps the new data and refreshes the name board.</summary>
        public void UpdateKingData(SMDKingAvatarData data)
        {
            m_KingAvatarData = data;
            ResetNameBoard();
        }

        public void ChangeDropObj()
        {
            if (NPCHeadInfo != null)
            {
                NPCHeadInfo.gameObject.SetActive(false);
            }
            SetDie(true);
        }
    }
}
