/*
 * Displays one entry of a list, driven by a table id and a progress id. RefreshCSItem looks up the
 * table row and sets the title and model. It then picks a background from the boss type and an Att
 * or Def styling from the id's hundred-thousands digit. Finally it shows one of three effects by
 * comparing the last three digits of both ids: current, done or locked. Clicking opens a tip UI
 * whose callback fires an event carrying both ids, and a model-load event grays the model while
 * the entry is locked. Awake must run before InitItem, because InitItem reads the widget and
 * effect-name fields that Awake fills.
 */
using Shark;
using System.Collections.Generic;
using System.Text;
using UnityEngine;





/// <summary>
/// Awake registers the listener by calling OnEnable directly, and OnDisable is the matching
/// unregister.
/// </summary>
public class JuLingCSitem : ComponentBase
{
    /// <summary>
    /// A value of zero or below marks an empty entry, and InitItem then skips the refresh.
    /// </summary>
    public int BaseId = -1;
    /// <summary>
    /// Only its last three digits are compared against the entry's own level.
    /// </summary>
    private int CurCSBaseId = -1;

    private UIModel m_UIModel;
    private GameObject m_EffectRootAtt;
    private GameObject m_EffectRootDef;

    private UILabel m_LabTitle;
    private UISprite[] m_SprBgs;
    private UISprite m_SprDone;

    private string EFFECT_UP_WS_DOING;
    private string EFFECT_UP_WS_LOCK;

    private string EffectDoingAtt;
    private string EffectDoingDef;
    private string EffectDoneAtt;
    private string EffectDoneDef;
    private string EffectLock;
    /// <summary>
    /// Holds the name of the effect last created on the active root, so a refresh that keeps the
    /// same state doesn't rebuild it.
    /// </summary>
    private string m_CurEffect;


    /// <summary>
    /// Set by ShowModel before the model loads, so SetModelGray reads the right state when the load
    /// event arrives.
    /// </summary>
    private bool IsLocked = false;
    private UISprite m_littleBossLockIcon;
    private UISprite m_bigBossLockIcon;
    public override void Awake()
    {
        InitInspector();
        InitVar();

        OnEnable();
    }

