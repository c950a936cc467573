/*
 * Shows an item's decompose yield in a tip as a count label, a title and a money icon, all bound
 * from the AttributeList in Awake. Each InitFenJie overload reads the count from a different
 * source and sets BaseAttrHeight to 60 for the parent's layout.
 */
using Shark;
using System.Collections.Generic;
using UnityEngine;

public class JieYuanFenJieTip : ComponentBase
{
    public int BaseAttrHeight { get; set; }

    private UILabel m_FenJie;
    private GameObject m_Line;
    private UILabel m_Title;
    private UISprite m_Icon;

    public override void Awake()
    {
        SetAttributes();
    }

    void SetAttributes()
    {
        // The count label is taken from the first GameObject entry, not the label list, whose
        // first entry is the title.
        AttributeList attr = GetAttrList();
        List<UILabel> lst = attr.m_lstLabel;
        List<UISprite> lstSprite = attr.m_lstSprite;
        ///设置背景
        m_FenJie = attr.m_lstGameObj[0].GetComponent<UILabel>();
        m_Title = lst[0];
        m_Icon = lstSprite[0];
    }

    public void InitFenJie(Tab_JieYuanBase vData)
    {
        BaseAttrHeight = 60;
        m_FenJie.text = vData.Decompose.ToString();
    }

    public void CloseLine()
    {
    }

    public void InitFenJie(SMDOldGodItemUnit vUnit)
    {
        BaseAttrHeight = 60;
        if(m_FenJie != null)
        {
            m_FenJie.text = GameManager.gameManager.PlayerDataPool.GuShenData.GetItemDecomposeCount(vUnit).ToString();
        }

        if(m_Title != null)
        {
            m_Title.text = StrDictionary.GetClientDictionaryString(1662174);
        }

        if(m_Icon != null)
        {
            // If the item row is missing, the method returns before the icon is set, after the
            // count and title are already filled.
            Tab_OldGodItemBase temp = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(vUnit.Id);
            if (temp == null)
                return;
            m_Icon.spriteName = Utils.GetMoneyIcon((MONEYTYPE)69);
        }
    }

    public void InitFenJie(Tab_OldGodDiamondBase vBase)
    {
        BaseAttrHeight = 60;
        if (m_FenJie != null)
        {
            m_FenJie.text = vBase.Decompose.ToString();
        }

        if (m_Title != null)
        {
            m_Title.text = StrDictionary.GetClientDictionaryString(1662174);
        }

        if (m_Icon != null)
        {
            m_Icon.spriteName = Utils.GetMoneyIcon((MONEYTYPE)70);
        }
    }
}
