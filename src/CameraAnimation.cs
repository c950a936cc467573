/*
 * Plays a close-up camera shot described by a Tab_CloseUpShot row. The main camera is reparented
 * under a three-level rig that is placed at the given transform, and an animation plays on the
 * middle node. CameraLogic stays locked until the finish time. Update polls that time and calls
 * OnFinish, which restores the field of view, detaches the camera and re-targets the main player
 * at the row's distance. No shot plays while the last-shot flag is set, when the row is missing,
 * when a popup is open, or when BigSkillCamAnim is 1 or more.
 */
using System;
using Games.Animation_Modle;
using Games.LogicObj;
using Shark;
using UnityEngine;

public class CameraAnimation
{
	private Camera _camera = null;

	private float fieldOfView = 0f;

	private float finishTime = -1f;

	private bool isPlayingCameraAnim = false;

	private float m_Distance = 0f;

	private bool isPlayingLastShotCamera = false;

	public void PlayAnima(int animaId, string animResFilePath, Transform transform)
	{
		if (isPlayingLastShotCamera)
		{
			return;
		}
		Tab_CloseUpShot dataById = DataInstance<Tab_CloseUpShot>.Instance.GetDataById(animaId);
		if (dataById == null)
		{
			return;
		}
		if (UIManager.IsHavePopUI())
		{
			return;
		}
		if (GfxPlayerPrefsData.BigSkillCamAnim < 1)
		{
			m_Distance = dataById.Distance;
			_camera = GameManager.gameManager.ActiveScene.MainCamera.GetComponent<Camera>();
			if (!isPlayingCameraAnim)
			{
				// The field of view is saved only when no shot is running, so a shot that
				// interrupts another still restores the original value.
				fieldOfView = _camera.fieldOfView;
			}
			_camera.fieldOfView = dataById.FOV;
			GameObject gameObject = GameObject.Find("cameraAnimationParent");
			Transform transform2 = null;
			Transform transform3 = null;
			GameObject gameObject2;
			GameObject gameObject3;
			GameObject gameObject4;
			if ((UnityEngine.Object)gameObject != (UnityEngine.Object)null)
			{
				transform2 = gameObject.transform.Find("cameraAnimation1");
				transform3 = gameObject.transform.Find("cameraAnimation1/cameraAnimation2");
			}
			// The existing rig is reused only when all three nodes are found. Otherwise three new
			// objects are created.
			if ((UnityEngine.Object)gameObject != (UnityEngine.Object)null && (UnityEngine.Object)transform2 != (UnityEngine.Object)null && (UnityEngine.Object)transform3 != (UnityEngine.Object)null)
			{
				gameObject2 = gameObject;
				gameObject3 = transform2.gameObject;
				gameObject4 = transform3.gameObject;
			}
			else
			{
				gameObject2 = new GameObject();
				gameObject2.name = "cameraAnimationParent";
				gameObject3 = new GameObject();
				gameObject3.name = "cameraAnimation1";
				gameObject4 = new GameObject();
				gameObject4.name = "cameraAnimation2";
			}
			gameObject2.transform.position = transform.position;
			gameObject2.transform.localRotation = transform.localRotation;
			gameObject2.transform.localScale = transform.localScale;
			gameObject3.transform.parent = gameObject2.transform;
			gameObject3.transform.localPosition = new Vector3(dataById.PosX, dataById.PosY, dataById.PosZ);
			gameObject3.transform.localRotation = Quaternion.Euler(dataById.RotX, dataById.RotY, dataById.RotZ);
			gameObject3.transform.localScale = Vector3.one;
			gameObject4.transform.parent = gameObject3.transform;
			gameObject4.transform.localPosition = Vector3.zero;
			// The inner node is turned 180° about Y relative to the animated node, and the camera
			// sits at its origin.
			gameObject4.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
			gameObject4.transform.localScale = Vector3.one;
			Transform transform4 = _camera.gameObject.transform;
			transform4.transform.parent = gameObject4.transform;
			transform4.localPosition = Vector3.zero;
			transform4.localRotation = Quaternion.identity;
			transform4.localScale = Vector3.one;
			Animation component = gameObject3.GetComponent<Animation>();
			if ((UnityEngine.Object)component == (UnityEngine.Object)null)
			{
				gameObject3.gameObject.AddComponent<Animation>();
			}
			// This needs the Animation component ensured just above, before the clip can be
			// played.
			AnimationLogic animationLogic = ComponentFactory.Inst.CheckAndCreateComponent<AnimationLogic>(gameObject3.gameObject, true);
			animationLogic.InitState(gameObject3.gameObject, null, false);
			animationLogic.AnimResFilePath = animResFilePath;
			animationLogic.Play(dataById.AnimationID);
			isPlayingCameraAnim = true;
			// Time is given in milliseconds, so 2500 finishes 2.5 s from now.
			finishTime = Time.time + (float)dataById.Time / 1000f;
			CameraLogic.Instance.m_bIsLock = true;
			CameraLogic.Instance.SetUnlockTime(finishTime);
		}
	}

	public void Update()
	{
		// Fires once, when finishTime is set and the current time has reached it. Resetting the
		// value to -1 stops it from firing again.
		if (!(finishTime < 0f) && !(Time.time - finishTime < 0f))
		{
			finishTime = -1f;
			OnFinish();
		}
	}

	public void OnFinish()
	{
		finishTime = -1f;
		isPlayingCameraAnim = false;
		if ((UnityEngine.Object)_camera != (UnityEngine.Object)null)
		{
			_camera.fieldOfView = fieldOfView;
			// Setting the parent to null detaches the camera from the rig and returns it to the
			// scene root before CameraLogic re-targets it.
			_camera.gameObject.transform.parent = null;
		}
		CameraLogic.Instance.SetUnlockTime(0f);
		CameraLogic.Instance.m_bIsLock = false;
		Singleton<DialogCore>.Instance.IsShow = true;
		Obj_MainPlayer mainPlayer = Singleton<ObjManager>.GetInstance().MainPlayer;
		CameraLogic.Instance.SetTarget(mainPlayer.ObjTransform);
		CameraLogic.Instance.ResetCameraPosition(mainPlayer.ObjTransform.position, true, m_Distance);
	}

	public bool IsPlaying()
	{
		return isPlayingCameraAnim;
	}
}
