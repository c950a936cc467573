// Stand-in for NGUI's UIRect (not the real plug-in)
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public class AnchorPoint
    {
        public Transform target;
        public float relative = 0f;
        public int absolute = 0;
        public UIRect rect;

        public AnchorPoint() { }
        public AnchorPoint(float relative) { this.relative = relative; }

        public void Set(float relative, float absolute)
        {
            this.relative = relative;
            this.absolute = Mathf.FloorToInt(absolute + 0.5f);
        }

        public void Set(Transform target, float relative, float absolute)
        {
            this.target = target;
            rect = target != null ? target.GetComponent<UIRect>() : null;
            Set(relative, absolute);
        }
    }

    public AnchorPoint leftAnchor = new AnchorPoint();
    public AnchorPoint rightAnchor = new AnchorPoint(1f);
    public AnchorPoint bottomAnchor = new AnchorPoint();
    public AnchorPoint topAnchor = new AnchorPoint(1f);

    protected Transform mTrans;
    protected GameObject mGo;

    public Transform cachedTransform { get { if (mTrans == null) mTrans = transform; return mTrans; } }
    public GameObject cachedGameObject { get { if (mGo == null) mGo = gameObject; return mGo; } }

    public abstract float alpha { get; set; }

    /// Anchors keep their settings; nothing is laid out against them since nothing is drawn.
    public virtual void UpdateAnchors() { }

    /// <summary>
    /// Empty in this stub, so mTrans and mGo stay null until cachedTransform or cachedGameObject is
    /// first read; NGUI's UIRect.Awake caches both at once.
    /// </summary>
    protected virtual void Awake() { }
}
