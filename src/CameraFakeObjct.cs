/*
 * Sets up a UIViewport on this object from two corner objects and the main UI camera, and runs the
 * setup at Awake by calling Start directly.
 */
using UnityEngine;

public class CameraFakeObjct : ComponentBase
{
    public GameObject m_TopLeft;
    public GameObject m_BottomRight;

    public override void Awake()
    {
        //调整方法修改成仅在 start中进行调整。
        Start();
    }

    private void Start()
    {
        if (null != m_TopLeft && null != m_BottomRight)
        {
            Init();
        }
    }

    public void Init()
    {
        // Adds the viewport if absent; the camera is assigned only when UICamera.mainCamera is
        // set.
        if (null == gameObject.GetComponent<UIViewport>())
        {
            gameObject.AddComponent<UIViewport>();
        }
        UIViewport JBV = gameObject.GetComponent<UIViewport>();
        if (JBV && m_TopLeft && m_BottomRight)
        {
            JBV.topLeft = m_TopLeft.transform;
            JBV.bottomRight = m_BottomRight.transform;
            if (UICamera.mainCamera)
            {
                JBV.sourceCamera = UICamera.mainCamera;
            }
        }
    }
}
