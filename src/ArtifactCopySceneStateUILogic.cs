/*
 * Drives the head-up panel of an artifact instance: it reads the artifact id from the first
 * copy-scene user parameter, fills the title and passive-skill widgets from the artifact tables,
 * and shows the artifact model through a fake object rendered to a texture. OnEnable does the full
 * setup only on the first entry, tracked by ArtifactData.IsFirstEnter, and on later enables jumps
 * straight to the settled layout. OnFirstShowPanelDisappear puts the model texture in its final
 * slot and starts auto-combat. OnModelDisappear swaps the texture for a range effect unless the
 * layout has already settled.
 */
using Games.FakeObject;
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 法器副本
/// </summary>
class ArtifactCopySceneStateUILogic : ComponentBase
{
    private Transform MoveRoot = null;

    private GameObject Mask = null;

    private GameObject EffectPrefab = null;
    private Transform EffectRoot = null;
    private GameObject FakeObjEffect = null;

    private GameObject EffectGo = null;

    /// <summary>
    /// Created once with the component and reused. A later setup shows the existing model instead
    /// of building a new one; OnDisable may clean it up.
    /// </summary>
    private FakeObject FakeObj = new FakeObject();
    private UILabel Title;
    private UILabel SkillName;
    private UISprite SkillIcon;
    private Transform FakeObjRoot;
    private Transform FakeObjParent;
    private UITexture FakeTexture;
    /// <summary>
    /// Artifact table id taken from CopySceneUserParam[0]; -1 means none was found or the model was
    /// cleaned up.
    /// </summary>
    private int m_Id = -1;
    /// <summary>
    /// Set by OnFirstShowPanelDisappear and never cleared here. Once true, OnModelDisappear does
    /// nothing.
    /// </summary>
    private bool isTweenPositionEnd = false;

    private TweenScale ScaleTween;
    private TweenPosition PositionTween;

