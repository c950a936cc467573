// Stand-in for the Unity Logs Viewer plug-in's Reporter and its Images (not the real plug-in): keeps the log messages the engine reports; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class Images
{
    public Texture2D clearImage;
    public Texture2D collapseImage;
    public Texture2D clearOnNewSceneImage;
    public Texture2D showTimeImage;
    public Texture2D showSceneImage;
    public Texture2D userImage;
    public Texture2D showMemoryImage;
    public Texture2D softwareImage;
    public Texture2D dateImage;
    public Texture2D showFpsImage;
    public Texture2D infoImage;
    public Texture2D saveLogsImage;
    public Texture2D searchImage;
    public Texture2D copyImage;
    public Texture2D copyAllImage;
    public Texture2D closeImage;
    public Texture2D buildFromImage;
    public Texture2D systemInfoImage;
    public Texture2D graphicsInfoImage;
    public Texture2D backImage;
    public Texture2D logImage;
    public Texture2D warningImage;
    public Texture2D errorImage;
    public Texture2D barImage;
    public Texture2D button_activeImage;
    public Texture2D even_logImage;
    public Texture2D odd_logImage;
    public Texture2D selectedImage;
    public GUISkin reporterScrollerSkin;
}

public class Reporter : MonoBehaviour
{
    readonly List<string> m_Logs = new List<string>();

    public Images images;

    void OnEnable() { Application.logMessageReceived += OnLog; }

    void OnDisable() { Application.logMessageReceived -= OnLog; }

    void OnLog(string condition, string stackTrace, LogType type)
    {
        m_Logs.Add(type + ": " + condition);
    }

    // Draws the log window; there is no screen, so nothing is drawn.
    public void OnGUIDraw() { }
}
