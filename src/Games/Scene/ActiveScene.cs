/*
 * Holds the scene objects that other code reaches through one instance. Each getter builds its
 * object the first time it is read, and everything built here except the main camera hangs under
 * one root that is kept across scene loads. The three model stages share one shape, made by
 * MakeStage: a camera drawing into its own 512x512 texture, with a spot five units ahead of it
 * where models are placed. The owner must call Update and LateUpdate each frame; they only drive
 * the artifact camera logic, and only once its getter has created it.
 */
using UnityEngine;
using Games.FakeObject;

namespace Games.Scene
{
    /// <summary>
    /// The scene the player is in: its main camera, the off-screen stages where UI models are shown
    /// (fake object, team and offline-competition rooms, each a camera rendering into a texture with
    /// a spot for the models), the post-process volume, the group points and the damage boards.
    /// The stages are made on first use under one root that outlives scene loads.
    /// </summary>
    public class ActiveScene
    {
        private GameObject m_Root = null;
        private GameObject m_MainCamera = null;
        private GameObject m_FakeObjRoot = null;
        private Transform m_FakeObjTrans = null;
        private GameObject m_TeamFakeObjRoot = null;
        private Transform m_TeamFakeObjTrans = null;
        private GameObject m_OfflineCompetitionFakeObjRoot = null;
        private Transform m_OfflineCompetitionFakeObjTrans = null;
        private GameObject m_PostProcess = null;
        private Transform m_GroupPoints = null;
        private GameObject m_NameBoardRoot = null;
        private ArtifactUICameraLogic m_ArtifactCameraLogic = null;
        private DamageBoardManager m_DamageBoardManager = new DamageBoardManager();
        private FakeObjHelper m_FakeObjHelper = new FakeObjHelper();

        private GameObject Root
        {
            get
            {
                // Unity's == also reports a destroyed object as null, so a root destroyed
                // elsewhere is rebuilt here rather than returned dead.
                if (m_Root == null)
                {
                    m_Root = new GameObject("ActiveSceneRoot");
                    // Marking the root keeps it and every child hung under it alive when a new
                    // scene loads, so the cached fields for stages, post-process, name boards and
                    // group points stay valid.
                    Object.DontDestroyOnLoad(m_Root);
                }
                return m_Root;
            }
        }

        /// <summary>
        /// Builds one off-screen stage under the root: a camera with its own 512 by 512 render
        /// texture and a 24-bit depth buffer, plus a child spot handed back through spot. Callers
        /// pass their own Trans field as spot, so each root field and its spot field are always set
        /// together.
        /// </summary>
        private GameObject MakeStage(string name, out Transform spot)
        {
            GameObject stage = new GameObject(name);
            stage.transform.parent = Root.transform;
            Camera cam = stage.AddComponent<Camera>();
            cam.targetTexture = new RenderTexture(512, 512, 24, RenderTextureFormat.Default);
            GameObject spotObj = new GameObject(name + "Trans");
            spotObj.transform.parent = stage.transform;
            // The spot sits five units along the stage's local z, which is the direction a Unity
            // camera looks, so a model parented there is in front of the lens.
            spotObj.transform.localPosition = new Vector3(0f, 0f, 5f);
            spot = spotObj.transform;
            return stage;
        }

        /// <summary>The scene's main camera object.</summary>
        public GameObject MainCamera
        {
            get
            {
                if (m_MainCamera == null)
                {
                    // Camera.main finds an enabled camera tagged MainCamera; when the scene has
                    // none, one is made and tagged so later lookups find it.
                    Camera cam = Camera.main;
                    if (cam == null)
                    {
                        // This camera is not parented to the root, so it goes away with its scene;
                        // the null check above then picks up the next scene's camera on the
                        // following read.
                        GameObject camObj = new GameObject("Main Camera");
                        camObj.tag = "MainCamera";
                        cam = camObj.AddComponent<Camera>();
                    }
                    m_MainCamera = cam.gameObject;
                }
                return m_MainCamera;
            }
        }

        public GameObject FakeObjRoot
        {
            get
            {
                // Building the stage also fills m_FakeObjTrans through the out parameter.
                if (m_FakeObjRoot == null) m_FakeObjRoot = MakeStage("FakeObjRoot", out m_FakeObjTrans);
                return m_FakeObjRoot;
            }
        }

        public Transform FakeObjTrans
        {
            // Reading FakeObjRoot first builds the stage when needed, which is what fills
            // m_FakeObjTrans before it is returned.
            get { return FakeObjRoot != null ? m_FakeObjTrans : null; }
        }

        public Camera FakeObjCam
        {
            // Reading this also builds the stage if it does not exist yet.
            get { return FakeObjRoot.GetComponent<Camera>(); }
        }

