/*
 * Drives the guild dinner panel, which shows the food box tiers, a choice of three content tabs
 * with their rewards, and a donate section with per-item counters. Awake caches every child widget
 * once, by hierarchy path or by fixed index into the AttributeList, and then calls OnEnable
 * itself. OnEnable then rebuilds the tier labels, returns to the main view with donate hidden, and
 * selects the first tab. This happens on every enable, so the panel never reopens on a stale tab.
 * The button handlers change only the view. The enter-scene handler closes the panel and walks the
 * player to a fixed NPC. The donate counters keep their state in m_Cur, bounded by m_Own.
 */
using Games.LogicObj;
using Shark;
using System;
using UnityEngine;

public class GuildDinnerUI : ComponentBase
{
	public override void OnEnable()
	{
		this.GuildDinnerUIInit();
		this.OnClickCloseDonateBtn();
		this.OnClickContent1Btn();
	}

	public override void OnDisable()
	{
	}

	/// <summary>
	/// Each lookup assumes its path or list slot exists. A renamed child or a reordered
	/// AttributeList fails here at load, not later in a handler.
	/// </summary>
	public override void Awake()
	{
		this.m_Display = base.transform.Find("DinnerDisplay").gameObject;
		this.m_Content = base.transform.Find("DinnerContent").gameObject;
		this.m_Reward = base.transform.Find("DinnerReward").gameObject;
		this.m_Reward1 = base.transform.Find("DinnerReward/Reward1").gameObject;
		this.m_Reward2 = base.transform.Find("DinnerReward/Reward2").gameObject;
		this.m_Del1 = base.transform.Find("DinnerDonate/Del1").gameObject;
		this.m_Del2 = base.transform.Find("DinnerDonate/Del2").gameObject;
		this.m_Del3 = base.transform.Find("DinnerDonate/Del3").gameObject;
		this.m_Count = base.transform.Find("DinnerCount").gameObject;
		this.m_Donate = base.transform.Find("DinnerDonate").gameObject;
		this.m_ContentSelect1 = base.transform.Find("DinnerContent/Content1/ContentBtnSelect1").gameObject;
		this.m_ContentSelect2 = base.transform.Find("DinnerContent/Content2/ContentBtnSelect2").gameObject;
		this.m_ContentSelect3 = base.transform.Find("DinnerContent/Content3/ContentBtnSelect3").gameObject;
		this.m_ContentUnSelect1 = base.transform.Find("DinnerContent/Content1/ContentBtnUnSelect1").gameObject;
		this.m_ContentUnSelect2 = base.transform.Find("DinnerContent/Content2/ContentBtnUnSelect2").gameObject;
		this.m_ContentUnSelect3 = base.transform.Find("DinnerContent/Content3/ContentBtnUnSelect3").gameObject;
		// The slots 0 to 19 of m_lstGameObj are positional, so the prefab's list order must match
		// these assignments exactly.
		AttributeList component = base.transform.GetComponent<AttributeList>();
		this.m_CurFood = component.m_lstGameObj[0].GetComponent<UILabel>();
		this.m_ContentLabel = component.m_lstGameObj[1].GetComponent<UILabel>();
		this.m_itemCtrl1 = base.CheckAndAddComp<UIItemCtrl>(component.m_lstGameObj[2], true, null);
		this.m_Count1 = component.m_lstGameObj[3].GetComponent<UILabel>();
		this.m_itemCtrl2 = base.CheckAndAddComp<UIItemCtrl>(component.m_lstGameObj[4], true, null);
		this.m_Count2 = component.m_lstGameObj[5].GetComponent<UILabel>();
		this.m_itemCtrl3 = base.CheckAndAddComp<UIItemCtrl>(component.m_lstGameObj[6], true, null);
		this.m_Count3 = component.m_lstGameObj[7].GetComponent<UILabel>();
		this.m_CountBar1 = component.m_lstGameObj[8].GetComponent<UISlider>();
		this.m_CountBar2 = component.m_lstGameObj[9].GetComponent<UISlider>();
		this.m_CountBar3 = component.m_lstGameObj[10].GetComponent<UISlider>();
		this.m_CountBarSprite1 = component.m_lstGameObj[11].GetComponent<UISprite>();
		this.m_RewardSprite1 = component.m_lstGameObj[12].GetComponent<UISprite>();
		this.m_RewardLabel1 = component.m_lstGameObj[13].GetComponent<UILabel>();
		this.m_RewardSprite2 = component.m_lstGameObj[14].GetComponent<UISprite>();
		this.m_RewardLabel2 = component.m_lstGameObj[15].GetComponent<UILabel>();
		this.m_FoodNum1 = component.m_lstGameObj[16].GetComponent<UILabel>();
		this.m_FoodNum2 = component.m_lstGameObj[17].GetComponent<UILabel>();
		this.m_FoodNum3 = component.m_lstGameObj[18].GetComponent<UILabel>();
		this.m_FoodNum4 = component.m_lstGameObj[19].GetComponent<UILabel>();
		// This explicit call initialises the view from Awake as well as through Unity's own
		// OnEnable, so the setup runs more than once on first show.
		this.OnEnable();
	}

