/*
 * When fired with an affected object, it broadcasts a story-end event with no payload. End, stop
 * and undo do nothing further.
 */
using UnityEngine;

namespace WellFired
{
	[USequencerFriendlyName("StoryEnd")]
	[USequencerEvent("Game/StoryEnd")]
	[USequencerEventHideDuration]
	public class USGameStoryEnd : USEventBase
	{
		
		public override void FireEvent ()
		{
			// The affected object is only checked; it is not passed along.
			if(AffectedObject){
				GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_USStoryEnd);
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
			
		}
	}
}
