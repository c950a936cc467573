/*
 * Drives a soul-ring view. It moves a camera up and down in local space and spins one ring object
 * per floor, either directly from drag amounts or by animating toward a target at constant speed
 * in Update. A shared IsStart flag makes the start callback fire once per gesture, and the end
 * callback fires when an animation reaches its target. The same (floor, point) to index formula
 * picks a renderer in m_Renders for grey-out, tier effects, one-shot effects and the selection
 * highlight. SetDelegate must be called before the callbacks fire, and m_Camera, m_Renders and
 * m_HunHuans must be assigned first.
 */
using GameFramework;
using System.Collections.Generic;
using UnityEngine;

public class SoulPowerMoveControl : MonoBehaviour {
    public bool IsActive = true;

    #region CameraMove
    /// <summary>
    /// 摄像机
    /// </summary>
    public Camera m_Camera;
    /// <summary>
    /// 是否开始移动
    /// </summary>
    private bool m_IsCameraMoving = false;
    /// <summary>
    /// 移动速度
    /// </summary>
    private float m_MoveSpeed = 10f;
    /// <summary>
    /// 移动方向
    /// </summary>
    private float m_MoveDir = 1f;
    /// <summary>
    /// 移动目标点
    /// </summary>
    private float m_MoveTargetY = 10f;
    /// <summary>
    /// 滑动速率
    /// </summary>
    private float m_SpeedRate = 0.03f;
    /// <summary>
    /// 上界
    /// </summary>
    private float m_MaxY = 43f;
    /// <summary>
    /// 下界
    /// </summary>
    private float m_MinY = 9f;
    #endregion

    #region Delegate
    /// <summary>
    /// Shared by camera and ring motion: the first drag or animation request fires OnDelMoveStart
    /// and sets it, and whichever animation finishes first clears it and fires OnDelMoveEnd.
    /// </summary>
    private bool IsStart = false;
    private SoulPowerDelegate OnDelMoveStart = null;
    private SoulPowerDelegate OnDelMoveEnd = null;
    #endregion

    #region Rotate
    /// <summary>
    /// 当前层数
    /// </summary>
    private int m_CurFloor = 0;
    /// <summary>
    /// 是否开始旋转
    /// </summary>
    private bool m_IsFloorRotating = false;
    /// <summary>
    /// 滑动速率
    /// </summary>
    private float m_SpeedRate2 = 0.1f;
    /// <summary>
    /// 旋转速度
    /// </summary>
    private float m_RotateSpeed = 50f;
    /// <summary>
    /// 旋转目标点
    /// </summary>
    private float m_RotateTargetY = 0f;
    /// <summary>
    /// 旋转方向
    /// </summary>
    private float m_RotateDir = 1f;
    #endregion

    /// <summary>
    /// Renderers
    /// </summary>
    public List<Renderer> m_Renders;
    /// <summary>
    /// 魂环对象
    /// </summary>
    public List<GameObject> m_HunHuans;

    /// <summary>
    /// 选择点
    /// </summary>
    private Renderer m_Select = null;
    /// <summary>
    /// 选择点属性
    /// </summary>
    private float m_FresnelSize = 10;
    /// <summary>
    /// With m_FresnelSize and m_FresnelColor, holds the selected renderer's own Fresnel values so
    /// SetSelectEffect can restore them when the selection moves; the initial values are
    /// overwritten before any use.
    /// </summary>
    private float m_FresnelPower = 0;
    private Color m_FresnelColor = Color.black;

