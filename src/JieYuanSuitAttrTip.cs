/*
 * Fills a suit tooltip from table data and the player's suit progress, in one of two layouts.
 * InitSuitAttr looks up the suit and reads how many tiers are active and how many pieces are
 * equipped. It then hands off to SetNoPowerAttr (a name header plus the attribute rows) or
 * SetPowerAttr (attribute rows plus a combat-power total per tier). Both walk the tier rows under
 * EffectRoot and fill each attribute label through SetSuitAttr or SetPowerSuitAttr. Those helpers
 * grow the shared SuiHeight and AttrHeight counters, which InitSuitAttr must reset before each
 * fill. The text uses NGUI inline colour tags, where [RRGGBB] or [RRGGBBAA] starts a colour and
 * [-] ends it.
 */
using System.Text;
using Shark;
using UnityEngine;

public class JieYuanSuitAttrTip : ComponentBase
{
	private UILabel m_SuitName;

	private GameObject m_AttrRoot;

	private Transform m_AttrRootTr;

	/// <summary>
	/// Running vertical offset for the next tier row: each tier from index 1 on is placed at y =
	/// -SuiHeight. It grows by 30 per shown attribute label, and in the power layout also by 50 per
	/// tier.
	/// </summary>
	private int SuiHeight;

	/// <summary>
	/// Public accumulated height: 40, plus 25 for the name header, plus 25 per attribute shown by
	/// SetSuitAttr. The power layout never adds to it, so it stays at 40 there. Example: header
	/// plus 3 tiers of 2 attributes gives 40 + 25 + 6*25 = 215.
	/// </summary>
	public int AttrHeight;

	/// <summary>
	/// Row styles: an attribute of an active tier, an attribute of a tier not yet reached, and the
	/// combat-power total row for an active or an unreached tier.
	/// </summary>
	private enum ESuitAttrType
	{
		Type_Actice,
		Type_NoOpen,
		Type_Power,
		Type_PowerNoOpen
	}

	private string m_GrayColor = "[818181]";

	private string m_GreenColor = "[34BA45]";

	/// <summary>
	/// The children "Label" and "EffectRoot" must exist under this object, otherwise the chained
	/// GetComponent or gameObject access throws.
	/// </summary>
	public override void Awake()
	{
		m_SuitName = transform.Find("Label").GetComponent<UILabel>();
		m_AttrRoot = transform.Find("EffectRoot").gameObject;
		m_AttrRootTr = m_AttrRoot.transform;
	}

	/// <summary>
	/// Builds the tooltip for the suit an item belongs to. If the suit id has no table row, it
	/// returns before touching any state, leaving the previous content and heights in place.
	/// </summary>
	public void InitSuitAttr(Shark.Tab_JieYuanBase vData, bool bIsPower)
	{
		Tab_JieYuanSuitInfo dataById = DataInstance<Tab_JieYuanSuitInfo>.Instance.GetDataById(vData.SuitId);
		if (dataById == null)
		{
			return;
		}
		AttrHeight = 40;
		SuiHeight = 0;
		// Tiers whose index is below activeSuitCount are drawn as active; the equipped count only
		// feeds the header.
		int activeSuitCount = GameManager.gameManager.PlayerDataPool.JieYuanData.GetActiveSuitCount(vData.SuitId);
		int suitEquipCount = GameManager.gameManager.PlayerDataPool.JieYuanData.GetSuitEquipCount(vData.SuitId);
		if (!bIsPower)
		{
			m_SuitName.gameObject.SetActive(true);
			StringBuilder stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append(dataById.Name);
			stringBuilder.Append(" ");
			stringBuilder.Append(suitEquipCount);
            stringBuilder.Append("/");
			// The denominator is twice the tier count, e.g. ActiveCount 3 shows "Name 4/6".
			stringBuilder.Append(dataById.ActiveCount * 2);
			string text = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			m_SuitName.text = text;
			// Reserves 25 for the name header; the power layout hides the header and skips this.
			AttrHeight += 25;
			SetNoPowerAttr(dataById, activeSuitCount);
		}
		else
		{
			m_SuitName.gameObject.SetActive(false);
			SetPowerAttr(dataById, activeSuitCount);
		}
	}

