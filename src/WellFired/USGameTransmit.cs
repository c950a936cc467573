/*
 * When fired with an affected object, it broadcasts a transmit event carrying the configured id.
 * It has no lasting state to undo.
 */
using UnityEngine;

namespace WellFired
{
	[USequencerFriendlyName("Transmit")]
	[USequencerEvent("Game/Transmit")]
	[USequencerEventHideDuration]
	public class USGameTransmit : USEventBase
	{
		/// <summary>
		/// Set in the inspector; defaults to 0 when left unset.
		/// </summary>
		[SerializeField] private int transmitId = 0;
		
		public override void FireEvent ()
		{
			if(AffectedObject){
				GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_USTransmit, transmitId);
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
			
		}
	}
}
