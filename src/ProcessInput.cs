/*
 * Turns left mouse clicks and touches into clicks on world objects. Each frame, unless there is no
 * main player, the camera is being dragged or the joystick is dragging outside scene 1350, a press
 * is recorded per finger in currentTouch only when no visible UI collider lies under it. A release
 * close to that press counts as a click. A click raycasts from the main camera to pick a collect
 * point, friendly NPC or character, and the same position goes to the destiny and ShenWangDian
 * managers. The mouse uses key 0, the same key as touch finger 0.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using System.Collections.Generic;
using UnityEngine;

public class ProcessInput
{
	public enum STICK_STATE
	{
		STICK_STATE_FORWARD,
		STICK_STATE_BACKWARD,
		STICK_STATE_LEFT,
		STICK_STATE_RIGHT,
		STICK_STATE_NUM
	}

	public enum MOUSE_BUTTON
	{
		MOUSE_BUTTON_LEFT,
		MOUSE_BUTTON_RIGHT,
		MOUSE_BUTTON_MIDDLE
	}

	private class ClientInput
	{
		public int FingerId;

		public bool Pressed;

		public Vector3 Pos;
	}

	/// <summary>
	/// Largest press-to-release distance in screen pixels for a click, compared squared as 400.
	/// </summary>
	private float drag = 20f;

	private Touch[] touches;

	private Vector3 pos;

	private Dictionary<int, ClientInput> currentTouch = new Dictionary<int, ClientInput>();

	/// <summary>
	/// Buffer for RaycastNonAlloc; hits beyond eight are dropped.
	/// </summary>
	private RaycastHit[] hitResult = new RaycastHit[8];

	public void Update()
	{
		ProcessClientInput();
	}

	private void ProcessClientInput()
	{
        if (GfxLogicBrige.Instance.GoMainPlayer == null)
        {
            return;
        }
        if (CameraLogic.Instance != null && CameraLogic.Instance.IsOnDragCamera)
		{
			return;
		}
		if (JoyStickLogic.Instance() != null && JoyStickLogic.Instance().IsOnDragMove)
		{
			if (GameManager.gameManager.RunningScene != 1350)
			{
				return;
			}
		}
		ProcessMounse();
		ProcessTouch();
	}

	private void ProcessMounse()
	{
		bool mouseButtonDown = Input.GetMouseButtonDown(0);
		bool mouseButtonUp = Input.GetMouseButtonUp(0);
		Vector3 mousePosition = Input.mousePosition;

		if (mouseButtonDown)
		{
			ClientInput value = null;
			if (!currentTouch.TryGetValue( 0, out value))
			{
				value = new ClientInput
				{
					FingerId = 0
				};
				currentTouch.Add( 0, value);
			}
			// Reset before the UI test so a press that lands on UI leaves Pressed false and its
			// release won't click.
			value.Pressed = false;
			value.Pos = Vector3.zero;
			
			if (AnalyseMousePos_Stay(mousePosition))
			{
				value.Pressed = true;
				value.Pos = mousePosition;
			}
		}

		if (mouseButtonUp)
		{
			ClientInput value = null;
			if (!currentTouch.TryGetValue(0, out value))
			{
				return;
			}
			// The click uses the press position. A press at (100,100) and a release at (110,115)
			// give 325, under 400, so it clicks; a release at (120,120) gives 800 and does not.
			if (value.Pressed && (value.Pos-mousePosition).sqrMagnitude < drag*drag)
			{
				AnalyseMousePos_Click(value.Pos);
                GameManager.gameManager.TheDestinyManager.AnalyseMousePos_Click(value.Pos);
                GameManager.gameManager.ShenWangDianManager.AnalyseMousePos_Click(value.Pos);
            }
			value.Pressed = false;
		}
	}

	private void ProcessTouch()
	{
		touches = GameManager.gameManager.PhysicHelper.GetTouchs();
		for (int i = 0; i < touches.Length; i++)
		{
			pos = touches[i].position;
			bool touchDown = touches[i].phase == TouchPhase.Began;
			bool touchUp = touches[i].phase == TouchPhase.Ended || touches[i].phase == TouchPhase.Canceled;
			if (touchDown)
			{
				Touch touch = touches[i];
				ClientInput value = null;
				if (!currentTouch.TryGetValue(touch.fingerId,out value))
				{
					value = new ClientInput();
					currentTouch.Add( touch.fingerId, value );
				}
				value.Pressed = false;
				value.Pos = GameManager.gameManager.NavHelper.GetVector3Zero();
				
				if (AnalyseMousePos_Stay(pos))
				{
					value.Pressed = true;
					value.Pos = pos;
				}
			}
			if (touchUp)
			{
				Touch touch = touches[i];
				ClientInput value = null;
				if (!currentTouch.TryGetValue(touch.fingerId, out value))
				{
					// Returning here also skips any later touches in this frame.
					return;
				}
				if (value.Pressed && (value.Pos-pos).sqrMagnitude < drag*drag)
				{
					AnalyseMousePos_Click(value.Pos);
                    GameManager.gameManager.TheDestinyManager.AnalyseMousePos_Click(value.Pos);
                    GameManager.gameManager.ShenWangDianManager.AnalyseMousePos_Click(value.Pos);
                }
				value.Pressed = false;
			}
		}
	}
	
	/// <summary>
	/// 检测当前是否点击到窗口上
	/// </summary>
	private bool AnalyseMousePos_Stay(Vector3 posPressed)
	{
		// Casts from the UI camera against layers 5, 8 and 20 up to 100 units and returns false at
		// the first hit that IsHitVisibal reports visible. A true result means the point is clear
		// of visible UI, and it also comes back when no UI camera exists.
		if (null != UICamera.mainCamera)
		{
			Ray ray = UICamera.mainCamera.ScreenPointToRay(posPressed);
			RaycastHit[] hitInfo = Physics.RaycastAll(ray, 100, (1 << 5) | (1 << 8) | (1 << 20));
			for (int i = 0; i < hitInfo.Length; i++)
			{
				GameObject target = hitInfo[i].collider.gameObject;

				//  如果碰撞到的东西被其他东西挡住了，跳过
				if (!GfxUtils.IsHitVisibal(hitInfo[i].point,hitInfo[i].collider.gameObject))
					continue;
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The nearest hit is tried first as a collect point, then as a friendly NPC. Otherwise, hits
	/// within 0.5 of hitResult[0]'s distance get the same tests, stopping at the first one farther
	/// away. The first hit on layer 14 or 10, or else hitResult[0], then goes to CharacterClick.
	/// Layer 11 is excluded from both casts.
	/// </summary>
	private void Object_Click(Ray vRay)
	{
		if (null == GfxLogicBrige.Instance.GoMainPlayer)
		{
			return;
		}
		RaycastHit raycastHit;
		if (Physics.Raycast(vRay, out raycastHit, 100f, ~(1 << 11)))
		{
			if (GroupPointClick(raycastHit))
			{
				return;
			}
			if (NpcClick(raycastHit))
			{
				return;
			}
		}
		int num = Physics.RaycastNonAlloc(vRay, hitResult, 100f, ~(1 << 11));
		if (num > 0)
		{
			RaycastHit raycastHit2 = hitResult[0];
			for (int i = 0; i < num; i++)
			{
				RaycastHit raycastHit3 = hitResult[i];
				if (Mathf.Abs(raycastHit2.distance - raycastHit3.distance) < 0.5f)
				{
					if (GroupPointClick(raycastHit3))
					{
						return;
					}
					if (NpcClick(raycastHit3))
					{
						return;
					}
				}
				else
				{
					break;
				}
			}
			for (int j = 0; j < num; j++)
			{
				GameObject gameObject = hitResult[j].collider.gameObject;
				if (gameObject.layer == 14 || gameObject.layer == 10)
				{
					raycastHit2 = hitResult[j];
					break;
				}
			}
			CharacterClick(raycastHit2);
		}
	}

	private bool NpcClick(RaycastHit vRaycastHit)
	{
		Obj_NPC obj_NPC = ObjFactory.Inst.GetComponent<Obj_NPC>(vRaycastHit.collider.gameObject, null);
		if (obj_NPC != null && !Reputation.IsEnemy(obj_NPC))
		{
			Singleton<ObjManager>.Instance.MainPlayer.OnSelectTarget(obj_NPC);
			return true;
		}
		return false;
	}

	private bool GroupPointClick(RaycastHit vRaycastHit)
	{
		if (vRaycastHit.collider.gameObject && vRaycastHit.collider.gameObject.CompareTag("CollectItem"))
		{
			GameManager.gameManager.GroupPointsManager.PickUpGroupPoint(vRaycastHit.collider.gameObject);
			return true;
		}
		return false;
	}

	/// <summary>
	/// The collider's name must parse as an integer, which is the id used to look up the character;
	/// the main player's own collider is ignored.
	/// </summary>
	private void CharacterClick(RaycastHit vRaycastHitCharacter)
	{
		int result = -1;
		if (!int.TryParse(vRaycastHitCharacter.collider.gameObject.name, out result))
		{
			return;
		}
		Obj_MainPlayer mainPlayer = Singleton<ObjManager>.GetInstance().MainPlayer;
		Obj_Character obj_Character = Singleton<ObjManager>.Instance.FindObjCharacterInScene(result);
		if (obj_Character != null && mainPlayer.gameObject != vRaycastHitCharacter.collider.gameObject)
		{
			mainPlayer.OnSelectTarget(obj_Character);
			mainPlayer.m_AutoCombatStarPos = vRaycastHitCharacter.collider.transform.position;
		}
	}
	
	private void AnalyseMousePos_Click(Vector3 posPressed)
	{
		// No click is processed while UIManager.IsFilterInput is true.
		if (UIManager.IsFilterInput())
		{
			return;
		}
		if (null != Camera.main)
		{
			Ray vRay = Camera.main.ScreenPointToRay(posPressed);
			Object_Click(vRay);
		}
	}
	
	/// <summary>
	/// Clears Pressed on every tracked input so a pending release does not count as a click.
	/// </summary>
	public void ReleaseTouch()
	{
		foreach (int item in currentTouch.Keys)
		{
			currentTouch[item].Pressed = false;
		}
	}
}