	/// <summary>
	/// Same flow as the overload above, keyed by suit id directly; the header wraps the name in 【】
	/// with no space before the count.
	/// </summary>
	public void InitSuitAttr(int nSuitId, bool bIsPower)
	{
		Tab_JieYuanSuitInfo dataById = DataInstance<Tab_JieYuanSuitInfo>.Instance.GetDataById(nSuitId);
		if (dataById == null)
		{
			return;
		}
		// SuiHeight restarts at 0 here. AttrHeight restarts at its base height of 40.
		AttrHeight = 40;
		SuiHeight = 0;
		int activeSuitCount = GameManager.gameManager.PlayerDataPool.JieYuanData.GetActiveSuitCount(nSuitId);
		int suitEquipCount = GameManager.gameManager.PlayerDataPool.JieYuanData.GetSuitEquipCount(nSuitId);
		if (!bIsPower)
		{
			m_SuitName.gameObject.SetActive(true);
			StringBuilder stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append("【");
			stringBuilder.Append(dataById.Name);
			stringBuilder.Append("】");
			stringBuilder.Append(suitEquipCount);
			stringBuilder.Append("/");
			stringBuilder.Append(dataById.ActiveCount * 2);
			string text = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			m_SuitName.text = text;
			AttrHeight += 25;
			SetNoPowerAttr(dataById, activeSuitCount);
		}
		else
		{
			m_SuitName.gameObject.SetActive(false);
			SetPowerAttr(dataById, activeSuitCount);
		}
	}

	/// <summary>
	/// Power layout. Each tier's AttrList keeps child 0 for the combat-power total, and children
	/// 1.. hold attributes 0.. of the tier. So a list with 4 children can show at most 3
	/// attributes.
	/// </summary>
	private void SetPowerAttr(Tab_JieYuanSuitInfo vInfo, int nActiveCount)
	{
		for (int i = 0; i < m_AttrRootTr.childCount; i++)
		{
			Transform child = m_AttrRootTr.GetChild(i);
			// Rows past the suit's tier count are hidden, so the prefab needs at least ActiveCount
			// rows for every tier to show.
			if (i >= vInfo.ActiveCount)
			{
				child.gameObject.SetActive(false);
				continue;
			}
			Tab_JieYuanSuit dataById = DataInstance<Tab_JieYuanSuit>.Instance.GetDataById(vInfo.SuitIDList[i]);
			// A tier with no table row is skipped without changing its active state or advancing
			// SuiHeight.
			if (dataById == null)
			{
				continue;
			}
			child.gameObject.SetActive(true);
			// Uses the offset built up by earlier tiers; for tier 0 it is 0 after the reset in
			// InitSuitAttr.
			child.localPosition = new Vector3(0f, -SuiHeight, 0f);
			if (i < nActiveCount)
			{
				child.Find("Cut").localPosition = new Vector3(84f, 50f, 0f);
				UILabel component = child.Find("Title").GetComponent<UILabel>();
				StringBuilder stringBuilder = MyStrBuilder.Get();
				stringBuilder.Append("[5FFFB9FF]");
				// The title text takes (i + 1) * 2, so tiers 0, 1, 2 pass 2, 4, 6, the same
				// doubling as the header's denominator.
				stringBuilder.Append(StrDictionary.GetClientDictionaryString(1662216, (i + 1) * 2));
				string text = stringBuilder.ToString();
				MyStrBuilder.Recycle(stringBuilder);
				component.text = text;
				Transform child2 = child.Find("AttrList");
				float num = 0f;
				for (int j = 1; j < child2.childCount; j++)
				{
					Transform child3 = child2.GetChild(j);
					int num2 = j - 1;
					if (num2 < dataById.AttrIdList.Count)
					{
						child3.gameObject.SetActive(true);
						UILabel componentInChildren = child3.transform.Find("AttrValue").GetComponent<UILabel>();
						SetPowerSuitAttr(componentInChildren, dataById.AttrIdList[num2], dataById.AttrValueList[num2], ESuitAttrType.Type_Actice);
						// Sums each attribute's combat-power contribution; the total is truncated
						// to int when passed to the total row below.
						num += MyUtility.CalcCombatPowerByAdd(dataById.AttrValueList[num2], dataById.AttrIdList[num2]);
					}
					else
					{
						child3.gameObject.SetActive(false);
					}
				}
				// The total row is filled after the loop because it needs the finished sum.
				UILabel componentInChildren2 = child2.GetChild(0).transform.Find("AttrValue").GetComponent<UILabel>();
				SetPowerSuitAttr(componentInChildren2, -1, (int)num, ESuitAttrType.Type_Power);
				// Besides 30 per filled label, each tier adds 50. Example: 2 attributes plus the
				// total row gives 3*30 + 50 = 140 before the next tier.
				SuiHeight += 50;
				continue;
			}
			// The unreached-tier branch below mirrors the active one, changing only the title
			// colour and the row styles.
			child.Find("Cut").localPosition = new Vector3(84f, 50f, 0f);
			UILabel component2 = child.Find("Title").GetComponent<UILabel>();
			StringBuilder stringBuilder2 = MyStrBuilder.Get();
			stringBuilder2.Append("[B8D7FFFF]");
			stringBuilder2.Append(StrDictionary.GetClientDictionaryString(1662216, (i + 1) * 2));
			string text2 = stringBuilder2.ToString();
			MyStrBuilder.Recycle(stringBuilder2);
			component2.text = text2;
			Transform child4 = child.Find("AttrList");
			float num3 = 0f;
			for (int k = 1; k < child4.childCount; k++)
			{
				Transform child5 = child4.GetChild(k);
				int num4 = k - 1;
				if (num4 < dataById.AttrIdList.Count)
				{
					child5.gameObject.SetActive(true);
					UILabel componentInChildren3 = child5.transform.Find("AttrValue").GetComponent<UILabel>();
					SetPowerSuitAttr(componentInChildren3, dataById.AttrIdList[num4], dataById.AttrValueList[num4], ESuitAttrType.Type_NoOpen);
					num3 += MyUtility.CalcCombatPowerByAdd(dataById.AttrValueList[num4], dataById.AttrIdList[num4]);
				}
				else
				{
					child5.gameObject.SetActive(false);
				}
			}
			UILabel componentInChildren4 = child4.GetChild(0).transform.Find("AttrValue").GetComponent<UILabel>();
			SetPowerSuitAttr(componentInChildren4, -1, (int)num3, ESuitAttrType.Type_PowerNoOpen);
			SuiHeight += 50;
		}
	}

