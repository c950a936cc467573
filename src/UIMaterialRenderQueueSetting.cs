using UnityEngine;

public class UIMaterialRenderQueueSetting : MonoBehaviour {
    public int renderQueue = 0;
    // Use this for initialization
    void Start () {
        GetComponent<UIWidget>().material.renderQueue = renderQueue;
	}
	
	// Update is called once per frame
	void Update () {
        GetComponent<UIWidget>().material.renderQueue = renderQueue;
    }
}
