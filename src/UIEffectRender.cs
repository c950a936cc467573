/*
 * MonoBehaviour holding a UIEffectWidget reference, a Renderer array and a first-call flag.
 */
using UnityEngine;
using UnityEngine.Rendering;

public class UIEffectRender : MonoBehaviour
{
    private UIEffectWidget uew;
    private Renderer[] r;
    private bool firstMark = true;
        

    void Awake()
    {

    }

    public void Init()
    {

    }

    void OnRenderChange()
    {

    }
}
