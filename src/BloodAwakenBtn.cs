/*
 * Drives the BloodAwaken skill button: it builds the effects and icon for the main player's
 * MenPai, switches between a locked look and a usable look depending on the running scene, and
 * feeds a 0-to-1 rate into the effects on each update. SetAwakenEffectByMenPai creates effects
 * under effectRoot1, effectRoot2 and the unactive root and records their names. UpdateBloodAwaken
 * later finds those children by the same names and caches them. ControlEffect and ShowLadderMainUI
 * only toggle the roots and the gray state, and UpdateBloodAwaken sets the shader value only on
 * the normal and unactive effects whose roots are active.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;
using System.Text;

public class BloodAwakenBtn : ComponentBase
{
    //当前使用的血脉特效备份
    private string m_xuemaiNormalEffectName = "";
    /// <summary>
    /// SetAwakenEffectByMenPai records these names, and UpdateBloodAwaken searches effectRoot2 for
    /// them to find the can-use and using effects.
    /// </summary>
    private string m_xuemaiCanUseEffectName = "";
    private string m_xuemaiUsingEffectName = "";
    /// <summary>
    /// These are entries 0 and 1 of the attribute list. effectRoot1 holds the normal effect, whose
    /// fill follows the rate, and effectRoot2 holds the can-use and using effects.
    /// </summary>
    GameObject effectRoot1;
    GameObject effectRoot2;
    GrayUISprite wakeSkillIcon;
    GrayUISprite wakeSkillIconBorder;

    //血脉未开启时特效
    List<GameObject> m_KZAwakenEffectList = new List<GameObject>();
    List<GameObject> m_HLAwakenEffectList = new List<GameObject>();
    GameObject m_unActiveEffectRoot;
    GameObject m_forbidIconGo;//血脉图标

    /// <summary>
    /// This is set on the first SetAwakenEffectByMenPai call so that its InitAttr binding runs only
    /// once per instance; Awake binds through InitAttr without setting it.
    /// </summary>
    bool m_IsInit = false;

    //血脉Icon前缀
    string m_skillBgNamePrefix = "2_hud1_xueMaiBg_";
    string m_skillBorderNamePrefix = "2_hud1_xueMaiBorder_";

    //默认特效名称
    string m_unActiveEffectName = "WS_UI_xuemai_public_01";
    /// <summary>
    /// These are cached on the first successful Find in UpdateBloodAwaken and are never looked up
    /// again. They keep pointing at the first effects found even if the effect names change later.
    /// </summary>
    Transform effect;
    MeshRenderer lineMat;
    MeshRenderer m_unActiveLineMat;
    Transform activeEffect;
    Transform m_normalEffect;
    Transform m_unActiveEffect;
    GameObject hpEffect;
    
    /// <summary>
    /// Both renderers in UpdateBloodAwaken share this one block. Each use first reads that
    /// renderer's current block into it, so values set on one renderer are not carried over to the
    /// other.
    /// </summary>
    MaterialPropertyBlock m_prop = null;
    /// <summary>
    /// This scratch flag is reused for the visibility of each effectRoot2 child in
    /// UpdateBloodAwaken.
    /// </summary>
    bool m_IsShow = false;
    public override void Awake()
    {
        // The block is created here, before UpdateBloodAwaken can use it.
        m_prop = new MaterialPropertyBlock();
        InitAttr();
        OnEnable();
    }

    void InitAttr()
    {
        // References are bound by position. Entries 0 to 5 must be the two effect roots, the icon,
        // the border, the unactive root and the forbid icon, in that order; a list with fewer than
        // six entries throws when indexed.
        AttributeList atttr = GetAttrList();
        List<GameObject> objList = atttr.m_lstGameObj;
        effectRoot1 = objList[0];
        effectRoot2 = objList[1];
        wakeSkillIcon = objList[2].GetComponent<GrayUISprite>();
        wakeSkillIconBorder = objList[3].GetComponent<GrayUISprite>();
        m_unActiveEffectRoot = objList[4];
        m_forbidIconGo = objList[5];
    }

    //根据当前门派，给技能按钮设置 特效 and 图标
    public void SetAwakenEffectByMenPai(bool TipEffect = false)
    {
        if (!m_IsInit)
        {
            InitAttr();
            m_IsInit = true;
        }
        
        // TipEffect builds the _tip variants of only the normal and can-use effects; the
        // using-effect name keeps whatever value it held before.
        if (TipEffect)
        {
            //创建血脉特效
            m_xuemaiNormalEffectName = GetBloodEffectName(true, 1);
            EffectManager.Instance.CreateEffect("WSUIeffect/" + m_xuemaiNormalEffectName, effectRoot1, 0, m_xuemaiNormalEffectName, -1);
            m_xuemaiCanUseEffectName = GetBloodEffectName(true, 2); //可使用特效
            EffectManager.Instance.CreateEffect("WSUIeffect/" + m_xuemaiCanUseEffectName, effectRoot2, 0, m_xuemaiCanUseEffectName, -1);
        }
        else
        {
            //创建三种血脉特效
            m_xuemaiNormalEffectName = GetBloodEffectName(false, 1);
            EffectManager.Instance.CreateEffect("WSUIeffect/" + m_xuemaiNormalEffectName, effectRoot1, 0, m_xuemaiNormalEffectName, -1);
            m_xuemaiCanUseEffectName = GetBloodEffectName(false, 2); //可使用特效
            EffectManager.Instance.CreateEffect("WSUIeffect/" + m_xuemaiCanUseEffectName, effectRoot2, 0, m_xuemaiCanUseEffectName, -1);
            m_xuemaiUsingEffectName = GetBloodEffectName(false, 3); //使用中特效
            EffectManager.Instance.CreateEffect("WSUIeffect/" + m_xuemaiUsingEffectName, effectRoot2, 0, m_xuemaiUsingEffectName, -1);
        }

        //创建基础未激活特效
        EffectManager.Instance.CreateEffect("WSUIeffect/" + m_unActiveEffectName, m_unActiveEffectRoot, 0, m_unActiveEffectName, -1);

        //图标名称
        wakeSkillIcon.spriteName = GetBloodNameByPrefix(m_skillBgNamePrefix);
        // Only the background sprite is renamed per MenPai; the border is hidden rather than given
        // a name.
        wakeSkillIconBorder.gameObject.SetActive(false);
    }

    //根据主角门派拼接名称
    string GetBloodNameByPrefix(string namePrefix)
    {
        // Appends a two-letter code for the main player's MenPai to the prefix. For example,
        // KunZhen with m_skillBgNamePrefix gives 2_hud1_xueMaiBg_KZ, and a MenPai outside the four
        // cases adds no code.
        StringBuilder strb = new StringBuilder();
        strb.Append(namePrefix);
        string mpId = string.Empty;
        switch (Singleton<ObjManager>.GetInstance().MainPlayer.MenPai)
        {
            case E_MenPai.KunZhen:
                mpId = "KZ";
                break;
            case E_MenPai.HuoLian:
                mpId = "HL";
                break;
            case E_MenPai.ChangKong:
                mpId = "CK";
                break;
            case E_MenPai.JieKong:
                mpId = "JK";
                break;
        }
        strb.Append(mpId);
        return strb.ToString();
    }

    //特效 1:普通 2:可使用 3:使用中
    public string GetBloodEffectName(bool TipEffect,int nId)
    {
        // Builds WS_UI_xuemai_ + MenPai code + _0 + nId, plus _tip when requested. For example,
        // HuoLian with nId 2 and TipEffect true gives WS_UI_xuemai_HL_02_tip. The _0 is fixed, so
        // only a single-digit nId gives the two-digit form.
        StringBuilder strb = new StringBuilder();
        strb.Append("WS_UI_xuemai_");
        string mpId = string.Empty;
        switch (Singleton<ObjManager>.GetInstance().MainPlayer.MenPai)
        {
            case E_MenPai.KunZhen:
                mpId = "KZ";
                break;
            case E_MenPai.HuoLian:
                mpId = "HL";
                break;
            case E_MenPai.ChangKong:
                mpId = "CK";
                break;
            case E_MenPai.JieKong:
                mpId = "JK";
                break;
        }
        strb.Append(mpId).Append("_0").Append(nId);
        if(TipEffect)strb.Append("_tip");
        return strb.ToString();
    }

    //bIsShow: 强行控制 特效是否显示
    public bool ControlEffect(bool bIsShow)
    {
        // Returns true when the button is shown locked (effects hidden, forbid icon and unactive
        // effect shown, sprites grayed) and false when it is shown usable. Scene_Copy locks below
        // BigLevel 2, so BigLevel 1 returns true and BigLevel 2 returns false. Scene_Maze always
        // locks, and every other scene is usable.
        int sceneID = GameManager.gameManager.RunningScene;

        if (sceneID == (int)E_RunningScene.Scene_Copy)
        {
            if ((int)GameManager.gameManager.PlayerDataPool.RealmData.BigLevel < 2)
            {
                effectRoot1.SetActive(false);
                effectRoot2.SetActive(false);
                m_unActiveEffectRoot.SetActive(true);
                m_forbidIconGo.SetActive(true);
                GrayUISprite lsGraySpr = wakeSkillIcon;
                // Here and in the other branches, the gray state is switched only when it differs
                // from the wanted one.
                if (!lsGraySpr.IsGray)
                {
                    lsGraySpr.SetGray();
                }
                GrayUISprite bdGraySpr = wakeSkillIconBorder;
                if (!bdGraySpr.IsGray)
                {
                    bdGraySpr.SetGray();
                }
                return true;
            }
            else
            {
                GrayUISprite lsGraySpr = wakeSkillIcon;
                if (lsGraySpr.IsGray)
                {
                    lsGraySpr.ClearGray();
                }
                GrayUISprite bdGraySpr = wakeSkillIconBorder;
                if (bdGraySpr.IsGray)
                {
                    bdGraySpr.ClearGray();
                }
            
                // In the usable state the effect roots still stay hidden unless the caller forces
                // them with bIsShow or the player data pool reports IsCopySceneUI.
                bool isShow = bIsShow || GameManager.gameManager.PlayerDataPool.IsCopySceneUI;
                effectRoot1.SetActive(isShow);
                effectRoot2.SetActive(isShow);
                m_unActiveEffectRoot.SetActive(false);
                m_forbidIconGo.SetActive(false); 
                return false;
            }
            
        }
        else if (sceneID == (int)E_RunningScene.Scene_Maze)
        {
            effectRoot1.SetActive(false);
            effectRoot2.SetActive(false);

            m_unActiveEffectRoot.SetActive(true);
            m_forbidIconGo.SetActive(true);
            GrayUISprite lsGraySpr = wakeSkillIcon;
            if (!lsGraySpr.IsGray)
            {
                lsGraySpr.SetGray();
            }
            GrayUISprite bdGraySpr = wakeSkillIconBorder;
            if (!bdGraySpr.IsGray)
            {
                bdGraySpr.SetGray();
            }
            return true;
        }
        else if (sceneID != (int)E_RunningScene.Scene_Maze)
        {
            GrayUISprite lsGraySpr = wakeSkillIcon;
            if (lsGraySpr.IsGray)
            {
                lsGraySpr.ClearGray();
            }
            GrayUISprite bdGraySpr = wakeSkillIconBorder;
            if (bdGraySpr.IsGray)
            {
                bdGraySpr.ClearGray();
            }
            bool isShow = bIsShow || GameManager.gameManager.PlayerDataPool.IsCopySceneUI;
            effectRoot1.SetActive(isShow);
            effectRoot2.SetActive(isShow);

            m_unActiveEffectRoot.SetActive(false);
            m_forbidIconGo.SetActive(false); 
            return false;
        }
        return true;        

    }

    public void ShowLadderMainUI()
    {
        // Hides both effect roots and grays the sprites. Unlike the locked branches of
        // ControlEffect, it leaves the unactive root and the forbid icon as they are.
        effectRoot1.SetActive(false);
        effectRoot2.SetActive(false);

        GrayUISprite lsGraySpr = wakeSkillIcon;
        if (!lsGraySpr.IsGray)
        {
            lsGraySpr.SetGray();
        }
        GrayUISprite bdGraySpr = wakeSkillIconBorder;
        if (!bdGraySpr.IsGray)
        {
            bdGraySpr.SetGray();
        }
    }

    //更新当前血脉数值
    public void UpdateBloodAwaken(float rate,bool isAwaken)
    {
        // The normal effect's fill is updated only while effectRoot1 is active. The lookup is
        // retried on each call until a child exists and the named effect, with its WS_Plane_01
        // child, is found.
        if (effectRoot1.activeSelf)
        {
            if (lineMat == null && effectRoot1.transform.childCount > 0)
            {
                m_normalEffect = effectRoot1.transform.Find(m_xuemaiNormalEffectName);
                if (m_normalEffect != null)
                {
                    lineMat = m_normalEffect.transform.Find("WS_Plane_01").GetComponent<MeshRenderer>();
                }
            }
            if (lineMat != null)
            {
                lineMat.GetPropertyBlock(m_prop);
                // The rate is written into the shader's Value property through the block rather
                // than the material; for example, rate 0.4 sets Value to 0.4.
                m_prop.SetFloat(ShaderProp.Value, rate);
                lineMat.SetPropertyBlock(m_prop);
            }
        }

        // The same pattern applies to the unactive effect, which fills from the same rate while
        // the locked look is shown.
        if (m_unActiveEffectRoot.activeSelf)
        {
            if (m_unActiveLineMat == null && m_unActiveEffectRoot.transform.childCount > 0)
            {
                m_unActiveEffect = m_unActiveEffectRoot.transform.Find(m_unActiveEffectName);
                if (m_unActiveEffect != null)
                {
                    m_unActiveLineMat = m_unActiveEffect.transform.Find("WS_Plane_01").GetComponent<MeshRenderer>();
                }
            }

            if (m_unActiveLineMat != null)
            {
                m_unActiveLineMat.GetPropertyBlock(m_prop);
                m_prop.SetFloat(ShaderProp.Value, rate);
                m_unActiveLineMat.SetPropertyBlock(m_prop);
            }
        }

        // The can-use and using effects are each looked up until they have been found.
        if ((activeEffect == null || effect == null) && effectRoot2.transform.childCount > 0)
        {
            if (activeEffect == null)
            {
                activeEffect = effectRoot2.transform.Find(m_xuemaiCanUseEffectName);
            }
            if (effect == null)
            {
                effect = effectRoot2.transform.Find(m_xuemaiUsingEffectName);
            }
        }

        // The can-use effect shows only at a rate of exactly 1, so a rate of 0.999 still hides it.
        if (activeEffect != null)
        {
            m_IsShow = rate == 1;
            // SetActive is called only when the state changes.
            if (activeEffect.gameObject.activeSelf != m_IsShow)
            {
                activeEffect.gameObject.SetActive(m_IsShow);
            }
    
        }
    
        // The using effect shows while rate is below 1 and isAwaken is set. Rate 0.5 with isAwaken
        // shows it and hides can-use, while rate 1 shows can-use and hides this one whatever
        // isAwaken is.
        if (effect != null)
        {
            //使用中不显示 可释放特效
            m_IsShow =  rate < 1 & isAwaken;
            if (effect.gameObject.activeSelf != m_IsShow)
            {
                effect.gameObject.SetActive(m_IsShow);
            }
        }
    }
}
