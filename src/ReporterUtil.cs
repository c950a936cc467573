/*
 * Creates the single GameObject that hosts the log reporter, unless one is already in the scene.
 * CreateReporter looks up an object named "Reporter" and, if it finds one, only logs and leaves it
 * unchanged. Otherwise it builds a new object with that name, adds the Reporter and
 * ReporterMessageReceiver components, and fills a fresh Images set with textures and a GUI skin
 * loaded from the Resources "Images/" folder. The method is static and keeps no state, so it can
 * be called any number of times.
 */
using UnityEngine;
public sealed class ReporterUtil
{
	public static void CreateReporter()
	{
		// GameObject.Find searches by name, so this check only works while the new object keeps
		// the name set below.
		GameObject obj = GameObject.Find("Reporter");
		if (null != obj)
		{
			Debug.Log("Resporer has Exists");
		}
		else
		{
			GameObject reporterObject = new GameObject();

			// Renaming this object stops the Find check above from matching it, and each later
			// call would add another reporter.
			reporterObject.name = "Reporter";
			Reporter reporter = reporterObject.AddComponent<Reporter>();
			reporterObject.AddComponent<ReporterMessageReceiver>();

			// Every entry is loaded by a path relative to a Resources folder. If an asset is
			// missing, Resources.Load returns null, and that field is left null without any error.
			reporter.images = new Images();
			reporter.images.clearImage = (Texture2D)Resources.Load("Images/clear", typeof(Texture2D));
			reporter.images.collapseImage = (Texture2D)Resources.Load("Images/collapse", typeof(Texture2D));
			reporter.images.clearOnNewSceneImage = (Texture2D)Resources.Load("Images/clearOnSceneLoaded", typeof(Texture2D));
			reporter.images.showTimeImage = (Texture2D)Resources.Load("Images/timer_1", typeof(Texture2D));
			reporter.images.showSceneImage = (Texture2D)Resources.Load("Images/UnityIcon", typeof(Texture2D));
			reporter.images.userImage = (Texture2D)Resources.Load("Images/user", typeof(Texture2D));
			reporter.images.showMemoryImage = (Texture2D)Resources.Load("Images/memory", typeof(Texture2D));
			reporter.images.softwareImage = (Texture2D)Resources.Load("Images/software", typeof(Texture2D));
			reporter.images.dateImage = (Texture2D)Resources.Load("Images/date", typeof(Texture2D));
			reporter.images.showFpsImage = (Texture2D)Resources.Load("Images/fps", typeof(Texture2D));
			reporter.images.infoImage = (Texture2D)Resources.Load("Images/info", typeof(Texture2D));
			reporter.images.saveLogsImage = (Texture2D)Resources.Load("Images/Save", typeof(Texture2D));
			reporter.images.searchImage = (Texture2D)Resources.Load("Images/search", typeof(Texture2D));
			reporter.images.copyImage = (Texture2D)Resources.Load("Images/copy", typeof(Texture2D));
			reporter.images.copyAllImage = (Texture2D)Resources.Load("Images/copyAll", typeof(Texture2D));
			reporter.images.closeImage = (Texture2D)Resources.Load("Images/close", typeof(Texture2D));
			reporter.images.buildFromImage = (Texture2D)Resources.Load("Images/buildFrom", typeof(Texture2D));
			reporter.images.systemInfoImage = (Texture2D)Resources.Load("Images/ComputerIcon", typeof(Texture2D));
			reporter.images.graphicsInfoImage = (Texture2D)Resources.Load("Images/graphicCard", typeof(Texture2D));
			reporter.images.backImage = (Texture2D)Resources.Load("Images/back", typeof(Texture2D));
			reporter.images.logImage = (Texture2D)Resources.Load("Images/log_icon", typeof(Texture2D));
			reporter.images.warningImage = (Texture2D)Resources.Load("Images/warning_icon", typeof(Texture2D));
			reporter.images.errorImage = (Texture2D)Resources.Load("Images/error_icon", typeof(Texture2D));
			reporter.images.barImage = (Texture2D)Resources.Load("Images/bar", typeof(Texture2D));
			reporter.images.button_activeImage = (Texture2D)Resources.Load("Images/button_active", typeof(Texture2D));
			reporter.images.even_logImage = (Texture2D)Resources.Load("Images/even_log", typeof(Texture2D));
			reporter.images.odd_logImage = (Texture2D)Resources.Load("Images/odd_log", typeof(Texture2D));
			reporter.images.selectedImage = (Texture2D)Resources.Load("Images/selected", typeof(Texture2D));
			// The scroller skin is loaded as a GUISkin. Every other entry is loaded as a
			// Texture2D.
			reporter.images.reporterScrollerSkin = (GUISkin)Resources.Load("Images/reporterScrollerSkin", typeof(GUISkin));
		}
	}
}
