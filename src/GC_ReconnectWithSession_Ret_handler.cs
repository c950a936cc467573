/// <summary>
/// Handles the server's answer to a session reconnect. Result 0 marks the network as logged in,
/// runs the main player's reconnect hook if a player exists, clears scene objects, and asks the
/// server to recreate objects for the running scene. On failure with guest type 1, the type is
/// reset to 0, the same recreate request is still sent, and the client connects back to the server.
/// Any other guest type resets the network and shows the offline UI. Each path logs a debug line.
/// </summary>
public class GC_ReconnectWithSession_Ret_handler
{
	public static void Execute (object msg)
	{
        var rMsg = msg as Shark.GC_ReconnectWithSession_Ret;
	    if (rMsg == null)
	        return;

		UnityEngine.Debug.Log (string.Format ("GC_ReconnectWithSession_Ret_handler result:{0} m_GuestType:{1}", rMsg.result, Shark.NetworkSystem.Instance.m_GuestType));

		if (rMsg.result == 0) {
			Shark.NetworkSystem.Instance.IsLogin = true;
			UnityEngine.Debug.Log ("GC_ReconnectWithSession_Ret_handler  reconnect to server!");
			Games.LogicObj.Obj_MainPlayer tMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
			if (tMainPlayer != null) {
				tMainPlayer.OnReconnect ();
			}

            Singleton<ObjManager>.Instance.ClearSceneObj ();

			// send re-create object message
			Shark.CG_ReconnectCreateObj_Ask tReConnectMsg = new Shark.CG_ReconnectCreateObj_Ask();
			tReConnectMsg.SceneId = GameManager.gameManager.RunningScene;
			Shark.NetworkSystem.Instance.SendMessage (tReConnectMsg);
		} else {
			if (Shark.NetworkSystem.Instance.m_GuestType == 1) {
				Shark.NetworkSystem.Instance.m_GuestType = 0;
				Shark.CG_ReconnectCreateObj_Ask tReConnectMsg = new Shark.CG_ReconnectCreateObj_Ask();
				tReConnectMsg.SceneId = GameManager.gameManager.RunningScene;
				Shark.NetworkSystem.Instance.SendMessage (tReConnectMsg);

				Shark.NetworkSystem.Instance.ConnectBackServer ();

				UnityEngine.Debug.Log (string.Format ("GC_ReconnectWithSession_Ret_handler ConnectBackServer {0}", GameManager.gameManager.RunningScene));
			} else {
				Shark.NetworkSystem.Instance.Reset ();
				UIManager.ShowUI (UIInfo.ConnectOffLink);
				UnityEngine.Debug.Log ("GC_ReconnectWithSession_Ret_handler show offline ui");
			}
		}
	}
}
