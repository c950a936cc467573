/*
 * Relays a copy-scene-finish message as a local event, with no callback.
 */
using System;

public class GC_CopySceneFinish_Handler
{
	public static void Execute(object msg)
	{
		if (msg as Shark.GC_CopySceneFinish == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent(EEventType.Event_CopySceneFinish, (Action)null);
	}
}