	/// <summary>
	/// Food box rows are read by id i + 1, so tier 0 comes from row 1 through tier 3 from row 4. If
	/// a row is missing, the previous value stays in m_FoodNum, which starts at 0.
	/// </summary>
	private void GuildDinnerUIInit()
	{
		for (int i = 0; i < this.m_FoodNum.Length; i++)
		{
			Tab_GuildFoodBox dataById = DataInstance<Tab_GuildFoodBox>.Instance.GetDataById(i + 1);
			if (dataById != null)
			{
				this.m_FoodNum[i] = dataById.Foods;
			}
		}
		// Each label joins the number and the same dictionary suffix. A Foods value of 50 shows as
		// "50" followed by that text.
		this.m_FoodNum1.text = this.m_FoodNum[0] + StrDictionary.GetClientDictionaryString(1663084, new object[0]);
		this.m_FoodNum2.text = this.m_FoodNum[1] + StrDictionary.GetClientDictionaryString(1663084, new object[0]);
		this.m_FoodNum3.text = this.m_FoodNum[2] + StrDictionary.GetClientDictionaryString(1663084, new object[0]);
		this.m_FoodNum4.text = this.m_FoodNum[3] + StrDictionary.GetClientDictionaryString(1663084, new object[0]);
	}

	private void SetCountBar(UISlider bar, int curValue, int maxValue)
	{
		if (curValue < 0)
		{
			curValue = 0;
		}
		if (curValue > maxValue)
		{
			curValue = maxValue;
		}
		float value = (float)curValue / (float)maxValue;
		if (float.IsNaN(value))
		{
			value = 0f;
		}
		bar.value = value;
	}

	/// <summary>
	/// Each tab handler turns its own Select object on and its UnSelect object off, and flips the
	/// other two pairs the opposite way. This keeps exactly one tab highlighted. The handler then
	/// writes that tab's two reward texts and icons.
	/// </summary>
	public void OnClickContent1Btn()
	{
		this.m_ContentLabel.text = StrDictionary.GetClientDictionaryString(10217, new object[0]) + Environment.NewLine + StrDictionary.GetClientDictionaryString(10218, new object[0]);
		this.m_ContentSelect1.SetActive(true);
		this.m_ContentUnSelect1.SetActive(false);
		this.m_ContentSelect2.SetActive(false);
		this.m_ContentUnSelect2.SetActive(true);
		this.m_ContentSelect3.SetActive(false);
		this.m_ContentUnSelect3.SetActive(true);
		this.m_Reward1.SetActive(true);
		this.m_Reward2.SetActive(true);
		this.m_RewardLabel1.text = StrDictionary.GetClientDictionaryString(10252, new object[0]);
		this.m_RewardSprite1.spriteName = "gold_004";
		this.m_RewardLabel2.text = StrDictionary.GetClientDictionaryString(10253, new object[0]);
		this.m_RewardSprite2.spriteName = "gold_002";
	}

	public void OnClickContent2Btn()
	{
		this.m_ContentLabel.text = StrDictionary.GetClientDictionaryString(10219, new object[0]);
		this.m_ContentSelect1.SetActive(false);
		this.m_ContentUnSelect1.SetActive(true);
		this.m_ContentSelect2.SetActive(true);
		this.m_ContentUnSelect2.SetActive(false);
		this.m_ContentSelect3.SetActive(false);
		this.m_ContentUnSelect3.SetActive(true);
		this.m_Reward1.SetActive(true);
		this.m_Reward2.SetActive(true);
		this.m_RewardLabel1.text = StrDictionary.GetClientDictionaryString(10254, new object[0]);
		this.m_RewardSprite1.spriteName = "gold_004";
		this.m_RewardLabel2.text = StrDictionary.GetClientDictionaryString(10255, new object[0]);
		this.m_RewardSprite2.spriteName = "gold_002";
	}

