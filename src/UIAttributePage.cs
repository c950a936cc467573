using UnityEngine;

/// <summary>
/// A tab strip: each child is a page button with a UIToggle; curActivePage is the page whose
/// toggle is on (or the first active child when none is).
/// </summary>
public class UIAttributePage : MonoBehaviour
{
    public Transform curActivePage
    {
        get
        {
            Transform firstActive = null;
            for (int i = 0; i < transform.childCount; i++)
            {
                Transform child = transform.GetChild(i);
                if (!child.gameObject.activeSelf)
                {
                    continue;
                }
                if (firstActive == null)
                {
                    firstActive = child;
                }
                UIToggle toggle = child.GetComponent<UIToggle>();
                if (toggle != null && toggle.value)
                {
                    return child;
                }
            }
            return firstActive;
        }
    }
}
