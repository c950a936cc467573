/*
 * Turns scene fog off while enabled and back on when disabled.
 */
using UnityEngine;

internal class MovDeleteFog : MonoBehaviour
{
    private void OnEnable()
    {
        RenderSettings.fog = false;
    }
    private void OnDisable()
    {
        RenderSettings.fog = true;
    }
}