    /// <summary>
    /// Advances the camera animation first, then the ring animation, each only while its moving
    /// flag is set.
    /// </summary>
    void Update() {
        UpdateCamera();
        UpdateFloor();
    }
    /// <summary>
    /// Drag input: the camera moves by y times 0.03 in the opposite sign and is clamped to [9, 43].
    /// For example, y = 100 from height 20 gives 17. This does not start an animation.
    /// </summary>
    public void SetCameraPosY(float y) {
        Vector3 v = m_Camera.transform.localPosition;
        v.y -= y * m_SpeedRate;
        if (v.y > m_MaxY) {
            v.y = m_MaxY;
        } else if (v.y < m_MinY) {
            v.y = m_MinY;
        }
        m_Camera.transform.localPosition = v;

        if (!IsStart) {
            if (OnDelMoveStart != null) {
                OnDelMoveStart();
            }
            IsStart = true;
        }
    }
    public void CameraMoveTo() {
    }
    /// <summary>
    /// 摄像机移动到指定位置
    /// </summary>
    /// <param name="y"></param>
    public void CameraMoveTo(float y) {
        if (null == m_Camera) { return; }
        m_IsCameraMoving = true;
        m_MoveTargetY = y;
        // Picks the direction once; UpdateCamera then moves 10 units per second toward the target.
        m_MoveDir = (m_Camera.transform.localPosition.y > m_MoveTargetY) ? (-1f) : (1f);

        if (!IsStart) {
            if (OnDelMoveStart != null) {
                OnDelMoveStart();
            }
            IsStart = true;
        }
    }
    private void UpdateCamera() {
        if (null == m_Camera) { return; }
        if (!m_IsCameraMoving) { return; }

        float delta = m_MoveSpeed * m_MoveDir * Time.deltaTime;

        Vector3 v = m_Camera.transform.localPosition;
        // nDif is how far the next step would leave the camera from the target. When its sign
        // matches the move direction, the step would overshoot, so the camera snaps to the target
        // instead. For example, moving down (-1) to 10 from 10.5 with a delta of -1 gives nDif of
        // -0.5 and diffDir of -1; the product is positive, so it stops at 10.
        float nDif = v.y + delta - m_MoveTargetY;
        float diffDir = (nDif > 0f) ? (1f) : (-1f);
        if ((Mathf.Abs(nDif) <= 0.01f) || ((diffDir * m_MoveDir) > 0)) {
            m_IsCameraMoving = false;
            v.y = m_MoveTargetY;
            IsStart = false;
            if (OnDelMoveEnd != null) {
                OnDelMoveEnd();
            }
        } else {
            v.y += delta;
        }
        m_Camera.transform.localPosition = v;
    }

    /// <summary>
    /// Drag input for one ring: subtracts x times 0.1 degrees from its Y rotation. It also makes
    /// this the current floor, so a running rotation continues on this ring.
    /// </summary>
    public void SetFloorRotateY(int nCurFloor, float x) {
        if (nCurFloor >= m_HunHuans.Count) { return; }
        m_CurFloor = nCurFloor;
        Vector3 v = new Vector3(0f, m_HunHuans[nCurFloor].transform.localRotation.eulerAngles.y, 0f);
        v.y -= x * m_SpeedRate2;
        m_HunHuans[nCurFloor].transform.localRotation = Quaternion.Euler(v);

        if (!IsStart) {
            if (OnDelMoveStart != null) {
                OnDelMoveStart();
            }
            IsStart = true;
        }
    }
    public void FloorRotateTo(int nCurFloor, float y) {
        if (nCurFloor >= m_HunHuans.Count) { return; }
        m_IsFloorRotating = true;

        m_CurFloor = nCurFloor;
        m_RotateTargetY = y;
        // The euler Y angle is compared in the 0 to 360 range, so the ring turns the short or long
        // way depending only on which value is larger, not on the nearest path.
        m_RotateDir = m_HunHuans[m_CurFloor].transform.localRotation.eulerAngles.y % 360 > m_RotateTargetY ? (-1f) : (1f);

        if (!IsStart) {
            if (OnDelMoveStart != null) {
                OnDelMoveStart();
            }
            IsStart = true;
        }
    }
    /// <summary>
    /// Same snap-or-step rule as UpdateCamera, at 50 degrees per second, always on the ring named
    /// by m_CurFloor.
    /// </summary>
    private void UpdateFloor() {
        if (m_CurFloor >= m_HunHuans.Count) { return; }
        if (!m_IsFloorRotating) { return; }

        float delta = m_RotateSpeed * m_RotateDir * Time.deltaTime;

        Vector3 v = new Vector3(0f, m_HunHuans[m_CurFloor].transform.localRotation.eulerAngles.y % 360, 0f);
        float nDif = v.y + delta - m_RotateTargetY;
        float diffDir = (nDif > 0f) ? (1f) : (-1f);
        if ((Mathf.Abs(nDif) <= 0.01f) || ((diffDir * m_RotateDir) > 0)) {
            m_IsFloorRotating = false;
            v.y = m_RotateTargetY;
            IsStart = false;
            if (OnDelMoveEnd != null) {
                OnDelMoveEnd();
            }
        } else {
            v.y += delta;
        }
        m_HunHuans[m_CurFloor].transform.localRotation = Quaternion.Euler(v);
    }

