using Games.GlobeDefine;
using Shark;
using UnityEngine;

namespace Games.LogicObj
{
    /// <summary>
    /// The main player's climb and descent while flying (the fly root's up and down buttons, held
    /// down: one step a frame, told to the server with CG_FLYMOVE), and whether its own model shows.
    /// </summary>
    public partial class Obj_MainPlayer
    {
        /// <summary>One frame of climbing (bUp) or descending while the button is held.</summary>
        public void FlyUpDown(bool bUp)
        {
            if (!IsFlying || !IsCanFlyOperate || ObjTransform == null)
            {
                return;
            }
            Vector3 vertDir = bUp ? Vector3.up : Vector3.down;
            float speed = MoveSpeed * (IsSpeedup ? 2f : 1f);
            ObjTransform.position += vertDir * speed * Time.deltaTime;
            IsFlyMoving = true;
            CurFlyState = GameDefine_Globe.FLY_STATE.STATE_MOVE;

            Vector3 pos = ObjTransform.position;
            CG_FLYMOVE msg = new CG_FLYMOVE();
            msg.posX = pos.x;
            msg.posY = pos.y;
            msg.posZ = pos.z;
            msg.vertDirX = vertDir.x;
            msg.vertDirY = vertDir.y;
            msg.vertDirZ = vertDir.z;
            msg.speed = speed;
            NetworkSystem.Instance.SendMessage(msg);
        }

        /// <summary>The player's own model shows: not riding a mount and not changed into another form.</summary>
        public bool IsVisibleChar()
        {
            return !IsOnMount() && BianShenId <= 0;
        }
    }
}
