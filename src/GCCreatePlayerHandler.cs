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

        Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
        if (mainPlayer != null && rec.serverId == mainPlayer.ServerID)
        {
            InitMainPlayer(mainPlayer, rec);
            return;
        }

        // Another player of the scene.
        ObjManager.Instance.CreateOtherPlayer(rec);
    }

    static void InitMainPlayer(Obj_MainPlayer mainPlayer, GC_CREATE_PLAYER rec)
    {
        PlayerData pool = GameManager.gameManager.PlayerDataPool;
        mainPlayer.GUID = rec.guid;
        mainPlayer.MenPai = rec.nMenPai;
        mainPlayer.Sex = rec.Sex;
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