    public override void Awake()
    {
        Mask = transform.Find("BG/Panel/Fakeroot/Mask").gameObject;
        FakeObjEffect = transform.Find("BG/IconBg/EffectRoot01").gameObject;
        // The attribute list's slot order is fixed by the prefab: indices 0 to 10 must match the
        // assignments below. Mask and FakeObjEffect found by path above are replaced by slots 7
        // and 10.
        AttributeList listAttr = GetAttrList();
        List<GameObject> lstGameObj = listAttr.m_lstGameObj;
        Title = lstGameObj[0].GetComponent<UILabel>();
        SkillName = lstGameObj[1].GetComponent<UILabel>();;
        SkillIcon = lstGameObj[2].GetComponent<UISprite>();
        FakeObjRoot = lstGameObj[3].transform;
        FakeObjParent = lstGameObj[4].transform;
        FakeTexture = lstGameObj[5].GetComponent<UITexture>();
        MoveRoot = lstGameObj[6].transform;
        Mask = lstGameObj[7];
        EffectPrefab = lstGameObj[8];//模型势能点范围特效
        EffectRoot = lstGameObj[9].transform;//模型势能点范围特效挂载点
        FakeObjEffect = lstGameObj[10];//左侧模型伪透明特效
        // The skill icon's GameObject is passed to the click handler. ResetSkill renames it to the
        // passive skill id so OnSkillBtnClick can parse the id back from the name.
        listAttr.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(OnSkillBtnClick), SkillIcon.gameObject));
        PositionTween = MoveRoot.GetComponent<TweenPosition>();
        ScaleTween = FakeTexture.gameObject.GetComponent<TweenScale>();
        // Runs the enable logic once every reference above is bound, because OnEnable reads
        // ScaleTween and the other widgets.
        this.OnEnable();
    }

    public override void OnEnable()
    {
        // On the first entry the whole panel is built and the flag is cleared. Every later enable
        // only restores the settled layout and points the scale tween from 1.6 down to 0.65, the
        // scale that OnFirstShowPanelDisappear sets.
        if (ArtifactData.IsFirstEnter)
        {
            UpdateCopySceneStage(true);
            ArtifactData.IsFirstEnter = false;
        }
        else
        {
            OnFirstShowPanelDisappear();
            ScaleTween.from = Vector3.one * 1.6f;
            ScaleTween.to = Vector3.one * 0.65f;
        }
        if(EffectGo != null)
        {
            EffectGo.SetActive(false);
        }
    }

    public override void OnDisable()
    {
        // In running scene 1350 nothing is torn down, so the model and m_Id survive.
        if(GameManager.gameManager.RunningScene == 1350)
        {
            return;
        }
        // The fake object is hidden and cleaned up only while IsFirstEnter is true. When the flag
        // is false, as OnEnable leaves it after the first setup, the model is kept for the next
        // enable.
        if (ArtifactData.IsFirstEnter)
        {
            if (FakeObj != null)
            {
                FakeObj.HideFakeObj(true);
                FakeObj.CleanUp();
            }
            m_Id = -1;
        }
    }

    /// <summary>
    /// Destruction reuses the disable teardown, with the same scene and flag conditions.
    /// </summary>
    public override void OnDestroy()
    {
        this.OnDisable();
    }

    private ArtifactData ArtifactData
    {
        get { return GameManager.gameManager.PlayerDataPool.ArtifactData; }
    }

    private void UpdateCopySceneStage(bool isInit)
    {
        // Empty CopySceneUserParam leaves m_Id at -1, and any id of 0 or below stops here before
        // any widget is touched.
        m_Id = -1;
        if (GameManager.gameManager.PlayerDataPool.CopySceneUserParam.Count > 0)
        {
            m_Id = GameManager.gameManager.PlayerDataPool.CopySceneUserParam[0];
        }
        if (!(m_Id > 0))
        {
            return;
        }
        Tab_ArtifactBase tadata = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(m_Id);
        if (tadata == null)
        {
            return;
        }
        UIManager.SetLabel(Title, tadata.GetpathName);
        ResetSkill(m_Id);

        Tab_SceneGroupPoint item = DataInstance<Tab_SceneGroupPoint>.Instance.GetDataById(tadata.SceneGroupPointId);

        if (item != null)
        {
            // Starts the scene group points named by the artifact's SceneGroupPointId row, when
            // that row exists.
            GameManager.gameManager.GroupPointsManager.InitGroupPoint(item.GroupPointID, item.Id, 0.0f, 0.0f, -1, false);
        }
        // The UI texture shows the render target of the active scene's fake-object camera, so the
        // model appears in the panel.
        FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        // An already built fake object is only shown again. Otherwise the model is built from the
        // artifact's FakeobjID under the scene's fake-object transform in render-texture mode, and
        // the camera's field of view is set to 60.
        if (FakeObj.FakeObjectById != null)
        {
            FakeObj.ShowFakeObj();
        }
        else
        {
            FakeObj.initFakeObject(tadata.FakeobjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
            GameManager.gameManager.ActiveScene.FakeObjCam.fieldOfView = 60;
        }
        FakeTexture.gameObject.SetActive(true);
        // The setup ends in the settled layout, so isTweenPositionEnd is already true when this
        // path finishes.
        OnFirstShowPanelDisappear();
    }

    private void ResetSkill(int nId)
    {
        Tab_ArtifactBase tadata = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        if (tadata == null)
        {
            return;
        }
        // Only the first entry of PassiveSkillList is shown.
        Tab_PassiveSkillBase data = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(tadata.PassiveSkillList[0]);
        if (data == null)
        {
            return;
        }
        UIManager.SetLabel(SkillName, data.Name);
        UIManager.SetSkillIcon(SkillIcon, data.Icon);
        // The icon name carries the skill id as text, for example "1203". OnSkillBtnClick relies
        // on this to know which tip to open.
        SkillIcon.name = data.ID.ToString();
    }

    /// <summary>
    /// Moves the model texture under FakeObjParent at scale 0.65 and stops the position tween. It
    /// shows the pseudo-transparent effect, hides the mask, plays sound 22009, puts the main player
    /// into auto-combat and marks the layout as settled.
    /// </summary>
    public void OnFirstShowPanelDisappear()
    {
        FakeTexture.gameObject.SetActive(true);
        // SetParent resets scale to one only for FakeObjRoot, so the 0.65 scale below must be set
        // after it.
        SetParent(FakeTexture.transform, FakeObjParent);
        FakeTexture.transform.localScale = new Vector3(0.65f, 0.65f, 1f);
        PositionTween.enabled = false;
        FakeObjEffect.SetActive(true);
        Mask.SetActive(false);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22009, 1);
        Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
        isTweenPositionEnd = true;
    }

    public void OnModelDisappear()
    {
        if (isTweenPositionEnd)
        {
            //动画结束状态切换就不需要做消失逻辑
            return;
        }
        // The range effect is instantiated under EffectRoot once and then only reactivated;
        // OnEnable hides it again.
        if (EffectGo != null)
        {
            EffectGo.SetActive(true);
        }
        else
        {
            EffectGo = GameObject.Instantiate(EffectPrefab, EffectRoot);
        }
        FakeTexture.gameObject.SetActive(false);
    }

    public void OnSkillBtnClick(GameObject go)
    {
        int nPassiveId = -1;
        // The button's object name must parse as an integer, as ResetSkill sets it. Any other name
        // opens no tip.
        if (!int.TryParse(go.name, out nPassiveId))
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        // Converts the icon's world position into the local space of the first UIRoot so the tip
        // opens next to the icon.
        Vector3 vecPos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, vecPos, nPassiveId);
    }

    /// <summary>
    /// Reparents a child and resets its local position and rotation to identity.
    /// </summary>
    private void SetParent(Transform child, Transform parent)
    {
        child.parent = parent;
        child.localPosition = Vector3.zero;
        child.localRotation = Quaternion.Euler(0, 0, 0);
        // Parents are compared by name, so any parent named like FakeObjRoot also gets its scale
        // reset to one.
        if (parent.name.Equals(FakeObjRoot.name)) child.localScale = Vector3.one;
        // Deactivating and reactivating the child runs its OnDisable and OnEnable handlers again
        // under the new parent.
        child.gameObject.SetActive(false);
        child.gameObject.SetActive(true);
    }

    private void OnHideFakeObj()
    {
        if(FakeObj == null)
        {
            return;
        }
        FakeObj.ShowFakeObj();
    }
}
