/*
 * Loads a character model under this object for display in the UI and plays its preview animation.
 * There are three entry points, for a generic model, the main player and a partner. Each looks up
 * the Tab_UIModel row and stops if it is missing. If the same path is already loaded, it only
 * replays the animation; otherwise it removes old children and queues an asynchronous
 * CharModelLoadTask whose callback gets the instance. The callbacks store the instance in
 * m_ModelObj, set up its appearance through FittingTool or CombineSmrMgr, and call PlayAnim.
 * Showing a model switches global shader keywords to the fake-object lighting, and OnDestroy
 * switches them back.
 */
using System;
using System.Collections.Generic;

using Shark;

using UnityEngine;
using Games;
using Games.GlobeDefine;



public class UIModel : ComponentBase
{
    const int UIRootScale = 360;
    #region Member
    /// <summary>
    /// Set when a load is requested, not when it finishes. A second request for the same path while
    /// loading does nothing, because m_ModelObj is still null.
    /// </summary>
    public string m_strPath = "";
    /// <summary>
    /// The generic and partner paths read the row for this id after loading. The main player path
    /// leaves it unchanged.
    /// </summary>
    private int m_nIdUIModel = -1;
    /// <summary>
    /// Used for colour, effects and animation setup. The main player path stores the UI model id
    /// here.
    /// </summary>
    private int m_nIdCharModel = -1;
    /// <summary>
    /// The id of the body or hair being previewed on the main player path. It equals the UI model
    /// id unless a change id is given.
    /// </summary>
    private int m_PartModel = -1;
    private ObjAnimModel m_Anim = null;
    public GameObject m_ModelObj = null;
    /// <summary>
    /// Copied into ObjAnimModel only when PlayAnim creates that component.
    /// </summary>
    bool NeedExcuteAnimUpdate = false;
    /// <summary>
    /// Set to true by every entry point, so OnDestroy restores the keywords only if a show call
    /// ran.
    /// </summary>
    bool FakeObjLightMode = false;
    #endregion
    public void ShowUIModel(string strPath, int nIdUIModel = -1, int nIdCharModel = -1, bool excuteAnimUpdate = true)
    {
        NeedExcuteAnimUpdate = excuteAnimUpdate;

        FakeObjLightMode = true;
        // The keywords are switched before the row lookup, so they change even when no row is
        // found and nothing loads.
        SetLightDirMode(true);

        Tab_UIModel vModelData = DataInstance<Tab_UIModel>.Instance.GetDataById(nIdUIModel);

        if (vModelData == null) return;

        if (strPath.Equals(this.m_strPath))
        {
            if (m_ModelObj != null)
            {
                PlayAnim(vModelData);
            }
            return;
        }

        // The reference is dropped until the callback supplies the new instance, which makes
        // PlayAnim calls for the same path do nothing during the load.
        this.m_ModelObj = null;

        if (transform.childCount > 0)
        {
            // The generic path destroys every child. The other two entry points destroy only the
            // first child.
            NGUITools.DestroyChildren(transform);
        }

        this.m_strPath = strPath;
        m_nIdUIModel = nIdUIModel;
        // An id of -1 means the char model id is the same as the UI model id.
        if (nIdCharModel == -1)
        {
            m_nIdCharModel = m_nIdUIModel;
        }
        else
        {
            m_nIdCharModel = nIdCharModel;
        }

        // The row travels as param1 and the callback is OnLoadOver.
        GameManager.gameManager.ABManager.AddLoadTask(
            new CharModelLoadTask(strPath, (int)ECachePoolType.CACHE_UI, this.gameObject, this.OnLoadOver, vModelData, null, null));
    }

    /// <summary>
    /// The two global keywords are always set to opposite states, and the change affects every
    /// material that uses them, not only this model.
    /// </summary>
    void SetLightDirMode(bool bShowFakeObj)
    {
        if (bShowFakeObj)
        {
            Shader.EnableKeyword("FAKEOBJ_ON");
            Shader.DisableKeyword("NPCDIALOG_ON");
        }
        else
        {
            Shader.DisableKeyword("FAKEOBJ_ON");
            Shader.EnableKeyword("NPCDIALOG_ON");
        }
    }

    public override void OnDestroy()
    {
        if (FakeObjLightMode)
        {
            SetLightDirMode(false);
            FakeObjLightMode = false;
        }
    }