        public GameObject TeamFakeObjRoot
        {
            get
            {
                if (m_TeamFakeObjRoot == null) m_TeamFakeObjRoot = MakeStage("TeamFakeObjRoot", out m_TeamFakeObjTrans);
                return m_TeamFakeObjRoot;
            }
        }

        public Transform TeamFakeObjTrans
        {
            // Same pattern as FakeObjTrans: touching the root property builds the stage and its
            // spot together.
            get { return TeamFakeObjRoot != null ? m_TeamFakeObjTrans : null; }
        }

        public GameObject OfflineCompetitionFakeObjRoot
        {
            get
            {
                if (m_OfflineCompetitionFakeObjRoot == null) m_OfflineCompetitionFakeObjRoot = MakeStage("OfflineCompetitionFakeObjRoot", out m_OfflineCompetitionFakeObjTrans);
                return m_OfflineCompetitionFakeObjRoot;
            }
        }

        public Transform OfflineCompetitionFakeObjTrans
        {
            get { return OfflineCompetitionFakeObjRoot != null ? m_OfflineCompetitionFakeObjTrans : null; }
        }

        public GameObject PostProcess
        {
            get
            {
                if (m_PostProcess == null)
                {
                    m_PostProcess = new GameObject("PostProcess");
                    // Parenting to the root keeps this object across scene loads, like the stages.
                    m_PostProcess.transform.parent = Root.transform;
                }
                return m_PostProcess;
            }
        }

        /// <summary>The parent of the characters' name boards; hidden to hide them all.</summary>
        public GameObject NameBoardRoot
        {
            get
            {
                if (m_NameBoardRoot == null)
                {
                    m_NameBoardRoot = new GameObject("NameBoardRoot");
                    m_NameBoardRoot.transform.parent = Root.transform;
                }
                return m_NameBoardRoot;
            }
        }

        public Transform GroupPoints
        {
            get
            {
                if (m_GroupPoints == null)
                {
                    GameObject obj = new GameObject("GroupPoints");
                    obj.transform.parent = Root.transform;
                    m_GroupPoints = obj.transform;
                }
                return m_GroupPoints;
            }
        }

        public ArtifactUICameraLogic ArtifactCameraLogic
        {
            get
            {
                // Created on first read; until then Update and LateUpdate do nothing, so reading
                // this property is what starts its per-frame work.
                if (m_ArtifactCameraLogic == null)
                {
                    m_ArtifactCameraLogic = new ArtifactUICameraLogic();
                }
                return m_ArtifactCameraLogic;
            }
        }

        public DamageBoardManager DamageBoardManager
        {
            get { return m_DamageBoardManager; }
        }

        public FakeObjHelper FakeObjHelper
        {
            get { return m_FakeObjHelper; }
        }

        /// <summary>
        /// Each Show or Hide call builds its stage first if needed, so hiding a stage that was
        /// never used still creates it, inactive.
        /// </summary>
        public void ShowFakeObj() { FakeObjRoot.SetActive(true); }
        public void HideFakeObj() { FakeObjRoot.SetActive(false); }
        public void ShowTeamFakeObj() { TeamFakeObjRoot.SetActive(true); }
        public void HideTeamFakeObj() { TeamFakeObjRoot.SetActive(false); }
        public void ShowOfflineCompetitionFakeObj() { OfflineCompetitionFakeObjRoot.SetActive(true); }
        public void HideOfflineCompetitionFakeObj() { OfflineCompetitionFakeObjRoot.SetActive(false); }
        public void ShowPostPrccess() { PostProcess.SetActive(true); }

        /// <summary>
        /// The owner calls this once per frame; it forwards only when the artifact logic exists.
        /// </summary>
        public void Update()
        {
            if (m_ArtifactCameraLogic != null)
            {
                m_ArtifactCameraLogic.Update();
            }
        }

        public void LateUpdate()
        {
            if (m_ArtifactCameraLogic != null)
            {
                m_ArtifactCameraLogic.LateUpdate();
            }
        }

        /// <summary>The ground point under pos: the scene's ground is the plane at pos's height.</summary>
        public static Vector3 GetTerrainPosition(Vector3 pos)
        {
            // Returns a copy of pos unchanged, because the ground plane is taken to lie at pos's
            // own height.
            return new Vector3(pos.x, pos.y, pos.z);
        }

        /// <summary>The walkable point nearest pos; the whole ground is walkable.</summary>
        public Vector3 GetNavSamplePosition(Vector3 pos)
        {
            // Goes through GetTerrainPosition, so it also returns pos unchanged.
            return GetTerrainPosition(pos);
        }
    }
}
