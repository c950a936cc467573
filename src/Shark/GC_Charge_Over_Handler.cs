/*
 * Plays the animation id given by the server on the character when charging ends. Characters
 * missing from the scene, or without a SkillCore, are skipped, even though only AnimLogic is used.
 */
using UnityEngine;
using Games.LogicObj;
using Games.Scene;
using Games;
using Games.GlobeDefine;

namespace Shark
{
    public class GC_Charge_Over_Handler
    {
        public static void Execute(object msg)
        {
            GC_Charge_Over message = msg as GC_Charge_Over;
            if (null == message)
                return;

            int nObjId = message.ObjId;
            int nAnimId = message.AnimId;
            Obj_Character character = ObjManager.GetInstance().FindObjCharacterInScene(nObjId);
            if (character == null)
            {
                return;
            }
            if (character.SkillCore == null)
            {
                return;
            }
            character.AnimLogic.Play(nAnimId);
        }
    }
}