    public void OnLoadOver(string strPath, GameObject instRes, object param1 = null, object param2 = null, object param3 = null)
    {
        if (instRes == null)
        {
            return;
        }

        // 销毁旧模型
        if (this.transform.childCount > 1)
        {
            // Destroy takes effect at the end of the frame. With two or more children, the child
            // at index 0 is removed, and it still counts in the childCount check further down.
            UnityEngine.GameObject.Destroy(this.transform.GetChild(0).gameObject);
        }

        m_ModelObj = instRes;

        FittingTool.ChangeNpcModelColor(instRes, m_nIdCharModel);

        Tab_CharModel vCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(m_nIdCharModel);
        Tab_UIModel vUIModel = DataInstance<Tab_UIModel>.Instance.GetDataById(m_nIdUIModel);

        //UI模型加载完成后也发一条事件，监听此模型的链路更新
        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateBookItemChain, m_nIdUIModel);

        // A missing row or an AnimaId of -1 skips the animation, the load-done event and the
        // light.
        if (vCharModel == null || vUIModel == null || vUIModel.AnimaId == -1)
            return;

        SetEffectSpeed(instRes, vUIModel.Scale);
        PlayAnim(vUIModel);

        CEventManager.Instance.FireEvent(EEventType.Event_OnModelLoadDone);

        // Trims the oldest child again once the count goes above three. This includes any child
        // destroyed above, which is still counted in this frame.
        if (transform.childCount > 3)
        {
            GameObject.Destroy(transform.GetChild(0).gameObject);
        }

        Transform tLightRoot0 = new GameObject("uilight").transform;
        Light light_1 = tLightRoot0.gameObject.AddComponent<Light>();
        light_1.type = LightType.Directional;
        // The mask is 1 shifted by the UI layer index, so with the light on layer 5 it is 32, and
        // only UI-layer objects are lit.
        light_1.cullingMask = 1 << LayerMask.NameToLayer("UI");

