using System.Collections;
using UnityEngine;

/// <summary>
/// A combat power figure on a panel: the first label of its attribute list shows the number, the
/// second (when there is one) the selected root's number. The number is shown in full or
/// shortened to Wan / Yi (Utils.GetCombatString), and may count up to the new value.
/// </summary>
public class CombatShow : ComponentBase
{
    public float AnimTime = 0.5f;

    private UILabel m_Label;
    private UILabel m_SelectRootLabel;
    private IEnumerator m_Anim;
    private long m_Combat = 0;
    private int m_UIId = 0;

    public long Combat
    {
        get { return m_Combat; }
    }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        if (attrList != null && attrList.m_lstLabel.Count > 0)
        {
            m_Label = attrList.m_lstLabel[0];
            m_SelectRootLabel = attrList.m_lstLabel.Count > 1 ? attrList.m_lstLabel[1] : null;
        }
        else
        {
            m_Label = gameObject.GetComponentInChildren<UILabel>(true);
        }
    }

    /// <summary>Shows nCombat; bAnim counts up from the value shown, bShort shortens it; nUIId is the window it belongs to.</summary>
    public void SetCombat(long nCombat, bool bAnim = false, bool bShort = false, int nUIId = 0)
    {
        long from = m_Combat;
        m_Combat = nCombat;
        m_UIId = nUIId;
        if (m_Anim != null)
        {
            RemoveCoroutine(m_Anim);
            m_Anim = null;
        }
        if (bAnim && from != nCombat)
        {
            m_Anim = CountUp(from, nCombat, bShort);
            AddAndProcessCoroutine(m_Anim);
        }
        else
        {
            Show(m_Label, nCombat, bShort);
        }
    }

    public void SetSelectRootCombat(long nCombat, bool bAnim = false, bool bShort = false)
    {
        Show(m_SelectRootLabel != null ? m_SelectRootLabel : m_Label, nCombat, bShort);
    }

    private IEnumerator CountUp(long nFrom, long nTo, bool bShort)
    {
        float t = 0f;
        while (t < AnimTime)
        {
            Show(m_Label, nFrom + (long)((nTo - nFrom) * (t / AnimTime)), bShort);
            yield return null;
            t += Time.deltaTime;
        }
        Show(m_Label, nTo, bShort);
        m_Anim = null;
    }

    private void Show(UILabel label, long nCombat, bool bShort)
    {
        if (label != null)
        {
            label.text = bShort ? Utils.GetCombatString(nCombat) : nCombat.ToString();
        }
    }
}
