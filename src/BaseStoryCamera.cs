/*
 * Drives a camera rig in which this object's transform is the eye and a sibling named "look" is
 * the focus point. Each Update moves both with target while keeping their offset, lets eyeTarget
 * and lookTarget override them, and aims the child Camera at the look point raised by offsetHight.
 * Init must run first, since Update returns early until eye and look are set; Awake calls it at
 * play time and OnDrawGizmos calls it in the editor. During play, the gizmo pass turns mouse drag
 * and wheel input into orbit and zoom steps.
 */
using UnityEngine;

/// <summary>
/// 视角摄像机
/// </summary>
public class BaseStoryCamera : MonoBehaviour
{
    /// <summary>
    /// 视角摄像机的目标
    /// </summary>
    public GameObject target;

    /// <summary>
    /// 直接指定眼睛的位置
    /// </summary>
    public Transform eyeTarget;

    /// <summary>
    /// 直接指定看的目标位置
    /// </summary>
    public Transform lookTarget;

    /// <summary>
    /// 视角摄像机的角度
    /// </summary>
    [Header("摄像机的初始角度")]
    public Vector2 originRotation = new Vector2(0, 45);

    /// <summary>
    /// 摄像机到人物的最近距离
    /// </summary>
    [Header("摄像机最近距离")]
    public float minDist = 1;
    /// <summary>
    /// 摄像机到人物的最远距离
    /// </summary>
    [Header("摄像机最远距离")]
    public float maxDist = 30;
    /// <summary>
    /// 偏移高度
    /// </summary>
    [Header("偏移高度")]
    public float offsetHight = 1;

    /// <summary>
    /// Backing value for dist; only the dist setter clamps it, so this starting 5 is not checked
    /// against minDist and maxDist.
    /// </summary>
    private float _dist = 5f;

	// 眼
	private Transform _eye;

	private Transform _look;

	[HideInInspector]
	public Transform eye {
		get {
			return _eye;
		}

		private set { }
	}
    [HideInInspector]
    public Transform look {
		get {
			return _look;
		}

		private set { }
	}

    /// <summary>
    /// 摄像机
    /// </summary>
    public Camera cam { get; private set; }

    /// <summary>
    /// 初始眼睛的位置
    /// </summary>
    private Vector3 initEyePosition;
    /// <summary>
    /// 初始关注点位置
    /// </summary>
    private Vector3 initLookPosition;
    //默认摄像机的最大视野
    float initCamFar;

    void Awake() {
        Init();
    }
    /// <summary>
    /// 初始化
    /// </summary>
    protected virtual void Init() {
		cam = GetComponentInChildren<Camera> ();
        initCamFar = cam.farClipPlane;
        _eye = transform;
		// Find searches only direct children of the parent, so the focus object must be a sibling
		// named exactly "look"; without it Update does nothing, and a rig with no parent throws
		// here.
		_look = transform.parent.Find("look");
		initEyePosition = eye.localPosition;
        if (_look != null) initLookPosition = look.localPosition;

        int localLayer = LayerMask.NameToLayer("hideden_layer");
    }

    void Update()
    {
        if (eye == null || look == null) return;
        if (target != null)
        {
            // The offset is read before look moves, so the eye keeps its relative position: eye at
            // (0,5,-5), look at the origin and target at (10,0,0) end with look at (10,0,0) and
            // eye at (10,5,-5).
            Vector3 dir = eye.position - look.position;
            look.position = target.transform.position;
            eye.position = look.position + dir;
        }

        //是否直接指定位置
        {
            // Runs after the target follow, so an assigned eyeTarget or lookTarget replaces the
            // position that step produced.
            if (eyeTarget != null)
                eye.position = eyeTarget.position;
            if (lookTarget != null)
                look.position = lookTarget.position;
        }

        //摄像机始终看着人
        cam.transform.LookAt(look.position + Vector3.up * offsetHight);
    }

    /// <summary>
    /// Empty here; the dist setter and ResetRotate only move the camera if a subclass overrides it.
    /// </summary>
    protected virtual void UpdateCamera()
    {
    }

    /// <summary>
    /// 编辑器下，观察效果
    /// </summary>
    void OnDrawGizmos()
    {
        if (!enabled)
            return;

        //如果需要在编辑器模式下面观察效果，可以修改以下条件
        if (!Application.isPlaying)
        {
            if (look == null)
            {
                Init();
            }
            // Applied on every editor gizmo pass, with y as the rotation about the X axis and x
            // about the Y axis, so the default (0, 45) gives 45 degrees about X.
            transform.localRotation = Quaternion.Euler(originRotation.y, originRotation.x, 0);
            minDist = Mathf.Clamp(minDist, 0, maxDist);
            Update();
            return;
        }
        //如果有需要编辑器下进行操作的，修改以下条件：
        if (eye != null && look != null)
        {
            // Without the right button held, mouseY carries the negated wheel value, so the wheel
            // alone also tilts the eye; with the button held, drag movement replaces it.
            float mouseY = 0;
            float mouseX = 0;

            //鼠标滚轮
            mouseY = Input.GetAxis("Mouse ScrollWheel") * -1;

            //右键拖拽设置摄像机视角
            if (Input.GetMouseButton(1))
            {
                mouseX = Input.GetAxis("Mouse X");
                mouseY = Input.GetAxis("Mouse Y");
            }

            cam = GetComponentInChildren<Camera>();
            if (cam == null) return;
            _eye = transform;
            _look = transform.parent.Find("look");

            // Turns a fixed 1 degree per pass once movement passes the 0.1 dead zone, so the speed
            // does not grow with how far the mouse moves.
            if (mouseX > 0.1f)
            {
                eye.transform.RotateAround(_look.position, Vector3.up, 1);
            }
            else if (mouseX < -0.1f)
            {
                eye.transform.RotateAround(_look.position, Vector3.up, -1);

            }

            if (mouseY > 0.1f)
            {
                eye.transform.RotateAround(_look.position + Vector3.up * offsetHight, eye.TransformDirection(Vector3.left), 0.4f);

            }
            else if (mouseY < -0.1f)
            {
                eye.transform.RotateAround(_look.position + Vector3.up * offsetHight, eye.TransformDirection(Vector3.left), -0.4f);

            }

            //通过设置上一个摄像机视角以后重新更新摄像机角度
            Update();


            mouseY = Input.GetAxis("Mouse ScrollWheel") * -1;

            if (mouseY != 0)
            {
                //强制设置摄像机距离
                Vector3 dir = look.position - eye.position;

                // One wheel unit moves the eye two units. Forward scroll gives a negative mouseY
                // and shortens the distance, so 5 with wheel 0.1 becomes 4.8. Nothing here clamps
                // the result to minDist or maxDist.
                float distance = dir.magnitude + mouseY * 2;

                eye.position = look.position - dir.normalized * distance;
            }
        }
    }

    /// <summary>
    /// 摄像机视角到关注点的距离
    /// </summary>
    public float dist {
        get { return _dist; }
        // A value outside the range stores the nearest bound, so 50 with maxDist 30 stores 30.
        set { _dist = Mathf.Clamp(value, minDist, maxDist); UpdateCamera(); }
    }

    /// <summary>
    /// 重置角度
    /// </summary>
    public virtual void ResetRotate() {
        UpdateCamera();
    }
}

/// <summary>
/// 剧情摄像机控制
/// </summary>
public class StoryCamera : BaseStoryCamera
{

}
