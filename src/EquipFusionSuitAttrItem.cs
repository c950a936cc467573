/*
 * Fills one suit-bonus block: a heading for the suit tier plus up to three attribute name/value
 * rows taken from the fusion attribute table. Init colours the block by whether the tier is
 * reached and hides rows whose attribute id is -1. It reports back a height of 30 per shown row,
 * and can play an upgrade effect and recentre a scroll view on this block. The reached tier count
 * comes from the local fusion manager or, for another player, from curSuitCount.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;
using System.Linq;
using System.Text;

public class EquipFusionSuitAttrItem : ComponentBase
{
    private UILabel m_TypeLabel;
    private List<UILabel> m_AttrNameList;
    private List<UILabel> m_AttrValueList;
    /// <summary>
    /// Effect anchors; filled only when the AttributeList has at least three objects, skipping null
    /// ones.
    /// </summary>
    List<GameObject> m_AttrEffectList;
    string effectName = "WSUIeffect/WS_UI_shuxingtisheng_01";

    public override void Awake()
    {
        m_AttrNameList = new List<UILabel>();
        m_AttrValueList = new List<UILabel>();
        m_AttrEffectList = new List<GameObject>();
        // The lists are created before InitAttr so it can fill them.
        InitAttr();
    }

    private void InitAttr()
    {
        // Label layout: 0 to 2 are attribute names, 3 to 5 their values, and 6 is the tier
        // heading.
        AttributeList attrList = GetAttrList();
        List<UILabel> lst = attrList.m_lstLabel;
        List<GameObject> lstGb = attrList.m_lstGameObj;
        m_AttrNameList.Clear();
        m_AttrNameList.Add(lst[0]);
        m_AttrNameList.Add(lst[1]);
        m_AttrNameList.Add(lst[2]);

        m_AttrValueList.Clear();
        m_AttrValueList.Add(lst[3]);
        m_AttrValueList.Add(lst[4]);
        m_AttrValueList.Add(lst[5]);

        m_TypeLabel = lst[6];
        if (lstGb != null && lstGb.Count >= 3)
        {
            m_AttrEffectList.Clear();
            if (lstGb[0] != null)
            {
                m_AttrEffectList.Add(lstGb[0]);
            }
            if (lstGb[1] != null)
            {
                m_AttrEffectList.Add(lstGb[1]);
            }
            if (lstGb[2] != null)
            {
                m_AttrEffectList.Add(lstGb[2]);
            }
        }
    }

    public void Init(out int heigh, int suitIndex, int baseId, bool isOtherPlayer = false, int curSuitCount = -1, UICenterOnChild center = null, bool isNeedEffect = false)
    {
        heigh = 0;
        int suitCount = 0;
        //判断是否需要使用自身激活的装备套数
        if (!isOtherPlayer)
            suitCount = GameManager.gameManager.EquipFusionManager.GetSuitCount(baseId);
        else
            suitCount = curSuitCount;

        // Reduces to baseId * 100 + suitIndex - 1; e.g. baseId 2 with suitIndex 1 gives row 200,
        // and with suitIndex 3 gives 202.
        int attrId = baseId * 100 + 1 - 1 + suitIndex - 1;
        var data = DataInstance<Tab_EquipFusionAttr>.Instance.GetDataById(attrId);
        if (data == null)
            return;

        string color = "[818181ff]";
        // Tiers up to the reached count take the second colour prefix; with suitCount 2, tiers 1
        // and 2 use it and tier 3 keeps the first.
        if (suitIndex <= suitCount)
        {
            color = "[5fffb9ff]";
        }

        StringBuilder strb = MyStrBuilder.Get();
        strb.Append(color);
        strb.Append(string.Format(StrDictionary.GetClientDictionaryString("#{60000040}", suitIndex)));
        string str = strb.ToString();
        MyStrBuilder.Recycle(strb);
        m_TypeLabel.text = str;

        // Only three label pairs exist, so SuitAttrIdList is expected to hold at most three
        // entries.
        for (int i = 0; i < data.SuitAttrIdList.Count; ++i)
        {
            if (data.SuitAttrIdList[i] != -1)
            {
                m_AttrNameList[i].text = UIManager.GetAttrNameById(data.SuitAttrIdList[i]);
                UITool.AdjustLabelXSpace(m_AttrNameList[i], "：");
                // The colour prefix is added after AdjustLabelXSpace has reformatted the name
                // text.
                m_AttrNameList[i].text = color + m_AttrNameList[i].text;
                strb = MyStrBuilder.Get();
                strb.Append(color);
                strb.Append("+ ");
                strb.Append(UIManager.GetAttrValueTxt(data.SuitAttrValueList[i], (EPropertyType)data.SuitAttrIdList[i], 0));
                str = strb.ToString();
                MyStrBuilder.Recycle(strb);

                m_AttrValueList[i].text = str;

                m_AttrNameList[i].gameObject.SetActive(true);
                m_AttrValueList[i].gameObject.SetActive(true);

                // The effect plays only on the tier equal to the current count, i.e. the most
                // recently reached one.
                if (suitIndex == (int)suitCount && isNeedEffect)
                {
                    EffectManager.Instance.CreateEffect(effectName, m_AttrEffectList[i], 0, effectName, 1000);
                }

                heigh += 30;
            }
            else
            {
                m_AttrNameList[i].gameObject.SetActive(false);
                m_AttrValueList[i].gameObject.SetActive(false);
            }
        }

        // Both the reached tier and the one before it call CenterOn, so whichever of them runs
        // Init last decides the centre.
        if (center != null && (suitIndex == suitCount || suitIndex == (suitCount - 1)))
        {
            center.CenterOn(this.transform);
        }
    }
}
