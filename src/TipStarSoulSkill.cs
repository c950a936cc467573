/*
 * Shows a floating skill tooltip for five kinds of skill. The static OnOpen methods unpack an
 * object array and fire one of five events, each carrying an id, a side flag, a position and the
 * button GameObject that opened the tip. The matching Init handler looks up table rows, fills the
 * icon, name, CD, level and description labels and sets which of them are visible. It then calls
 * UpdatePosition, which stacks the visible labels, sizes the background and places the tip beside
 * the anchor. Update runs CheckToClose, which closes the tip on a press that hits neither the
 * background nor the stored opener button.
 */
using UnityEngine;
using Shark;

public class TipStarSoulSkill : ComponentBase
{
	// ---------------------- 控件绑定 ----------------------
	UIWidget Bg;
	UISprite Icon;
	UILabel Name;
	UILabel CDTime;
	UILabel Level;
	UILabel SkillDesc;
	UILabel ReplaceDesc;
	UILabel UnLockDesc;

	/// <summary>
	/// These properties read the player data pool again on every access rather than caching it.
	/// </summary>
	private Games.Blood.BloodData bloodData       { get { return GameManager.gameManager.PlayerDataPool.BloodData; } }
	private StarSoulData StarSoulData             { get { return GameManager.gameManager.PlayerDataPool.StarSoulData; } }
	AttributeList m_attrlist;
	GameObject m_ButtonGo;

	public override void Awake()
	{
		base.Awake();
		OnEnable();
		CreateUpdateTimer(UpdateTimerType.FRAME);
	}

	public override void OnEnable()
	{
		InitBind();
		// The event-to-handler pairing is crossed by name: Event_ShowBloodSkill goes to
		// InitNormalBloodSkill, and Event_ShowNormalBloodSkill, which carries an extra int, goes
		// to InitBloodSkill. The generic arguments must match those used by the static fire
		// methods.
		CEventManager.Instance.RegisterEvent<int, bool, Vector3, GameObject>(EEventType.Event_ShowStarSoulSkillTip, InitStarSoulSkill);
		CEventManager.Instance.RegisterEvent<int, bool, Vector3, GameObject>(EEventType.Event_ShowNormalPassiveSkill, InitNormalPassiveSkill);
		CEventManager.Instance.RegisterEvent<int, bool, Vector3, GameObject>(EEventType.Event_ShowBloodSkill, InitNormalBloodSkill);
		CEventManager.Instance.RegisterEvent<int,int, bool, Vector3, GameObject>(EEventType.Event_ShowNormalBloodSkill, InitBloodSkill);
		CEventManager.Instance.RegisterEvent<int, bool, Vector3, GameObject>(EEventType.Event_ShowShenShouSkill, InitShenShouSkill);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int, bool, Vector3, GameObject>(EEventType.Event_ShowStarSoulSkillTip, InitStarSoulSkill);
		CEventManager.Instance.UnRegisterEvent<int, bool, Vector3, GameObject>(EEventType.Event_ShowNormalPassiveSkill, InitNormalPassiveSkill);
		CEventManager.Instance.UnRegisterEvent<int,int, bool, Vector3, GameObject>(EEventType.Event_ShowNormalBloodSkill, InitBloodSkill);
		CEventManager.Instance.UnRegisterEvent<int, bool, Vector3, GameObject>(EEventType.Event_ShowBloodSkill, InitNormalBloodSkill);
		CEventManager.Instance.UnRegisterEvent<int, bool, Vector3, GameObject>(EEventType.Event_ShowShenShouSkill, InitShenShouSkill);
	}

	public override void Update()
	{
		CheckToClose();
	}

	private void InitBind()
	{
		m_attrlist = GetAttrList();
		// The tip needs at least eight bound objects in this order. Every handler toggles the
		// optional labels itself, because the same tip is reused for every kind of skill.
		Bg = m_attrlist.m_lstGameObj[0].GetComponent<UIWidget>();
		Icon = m_attrlist.m_lstGameObj[1].GetComponent<UISprite>();
		Name = m_attrlist.m_lstGameObj[2].GetComponent<UILabel>();
		CDTime = m_attrlist.m_lstGameObj[3].GetComponent<UILabel>();
		Level = m_attrlist.m_lstGameObj[4].GetComponent<UILabel>();
		SkillDesc = m_attrlist.m_lstGameObj[5].GetComponent<UILabel>();
		ReplaceDesc = m_attrlist.m_lstGameObj[6].GetComponent<UILabel>();
		UnLockDesc = m_attrlist.m_lstGameObj[7].GetComponent<UILabel>();
	}

