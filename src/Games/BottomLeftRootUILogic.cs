using System.Collections.Generic;
using Games.LogicObj;
using Shark;
using UnityEngine;

namespace Games
{
	/// <summary>
	/// Drives the bottom-left button group. The switch button expands or collapses a node with
	/// scale, position and rotation tweens. The photo button opens FreeViewUI. The view button
	/// toggles the camera's 3D mode, saves the choice and swaps the Free/Lock labels. Awake wires
	/// the buttons from the attribute list, then sets the tween ranges, then syncs the labels
	/// through OnEnable.
	/// </summary>
	public class BottomLeftRootUILogic : ComponentBase
	{
		/// <summary>
		/// These serialized references are overwritten in InitInspector from the attribute list.
		/// </summary>
		[SerializeField]
		UIButton switchBtn;

		[SerializeField]
		UIButton photoBtn;

		[SerializeField]
		UIButton shijiaoBtn;

		[SerializeField]
		GameObject mNode;



		private TweenScale mNodeScaleTween;

		private TweenPosition mNodePosition;

		private TweenRotation mSwitchRotation;

		/// <summary>
		/// True while the node is collapsed; each switch click flips it after choosing the tween
		/// direction.
		/// </summary>
		private bool bNodeIsClosed = true;

		public override void OnEnable()
		{
			// FreeLB shows in 3D mode and LockLB otherwise.
			bool is3d = CameraLogic.Is3DMode;
			shijiaoBtn.transform.Find("FreeLB").gameObject.SetActive(is3d);
			shijiaoBtn.transform.Find("LockLB").gameObject.SetActive(!is3d);
		}

		//初始化按钮组件
		void InitInspector()
		{
			//GameObject
			AttributeList attrList = GetAttrList();
			List<UIButton> _lstUIButton = attrList.m_lstUIButton;
			switchBtn = _lstUIButton[0];
			photoBtn = _lstUIButton[1];
			shijiaoBtn = _lstUIButton[2];


			//GameObject
			List<GameObject> _lstGo = attrList.m_lstGameObj;
			mNode = _lstGo[0];

			switchBtn.onClick.Add(new EventDelegate(OnSwitchButtonClick));
			photoBtn.onClick.Add(new EventDelegate(OnTakePhotoBtnClick));
			shijiaoBtn.onClick.Add(new EventDelegate(On3DBtnClick));

            // When Utils.IsNewTiShen3() returns true, the view button is hidden.
            if (Utils.IsNewTiShen3())
            {
				UIChecker.SetActive(shijiaoBtn.gameObject, false);
            }
		}

		//初始化动效组件
		void InitTween()
		{
			mNodeScaleTween = mNode.GetComponent<TweenScale>();
			mNodePosition = mNode.GetComponent<TweenPosition>();
			mSwitchRotation = switchBtn.GetComponent<TweenRotation>();

			// The "from" values are the collapsed state (scale 0.01 at (-31.2, 38.7), rotation
			// -45) and the "to" values the expanded one, so PlayForward expands and PlayReverse
			// collapses.
			if (mNodeScaleTween != null)
			{
				mNodeScaleTween.to = new Vector3(1, 1, 1);
				mNodeScaleTween.from = new Vector3(0.01f, 0.01f, 1);
			}

			if (mNodePosition != null)
			{
				mNodePosition.from = new Vector3(-31.2f, 38.7f, 0);
				mNodePosition.to = new Vector3(86, 98, 0);
			}

			if (mSwitchRotation != null)
			{
				mSwitchRotation.from = new Vector3(0, 0, -45);
				mSwitchRotation.to = new Vector3(0, 0, 90);

			}
		}

		public override void Awake()
		{
			// InitInspector must run first, because InitTween reads mNode and switchBtn, which it
			// assigns.
			InitInspector();
			InitTween();
			OnEnable();
		}
		void OnSwitchButtonClick()
		{
			if (bNodeIsClosed)
			{
				mNodeScaleTween.PlayForward();
				mNodePosition.PlayForward();
				mSwitchRotation.PlayForward();
			}
			else
			{
				mNodeScaleTween.PlayReverse();
				mNodePosition.PlayReverse();
				mSwitchRotation.PlayReverse();
			}

			bNodeIsClosed = !bNodeIsClosed;
		}

		void OnTakePhotoBtnClick()
		{
			UIManager.ShowUI(UIInfo.FreeViewUI);
		}

		void On3DBtnClick()
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

			ObjManager _objMgr = Singleton<ObjManager>.Instance;
			Obj_MainPlayer _mainPlayer = _objMgr.MainPlayer;

			if(_mainPlayer == null)
			{
				return;
			}

			// While flying, the view cannot change; tip 11209 is shown instead.
			if(_mainPlayer.IsFlying)
			{
				MessageTipManager.ShowTips(11209);
				return;
			}

			bool _is3d = CameraLogic.Is3DMode;

			CameraLogic.Set3DMode(!_is3d);
			PlayerPreferenceData.IsSet3DView = CameraLogic.Is3DMode;

			// _is3d still holds the old mode, so negating it applies the same label rule as
			// OnEnable to the new mode.
			shijiaoBtn.transform.Find("FreeLB").gameObject.SetActive(!_is3d);
			shijiaoBtn.transform.Find("LockLB").gameObject.SetActive(_is3d);
		}
	}
}
