using Shark;
using Games.Animation_Modle;
using UnityEngine;

/// <summary>
/// The animation and effects of a model shown in the UI (fake objects, UI models): its animation
/// logic set up for the model's Tab_CharModel row, its effect logic, and the wing and star count
/// it was built with.
/// </summary>
public class ObjAnimModel : ComponentBase
{
    public AnimationLogic AnimLogic = null;
    public EffectLogic m_EffectLogic = null;
    public int WingId = -1;
    public int StarCount = 0;
    public bool NeedExcuteUpdate = true;
    public int CharModelId = -1;

    public void InitAnimation(int nCharModelId)
    {
        CharModelId = nCharModelId;
        if (AnimLogic == null)
        {
            AnimLogic = this.CheckAndAddComp<AnimationLogic>(gameObject);
            AnimLogic.InitState(gameObject, null, false);
        }
        if (m_EffectLogic == null)
        {
            m_EffectLogic = this.CheckAndAddComp<EffectLogic>(gameObject);
        }
        Tab_CharModel model = DataInstance<Tab_CharModel>.Instance.GetDataById(nCharModelId);
        if (model != null)
        {
            AnimLogic.AnimResFilePath = model.AnimPath;
        }
    }

    /// <summary>Seconds the wing effect waits after the model is shown before it plays.</summary>
    public const float WING_EFFECT_DELAY = 0.5f;
    private float m_WingDelay = 0f;

    private GameObject WingEffectNode
    {
        get
        {
            Transform t = gameObject != null ? gameObject.transform.Find("WingEffect") : null;
            return t != null ? t.gameObject : null;
        }
    }

    /// <summary>The model wears this wing (Tab_WingTransmog / wing id); its effect starts over.</summary>
    public void InitWing(int nWingId)
    {
        WingId = nWingId;
        ResetWingCurrentDelay();
        StopWingEffect();
    }

    /// <summary>The wing effect waits WING_EFFECT_DELAY again before playing.</summary>
    public void ResetWingCurrentDelay()
    {
        m_WingDelay = WING_EFFECT_DELAY;
    }

    public void PlayWingEffect()
    {
        GameObject node = WingEffectNode;
        if (node != null && WingId > 0)
        {
            node.SetActive(true);
        }
    }

    public void StopWingEffect()
    {
        GameObject node = WingEffectNode;
        if (node != null)
        {
            node.SetActive(false);
        }
    }

    public override void Update()
    {
        if (m_WingDelay > 0f)
        {
            m_WingDelay -= Time.deltaTime;
            if (m_WingDelay <= 0f)
            {
                PlayWingEffect();
            }
        }
    }
}
