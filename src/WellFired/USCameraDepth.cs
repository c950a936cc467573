/*
 * Sequencer camera event that blurs the scene around a chosen object. FireEvent adds a BoxBlur to
 * the affected camera, or reuses one already there. It then creates a child DepthCamera that
 * renders only layer 20 and moves depthGameObject onto that layer after saving the old layer.
 * EndEvent and StopEvent both call UndoEvent, which removes the blur, destroys the depth camera
 * and restores the saved layer.
 */
using UnityEngine;

namespace WellFired
{
	[USequencerFriendlyName("Depth"), USequencerEvent("Camera/Depth"), ExecuteInEditMode()]
	public class USCameraDepth : USEventBase
	{
		[SerializeField]private float blurAmount = 10.0f;
		[SerializeField]private GameObject depthGameObject;
		private Camera cameraToAffect;
		private Camera depthCamera;
		private int backLayer;
		
			void Start()
			{
			}
			
			void Update()
			{
			}
			
			public override void FireEvent ()
			{
				// A negative duration is replaced by one second.
				if(Duration < 0)
				{
					Duration = 1.0f;
				}
				if(AffectedObject!=null)
					cameraToAffect = AffectedObject.GetComponent<Camera>();

			if (cameraToAffect)
			{
				BoxBlur boxBlurComp = cameraToAffect.gameObject.GetComponent<BoxBlur>();
				if(!boxBlurComp)
				{
					boxBlurComp = cameraToAffect.gameObject.AddComponent<BoxBlur>();
				}
				if(boxBlurComp)
				{
					if ( CameraEffectManager.instance)
					{
						boxBlurComp.shader = CameraEffectManager.instance.GetShader("BoxBlur");
					}
					boxBlurComp.blurAmount = blurAmount;
					GameObject newObj = new GameObject("DepthCamera");
					newObj.transform.parent = AffectedObject.transform;
					depthCamera = newObj.AddComponent<Camera>();
					depthCamera.transform.localPosition = Vector3.zero;
					depthCamera.transform.localRotation = Quaternion.identity;
					depthCamera.clearFlags = CameraClearFlags.SolidColor;
					depthCamera.fieldOfView = cameraToAffect.fieldOfView;
					depthCamera.farClipPlane = cameraToAffect.farClipPlane;
					depthCamera.nearClipPlane = cameraToAffect.nearClipPlane;
					// Depth -1 draws this camera before cameras with a higher depth, and the mask
					// 1 << 20 limits it to the layer that depthGameObject is moved onto below.
					depthCamera.depth = -1.0f;
					depthCamera.cullingMask = 1 << 20;

					backLayer = depthGameObject.layer;
					USTools.ChangeLayers(depthGameObject, 20);
				}
				}
			}
			
			public override void ProcessEvent (float runningTime)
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
			if (cameraToAffect)
			{			
					DestroyImmediate(cameraToAffect.gameObject.GetComponent<BoxBlur>());
				// The layer is restored only when the depth camera exists, because backLayer is
				// assigned only on that same path in FireEvent.
				if(depthCamera)
				{
					DestroyImmediate(depthCamera.gameObject);
					if(depthGameObject)
					{
						USTools.ChangeLayers(depthGameObject,backLayer);
					}
				}
			}
		}
	}
}
