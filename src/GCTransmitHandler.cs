/*
 * Applies a server-ordered teleport to the main player. It does nothing when the message is of
 * another type or when the player is missing or dead. A posY of exactly zero means a ground
 * teleport, and the player is placed on the terrain at (posX, posZ). A nonzero posY is used as an
 * exact 3D position, but only while the player is flying; otherwise the message is dropped. Both
 * paths convert the server facing to a client rotation, stop movement or flight, and align the
 * camera's 3D mode with the stored preference.
 */
using Games.LogicObj;
using Shark;
using UnityEngine;

public class GCTransmitHandler
{
    public static void Execute(object msg)
    {
        var transmitMsg = msg as GC_TRANSMIT;
        if (transmitMsg == null)
            return;

        var mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null)
            return;

        if (mainPlayer.IsDie())
            return;

        if (transmitMsg.posY == 0.0f)
        {
            // The navigation agent is turned off while the position is written and turned back on
            // before movement is stopped.
            mainPlayer.NavAgent.enabled = false;
            mainPlayer.Position =
                Games.Scene.ActiveScene.GetTerrainPosition(new Vector3(transmitMsg.posX, 0.0f,
                    transmitMsg.posZ));
            mainPlayer.ObjTransform.rotation = Utils.DirServerToClient(transmitMsg.faceDir);
            mainPlayer.NavAgent.enabled = true;
            mainPlayer.StopMove();

            if (CameraLogic.Instance != null)
            {
                // The 3D view event fires only when the camera mode actually has to change to
                // match the preference.
                if (PlayerPreferenceData.IsSet3DView != CameraLogic.Is3DMode)
                {
                    CameraLogic.Set3DMode(PlayerPreferenceData.IsSet3DView);
                    CEventManager.Instance.FireEvent(EEventType.Event_Update3DView, null);
                }

                CameraLogic.Instance.StartAutoPathingCamera();
            }
        }
        else
        {
            if (mainPlayer.IsFlying)
            {
                mainPlayer.Position = new Vector3(transmitMsg.posX, transmitMsg.posY, transmitMsg.posZ);
                mainPlayer.ObjTransform.rotation = Utils.DirServerToClient(transmitMsg.faceDir);
                mainPlayer.StopFly();

                if (CameraLogic.Instance != null)
                {
                    if (PlayerPreferenceData.IsSet3DView != CameraLogic.Is3DMode)
                    {
                        CameraLogic.Set3DMode(PlayerPreferenceData.IsSet3DView);
                        CEventManager.Instance.FireEvent(EEventType.Event_Update3DView, null);
                    }

                    CameraLogic.Instance.StartAutoPathingCamera();
                }
            }
        }
    }
}
