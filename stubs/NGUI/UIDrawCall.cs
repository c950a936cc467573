// Stand-in for NGUI's UIDrawCall (not the real plug-in)
using UnityEngine;

/// Keeps the render order values a draw call would have; nothing is drawn.
public class UIDrawCall : MonoBehaviour
{
    public enum Clipping { None = 0, TextureMask = 1, SoftClip = 3, ConstrainButDontClip = 4 }

    int mRenderQueue = 3000;

    public int renderQueue
    {
        get { return mRenderQueue; }
        set { mRenderQueue = value; }
    }

    public int sortingOrder = 0;
    public string sortingLayerName;
    [System.NonSerialized] public UIPanel manager;
}
