/*
 * One pooled special tip that fades in, slides to a slot height on first use, and returns itself
 * to its SpecialMessageTips owner after a few timer ticks. Init and ReInit restart the fade and
 * the tick counter. RecycleItem resets the type and position before calling the owner.
 */
using Games.GlobeDefine;
using UnityEngine;

public class SpecialTipItem : ComponentBase
{
    private UILabel m_SpecialLabel;
    private UISprite m_BgIcon;

    private bool m_bIsInit = false;
    private float m_TotalTime = 0;

    private TweenPosition m_TweenPosition;
    private TweenAlpha m_TweemAlpha;
    public SpecialMessageTips m_Logic;

    public ESpecialMessageTipType TipType { get; set; }
    public int Index { get; set; }

    public override void Awake()
    {
        m_BgIcon = transform.Find("BgIcon").GetComponent<UISprite>();
        m_SpecialLabel = m_BgIcon.transform.Find("Label").GetComponent<UILabel>();
        m_TweenPosition = gameObject.GetComponent<TweenPosition>();
        m_TweemAlpha = gameObject.GetComponent<TweenAlpha>();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void Update()
    {
        if (m_bIsInit)
        {
            m_TotalTime += 1;
            // Init and ReInit clear the counter, so without a refresh the item recycles on the
            // fourth tick.
            if (m_TotalTime > 3)
            {
                RecycleItem();
            }
        }
    }

    public void Init(int nIndex, ESpecialMessageTipType eType, params object[] vParams)
    {
        Index = nIndex;
        TipType = eType;
        m_TotalTime = 0;
        m_BgIcon.alpha = 0;
        m_TweemAlpha.ResetToBeginning();
        m_TweemAlpha.PlayForward();
        // The slide runs only when the item is not already active. Its height is (3 - index) * 39,
        // so index 0 rises to 117, 1 to 78 and 2 to 39.
        if (m_bIsInit == false)
        {
            m_TweenPosition.from = Vector3.zero;
            m_TweenPosition.to = new Vector3(0, (3 - nIndex) * 39, 0);
            m_TweenPosition.ResetToBeginning();
            m_TweenPosition.PlayForward();
        }
        switch (eType)
        {
            case ESpecialMessageTipType.Type_Mission:
                {
                    // A string passed as params arrives as vParams[0].
                    m_SpecialLabel.text = vParams[0].ToString();
                }
                break;
        }
        m_bIsInit = true;
    }

    public void ReInit(ESpecialMessageTipType eType, params object[] vParams)
    {
        m_TotalTime = 0;
        m_BgIcon.alpha = 0;
        m_TweemAlpha.ResetToBeginning();
        m_TweemAlpha.PlayForward();
        switch (eType)
        {
            case ESpecialMessageTipType.Type_Mission:
                {
                    m_SpecialLabel.text = vParams[0].ToString();
                }
                break;
        }
    }

    public void RecycleItem()
    {
        m_bIsInit = false;
        m_BgIcon.alpha = 0;
        // Type_Invalid keeps the owner's same-type search from matching a recycled item.
        TipType = ESpecialMessageTipType.Type_Invalid;
        transform.localPosition = Vector3.zero;

        // m_Logic must have been set by the owner, or this line throws a NullReferenceException.
        m_Logic.RecycleItem(this);
    }
}