    /// <summary>
    /// Places the ring rotation and camera height at once. It fires no callbacks and starts no
    /// animation; it only stores the values as targets.
    /// </summary>
    public void SetStartPosition(int nCurFloor,float x,float y) {
        m_CurFloor = nCurFloor;
        m_RotateTargetY = x;
        m_MoveTargetY = y;

        Vector3 v = new Vector3(0f, m_RotateTargetY, 0f);
        m_HunHuans[m_CurFloor].transform.localRotation = Quaternion.Euler(v);

        Vector3 _v = new Vector3(m_Camera.transform.localPosition.x, m_MoveTargetY, m_Camera.transform.localPosition.z);
        m_Camera.transform.localPosition = _v;
    }
    /// <summary>
    /// 注灵
    /// </summary>
    public void SetSoulPointState(int nFloor, int nPoint, int nState) {
        // Points 0 to 4 use five slots per floor (floor 1, point 3 gives 8). Higher points use 24
        // + floor*2 + (point - 4), so floor 1, point 5 gives 27. Indices at or beyond
        // m_Renders.Count are ignored.
        int nIndex = 0;
        if (nPoint > 4) {
            nIndex = 24 + nFloor * 2 + (nPoint - 4);
        } else {
            nIndex = nFloor * 5 + nPoint;
        }
        if (nIndex >= m_Renders.Count) { return; }

        Transform m_Trans = m_Renders[nIndex].transform;
        GameObject m_Normal = m_Trans.Find("Effect/Normal").gameObject;

        // States 0 to 3 show the point in colour with its Normal effect on; 4 and 5 grey it out
        // and hide the effect; any other state changes nothing. Renderer.material gives this
        // renderer its own material instance, so other renderers sharing the material are not
        // affected.
        switch (nState) {
            case 0: {
                    m_Renders[nIndex].material.SetFloat("_GrayRange", 0);
                    m_Normal.SetActive(true);
                }
                break;
            case 1:
            case 2:
            case 3: {
                    m_Renders[nIndex].material.SetFloat("_GrayRange", 0);
                    m_Normal.SetActive(true);
                }
                break;
            case 4: {
                    m_Renders[nIndex].material.SetFloat("_GrayRange", 1);
                    m_Normal.SetActive(false);
                }
                break;
            case 5: {
                    m_Renders[nIndex].material.SetFloat("_GrayRange", 1);
                    m_Normal.SetActive(false);
                }
                break;
        }
    }
    /// <summary>
    /// 淬炼
    /// </summary>
    public void SetSoulPointState(int nFloor, int nPoint, int nState, int nJie) {
        int nIndex = 0;
        if (nPoint > 4) {
            nIndex = 24 + nFloor * 2 + (nPoint - 4);
        } else {
            nIndex = nFloor * 5 + nPoint;
        }
        // Maps the tier to how many Normal children to show: 6 or more gives 3, 3 to 5 gives 2, 0
        // to 2 gives 1, and a negative value gives 0. For example, nJie = 4 shows the first two
        // children and hides the rest.
        int nJieCnt = 0;
        if (nJie >= 6) {
            nJieCnt = 3;
        } else if (nJie >= 3) {
            nJieCnt = 2;
        } else if (nJie >= 0) {
            nJieCnt = 1;
        }

        if (nIndex >= m_Renders.Count) { return; }

        Transform m_Trans = m_Renders[nIndex].transform;
        GameObject m_Normal = m_Trans.Find("Effect/Normal").gameObject;

        switch (nState) {
            case 0:
            case 1:
            case 2:
            case 3: {
                    m_Renders[nIndex].material.SetFloat("_GrayRange", 0);
                    m_Normal.SetActive(true);
                    //按节数显示特效
                    for (int i = 0; i < m_Normal.transform.childCount; i++) {
                        if (i < nJieCnt) {
                            m_Normal.transform.GetChild(i).gameObject.SetActive(true);
                        } else {
                            m_Normal.transform.GetChild(i).gameObject.SetActive(false);
                        }
                    }
                }
                break;
            case 4: {
                    m_Renders[nIndex].material.SetFloat("_GrayRange", 1);
                    m_Normal.SetActive(false);
                }
                break;
            case 5: {
                    m_Renders[nIndex].material.SetFloat("_GrayRange", 1);
                    m_Normal.SetActive(false);
                }
                break;
        }
    }
    /// <summary>
    /// 播放特效
    /// </summary>
    public void ShowEffect(int nFloor, int nPoint, int nState) {
        int nIndex = 0;
        if (nPoint > 4) {
            nIndex = 24 + nFloor * 2 + (nPoint - 4);
        } else {
            nIndex = nFloor * 5 + nPoint;
        }

        if (nIndex >= m_Renders.Count) { return; }

        Transform m_Trans = m_Renders[nIndex].transform;
        // Each case turns its effect object off and on again, so an effect that is already active
        // is re-enabled and its enable-time behaviour runs again. States other than 0 to 2 play
        // nothing.
        switch (nState) {
            case 0: {
                    //激活
                    GameObject m_Difu = m_Trans.Find("Effect/JiHuo").gameObject;
                    m_Difu.SetActive(false);
                    m_Difu.SetActive(true);
                    break;
                }
            case 1: {
                    //等级
                    GameObject m_Shengji = m_Trans.Find("Effect/LevelUp").gameObject;
                    m_Shengji.SetActive(false);
                    m_Shengji.SetActive(true);
                    break;
                }
            case 2: { // 节
                    GameObject m_Jie = m_Trans.Find("Effect/JieUp").gameObject;
                    m_Jie.SetActive(false);
                    m_Jie.SetActive(true);
                    break;
                }
        }
    }