        // A new directional light is created on each successful load and placed beside the model
        // under its parent.
        UIChecker.SetParent(tLightRoot0, m_ModelObj.transform.parent);
        tLightRoot0.localRotation = Quaternion.Euler(15f, -10f, 0f);
    }

    /// <summary>
    /// 加载主角模型
    /// </summary>
    public void ShowMainPlayerUIModel(string strPath, int nIdUIModel = -1, TipsPreviewType nType = TipsPreviewType.Wing, int nChangeCharModel = -1, bool excuteAnimUpdate = true)
    {
        // Follows the same flow as ShowUIModel, but the instance is built through CombineSmrMgr
        // from the main player's appearance, and nType chooses which part is previewed.
        NeedExcuteAnimUpdate = excuteAnimUpdate;
        FakeObjLightMode = true;
        SetLightDirMode(true);

        Tab_UIModel vModelData = DataInstance<Tab_UIModel>.Instance.GetDataById(nIdUIModel);

        if (vModelData == null)
            return;

        if (strPath.Equals(this.m_strPath))
        {
            if (m_ModelObj != null)
            {
                PlayAnim(vModelData);
            }
            return;
        }

        this.m_ModelObj = null;

        if (transform.childCount > 0)
        {
            GameObject.Destroy(transform.GetChild(0).gameObject);
        }

        this.m_strPath = strPath;
        m_nIdCharModel = nIdUIModel;
        if (nChangeCharModel == -1)
        {
            m_PartModel = nIdUIModel;
        }
        else
        {
            m_PartModel = nChangeCharModel;
        }

        // nType is passed boxed as param2 and cast back in OnLoadMainPlayerOver.
        GameManager.gameManager.ABManager.AddLoadTask(
            new CharModelLoadTask(strPath, (int)ECachePoolType.CACHE_UI, this.gameObject, this.OnLoadMainPlayerOver, vModelData, nType, null));
    }

    /// <summary>
    /// 加载完UI角色回调
    /// </summary>
    public void OnLoadMainPlayerOver(string strPath, GameObject instRes, object param1 = null, object param2 = null, object param3 = null)
    {
        TipsPreviewType nType = (TipsPreviewType)param2;
        if (instRes == null)
            return;
        m_ModelObj = instRes;
        CombineSmrMgr combineSmrMgr = this.CheckAndAddComp<CombineSmrMgr>(instRes, true);
        combineSmrMgr.ObjType = GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER;
        combineSmrMgr.m_OtherAvatarColorInfos = new List<AvatarColorInfo>();
        // Colour infos are copied into a new list, so the RemoveAt below leaves the main player's
        // own list unchanged.
        combineSmrMgr.m_OtherAvatarColorInfos.AddRange(Singleton<ObjManager>.Instance.MainPlayer.RealAvatarColorInfos);
        switch (nType)
        {
            // Fit previews the body m_PartModel with the player's own face and equipped hair.
            case TipsPreviewType.Fit:
                combineSmrMgr.m_OtherBody = m_PartModel;
                combineSmrMgr.m_OtherPlayerKneadFaceData = GameManager.gameManager.PlayerDataPool.KneadFaceData.m_KneadfaceFinalData;
                combineSmrMgr.m_OtherFaceId = GameManager.gameManager.PlayerDataPool.KneadFaceData.GetPrefabTabId();
                Tab_PlayerSkinBase vHairBase = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AvatarData.EquipHairId);
                if (vHairBase != null)
                {
                    combineSmrMgr.m_OtherHairId = vHairBase.ModelID;
                }
                break;
            // Hair previews the hair m_PartModel with the player's equipped clothes and face. It
            // then removes the first colour entry whose ModelId equals the previewed hair.
            case TipsPreviewType.Hair:
                Tab_PlayerSkinBase vBodyBase = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AvatarData.EquipClothId);
                if (vBodyBase != null)
                {
                    combineSmrMgr.m_OtherBody = vBodyBase.ModelID;
                }
                combineSmrMgr.m_OtherPlayerKneadFaceData = GameManager.gameManager.PlayerDataPool.KneadFaceData.m_KneadfaceFinalData;
                combineSmrMgr.m_OtherFaceId = GameManager.gameManager.PlayerDataPool.KneadFaceData.GetPrefabTabId();
                combineSmrMgr.m_OtherHairId = m_PartModel;

                for (int i = 0; i < combineSmrMgr.m_OtherAvatarColorInfos.Count; i++)
                {
                    if (combineSmrMgr.m_OtherAvatarColorInfos[i].ModelId == m_PartModel)
                    {
                        combineSmrMgr.m_OtherAvatarColorInfos.RemoveAt(i);
                        break;
                    }
                }
                break;
        }
      
        // The face is set up before Init builds the model. Types other than Fit and Hair only get
        // the object type and colour infos.
        combineSmrMgr.InitFace();
        combineSmrMgr.Init(false);

        // On this path m_nIdCharModel holds the UI model id, so this reads the same row that was
        // requested.
        Tab_UIModel vUIModel = DataInstance<Tab_UIModel>.Instance.GetDataById(m_nIdCharModel);

        if (vUIModel == null)
            return;

        SetEffectSpeed(instRes, vUIModel.Scale);
        PlayAnim(vUIModel);
    }

    /// <summary>
    /// 加载伙伴模型
    /// </summary>
    public void ShowParnerUIModel(string strPath, int nIdUIModel = -1, TipsPreviewType nType = TipsPreviewType.Wing, int nChangeCharModel = -1)
    {
        // Partner display does not set NeedExcuteAnimUpdate, so the value left by an earlier call
        // is used.
        FakeObjLightMode = true;
        SetLightDirMode(true);

        Tab_UIModel vModelData = DataInstance<Tab_UIModel>.Instance.GetDataById(nIdUIModel);

        if (vModelData == null)
            return;

        if (strPath.Equals(this.m_strPath))
        {
            if (m_ModelObj != null)
            {
                PlayAnim(vModelData);
            }
            return;
        }

        this.m_ModelObj = null;

        if (transform.childCount > 0)
        {
            GameObject.Destroy(transform.GetChild(0).gameObject);
        }

        this.m_strPath = strPath;
        m_nIdUIModel = nIdUIModel;
        if (nChangeCharModel == -1)
        {
            m_nIdCharModel = m_nIdUIModel;
        }
        else
        {
            m_nIdCharModel = nChangeCharModel;
        }

        GameManager.gameManager.ABManager.AddLoadTask(
            new CharModelLoadTask(strPath, (int)ECachePoolType.CACHE_UI, this.gameObject, this.OnLoadParnerOver, vModelData, nType, null));
    }

    /// <summary>
    /// 加载完UI角色回调
    /// </summary>
    public void OnLoadParnerOver(string strPath, GameObject instRes, object param1 = null, object param2 = null, object param3 = null)
    {
        TipsPreviewType nType = (TipsPreviewType)param2;
        if (instRes == null)
            return;
        m_ModelObj = instRes;
        CombineSmrMgr combineSmrMgr = this.CheckAndAddComp<CombineSmrMgr>(instRes, true);
        combineSmrMgr.ObjType = GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER;
        // The partner's single hair colour entry is used, or none when the partner has no hair
        // info.
        if(GameManager.gameManager.PlayerDataPool.PartnerHairInfo == null)
        {
            combineSmrMgr.m_OtherAvatarColorInfos = null;
        }
        else
        {
            combineSmrMgr.m_OtherAvatarColorInfos = new List<AvatarColorInfo>();
            combineSmrMgr.m_OtherAvatarColorInfos.Add(GameManager.gameManager.PlayerDataPool.PartnerHairInfo);
        }

        switch (nType)
        {
            case TipsPreviewType.Fit:
                combineSmrMgr.m_OtherBody = m_nIdCharModel;
                combineSmrMgr.m_OtherPlayerKneadFaceData = GameManager.gameManager.PlayerDataPool.PartnerKneadfaceData;
                // The face id comes from the partner's own face data rather than from a table.
                combineSmrMgr.m_OtherFaceId = combineSmrMgr.m_OtherPlayerKneadFaceData.FacePrefabId;
                combineSmrMgr.m_OtherHairId = GameManager.gameManager.PlayerDataPool.PartnerHairId;
                if (GameManager.gameManager.PlayerDataPool.PartnerHairInfo == null)
                {
                    combineSmrMgr.m_OtherAvatarColorInfos = null;
                }
                else
                {
                    combineSmrMgr.m_OtherAvatarColorInfos = new List<AvatarColorInfo>();
                    combineSmrMgr.m_OtherAvatarColorInfos.Add(GameManager.gameManager.PlayerDataPool.PartnerHairInfo);
                }
                break;
        }

        combineSmrMgr.InitFace();
        combineSmrMgr.Init(false);

        // The row is looked up by the UI model id, while animation and effects use m_nIdCharModel.
        Tab_UIModel vUIModel = DataInstance<Tab_UIModel>.Instance.GetDataById(m_nIdUIModel);

        if (vUIModel == null)
            return;

        SetEffectSpeed(instRes, vUIModel.Scale);
        PlayAnim(vUIModel);
    }

    private void SetEffectSpeed(GameObject obj, float scale)
    {
    }

    public void PlayAnim(Tab_UIModel vUIModel)
    {
        // A row with AnimaId -1 gets no animation and no effect point.
        if (vUIModel.AnimaId == -1)
            return;

        // An existing ObjAnimModel is reused. A new one is created only if none is found, and it
        // is registered with the game manager.
        m_Anim = ComponentFactory.Inst.GetComponent<ObjAnimModel>(gameObject);
        if (m_Anim == null)
        {
            m_Anim = this.CheckAndAddComp<ObjAnimModel>(gameObject, true);
            m_Anim.NeedExcuteUpdate = NeedExcuteAnimUpdate;
            GameManager.gameManager.AddComponentBase<ObjAnimModel>(m_Anim);
        }

        if (m_Anim != null)
        {

            // Without a child named Model, the method stops before effects or animation are set
            // up.
            Transform modelTransform = transform.Find("Model");
            if (modelTransform == null)
            {
                return;
            }

            // EffectPoint is reused if present, otherwise created, and it copies the Model child's
            // local transform so that effects line up with the model.
            Transform effectPoint = transform.Find("EffectPoint");
            if (effectPoint == null)
            {
                effectPoint = new GameObject("EffectPoint").transform;
            }

            effectPoint.parent = gameObject.transform;
            Vector3 v3 = modelTransform.transform.localPosition;
            effectPoint.localPosition = v3;
            effectPoint.localRotation = modelTransform.localRotation;
            effectPoint.localScale = modelTransform.localScale;

            EffectLogic logic = this.CheckAndAddComp<EffectLogic>(gameObject, true);
            if (logic != null)
            {
                logic.InitEffect(gameObject, m_nIdCharModel);
                logic.bUIModel = true;
            }

            // The animation is stopped and then played, so it restarts from the start even if it
            // is already running.
            m_Anim.InitAnimation(m_nIdCharModel);
            if (m_Anim.AnimLogic != null)
            {
                m_Anim.AnimLogic.SetAnimEffectCallBack(LoadAnimEffectOver);
                m_Anim.AnimLogic.StopAnimation(vUIModel.AnimaId);
                m_Anim.AnimLogic.Play(vUIModel.AnimaId);
            }
        }
    }

    /// <summary>
    /// Runs through Event_SetUiModelFalse, which is registered only while this component is
    /// enabled, and only hides a model that is currently active.
    /// </summary>
    private void SetModelFalse()
    {
        if (m_ModelObj != null)
        {
            if (m_ModelObj.activeSelf == true)
                m_ModelObj.SetActive(false);
        }
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetUiModelFalse, SetModelFalse);
    }
    public override void OnDisable()
    {

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetUiModelFalse, SetModelFalse);
    }

    /// <summary>
    /// Puts a loaded effect on layer 5, the UI layer, and on the sorting layer at index 10. That
    /// index requires the project to have at least eleven sorting layers. Nothing changes when
    /// EffectPoint is missing.
    /// </summary>
    private void LoadAnimEffectOver(GameObject effectObj, object param)
    {
        Transform effectPoint = this.transform.Find("EffectPoint");
        if (effectPoint == null)
        {
            return;
        }

        if (effectObj == null)
        {
            return;
        }

        NGUITools.SetChildLayer(effectObj.transform, 5);
        Renderer[] ers = effectObj.GetComponentsInChildren<Renderer>();
        for (int i = 0; i < ers.Length; i++)
        {
            ers[i].sortingLayerID = SortingLayer.layers[10].id;
        }
    }
}
