/*
 * Fills one tooltip block for an equipment-fusion suit with a title, a suit count, up to three
 * attribute rows for one component and five suit-attribute entries. As it goes it adds up Height,
 * which places the divider line. Awake collects the widgets by fixed index. Init reads the local
 * player's state through EquipFusionManager, while InitOtherPlayer evaluates data supplied for
 * another player. Height is public, so the total is available once an init call has finished.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using Games.LogicObj;
using Games.Item;
using Games.GlobeDefine;
using Shark;
using UnityEngine;

public class FusionTipsItem : ComponentBase
{
    private UILabel                      m_SuitTitle;
    private UILabel                      m_SuitCountTitle;
    private List<UILabel>                m_AttrNameList;
    private List<UILabel>                m_AttrValueList;

    private List<EquipFusionSuitAttrItem> m_AttrItems;
    private UITable                      m_table;
    private GameObject                   m_Line;

    /// <summary>
    /// Each init call resets this to 25, adds 30 for each shown attribute row, then adds the height
    /// each suit entry reports.
    /// </summary>
    public int Height { get; set; }

    /// <summary>
    /// Name and value labels pair by index, so m_AttrNameList[i] and m_AttrValueList[i] always
    /// describe the same attribute.
    /// </summary>
    public override void Awake()
    {
        m_AttrNameList      = new List<UILabel>();
        m_AttrValueList     = new List<UILabel>();
        m_AttrItems         = new List<EquipFusionSuitAttrItem>();
        AttributeList m_Att = GetAttrList(); 
        m_SuitTitle         = m_Att.m_lstLabel[0];
        m_SuitCountTitle    = m_Att.m_lstLabel[1];

        m_AttrNameList.Clear();
        m_AttrNameList.Add(m_Att.m_lstLabel[2]);
        m_AttrNameList.Add(m_Att.m_lstLabel[3]);
        m_AttrNameList.Add(m_Att.m_lstLabel[4]);

        m_AttrValueList.Clear();
        m_AttrValueList.Add(m_Att.m_lstLabel[5]);
        m_AttrValueList.Add(m_Att.m_lstLabel[6]);
        m_AttrValueList.Add(m_Att.m_lstLabel[7]);

        m_AttrItems.Clear();
        m_AttrItems.Add(CheckAndAddComp<EquipFusionSuitAttrItem>(m_Att.m_lstGameObj[0]));
        m_AttrItems.Add(CheckAndAddComp<EquipFusionSuitAttrItem>(m_Att.m_lstGameObj[1]));
        m_AttrItems.Add(CheckAndAddComp<EquipFusionSuitAttrItem>(m_Att.m_lstGameObj[2]));
        m_AttrItems.Add(CheckAndAddComp<EquipFusionSuitAttrItem>(m_Att.m_lstGameObj[3]));
        m_AttrItems.Add(CheckAndAddComp<EquipFusionSuitAttrItem>(m_Att.m_lstGameObj[4]));

        m_table             = m_Att.m_lstGameObj[5].GetComponent<UITable>();
        m_Line              = m_Att.m_lstGameObj[6];

    }

    /// <summary>
    /// Shows the local player's suit count and whether this component's attribute is active.
    /// </summary>
    public void Init(int baseId, int componentId)
    {
        Height = 25;
        var baseData = DataInstance<Tab_EquipFusionBase>.Instance.GetDataById(baseId);
        if(baseData == null) return;
        int suitCount = GameManager.gameManager.EquipFusionManager.GetSuitCount(baseId);

        string effectColor = "[5fffb9ff]";
        // A suit count of zero switches the count label to a different colour code.
        if(suitCount == 0)
        {
            effectColor = "[FF5D6Bff]";
        }
        m_SuitTitle.text          = StrDictionary.GetClientDictionaryString(30003009, baseData.Name);
        m_SuitCountTitle.text     = StrDictionary.GetClientDictionaryString(30003012, suitCount.ToString());
        UIManager.SetLabelColor(m_SuitCountTitle, effectColor);
        // The attribute row id joins suit and component, so base 7 with component 3 reads row 703.
        int attrId                = baseId * 100 + componentId;
        Tab_EquipFusionAttr attrData = DataInstance<Tab_EquipFusionAttr>.Instance.GetDataById(attrId);
        // Without an attribute row the titles stay set, Height stays 25 and the line is not moved.
        if(attrData == null) return;
        effectColor               = "[818181ff]";
        if(GameManager.gameManager.EquipFusionManager.IsActivited(attrId, baseId))
        {
            effectColor             = "[5fffb9ff]";
        }
        // AttrIdList may hold at most three entries, since only three label pairs exist. An id of
        // -1 marks an empty slot and hides its row.
        for( int i = 0; i < attrData.AttrIdList.Count; i++ )
        {
            if(attrData.AttrIdList[i] != -1)
            {
                m_AttrNameList[i].text = UIManager.GetAttrNameById(attrData.AttrIdList[i]);
                UITool.AdjustLabelXSpace(m_AttrNameList[i],"：");
                var sb = MyStrBuilder.Get();
                sb.Append("+ ");
                sb.Append(UIManager.GetAttrValueTxt(attrData.AttrValueList[i], (EPropertyType)attrData.AttrIdList[i], 0));
                var str = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_AttrValueList[i].text = str;
                m_AttrNameList[i].gameObject.SetActive(true);
                m_AttrValueList[i].gameObject.SetActive(true);
                Height += 30;
            }
            else
            {
                m_AttrNameList[i].gameObject.SetActive(false);
                m_AttrValueList[i].gameObject.SetActive(false);
            }

            // Colour is applied to hidden rows as well, so a later call that shows them finds them
            // already coloured.
            UIManager.SetLabelColor(m_AttrNameList[i],effectColor);
            UIManager.SetLabelColor(m_AttrValueList[i],effectColor);
        }

        int AttrHeigh = 0;
        // The five suit entries receive tiers (i + 1) * 2, that is 2, 4, 6, 8 and 10, and each
        // reports its height through the out argument.
        for( int i = 0; i < m_AttrItems.Count; i++ )
        {
            int temp = 0;
            m_AttrItems[i].Init(out temp, (i + 1) * 2, baseId);
            AttrHeigh += temp;
        }

        Height += AttrHeigh;

        // The line sits Height units below the origin; two shown rows and entries reporting 40 in
        // total give 25 + 60 + 40 = 125.
        m_Line.transform.localPosition = new Vector3(0, -Height, 0);

        m_table.Reposition();
    }

    /// <summary>
    /// Same layout as Init, but the suit count comes from vList and activation from efData, and the
    /// suit entries are told they show another player along with that suit count.
    /// </summary>
    public void InitOtherPlayer(int baseId, int componentId, SMDEquipFusionData efData, List<SMDEquipFusionData> vList)
    {
        Height = 25;
        var baseData = DataInstance<Tab_EquipFusionBase>.Instance.GetDataById(baseId);
        if(baseData == null) return;
        int suitCount = GameManager.gameManager.EquipFusionManager.GetOtherPlayerSuitCount(baseId, vList);

        string effectColor = "[5fffb9ff]";
        if(suitCount == 0)
        {
            effectColor = "[FF5D6Bff]";
        }
        m_SuitTitle.text          = StrDictionary.GetClientDictionaryString(30003009, baseData.Name);
        m_SuitCountTitle.text     = StrDictionary.GetClientDictionaryString(30003012, suitCount.ToString());
        UIManager.SetLabelColor(m_SuitCountTitle, effectColor);
        int attrId                = baseId * 100 + componentId;
        Tab_EquipFusionAttr attrData = DataInstance<Tab_EquipFusionAttr>.Instance.GetDataById(attrId);
        if(attrData == null) return;
        effectColor               = "[818181ff]";
        if(GameManager.gameManager.EquipFusionManager.OtherPlayerIsActivited(attrId, efData))
        {
            effectColor             = "[5fffb9ff]";
        }
        for( int i = 0; i < attrData.AttrIdList.Count; i++ )
        {
            if(attrData.AttrIdList[i] != -1)
            {
                m_AttrNameList[i].text = UIManager.GetAttrNameById(attrData.AttrIdList[i]);
                UITool.AdjustLabelXSpace(m_AttrNameList[i],"：");
                var sb = MyStrBuilder.Get();
                sb.Append("+ ");
                sb.Append(UIManager.GetAttrValueTxt(attrData.AttrValueList[i], (EPropertyType)attrData.AttrIdList[i], 0));
                var str = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_AttrValueList[i].text = str;
                m_AttrNameList[i].gameObject.SetActive(true);
                m_AttrValueList[i].gameObject.SetActive(true);
                Height += 30;
            }
            else
            {
                m_AttrNameList[i].gameObject.SetActive(false);
                m_AttrValueList[i].gameObject.SetActive(false);
            }

            UIManager.SetLabelColor(m_AttrNameList[i],effectColor);
            UIManager.SetLabelColor(m_AttrValueList[i],effectColor);
        }

        int AttrHeigh = 0;
        for( int i = 0; i < m_AttrItems.Count; i++ )
        {
            int temp = 0;
            m_AttrItems[i].Init(out temp, (i + 1) * 2, baseId, true, suitCount);
            AttrHeigh += temp;
        }

        Height += AttrHeigh;

        m_Line.transform.localPosition = new Vector3(0, -Height, 0);

        m_table.Reposition();
    }

    /// <summary>
    /// Hides the divider line.
    /// </summary>
    public void HideLine()
    {
        m_Line.SetActive(false);
    }
}
