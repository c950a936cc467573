/*
 * On Awake, creates an EventSystem with a force-active StandaloneInputModule when the scene has
 * none, so that UI input still works.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 确保场景中存在eventsystem
/// </summary>

public class EventSystemChecker : MonoBehaviour {

    private void Awake()
    {
        if (!FindObjectOfType<EventSystem>())
        {
            GameObject obj = new GameObject("EventSystem");
            obj.AddComponent<EventSystem>();
            obj.AddComponent<StandaloneInputModule>().forceModuleActive =
                true;
        }
    }
}
