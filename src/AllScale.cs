/*
 * Sets the shared static ResolutionScale to the main camera's pixel width divided by
 * aspectRatioWidth. When pixelSizeAdjustment isn't 1, that width is first converted to UIRoot
 * units.
 */
using UnityEngine;

/**
 * 关于该组件：该组件是一个辅助组件。根据屏幕分辨率计算UI界面的缩放比例（宽度）。
 */
[RequireComponent(typeof(UIRoot))]
[ExecuteInEditMode()]
public class AllScale : MonoBehaviour
{
	// 高 宽比
	public int aspectRatioHeight = 640;

	// 款 高比
	public int aspectRatioWidth = 960;

	// 缩放比
	public static float ResolutionScale = 1.0f;

	void Start()
	{
		GetScale();
	}

	void GetScale()
	{
		// 获取摄像机转台
		Camera cam = Camera.main;
		UIRoot rt = NGUITools.FindInParents<UIRoot>(gameObject);

		// With no main camera, pa stays 0 and pix stays empty, so w is 0 and ResolutionScale
		// becomes 0.
		float pa = 0f;
		Rect pix = new Rect();
		if(cam != null) 
		{
			pix = cam.pixelRect;
			if (rt != null) pa = rt.pixelSizeAdjustment;
		}
		
		float h = pix.height;
		float w = pix.width;
		
		if(pa != 1f && h > 1f)
		{
			float scale = rt.activeHeight / h;
			w *= scale;
			h *= scale;
		}

		// Example: 1920x1080 with activeHeight 640 makes w about 1138, which over 960 gives about
		// 1.19.
		float resolutionScale = w / aspectRatioWidth;
 
		ResolutionScale = resolutionScale;
	}
}
