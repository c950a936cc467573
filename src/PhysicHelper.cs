using UnityEngine;

/// <summary>
/// Input and ray helpers: the touches of this frame, mouse presses, and everything under a screen
/// point.
/// </summary>
public class PhysicHelper
{
    public Touch[] GetTouchs()
    {
        return Input.touches;
    }

    public bool GetMouseButtonDown(int button)
    {
        return Input.GetMouseButtonDown(button);
    }

    public RaycastHit[] RaycastAll(Vector3 screenPos)
    {
        Camera cam = Camera.main;
        if (cam == null)
        {
            return new RaycastHit[0];
        }
        return Physics.RaycastAll(cam.ScreenPointToRay(screenPos));
    }
}
