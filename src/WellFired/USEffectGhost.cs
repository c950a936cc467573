/*
 * Puts a Ghost component on the affected object while the event runs and removes it when the event
 * ends, stops or is undone.
 */
using UnityEngine;

namespace WellFired
{
	[USequencerFriendlyName("Ghost")]
	[USequencerEvent("Effect/Ghost")]
	public class USEffectGhost : USEventBase
	{
		private GameObject cloneAffectedObject;
		
		private Ghost ghost;
		
		public override void FireEvent ()
		{
			// A negative duration becomes 1.
			if(Duration<0)
				Duration=1;
			if(AffectedObject){
				// Reuses an existing Ghost component rather than adding a second one.
				ghost = AffectedObject.GetComponent<Ghost>();
				if(!ghost)
					ghost = AffectedObject.AddComponent<Ghost>();
			}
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
		
		public override void UndoEvent ()
		{
			if(ghost)
			{
				// Removes the component immediately, whether this event added it or it was already
				// there.
				GameObject.DestroyImmediate(ghost);
			}
		}
	}
}