	private void InitStarSoulSkill(int nId, bool bIsRight, Vector3 pos, GameObject go)
	{
		// 获取数据表
		Tab_StarSoulSkill ttss = DataInstance<Tab_StarSoulSkill>.Instance.GetDataById(nId);
		// A missing row aborts the handler before any label changes, so the tip keeps whatever the
		// previous handler showed.
		if (ttss == null)
			return;

		Tab_PassiveSkillBase data = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(ttss.PassiveSkillId);
		if (data == null)
			return;

		Tab_PassiveSkillBase replacedata = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(ttss.ReplacePassiveSkillId);
		Tab_PassiveSkillBase invaliddata = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(ttss.InvalidPassiveSkillId);
		CDTime.gameObject.SetActive(true);
		Level.gameObject.SetActive(false);
		UIManager.SetSkillIcon(Icon, data.Icon);
		// 设置技能名称
		UIManager.SetLabel(Name, data.Name);
		// 设置CD时间
		UIManager.SetLabel(CDTime, Mathf.Max(0, GetCoolDownTime(data.CoolDownTime)) + Utils.Second);
		// 设置技能描述
		UIManager.SetLabel(SkillDesc, StrDictionary.GetClientDictionaryString(data.SkillDescId));
		// 设置技能替换
		string strReplaceDesc = null;
		// The replacement line depends on which related rows exist. With only the invalid row it
		// uses 11805 with that row's name. With only the replace row it uses 11806. With both it
		// uses 11807, taking the replace name first and then the invalid name. With neither, the
		// line is hidden and the string stays null, so the label is not set.
		ReplaceDesc.gameObject.SetActive(true);

		if (replacedata == null && invaliddata != null)
			strReplaceDesc = StrDictionary.GetClientDictionaryString(11805, invaliddata.Name);
		else if (replacedata != null && invaliddata == null)
			strReplaceDesc = StrDictionary.GetClientDictionaryString(11806, replacedata.Name);
		else if (replacedata != null && invaliddata != null)
			strReplaceDesc = StrDictionary.GetClientDictionaryString(11807, replacedata.Name, invaliddata.Name);
		else
		{
			ReplaceDesc.gameObject.SetActive(false);
		}

		if (!string.IsNullOrEmpty(strReplaceDesc))
		{
			UIManager.SetLabel(ReplaceDesc, strReplaceDesc);
		}

		// 设置技能解锁
		UnLockDesc.gameObject.SetActive(true);
		// If the skill's star soul row exists, the unlock line compares that star soul's current
		// level with UnLockLevel. Reaching it uses quality color 0, and falling short uses color
		// 5: for example, level 3 against an UnLockLevel of 5 gives color 5. If the row does not
		// exist, the line stays visible with its old text.
		int nStarSoulId = StarSoulData.GetStarSoulIdBySkillId(nId);
		Tab_StarSoulUnitBase starSoul = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(nStarSoulId);
		if (starSoul != null)
		{
			bool bCanUnLock = (StarSoulData.GetStarSoulLevel(nStarSoulId) >= ttss.UnLockLevel);
			string strDes = StrDictionary.GetClientDictionaryString(11808, starSoul.Name, ttss.UnLockLevel);
			UIManager.SetLabel(UnLockDesc, ChatTool.SetTextColor(bCanUnLock ? ColorManager.ItemQualityColor[0]:ColorManager.ItemQualityColor[5], strDes));
		}

		// Positioning must come after the labels are filled and toggled, because UpdatePosition
		// reads their heights and activeSelf.
		UpdatePosition(bIsRight, pos);
		// The opener is kept so that CheckToClose does not treat a press on that button as an
		// outside press.
		m_ButtonGo = go;
	}

