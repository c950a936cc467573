/*
 * Destroys each child of a container. Destroy is deferred to the end of the frame, so childCount
 * stays fixed while the loop runs.
 */
using UnityEngine;

public class UIHelper : MonoBehaviour
{
	public static void ClearContainerChildren(GameObject container)
	{
		for (int i = 0; i < container.transform.childCount; i++) {
			GameObject child = container.transform.GetChild (i).gameObject;
			Object.Destroy (child);
		}
	}


}
