/*
 * Screens an enemy-changed notice through four checks in order. The message must be a
 * GC_EnemyChanged, a main player must exist, that player's ServerID must equal TargetId, and
 * SenderId must resolve to a character in the scene. Each failed check returns at once.
 */
namespace VRPG.Packets.Game
{
    using Shark;
    using UnityEngine;

    internal class GC_EnemyChanged_Handler
    {
        public static void Execute(object msg)
        {
            if (!(msg is GC_EnemyChanged rMsg))
            {
                return;
            }

            var mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
            if (mainPlayer == null)
            {
                return;
            }

            if (mainPlayer.ServerID != rMsg.TargetId)
            {
                return;
            }

            var sender = Singleton<ObjManager>.GetInstance().FindObjCharacterInScene(rMsg.SenderId);
            if (sender == null)
            {
                return;
            }
        }
    }
}
