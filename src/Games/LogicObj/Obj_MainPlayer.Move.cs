using Games.GlobeDefine;
using Shark;
using UnityEngine;
using UnityEngine.AI;

namespace Games.LogicObj
{
    /// <summary>
    /// The main player's mount, move speed and flying requests: getting off the mount, the speed
    /// the server sets, taking off and landing (CG_FLYSTATE) and stopping a fly move (CG_FLYSTOPMOVE).
    /// </summary>
    public partial class Obj_MainPlayer
    {
        /// <summary>A point of walkable ground must lie this close below the player to land.</summary>
        private const float LandSampleDistance = 3f;

        public GameDefine_Globe.FLY_STATE CurFlyState = GameDefine_Globe.FLY_STATE.STATE_IDLE;

        /// <summary>Asks the server to take the player off the mount.</summary>
        public void UnMount()
        {
            AskUnMount();
        }

        /// <summary>The server changed the move speed; the nav agent walks at it from now on.</summary>
        public void OnMoveSpeedChange(float fMoveSpeed)
        {
            MoveSpeed = fMoveSpeed;
            if (NavAgent != null)
            {
                NavAgent.speed = fMoveSpeed;
            }
        }

        /// <summary>While flying: there is walkable ground under the player to land on.</summary>
        public bool IsCanLand
        {
            get
            {
                if (!IsFlying || ObjTransform == null)
                {
                    return false;
                }
                NavMeshHit hit;
                return NavMesh.SamplePosition(ObjTransform.position, out hit, LandSampleDistance + DeltaHeight, NavMesh.AllAreas);
            }
        }

        /// <summary>Asks the server to take off (when walking) or land (when flying).</summary>
        public void ChangeFlyModelClick()
        {
            if (!IsCanFlyOperate || ObjTransform == null)
            {
                return;
            }
            if (IsFlying && !IsCanLand)
            {
                return;
            }
            Vector3 pos = ObjTransform.position;
            Vector3 face = ObjTransform.forward;
            CG_FLYSTATE msg = new CG_FLYSTATE();
            msg.isFly = !IsFlying;
            msg.posX = pos.x;
            msg.posY = pos.y;
            msg.posZ = pos.z;
            msg.faceX = face.x;
            msg.faceY = face.y;
            msg.faceZ = face.z;
            NetworkSystem.Instance.SendMessage(msg);
        }

        /// <summary>Stops the climb or descent when the button is let go and tells the server where the player is.</summary>
        public void StopFlyUpDown()
        {
            if (!IsFlying || ObjTransform == null)
            {
                return;
            }
            IsFlyMoving = false;
            CurFlyState = GameDefine_Globe.FLY_STATE.STATE_IDLE;
            Vector3 pos = ObjTransform.position;
            Vector3 face = ObjTransform.forward;
            CG_FLYSTOPMOVE msg = new CG_FLYSTOPMOVE();
            msg.posX = pos.x;
            msg.posY = pos.y;
            msg.posZ = pos.z;
            msg.faceX = face.x;
            msg.faceY = face.y;
            msg.faceZ = face.z;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }
}
