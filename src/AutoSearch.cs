using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.LogicObj;

/// <summary>
/// The main player's auto path: walking (or riding, or flying) to a point, then calling back.
/// A point in the running scene is walked to at once (the server told of each move); for a point in
/// another scene the server is asked to take the player there, the scene is kept in SceneCached
/// until the player is in it, and the walk then goes on by itself. The main UI's auto-find-way part
/// shows while a search runs. Arriving within the stop range ends the search and
/// runs the callback with its parameters. A manual move pauses it; LeaveTempManual resumes it.
/// </summary>
public class AutoSearch
{
    public delegate void PathSearchDelegate(params object[] param);

    /// <summary>The scenes the path still has to pass, in order; empty when the target is in the running scene.</summary>
    public class ScenePathCache
    {
        private readonly List<int> m_Scenes = new List<int>();

        public bool IsEmpty()
        {
            return m_Scenes.Count == 0;
        }

        public void Set(int nSceneId)
        {
            m_Scenes.Clear();
            m_Scenes.Add(nSceneId);
        }

        public bool Contains(int nSceneId)
        {
            return m_Scenes.Contains(nSceneId);
        }

        public void Clear()
        {
            m_Scenes.Clear();
        }
    }

    public ScenePathCache SceneCached = new ScenePathCache();

    public bool IsAutoSearching { get; set; }

    private AutoSearchPoint m_EndPoint;
    private bool m_bUseFly;
    private float m_fStopRange = 2f;
    private PathSearchDelegate m_Callback;
    private object[] m_CallbackParam;
    private bool m_bWalking = false;


    public void BuildPath(AutoSearchPoint endPoint, bool bUseMount = false, bool bUseFly = false, float fStopRange = 2f,
        PathSearchDelegate callback = null, params object[] param)
    {
        ClearData();
        if (endPoint == null)
        {
            return;
        }
        m_EndPoint = endPoint;
        m_bUseFly = bUseFly;
        m_fStopRange = fStopRange > 0f ? fStopRange : 2f;
        m_Callback = callback;
        m_CallbackParam = param;
        IsAutoSearching = true;
        CEventManager.Instance.FireEvent(EEventType.Event_ShowAutoFindWay);
        if (endPoint.SceneID != GameManager.gameManager.RunningScene)
        {
            SceneCached.Set(endPoint.SceneID);
            RequestChangeScene();
        }
        else
        {
            StartWalk();
        }
    }

    /// <summary>
    /// Asks the server to take the player into the target's scene, changed into as the point says
    /// (and by fly shoe if flying is wanted); the walk goes on there.
    /// </summary>
    private void RequestChangeScene()
    {
        Obj_MainPlayer player = MainPlayer;
        if (player == null)
        {
            return;
        }
        CG_AutoSearchChangeScene ask = new CG_AutoSearchChangeScene();
        ask.ChangeType = m_EndPoint.ChangeSenceType;
        ask.ChangeBindId = m_EndPoint.ChangeBindId;
        ask.SceneId = m_EndPoint.SceneID;
        ask.UseFlyShoe = m_bUseFly;
        ask.ShoeType = 0;
        ask.InstId = m_EndPoint.InstId;
        player.ChangeScene(ask);
    }

    private Obj_MainPlayer MainPlayer
    {
        get { return Singleton<ObjManager>.GetInstance().MainPlayer; }
    }

    private Vector3 TargetPos()
    {
        return Games.Scene.ActiveScene.GetTerrainPosition(new Vector3(m_EndPoint.PosX, 0f, m_EndPoint.PosZ));
    }

    private void StartWalk()
    {
        Obj_MainPlayer player = MainPlayer;
        if (player == null || m_EndPoint == null)
        {
            return;
        }
        m_bWalking = true;
        player.RequestMoveTo(TargetPos(), m_fStopRange, true);
    }

    private bool IsArrived()
    {
        Obj_MainPlayer player = MainPlayer;
        if (player == null || player.ObjTransform == null)
        {
            return false;
        }
        Vector3 pos = player.ObjTransform.position;
        float dx = pos.x - m_EndPoint.PosX;
        float dz = pos.z - m_EndPoint.PosZ;
        return dx * dx + dz * dz <= m_fStopRange * m_fStopRange;
    }

    public void Update()
    {
        if (!IsAutoSearching || m_EndPoint == null)
        {
            return;
        }
        if (!SceneCached.IsEmpty())
        {
            // Waiting for the target scene; once the player is in it the walk starts.
            if (GameManager.gameManager.RunningScene != m_EndPoint.SceneID || MainPlayer == null)
            {
                return;
            }
            SceneCached.Clear();
            StartWalk();
            return;
        }
        if (!m_bWalking)
        {
            return;
        }
        if (IsArrived())
        {
            PathSearchDelegate callback = m_Callback;
            object[] param = m_CallbackParam;
            ClearData();
            Obj_MainPlayer player = MainPlayer;
            if (player != null)
            {
                player.StopMove();
            }
            if (callback != null)
            {
                callback(param);
            }
        }
        else if (MainPlayer != null && !MainPlayer.IsMoving)
        {
            // Stopped short (e.g. a manual move ended): the walk is paused until LeaveTempManual.
            m_bWalking = false;
        }
    }

    /// <summary>The player's manual control has ended: the paused walk goes on.</summary>
    public void LeaveTempManual()
    {
        if (IsAutoSearching && m_EndPoint != null && SceneCached.IsEmpty() && !m_bWalking)
        {
            StartWalk();
        }
    }

    /// <summary>The server refused the fly state: the rest of the way is walked.</summary>
    public void ChangeFlyStateFailed()
    {
        m_bUseFly = false;
        if (IsAutoSearching && SceneCached.IsEmpty())
        {
            StartWalk();
        }
    }

    /// <summary>A fly shoe may be used from here: the running scene allows teleporting.</summary>
    public bool CheckUseShoeCondition()
    {
        Tab_SceneClass sceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        return sceneClass != null && sceneClass.CanTransmit;
    }

    /// <summary>Ends the search and stops the walk it started.</summary>
    public void Stop()
    {
        bool bWasWalking = m_bWalking;
        ClearData();
        Obj_MainPlayer player = MainPlayer;
        if (bWasWalking && player != null)
        {
            player.StopMove();
        }
    }

    /// <summary>Forgets the path without touching the player's movement.</summary>
    public void ClearData()
    {
        if (IsAutoSearching)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_CloseAutoFindWay);
        }
        IsAutoSearching = false;
        m_EndPoint = null;
        m_Callback = null;
        m_CallbackParam = null;
        m_bWalking = false;
        m_bUseFly = false;
        SceneCached.Clear();
    }
}
