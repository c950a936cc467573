/*
 * Fills one suit tip panel for an equipment fusion base. It shows the base's name with a
 * dictionary suffix, the suit count out of 10, and one row per attribute. Awake has to run before
 * Init, because it finds the grid, the row template and both labels. Init calls SaveAttrData to
 * add up attribute values from the suit records and from the player's fusion entries for that
 * base. It then fills one grid row from each entry of the two parallel lists.
 */
using System.Collections.Generic;
using System.Text;
using Shark;
using UnityEngine;

public class EquipFusionTipsAttrItem : ComponentBase
{
	private UILabel m_suitName;

	private UILabel m_suitCount;

	private UIGrid m_attrGrid;

	private GameObject m_attrPref;

	private List<int> m_AllAtt;

	private List<int> m_AllAttNum;

	private GameObject itemRoot01;

	public override void Awake()
	{
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(gameObject);
		}
		InitAttr();
	}

	private void InitAttr()
	{
		AttributeList attrList = GetAttrList();
		List<UILabel> lstLabel = attrList.m_lstLabel;
		List<GameObject> lstGameObj = attrList.m_lstGameObj;
		// The list order is fixed: object 0 must carry a UIGrid and object 1 is the row template,
		// while label 0 shows the name and label 1 the count.
		m_attrGrid = lstGameObj[0].GetComponent<UIGrid>();
		m_attrPref = lstGameObj[1];
		m_suitName = lstLabel[0];
		m_suitCount = lstLabel[1];
	}

	public void Init(int baseId)
	{
		Tab_EquipFusionBase dataById = DataInstance<Tab_EquipFusionBase>.Instance.GetDataById(baseId);
		if (dataById == null)
		{
			return;
		}
		int suitCount = GameManager.gameManager.EquipFusionManager.GetSuitCount(baseId);
		m_suitName.text = dataById.Name + StrDictionary.GetClientDictionaryString(60000041);
		StringBuilder stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append("(");
		stringBuilder.Append(suitCount);
		stringBuilder.Append("/10)");
		string value = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		m_suitCount.text = value;
		// Suit records are keyed baseId*100 + n, and the end is excluded. For example, baseId 3
		// with suitCount 2 reads ids 300 and 301, and a count of 0 reads none.
		SaveAttrData(baseId, baseId * 100, baseId * 100 + suitCount);
		// Rows from an earlier Init are hidden first, so that only this call's attributes show.
		NGUITools.HideChildren(m_attrGrid, itemRoot01);
		for (int i = 0; i < m_AllAtt.Count; i++)
		{
			GameObject child = NGUITools.GetChild(m_attrGrid.gameObject, itemRoot01, m_attrPref);
			Transform transform = child.transform;
			UILabel component = transform.Find("Attr").GetComponent<UILabel>();
			UILabel component2 = transform.Find("Cur").GetComponent<UILabel>();
			component.text = UIManager.GetAttrNameById(m_AllAtt[i]);
			UITool.AdjustLabelXSpace(component, "：");
			stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append("+ ");
			stringBuilder.Append(UIManager.GetAttrValueTxt(m_AllAttNum[i], (EPropertyType)m_AllAtt[i]));
			value = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			component2.text = value;
		}
		// Reposition comes after the loop so the grid lays out the rows just filled.
		m_attrGrid.Reposition();
	}

	private void SaveAttrData(int baseId, int fusionStartId, int fusionEndId)
	{
		// The lists are parallel: m_AllAttNum[k] holds the running total for the id m_AllAtt[k].
		// Both are rebuilt on every call.
		m_AllAtt = new List<int>();
		m_AllAttNum = new List<int>();
		for (int i = fusionStartId; i < fusionEndId; i++)
		{
			Tab_EquipFusionAttr dataById = DataInstance<Tab_EquipFusionAttr>.Instance.GetDataById(i);
			if (dataById == null)
			{
				continue;
			}
			for (int j = 0; j < dataById.SuitAttrIdList.Count; j++)
			{
				// Negative ids are skipped. A repeated id adds to its existing total, so each id
				// appears once, in first-seen order.
				if (dataById.SuitAttrIdList[j] >= 0)
				{
					if (m_AllAtt.Contains(dataById.SuitAttrIdList[j]))
					{
						for (int k = 0; k < m_AllAtt.Count; k++)
						{
							if (m_AllAtt[k] == dataById.SuitAttrIdList[j])
							{
								m_AllAttNum[k] += dataById.SuitAttrValueList[j];
								break;
							}
						}
					}
					else
					{
						m_AllAtt.Add(dataById.SuitAttrIdList[j]);
						m_AllAttNum.Add(dataById.SuitAttrValueList[j]);
					}
				}
			}
		}
		// The second pass adds the plain AttrIdList values of every fusion id the player holds for
		// this base into the same totals.
		List<SMDEquipFusionData> equipFusionData = GameManager.gameManager.PlayerDataPool.EquipFusionData;
		for (int l = 0; l < equipFusionData.Count; l++)
		{
			if (equipFusionData[l].FustionBaseId != baseId)
			{
				continue;
			}
			for (int m = 0; m < equipFusionData[l].EquipFusionIdList.Count; m++)
			{
				Tab_EquipFusionAttr dataById2 = DataInstance<Tab_EquipFusionAttr>.Instance.GetDataById(equipFusionData[l].EquipFusionIdList[m]);
				if (dataById2 == null)
				{
					continue;
				}
				for (int n = 0; n < dataById2.AttrIdList.Count; n++)
				{
					if (dataById2.AttrIdList[n] < 0)
					{
						continue;
					}
					if (m_AllAtt.Contains(dataById2.AttrIdList[n]))
					{
						for (int num = 0; num < m_AllAtt.Count; num++)
						{
							if (m_AllAtt[num] == dataById2.AttrIdList[n])
							{
								m_AllAttNum[num] += dataById2.AttrValueList[n];
								break;
							}
						}
					}
					else
					{
						m_AllAtt.Add(dataById2.AttrIdList[n]);
						m_AllAttNum.Add(dataById2.AttrValueList[n]);
					}
				}
			}
		}
	}
}
