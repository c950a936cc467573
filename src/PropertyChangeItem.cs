/*
 * Animates one floating row that has a "Plus" label group and a "Minus" label group. Init fills a
 * group for an attribute change and starts a timed sequence that ItemUpdate advances while its
 * owner calls it: the object is shown after a delay, then its alpha and position tweens start a
 * step later. Init_Exp and Init_YuanShenExp put an experience amount and a bonus percentage into
 * the plus group, and skip the work when neither the amount nor the rate has changed. m_bIsMoving
 * marks the row as busy until the owning PropertyChangeLogic resets it.
 */
using System.Text;
using UnityEngine;
using Shark;

public class PropertyChangeItem : ComponentBase
{
    /// <summary>
    /// True from Init until the owner resets it; ItemUpdate does nothing while it is false, and the
    /// owner skips rows while it is true.
    /// </summary>
    public bool m_bIsMoving = false;

    /// <summary>
    /// Set by the owner for experience rows only; RecycleExpGameObj does nothing while it is null.
    /// </summary>
    public PropertyChangeLogic Logic = null;
    #region 组件
    public UILabel m_plusSymbolLabel;
    public UILabel m_plusNameLabel;
    public UILabel m_plusValueLabel;

    public UILabel m_minusSymbolLabel;
    public UILabel m_minusNameLabel;
    public UILabel m_minusValueLabel;

    private GameObject m_plusObj;
    private GameObject m_minusObj;

    private TweenAlpha m_TweenAlpha;
    private TweenPosition m_TweenPos;
    #endregion

    private float m_Time = 0f;

    private bool bPlay = false;
    private float m_fDelayTime = 0f;

    int Index;
    private bool bShow = false;

    /// <summary>
    /// -1 means no experience has been shown yet; together with the last rate it lets repeat calls
    /// skip redundant label updates.
    /// </summary>
    long m_nLastExp = -1;

    long m_nLastYuanShenExp = -1;
    float m_nLastExpRate = 0f;
    float m_nLastYuanShenExpRate = 0f;
    /// <summary>
    /// Needs "Plus" and "Minus" children, each with SymbolLabel, NameLabel and ValueLabel, plus a
    /// TweenAlpha and a TweenPosition on this object.
    /// </summary>
    public override void Awake()
    {
        m_plusObj = transform.Find("Plus").gameObject;
        m_minusObj = transform.Find("Minus").gameObject;

        Transform plus = transform.Find("Plus");
        Transform minus = transform.Find("Minus");

        m_plusSymbolLabel = plus.Find("SymbolLabel").GetComponent<UILabel>();
        m_plusNameLabel = plus.Find("NameLabel").GetComponent<UILabel>();
        m_plusValueLabel = plus.Find("ValueLabel").GetComponent<UILabel>();

        m_minusSymbolLabel = minus.Find("SymbolLabel").GetComponent<UILabel>();
        m_minusNameLabel = minus.Find("NameLabel").GetComponent<UILabel>();
        m_minusValueLabel = minus.Find("ValueLabel").GetComponent<UILabel>();

        m_TweenAlpha = gameObject.GetComponent<TweenAlpha>();
        m_TweenPos = gameObject.GetComponent<TweenPosition>();
    }

    StringBuilder sb = new StringBuilder();
    /// <summary>
    /// 每帧贞更新
    /// </summary>
    public void ItemUpdate(float n)
    {
        if (!m_bIsMoving) return;

        // Two stages timed from Init: with delay 1.0, Index 2 and n 0.11, the row appears after
        // 1.0 s and its tweens start after 1.0+0.5+0.22 = 1.72 s. An Index of -1 starts them n
        // seconds sooner.
        if (Time.time - m_Time > m_fDelayTime && !bShow)
        {
            bShow = true;
            gameObject.SetActive(true);
        }

        // bPlay makes the tweens start only once per Init.
        if (bShow && Time.time - m_Time > m_fDelayTime + 0.5f + Index * n && !bPlay)
        {
            bPlay = true;
            m_TweenAlpha.enabled = true;
            m_TweenAlpha.PlayForward();

            m_TweenPos.enabled = true;
            m_TweenPos.PlayForward();
        }
    }