	public void OnClickContent3Btn()
	{
		this.m_ContentLabel.text = StrDictionary.GetClientDictionaryString(10220, new object[0]);
		this.m_ContentSelect1.SetActive(false);
		this.m_ContentUnSelect1.SetActive(true);
		this.m_ContentSelect2.SetActive(false);
		this.m_ContentUnSelect2.SetActive(true);
		this.m_ContentSelect3.SetActive(true);
		this.m_ContentUnSelect3.SetActive(false);
		this.m_Reward1.SetActive(true);
		this.m_Reward2.SetActive(true);
		this.m_RewardLabel1.text = StrDictionary.GetClientDictionaryString(10256, new object[0]);
		this.m_RewardSprite1.spriteName = "gold_007";
		this.m_RewardLabel2.text = StrDictionary.GetClientDictionaryString(10257, new object[0]);
		this.m_RewardSprite2.spriteName = "gold_002";
	}

	/// <summary>
	/// This returns to the main view. It restores all four display sections and hides the donate
	/// section. Other handlers read that section's activeSelf as the donate mode flag.
	/// </summary>
	public void OnClickCloseDonateBtn()
	{
		this.m_Display.SetActive(true);
		this.m_Content.SetActive(true);
		this.m_Reward.SetActive(true);
		this.m_Count.SetActive(true);
		this.m_Donate.SetActive(false);
	}

	public void OnClickEnterGuildSceneBtn()
	{
		// Travel is blocked while the donate section is open.
		if (this.m_Donate.activeSelf)
		{
			return;
		}
		if (!Singleton<ObjManager>.Instance.MainPlayer.IsCanTransmit(0x64))
		{
			return;
		}
		// The route target is the scene NPC row 60009. Its position and scene give the
		// destination, and its DataID both validates the role attribute row and later identifies
		// the NPC to select.
		Tab_SceneNpc dataById = DataInstance<Tab_SceneNpc>.Instance.GetDataById(60009);
		if (dataById == null)
		{
			return;
		}
		Tab_RoleBaseAttr dataById2 = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(dataById.DataID);
		float posX = dataById.PosX;
		float posZ = dataById.PosZ;
		int sceneID = dataById.SceneID;
		if (dataById2 == null)
		{
			return;
		}
		// The panel closes before path building starts. If any lookup above fails, the method
		// returns early and leaves the panel open.
		UIManager.CloseUI(UIInfo.GuildDinnerUI, false, false, null, new object[0]);
		AutoSearchPoint aStarEndPoint = new AutoSearchPoint(sceneID, posX, posZ, -1);
		// The scene change is bound to the guild scene instance stored in the player data pool, so
		// the path leads into that guild's own scene.
		aStarEndPoint.ChangeSenceType = 3;
		aStarEndPoint.ChangeBindId = GameManager.gameManager.PlayerDataPool.GuildSceneInstId;
		// BuildPath receives DataID as the single parameter. When the route completes, OnSelectNPC
		// gets it back in vParams[0].
		GameManager.gameManager.AutoSearch.BuildPath(aStarEndPoint, true, true, 2f, new AutoSearch.PathSearchDelegate(this.OnSelectNPC), new object[]
		{
			dataById.DataID
		});
	}

	public void OnClickCloseBtn()
	{
		UIManager.CloseUI(UIInfo.GuildDinnerUI, true, false, null, new object[0]);
	}

	/// <summary>
	/// The Add and Del pairs keep m_Cur[i] within 0 to m_Own[i]. The Del button appears on the step
	/// from 0 to 1 and hides again when the count drops back to 0. For example, with m_Own[0] = 2,
	/// two Add clicks reach 2, a third click changes nothing, and two Del clicks hide Del1.
	/// </summary>
	public void OnClickAdd1Btn()
	{
		if (this.m_Cur[0] < this.m_Own[0])
		{
			this.m_Cur[0]++;
			if (!this.m_Del1.activeSelf)
			{
				this.m_Del1.SetActive(true);
			}
		}
	}

