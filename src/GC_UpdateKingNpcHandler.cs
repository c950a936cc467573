/*
 * Finds the scene character by the message's object id and, if it is an NPC, passes the king data
 * to it. A missing object or a character of another kind is ignored.
 */
using Games.LogicObj;
using Shark;

public class GC_UpdateKingNpcHandler
{
	public static void Execute(object msg)
	{
		GC_UpdateKingNpc gC_UpdateKingNpc = msg as GC_UpdateKingNpc;

		if (gC_UpdateKingNpc == null) { }
		else
		{
			Obj_Character Obj_Character = Singleton<ObjManager>.GetInstance()
				.FindObjCharacterInScene(gC_UpdateKingNpc.ObjId);
			if (Obj_Character == null)
			{
				return;
			}

			if (Obj_Character is Obj_NPC)
			{
				var obj_NPC = Obj_Character as Obj_NPC;
				obj_NPC.UpdateKingData(gC_UpdateKingNpc.KingData);
			}
		}
	}
}