    public override void OnEnable()
    {
        //监听模型加载完成的事件
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnModelLoadDone, SetModelGray);
    }

    public override void OnDisable()
    {
        //注销模型加载完成的事件
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnModelLoadDone, SetModelGray);
    }

    public override void OnDestroy()
    {
        ResetInspector();
        ResetVar();
    }

    /// <summary>
    /// The progress id is stored even when nId is not positive, so the click handler still has it.
    /// </summary>
    public void InitItem(int nId,int curCSId)
    {
        BaseId = nId;
        CurCSBaseId = curCSId;

        if (BaseId <= 0)
            return;
        RefreshCSItem(BaseId, CurCSBaseId);
        
    }


    #region 初始化

    //监控组件初始化
    void InitInspector()
    {
        AttributeList attrList = this.GetAttrList();
        if (attrList == null)
            return;
        // The indices must match the prefab's attribute list: objects 0 to 2 are the model holder
        // and the Att and Def effect roots. Sprites 0 to 2 are the backgrounds, 3 is the done
        // mark, and 4 and 5 are the little-boss and big-boss lock icons.
        m_UIModel = this.CheckAndAddComp<UIModel>(attrList.m_lstGameObj[0]);
        m_EffectRootAtt = attrList.m_lstGameObj[1];
        m_EffectRootDef = attrList.m_lstGameObj[2];


        m_LabTitle = attrList.m_lstLabel[0];
        m_SprBgs = new UISprite[3];
        for (int i = 0; i < 3; ++i)
        {
            m_SprBgs[i] = attrList.m_lstSprite[i];
        }
        m_SprDone = attrList.m_lstSprite[3];
        m_littleBossLockIcon = attrList.m_lstSprite[4];
        m_bigBossLockIcon = attrList.m_lstSprite[5];

        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBtnJuLingEnter));
    }

    //初始化变量
    void InitVar()
    {
        // Appending the instance id gives each item its own effect group, so RemoveByGroupName
        // clears only this item's effects.
        EFFECT_UP_WS_DOING = "EFFECT_UP_WS_DOING" + gameObject.GetInstanceID();
        EFFECT_UP_WS_LOCK = "EFFECT_UP_WS_LOCK";

        EffectDoingAtt = "WS_UI_JuLingFuBen_02_men_hong";
        EffectDoingDef = "WS_UI_JuLingFuBen_02_men_lan";
        EffectDoneAtt = "WS_UI_JuLingFuBen_03_suilie_hong";
        EffectDoneDef = "WS_UI_JuLingFuBen_03_suilie_lan";
        EffectLock = "WS_UI_JuLingFuBen_02_men_hui";
    }

    void ResetInspector()
    {
        m_UIModel = null;
        m_EffectRootAtt = null;
        m_EffectRootDef = null;

        m_LabTitle = null;
        m_SprBgs = null;
        m_SprDone = null;
    }

    void ResetVar()
    {
        EffectManager.Instance.RemoveByGroupName(EFFECT_UP_WS_DOING);
        EffectManager.Instance.RemoveByGroupName(EFFECT_UP_WS_LOCK);

        EFFECT_UP_WS_DOING = null;
        EFFECT_UP_WS_LOCK = null;

        EffectDoingAtt = null;
        EffectDoingDef = null;
        EffectDoneAtt = string.Empty;
        EffectDoneDef = string.Empty;
        EffectLock = null;
    }

    #endregion
    
    //按钮改变界面状态
    void OnBtnJuLingEnter() { 
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The two ids travel as the UI parameter array, and EventJuLingEnter reads them back by
        // position, so their order must stay the same.
        UIManager.ShowUI(UIInfo.TipJulingEnter, EventJuLingEnter, new object[] { BaseId,CurCSBaseId });
    }

    private void EventJuLingEnter(bool bSync, object[] vParams) {
        CEventManager.Instance.FireEvent<int, int>(EEventType.Event_InitJuLingChallenge, (int)vParams[0], (int)vParams[1]);
    }

    //获取层数
    int GetTowerCengNumById(int jlId) { 
        if (jlId > 0)
        {
            // Only the last three digits count, so 100012 and 200012 both give level 12.
            int level = jlId % 1000;
            return level;
        }
        return -1; 
    }



    void RefreshCSItem(int jlId,int curCSId)
    {
        Tab_JuLingCSbase tabJuLingCSbase = DataInstance<Tab_JuLingCSbase>.Instance.GetDataById(jlId);
        if (tabJuLingCSbase == null)
            return;
        m_LabTitle.text = tabJuLingCSbase.CSName;
        ShowModel(jlId, curCSId, tabJuLingCSbase.UIModelId);



        // The result indexes the three-element m_SprBgs, so BossType must be -1 to 1. For example,
        // BossType 0 gives index 1.
        int bossType = tabJuLingCSbase.BossType + 1;
        SetSprBg(bossType);

        // Example: 100012 / 100000 = 1 selects the Att set, and 200012 gives 2 for the Def set;
        // any other value changes neither effect root.
        int tp = jlId / 100000;
        if (tp == 1)
        {
            // This must follow SetSprBg, because SetSprBgName only renames a background that is
            // already active.
            SetSprBgName(true, bossType);
            SetSprState(jlId, curCSId, EffectDoingAtt, m_EffectRootAtt, EffectDoneAtt, EffectLock);
            if (m_EffectRootDef != null && m_EffectRootDef.activeSelf)
                m_EffectRootDef.SetActive(false);
        }
        else if (tp == 2)
        {
            SetSprBgName(false, bossType);
            SetSprState(jlId, curCSId, EffectDoingDef, m_EffectRootDef, EffectDoneDef, EffectLock);
            if (m_EffectRootAtt != null && m_EffectRootAtt.activeSelf)
                m_EffectRootAtt.SetActive(false);

        }
    }

    void ShowModel(int jlId, int curCSId, int modelId) {
        int needCsId = GetTowerCengNumById(jlId);
        int nowCsId = curCSId % 1000;

        // Example: with progress 100010 (level 10), entry 100012 is locked, 100010 is current and
        // 100008 is done.
        IsLocked = needCsId > nowCsId;

        // No model is loaded for a done entry, since SetSprState(bool) hides the model holder then
        // anyway.
        if (needCsId >= nowCsId)
        {
            Tab_CharModel charM = DataInstance<Tab_CharModel>.Instance.GetDataById(modelId);

            if (charM != null)
            {
                m_UIModel.gameObject.name = modelId.ToString();
                m_UIModel.ShowUIModel(charM.ResPath, modelId, -1, false);
            }
        }
    }

    void SetSprState(int jlId, int curCSId, string EffDoing, GameObject EffRoot, string EffectDone, string EffectLock)
    {
        int needCsId = GetTowerCengNumById(jlId);
        int nowCsId = curCSId % 1000;

        // Activates this side's effect root first, so the effect below is created under a visible
        // parent.
        SetSprState(needCsId < nowCsId, jlId / 100000);

        if (needCsId == nowCsId)
        {
            // An effect is created when the root has no children or the shown effect differs, so a
            // refresh switches between portal, shatter and lock.
            if (EffRoot != null && (EffRoot.transform.childCount == 0 || m_CurEffect != EffDoing))
            {
                // All three states share this item's effect group, which is removed before creating.
                EffectManager.Instance.RemoveByGroupName(EFFECT_UP_WS_DOING);
                DoUpEffect(EffRoot, EffDoing, EFFECT_UP_WS_DOING, -1);
                m_CurEffect = EffDoing;
            }
        }
        // The three conditions are exclusive, so exactly one effect is kept per refresh: entry
        // 100008 against progress 100010 gets the shatter effect.
        if (needCsId < nowCsId)
        {
            //当前设定难度小于已挑战过的难度
            if (EffRoot != null && (EffRoot.transform.childCount == 0 || m_CurEffect != EffectDone))
            {
                EffectManager.Instance.RemoveByGroupName(EFFECT_UP_WS_DOING);
                DoUpEffect(EffRoot, EffectDone, EFFECT_UP_WS_DOING, -1);
                m_CurEffect = EffectDone;
            }
        }
        if (needCsId > nowCsId)
        {
            ///表示上一个难度还未挑战完
            if (EffRoot != null && (EffRoot.transform.childCount == 0 || m_CurEffect != EffectLock))
            {
                EffectManager.Instance.RemoveByGroupName(EFFECT_UP_WS_DOING);
                DoUpEffect(EffRoot, EffectLock, EFFECT_UP_WS_DOING, -1);
                m_CurEffect = EffectLock;
            }
        }
    }

    /// <summary>
    /// Shows the done mark and swaps the effect roots by side; the model holder is visible only
    /// when the entry is not done.
    /// </summary>
    void SetSprState(bool isDone,int tpId)
    {
        m_SprDone.enabled = isDone;
        if (tpId == 1)
        {
            m_SprDone.spriteName = "attbg_done";
            if (m_EffectRootAtt != null && !m_EffectRootAtt.activeSelf)
                m_EffectRootAtt.SetActive(true);

            if (m_EffectRootDef != null && m_EffectRootDef.activeSelf)
                m_EffectRootDef.SetActive(false);
        }
        else if (tpId == 2)
        {
            m_SprDone.spriteName = "defbg_done";
            if (m_EffectRootAtt != null && m_EffectRootAtt.activeSelf)
                m_EffectRootAtt.SetActive(false);
            if (m_EffectRootDef != null && !m_EffectRootDef.activeSelf)
                m_EffectRootDef.SetActive(true);
        }

        // The check against isDone means SetActive runs only when the visibility actually has to
        // change.
        if (m_UIModel != null && m_UIModel.gameObject != null && m_UIModel.gameObject.activeSelf == isDone)
            m_UIModel.gameObject.SetActive(!isDone);
    }

    void SetSprBgName(bool isAtt, int flag)
    {
        // Nothing changes unless this background is the active one, which SetSprBg decides.
        if (m_SprBgs != null && m_SprBgs[flag].gameObject != null && m_SprBgs[flag].gameObject.activeSelf)
        {
            StringBuilder sb = MyStrBuilder.Get();
            if (isAtt)
            {
                sb.Append("attbg_");
                // The sprite number is one above the index, so flag 1 on the Att side becomes
                // "attbg_2".
                sb.Append(flag + 1);
            }
            else
            {
                sb.Append("defbg_");
                sb.Append(flag + 1);
            }
            string str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_SprBgs[flag].spriteName = str;

            // Index 1 styles the little-boss lock icon and index 2 the big-boss one; index 0
            // changes neither icon.
            if (flag == 1)
            {
                m_littleBossLockIcon.spriteName = isAtt ? "att_bossLock" : "def_bossLock";
            }
            else if(flag == 2)
            {
                m_bigBossLockIcon.spriteName = isAtt ? "att_bossLock" : "def_bossLock";
            }
        }
    }

    /// <summary>
    /// Activates only the background at flag and deactivates the rest, touching only objects whose
    /// state differs.
    /// </summary>
    void SetSprBg(int flag)
    {
        bool isAct = false;

        for (int i = 0; i < m_SprBgs.Length; ++i)
        {
            isAct = (i == flag);
            if (m_SprBgs != null && m_SprBgs[flag] != null && m_SprBgs[i].gameObject != null && m_SprBgs[i].gameObject.activeSelf != isAct)
            {
                m_SprBgs[i].gameObject.SetActive(isAct);
            }
        }
    }

    /// <summary>
    /// The effect resource path is built under the WSUIeffect folder. All callers here pass -1
    /// instead of the default time.
    /// </summary>
    private void DoUpEffect(GameObject go, string name, string strGroupName, int time = 2000)
    {
        StringBuilder sb = new StringBuilder();
        sb.Remove(0, sb.Length);
        sb.Append("WSUIeffect/").Append(name);
        EffectManager.Instance.CreateEffect(sb.ToString(), go, 0, strGroupName, time);
    }

    /// <summary>
    /// Runs for every model-load event, not just this item's, and applies the item's own IsLocked
    /// to whatever model sits under the "Model" child.
    /// </summary>
    void SetModelGray() {

        Transform model = null;
        if (m_UIModel != null && m_UIModel.transform != null && m_UIModel.transform.Find("Model") != null)
        {
            model = m_UIModel.gameObject.transform.Find("Model");
            if (model.GetChild(0) != null)
            {
                SkinnedMeshRenderer[] skMeshs = model.GetComponentsInChildren<SkinnedMeshRenderer>(true);
                // Skinned meshes take priority, and plain mesh renderers are grayed only when the
                // model has no skinned mesh.
                if (skMeshs != null && skMeshs.Length > 0)
                {
                    this.SetGray(skMeshs, IsLocked, 1f);
                    return;
                }

                MeshRenderer[] meshRenderers = model.GetComponentsInChildren<MeshRenderer>(true);
                if (meshRenderers != null && meshRenderers.Length > 0)
                {
                    this.SetGray(meshRenderers, IsLocked, 1f);
                }
            }
        }

    }

    /// <summary>
    /// Each renderer gets its own property block, so graying doesn't alter the shared material.
    /// Passing false writes 0 and restores the normal look.
    /// </summary>
    void SetGray(SkinnedMeshRenderer[] m_Renderer, bool bGray, float value = 0)
    {
        MaterialPropertyBlock mpb;
        for (int i = 0; i < m_Renderer.Length; ++i)
        {
            if (m_Renderer[i] != null)
            {
                mpb = new MaterialPropertyBlock();
                // Reading the current block first keeps any other per-renderer overrides already
                // set on it.
                m_Renderer[i].GetPropertyBlock(mpb);
                mpb.SetFloat(ShaderProp.GrayRange, bGray ? 1 : 0);
                m_Renderer[i].SetPropertyBlock(mpb);
            }
        }
    }

    void SetGray(MeshRenderer[] m_Renderer, bool bGray, float value = 0)
    {
        MaterialPropertyBlock mpb;
        for (int i = 0; i < m_Renderer.Length; ++i)
        {
            if (m_Renderer[i] != null)
            {
                mpb = new MaterialPropertyBlock();
                m_Renderer[i].GetPropertyBlock(mpb);
                mpb.SetFloat(ShaderProp.GrayRange, bGray ? 1 : 0);
                m_Renderer[i].SetPropertyBlock(mpb);
            }
        }
    }
}
