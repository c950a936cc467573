/*
 * Turns touch gestures and mouse clicks into camera input and world-click events. One-finger drags
 * and pinches go to the first initialised camera controller in the order DestinyCamera,
 * ShenWangDianCamera, CameraLogic. Mouse presses are checked against UI colliders, and a release
 * fires Gfx_GestureMouseUp only when the press did not hit UI and no camera drag or pinch is
 * active. Awake publishes the static instance and routes the recognizer's generic events to
 * OnMyDrag.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

using ProtoBuf;


public class GuestureHandler : MonoBehaviour
{
	public enum InputMode
	{
		PinchOnly,
		TwistOnly,
		PinchAndTwist
	}
	
	public static System.Action OnLoadCallBack;
	/// <summary>
	/// Assigned in Awake; CommonMouseUp reads Pinching through it.
	/// </summary>
	public static GuestureHandler instance;

    public float pinchScaleFactor = 2.0f;
    public GameObject clickEffect_last = null;
    public Transform target;
    private Material originalMaterial;

    /// <summary>
    /// Set on a press that hits UI and consumed by the next release, so that release is not passed
    /// on as a world click.
    /// </summary>
    bool m_isClickOnUILayer;
    private Vector2 dragCurrentPosit;

    bool rotating = false;
    bool pinching = false;

    bool Rotating
    {
        get
        {
            return rotating;
        }
        set
        {
            if (rotating != value)
            {
                rotating = value;
            }
        }
    }

    public bool Pinching
    {
        get
        {
            return pinching;
        }
        set
        {
            if (pinching != value)
            {
                pinching = value;
            }
        }
    }

    bool dragging = false;
    public bool Dragging
    {
        get
        {
            return dragging;
        }
        set
        {
            if (dragging != value)
            {
                dragging = value;
                
            }
        }
    }

    

    int fingerId = -1;
    int dragFingerIndex = 0;

    [Beebyte.Obfuscator.SkipRename]
    void OnSwipe(SwipeGesture gesture)
    {
        GameObject swipeStart = gesture.StartSelection;
    }

    [Beebyte.Obfuscator.SkipRename]
    void OnMyDrag(DragGesture gesture)
    {
        if (gesture == null) return;
        // No drag starts or continues while the camera is jumping.
        if (CameraLogic.Instance != null && CameraLogic.Instance.IsJumping) return;

        var finger = gesture.Fingers[0];
        if(gesture.Phase == ContinuousGesturePhase.Started)
        {
            // Multi-finger starts are left to the pinch handler.
            if (gesture.Fingers != null && gesture.Fingers.Count > 1) return;
            Ray ray = UICamera.mainCamera.ScreenPointToRay(gesture.StartPosition);
            // Casts up to 100 units from the UI camera against a fixed layer mask.
            RaycastHit[] hits = Physics.RaycastAll(ray, 100f, 1048864);
            for (int i = 0; i < hits.Length; i++)
            {
                GameObject go = hits[i].collider.gameObject;
                // A single visible hit is enough to cancel the drag; hidden hits are ignored.
                if (!GfxUtils.IsHitVisibal(hits[i].point, hits[i].collider.gameObject))
                {
                }
                else
                {
                    return;
                }
            }
            if (CameraLogic.Instance != null) CameraLogic.Instance.IsOnDragCamera = true;
            Dragging = true;
            // Later phases are accepted only from this finger, so a second finger cannot steer or
            // end the drag.
            dragFingerIndex = finger.Index;
            dragCurrentPosit = gesture.Position;
        }
        else if (Dragging && finger.Index == dragFingerIndex)
        {
            if(gesture.Phase == ContinuousGesturePhase.Updated)
            {
                Vector2 dps = gesture.Position - dragCurrentPosit;
                // The per-frame delta goes to one controller only, in priority order.
                if (gesture.DeltaMove != Vector2.zero)
                {
                    if (DestinyCamera.Instance != null && DestinyCamera.Instance.Init)
                        DestinyCamera.Instance.SetInputT(gesture.DeltaMove);
                    else if (ShenWangDianCamera.Instance != null && ShenWangDianCamera.Instance.Init)
                        ShenWangDianCamera.Instance.SetInputT(gesture.DeltaMove);
                    else if (CameraLogic.Instance != null)
                        CameraLogic.Instance.NewSwipe(gesture.DeltaMove);
                }

                dragCurrentPosit = gesture.Position;
            }
            else//结束以后
            {
                Dragging = false;
                if (CameraLogic.Instance != null) CameraLogic.Instance.IsOnDragCamera = false;
                // Any phase other than Started or Updated ends the drag.
                dragFingerIndex = -1;
            }
        }

        
    }

    [Beebyte.Obfuscator.SkipRename]
    void OnPinch(PinchGesture gesture)
    {
        if (CameraLogic.Instance != null && CameraLogic.Instance.IsJumping) return;

        if (gesture.Phase == ContinuousGesturePhase.Started)
        {
            // A pinch is refused while the joystick is dragging, so later phases see Pinching
            // false and do nothing.
            if (JoyStickLogic.Instance().IsOnDragMove) return;
                Pinching = true;
            if (CameraLogic.Instance != null) CameraLogic.Instance.IsCanCheckAutoSkipCollission = false;
        }
        else if (gesture.Phase == ContinuousGesturePhase.Updated)
        {
            if(Pinching)
            {
                // With the factor 2, spreading the fingers 1 cm gives -2.
                float delta = -gesture.Delta.Centimeters() * pinchScaleFactor;

                if (DestinyCamera.Instance != null && DestinyCamera.Instance.Init)
                    DestinyCamera.Instance.SetInputS(delta);
                else if (ShenWangDianCamera.Instance != null && ShenWangDianCamera.Instance.Init)
                    ShenWangDianCamera.Instance.SetInputS(delta);
                else if (CameraLogic.Instance != null)
                    CameraLogic.Instance.updateDistanceByPinch(delta);
            }

            
        }
        else
        {
            if (CameraLogic.Instance != null) CameraLogic.Instance.IsCanCheckAutoSkipCollission = true;
            if (Pinching)
            {
                // Pinching is cleared 0.5 s later, so the finger lift that ends a pinch is not
                // read as a click.
                StartCoroutine(delayPinchOver());
            }
        }
    }

    IEnumerator delayPinchOver()
    {
        yield return new WaitForSeconds(0.5f);
        Pinching = false;
    }

	void OnTap(TapGesture gesture)
    {
    }

    void OnDoubleTap(TapGesture gesture)
    {
       
    }

    void OnLongPress(LongPressGesture gesture)
    {
       
    }

    void Awake()
    {
        instance = this;
        // Runs after instance is set, so the callback can use it.
        if (OnLoadCallBack != null)
        {
            OnLoadCallBack();
        }
        // Assignment replaces any earlier handler, so only the most recent instance receives these
        // events.
        GestureRecognizer.OnSendEvent = (a) =>
        {
            OnMyDrag(a as DragGesture);
        };
    }
	
	protected void Start()
	{
	}

    void Update()
    {
        // Press before release, so a press and release in the same frame are both handled in
        // order.
        TestMouseDown();
        TestMouseUp();
    }

    void TestMouseDown()
    {
        if (GfxLogicBrige.Instance.MainPlayerDie == true)
        {
            return;
        }
        if (Input.GetMouseButtonDown(0))
        {
            CommonMouseDown(Input.mousePosition);
        }
    }
    /// <summary>
    /// 鼠标点击事件
    /// </summary>
    /// <param name="position"></param>
    void CommonMouseDown(Vector3 position)
    {
        //处理UI事件
        var hits1 = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(position), 100f);
        // Any hit on layers 5 or 20 that passes the visibility check, or any hit on layer 8, marks
        // the click as a UI click.
        for (int i = 0; i < hits1.Length; i++)
        {
            if (hits1[i].collider.gameObject.layer == 5 ||
                hits1[i].collider.gameObject.layer == 20)
            {
                UIWidget w = hits1[i].collider.gameObject.GetComponent<UIWidget>();
                if (!GfxUtils.IsHitVisibal(hits1[i].point, hits1[i].collider.gameObject))
                    continue;
                m_isClickOnUILayer = true;
                return;
            }
            else if (hits1[i].collider.gameObject.layer == 8)
            {
                m_isClickOnUILayer = true;
                return;
            }
        }
    }
    void TestMouseUp()
    {
        if (GfxLogicBrige.Instance.MainPlayerDie == true)
        {
            return;
        }

        if (JoyStickLogic.Instance().IsOnDragMove) return;

        if (Input.GetMouseButtonUp(0) )
        {
            CommonMouseUp(Input.mousePosition);
        }
    }
    void CommonMouseUp(Vector3 position)
    {
        if (GfxLogicBrige.Instance.GoMainPlayer == null) return;
        // The UI flag is cleared here whether or not the other checks pass.
        if (m_isClickOnUILayer)
        {
            m_isClickOnUILayer = false;
            return;
        }
        if (CameraLogic.Instance.IsOnDragCamera) return;

        if (instance.Pinching) return;

        if (!Camera.main)
        {
            return;
        }

        // The screen position is passed on unchanged; listeners do their own projection.
        GfxLogicBrige.GfxEventManager.FireEvent<Vector3>(GfxEventType.Gfx_GestureMouseUp, position);
    }

    public void SetEffect(Vector3 vPos)
    {
        if (clickEffect_last != null)
        {
            // Turning the effect off and on again restarts it at the new position.
            clickEffect_last.SetActive(false);
            clickEffect_last.transform.position = vPos;
            clickEffect_last.SetActive(true);
        }
    }

    bool GetTouchByFingerId(int fingerId, out Touch touch)
    {
        for (int i = 0; i < Input.touchCount; ++i)
        {
            Touch t = Input.GetTouch(i);
            if (t.fingerId == fingerId)
            {
                touch = t;
                return true;
            }
        }

        // On a miss, a default Touch is returned together with false.
        touch = new Touch();
        return false;
    }
}
