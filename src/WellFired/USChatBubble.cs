/*
 * Shows a chat bubble on the affected object. It loads a bubble prefab asynchronously, attaches it
 * at a configured local position and broadcasts an event carrying the text, camera and target. The
 * eventRunning flag is shared between the load callback and UndoEvent, so a bubble that arrives
 * after the event has ended goes straight back to the asset manager.
 */
using UnityEngine;

namespace WellFired
{
	[USequencerFriendlyName("ChatBubble")]
	[USequencerEvent("UI/ChatBubble")]
	public class USChatBubble : USEventBase
	{
		[SerializeField]
		private string text;
		
		[SerializeField]
		private Vector3 position;
		
		[SerializeField]
		private Camera camera;
		
		private GameObject chatBubble;
		
		private bool eventRunning;
		
		public override void FireEvent ()
		{
			if(AffectedObject){
				if(Duration<0)
					Duration=1;
				// Set before the load is queued, so the callback can tell whether the event is
				// still running.
				eventRunning = true;
				GfxLogicBrige.Instance.ABManager.AddLoadTask(new PrefabLoadTask("UI/Story/ChatBubble",OnBubbleLoad, AffectedObject,null,null,null));
			}
		}

		void OnBubbleLoad(GameObject obj, object param1, object param2, object param3)
		{
			if (!eventRunning) {
				GfxLogicBrige.Instance.ABManager.Recycle(obj);
				return;
			}
			chatBubble = obj;
			// The bubble is placed relative to the affected object; position is a local offset.
			chatBubble.transform.parent = AffectedObject.transform;
			chatBubble.transform.localPosition = position;
					
			// Listeners get the bubble, its text, the camera, the target and the offset, and fill
			// in the actual display.
			GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_USChatBubbleOnload, chatBubble,text,camera,AffectedObject,position);
		}
		
		
		public override void ProcessEvent (float deltaTime){
		}
		
		public override void EndEvent ()
		{
			UndoEvent();
		}
		
		public override void StopEvent ()
		{
			UndoEvent();
		}
		
		/// <summary>
		/// Runs for both end and stop.
		/// </summary>
		public override void UndoEvent ()
		{
			// If the event ends before loading finishes, chatBubble is still null; OnBubbleLoad
			// then recycles the bubble when it arrives.
			eventRunning = false;
			if (chatBubble) {
				GfxLogicBrige.Instance.ABManager.Recycle(chatBubble);
			}
		}
	}
}
