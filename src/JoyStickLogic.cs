using System;
using UnityEngine;

/// <summary>
/// The main layer's joystick (on the JoyStickRoot prefab). NGUI sends OnPress and OnDrag; while the
/// stick is dragged past its dead zone it reports each frame through the delegates the script
/// layer sets: _DragOnLand with the move direction in world space (turned by the camera's yaw),
/// _DragInSky with the direction as a yaw angle in degrees while flying, and once per drag
/// _DragStopNextSkill so the queued skill is dropped.
/// </summary>
public class JoyStickLogic : MonoBehaviour
{
    public static Action<float> _DragInSky;
    public static Action<Vector3> _DragOnLand;
    public static Action _DragStopNextSkill;

    // Drag distance (in UI units) before the stick counts as moved.
    public float m_fDeadZone = 10f;
    // Largest distance the stick travels from its centre.
    public float m_fRadius = 80f;

    private static JoyStickLogic m_Instance = null;
    private bool m_bOnDragMove = false;
    private Vector2 m_Offset = Vector2.zero;

    // The stick lives on the JoyStickRoot prefab; until that is loaded (or where the prefab
    // carries none) a stick that nobody touches stands in, so callers always get one.
    public static JoyStickLogic Instance()
    {
        if (m_Instance == null)
        {
            GameObject go = new GameObject("JoyStickLogic");
            UnityEngine.Object.DontDestroyOnLoad(go);
            m_Instance = go.AddComponent<JoyStickLogic>();
        }
        return m_Instance;
    }

    public bool IsOnDragMove
    {
        get { return m_bOnDragMove; }
    }

    void Awake()
    {
        if (m_Instance != null && m_Instance != this && m_Instance.gameObject.name == "JoyStickLogic")
        {
            UnityEngine.Object.Destroy(m_Instance.gameObject);
        }
        m_Instance = this;
    }

    void OnDestroy()
    {
        if (m_Instance == this)
        {
            m_Instance = null;
        }
    }

    void OnDisable()
    {
        ReleaseJoyStick();
    }

    void OnPress(bool isPressed)
    {
        if (!isPressed)
        {
            ReleaseJoyStick();
        }
    }

    void OnDrag(Vector2 delta)
    {
        m_Offset += delta;
        if (m_Offset.magnitude > m_fRadius)
        {
            m_Offset = m_Offset.normalized * m_fRadius;
        }
        if (!m_bOnDragMove && m_Offset.magnitude >= m_fDeadZone)
        {
            m_bOnDragMove = true;
            if (_DragStopNextSkill != null)
            {
                _DragStopNextSkill();
            }
        }
    }

    void Update()
    {
        if (!m_bOnDragMove || m_Offset == Vector2.zero)
        {
            return;
        }
        float cameraYaw = Camera.main != null ? Camera.main.transform.eulerAngles.y : 0f;
        // Stick up is the camera's forward; the angle is measured clockwise from it.
        float stickAngle = Mathf.Atan2(m_Offset.x, m_Offset.y) * Mathf.Rad2Deg;
        float yaw = cameraYaw + stickAngle;
        if (GfxLogicBrige.Instance != null && GfxLogicBrige.Instance.IsInSky())
        {
            if (_DragInSky != null)
            {
                _DragInSky(yaw);
            }
        }
        else if (_DragOnLand != null)
        {
            _DragOnLand(Quaternion.Euler(0f, yaw, 0f) * Vector3.forward);
        }
    }

    public void ReleaseJoyStick()
    {
        m_bOnDragMove = false;
        m_Offset = Vector2.zero;
    }
}
