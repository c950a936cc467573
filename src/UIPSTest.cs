/*
 * Debug tool driven from the inspector, where each bool acts as a one-shot button. Update checks
 * the flags every frame, runs the matching action and clears the flag. The actions log the sorting
 * orders or render queues of this object's panel draw calls, widget draw call or renderer, or
 * raise or lower the renderer material's render queue by one.
 */
using UnityEngine;

public class UIPSTest : MonoBehaviour
{

    public bool UIPanel_sortingOrder = false;

    public bool UIWidget_sortingOrder = false;

    public bool UIWidget_renderQueue = false;

    public bool ParticleSystem_sortingOrder = false;

    public bool ParticleSystem_renderQueue = false;

    public bool Add_1 = false;

    public bool Reduce_1 = false;

    void Update()
    {
        // Resetting the flag before acting makes each checkbox fire its action once, in the frame
        // it is seen ticked.
        if (UIPanel_sortingOrder)
        {
            UIPanel_sortingOrder = false;
            // Logs one sortingOrder for each draw call the panel currently holds.
            var uiPanels = GetComponent<UIPanel>().drawCalls;
            for (int i = 0; i < uiPanels.Count; i++)
            {
                Debug.Log(uiPanels[i].sortingOrder);
            }
        }
        if (UIWidget_sortingOrder)
        {
            UIWidget_sortingOrder = false;
            var uiWidget = GetComponent<UIWidget>();
            Debug.Log(uiWidget.drawCall.sortingOrder);
        }
        if (UIWidget_renderQueue)
        {
            UIWidget_renderQueue = false;
            var uiWidget = GetComponent<UIWidget>();
            Debug.Log(uiWidget.drawCall.renderQueue);
        }
        if (ParticleSystem_sortingOrder)
        {
            ParticleSystem_sortingOrder = false;
            var uiParticle = GetComponent<Renderer>();
            Debug.Log(uiParticle.sortingOrder);
        }
        if (ParticleSystem_renderQueue)
        {
            ParticleSystem_renderQueue = false;
            var uiParticle = GetComponent<Renderer>();
            // Reading Renderer.material gives this renderer its own material instance, so the
            // render-queue changes below affect only this renderer.
            Debug.Log(uiParticle.material.renderQueue);
        }
        if (Add_1)
        {
            Add_1 = false;
            var uiParticle = GetComponent<Renderer>();
            uiParticle.material.renderQueue++;
        }
        if (Reduce_1)
        {
            Reduce_1 = false;
            var uiParticle = GetComponent<Renderer>();
            uiParticle.material.renderQueue--;
        }
    }
}
