/*
 * Enables the affected object's Animator when fired and disables it again on end, stop or undo, so
 * Mecanim runs only during the event.
 */
using UnityEngine;

namespace WellFired
{
	[USequencerFriendlyName("PlayMecanim")]
	[USequencerEvent("Animation (Mecanim)/Animator/Play")]
    [ExecuteInEditMode]
	public class USPlayMecanim : USEventBase
	{
		private Animator animator = null;

		public override void FireEvent ()
		{
			if(AffectedObject){
				if(Duration<0)
					Duration=1;
				animator = AffectedObject.GetComponent<Animator>();
				  // Nothing happens if the object has no Animator. In that case undo also does
				  // nothing.
				  if(animator){
					animator.enabled = true;
				}
			}
		}
		
		public override void ProcessEvent (float deltaTime)
		{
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
			// Disables only the Animator that FireEvent found.
			if(animator){
				animator.enabled = false;
			}
		}
	}
}