	private void InitBloodSkill(int nId, int PassiveSkillId, bool bIsRight, Vector3 pos, GameObject go)
	{
		// 获取数据表
		Tab_BloodMix data = DataInstance<Tab_BloodMix>.Instance.GetDataById(nId);
		if (data == null)
			return;

		// The passive skill comes from the event argument, not from the mix row. The mix row
		// supplies only the name used on the unlock line.
		Tab_PassiveSkillBase data2 = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(PassiveSkillId);
		if (data2 == null)
			return;


		UIManager.SetSkillIcon(Icon, data2.Icon);
		// 设置技能名称
		UIManager.SetLabel(Name, data2.Name);
		// 设置CD时间
		UIManager.SetLabel(CDTime, Mathf.Max(0, GetCoolDownTime(data2.CoolDownTime)) + Utils.Second);
		CDTime.gameObject.SetActive(true);
		Level.gameObject.SetActive(false);
		// 设置技能描述
		UIManager.SetLabel(SkillDesc, StrDictionary.GetClientDictionaryString(data2.SkillDescId));
		// 设置技能替换
       ReplaceDesc.gameObject.SetActive(false);


		// 设置技能解锁
		UnLockDesc.gameObject.SetActive(true);
        bool bCanUnLock = true;
        // The skill counts as unlocked when the player's blood data holds a mix for nId, and this
        // only changes the color of the unlock line.
        if (bloodData.GetBloodMixById(nId) == null)
            bCanUnLock = false;
        // Message 11808 is reused here with a fixed dictionary string in place of the unlock
        // level.
        string strDes = StrDictionary.GetClientDictionaryString(11808, data.Name, StrDictionary.GetClientDictionaryString(1672062));
        UIManager.SetLabel(UnLockDesc, ChatTool.SetTextColor(bCanUnLock ? ColorManager.ItemQualityColor[0] : ColorManager.ItemQualityColor[5], strDes));

        UpdatePosition(bIsRight, pos);
		m_ButtonGo = go;
	}

	private void InitNormalPassiveSkill(int nId, bool bIsRight, Vector3 pos, GameObject go)
	{
		// 获取数据表
		Tab_PassiveSkillBase data = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(nId);
		if (data == null)
			return;
		CDTime.gameObject.SetActive(true);
		Level.gameObject.SetActive(false);

		UIManager.SetSkillIcon(Icon, data.Icon);
		// 设置技能名称
		UIManager.SetLabel(Name, data.Name);
		// 设置CD时间
		UIManager.SetLabel(CDTime, Mathf.Max(0, GetCoolDownTime(data.CoolDownTime)) + Utils.Second);
		// 设置技能描述
		UIManager.SetLabel(SkillDesc, StrDictionary.GetClientDictionaryString(data.SkillDescId));

		// 设置技能替换
		ReplaceDesc.gameObject.SetActive(false);
		// 设置技能解锁
		UnLockDesc.gameObject.SetActive(false);

		UpdatePosition(bIsRight, pos);	
		m_ButtonGo = go;
    }

	private void InitNormalBloodSkill(int nId, bool bIsRight, Vector3 pos, GameObject go)
	{
		// 获取数据表
		Tab_SkillEx data = DataInstance<Tab_SkillEx>.Instance.GetDataById(nId);
		if (data == null)
			return;
		// Ids whose last decimal digit is 1 use the icon name with "_00" appended. For example,
		// 2051 gets the suffix and 2052 does not.
		if (nId % 10 == 1)
		{
			UIManager.SetSkillIcon(Icon, data.Icon + "_00");
		}
		else {
			UIManager.SetSkillIcon(Icon, data.Icon );
		}
		// 设置技能名称
		UIManager.SetLabel(Name, data.Name);
		// 设置技能描述
		string s = GetSkillHurt(nId, 0).Replace("43596b", "ffffff").Replace("1851a6", "399ff6");
		// The description is GetSkillHurt at skill level 0, with two color codes in its text
		// swapped for others before it is shown.
		UIManager.SetLabel(SkillDesc, s);

		// 设置技能替换
		ReplaceDesc.gameObject.SetActive(false);
		// 设置技能解锁
		UnLockDesc.gameObject.SetActive(false);
		//设置技能cd
		CDTime.gameObject.SetActive(false);
		Level.gameObject.SetActive(false);
		// CDTime is hidden here and in InitShenShouSkill; the other handlers turn it back on.
		UpdatePosition(bIsRight, pos);
		m_ButtonGo = go;
    }

