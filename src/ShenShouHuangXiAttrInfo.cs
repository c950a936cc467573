/*
 * Drives one attribute row in a panel: Awake caches the child widgets, then an update call fills
 * the name and current value. When the Tab_ShouHuangXiLevelUp table has a row at configId + 1, it
 * also fills the next value and shows the arrow and effect holder. Both update methods rename the
 * GameObject to the config id. ShowAttrEffect checks the visibility an update left behind, so it
 * belongs after one.
 */
using Shark;
using UnityEngine;
public class ShenShouHuangXiAttrInfo : ComponentBase
{
    private UILabel m_AttrName;

    private UILabel m_OldAttr;

    private UILabel m_NewAttr;

    private GameObject m_AttrSprite;

    private GameObject m_Effect;

    private readonly string EFFECT_NAME_Attr = "WS_UI_shuxingtisheng_01_tip";

    private int m_ConfigId;

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        // transform.Find returns null when no child has that exact name, so each lookup fails at
        // once if the prefab hierarchy changes.
        m_AttrName = transform.Find("AttrName").GetComponent<UILabel>();
        m_OldAttr = transform.Find("OldAttr").GetComponent<UILabel>();
        m_NewAttr = transform.Find("NewAttr").GetComponent<UILabel>();
        m_AttrSprite = transform.Find("AttrSprite").gameObject;
        m_Effect = transform.Find("Effect").gameObject;
    }

    //更新品质进阶 等级信息
    public void UpdateAttrLevel(int configId)
    {
        m_ConfigId = configId;
        base.gameObject.name = m_ConfigId.ToString();

        UIManager.SetLabel(m_AttrName, UITool.GetFormatAttrName(1663117, true));
        // The low four digits are shown as the level, so configId 20005 shows "5".
        UIManager.SetLabel(m_OldAttr, (configId % 10000).ToString());

        // A missing next row marks the top level: the arrow, new value and effect holder are all
        // hidden.
        Tab_ShouHuangXiLevelUp nextConfig = DataInstance<Tab_ShouHuangXiLevelUp>.Instance.GetDataById(configId + 1);
        if (nextConfig == null)
        {
            m_AttrSprite.SetActive(false);
            m_NewAttr.gameObject.SetActive(false);
            m_Effect.SetActive(false);
        }
        else
        {
            UIManager.SetLabel(m_NewAttr, (configId % 10000 + 1).ToString());
            m_NewAttr.gameObject.SetActive(true);
            m_AttrSprite.SetActive(true);
            m_Effect.SetActive(true);
        }
    }

    //更新兽魂星阵 星级信息
    public void UpdateAttrInfo(int configId, int attrId, int attrValue, int index = 0)
    {
        m_ConfigId = configId;
        base.gameObject.name = m_ConfigId.ToString();

        UIManager.SetLabel(m_AttrName, UITool.GetFormatAttrName(attrId, true));
        UIManager.SetLabel(m_OldAttr, UIManager.GetAttrValueTxt(attrValue, (EPropertyType)attrId));
        // Ids from 10000 to 19999 never show a comparison, whatever the table holds.
        if (m_ConfigId / 10000 == 1)
        {
            m_AttrSprite.SetActive(false);
            m_NewAttr.gameObject.SetActive(false);
            m_Effect.SetActive(false);
        }
        else
        {
            Tab_ShouHuangXiLevelUp curConfig = DataInstance<Tab_ShouHuangXiLevelUp>.Instance.GetDataById(configId);
            // Returning here leaves the arrow, new value and effect visibility as the previous
            // call set them.
            if (curConfig == null)
                return;
            //总共要显示两级的信息，一级是当前装备本身等级，另外一级就是下一级的信息
            Tab_ShouHuangXiLevelUp nextConfig = DataInstance<Tab_ShouHuangXiLevelUp>.Instance.GetDataById(configId + 1);
            if (nextConfig == null)
            {
                m_AttrSprite.SetActive(false);
                m_NewAttr.gameObject.SetActive(false);
                m_Effect.SetActive(false);
            }
            else
            {
                int nextAttrType = nextConfig.AttrIdList[index];
                // index must be valid in both rows' lists; for example, next 150 and current 120
                // give "+30", formatted by the next row's attribute type.
                int diffValue = nextConfig.AttrValueList[index] - curConfig.AttrValueList[index];
                if (diffValue > 0)
                {
                    UIManager.SetLabel(m_NewAttr, "+" + UIManager.GetAttrValueTxt(diffValue, (EPropertyType)nextAttrType));
                }
                m_NewAttr.gameObject.SetActive(diffValue > 0);
                m_AttrSprite.SetActive(diffValue > 0);

                // The effect holder is shown only if this row's value at the same index rose over
                // the previous row's.
                Tab_ShouHuangXiLevelUp prevConfig = DataInstance<Tab_ShouHuangXiLevelUp>.Instance.GetDataById(configId - 1);
                if (prevConfig != null)
                {
                    int diffValue2 = curConfig.AttrValueList[index] - prevConfig.AttrValueList[index];
                    m_Effect.SetActive(diffValue2 > 0);
                }
                else
                {
                    m_Effect.SetActive(false);
                }
            }
        }
    }

    public void ShowAttrEffect()
    {
        if (!gameObject.activeSelf)
        {
            return;
        }
        if (!m_Effect.activeSelf)
        {
            return;
        }
        // The effect is parented to m_Effect, so it appears where that holder sits.
        EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_Attr, m_Effect, 0, EFFECT_NAME_Attr, 1000);
    }
}
