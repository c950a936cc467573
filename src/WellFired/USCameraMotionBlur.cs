/*
 * Sequencer camera event that adds a Shark.MotionBlur to the affected camera, or reuses one
 * already there, and sets it to the configured blurAmount. The shader comes from
 * CameraEffectManager when that manager exists. EndEvent and StopEvent both call UndoEvent, which
 * destroys the component again.
 */
using UnityEngine;
namespace WellFired
{
	[USequencerFriendlyName("Motion Blur"), USequencerEvent("Camera/Motion Blur")]
	public class USCameraMotionBlur : USEventBase
	{
		[SerializeField]private float blurAmount = 0.8f;
		private Camera cameraToAffect;
		private Shark.MotionBlur motionBlur;
		public override void FireEvent ()
		{
			// A negative duration is replaced by one second.
			if(Duration < 0)
			{
				Duration = 1.0f;
			}
			if(AffectedObject!=null)
				cameraToAffect = AffectedObject.GetComponent<Camera>();
				
			if(cameraToAffect)
			{
				Shark.MotionBlur motionBlurComp = cameraToAffect.gameObject.GetComponent<Shark.MotionBlur>();
				if(!motionBlurComp)
				{
					motionBlurComp = cameraToAffect.gameObject.AddComponent<Shark.MotionBlur>();
				}
				if(motionBlurComp)
				{
					if ( CameraEffectManager.instance)
					{
						motionBlurComp.shader = CameraEffectManager.instance.GetShader("MotionBlur");
					}
					motionBlurComp.blurAmount = blurAmount;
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
			// cameraToAffect is set only in FireEvent, so undoing before the event fires does
			// nothing.
			if(cameraToAffect)
			{
				DestroyImmediate(cameraToAffect.gameObject.GetComponent<Shark.MotionBlur>());
			}
		}
	}
}
