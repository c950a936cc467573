/*
 * Handles a server switch order: listeners get the switch event first, then the network system
 * moves to the guest server with the given host, port and session.
 */
using Shark;
using UnityEngine;
using Games.LogicObj;


public class GC_SwitchServer_Handler
{
	public static void Execute(object msg)
    {
		GC_SwitchServer vNetData = msg as GC_SwitchServer;
		if(vNetData == null)return;

        CEventManager.Instance.FireEvent(EEventType.Event_SwitchServer);
        NetworkSystem.Instance.SwitchToGuestServer(vNetData.HostIp, vNetData.port, vNetData.HostSession);
    }
}
