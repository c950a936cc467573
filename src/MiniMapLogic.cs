/*
 * Keeps the minimap panel current. On enable, and whenever Event_UpdateMiniMap fires, it looks up
 * the running scene in Tab_SceneClass and shows that scene's name. Awake creates a per-frame timer
 * that drives Update. Update refreshes the scene name when the scene id changes, rewrites the
 * coordinate label only when the floored x or z changes, and turns the arrow every frame.
 */
using Shark;
using UnityEngine;

/// <summary>
/// 右上角小地图：当前场景名、主角坐标（场景的 x、z，取整）和表示主角朝向的箭头；场景切换或
/// Event_UpdateMiniMap 时刷新场景名，坐标与箭头每帧刷新。
/// AttributeList：标签 0 场景名，1 坐标；精灵 0 主角箭头。
/// </summary>
public class MiniMapLogic : ComponentBase
{
    private UILabel m_SceneNameLabel;
    private UILabel m_PosLabel;
    private UISprite m_PlayerArrow;
    private int m_LastScene = -1;
    /// <summary>
    /// int.MinValue, like the -1 in m_LastScene, is a value the first real reading is expected to
    /// differ from, so that reading writes the label.
    /// </summary>
    private int m_LastX = int.MinValue;
    private int m_LastZ = int.MinValue;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_SceneNameLabel = attrList.m_lstLabel[0];
        m_PosLabel = attrList.m_lstLabel[1];
        m_PlayerArrow = attrList.m_lstSprite[0];
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMiniMap, UpdateSceneName);
        UpdateSceneName();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMiniMap, UpdateSceneName);
    }

    private void UpdateSceneName()
    {
        m_LastScene = GameManager.gameManager.RunningScene;
        Tab_SceneClass scene = DataInstance<Tab_SceneClass>.Instance.GetDataById(m_LastScene);
        UIManager.SetLabel(m_SceneNameLabel, scene != null ? scene.Name : string.Empty);
    }

    public override void Update()
    {
        if (GameManager.gameManager.RunningScene != m_LastScene)
        {
            UpdateSceneName();
        }
        Games.LogicObj.Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        // With no player or transform, a scene change still updates the name, but the coordinates
        // and arrow keep their last values.
        if (player == null || player.ObjTransform == null)
        {
            return;
        }
        Vector3 pos = player.ObjTransform.position;
        // FloorToInt rounds toward negative infinity. An x of -0.2 shows as -1, not 0. Moving from
        // 3.9 to 4.1 changes the label, while moving from 4.1 to 4.9 does not.
        int x = Mathf.FloorToInt(pos.x);
        int z = Mathf.FloorToInt(pos.z);
        if (x != m_LastX || z != m_LastZ)
        {
            m_LastX = x;
            m_LastZ = z;
            UIManager.SetLabel(m_PosLabel, x + "," + z);
        }
        // 地图上方为 z 正方向，UI 的角度逆时针为正
        m_PlayerArrow.transform.localRotation = Quaternion.Euler(0f, 0f, -player.ObjTransform.eulerAngles.y);
    }
}