	/// <summary>
	/// Default layout without power totals: AttrList children map one-to-one onto attribute
	/// indices, and spacing comes only from the 30 per shown label that SetSuitAttr adds.
	/// </summary>
	private void SetNoPowerAttr(Tab_JieYuanSuitInfo vInfo, int nActiveCount)
	{
		for (int i = 0; i < m_AttrRootTr.childCount; i++)
		{
			Transform child = m_AttrRootTr.GetChild(i);
			if (i >= vInfo.ActiveCount)
			{
				child.gameObject.SetActive(false);
				continue;
			}
			Tab_JieYuanSuit dataById = DataInstance<Tab_JieYuanSuit>.Instance.GetDataById(vInfo.SuitIDList[i]);
			if (dataById == null)
			{
				continue;
			}
			child.gameObject.SetActive(true);
			Transform attrList = child.Find("AttrList");
			// Re-enables every attribute row first, since an earlier fill with more attributes may
			// have hidden some.
			for (int r = 0; r < attrList.childCount; r++)
			{
				attrList.GetChild(r).gameObject.SetActive(true);
			}
			if (i < nActiveCount)
			{
				UILabel component = child.Find("Title").GetComponent<UILabel>();
				StringBuilder stringBuilder = MyStrBuilder.Get();
				stringBuilder.Append("[5FFFB9FF]");
				stringBuilder.Append(StrDictionary.GetClientDictionaryString(1662216, (i + 1) * 2));
				string text = stringBuilder.ToString();
				MyStrBuilder.Recycle(stringBuilder);
				component.text = text;
				Transform child2 = child.Find("AttrList");
				// Only tier indices 0 to 4 have cases. A row at index 5 or higher is shown and
				// titled but neither positioned nor filled.
				switch (i)
				{
				case 0:
					// Vector2.zero converts to a Vector3 with z 0, which matches -SuiHeight at
					// this point since SuiHeight is 0 for tier 0.
					child.localPosition = Vector2.zero;
					for (int l = 0; l < child2.childCount; l++)
					{
						Transform child5 = child2.GetChild(l);
						if (l < dataById.AttrIdList.Count)
						{
							UILabel componentInChildren = child5.transform.Find("AttrValue").GetComponent<UILabel>();
							SetSuitAttr(componentInChildren, dataById.AttrIdList[l], dataById.AttrValueList[l], ESuitAttrType.Type_Actice);
						}
						else
						{
							// Rows beyond the tier's attribute list are hidden and add no height.
							child5.gameObject.SetActive(false);
						}
					}
					break;
				case 1:
					child.localPosition = new Vector3(0f, -SuiHeight, 0f);
					for (int m = 0; m < child2.childCount; m++)
					{
						Transform child6 = child2.GetChild(m);
						if (m < dataById.AttrIdList.Count)
						{
							UILabel componentInChildren2 = child6.transform.Find("AttrValue").GetComponent<UILabel>();
							SetSuitAttr(componentInChildren2, dataById.AttrIdList[m], dataById.AttrValueList[m], ESuitAttrType.Type_Actice);
						}
						else
						{
							child6.gameObject.SetActive(false);
						}
					}
					break;
				case 2:
					child.localPosition = new Vector3(0f, -SuiHeight, 0f);
					for (int n = 0; n < child2.childCount; n++)
					{
						Transform child7 = child2.GetChild(n);
						if (n < dataById.AttrIdList.Count)
						{
							UILabel componentInChildren3 = child7.transform.Find("AttrValue").GetComponent<UILabel>();
							SetSuitAttr(componentInChildren3, dataById.AttrIdList[n], dataById.AttrValueList[n], ESuitAttrType.Type_Actice);
						}
						else
						{
							child7.gameObject.SetActive(false);
						}
					}
					break;
				case 3:
					child.localPosition = new Vector3(0f, -SuiHeight, 0f);
					for (int j = 0; j < child2.childCount; j++)
					{
						Transform child3 = child2.GetChild(j);
						if (j < dataById.AttrIdList.Count)
						{
							UILabel componentInChildren4 = child3.transform.Find("AttrValue").GetComponent<UILabel>();
							SetSuitAttr(componentInChildren4, dataById.AttrIdList[j], dataById.AttrValueList[j], ESuitAttrType.Type_Actice);
						}
						else
						{
							child3.gameObject.SetActive(false);
						}
					}
					break;
				case 4:
					child.localPosition = new Vector3(0f, -SuiHeight, 0f);
					for (int num = 0; num < child2.childCount; num++)
					{
						Transform child4 = child2.GetChild(num);
						if (num < dataById.AttrIdList.Count)
						{
							UILabel componentInChildren5 = child4.transform.Find("AttrValue").GetComponent<UILabel>();
							SetSuitAttr(componentInChildren5, dataById.AttrIdList[num], dataById.AttrValueList[num], ESuitAttrType.Type_Actice);
						}
						else
						{
							child4.gameObject.SetActive(false);
						}
					}
					break;
				}
				continue;
			}
			UILabel component2 = child.Find("Title").GetComponent<UILabel>();
			StringBuilder stringBuilder2 = MyStrBuilder.Get();
			stringBuilder2.Append("[B8D7FFFF]");
			stringBuilder2.Append(StrDictionary.GetClientDictionaryString(1662216, (i + 1) * 2));
			string text2 = stringBuilder2.ToString();
			MyStrBuilder.Recycle(stringBuilder2);
			component2.text = text2;
			Transform child8 = child.Find("AttrList");
			// Unreached tiers follow the same index cases, but their rows use the Type_NoOpen
			// style.
			switch (i)
			{
			case 0:
				child.localPosition = Vector2.zero;
				for (int m = 0; m < child8.childCount; m++)
				{
					Transform child5 = child8.GetChild(m);
					if (m < dataById.AttrIdList.Count)
					{
						UILabel componentInChildren4 = child5.transform.Find("AttrValue").GetComponent<UILabel>();
						SetSuitAttr(componentInChildren4, dataById.AttrIdList[m], dataById.AttrValueList[m], ESuitAttrType.Type_NoOpen);
					}
					else
					{
						child5.gameObject.SetActive(false);
					}
				}
				break;
			case 1:
				child.localPosition = new Vector3(0f, -SuiHeight, 0f);
				for (int j = 0; j < child8.childCount; j++)
				{
					Transform child6 = child8.GetChild(j);
					if (j < dataById.AttrIdList.Count)
					{
						UILabel componentInChildren5 = child6.transform.Find("AttrValue").GetComponent<UILabel>();
						SetSuitAttr(componentInChildren5, dataById.AttrIdList[j], dataById.AttrValueList[j], ESuitAttrType.Type_NoOpen);
					}
					else
					{
						child6.gameObject.SetActive(false);
					}
				}
				break;
			case 2:
				child.localPosition = new Vector3(0f, -SuiHeight, 0f);
				for (int num = 0; num < child8.childCount; num++)
				{
					Transform child7 = child8.GetChild(num);
					if (num < dataById.AttrIdList.Count)
					{
						UILabel componentInChildren = child7.transform.Find("AttrValue").GetComponent<UILabel>();
						SetSuitAttr(componentInChildren, dataById.AttrIdList[num], dataById.AttrValueList[num], ESuitAttrType.Type_NoOpen);
					}
					else
					{
						child7.gameObject.SetActive(false);
					}
				}
				break;
			case 3:
				child.localPosition = new Vector3(0f, -SuiHeight, 0f);
				for (int k = 0; k < child8.childCount; k++)
				{
					Transform child3 = child8.GetChild(k);
					if (k < dataById.AttrIdList.Count)
					{
						UILabel componentInChildren2 = child3.transform.Find("AttrValue").GetComponent<UILabel>();
						SetSuitAttr(componentInChildren2, dataById.AttrIdList[k], dataById.AttrValueList[k], ESuitAttrType.Type_NoOpen);
					}
					else
					{
						child3.gameObject.SetActive(false);
					}
				}
				break;
			case 4:
				child.localPosition = new Vector3(0f, -SuiHeight, 0f);
				for (int l = 0; l < child8.childCount; l++)
				{
					Transform child2 = child8.GetChild(l);
					if (l < dataById.AttrIdList.Count)
					{
						UILabel componentInChildren3 = child2.transform.Find("AttrValue").GetComponent<UILabel>();
						SetSuitAttr(componentInChildren3, dataById.AttrIdList[l], dataById.AttrValueList[l], ESuitAttrType.Type_NoOpen);
					}
					else
					{
						child2.gameObject.SetActive(false);
					}
				}
				break;
			}
		}
	}

