/*
 * Draws the Reporter on this GameObject from Unity's OnGUI callback.
 */
using UnityEngine;
public class ReporterGUI : MonoBehaviour {

	private Reporter reporter;


	void Awake () {
		reporter  = gameObject.GetComponent<Reporter>();
	}


	void OnGUI () {
		reporter.OnGUIDraw();
	}

}
