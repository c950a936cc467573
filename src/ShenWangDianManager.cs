using UnityEngine;

/// <summary>
/// The ShenWangDian (god king hall) scene: clicks on its 3D objects, and layout helpers of its
/// panels. A click that hits an object of the hall raises Event_ShenWangDianMainObjClick, or
/// Event_ShenWangDianSubObjClick for objects under a "Sub" node, with the object hit.
/// </summary>
public class ShenWangDianManager
{
    public void AnalyseMousePos_Click(Vector3 screenPos)
    {
        Camera cam = Camera.main;
        if (cam == null)
        {
            return;
        }
        RaycastHit hit;
        if (!Physics.Raycast(cam.ScreenPointToRay(screenPos), out hit))
        {
            return;
        }
        GameObject go = hit.collider.gameObject;
        bool isSub = go.transform.parent != null && go.transform.parent.name.StartsWith("Sub");
        CEventManager.Instance.FireEvent<GameObject>(isSub ? EEventType.Event_ShenWangDianSubObjClick : EEventType.Event_ShenWangDianMainObjClick, go);
    }

    /// <summary>
    /// Hides the children from nUsed on (left over from a longer list).
    /// </summary>
    public static void HideNoUseItem(Transform parent, int nUsed)
    {
        for (int i = nUsed; i < parent.childCount; i++)
        {
            parent.GetChild(i).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Puts a loaded UI piece under parent at the parent's origin.
    /// </summary>
    public static void ResetLoadUI(GameObject resItem, Transform parent)
    {
        if (resItem == null)
        {
            return;
        }
        resItem.transform.parent = parent;
        resItem.transform.localPosition = Vector3.zero;
        resItem.transform.localRotation = Quaternion.identity;
        resItem.transform.localScale = Vector3.one;
        resItem.SetActive(true);
    }
}
