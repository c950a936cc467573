// Stand-in for the Simple RPG Camera plug-in's SimpleRpgCamera (not the real plug-in): a camera that follows its target from behind at a set distance.
using UnityEngine;

public class SimpleRpgCamera : MonoBehaviour
{
    // Set by the game at run time (SetTarget), so a placeholder prefab leaves it empty.
    [System.NonSerialized] public Transform target;
    public float distance = 10f;
    public float fakeDistance = 10f;

    public void SetTarget(Transform t) { target = t; }

    // Outside a chat the camera goes back to its own following distance.
    public void SetCamFakeDistanceWithOutChat() { distance = fakeDistance; }

    void LateUpdate()
    {
        if (target == null) return;
        transform.position = target.position - transform.forward * distance;
    }
}