    /// <summary>
    /// 修改选择点特效
    /// </summary>
    public void SetSelectEffect(int nFloor,int nPoint) {
        // Puts back the saved Fresnel values on the previous selection before moving on. If the
        // new index is out of range, the old renderer stays selected with its original look.
        if(m_Select != null) {
            m_Select.material.SetFloat("_FresnelSize", m_FresnelSize);
            m_Select.material.SetFloat("_FresnelPower", m_FresnelPower);
            m_Select.material.SetColor("_FresnelColor", m_FresnelColor);
        }

        int nIndex = 0;
        if (nPoint > 4) {
            nIndex = 24 + nFloor * 2 + (nPoint - 4);
        } else {
            nIndex = nFloor * 5 + nPoint;
        }
        if (nIndex >= m_Renders.Count) { return; }

        m_Select = m_Renders[nIndex];
        m_FresnelSize = m_Select.material.GetFloat("_FresnelSize");
        m_FresnelPower = m_Select.material.GetFloat("_FresnelPower");
        m_FresnelColor = m_Select.material.GetColor("_FresnelColor");

        // Points 0 to 2, 3 to 4, 5 and 6 each get their own highlight settings; any other point
        // keeps the values just saved, so it looks unselected.
        switch (nPoint) {
            case 0:
            case 1:
            case 2: {
                    m_Select.material.SetFloat("_FresnelSize", 4f);
                    m_Select.material.SetFloat("_FresnelPower", 10f);
                    m_Select.material.SetColor("_FresnelColor", new Color(255f, 167f, 109f));
                }
                break;
            case 3:
            case 4: {
                    m_Select.material.SetFloat("_FresnelSize", 3f);
                    m_Select.material.SetFloat("_FresnelPower", 3f);
                    m_Select.material.SetColor("_FresnelColor", new Color(255f, 209f, 131f));
                }
                break;
            case 5: {
                    m_Select.material.SetFloat("_FresnelSize", 3f);
                    m_Select.material.SetFloat("_FresnelPower", 3f);
                    m_Select.material.SetColor("_FresnelColor", new Color(255f, 223f, 172f));
                }
                break;
            case 6: {
                    m_Select.material.SetFloat("_FresnelSize", 3f);
                    m_Select.material.SetFloat("_FresnelPower", 10f);
                    m_Select.material.SetColor("_FresnelColor", new Color(255f, 209f, 134f));
                }
                break;
        }
    }

    public delegate void SoulPowerDelegate();
    /// <summary>
    /// Replaces both callbacks at once; either may be null, since each call is null-checked.
    /// </summary>
    public void SetDelegate(SoulPowerDelegate start,SoulPowerDelegate end) {
        OnDelMoveStart = start;
        OnDelMoveEnd = end;
    }
}
