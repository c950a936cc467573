/*
 * Shows and hides full-screen UI effects that follow the main player's state: a low-HP overlay, a
 * blood-awaken effect, snow and camera overlays, timed flower effects and a red-bag effect. Awake
 * pulls prefabs by index from an AttributeList, creates hidden instances under m_EffectRoot and
 * subscribes handlers through CEventManager. HP events only set the IsShow flag, and the per-frame
 * UpdateEffect applies that flag and a PlayerDataPool flag to their overlays. The red-bag effect
 * starts a timed coroutine whose outcome depends on a shared flag that StopAcRedBagEffect clears.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HpRedFlashEffectUILogic : ComponentBase
{
    /// <summary>
    /// Threshold percentage at or below which the HP overlay shows; Start replaces a value of 0
    /// with 20.
    /// </summary>
    [HideInInspector]
    public int m_HpPercent = 0;

    private double StandardScale = 2;
    /// <summary>
    /// Set by OnHpChanged and read every frame by UpdateEffect, so event handling and overlay
    /// toggling stay separate.
    /// </summary>
    private bool IsShow = false;

    /// <summary>
    /// Parent of the overlays; CloseHpEffect and ShowHpEffect toggle it to hide or show them
    /// together, and OnHpChanged skips work while it is inactive.
    /// </summary>
    private GameObject m_EffectRoot;
    private GameObject m_HpEffectObj;
    private GameObject m_BloodActivePrefab;
    private GameObject m_DiamondPrefab;
    private GameObject m_HpEffect;
    private GameObject m_BloodActiveEffect;
    private GameObject m_ChiJiEffect;
    private GameObject m_ChiJiEffectObj_01;
    private GameObject m_ChiJiEffectObj_02;
    private GameObject m_DiamondEffect;
    private GameObject m_MissionEffectRoot;
    private GameObject m_snowEffectObj;
    private GameObject m_snowEffect;
    private GameObject m_destinyCopySceneCameraEffectObj;
    private GameObject m_destinyCopySceneCameraEffect;
    
    void InitInspector()
    {
        StandardScale = 2;
        // The list order is a contract with the prefab's AttributeList: indices 0 to 9 must hold
        // these objects, and a list with fewer than ten entries throws.
        var Serializers = transform.GetComponent<AttributeList>();
        List<GameObject> list = Serializers.m_lstGameObj;
        m_EffectRoot = list[0];
        m_HpEffectObj = list[1];
        m_BloodActivePrefab = list[2];
        m_ChiJiEffect = list[3];
        m_ChiJiEffectObj_01 = list[4];
        m_ChiJiEffectObj_02 = list[5];
        m_DiamondPrefab = list[6];
        m_MissionEffectRoot = list[7];
        m_snowEffectObj = list[8];
        m_destinyCopySceneCameraEffectObj = list[9];
    }

    // Use this for initialization
    public override void Awake()
    {
        InitInspector();
        
        // Each overlay is instantiated once and kept hidden, then later toggled instead of
        // re-created.
        m_HpEffect = NGUITools.AddChild(m_EffectRoot, m_HpEffectObj);
        m_HpEffect.SetActive(false);

        m_snowEffect = NGUITools.AddChild(m_EffectRoot, m_snowEffectObj);
        m_snowEffect.SetActive(false);

        m_destinyCopySceneCameraEffect = NGUITools.AddChild(m_EffectRoot, m_destinyCopySceneCameraEffectObj);
        m_destinyCopySceneCameraEffect.SetActive(false);

        // Both clones are children of m_ChiJiEffect, so UpdateEffect shows or hides them together
        // by toggling that parent.
        GameObject tObj1 = NGUITools.AddChild(m_ChiJiEffect, m_ChiJiEffectObj_01);
        tObj1.name = "1";
        GameObject tObj2 = NGUITools.AddChild(m_ChiJiEffect, m_ChiJiEffectObj_02);
        tObj2.name = "2";
        // Called directly so handlers are registered and the threshold and scale are applied as
        // soon as the instances exist.
        OnEnable();
        Start();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void Start()
    {
        // Zero is treated as unset, giving a default threshold of 20 percent.
        if(m_HpPercent == 0)
        {
            m_HpPercent = 20;
        }
        IsShow = false;
        AdaptationEffect();
    }
    public override void Update()
    {
        UpdateEffect();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainPlayerHp, OnHpChanged);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseHpEffect, CloseHpEffect);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowHpEffect, ShowHpEffect);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_BloodActive, PlayBloodAwakenEffect);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowDiamondEffect, PlayDiamondEffect);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_PlaySnowEffectInBingPoYuan, CheckSnowEffectOnChangeScene);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_PlayDestinyCopySceneCameraEffect, CheckDestinyCameraEffectOnEvent);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_PlayFlowerEffect, PlayFlowerEffect);
        //显示红包飘屏效果
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowAcRedBagEffect, PlayAcRedBagEffect);
        //停止红包飘屏效果
        CEventManager.Instance.RegisterEvent(EEventType.Event_StopAcRedBagEffect, StopAcRedBagEffect);


        CEventManager.Instance.AddResidentEventList(EEventType.Event_UpdateMainPlayerHp);
        CEventManager.Instance.AddResidentEventList(EEventType.Event_CloseHpEffect);
        CEventManager.Instance.AddResidentEventList(EEventType.Event_ShowHpEffect);
        CEventManager.Instance.AddResidentEventList(EEventType.Event_BloodActive);
        CEventManager.Instance.AddResidentEventList(EEventType.Event_ShowDiamondEffect);
        CEventManager.Instance.AddResidentEventList(EEventType.Event_PlaySnowEffectInBingPoYuan);
        CEventManager.Instance.AddResidentEventList(EEventType.Event_PlayDestinyCopySceneCameraEffect);
        CEventManager.Instance.AddResidentEventList(EEventType.Event_PlayFlowerEffect);
        CEventManager.Instance.AddResidentEventList(EEventType.Event_ShowAcRedBagEffect);
        CEventManager.Instance.AddResidentEventList(EEventType.Event_StopAcRedBagEffect);
    }

    private void AdaptationEffect()
    {
        // Both roots get the same adapter scale so the overlays and the mission effects match the
        // screen adaptation.
        Vector3 tScale = Utils.GetAdapterScale();
        m_EffectRoot.transform.localScale = tScale;
        m_MissionEffectRoot.transform.localScale = tScale;
    }

    private void OnHpChanged()
    {
        // Returning here leaves IsShow at its previous value; ShowHpEffect recomputes it after
        // reactivating the root.
        if (!m_EffectRoot.activeSelf)
        {
            return;
        }
        long nCHp = GameManager.gameManager.PlayerDataPool.AttrData.CurHp;
        long nMaxHp = GameManager.gameManager.PlayerDataPool.AttrData.MaxHP;
        // Reset before the guards so that a MaxHP of zero or less, or an open LockAssetUI, leaves
        // the overlay off.
        IsShow = false;
        if(nMaxHp <= 0)
        {
            return;
        }
        GameObject obj = UIManager.GetUIByUIInfo((int)UIType.LockAssetUI);
        if (obj != null)
        {
            return;
        }

        float fHp = (float)nCHp;
        float fMaxHp = (float)nMaxHp;
        float fHpPercent = fHp / fMaxHp;
        // A tiny positive ratio is lifted to one percent. Example with threshold 20: 150/1000
        // gives 15 and shows. 205/1000 gives 20.5, which Convert.ToInt32 rounds to the even value
        // 20, so it also shows. 0 HP fails the greater-than-zero test and stays hidden.
        if (fHpPercent > 0 && fHpPercent < 0.01f)
        {
            fHpPercent = 0.01f;
        }
        if (Convert.ToInt32(fHpPercent * 100f) <= m_HpPercent && fHpPercent > 0f)
        {
            IsShow = true;
        }
        else
        {
            IsShow = false;
        }
    }

    void UpdateEffect()
    {
        // While loading or with no main player, only m_ChiJiEffect is forced off; the HP overlay
        // keeps its last state.
        if (LoadingWindow.IsLoading || Singleton<ObjManager>.Instance.MainPlayer == null)
        {
            if (m_ChiJiEffect.activeSelf == true)    m_ChiJiEffect.SetActive(false);
            return;
        }
        //hp
        if (IsShow)
        {
            if (m_HpEffect.activeSelf == false)
            {
                m_HpEffect.SetActive(true);
            }
        }
        else
        {
            if (m_HpEffect.activeSelf == true)
            {
                m_HpEffect.SetActive(false);
            }
        }

        // The pool flag is cleared whenever the current scene class is not the one checked here,
        // so its overlay cannot stay on after leaving that scene.
        if (GameManager.gameManager.PlayerDataPool.CurSceneClassId != 600)
        {
            GameManager.gameManager.PlayerDataPool.IsChiJiZhongDu = false;
        }
        //chiji
        if (GameManager.gameManager.PlayerDataPool.IsChiJiZhongDu)
        {
            // The activeSelf checks avoid calling SetActive every frame when nothing changed.
            if (m_ChiJiEffect.activeSelf == false)
            {
                m_ChiJiEffect.SetActive(true);
            }
        }
        else
        {
            if (m_ChiJiEffect.activeSelf == true)
            {
                m_ChiJiEffect.SetActive(false);
            }
        }
    }


    private void CloseHpEffect()
    {
        m_EffectRoot.SetActive(false);
    }

    /// <summary>
    /// Events that arrive while the root is hidden can be missed, so HP, blood-awaken and diamond
    /// state are re-derived from current data.
    /// </summary>
    private void ShowHpEffect()
    {
        m_EffectRoot.SetActive(true);
        OnHpChanged();
        PlayBloodAwakenEffect();
        PlayDiamondEffect();
    }

    /// <summary>
    /// This parameterless overload derives the state from the main player: an active effect needs
    /// BloodAwakenId above zero, and no main player means off.
    /// </summary>
    private void PlayBloodAwakenEffect()
    {
        //血脉特效
        bool bActive = false;
        if (Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            if (Singleton<ObjManager>.Instance.MainPlayer.BloodAwakenId > 0)
            {
                bActive = true;
            }
        }
        PlayBloodAwakenEffect(bActive);
    }

    private void PlayBloodAwakenEffect(bool bActive)
    {
        if (bActive)
        {
            // The effect is created lazily on the first activation and reused afterwards; until
            // then it is null, hence the null check in the off branch.
            if (m_BloodActiveEffect == null)
            {
                m_BloodActiveEffect = NGUITools.AddChild(m_EffectRoot, m_BloodActivePrefab);
            }
            m_BloodActiveEffect.SetActive(true);
        }
        else
        {
            if (m_BloodActiveEffect != null)
            {
                m_BloodActiveEffect.SetActive(false);
            }
        }
    }

    private void PlayDiamondEffect()
    {
        // A DimensionId above zero selects the active state.
        bool bActive = GameManager.gameManager.PlayerDataPool.DimensionId > 0;
        PlayDiamondEffect(bActive);
    }

    private void PlayDiamondEffect(bool bActive)
    {
    }


    private void CheckSnowEffectOnChangeScene(bool isShow)
    {
        // The event payload drives visibility directly; there is no check of player state.
        m_snowEffect.SetActive(isShow);
    }

    private void CheckDestinyCameraEffectOnEvent(bool isShow)
    {
        m_destinyCopySceneCameraEffect.SetActive(isShow);
    }

    private void PlayFlowerEffect(int nFlowerId)
    {
        // Only these two flower ids produce effects; any other id is ignored.
        if (nFlowerId == 103050002)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jiehun_songhua_02_01_high", gameObject, 0, "FlowerEffect", 9000, null, false);
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jiehun_songhua_02_02_high", m_EffectRoot, 0, "FlowerEffect", 9000, null, false);
        }
        else if (nFlowerId == 103050001) //白百合
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jiehun_songhua_01_low", gameObject, 0, "FlowerEffect", 6000, null, false);
        }
    }

    //显示红包飘屏效果
    private void PlayAcRedBagEffect()
    {
        // The group name lets StopAcRedBagEffect remove this effect with RemoveByGroupName.
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_TCHF_hongbaoyu_01", gameObject, 0, "AcRedBagEffect", 8000, null, false);
        // The coroutine runs on the shared StartCoroutineManager instance, so its handle is kept
        // to stop it on that same runner.
        m_CorEffectDone = StartCoroutineManager.inst.StartCoroutine(EventAcRedBagEffectDone(5.5f));
        m_IsPlayAcRedBagEffet = true;
    }

    /// <summary>
    /// The handle and flag are shared by the start, stop, coroutine and UI-callback paths.
    /// </summary>
    Coroutine m_CorEffectDone = null;
    bool m_IsPlayAcRedBagEffet = false;
    //停止红包飘屏效果
    private void StopAcRedBagEffect()
    {
        // Clearing the flag also covers the case where the coroutine has finished but the tip UI
        // is still loading; the callback then closes the UI.
        EffectManager.Instance.RemoveByGroupName("AcRedBagEffect");
        if (m_CorEffectDone != null)
        {
            StartCoroutineManager.inst.StopCoroutine(m_CorEffectDone);
            m_CorEffectDone = null;
        }
        m_IsPlayAcRedBagEffet = false;
    }

    IEnumerator EventAcRedBagEffectDone(float mDur)
    {
        yield return new WaitForSeconds(mDur);
        // The flag is checked again after the wait because a stop may have arrived during the
        // delay.
        if (m_IsPlayAcRedBagEffet)
        {
            UIManager.ShowUI(UIType.TipAcRedBagUI, delegate (bool bSync, object[] vParam)
            {
                // If the effect is still marked as playing, the event is fired with false and the
                // flag is cleared; if a stop came in while the UI loaded, the freshly opened UI is
                // closed.
                if (m_IsPlayAcRedBagEffet)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowTipAcRedBag, false);
                    m_IsPlayAcRedBagEffet = false;
                }
                else
                {
                    UIManager.CloseUI(UIType.TipAcRedBagUI, true);
                }
            });
        }
    }
}
