using Shark;
using UnityEngine;
using Games.LogicObj;

/// <summary>
/// An NPC or monster comes into view: its object is made (from the NPCRoot template) with its
/// Tab_RoleBaseAttr row (dataId) and what the server says of it now (place, hp, camp, death, a
/// walk under way).
/// </summary>
public class GCCreateNpcHandler
{
    public static void Execute(object msg)
    {
        GC_CREATE_NPC data = msg as GC_CREATE_NPC;
        if (data == null)
            return;

        Tab_RoleBaseAttr roleBase = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(data.dataId);
        Obj_Init_Data initData = new Obj_Init_Data();
        initData.m_ServerID = data.serverId;
        initData.m_CharModelID = roleBase != null ? roleBase.CharModelID : -1;
        initData.m_fX = data.posX;
        initData.m_fZ = data.posZ;
        initData.m_fFaceDir = data.facedir;
        initData.m_nCurHp = data.CurHp;
        initData.m_nHpMax = data.HpMax;
        initData.m_Force = data.curforce;
        initData.m_IsDie = data.isDie;
        initData.m_nWorldBossAwardObjId = data.WorldBossAwardObjId;
        initData.StartAnimaId = data.StartAnimaId;

        // The server names an NPC only where it differs from its row (a player's summon, a robot).
        string strName = !string.IsNullOrEmpty(data.name) ? data.name : (roleBase != null ? roleBase.Name : "");
        Obj_NPC npc = Singleton<ObjManager>.Instance.CreateCharacter<Obj_NPC>(initData, strName);
        npc.RoleBaseId = data.dataId;
        npc.BaseAttr.RoleBaseID = data.dataId;
        npc.BaseAttr.Level = data.LevelSpecified ? data.Level : (roleBase != null ? roleBase.Level : 0);
        npc.StartAnimaId = data.StartAnimaId;
        npc.WorldBossRewardObjId = data.WorldBossAwardObjId;
        npc.m_KingAvatarData = data.KingData;
        npc.CombatState = (ECombatState)data.CombatState;
        if (data.movespeed > 0)
        {
            npc.MoveSpeed = data.movespeed;
            npc.BaseAttr.MoveSpeed = data.movespeed;
        }
        if (!data.isDie && data.MoveTargetPosXSpecified && data.MoveTargetPosZSpecified)
        {
            npc.MoveTo(new Vector3(data.MoveTargetPosX, npc.Position.y, data.MoveTargetPosZ));
        }
    }
}
