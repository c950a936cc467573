// Stand-in for NGUI's UIViewport (not the real plug-in)
using UnityEngine;

/// Fits its camera's viewport to the screen rectangle between two UI transforms.
public class UIViewport : MonoBehaviour
{
    public Camera sourceCamera;
    public Transform topLeft;
    public Transform bottomRight;
    public float fullSize = 1f;

    Camera mCam;

    void Start()
    {
        mCam = GetComponent<Camera>();
        if (sourceCamera == null) sourceCamera = Camera.main;
    }

    void LateUpdate()
    {
        if (mCam == null) mCam = GetComponent<Camera>();
        if (topLeft == null || bottomRight == null || sourceCamera == null || mCam == null) return;
        Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
        Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);
        float w = Screen.width, h = Screen.height;
        if (w <= 0f || h <= 0f) return;
        Rect rect = new Rect(tl.x / w, br.y / h, (br.x - tl.x) / w, (tl.y - br.y) / h);
        float size = fullSize * rect.height;
        if (rect != mCam.rect) mCam.rect = rect;
        if (mCam.orthographicSize != size) mCam.orthographicSize = size;
        // Here the camera is turned off for an empty or inverted rect; NGUI instead turns it off
        // when topLeft's object is inactive.
        mCam.enabled = rect.width > 0f && rect.height > 0f;
    }
}
