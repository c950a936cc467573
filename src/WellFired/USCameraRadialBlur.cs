/*
 * Timeline event that turns a radial blur on or off on the affected object's camera through the
 * shared camera effect manager. The state of the enable flag at fire time decides show or hide.
 * End, stop and undo all hide the effect again on the camera cached at fire time.
 */
using UnityEngine;
namespace WellFired
{
	///RadialBlur模糊效果
	[USequencerFriendlyName("RadialBlur")]
	[USequencerEvent("Camera/RadialBlur")]
    [ExecuteInEditMode]
	public class USCameraRadialBlur : USEventBase
	{
		[SerializeField] 
		private bool enable = true;

		private Camera blurCamera;

		void Start ()
		{
        	
        }
	
		void Update ()
		{
        
        }
        
        public override void FireEvent ()
        {
			// A negative duration becomes 1, so the event keeps a definite span on the timeline.
			if(Duration<0)
				Duration=1;

			if(AffectedObject != null)
			{
				// Cached so that UndoEvent can later hide the effect on the same camera.
				blurCamera = AffectedObject.GetComponent<Camera>();
				 if(enable)
				{
					if(null!=GfxLogicBrige.Instance.CameraEffectManager)
					{
						GfxLogicBrige.Instance.CameraEffectManager.Show<Shark.RadialBlur>("RadialBlur",blurCamera);
					}
				}else{
					if(null!=GfxLogicBrige.Instance.CameraEffectManager)
					{
						GfxLogicBrige.Instance.CameraEffectManager.Hide<Shark.RadialBlur>("RadialBlur",blurCamera);
					}
				}
			}
			
        }

		public override void ProcessEvent(float runningTime)
		{
		}
        
		public override void EndEvent ()
		{
			UndoEvent();
		}
        
        public override void StopEvent()
		{
			UndoEvent();
		}
        
		public override void UndoEvent()
		{
			// Skipped if the event never fired with an affected object or the camera has since
			// been destroyed, since Unity's bool test is false in both cases.
			if(blurCamera && null!=GfxLogicBrige.Instance.CameraEffectManager)
			{
				GfxLogicBrige.Instance.CameraEffectManager.Hide<Shark.RadialBlur>("RadialBlur",blurCamera);
			}
		}
	}
}
