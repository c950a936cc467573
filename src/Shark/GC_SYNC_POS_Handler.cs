/*
 * Marks a server-synced position in the scene with a sphere primitive. Each message creates a new
 * sphere at the sent x and z, with height fixed at 40.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Scene;
using Games;
using UnityEngine.SceneManagement;


namespace Shark
{
    public class GC_SYNC_POS_Handler
    {
        public static void  Execute(object msg)
        {
            GC_SYNC_POS message = msg as GC_SYNC_POS;
            GameObject lineRender = GameObject.CreatePrimitive(PrimitiveType.Sphere);
            lineRender.transform.position = new Vector3(message.posX, 40, message.posZ);

        }
    }
}
