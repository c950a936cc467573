/*
 * Lists the player's decomposable items in a fixed grid, preselects some of them, and sends the
 * selected guids in one decompose request. Awake's order matters: InitVarable creates the
 * collections, InitInspector binds the widgets, InitData fetches and sorts the item snapshot and
 * builds the slots, and InitContent filters and fills them. Items are filtered by star count and
 * by a quality threshold kept in PlayerPreferenceData. Selection lives in two structures that must
 * stay in step: m_SelectStateDic, keyed by slot index, and m_CacheList, which holds the chosen
 * units. Changing the threshold or the preselect option rebuilds everything through InitContent,
 * so manual picks are lost.
 */
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class GuShenDecomposeTip : ComponentBase
{
	public override void Awake()
	{
		this.InitVarable();
		this.InitInspector();
		this.InitData();
		this.InitContent();
		this.UpdateOptionCheck();
	}

	private void InitVarable()
	{
		this.TOTAL_COUNT = 80;
		this.m_QualityMax = 3;
		this.m_IsOption = true;
		// A stored threshold below 2 is raised to 2, so it matches one of the sift buttons, which
		// are named 2, 3 and 4.
		if (PlayerPreferenceData.GuShenDecomposeMask < 2)
		{
			PlayerPreferenceData.GuShenDecomposeMask = 2;
		}
		this.m_SelectIndex = PlayerPreferenceData.GuShenDecomposeMask;
		this.m_SelectStateDic = new Dictionary<int, bool>();
		this.m_GoList = new List<GameObject>();
		this.m_SelectList = new List<SMDOldGodItemUnit>();
		this.m_CacheList = new List<SMDOldGodItemUnit>();
		this.m_DecomposeList = new List<SMDOldGodItemUnit>();
		this.m_BestUnitList = new Dictionary<int, SMDOldGodItemUnit>();
	}

	private void InitInspector()
	{
		AttributeList attrList = this.GetAttrList();
		List<GameObject> m_lstGameObj = attrList.m_lstGameObj;
		List<UIButton> m_lstUIButton = attrList.m_lstUIButton;
		this.m_ScrollView = m_lstGameObj[0].GetComponent<UIScrollView>();
		this.m_Grid = m_lstGameObj[1].GetComponent<UIGrid>();
		this.m_ItemInfo = m_lstGameObj[2];
		this.m_QualityParent = m_lstGameObj[3];
		this.m_PerfbSiftBtn = m_lstGameObj[4];
		this.m_QualityPanel = m_lstGameObj[5];
		this.m_QualitySiftBtn = m_lstGameObj[6];
		this.m_QualitySiftArrow = this.m_QualitySiftBtn.transform.Find("Arrow");
		this.m_QualitySiftLabel = this.m_QualitySiftBtn.transform.Find("Label").GetComponent<UILabel>();
		this.m_OptionCheck = m_lstGameObj[7];
		this.m_title=this.CheckAndAddComp<UICommonTitle>(m_lstGameObj[8],true);
		this.m_title.Init(660,true);

		
		List<UISprite> m_lstSprite = attrList.m_lstSprite;
		this.m_PriceIcon = m_lstSprite[0];
		List<UILabel> m_lstLabel = attrList.m_lstLabel;
		this.m_PriceLab = m_lstLabel[0];
		this.m_BottomDes = m_lstLabel[1];
		m_lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnDecomposeBtnClick)));
		m_lstUIButton[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.ShowQualityPanel)));
		m_lstUIButton[3].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.CloseQualityPanel)));
		m_lstUIButton[4].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnOptionBtnClick)));
	}

	private void InitData()
	{
		this.InitQualityPanel();
		this.m_QualityPanel.SetActive(false);
		this.m_DecomposeList.Clear();
		// The item list is fetched only once; later filter changes re-filter this snapshot without
		// fetching it again.
		this.m_DecomposeList.AddRange(this.GuShenData.GetDecomposeItemList());
		this.m_DecomposeList.Sort((SMDOldGodItemUnit x, SMDOldGodItemUnit y) => { return this.GuShenData.CompareToDecompose(x, y); });
		for (int i = 0; i < this.TOTAL_COUNT; i++)
		{
			// The 80 slot objects are created once and named by index, so OnDecomposeItemClick can
			// parse the index back from the name.
			GameObject gameObject = NGUITools.AddChild(this.m_Grid.gameObject, this.m_ItemInfo, false);
			gameObject.name = i.ToString();
			gameObject.SetActive(true);
			this.m_GoList.Add(gameObject);
		}
		UIManager.SetSprite(this.m_PriceIcon, Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_OLD_GOD_ITEM_POINT));
		// Turns literal backslash-n sequences in the localized text into real line breaks.
		UIManager.SetLabel(this.m_BottomDes, StrDictionary.GetClientDictionaryString(26615, new object[0]).Replace("\\n", "\n"));
	}

	private void InitContent()
	{
		// These must be cleared on every rebuild, because ResetDecomposeUnit uses Dictionary.Add,
		// which throws on a key that is already present.
		this.m_SelectStateDic.Clear();
		this.m_CacheList.Clear();
		this.m_BestUnitList.Clear();
		// This call also fills m_BestUnitList, which CanDecomposeUnit reads below, so it must run
		// before the slots are filled.
		List<SMDOldGodItemUnit> decomposeItemList = this.GetDecomposeItemList();
		decomposeItemList.Sort((SMDOldGodItemUnit x, SMDOldGodItemUnit y) => { return this.GuShenData.CompareToDecompose(x, y); });
		int count = decomposeItemList.Count;
		for (int i = 0; i < this.TOTAL_COUNT; i++)
		{
			GameObject gameObject = this.m_GoList[i];
			
			if (gameObject == null)
			{
				continue;
			}
			// Only the first TOTAL_COUNT filtered items get a slot; the remaining slots show an
			// empty bag background and lose their click handler.
			if (i < count)
			{
				GuShenItemCtrl comp = this.CheckAndAddComp<GuShenItemCtrl>(gameObject, true, null);
				if (!(comp == null))
				{
					SMDOldGodItemUnit unit = decomposeItemList[i];
					if (unit != null)
					{
						this.ResetDecomposeUnit(i, gameObject, unit, this.CanDecomposeUnit(unit));
						if (gameObject.GetComponent<UIButton>() != null)
						{
							// Only slots that carry a UIButton receive the toggle handler.
							UIEventListener.Get(gameObject).onClick = new UIEventListener.VoidDelegate(this.OnDecomposeItemClick);
						}
					}
				}
			}
			else
			{
				GuShenItemCtrl comp2 = this.CheckAndAddComp<GuShenItemCtrl>(gameObject, true, null);
				if (!(comp2 == null))
				{
					comp2.IsShowBagItemBg = true;
					comp2.ChangeItem(null);
					if (gameObject.GetComponent<UIButton>() != null)
					{
						UIEventListener.Get(gameObject).onClick = null;
					}
				}
			}
		}
		this.m_Grid.Reposition();
		this.m_ScrollView.ResetPosition();
		this.UpdateDecomposePrice();
		UIManager.SetLabel(this.m_QualitySiftLabel, StrDictionary.GetClientDictionaryString(1663027, new object[]
		{
			Utils.GetQualityName(this.m_SelectIndex)
		}));
	}

	private void InitQualityPanel()
	{
		for (int i = 0; i < this.m_QualityMax; i++)
		{
			// Creates the three buttons at y = 0, 48 and 96, named "2", "3" and "4"; the click
			// handler parses the name back as the threshold.
			GameObject gameObject = NGUITools.AddChild(this.m_QualityParent, this.m_PerfbSiftBtn, false);
			gameObject.SetActive(true);
			gameObject.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1663027, new object[]
			{
				Utils.GetQualityName(i + 2)
			});
			gameObject.name = (i + 2).ToString();
			gameObject.transform.localPosition = new Vector3(0f, (float)(48 * i), 0f);
			UIEventListener.Get(gameObject).onClick = new UIEventListener.VoidDelegate(this.OnQualitySiftBtnClick);
		}
	}

	private List<SMDOldGodItemUnit> GetDecomposeItemList()
	{
		this.m_SelectList.Clear();
		for (int i = 0; i < this.m_DecomposeList.Count; i++)
		{
			Tab_OldGodItemBase dataById;
			// Only items with fewer than 3 stars are listed; items with component 0 are kept
			// whatever their quality.
			if (this.m_DecomposeList[i].StarCount < 3)
			{
                dataById = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(this.m_DecomposeList[i].Id);
                if (dataById == null) continue;

                if (dataById.Component == 0)
				{
					this.m_SelectList.Add(this.m_DecomposeList[i]);
				}
				else if (dataById.Quality <= this.m_SelectIndex)
				{
					this.m_SelectList.Add(this.m_DecomposeList[i]);
					if (!this.m_BestUnitList.ContainsKey(dataById.Component))
					{
						// Tracks the highest-attack listed unit per component, and a tie keeps the
						// earlier one. For example, with threshold 3 and two component-2 units of
						// attack 50 and 80, the 80 unit is stored.
						this.m_BestUnitList.Add(dataById.Component, this.m_DecomposeList[i]);
					}
					else
					{
						int guShenAttack = this.GuShenData.GetGuShenAttack(this.m_DecomposeList[i]);
						int guShenAttack2 = this.GuShenData.GetGuShenAttack(this.m_BestUnitList[dataById.Component]);
						if (guShenAttack > guShenAttack2)
						{
							this.m_BestUnitList[dataById.Component] = this.m_DecomposeList[i];
						}
					}
				}
			}
		}
		return this.m_SelectList;
	}

	private bool CanDecomposeUnit(SMDOldGodItemUnit vUnit)
	{
		// Units with 2 stars are listed but never preselected.
		if (vUnit.StarCount > 1)
		{
			return false;
		}
		Tab_OldGodItemBase dataById = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(vUnit.Id);
        if (dataById == null)
        {
            return false;
        }

        if (this.m_BestUnitList.ContainsKey(dataById.Component))
        {
            // A unit whose component has a tracked best unit and that CanShowCombatArrow flags is
            // left unselected.
            if (GuShenData.CanShowCombatArrow(vUnit))
            {
                return false;
            } 
        }

        // Otherwise, preselection follows the option toggle, so turning the option off starts
        // every slot unselected.
        return this.m_IsOption;
	}

	private void ResetDecomposeUnit(int index, GameObject trans, SMDOldGodItemUnit vUnit, bool bSelect)
	{
		GuShenItemCtrl guShenItemCtrl = this.CheckAndAddComp<GuShenItemCtrl>(trans, true, null);
		if (guShenItemCtrl == null)
		{
			return;
		}
		guShenItemCtrl.ChangeItem(vUnit);
		guShenItemCtrl.SetSelect(bSelect);
        // The key is the slot index, which matches the slot object's name.
        this.m_SelectStateDic.Add(index, bSelect);
		if (bSelect)
		{
			this.m_CacheList.Add(vUnit);
		}
	}

	private void UpdateDecomposePrice()
	{
		int num = 0;
		for (int i = 0; i < this.m_CacheList.Count; i++)
		{
			SMDOldGodItemUnit smdoldGodItemUnit = this.m_CacheList[i];
			if (smdoldGodItemUnit == null)
			{
				continue;
			}
			// Adds up the decompose yield of every selected unit.
			num += this.GuShenData.GetItemDecomposeCount(smdoldGodItemUnit);
        }
        int num2 = GameManager.gameManager.PlayerDataPool.Money.GetMoney_OldGodItemPoint();
        // Shows the current points followed by a green "+total" only when the total is positive;
        // for example, 1200 points with yields of 30 and 20 shows 1200+50.
        UIManager.SetLabel(this.m_PriceLab, ChatTool.SetTextColor(ColorManager.UITextColor[1],num2.ToString()+ChatTool.SetTextColor("[34BA45]", num>0?"+"+num.ToString():"")));
	}

	private void UpdateOptionCheck()
	{
		this.m_OptionCheck.SetActive(this.m_IsOption);
	}

	private void ShowQualityPanel()
	{
		this.m_QualityPanel.SetActive(true);
		this.m_QualitySiftArrow.localRotation = Quaternion.Euler(0f, 0f, 180f);
	}

	private void CloseQualityPanel()
	{
		this.m_QualityPanel.SetActive(false);
		this.m_QualitySiftArrow.localRotation = Quaternion.Euler(0f, 0f, 0f);
	}

	private void OnQualitySiftBtnClick(GameObject go)
	{
		// If the name does not parse, TryParse sets m_SelectIndex to 0 and nothing else runs.
		if (int.TryParse(go.name, out this.m_SelectIndex))
		{
			this.m_QualitySiftLabel.text = go.transform.Find("Label").GetComponent<UILabel>().text;
			PlayerPreferenceData.GuShenDecomposeMask = this.m_SelectIndex;
			// Saves the threshold and then rebuilds the list, which discards any manual
			// selections.
			this.InitContent();
			this.CloseQualityPanel();
		}
	}

	private void OnDecomposeItemClick(GameObject vObj)
	{
		int key = -1;
		if (int.TryParse(vObj.name, out key))
		{
			if (this.m_SelectStateDic.ContainsKey(key))
			{
				// Flips this slot's state and keeps m_CacheList in step; the price is refreshed
				// whether or not the click was applied.
				bool flag = this.m_SelectStateDic[key];
				GuShenItemCtrl guShenItemCtrl = this.CheckAndAddComp<GuShenItemCtrl>(vObj, true, null);
				if (guShenItemCtrl != null)
				{
					guShenItemCtrl.SetSelect(!flag);
					this.m_SelectStateDic[key] = !flag;
					if (this.m_SelectStateDic[key])
					{
						this.m_CacheList.Add(guShenItemCtrl.ItemUnit);
					}
					else
					{
						this.m_CacheList.Remove(guShenItemCtrl.ItemUnit);
					}
				}
			}
		}
		this.UpdateDecomposePrice();
	}

	private void OnOptionBtnClick()
	{
		this.m_IsOption = !this.m_IsOption;
		this.InitContent();
		this.UpdateOptionCheck();
	}

	private void OnDecomposeBtnClick()
	{
		// Does nothing when nothing is selected.
		if (this.m_CacheList.Count <= 0)
		{
			return;
		}
		CG_DecomposeOldGodItem_Ask cg_DecomposeOldGodItem_Ask = new CG_DecomposeOldGodItem_Ask();
		for (int i = 0; i < this.m_CacheList.Count; i++)
		{
			// Null entries and units with a non-positive guid are left out of the request.
			if (this.m_CacheList[i] != null && this.m_CacheList[i].Guid > 0L)
			{
				cg_DecomposeOldGodItem_Ask.GuidList.Add(this.m_CacheList[i].Guid);
			}
		}
		NetworkSystem.Instance.SendMessage(cg_DecomposeOldGodItem_Ask);
		// The popup closes right after sending, without waiting for a reply.
		this.OnCloseBtnClick();
	}

	private void OnCloseBtnClick()
	{
		UIManager.CloseUI(UIInfo.GuShenDecomposeTip, true, false, null);
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
	}

	private UIScrollView m_ScrollView;

	private UIGrid m_Grid;

	private GameObject m_ItemInfo;

	private GameObject m_OptionCheck;

	private UISprite m_PriceIcon;

	private UILabel m_PriceLab;

	private UILabel m_BottomDes;

	private GameObject m_QualityParent;

	private GameObject m_PerfbSiftBtn;

	private GameObject m_QualityPanel;

	private GameObject m_QualitySiftBtn;

	private Transform m_QualitySiftArrow;

	private UILabel m_QualitySiftLabel;

	/// <summary>
	/// Fixed number of grid slots, set in InitVarable.
	/// </summary>
	private int TOTAL_COUNT;

	private int m_QualityMax;

	/// <summary>
	/// Highest quality included in the list, also used as the name of the chosen sift button.
	/// </summary>
	private int m_SelectIndex;

	/// <summary>
	/// Whether eligible units start out selected.
	/// </summary>
	private bool m_IsOption;

	private Dictionary<int, bool> m_SelectStateDic;

	private List<GameObject> m_GoList;

	private List<SMDOldGodItemUnit> m_SelectList;

	/// <summary>
	/// Units currently selected for decomposition; this list feeds both the price and the request.
	/// </summary>
	private List<SMDOldGodItemUnit> m_CacheList;

	private List<SMDOldGodItemUnit> m_DecomposeList;

	/// <summary>
	/// The highest-attack listed unit for each component, rebuilt on each filter.
	/// </summary>
	private Dictionary<int, SMDOldGodItemUnit> m_BestUnitList;

	private UICommonTitle m_title;

	private GuShenData GuShenData
	{
		get
		{
			return GameManager.gameManager.PlayerDataPool.GuShenData;
		}
	}
}
