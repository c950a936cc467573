/*
 * Shows an NPC dialog on the affected object. It loads the dialog prefab asynchronously, attaches
 * it with an identity local transform on layer 20 and broadcasts the dialog id, duration and
 * itself. The dialogActive flag lets the load callback throw away a dialog that arrives after the
 * event has ended. When the listener reports that the dialog has stopped, OnDialogStop moves the
 * sequencer to just before the event's end.
 */
using UnityEngine;

namespace WellFired
{
	[USequencerFriendlyName("ShowDialog")]
	[USequencerEvent("UI/ShowDialog")]
	public class USUIShowDialog : USEventBase
	{
		[SerializeField] 
		private int dialogId;
		[SerializeField] 
		private USSequencer sequencer;
		
		private GameObject dialogGameObject;
		
		private bool dialogActive;
		
		public override void FireEvent ()
		{
			if(AffectedObject){
				if(Duration<0)
					Duration=1;
				// Set before queuing the load, so OnDialogLoad can tell whether the event has
				// ended in the meantime.
				dialogActive = true;
				GfxLogicBrige.Instance.ABManager.AddLoadTask(new PrefabLoadTask("UI/NpcDialogUI",OnDialogLoad, AffectedObject,null,null,null));
			}
		}


		void OnDialogLoad(GameObject obj, object param1, object param2, object param3)
		{
				if(!dialogActive){
					if(obj)
						GfxLogicBrige.Instance.ABManager.Recycle(obj);
					return;
				}
				dialogGameObject = obj;
				// Applies to the dialog root and every descendant.
				USGameSetMainPlayer.ChangeLayers(dialogGameObject, 20);
				Transform dialogTransform = dialogGameObject.transform;
				dialogTransform.parent = AffectedObject.transform;
				dialogTransform.localPosition = Vector3.zero;
				dialogTransform.localRotation = Quaternion.identity;
				dialogTransform.localScale = Vector3.one;
				
				// Passing this lets the listener call OnDialogStop when the dialog closes.
				GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_USShowTxtStory, this.dialogId, this.Duration, this);
		}

		public void OnDialogStop (object obj) {
			if(sequencer){
				// With FireTime 5 and Duration 3, the timeline jumps to 7.9, 0.1 before the
				// event's end.
				sequencer.SkipTimelineTo(FireTime + Duration - 0.1f);
			}
		}
		
		public override void ProcessEvent (float deltaTime) {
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
		/// Shared by EndEvent and StopEvent.
		/// </summary>
		public override void UndoEvent ()
		{
			dialogActive = false;
			if(dialogGameObject){
				GfxLogicBrige.Instance.ABManager.Recycle(dialogGameObject);
			}
		}
	}
}