    public void Init(int nPropertyId, long nValue, int nIndex,float fDelayTime)
    {
        m_Time = Time.time;
        m_bIsMoving = true;
        bPlay = false;
        bShow = false;
        Index = nIndex;
        m_fDelayTime = fDelayTime;

        // Zero takes the minus branch; fDamageReduce swaps the signs, so a positive change shows
        // "-". The value shown is the absolute amount.
        if (nValue > 0)
        {
            m_plusObj.SetActive(true);
            m_minusObj.SetActive(false);

            m_plusSymbolLabel.text = "+";
            if (nPropertyId == (int)EPropertyType.fDamageReduce)
            {
                m_plusSymbolLabel.text = "-";
            }
            m_plusNameLabel.text = StrDictionary.GetClientDictionaryString(nPropertyId);
            m_plusValueLabel.text = UIManager.GetAttrValueTxt(System.Math.Abs(nValue), (EPropertyType)nPropertyId);
            // Places the value 5 units right of the end of the name label: a name at (10,0) with
            // width 80 puts the value at (95,0).
            m_plusValueLabel.transform.localPosition = m_plusNameLabel.transform.localPosition + new Vector3(m_plusNameLabel.width + 5, 0);
        }
        else
        {
            m_plusObj.SetActive(false);
            m_minusObj.SetActive(true);

            m_minusSymbolLabel.text = "-";
            if (nPropertyId == (int) EPropertyType.fDamageReduce)
            {
                m_minusSymbolLabel.text = "+";
            }
            m_minusNameLabel.text = StrDictionary.GetClientDictionaryString(nPropertyId);
            m_minusValueLabel.text = UIManager.GetAttrValueTxt(System.Math.Abs(nValue), (EPropertyType)nPropertyId);
            m_minusValueLabel.transform.localPosition = m_minusNameLabel.transform.localPosition + new Vector3(m_minusNameLabel.width + 5, 0);
        }
    }

    public void Init_Exp(long nExp)
    {
        // Exact float comparison of the rate; the same amount shown at a changed rate still
        // redraws.
        if (m_nLastExp == nExp && m_nLastExpRate == GameManager.Instance.PlayerDataPool.ExpRate)
            return;


        m_plusObj.SetActive(true);
        m_minusObj.SetActive(false);

        // The symbol and name are set only on the first call; later calls rewrite just the value
        // text.
        if (m_nLastExp == -1)
        {
            m_plusSymbolLabel.text = string.Empty;
            m_plusNameLabel.text = StrDictionary.GetClientDictionaryString(1662305);
        }

        m_plusValueLabel.text = nExp.ToString();
        if (GameManager.Instance.PlayerDataPool.ExpRate > 1)
        {
            // ExpRate 1.5 with 1200 experience shows "1200 (+50%)"; N0 rounds to a whole number.
            m_plusValueLabel.text += string.Format(" (+{0:N0}%)", (GameManager.Instance.PlayerDataPool.ExpRate - 1) * 100);
        }

        m_nLastExp = nExp;
        m_nLastExpRate = GameManager.Instance.PlayerDataPool.ExpRate;
        return;
    }

    public void Init_YuanShenExp(long nExp,int type)
    {
        if (m_nLastYuanShenExp == nExp && m_nLastYuanShenExpRate == GameManager.Instance.PlayerDataPool.AttrData.YuanShenAddExpRate)
            return;
        
        m_plusObj.SetActive(true);
        m_minusObj.SetActive(false);

        if (m_nLastYuanShenExp == -1)
        {
            m_plusSymbolLabel.text = string.Empty;
            m_plusNameLabel.text = StrDictionary.GetClientDictionaryString(194006);
        }

        m_plusValueLabel.text = nExp.ToString();
        // This rate is divided by 100 instead, so 2500 shows "+25%", and the suffix is added only
        // for the dead, offline and task award types.
        if (GameManager.Instance.PlayerDataPool.AttrData.YuanShenAddExpRate > 1)
        {
            if (type == (int)AwardType.AwardTypeDead ||
                type == (int)AwardType.ActiveTypeOffline ||
                type == (int)AwardType.AwardTypeTask)
            {
                m_plusValueLabel.text +=
                    string.Format(" (+{0:N0}%)",
                        GameManager.Instance.PlayerDataPool.AttrData.YuanShenAddExpRate / 100);
            }
        }

        m_nLastYuanShenExp = nExp;
        m_nLastYuanShenExpRate = GameManager.Instance.PlayerDataPool.AttrData.YuanShenAddExpRate;
        return;
    }

    public void RecycleExpGameObj()
    {
        // Called when the position tween finishes, which returns the row to its owner.
        if (Logic != null)
            Logic.RecycleItem(this);
    }
}
