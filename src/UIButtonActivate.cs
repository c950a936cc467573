using UnityEngine;

/// <summary>
/// Simple script that activates or deactivates a set of objects when the button is clicked.
/// You can use this to disable or enable objects when the user clicks on something.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button Activate")]
public class UIButtonActivate : MonoBehaviour
{
    public GameObject target;
    public bool state = true;
    
    /// <summary>
    /// Activate or inactivate the target upon click.
    /// </summary>

    void OnClick()
    {
        // Always sets state rather than toggling, so repeated clicks give the same result.
        if (target != null) NGUITools.SetActive(target, state);
    }
}
