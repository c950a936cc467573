/*
 * Fills a tooltip section of four attribute rows under a title, for several kinds of item, and
 * places a divider line below the rows that are shown. Awake takes the labels and the divider from
 * the attribute list once. After that, each public Init method resets the combat-power totals and
 * the section height to 40, then writes every row through one of three shared row writers, and
 * finally moves the divider to minus that height. A row writer hides a row when the id is
 * negative; otherwise it shows the row and adds 25 to the miracle or XiLian height, so it must run
 * after the reset. Most attributes arrive packed into one number whose low digits hold the
 * attribute id, and the digit split differs by item kind.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class MiracleOrXiLianAttrTip : ComponentBase
{
	private UILabel m_TitleLabel;

	/// <summary>
	/// The four attribute rows in display order, filled by InitInspector from labels 2 to 5; every
	/// Init loop runs over all of them, so rows beyond the data are hidden rather than left stale.
	/// </summary>
	private List<UILabel> m_AttrList;

	/// <summary>
	/// Subtitle shown only by the InitRandomMiracleAttr overloads, which activate it; its text is
	/// replaced only for some qualities, so otherwise it keeps whatever it showed before.
	/// </summary>
	private UILabel m_RandomTitle;

	/// <summary>
	/// Divider placed at y = -height after each Init; CloseLine deactivates it, and no Init method
	/// turns it back on.
	/// </summary>
	private GameObject m_Line;

	/// <summary>
	/// Five hex label colours; SetXiLianColor maps qualities 1 to 5 onto them in order, and several
	/// Init methods pass the same literals directly.
	/// </summary>
	private const string AttrQuality_1 = "34BA45";

	private const string AttrQuality_2 = "4263DC";

	private const string AttrQuality_3 = "AB3CDA";

	private const string AttrQuality_4 = "EF7725";

	private const string AttrQuality_5 = "F93F4C";

	/// <summary>
	/// Running height of the miracle section: reset to 40 by each miracle Init, then raised by 25
	/// for each shown row.
	/// </summary>
	public int MiracleAttrHeight { get; set; }

	/// <summary>
	/// Same running height for the XiLian section, reset only by InitXiLianAttr.
	/// </summary>
	public int XiLianAttrHeight { get; set; }

	/// <summary>
	/// Sum of CalcCombatPowerByAdd over the shown miracle rows; the random-preview Inits reset it
	/// but add nothing.
	/// </summary>
	public float BaseCombatPower { get; set; }

	/// <summary>
	/// Combat-power sum for XiLian rows, filled only by InitXiLianAttr.
	/// </summary>
	public float AddCombatPower { get; set; }

	private void InitAttr()
	{
		// Must run before InitInspector, which adds the rows to this list.
		m_AttrList = new List<UILabel>();
	}

	private void InitInspector()
	{
		// Label slots are fixed by position: 0 is the title, 1 the random subtitle, 2 to 5 the
		// attribute rows, and game object 0 the divider.
		AttributeList attrList = GetAttrList();
		List<GameObject> lstGameObj = attrList.m_lstGameObj;
		List<UILabel> lstLabel = attrList.m_lstLabel;
		m_TitleLabel = lstLabel[0];
		m_RandomTitle = lstLabel[1];
		for (int i = 0; i < 4; i++)
		{
			m_AttrList.Add(lstLabel[2 + i]);
		}
		m_Line = lstGameObj[0];
	}

	public override void Awake()
	{
		InitAttr();
		InitInspector();
	}

	/// <summary>
	/// Each entry packs id and value: id = entry % 100 and value = entry / 100, so 12345 gives id
	/// 45 and value 123; the whole entry is passed on for value formatting.
	/// </summary>
	public void InitMiracleAttr(Shark.SMDShenShouItem vEquipItem)
	{
		AddCombatPower = 0f;
		BaseCombatPower = 0f;
		m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662199, null);
		MiracleAttrHeight = 40;
		Shark.Tab_ShenShouEquipBase dataById = Shark.DataInstance<Shark.Tab_ShenShouEquipBase>.Instance.GetDataById(vEquipItem.Id);
		// Returns before any row or the divider is touched, so those keep the previous item's
		// state.
		if (dataById == null)
		{
			return;
		}
		for (int i = 0; i < m_AttrList.Count; i++)
		{
			if (i < vEquipItem.AttrAndValue.Count)
			{
				SetAttr(m_AttrList[i], vEquipItem.AttrAndValue[i] % 100, vEquipItem.AttrAndValue[i], true);
				// Rows below StarCount take one colour and the rest another.
				if (i < vEquipItem.StarCount)
				{
					m_AttrList[i].color = Utils.GetColorByString("AB3CDA");
				}
				else
				{
					m_AttrList[i].color = Utils.GetColorByString("4263DC");
				}
				BaseCombatPower += Shark.MyUtility.CalcCombatPowerByAdd(vEquipItem.AttrAndValue[i] / 100, vEquipItem.AttrAndValue[i] % 100);
			}
			else
			{
				SetAttr(m_AttrList[i], -1, -1, true);
			}
		}
		m_Line.transform.localPosition = new Vector3(0f, -MiracleAttrHeight);
	}

	public void InitShenQiAttr(int nShenQiId, int nShenQiLvl)
	{
		AddCombatPower = 0f;
		BaseCombatPower = 0f;
		m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662200, null);
		MiracleAttrHeight = 40;
		// Table key joins id and level, e.g. id 12 at level 3 gives 12003.
		int id = nShenQiId * 1000 + nShenQiLvl;
		Shark.Tab_ArtifactBaseLevelUp dataById = Shark.DataInstance<Shark.Tab_ArtifactBaseLevelUp>.Instance.GetDataById(id);
		if (dataById != null)
		{
			for (int i = 0; i < m_AttrList.Count; i++)
			{
				if (i == 0)
				{
					// Only entries 3 and 4 of the level-up row are shown, in rows 0 and 1; a
					// negative id hides the row.
					if (dataById.AttrIdList[3] >= 0)
					{
						// Repacks value and id for display as value * 10000 + id, e.g. value 50
						// and id 7 give 500007.
						SetAttr(m_AttrList[i], dataById.AttrIdList[3], dataById.AttrValueList[3] * 10000 + dataById.AttrIdList[3], true);
						m_AttrList[i].color = Utils.GetColorByString("AB3CDA");
						BaseCombatPower += Shark.MyUtility.CalcCombatPowerByAdd(dataById.AttrValueList[3], dataById.AttrIdList[3]);
					}
					else
					{
						SetAttr(m_AttrList[i], -1, -1, true);
					}
				}
				else if (i == 1)
				{
					if (dataById.AttrIdList[4] >= 0)
					{
						SetAttr(m_AttrList[i], dataById.AttrIdList[4], dataById.AttrValueList[4] * 10000 + dataById.AttrIdList[4], true);
						m_AttrList[i].color = Utils.GetColorByString("AB3CDA");
						BaseCombatPower += Shark.MyUtility.CalcCombatPowerByAdd(dataById.AttrValueList[4], dataById.AttrIdList[4]);
					}
					else
					{
						SetAttr(m_AttrList[i], -1, -1, true);
					}
				}
				else
				{
					SetAttr(m_AttrList[i], -1, -1, true);
				}
			}
		}
		m_Line.transform.localPosition = new Vector3(0f, -MiracleAttrHeight);
	}

	public void InitMiracleAttr(Shark.SMDBenYuanItemUnit vEquipItem)
	{
		AddCombatPower = 0f;
		BaseCombatPower = 0f;
		m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662199, null);
		MiracleAttrHeight = 40;
		// A null item is allowed: it skips the table lookup and all row updates, and leaves only
		// the title and the divider at y = -40.
		Shark.Tab_BenYuanItemBase dataById = (vEquipItem != null) ? Shark.DataInstance<Shark.Tab_BenYuanItemBase>.Instance.GetDataById(vEquipItem.Id) : null;
		if (dataById == null && vEquipItem != null)
		{
			return;
		}
		if (vEquipItem != null && vEquipItem.AttrAndValue != null)
		{
			int count = vEquipItem.AttrAndValue.Count;
			for (int i = 0; i < m_AttrList.Count; i++)
			{
				if (i < count)
				{
					SetAttr(m_AttrList[i], vEquipItem.AttrAndValue[i] % 100, vEquipItem.AttrAndValue[i], true);
					// Colour comes from the item's quality and star count and the row index.
					UIManager.SetLabelColor(m_AttrList[i], GameManager.Instance.ColorManager.GetAttrColor(dataById.Quality, vEquipItem.StarCount, i));
					BaseCombatPower += Shark.MyUtility.CalcCombatPowerByAdd(vEquipItem.AttrAndValue[i] / 100, vEquipItem.AttrAndValue[i] % 100);
				}
				else
				{
					SetAttr(m_AttrList[i], -1, -1, true);
				}
			}
		}
		m_Line.transform.localPosition = new Vector3(0f, -MiracleAttrHeight);
	}

	public void InitMiracleAttr(Games.Item.CItem vEquipItem)
	{
		AddCombatPower = 0f;
		BaseCombatPower = 0f;
		m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662199, null);
		MiracleAttrHeight = 40;
		if (vEquipItem != null && vEquipItem.ArtifactAttrList != null)
		{
			int count = vEquipItem.ArtifactAttrList.Count;
			// ShenZhuang items fill at most three rows, reading entries 3 to 5 at quality 6 or
			// above and entries 2 to 4 below it.
			if (vEquipItem.GetEquipAttrTab.IsShenZhuang)
			{
				if (vEquipItem.GetQuality() >= 6)
				{
					for (int i = 0; i < m_AttrList.Count; i++)
					{
						if (i < 3 && i + 3 < count)
						{
							// Here id = entry % 1000 and the combat value = entry / 10000, e.g.
							// 1230045 gives id 45 and value 123.
							SetAttr(m_AttrList[i], vEquipItem.ArtifactAttrList[i + 3] % 1000, vEquipItem.ArtifactAttrList[i + 3], true);
							UIManager.SetLabelColor(m_AttrList[i], GameManager.Instance.ColorManager.GetShenZhuangMiracleAttrColor(vEquipItem, i));
							BaseCombatPower += Shark.MyUtility.CalcCombatPowerByAdd(vEquipItem.ArtifactAttrList[i + 3] / 10000, vEquipItem.ArtifactAttrList[i + 3] % 1000);
						}
						else
						{
							SetAttr(m_AttrList[i], -1, -1, true);
						}
					}
				}
				else
				{
					for (int j = 0; j < m_AttrList.Count; j++)
					{
						if (j < 3 && j + 2 < count)
						{
							SetAttr(m_AttrList[j], vEquipItem.ArtifactAttrList[j + 2] % 1000, vEquipItem.ArtifactAttrList[j + 2], true);
							UIManager.SetLabelColor(m_AttrList[j], GameManager.Instance.ColorManager.GetShenZhuangMiracleAttrColor(vEquipItem, j));
							BaseCombatPower += Shark.MyUtility.CalcCombatPowerByAdd(vEquipItem.ArtifactAttrList[j + 2] / 10000, vEquipItem.ArtifactAttrList[j + 2] % 1000);
						}
						else
						{
							SetAttr(m_AttrList[j], -1, -1, true);
						}
					}
				}
			}
			else
			{
				for (int k = 0; k < m_AttrList.Count; k++)
				{
					if (k < count)
					{
						// Non-ShenZhuang items use the two-digit split: id = entry % 100, value =
						// entry / 100.
						SetAttr(m_AttrList[k], vEquipItem.ArtifactAttrList[k] % 100, vEquipItem.ArtifactAttrList[k], true);
						UIManager.SetEquipExAttrColorByQuality(m_AttrList[k], vEquipItem, k);
						BaseCombatPower += Shark.MyUtility.CalcCombatPowerByAdd(vEquipItem.ArtifactAttrList[k] / 100, vEquipItem.ArtifactAttrList[k] % 100);
					}
					else
					{
						SetAttr(m_AttrList[k], -1, -1, true);
					}
				}
			}
		}
		m_Line.transform.localPosition = new Vector3(0f, -MiracleAttrHeight);
	}

	public void InitRandomMiracleAttr(Shark.Tab_BenYuanItemBase vBenYuanData)
	{
		AddCombatPower = 0f;
		BaseCombatPower = 0f;
		m_RandomTitle.gameObject.SetActive(true);
		m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662199, null);
		MiracleAttrHeight = 40;
		// Tips key, e.g. Component 3, Step 2, Quality 5 gives 23000 + 20 + 5 = 23025.
		int id = (20 + vBenYuanData.Component) * 1000 + vBenYuanData.Step * 10 + vBenYuanData.Quality;
		Shark.Tab_EquipTips dataById = Shark.DataInstance<Shark.Tab_EquipTips>.Instance.GetDataById(id);
		if (dataById != null)
		{
			// Quality 5 matches both tests: it sets the subtitle and takes the plain branch; above
			// 5 the row text also has string 1662202 replaced by 1662203.
			if (vBenYuanData.Quality >= 5)
			{
				m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662201, null);
			}
			if (vBenYuanData.Quality <= 5)
			{
				for (int i = 0; i < m_AttrList.Count; i++)
				{
					if (i < 3)
					{
						// Passing true for random makes SetAttr prefix the row with string
						// 1662209; only the first three tip entries are shown.
						SetAttr(m_AttrList[i], dataById.AttrValueList[i] % 100, dataById.AttrValueList[i], true, true);
						UIManager.SetLabelColor(m_AttrList[i], "[5FFFB9ff]");
						continue;
					}
					SetAttr(m_AttrList[i], -1, -1, true, true);
				}
			}
			else
			{
				for (int j = 0; j < m_AttrList.Count; j++)
				{
					if (j < 3)
					{
						SetAttr(m_AttrList[j], dataById.AttrValueList[j] % 100, dataById.AttrValueList[j], true, true);
						UIManager.SetLabelColor(m_AttrList[j], "[5FFFB9ff]");
						m_AttrList[j].text = m_AttrList[j].text.Replace(StrDictionary.GetClientDictionaryString(1662202, null), StrDictionary.GetClientDictionaryString(1662203, null));
					}
					else
					{
						SetAttr(m_AttrList[j], -1, -1, true, true);
					}
				}
			}
		}
		m_Line.transform.localPosition = new Vector3(0f, -MiracleAttrHeight);
	}

	public void InitRandomMiracleAttr(Shark.Tab_ShenShouEquipBase vShenShouData)
	{
		AddCombatPower = 0f;
		BaseCombatPower = 0f;
		m_RandomTitle.gameObject.SetActive(true);
		m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662199, null);
		MiracleAttrHeight = 40;
		// Unlike the other overloads, this return comes before the divider is moved.
		if (vShenShouData == null)
		{
			return;
		}
		// Tips key, e.g. Component 2, Quality 4 gives 1200 + 4 = 1204.
		int id = (10 + vShenShouData.Component) * 100 + vShenShouData.Quality;
		Shark.Tab_EquipTips dataById = Shark.DataInstance<Shark.Tab_EquipTips>.Instance.GetDataById(id);
		if (dataById != null)
		{
			if (vShenShouData.Quality >= 5)
			{
				m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662201, null);
			}
			if (vShenShouData.Quality <= 5)
			{
				for (int i = 0; i < m_AttrList.Count; i++)
				{
					if (i < 3)
					{
						SetAttr(m_AttrList[i], dataById.AttrValueList[i] % 100, dataById.AttrValueList[i], true, true);
						UIManager.SetLabelColor(m_AttrList[i], "[5FFFB9ff]");
						continue;
					}
					SetAttr(m_AttrList[i], -1, -1, true, true);
				}
			}
			else
			{
				for (int j = 0; j < m_AttrList.Count; j++)
				{
					if (j < 3)
					{
						SetAttr(m_AttrList[j], dataById.AttrValueList[j] % 100, dataById.AttrValueList[j], true, true);
						UIManager.SetLabelColor(m_AttrList[j], "[5FFFB9ff]");
						m_AttrList[j].text = m_AttrList[j].text.Replace(StrDictionary.GetClientDictionaryString(1662202, null), StrDictionary.GetClientDictionaryString(1662203, null));
					}
					else
					{
						SetAttr(m_AttrList[j], -1, -1, true, true);
					}
				}
			}
		}
		m_Line.transform.localPosition = new Vector3(0f, -MiracleAttrHeight);
	}

	public void InitRandomMiracleAttr(Games.Item.CItem vEquipItem)
	{
		AddCombatPower = 0f;
		BaseCombatPower = 0f;
		m_RandomTitle.gameObject.SetActive(true);
		m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662199, null);
		MiracleAttrHeight = 40;
		int id = -1;
		// Quality 6 uses a wider key with the tier level, e.g. JieLvl 2, Component 3 gives 60203;
		// other qualities use quality * 100 + Component, e.g. 503.
		id = ((vEquipItem.GetQuality() != 6) ? (vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.Component) : (vEquipItem.GetQuality() * 10000 + vEquipItem.GetEquipAttrTab.JieLvl * 100 + vEquipItem.GetEquipAttrTab.Component));
		Shark.Tab_EquipTips dataById = Shark.DataInstance<Shark.Tab_EquipTips>.Instance.GetDataById(id);
		if (dataById != null)
		{
			// The key uses GetQuality, while both switches read the common item table's quality;
			// qualities not listed leave the subtitle and the rows untouched.
			switch (vEquipItem.GetCommonItemTab.Quality)
			{
			case 3:
				m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662204, null);
				break;
			case 4:
				m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662205, null);
				break;
			case 5:
				m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662201, null);
				break;
			case 6:
				m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662207, null);
				break;
			}
			switch (vEquipItem.GetCommonItemTab.Quality)
			{
			case 3:
			case 4:
			case 5:
				// For qualities 3 to 5, the star count only picks the colour of the three rows.
				if (vEquipItem.GetEquipAttrTab.StarCount >= 3)
				{
					for (int i = 0; i < m_AttrList.Count; i++)
					{
						if (i < 3)
						{
							SetAttr(m_AttrList[i], dataById.AttrValueList[i] % 100, dataById.AttrValueList[i], true, true);
							UIManager.SetLabelColor(m_AttrList[i], "[FC70FFff]");
							if (vEquipItem.GetEquipAttrTab.StarCount >= 3)
							{
								m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202, null), StrDictionary.GetClientDictionaryString(1662203, null));
							}
						}
						else
						{
							SetAttr(m_AttrList[i], -1, -1, true, true);
						}
					}
				}
				else
				{
					for (int j = 0; j < m_AttrList.Count; j++)
					{
						if (j < 3)
						{
							SetAttr(m_AttrList[j], dataById.AttrValueList[j] % 100, dataById.AttrValueList[j], true, true);
							UIManager.SetLabelColor(m_AttrList[j], "[5FFFB9ff]");
							if (vEquipItem.GetEquipAttrTab.StarCount >= 3)
							{
								m_AttrList[j].text = m_AttrList[j].text.Replace(StrDictionary.GetClientDictionaryString(1662202, null), StrDictionary.GetClientDictionaryString(1662203, null));
							}
						}
						else
						{
							SetAttr(m_AttrList[j], -1, -1, true, true);
						}
					}
				}
				break;
			case 6:
			case 7:
			case 8:
			case 9:
				// For qualities 6 to 9, row 0 shows tip entry 3 and rows 1 to 3 show entries 0 to
				// 2, all with the string replacement; the star count picks the colour of rows 1 to
				// 3.
				if (vEquipItem.GetEquipAttrTab.StarCount >= 3)
				{
					SetAttr(m_AttrList[0], dataById.AttrValueList[3] % 100, dataById.AttrValueList[3], true, true);
					UIManager.SetLabelColor(m_AttrList[0], "[FAB76Aff]");
					m_AttrList[0].text = m_AttrList[0].text.Replace(StrDictionary.GetClientDictionaryString(1662202, null), StrDictionary.GetClientDictionaryString(1662203, null));
					for (int l = 1; l < m_AttrList.Count; l++)
					{
						if (l < 4)
						{
							SetAttr(m_AttrList[l], dataById.AttrValueList[l - 1] % 100, dataById.AttrValueList[l - 1], true, true);
							UIManager.SetLabelColor(m_AttrList[l], "[FC70FFff]");
							m_AttrList[l].text = m_AttrList[l].text.Replace(StrDictionary.GetClientDictionaryString(1662202, null), StrDictionary.GetClientDictionaryString(1662203, null));
						}
						else
						{
							SetAttr(m_AttrList[l], -1, -1, true, true);
						}
					}
				}
				else
				{
					SetAttr(m_AttrList[0], dataById.AttrValueList[3] % 100, dataById.AttrValueList[3], true, true);
					UIManager.SetLabelColor(m_AttrList[0], "[FAB76Aff]");
					m_AttrList[0].text = m_AttrList[0].text.Replace(StrDictionary.GetClientDictionaryString(1662202, null), StrDictionary.GetClientDictionaryString(1662203, null));
					for (int n = 1; n < m_AttrList.Count; n++)
					{
						if (n < 4)
						{
							SetAttr(m_AttrList[n], dataById.AttrValueList[n - 1] % 100, dataById.AttrValueList[n - 1], true, true);
							UIManager.SetLabelColor(m_AttrList[n], "[5FFFB9ff]");
							m_AttrList[n].text = m_AttrList[n].text.Replace(StrDictionary.GetClientDictionaryString(1662202, null), StrDictionary.GetClientDictionaryString(1662203, null));
						}
						else
						{
							SetAttr(m_AttrList[n], -1, -1, true, true);
						}
					}
				}
				break;
			}
		}
		m_Line.transform.localPosition = new Vector3(0f, -MiracleAttrHeight);
	}

	public void InitXiLianAttr(List<long> vAttrList)
	{
		m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662208, null);
		XiLianAttrHeight = 40;
		AddCombatPower = 0f;
		BaseCombatPower = 0f;
		for (int i = 0; i < m_AttrList.Count; i++)
		{
			if (i < vAttrList.Count)
			{
				// Entries are longs split as id = entry % 1000 / 10 and value = entry / 10, e.g.
				// 123456 gives id 45 and value 12345, and 12345 / 100 = 123 goes into combat
				// power.
				int nAttrId = (int)(vAttrList[i] % 1000 / 10);
				int nAttrValue = (int)(vAttrList[i] / 10);
				m_AttrList[i].color = Utils.GetColorByString("34BA45");
				// Passing false makes the height count go to XiLianAttrHeight, which this method
				// reset; MiracleAttrHeight is left as it was.
				SetAttr(m_AttrList[i], nAttrId, nAttrValue, false);
				AddCombatPower += Shark.MyUtility.CalcCombatPowerByAdd(nAttrValue / 100, nAttrId);
			}
			else
			{
				SetAttr(m_AttrList[i], -1, -1, false);
			}
		}
		m_Line.transform.localPosition = new Vector3(0f, -XiLianAttrHeight);
	}

	private void SetXiLianColor(UILabel vLabel, int nQuality)
	{
		// Qualities outside 1 to 5 leave the label colour unchanged.
		switch (nQuality)
		{
		case 1:
			vLabel.color = Utils.GetColorByString("34BA45");
			break;
		case 2:
			vLabel.color = Utils.GetColorByString("4263DC");
			break;
		case 3:
			vLabel.color = Utils.GetColorByString("AB3CDA");
			break;
		case 4:
			vLabel.color = Utils.GetColorByString("EF7725");
			break;
		case 5:
			vLabel.color = Utils.GetColorByString("F93F4C");
			break;
		}
	}

	/// <summary>
	/// Shared row writer. A negative id hides the label and leaves the height unchanged. Every
	/// shown row adds 25 to the height of its section, which starts at 40. For example, three shown
	/// rows give 40 + 3*25 = 115, and the divider is then placed at y = -115. A shown row turns
	/// its label back on.
	/// </summary>
	private void SetAttr(UILabel vLabel, int nAttrId, int nAttrValue, bool bIsMiracle, bool bIsRandom = false)
	{
		if (nAttrId < 0)
		{
			UIChecker.SetActive(vLabel.gameObject, false);
			return;
		}
		UIChecker.SetActive(vLabel.gameObject, true);
		if (bIsMiracle)
		{
			MiracleAttrHeight += 25;
		}
		else
		{
			XiLianAttrHeight += 25;
		}
		// The pooled builder must be recycled after ToString, and before the text is stored.
		StringBuilder sb = MyStrBuilder.Get();
		if (bIsRandom)
		{
			sb.Append(StrDictionary.GetClientDictionaryString(1662209, null));
		}
		sb.Append(StrDictionary.GetClientDictionaryString(nAttrId, null));
		// Attribute id 55 is written with a minus sign, all others with a plus sign.
		if (nAttrId == 55)
		{
			sb.Append("-");
		}
		else
		{
			sb.Append("+");
		}
		sb.Append(UIManager.GetAttrValueTxtByAttrAndValue(nAttrValue));
		string text = sb.ToString();
		MyStrBuilder.Recycle(sb);
		vLabel.text = text;
	}

	public void CloseLine()
	{
		m_Line.SetActive(false);
	}

	public void InitRandomMiracleAttr(Shark.Tab_OldGodItemBase vItemBase)
	{
		AddCombatPower = 0f;
		BaseCombatPower = 0f;
		m_RandomTitle.gameObject.SetActive(true);
		MiracleAttrHeight = 40;
		m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662199, null);
		m_RandomTitle.text = StrDictionary.GetClientDictionaryString(430046, null);
		// Tips key, e.g. GodId 1, Component 2, Quality 6 gives 401000 + 200 + 6 = 401206.
		int id = (400 + vItemBase.GodId) * 1000 + vItemBase.Component * 100 + vItemBase.Quality;
		Shark.Tab_EquipTips dataById = Shark.DataInstance<Shark.Tab_EquipTips>.Instance.GetDataById(id);
		if (dataById != null)
		{
			for (int i = 0; i < m_AttrList.Count; i++)
			{
				// Rows are shown only where the tip row has an entry that is not negative, so a
				// short list hides the remaining rows.
				if (i < dataById.AttrValueList.Count && dataById.AttrValueList[i] > -1)
				{
					// Uses the three-digit id split (entry % 1000) and the thousand-based value
					// formatter.
					SetThousandAttr(m_AttrList[i], dataById.AttrValueList[i] % 1000, dataById.AttrValueList[i], true, true);
					UIManager.SetLabelColor(m_AttrList[i], "[00c200ff]");
					if (vItemBase.Quality == 6)
					{
						m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202, null), StrDictionary.GetClientDictionaryString(1662203, null));
					}
				}
				else
				{
					SetThousandAttr(m_AttrList[i], -1, -1, true, true);
				}
			}
		}
		m_Line.transform.localPosition = new Vector3(0f, -MiracleAttrHeight);
	}

	public void InitMiracleAttr(Shark.SMDOldGodItemUnit vEquipItem)
	{
		AddCombatPower = 0f;
		BaseCombatPower = 0f;
		MiracleAttrHeight = 40;
		// Returns before the title is set, so on a missing table row even the title keeps its old
		// text.
		Shark.Tab_OldGodItemBase dataById = Shark.DataInstance<Shark.Tab_OldGodItemBase>.Instance.GetDataById(vEquipItem.Id);
		if (dataById == null)
		{
			return;
		}
		int attrId = 0;
		int attrValue = 0;
		m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662199, null);
		for (int i = 0; i < m_AttrList.Count; i++)
		{
			if (vEquipItem.AttrAndValue.Count > i)
			{
				// Split at 1000, e.g. 25045 gives id 45 and value 25; the value is used unscaled
				// for combat power.
				attrId = vEquipItem.AttrAndValue[i] % 1000;
				attrValue = vEquipItem.AttrAndValue[i] / 1000;
				SetAttrXingZhang(m_AttrList[i], attrId, attrValue, true);
				UIManager.SetLabelColor(m_AttrList[i], GameManager.Instance.ColorManager.GetGuShenMiracleAttrColor(vEquipItem, i));
				BaseCombatPower += Shark.MyUtility.CalcCombatPowerByAdd(attrValue, attrId);
			}
			else
			{
				SetAttrXingZhang(m_AttrList[i], -1, -1, true);
			}
		}
		m_Line.transform.localPosition = new Vector3(0f, -MiracleAttrHeight);
	}

	/// <summary>
	/// Same visibility and height rules as SetAttr, but it builds the text by concatenation and
	/// formats the value with the thousand-based formatter.
	/// </summary>
	private void SetThousandAttr(UILabel vLabel, int nAttrId, int nAttrValue, bool bIsMiracle, bool bIsRandom = false)
	{
		if (nAttrId < 0)
		{
			vLabel.gameObject.SetActive(false);
			return;
		}
		vLabel.gameObject.SetActive(true);
		if (bIsMiracle)
		{
			MiracleAttrHeight += 25;
		}
		else
		{
			XiLianAttrHeight += 25;
		}
		string text = "";
		if (bIsRandom)
		{
			text += StrDictionary.GetClientDictionaryString(1662209, null);
		}
		text += StrDictionary.GetClientDictionaryString(nAttrId, null);
		text = ((nAttrId != 55) ? (text + "+" + UIManager.GetThousandAttrValueTxtByAttrAndValue(nAttrValue)) : (text + "-" + UIManager.GetThousandAttrValueTxtByAttrAndValue(nAttrValue)));
		vLabel.text = text;
	}

	/// <summary>
	/// Same rules again; the value is already unpacked and is formatted using the attribute id cast
	/// to EPropertyType.
	/// </summary>
	private void SetAttrXingZhang(UILabel vLabel, int nAttrId, int nAttrValue, bool bIsMiracle, bool bIsRandom = false)
	{
		if (nAttrId < 0)
		{
			vLabel.gameObject.SetActive(false);
			return;
		}
		vLabel.gameObject.SetActive(true);
		if (bIsMiracle)
		{
			MiracleAttrHeight += 25;
		}
		else
		{
			XiLianAttrHeight += 25;
		}
		string text = "";
		if (bIsRandom)
		{
			text += StrDictionary.GetClientDictionaryString(1662209, null);
		}
		text += StrDictionary.GetClientDictionaryString(nAttrId, null);
		text = ((nAttrId != 55) ? (text + "+" + UIManager.GetAttrValueTxt(nAttrValue, (Shark.EPropertyType)nAttrId)) : (text + "-" + UIManager.GetAttrValueTxt(nAttrValue, (Shark.EPropertyType)nAttrId)));
		vLabel.text = text;
	}
}
