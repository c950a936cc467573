/*
 * Turns a character in the scene to the face direction the server sent. The server value is
 * converted to a rotation; an object id not found in the scene is ignored.
 */
using UnityEngine;
using Games.LogicObj;
using Games.Scene;
using Games;
using Games.GlobeDefine;

namespace Shark
{
    public class GC_Change_FaceDir_Handler
    {
        public static void Execute(object msg)
        {
            GC_ChangeFaceDir message = msg as GC_ChangeFaceDir;

            Obj_Character obj_Character = ObjManager.GetInstance().FindObjCharacterInScene(message.ObjId);
            if (obj_Character != null)
            {
                obj_Character.ObjTransform.localRotation = Utils.DirServerToClient(message.faceDir);
            }
        }
    }
}
