/*
 * Builds and tears down the separate scene used to demonstrate a new skill. LoadModelScene turns
 * on the FAKEOBJ_ON shader keyword and queues the scene prefab under a new root. When the prefab
 * arrives, it sets up holder objects for the character and its effect, poses the camera and calls
 * the caller's callback. LoadCharModel must come after that callback, since it parents the model
 * under the holder made there. SkillTab must be set before the scene finishes loading for the
 * effect holder to be scaled.
 */
using Shark;
using System;
using UnityEngine;
public class NewSkillSceneManager
{
    private GameObject m_SceneObjRoot;
    private GameObject m_FakeIbjRoot;
    private GameObject m_EffectRoot;
    private GameObject cameraRoot;
    private Transform tianMingTran;
    private Tab_SkillDemonstration m_SkillTab = null;
    public Tab_SkillDemonstration SkillTab
    {
        get { return m_SkillTab; }
        set { m_SkillTab = value; }
    }

    public void LoadModelScene(Action loadFinish)
    {
        Shader.EnableKeyword("FAKEOBJ_ON");
        Shader.DisableKeyword("NPCDIALOG_ON");
        //加载场景父节点
        m_SceneObjRoot = new GameObject("NewSkillShow");
        // The root sits at (1000, 1000, 1000), away from the world origin, and the loaded prefab
        // is then zeroed locally under it.
        m_SceneObjRoot.transform.localPosition = new Vector3(1000, 1000, 1000);
        GfxLogicBrige.Instance.ABManager.AddLoadTask(new CharModelLoadTask("Prefab/Effect/WSScene/WS_SWzhanjiaScene", 17, m_SceneObjRoot, new CharModelLoadTask.LoadSingleFinish((modelName, resObj, param1, param2, param3) =>
        {
            resObj.name = "Root";
            resObj.transform.localPosition = new Vector3(0, 0, 0);
            cameraRoot = resObj.transform.Find("SWzhanjiaScene/Root/Camera").gameObject;
            resObj.transform.Find("SWzhanjiaScene/Root/tianming/Model").gameObject.SetActive(false);
            tianMingTran = resObj.transform.Find("SWzhanjiaScene/Root/tianming");
            // Holders are created only when missing. Once DestroySceneObj or DestroyScene has
            // destroyed the old scene, they compare equal to null under Unity's destroyed-object
            // rule, so a later load builds fresh ones under the new tianming node.
            if (m_FakeIbjRoot == null)
            {

                m_FakeIbjRoot = new GameObject("CharMdel");
                m_FakeIbjRoot.transform.SetParent(tianMingTran.transform);
                m_FakeIbjRoot.transform.localPosition = Vector3.zero;
                m_FakeIbjRoot.transform.localRotation = Quaternion.identity;
                m_FakeIbjRoot.transform.localScale = Vector3.one;
            }

            if (m_FakeIbjRoot != null)
            {
                if (m_EffectRoot == null)
                {
                    m_EffectRoot = new GameObject("Effect");
                    m_EffectRoot.transform.SetParent(m_FakeIbjRoot.transform);
                    m_EffectRoot.transform.localPosition = new Vector3(0, 0, 0);
                    m_EffectRoot.transform.localRotation = Quaternion.identity;
                    // The effect holder's scale comes from the row's PosX, PosY and PosZ; without
                    // a SkillTab it keeps its default scale.
                    if (m_SkillTab != null) m_EffectRoot.transform.localScale = new Vector3(m_SkillTab.PosX, m_SkillTab.PosY, m_SkillTab.PosZ);
                }
            }
            ResetCamera();

            if (loadFinish != null)
            {
                loadFinish();
                // Clearing the captured callback means a repeated completion of this task does not
                // run it twice.
                loadFinish = null;
            }
        }), null, null, null));
    }
    public void DestroySceneObj()
    {
        if (m_SceneObjRoot != null)
        {
            UnityEngine.Object.Destroy(m_SceneObjRoot);
        }
    }

    void ResetCamera()
    {
        // This fixed camera pose and 50-degree field of view are applied on every load.
        cameraRoot.transform.localPosition = new Vector3(5f, 20, -47f);
        cameraRoot.transform.localRotation = Quaternion.Euler(new Vector3(17f, 13f, -1f));
        cameraRoot.GetComponent<Camera>().fieldOfView = 50f;
    }
    public void LoadCharModel(int fakeId, int effectId)
    {
        Tab_CharModel charmodelTab = DataInstance<Tab_CharModel>.Instance.GetDataById(fakeId);
        if (charmodelTab == null)
        {
            return;
        }
        // Passes the holder, the model row and the effect ID as the three parameters that
        // AsycLoadCreateCharModelOver reads back; an unknown fakeId loads nothing.
        GameManager.gameManager.ABManager.AddLoadTask(new CharModelLoadTask(charmodelTab.ResPath, 3, m_FakeIbjRoot, AsycLoadCreateCharModelOver, charmodelTab, effectId, null));
    }
    private void AsycLoadCreateCharModelOver(string name, GameObject objInst, object param1, object param2, object param3)
    {
        // The instance is destroyed if the holder or the model row did not come back, so it is not
        // left unparented.
        GameObject parent = param1 as GameObject;
        if (parent == null)
        {
            UnityEngine.Object.Destroy(objInst);
            return;
        }
        Tab_CharModel chartab = param2 as Tab_CharModel;
        if (chartab == null)
        {
            UnityEngine.Object.Destroy(objInst);
            return;
        }
        objInst.name = chartab.Id.ToString();
        SkinnedMeshRenderer[] faceMeshArr = objInst.GetComponentsInChildren<SkinnedMeshRenderer>();
        // Every skinned mesh under the model is moved to layer 11.
        for (int i = 0; i < faceMeshArr.Length; i++) faceMeshArr[i].gameObject.layer = 11;

        var animationLogic = ComponentFactory.Inst.CheckAndCreateComponent<Games.Animation_Modle.AnimationLogic>(objInst);
        animationLogic.AnimResFilePath = chartab.AnimPath;
        animationLogic.CharModelId = chartab.Id;
        animationLogic.InitState(objInst);
        animationLogic.Play(0);

        var transform = objInst.transform;
        transform.parent = parent.transform;
        transform.localPosition = Vector3.zero;
        transform.localRotation = Quaternion.identity;
        transform.localScale = Vector3.one;

        // The effect path is passed once with its Prefab/Effect/ prefix stripped and once in full;
        // for example, Prefab/Effect/A/B is passed first as A/B.
        int effectId = Convert.ToInt32(param3);
        Tab_Effect effectTab = DataInstance<Tab_Effect>.Instance.GetDataById(effectId);
        if (effectTab != null)
        {
            EffectManager.Instance.CreateEffect(effectTab.Path.Replace("Prefab/Effect/", ""), m_EffectRoot, 1500, effectTab.Path, 7000);
        }

    }
    /// <summary>
    /// Unlike DestroySceneObj, this also turns both shader keywords off and destroys the root
    /// without a null check.
    /// </summary>
    public void DestroyScene()
    {
        Shader.DisableKeyword("FAKEOBJ_ON");
        Shader.DisableKeyword("NPCDIALOG_ON");
        UnityEngine.Object.Destroy(m_SceneObjRoot);
    }
}