	private void InitShenShouSkill(int nId, bool bIsRight, Vector3 pos, GameObject go)
    {
		// The ShenShou row supplies the level and its own description, which is shown in the
		// ReplaceDesc slot. The passive row supplies the icon, the name and the passive
		// description.
		Tab_ShenShouSkill data = DataInstance<Tab_ShenShouSkill>.Instance.GetDataById(nId);
		if (data == null)
			return;
		Tab_PassiveSkillBase data2 = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(data.PassiveSkillId);
		if (data2 == null)
		{
			return;
		}
		UIManager.SetSkillIcon(Icon, data2.Icon);
		// 设置技能名称
		UIManager.SetLabel(Name, data2.Name);
		CDTime.gameObject.SetActive(false);
		// Level is turned on here and hidden by the other handlers.
		Level.gameObject.SetActive(true);
		UIManager.SetLabel(Level, data.Level.ToString());
		// 设置技能被动描述
		UIManager.SetLabel(SkillDesc, StrDictionary.GetClientDictionaryString(data2.SkillDescId));
		// 设置技能描述
		ReplaceDesc.gameObject.SetActive(true);
		UIManager.SetLabel(ReplaceDesc, StrDictionary.GetClientDictionaryString(data.SkillDescId));
		// 设置技能解锁
		UnLockDesc.gameObject.SetActive(false);
		UpdatePosition(bIsRight, pos);
		m_ButtonGo = go;
    }

	private string GetSkillHurt(int skillid, int skilllevel)
    {
		// The TheurgyDesc format is filled with up to three values, one for each calculate row
		// named by the first three TheurgyReplaceIDList entries. Each value is BaseValue +
		// SkillLevelValue + skilllevel × TheurgyLevelValue; for example, 100 + 20 + 0 × 5 gives
		// 120. Without a first row the result is "", and without a second or third row fewer
		// arguments are passed.
		Tab_SkillEx SkillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillid);
		Tab_SkillCalculate CalculateData = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(SkillData.TheurgyReplaceIDList[0]);
		Tab_SkillCalculate CalculateData1 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(SkillData.TheurgyReplaceIDList[1]);
		Tab_SkillCalculate CalculateData2 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(SkillData.TheurgyReplaceIDList[2]);

		if (CalculateData == null) return "";
		string value;

		if (CalculateData1 == null)
		{
			value = string.Format(SkillData.TheurgyDesc, CalculateData.BaseValue + CalculateData.SkillLevelValue + skilllevel * CalculateData.TheurgyLevelValue);
		}
		else if (CalculateData2 == null)
		{
			value = string.Format(SkillData.TheurgyDesc, CalculateData.BaseValue + CalculateData.SkillLevelValue + skilllevel * CalculateData.TheurgyLevelValue, CalculateData1.BaseValue + CalculateData1.SkillLevelValue + skilllevel * CalculateData1.TheurgyLevelValue);
		}
		else value = string.Format(SkillData.TheurgyDesc, CalculateData.BaseValue + CalculateData.SkillLevelValue + skilllevel * CalculateData.TheurgyLevelValue, CalculateData1.BaseValue + CalculateData1.SkillLevelValue + skilllevel * CalculateData1.TheurgyLevelValue, CalculateData2.BaseValue + CalculateData2.SkillLevelValue + skilllevel * CalculateData2.TheurgyLevelValue);

