/*
 * Loads a prefab scene under a new "ZhanJia" root object and sets shader keywords for it. When the
 * load callback fires, it finds the boss model and camera objects inside the loaded scene, may
 * move the camera for a 4:3 screen, runs the caller's callback and marks the scene as loaded.
 * Until that callback runs, the boss and camera fields stay null. DestroyScene reverses the
 * keywords and destroys the root.
 */
using System;
using Shark;
using UnityEngine;

public class ZhanJiaManager
{
    private bool m_isLoaded = false;
    public bool IsLoaded
    {
        get { return m_isLoaded; }
    }
    private GameObject sceneObjRoot;
    private GameObject bossModelRoot;
    private GameObject cameraRoot;
    /// <summary>
    /// Returns before the load finishes, so IsLoaded stays false and the boss and camera references
    /// stay null until the callback below runs. Callers should wait for loadFinish or check
    /// IsLoaded.
    /// </summary>
    public void LoadModelScene(Action loadFinish)
    {
        Shader.EnableKeyword("FAKEOBJ_ON");
        Shader.DisableKeyword("NPCDIALOG_ON");
        sceneObjRoot = new GameObject("ZhanJia");
        GfxLogicBrige.Instance.ABManager.AddLoadTask(new CharModelLoadTask("Prefab/Effect/WSScene/WS_SWzhanjiaScene", ScenePreLoaderManager.ChangeSceneFuncType.ZhanJia, sceneObjRoot, (modelName, resObj, param1, param2, param3) =>
        {
            resObj.name = "ZhanJiaScene";
            bossModelRoot = resObj.transform.Find("SWzhanjiaScene/Root/tianming/Model").gameObject;
            cameraRoot = resObj.transform.Find("SWzhanjiaScene/Root/Camera").gameObject;

            // Both ratios are rounded to two decimals and compared as strings. For example,
            // 1024x768 gives "1.33" and matches, while 1920x1080 gives "1.78" and keeps the
            // prefab's own camera position.
            string normal = 1.334091f.ToString("F2"); //1.33
            string currentWH = ((float)Screen.width / (float)Screen.height).ToString("F2");
            if (currentWH == normal)//只有在屏幕分辨率4:3时调整机位
            {
                ResetCamera();
            }
            loadFinish?.Invoke();
            // Clearing the captured delegate means a second run of this closure would not call the
            // caller again.
            loadFinish = null;
            m_isLoaded = true;
        }, null, null, null));
    }

    public void DestroyScene()
    {
        Shader.DisableKeyword("FAKEOBJ_ON");
        Shader.DisableKeyword("NPCDIALOG_ON");
        UnityEngine.Object.Destroy(sceneObjRoot);
        // Resetting the flag lets a later LoadModelScene build a new root, and IsLoaded reads
        // false at once.
        m_isLoaded = false;
    }

    public void HideBoss()
    {
        if (bossModelRoot != null)
            bossModelRoot.SetActive(false);
    }

    public void ShowBoss()
    {
        if (bossModelRoot != null)
            bossModelRoot.SetActive(true);
    }

    /// <summary>
    /// Called only from the load callback after cameraRoot is assigned, which is why it has no null
    /// check, unlike SetCameraPosition.
    /// </summary>
    private void ResetCamera()
    {
        cameraRoot.transform.localPosition = new Vector3(0f, 75f, -419.5f);
    }

    public void SetCameraPosition(Vector3 nPos)
    {
        if (cameraRoot == null)
            return;

        cameraRoot.transform.localPosition = nPos;
    }
}
