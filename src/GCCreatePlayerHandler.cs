using Shark;
using Games.LogicObj;

/// <summary>
/// A player put into the scene. The main player's own message (the server id of the enter-scene
/// message) carries the role: its data goes where the main player and PlayerDataPool keep it.
/// </summary>
public class GCCreatePlayerHandler
{
    public static void Execute(object msg)
    {
        GC_CREATE_PLAYER rec = msg as GC_CREATE_PLAYER;
        if (rec == null)
        {
            return;
        }

        if (rec.serverId == GameManager.gameManager.PlayerDataPool.EnterSceneCache.EnterSceneServerID)
        {
            InitMainPlayer(rec);
            return;
        }

        // Another player of the scene.
        ObjManager.Instance.CreateOtherPlayer(rec);
    }

    /// <summary>
    /// The main player's object may not be made yet (it is made when the scene has loaded, from
    /// EnterSceneCache); once made, it reads its MenPai, sex and base attributes from PlayerDataPool.
    /// </summary>
    static void InitMainPlayer(GC_CREATE_PLAYER rec)
    {
        PlayerData pool = GameManager.gameManager.PlayerDataPool;
        pool.EnterSceneCache.EnterSceneGuid = rec.guid;
        // The role's Tab_RoleBaseAttr row, as an NPC's is its dataId.
        pool.EnterSceneCache.EnterSceneRoleBaseID = rec.dataId;
        pool.MainPlayerBaseAttr.RoleBaseID = rec.dataId;
        Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
        if (mainPlayer != null)
        {
            mainPlayer.GUID = rec.guid;
            mainPlayer.BaseAttr.RoleBaseID = rec.dataId;
        }
        pool.AttrData.MenPai = rec.nMenPai;
        pool.AttrData.m_Sex = rec.Sex;
        pool.MainPlayerBaseAttr.RoleName = rec.name;
        pool.MainPlayerBaseAttr.Level = rec.nLevel;
        pool.AttrData.Level = rec.nLevel;
        pool.MainPlayerBaseAttr.ChangeJobLevel = rec.ChangeJobLevel;
        pool.FlyData.Init(rec);
        // The skill bar's skills are the MenPai's (Tab_OccupationBase).
        pool.UpdateMenPaiSkills();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateSkillInfo, false);
    }
}