	public void OnClickDel1Btn()
	{
		if (this.m_Cur[0] > 0)
		{
			this.m_Cur[0]--;
			if (this.m_Cur[0] == 0)
			{
				this.m_Del1.SetActive(false);
			}
		}
	}

	public void OnClickAdd2Btn()
	{
		if (this.m_Cur[1] < this.m_Own[1])
		{
			this.m_Cur[1]++;
			if (!this.m_Del2.activeSelf)
			{
				this.m_Del2.SetActive(true);
			}
		}
	}

	public void OnClickDel2Btn()
	{
		if (this.m_Cur[1] > 0)
		{
			this.m_Cur[1]--;
			if (this.m_Cur[1] == 0)
			{
				this.m_Del2.SetActive(false);
			}
		}
	}

	public void OnClickAdd3Btn()
	{
		if (this.m_Cur[2] < this.m_Own[2])
		{
			this.m_Cur[2]++;
			if (!this.m_Del3.activeSelf)
			{
				this.m_Del3.SetActive(true);
			}
		}
	}

	public void OnClickDel3Btn()
	{
		if (this.m_Cur[2] > 0)
		{
			this.m_Cur[2]--;
			if (this.m_Cur[2] == 0)
			{
				this.m_Del3.SetActive(false);
			}
		}
	}

	/// <summary>
	/// This opens the panel and fires Event_OnClickDonateFoodBtn from the show callback. Listeners
	/// therefore run only after the UI is shown, not at the moment of the call.
	/// </summary>
	public static void OpenGuildFoodDonateUI()
	{
		UIManager.ShowUI(UIInfo.GuildDinnerUI, delegate(bool bSync, object[] vParams)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_OnClickDonateFoodBtn, null);
		}, new object[0]);
	}

	private void OnSelectNPC(object[] vParams)
	{
		// The cast expects the boxed int DataID passed in by OnClickEnterGuildSceneBtn. If no
		// character in the scene has that role base id, nothing is selected.
		int roleBaseId = (int)vParams[0];
		Obj_Character obj_Character = Singleton<ObjManager>.Instance.FindObjCharacterInSceneByRoleBaseId(roleBaseId, true);
		if (obj_Character != null)
		{
			Singleton<ObjManager>.Instance.MainPlayer.OnSelectTarget(obj_Character, true);
		}
	}

	public GameObject m_Display;

	public GameObject m_Content;

	public GameObject m_Reward;

	public GameObject m_Reward1;

	public GameObject m_Reward2;

	public GameObject m_Reward3;

	public GameObject m_Del1;

	public GameObject m_Del2;

	public GameObject m_Del3;

	public GameObject m_Count;

	public GameObject m_Donate;

	public UILabel m_CurFood;

	public UILabel m_ContentLabel;

	public GameObject m_ContentSelect1;

	public GameObject m_ContentSelect2;

	public GameObject m_ContentSelect3;

	public GameObject m_ContentUnSelect1;

	public GameObject m_ContentUnSelect2;

	public GameObject m_ContentUnSelect3;

	public UIItemCtrl m_itemCtrl1;

	public UILabel m_Count1;

	public UIItemCtrl m_itemCtrl2;

	public UILabel m_Count2;

	public UIItemCtrl m_itemCtrl3;

	public UILabel m_Count3;

	/// <summary>
	/// These hold the donate counts per item, where index 0 to 2 matches Add/Del 1 to 3. Each m_Cur
	/// entry is capped by the m_Own entry at the same index.
	/// </summary>
	public int[] m_Cur = new int[3];

	public int[] m_Own = new int[3];

	public UISlider m_CountBar1;

	public UISlider m_CountBar2;

	public UISlider m_CountBar3;

	public UISprite m_CountBarSprite1;

	public UISprite m_RewardSprite1;

	public UILabel m_RewardLabel1;

	public UISprite m_RewardSprite2;

	public UILabel m_RewardLabel2;

	/// <summary>
	/// These hold the food totals of the four box tiers, filled from Tab_GuildFoodBox rows 1 to 4.
	/// </summary>
	public int[] m_FoodNum = new int[4];

	public UILabel m_FoodNum1;

	public UILabel m_FoodNum2;

	public UILabel m_FoodNum3;

	public UILabel m_FoodNum4;
}