		return value;
	}

	private void UpdatePosition(bool bIsRight, Vector3 pos)
	{
		// 计算高度
		Vector3 v = SkillDesc.transform.localPosition;
		// v starts at the SkillDesc position and moves down by its height plus 14 to place
		// ReplaceDesc. It moves again by ReplaceDesc's height plus 14 only when that label is
		// visible, so a hidden line takes no space. UnLockDesc is placed next, and its height
		// counts only if it is visible.
		v.y -= (SkillDesc.height + 14);
		ReplaceDesc.transform.localPosition = v;
		if (ReplaceDesc.gameObject.activeSelf)
		{
			v.y -= (ReplaceDesc.height + 14);
		}
		UnLockDesc.transform.localPosition = v;
		if (UnLockDesc.gameObject.activeSelf)
		{
			v.y -= UnLockDesc.height;
		}

		// Background height is the total offset plus 10. For example, SkillDesc at -40 with height
		// 60 gives -114; with ReplaceDesc hidden and UnLockDesc 20 high, v.y becomes -134 and the
		// background becomes 144.
		Bg.height = (int)Mathf.Abs(v.y) + 10;
		// 计算宽度
		int width = Bg.width;
		// Moves the tip half the background's width to the right or left of the anchor, depending
		// on bIsRight.
		if (bIsRight)
			pos.x += (width / 2f);
		else
			pos.x -= (width / 2f);


		UIRoot rot = UIRoot.list[0];
		// Half of the first UIRoot's manualHeight gives the distance from the centre to the bottom
		// edge in UI units.
		float clipY = rot.manualHeight / 2.0f;

		// When pos.y + clipY is less than the background height, the anchor is raised until they
		// are equal. For example, with manualHeight 720, pos.y -300 and a background of 144, 60 is
		// less than 144, so pos.y becomes -216.
		if ((pos.y + clipY < Bg.height))
		{
			pos.y = Bg.height - clipY;
		}

		transform.localPosition = pos;
	}

	private void CheckToClose()
	{
		// The editor and standalone builds check the left mouse button, and all other platforms
		// check touches.
		if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
		{
			if (Input.GetMouseButtonDown(0))
			{
				bool bClose = true;
				Vector3 position = Input.mousePosition;
				Ray ray = UICamera.mainCamera.ScreenPointToRay(position);

				RaycastHit[] hits;
				// RaycastAll returns every collider along the ray, so a hit on the background or
				// the opener anywhere in the stack keeps the tip open.
				hits = Physics.RaycastAll(ray);

				// go through array identifiying if the item was clicked

				foreach (RaycastHit hit in hits)
				{
					if (hit.collider.gameObject == Bg.gameObject)
					{
						bClose = false;
						break;
					}

					if (hit.collider.gameObject == m_ButtonGo)
					{
						bClose = false;
						break;
					}
				}

				if (bClose)
				{
					OnCloseBtnClick();
				}
			}
		}
		else
		{
			//是否触及到panel
			if (Input.touchCount > 0)
			{
				bool b = true;
				for (int i = 0; i < Input.touchCount; ++i)
				{
					Touch touch = Input.GetTouch(i);
					// A touch that has ended, is stationary or has moved keeps the tip open and
					// stops the checks. Only touches in any other phase are raycast.
					if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved)
					{
						b = false;
						break;
					}

					Ray ray = UICamera.mainCamera.ScreenPointToRay(touch.position);

					RaycastHit[] hits;
					hits = Physics.RaycastAll(ray);

					// go through array identifiying if the item was clicked

					foreach (RaycastHit hit in hits)
					{
						if (hit.collider.gameObject == Bg.gameObject)
						{
							b = false;
							break;
						}

						if (hit.collider.gameObject == m_ButtonGo)
						{
							b = false;
							break;
						}
					}

					if (!b)
						break;
				}

				// The tip closes only when no touch kept it open.
				if (b)
				{
					OnCloseBtnClick();
				}
			}
		}
	}

	private float GetCoolDownTime(int nId)
	{
		float currentTime = 0;
		Tab_CoolDownTime data = DataInstance<Tab_CoolDownTime>.Instance.GetDataById(nId);
		if (data != null)
		{
			// The table value is divided by 1000, so 1500 becomes 1.5. A missing row gives 0.
			currentTime = data.CDTime / 1000.0f;
		}

		return currentTime;
	}

	public void OnCloseBtnClick()
	{
		UIManager.CloseUI(UIInfo.TipStarSoulSkill);
	}

	public static void OnOpenStarSoulSkillTip(bool bSucc, object[] param)
	{
		// param must hold, in order, an int id, a bool side flag, a Vector3 position and the
		// opener GameObject, or a cast throws. bSucc is not read.
		CEventManager.Instance.FireEvent<int, bool, Vector3, GameObject>(EEventType.Event_ShowStarSoulSkillTip, (int)param[0], (bool)param[1], (Vector3)param[2], (GameObject)param[3]);
	}
	public static void OnOpenBloodSkillTip(bool bSucc, object[] param)
	{
		// This variant takes five entries, with the passive skill id second.
		CEventManager.Instance.FireEvent<int, int, bool, Vector3, GameObject>(EEventType.Event_ShowNormalBloodSkill, (int)param[0], (int)param[1], (bool)param[2], (Vector3)param[3], (GameObject)param[4]);
	}

	public static void OnOpenBloodNoSkillTip(bool bSucc, object[] param)
	{
		CEventManager.Instance.FireEvent<int,  bool, Vector3, GameObject>(EEventType.Event_ShowBloodSkill, (int)param[0],  (bool)param[1], (Vector3)param[2], (GameObject)param[3]);
	}

	public static void OnOpenNormalPassiceSkill(bool bSucc, object[] param)
	{
		CEventManager.Instance.FireEvent<int, bool, Vector3, GameObject>(EEventType.Event_ShowNormalPassiveSkill, (int)param[0], (bool)param[1], (Vector3)param[2], (GameObject)param[3]);
	}

	public static void OnOpenShenShouSkill(bool bSucc, object[] param)
    {
		CEventManager.Instance.FireEvent<int, bool, Vector3, GameObject>(EEventType.Event_ShowShenShouSkill, (int)param[0], (bool)param[1], (Vector3)param[2], (GameObject)param[3]);
	}
}
