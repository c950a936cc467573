using System.Collections;
using Games.GlobeDefine;
using Shark;
using UnityEngine;

/// <summary>
/// The loading screen (UI 32) and the scene switch it covers. LoadScene shows it, runs the
/// leave-scene cleanup, and over the next frames (the scenes' art is not shipped, so nothing is
/// read from disk) makes the new scene current: the running scene id, then for a game scene the
/// main player, the scene's group points and effects, the main UI and CG_ENTER_SCENE_OK to the
/// server; for the login scene the login UI. Message handling, paused by the enter-scene handler
/// for the switch, resumes at the end. IsLoading is true from LoadScene until the screen closes.
/// AttributeList (optional): objects 0 the progress bar (UIProgressBar); labels 0 the tip.
/// </summary>
public class LoadingWindow : ComponentBase
{
    public static bool IsLoading { get; private set; }
    public static int LoadingSceneId { get; private set; }

    private static float s_Progress = 0f;
    private UIProgressBar m_ProgressBar;

    public override void Awake()
    {
        AttributeList attrList = gameObject.GetComponent<AttributeList>();
        if (attrList != null && attrList.m_lstGameObj != null && attrList.m_lstGameObj.Count > 0)
        {
            m_ProgressBar = attrList.m_lstGameObj[0].GetComponent<UIProgressBar>();
        }
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void Update()
    {
        if (m_ProgressBar != null && m_ProgressBar.value != s_Progress)
        {
            m_ProgressBar.value = s_Progress;
        }
    }

    public static void LoadScene(GameDefine_Globe.SCENE_DEFINE eScene)
    {
        int nSceneId = (int)eScene;
        if (IsLoading && LoadingSceneId == nSceneId)
        {
            return;
        }
        IsLoading = true;
        LoadingSceneId = nSceneId;
        SetProgress(0f);
        UIManager.ShowUI(UIInfo.UILoadingInfo);
        CEventManager.Instance.FireEvent(EEventType.Event_LoadingBegin);
        if (Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            GameManager.gameManager.BeforeChangeScene();
        }
        if (StartCoroutineManager.inst != null)
        {
            StartCoroutineManager.inst.StartCoroutine(LoadSceneCo(nSceneId));
        }
        else
        {
            IEnumerator it = LoadSceneCo(nSceneId);
            while (it.MoveNext()) { }
        }
    }

    private static void SetProgress(float fProgress)
    {
        s_Progress = fProgress;
        CEventManager.Instance.FireEvent<float>(EEventType.Event_SetLoadingProgress, fProgress);
    }

    private static IEnumerator LoadSceneCo(int nSceneId)
    {
        yield return null;
        SetProgress(0.3f);
        GameManager.gameManager.RunningScene = nSceneId;
        yield return null;
        SetProgress(0.7f);

        if (nSceneId == (int)GameDefine_Globe.SCENE_DEFINE.SCENE_LOGIN)
        {
            UIManager.ShowUI(UIInfo.UILoginInfo);
        }
        else
        {
            // The scene's art is not shipped: the main camera the scene holds, with its gesture
            // input, is made here.
            if (Camera.main == null)
            {
                GameObject camera = new GameObject("Main Camera");
                camera.tag = "MainCamera";
                camera.AddComponent<Camera>();
                camera.AddComponent<GuestureHandler>();
            }
            // The main player's GC_CREATE_PLAYER (its GUID, name, level, MenPai) is handled before
            // the player is made, whose start shows the main UI that reads the role: after login the
            // load waits for it (MenPai is -1 until then). A scene change it brings ends this load.
            NetworkSystem.Instance.CanProcessMsg = true;
            do
            {
                yield return null;
            }
            while (GameManager.gameManager.PlayerDataPool.AttrData.MenPai < 0 && LoadingSceneId == nSceneId);
            if (LoadingSceneId != nSceneId)
            {
                yield break;
            }
            Singleton<ObjManager>.Instance.CreateMainPlayer();
            GameManager.gameManager.OnSceneLoadEnd();
            UIManager.CloseUI(UIInfo.UILoginInfo);
            // The main UI is the scene's: a new scene builds it anew (its Start reopens a copy
            // scene's rank UI, the mini map's Awake picks the scene's panel).
            UIManager.CloseUI(UIInfo.MainUI, false, false);
            UIManager.ShowUI(UIInfo.MainUI);
            CG_ENTER_SCENE_OK msg = new CG_ENTER_SCENE_OK();
            msg.isOK = 1;
            NetworkSystem.Instance.SendMessage(msg);
        }

        SetProgress(1f);
        NetworkSystem.Instance.CanProcessMsg = true;
        IsLoading = false;
        UIManager.CloseUI(UIInfo.UILoadingInfo);
        CEventManager.Instance.FireEvent(EEventType.Event_LoadingEnd);
        CEventManager.Instance.FireEvent(EEventType.Event_EneterScene);
    }
}