	/// <summary>
	/// Formats one row for the default layout and adds its height. A negative id hides the label
	/// and adds nothing, except in the Type_Power style. Only Type_Actice and Type_NoOpen are
	/// passed in from SetNoPowerAttr.
	/// </summary>
	private void SetSuitAttr(UILabel vLabel, int nAttrId, int nAttrValue, ESuitAttrType eType)
	{
		if (nAttrId < 0 && eType != ESuitAttrType.Type_Power)
		{
			vLabel.gameObject.SetActive(false);
			return;
		}
		// Height is counted before formatting, so every label that is not hidden adds 30 to
		// SuiHeight and 25 to AttrHeight.
		SuiHeight += 30;
		AttrHeight += 25;
		switch (eType)
		{
		case ESuitAttrType.Type_Actice:
		{
			StringBuilder stringBuilder3 = MyStrBuilder.Get();
			stringBuilder3.Append("[5FFFB9FF]");
			stringBuilder3.Append(StrDictionary.GetClientDictionaryString(nAttrId));
			stringBuilder3.Append("+");
			// The id doubles as the property type, so the value text is formatted for that
			// attribute, for example as a percentage or a flat number.
			stringBuilder3.Append(UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
			string text2 = stringBuilder3.ToString();
			MyStrBuilder.Recycle(stringBuilder3);
			vLabel.text = text2;
			break;
		}
		case ESuitAttrType.Type_NoOpen:
			// Two colour segments: the name in the unreached colour and the "+value" part in a
			// separate colour.
			vLabel.text = string.Format("[B8D7FFFF]{0}[-][FBFFFF]+{1}[-]", StrDictionary.GetClientDictionaryString(nAttrId), UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
			break;
		case ESuitAttrType.Type_Power:
			// An id of -1 marks a combat-power total: the fixed caption string is followed
			// directly by the raw number.
			if (nAttrId == -1)
			{
				vLabel.text = StrDictionary.GetClientDictionaryString(1662217) + nAttrValue;
				break;
			}
			StringBuilder stringBuilder2 = MyStrBuilder.Get();
			stringBuilder2.Append(StrDictionary.GetClientDictionaryString(nAttrId));
			stringBuilder2.Append("+");
			stringBuilder2.Append(UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
			string text = stringBuilder2.ToString();
			MyStrBuilder.Recycle(stringBuilder2);
			vLabel.text = text;
			break;
		}
	}

	/// <summary>
	/// Row formatter for the power layout. It adds 30 to SuiHeight but never touches AttrHeight,
	/// and both power styles accept a negative id, which the total rows pass as -1.
	/// </summary>
	private void SetPowerSuitAttr(UILabel vLabel, int nAttrId, int nAttrValue, ESuitAttrType eType)
	{
		if (nAttrId < 0 && eType != ESuitAttrType.Type_Power && eType != ESuitAttrType.Type_PowerNoOpen)
		{
			vLabel.gameObject.SetActive(false);
			return;
		}
		// Unlike SetSuitAttr, it re-activates the label, so a label hidden by an earlier fill
		// shows again.
		vLabel.gameObject.SetActive(true);
		SuiHeight += 30;
		// One pooled builder serves every case, and each case closes its own colour tag before the
		// shared ToString below.
		StringBuilder stringBuilder = MyStrBuilder.Get();
		switch (eType)
		{
		case ESuitAttrType.Type_Actice:
			stringBuilder.Append(m_GreenColor);
			stringBuilder.Append(StrDictionary.GetClientDictionaryString(nAttrId));
			stringBuilder.Append("+");
			stringBuilder.Append(UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
			break;
		case ESuitAttrType.Type_NoOpen:
			stringBuilder.Append("[B8D7FFFF]");
			stringBuilder.Append(StrDictionary.GetClientDictionaryString(nAttrId));
			stringBuilder.Append("[-][FBFFFF]+");
			stringBuilder.Append(UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
			stringBuilder.Append("[-]");
			break;
		case ESuitAttrType.Type_Power:
			// Active total row: the caption and the number are separated by a space inside one
			// green span.
			if (nAttrId == -1)
			{
				stringBuilder.Append("[34BA45]");
				stringBuilder.Append(StrDictionary.GetClientDictionaryString(1662217));
				stringBuilder.Append(" ");
				stringBuilder.Append(nAttrValue);
				stringBuilder.Append("[-]");
				break;
			}
			stringBuilder.Append("[34BA45]");
			stringBuilder.Append(StrDictionary.GetClientDictionaryString(nAttrId));
			stringBuilder.Append("+");
			stringBuilder.Append(UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
			stringBuilder.Append("[-]");
			break;
		// Unreached tiers use the same split colouring as attribute rows, so the total reads as
		// caption "+number".
		case ESuitAttrType.Type_PowerNoOpen:
			if (nAttrId == -1)
			{
				stringBuilder.Append("[B8D7FFFF]");
				stringBuilder.Append(StrDictionary.GetClientDictionaryString(1662217));
				stringBuilder.Append("[-][FBFFFF]+");
				stringBuilder.Append(nAttrValue);
				stringBuilder.Append("[-]");
			}
			else
			{
				stringBuilder.Append("[B8D7FFFF]");
				stringBuilder.Append(StrDictionary.GetClientDictionaryString(nAttrId));
				stringBuilder.Append("[-][FBFFFF]+");
				stringBuilder.Append(UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
				stringBuilder.Append("[-]");
			}
			break;
		}
		// The string is taken before Recycle because the builder is handed back at that call and
		// not used again here.
		string text = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		vLabel.text = text;
	}
}
