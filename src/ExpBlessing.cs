/*
 * Drives a Unity panel that raises the player's blessing level in one of two ways: by using one of
 * three consecutive items (ids 103000710–103000712) or by spending stored blessing exp at a chosen
 * ratio of 1x, 1.5x or 2x. OnEnable calls Init to bind the scene objects held in the
 * AttributeList, then wires clicks, fills the attribute rows and item icons, sets the markers,
 * picks a tab and registers event handlers. The begin buttons send CG_RequestLevelSealLevelUp with
 * Type 2 for items, or Type 1 plus CostType for exp. Results come back through Event_Blessing into
 * UpdatePanel, which animates the bar in the UpdateExp coroutine and refreshes attributes, power
 * and costs. The vData field and m_attrlist are shared across nearly every method, so Init must
 * run before the others.
 */
using UnityEngine;
using Games.GlobeDefine;
using Shark;
using System;
using System.Collections;
using Games.Item;

public class ExpBlessing:ComponentBase
{
	#region member field
    /// <summary>
    /// Item counts for 103000710, 103000711 and 103000712, captured when an item request is sent;
    /// PlayLevelUpEffect plays the use effect on each slot whose current count has fallen below its
    /// snapshot.
    /// </summary>
    private int m_ItemHaveCount01 = 0;
    private int m_ItemHaveCount02 = 0;
    private int m_ItemHaveCount03 = 0;
    //当前经验倍数
    private int m_ExpRatio = 0;
    //外部判断选择的是神力经验还是祝福丹
    private bool isExp = false;
    /// <summary>
    /// Set true by ClickOk and false by OnItemBeginBtnClick. While it is true, every UpdatePanel
    /// call zeroes the local BlessingExp.
    /// </summary>
    private bool m_isExpBlessing = false;
    //花费钞票
    private long m_cost = 0;
    //1.5倍的所需神力经验
    private long m_OneHalfValue = 0;
    //2倍的所需神力经验
    private long m_DoubleValue = 0;
    //能获得的神力经验
    private long m_GetExp = 0;
    //经验祝福界面
    private GameObject m_ExpBlessing = null;
    //祝福丹祝福界面
    private GameObject m_ItemBlessing = null;
    //祝福经验条界面
    private GameObject m_Exp = null;
    //祝福属性界面
    private GameObject m_Attr = null;
    //祝福物品界面祝福按钮
    private GameObject m_ItemBtn = null;
    //祝福经验界面祝福按钮
    private GameObject m_ExpBtn = null;
    //祝福丹1有特效的位置挂载节点
    private GameObject m_ItemRoot01 = null;
    //祝福丹2有特效的位置挂载节点
    private GameObject m_ItemRoot02 = null;
    //祝福丹3有特效的位置挂载节点
    private GameObject m_ItemRoot03 = null;

    /// <summary>
    /// Computed once in Awake from show type 11000 and passed to UIItemCtrl.ChangeItem for each
    /// item icon.
    /// </summary>
    private int BitNum = -1;

    /// <summary>
    /// Holds the serialized lists of objects, labels and buttons, all addressed by index. In
    /// m_lstGameObj, 3 and 4 are the item and exp markers, 5–8 are swapped by the tab clicks, and
    /// 9–12 are swapped at max level.
    /// </summary>
    AttributeList m_attrlist = null;
    /// <summary>
    /// Row of the level before a level-up, set in UpdatePanel; UpdateExp uses its Exp as the bar
    /// maximum for the segment that fills up to full.
    /// </summary>
    Tab_LevelSealAttr vOldData = null;
    /// <summary>
    /// Row of the current level, set by Init and by UpdatePanel on level-up; its Exp is the divisor
    /// for bar fractions and the threshold checked in RedBtn.
    /// </summary>
    Tab_LevelSealAttr vData = null;
    //战力
    CombatShow CombatList;
    //拥有的经验
    UILabel m_HasExp;
    /// <summary>
    /// Bound in Init from m_attrlist; UpdateBlessingBtnState changes these labels and enables or
    /// disables the two buttons.
    /// </summary>
    UILabel m_LabItemBtn;
    UILabel m_LabExpBtn;
    UIButton m_BtnItem;
    UIButton m_BtnExp;

	#endregion
	/// <summary>
	/// OnEnable runs here before BitNum is assigned, so icons built during that first call get the
	/// initial -1. BlessingMax is the row count of Tab_LevelSealAttr, and a level below it means
	/// the player can still level up.
	/// </summary>
	public override void Awake ()
	{
		OnEnable();
        BitNum = Utils.GetBitNumOfItemShowTypeList(11000);
        GameDefines.BlessingMax = DataInstance<Tab_LevelSealAttr>.Instance.ListData.Count;
        LogModule.DebugLog("GameDefines.BlessingMax = " + GameDefines.BlessingMax);
    }
	/// <summary>
	/// Calls OnDisable so the three event handlers are unregistered when the panel is destroyed.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		OnDisable();
	}
	/// <summary>
	/// Init must come first because it assigns m_attrlist and the child references the later calls
	/// use. RedBtn must run before TickRed, since TickRed reads the marker that RedBtn sets.
	/// </summary>
	public override void OnEnable()
	{
		Init();
		InitClick();
		UpdateAttr(false);
		UpdateItem();
		RedBtn();
		TickRed();
		CEventManager.Instance.RegisterEvent<long,bool,int>(EEventType.Event_Blessing, UpdatePanel);
		CEventManager.Instance.RegisterEvent(EEventType.Event_BlessingTips,Tips);
		CEventManager.Instance.RegisterEvent(EEventType.Event_BlessingRed,RedBtn);
    }
	/// <summary>
	/// Removes exactly the handlers OnEnable registered, using the same generic signature for
	/// Event_Blessing.
	/// </summary>
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<long,bool,int>(EEventType.Event_Blessing, UpdatePanel);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_BlessingTips,Tips);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_BlessingRed,RedBtn);
    }
    
	//更新属性
	private void UpdateAttr(bool isLevel)
	{
		// Below max level, each row shows the current value next to the next level's value. Rows
		// are children of m_Attr named "0", "1" and so on, matching indexes in AttrIdList.
		if(GameManager.gameManager.PlayerDataPool.BlessingLevel < GameDefines.BlessingMax)
		{
			// This local hides the vData field, so the field is left unchanged here.
			Tab_LevelSealAttr vData = DataInstance<Tab_LevelSealAttr>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.BlessingLevel);
			Tab_LevelSealAttr vNewData = DataInstance<Tab_LevelSealAttr>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.BlessingLevel + 1);

			// Both the current and the next row must exist; if either is missing, nothing is
			// refreshed and the max-level branch is not used instead.
			if (vData == null)
			{
				return;
			}
			if (vNewData == null) 
			{
				return;
			}

			// Indexes AttrValueList of both rows with the same i, so both rows' lists must be at
			// least AttrIdList.Count long. An id of -1 hides the row by scaling it to zero.
			for (int i = 0; i < vData.AttrIdList.Count; i++)
			{
				GameObject go = m_Attr.transform.Find(i.ToString()).gameObject;
				if (vData.AttrIdList [i] == -1)
					go.transform.localScale = Vector3.zero;
				else 
				{
					go.transform.GetChild (0).GetComponent<UILabel> ().text = UITool.GetFormatAttrName (vData.AttrIdList [i]); 
					go.transform.GetChild(1).GetComponent<UILabel> ().text = vData.AttrValueList [i].ToString();
					go.transform.GetChild(2).GetComponent<UILabel> ().text = vNewData.AttrValueList[i].ToString();
                    // Slot 3 replaces the raw integer with text formatted by
                    // UIManager.GetAttrValueTxt for its property type.
                    if(i == 3)
                    {
                        go.transform.GetChild(1).GetComponent<UILabel>().text = UIManager.GetAttrValueTxt(vData.AttrValueList[i], (EPropertyType)vData.AttrIdList[i],0);
                        go.transform.GetChild(2).GetComponent<UILabel>().text = UIManager.GetAttrValueTxt(vNewData.AttrValueList[i], (EPropertyType)vNewData.AttrIdList[i], 0);
                    }
                    // Re-shows children 2 and 3, which the max-level branch scales to zero.
                    go.transform.GetChild (2).localScale = Vector3.one;
					go.transform.GetChild (3).localScale = Vector3.one;
					// isLevel is true only when called from UpdateExp after a level-up, and then
					// each visible row plays its effect.
					if (isLevel) {
						EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01_tip",go.transform.Find("Effect").gameObject,0,"WS_UI_dengjifenyin_02",1000,null,false);
					}
				}
			}
		}
		else//满级情况
		{
			// Reads the row whose id equals the row count; for example, with 50 rows it reads id
			// 50.
			Tab_LevelSealAttr vData = DataInstance<Tab_LevelSealAttr>.Instance.GetDataById(GameDefines.BlessingMax);

			if (vData == null)
			{
				return;
			}

			for (int i = 0; i < vData.AttrIdList.Count; i++)
			{
				GameObject go = m_Attr.transform.Find(i.ToString()).gameObject;
				if (vData.AttrIdList [i] == -1)
					go.transform.localScale = Vector3.zero;
				else 
				{
					go.transform.GetChild (0).GetComponent<UILabel> ().text = UITool.GetFormatAttrName (vData.AttrIdList [i]);
					go.transform.GetChild(1).GetComponent<UILabel> ().text = vData.AttrValueList [i].ToString();
                    if (i == 3)
                    {
                        go.transform.GetChild(1).GetComponent<UILabel>().text = UIManager.GetAttrValueTxt(vData.AttrValueList[i], (EPropertyType)vData.AttrIdList[i], 0);
                    }
                    // At max level there is no next value, so the next-value child and child 3 are
                    // hidden.
                    go.transform.GetChild (2).localScale = Vector3.zero;
					go.transform.GetChild (3).localScale = Vector3.zero;
				}
			}
		}
	
		// Same max-level toggle of objects 9–12 as in Init and in both tab handlers.
		if(!(GameManager.gameManager.PlayerDataPool.BlessingLevel < GameDefines.BlessingMax))
		{
			m_attrlist.m_lstGameObj[9].SetActive(false);
			m_attrlist.m_lstGameObj[10].SetActive(true);
			m_attrlist.m_lstGameObj[11].SetActive(false);
			m_attrlist.m_lstGameObj[12].SetActive(true);
            //祝福按钮置灰
		}
	}

	/// <summary>
	/// Fills slots "0", "1" and "2" under m_ItemBlessing with the three consecutive item ids. The
	/// count label gets one color tag when the count is zero and another otherwise; a count of 0
	/// gives "[F93F4C]0".
	/// </summary>
	private void UpdateItem()
	{
        int itemId = 103000710;
        for (int i = 0; i < 3; i++)
        {
            int num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);

            var icon = this.CheckAndAddComp<UIItemCtrl>(m_ItemBlessing.transform.Find(i.ToString()).gameObject);                                               
            icon.m_TmpTime = null;
            // A fresh CItem carrying only ItemId, so the icon shows the item type rather than an
            // owned instance.
            CItem tmpItem = new CItem();
            tmpItem.ItemId = itemId;
        
            icon.ChangeItem(tmpItem, BitNum);
            icon.SetBtnOnClickNoneBtn();
            string colorStr = string.Empty;
            if (num == 0)
                colorStr = "[F93F4C]";
            else
                colorStr = "[FBFFFF]";
            colorStr = colorStr + num;
            icon.SetCountLabel(colorStr);
            itemId++;
		}
	}

	/// <summary>
	/// Button map: 0 is item begin, 1 is exp begin, 2–7 are ratio options, 8 is the item tab, 9 is
	/// the exp tab and 10 is help. The ratio buttons rely on their GameObject names, which
	/// OnExpRatioBtnClick parses.
	/// </summary>
	private void InitClick()
	{
		UIEventListener.Get(m_attrlist.m_lstUIButton[0].gameObject).onClick = OnItemBeginBtnClick;
        UIEventListener.Get(m_attrlist.m_lstUIButton[1].gameObject).onClick = OnExpBeginBtnClick;
        for (int i = 0; i < 6; i++)
        {
            UIEventListener.Get(m_attrlist.m_lstUIButton[i + 2].gameObject).onClick = OnExpRatioBtnClick;
        }
        UIEventListener.Get(m_attrlist.m_lstUIButton[8].gameObject).onClick = OnItemBlessingClick;
        UIEventListener.Get(m_attrlist.m_lstUIButton[9].gameObject).onClick = OnExpBlessingClick;
        UIEventListener.Get(m_attrlist.m_lstUIButton[10].gameObject).onClick = OnHelpBtnClick;
    }

	private void Init()
	{
        // Set again here so that UpdateAttr, called right after Init in OnEnable, compares against
        // the current table size.
        GameDefines.BlessingMax = DataInstance<Tab_LevelSealAttr> .Instance.ListData.Count;
		vData = DataInstance<Tab_LevelSealAttr>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.BlessingLevel);
		// With no row for the current level, Init returns before m_attrlist and the other
		// references are assigned.
		if (vData == null)
			return;

		
		// 1.5x and 2x of stored exp, rounded by Convert; for example, 1000 gives 1500 and 2000.
		// These feed the cost labels and the cost in OnExpRatioBtnClick.
		m_OneHalfValue = Convert.ToInt64(GameManager.gameManager.PlayerDataPool.BlessingExp * 1.5f);
		m_DoubleValue = Convert.ToInt64(GameManager.gameManager.PlayerDataPool.BlessingExp * 2f);

		m_attrlist = gameObject.GetComponent<AttributeList>();
		// Default state is the item tab, the same object toggles as in OnItemBlessingClick.
		m_attrlist.m_lstGameObj [6].SetActive(true);
		m_attrlist.m_lstGameObj [5].SetActive(false);
		m_attrlist.m_lstGameObj [8].SetActive(false);
		m_attrlist.m_lstGameObj [7].SetActive(true);

		m_Exp = transform.Find("BlessingExp").gameObject;
		m_ExpBlessing = transform.Find("Blessing/ExpBlessing").gameObject;
		m_ItemBlessing = transform.Find("Blessing/ItemBlessing").gameObject;
		m_Attr =  transform.Find("BlessingAttr").gameObject;

		m_ExpBlessing.transform.localScale = Vector3.zero;
		m_ItemBlessing.transform.localScale = Vector3.one;

		m_Exp.transform.Find("Label").GetComponent<UILabel>().text = "Lv."+ GameManager.gameManager.PlayerDataPool.BlessingLevel;
        m_Exp.transform.Find("ExpInfo/ExpValue").GetComponent<UILabel>().text = ShowExp(GameManager.gameManager.PlayerDataPool.BlessingLevel);
        m_Exp.transform.Find("ExpInfo/ExpLabel").GetComponent<UILabel>().text = string.Format("{0}/{1}",ShowExp(GameManager.gameManager.PlayerDataPool.curBlessingExp), ShowExp(vData.Exp));
        // Bar fraction is current exp over the level's requirement; 300 of 1200 gives 0.25.
        m_Exp.transform.Find("ExpInfo").GetComponent<UIProgressBar>().value = GameManager.gameManager.PlayerDataPool.curBlessingExp / (float)vData.Exp;
		m_ExpBlessing.transform.Find("1/Label").GetComponent<UILabel>().text =  StrDictionary.GetClientDictionaryString(16500)+StrDictionary.GetClientDictionaryString(16501);
        m_ExpBlessing.transform.Find("2/Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16502);
        m_ExpBlessing.transform.Find("3/Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16504);
        // Cost is ceil(scaled exp / rate), with the rate floored at 1 to avoid dividing by zero
        // and the result at least 1. Example: 1500 / 400 gives ceil(3.75) = 4.
        m_ExpBlessing.transform.Find("2/value").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16503, Math.Max((int)Math.Ceiling((double)m_OneHalfValue / (double)Math.Max(GameManager.gameManager.ServerCfg.LevelSealOneHalfRate, 1)), 1));
        m_ExpBlessing.transform.Find("3/value").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16505, Math.Max((int)Math.Ceiling((double)m_DoubleValue / (double)Math.Max(GameManager.gameManager.ServerCfg.LevelSealDoubleRate, 1)), 1));
        // With no stored exp, both costs show 0 instead of the minimum of 1.
        if (GameManager.gameManager.PlayerDataPool.BlessingExp == 0)
        {
            m_ExpBlessing.transform.Find("2/value").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16503, 0);
            m_ExpBlessing.transform.Find("3/value").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16505, 0);
        }

        // NGUITools.AddChild instantiates the prefab in m_lstGameObj[0] under Scale/Effect.
        NGUITools.AddChild(transform.Find ("Scale/Effect").gameObject, m_attrlist.m_lstGameObj[0]);
		m_attrlist.m_lstGameObj [1].SetActive (true);

		m_ItemBtn = m_attrlist.m_lstGameObj [14];
		m_ExpBtn = m_attrlist.m_lstGameObj [15];

		m_ItemRoot01 = m_attrlist.m_lstGameObj [17];
		m_ItemRoot02 = m_attrlist.m_lstGameObj [18];
		m_ItemRoot03 = m_attrlist.m_lstGameObj [19];

		m_LabItemBtn = m_attrlist.m_lstLabel[0];
		m_LabExpBtn = m_attrlist.m_lstLabel[1];
		m_BtnItem = m_attrlist.m_lstUIButton[0];
		m_BtnExp = m_attrlist.m_lstUIButton[1];

		m_HasExp = m_attrlist.m_lstGameObj [20].GetComponent<UILabel> ();
		UIManager.SetLabel(m_HasExp,StrDictionary.GetClientDictionaryString(16542, Utils.GetExpString(GameManager.gameManager.PlayerDataPool.BlessingExp)));
		// Resets the selection to the first ratio option on every Init, so each enable starts at
		// 1x.
		for (int i = 1; i < 4; i++) {
			m_ExpBlessing.transform.Find(i + "/Select").localScale = Vector3.zero;
		}
		m_ExpBlessing.transform.Find ("1/Select").localScale = Vector3.one;
		m_ExpRatio = 1;

		// Unlike the other toggles, this one also restores objects 9–12 when the player is below
		// max level.
		if(!(GameManager.gameManager.PlayerDataPool.BlessingLevel < GameDefines.BlessingMax))
		{
			m_attrlist.m_lstGameObj[9].SetActive(false);
			m_attrlist.m_lstGameObj[10].SetActive(true);
			m_attrlist.m_lstGameObj[11].SetActive(false);
			m_attrlist.m_lstGameObj[12].SetActive(true);
		}else
		{
			m_attrlist.m_lstGameObj[9].SetActive(true);
			m_attrlist.m_lstGameObj[10].SetActive(false);
			m_attrlist.m_lstGameObj[11].SetActive(true);
			m_attrlist.m_lstGameObj[12].SetActive(false);
		}
        // Instantiates m_lstGameObj[2] under object 1 only if it has no children yet.
        if (m_attrlist.m_lstGameObj[1].transform.childCount == 0)
        {
            NGUITools.AddChild(m_attrlist.m_lstGameObj[1], m_attrlist.m_lstGameObj[2]);
        }
		UICommonTitle ui = this.CheckAndAddComp<UICommonTitle>(m_attrlist.m_lstGameObj[13]);
		ui.Init(423,true,false,MONEYTYPE.MONEY_BIND_GOLD,MONEYTYPE.MONEY_DIAMOND,MONEYTYPE.MONEY_GOLD);
		ui.SetTitle(StrDictionary.GetClientDictionaryString(16532));
        // The title's close button ends up in OnCloseBtnClick.
        ui.closeCallBack = OnCloseBtnClick;
        CombatList = this.CheckAndAddComp<CombatShow>(m_attrlist.m_lstGameObj[16]);
        CombatList.SetCombat(GetPower(GameManager.gameManager.PlayerDataPool.BlessingLevel),false,true, 423);

        //更新祝福按钮的状态
        UpdateBlessingBtnState();
    }

    /// <summary>
    /// Id of the repeating timer created in ItemBlessing, or -1 before one exists; OnStopBtnClick
    /// removes it.
    /// </summary>
    int timerId = -1;
	/// <summary>
	/// Shows the item tab and hides the exp tab, and swaps the two tab label colors to mark the
	/// active one.
	/// </summary>
	public void OnItemBlessingClick(GameObject go)
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);

		m_ItemBlessing.transform.localScale = Vector3.one;
		m_ExpBlessing.transform.localScale = Vector3.zero;
        m_attrlist.m_lstGameObj [6].SetActive(true);
		m_attrlist.m_lstGameObj [5].SetActive(false);
		m_attrlist.m_lstGameObj [8].SetActive(false);
		m_attrlist.m_lstGameObj [7].SetActive(true);
		m_ExpBtn.transform.Find ("Label").GetComponent<UILabel>().color = Utils.GetColorByString("FFE9C0");
		m_ItemBtn.transform.Find ("Label").GetComponent<UILabel>().color = Utils.GetColorByString("1C2832");

		
		if(!(GameManager.gameManager.PlayerDataPool.BlessingLevel < GameDefines.BlessingMax))
		{
			m_attrlist.m_lstGameObj[9].SetActive(false);
			m_attrlist.m_lstGameObj[10].SetActive(true);
			m_attrlist.m_lstGameObj[11].SetActive(false);
			m_attrlist.m_lstGameObj[12].SetActive(true);
		}

	}

	/// <summary>
	/// Mirror of OnItemBlessingClick with the visibility and colors reversed.
	/// </summary>
	public void OnExpBlessingClick(GameObject go)
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);

		m_ItemBlessing.transform.localScale = Vector3.zero;
		m_ExpBlessing.transform.localScale = Vector3.one;

		m_attrlist.m_lstGameObj [5].SetActive(true);
		m_attrlist.m_lstGameObj [6].SetActive(false);
		m_attrlist.m_lstGameObj [7].SetActive(false);
		m_attrlist.m_lstGameObj [8].SetActive(true);
		m_ExpBtn.transform.Find ("Label").GetComponent<UILabel>().color = Utils.GetColorByString("1C2832");
		m_ItemBtn.transform.Find ("Label").GetComponent<UILabel>().color = Utils.GetColorByString("FFE9C0");

		if(!(GameManager.gameManager.PlayerDataPool.BlessingLevel < GameDefines.BlessingMax))
		{
			m_attrlist.m_lstGameObj[9].SetActive(false);
			m_attrlist.m_lstGameObj[10].SetActive(true);
			m_attrlist.m_lstGameObj[11].SetActive(false);
			m_attrlist.m_lstGameObj[12].SetActive(true);
		}
	}

	public void OnItemBeginBtnClick(GameObject go)
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);

		// Sends a request only if at least one of the three items is held.
		if(GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(103000710) > 0 ||
		   GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(103000711) > 0 ||
		   GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(103000712) > 0)
		{
			//发协议祝福
			CG_RequestLevelSealLevelUp req=new CG_RequestLevelSealLevelUp();
			req.Type = 2;
			NetworkSystem.Instance.SendMessage(req);
            // Clearing isExp keeps Tips silent for this request. The count snapshots give
            // PlayLevelUpEffect a baseline to compare against.
            isExp = false;
            m_isExpBlessing = false;

            m_ItemHaveCount01 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(103000710);
            m_ItemHaveCount02 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(103000711);
            m_ItemHaveCount03 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(103000712);
        }
        else
        {
            MessageTipManager.ShowTips(2108);
        }
	}

	/// <summary>
	/// After a zero-second wait, starts a timer that calls OnClickLevel every 0.2 seconds.
	/// </summary>
	IEnumerator ItemBlessing()
	{
		yield return new WaitForSeconds(0f);
		timerId = CreateAndAddTimer(0, 0.2f, -1, false, OnClickLevel);
	}

	public void OnStopBtnClick()
	{
		m_ItemBlessing.transform.Find ("begin").localScale = Vector3.one;
		m_ItemBlessing.transform.Find ("stop").localScale = Vector3.zero;
		CheckAndRemoveTimer(timerId);
	}

	/// <summary>
	/// On each tick, sends one Type 2 request if any of the three ids has a count, checking them in
	/// id order. Once all are empty, it shows tip 1713 and stops the timer.
	/// </summary>
	private void OnClickLevel(object o)
	{
		int itemId = 103000710;
        for (int i = 0; i < 3; i++)
        {
            int num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
            if (num > 0)
            {
                CG_RequestLevelSealLevelUp req = new CG_RequestLevelSealLevelUp();
                req.Type = 2;
                NetworkSystem.Instance.SendMessage(req);
                return;
            }
            itemId++;
        }

        MessageTipManager.ShowTips(1713);
        OnStopBtnClick();
    }

	/// <summary>
	/// The clicked button's name must match a child of m_ExpBlessing and parse as an integer. Ratio
	/// 1 costs 0. Ratio 2 gives a cost of ceil(1.5x exp / rate) and exp of 1.5x; ratio 3 does the
	/// same at 2x. Other values leave m_cost and m_GetExp unchanged.
	/// </summary>
	public void OnExpRatioBtnClick(GameObject go)
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);

        for (int i = 1 ; i < 4 ; i ++)
        {
            m_ExpBlessing.transform.Find(i.ToString()+"/Select").localScale = Vector3.zero;
        }
        m_ExpBlessing.transform.Find(go.name+"/Select").localScale = Vector3.one;
		m_ExpRatio = int.Parse(go.name);
		switch (m_ExpRatio) {
		case 1:
			m_cost = 0;
			break;
		case 2:
            m_cost = Math.Max((int)Math.Ceiling((double)m_OneHalfValue / (double)Math.Max(GameManager.gameManager.ServerCfg.LevelSealOneHalfRate,1)), 1);
            m_GetExp = Convert.ToInt64(GameManager.gameManager.PlayerDataPool.BlessingExp * 1.5f);
				break;
		case 3:
            m_cost = Math.Max((int)Math.Ceiling((double)m_DoubleValue / (double)Math.Max(GameManager.gameManager.ServerCfg.LevelSealDoubleRate, 1)), 1);
            m_GetExp = Convert.ToInt64(GameManager.gameManager.PlayerDataPool.BlessingExp * 2f);
				break;
		}
	}

	public void OnExpBeginBtnClick(GameObject go)
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);

        // Zero stored exp blocks the request with tip 16526.
        if (GameManager.gameManager.PlayerDataPool.BlessingExp == 0)
        {
            MessageTipManager.ShowTips(16526);
            return;
        }
		// Paid ratios open a confirm box showing the cost and "150%" or "200%", and the request is
		// sent only from its OK callback. Ratio 1 sends at once.
		if (m_ExpRatio == 2 || m_ExpRatio == 3) 
		{
			string mutil = "";
			if(m_ExpRatio == 2)
				mutil = "150%";
			else
				mutil = "200%";
			string msg = StrDictionary.GetClientDictionaryString(16548, m_cost, mutil);
			string oktitle = StrDictionary.GetClientDictionaryString(1672014);//确定
			MessageBoxLogic.OpenOKCancelBox(msg,oktitle,ClickOk);
            
        } else
            ClickOk();
		
	}

	/// <summary>
	/// CostType is the ratio minus one (0, 1 or 2). The flags set here make Tips and UpdatePanel
	/// treat the next responses as exp blessing.
	/// </summary>
	private void ClickOk()
	{
        CG_RequestLevelSealLevelUp req = new CG_RequestLevelSealLevelUp();
        req.Type = 1;
        req.CostType = m_ExpRatio - 1;
        NetworkSystem.Instance.SendMessage(req);
        isExp = true;
        m_isExpBlessing = true;
    }

	public void OnCloseBtnClick()
	{
		// Passes a new ItemBlessing enumerator to RemoveCoroutine.
		RemoveCoroutine (ItemBlessing());
    }

	public void OnHelpBtnClick(GameObject go)
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);

        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(16507),StrDictionary.GetClientDictionaryString(16506));
	}

	//更新界面
	public void UpdatePanel(long Exp,bool islevel,int oldlevel)
	{
        // Event_Blessing handler. Exp is the new current exp, islevel tells whether the level
        // rose, and oldlevel is the previous level. RedBtn runs here against vData before vData is
        // updated below.
        RedBtn();
        UpdateItem();
        // The flag is not cleared here, so this zeroing repeats on every event until the next item
        // request.
        if (m_isExpBlessing)
        {
            m_Exp.transform.Find("ExpInfo/ExpValue").GetComponent<UILabel>().text = ShowExp(0);
            GameManager.gameManager.PlayerDataPool.BlessingExp = 0;
        }

        // The bar's current value is where the animation starts.
        float cuvalue = m_Exp.transform.Find("ExpInfo").GetComponent<UIProgressBar>().value;
        float value = Exp / (float)vData.Exp;
		// On level-up, the bar fills from its current value to 1 against the old row, then from 0
		// to the new fraction. Example: 0.6 rising to 300 of 1000 animates 0.6→1 and then 0→0.3.
		if(islevel )
		{
			//更新经验
			vOldData = DataInstance<Tab_LevelSealAttr>.Instance.GetDataById(oldlevel);
			vData = DataInstance<Tab_LevelSealAttr>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.BlessingLevel);
			if (vOldData == null)
				return;
			if (vData == null)
				return;
			value = Exp / (float)vData.Exp;
			AddAndProcessCoroutine (UpdateExp(cuvalue,1,value,GameManager.gameManager.PlayerDataPool.curBlessingExp));
        } else 
		{
            AddAndProcessCoroutine (UpdateExp(cuvalue,value,0,GameManager.gameManager.PlayerDataPool.curBlessingExp));
        }

		m_Exp.transform.Find("Label").GetComponent<UILabel>().text = "Lv." + GameManager.gameManager.PlayerDataPool.BlessingLevel.ToString();
        m_Exp.transform.Find("ExpInfo/ExpValue").GetComponent<UILabel>().text = ShowExp(GameManager.gameManager.PlayerDataPool.BlessingLevel);

        if (CombatList != null)
            CombatList.SetCombat(GetPower(GameManager.gameManager.PlayerDataPool.BlessingLevel),false,true, 423);

		// Recomputed after BlessingExp may have been zeroed above, so the cost labels follow the
		// new stored exp.
		m_OneHalfValue = Convert.ToInt64(GameManager.gameManager.PlayerDataPool.BlessingExp * 1.5f);
		m_DoubleValue = Convert.ToInt64(GameManager.gameManager.PlayerDataPool.BlessingExp * 2f);

		m_ExpBlessing.transform.Find("2/value").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16503, Math.Max((int)Math.Ceiling((double)m_OneHalfValue / (double)Math.Max(GameManager.gameManager.ServerCfg.LevelSealOneHalfRate, 1)), 1));
        m_ExpBlessing.transform.Find("3/value").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16505, Math.Max((int)Math.Ceiling((double)m_DoubleValue / (double)Math.Max(GameManager.gameManager.ServerCfg.LevelSealDoubleRate, 1)), 1));
        if (GameManager.gameManager.PlayerDataPool.BlessingExp == 0)
        {
            m_ExpBlessing.transform.Find("2/value").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16503, 0);
            m_ExpBlessing.transform.Find("3/value").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16505, 0);
        }
        UIManager.SetLabel(m_HasExp, StrDictionary.GetClientDictionaryString(16542, Utils.GetExpString(GameManager.gameManager.PlayerDataPool.BlessingExp)));

        //更新祝福按钮的状态
        UpdateBlessingBtnState();
    }

    /// <summary>
    /// Moves the bar in steps of 0.1 every 0.02 seconds; the last value set is the final step below
    /// the target. Example: 0.25 toward 0.5 sets 0.25, 0.35 and 0.45. A start at or above the
    /// target sets nothing. A target of exactly 1 selects the level-up path.
    /// </summary>
    IEnumerator UpdateExp(float curExp,float Exp,float Exp2,long expValue)
	{
        for (float exp = curExp; exp < Exp; exp+=0.1f)
        {
            long maxExp = 0;
            if (Exp == 1)
            {
                maxExp = vOldData.Exp;
            }
            else
            {
                maxExp = vData.Exp;
            }
            yield return new WaitForSeconds(0.02f);
            m_Exp.transform.Find("ExpInfo").GetComponent<UIProgressBar>().value = exp;
            m_Exp.transform.Find("ExpInfo/ExpLabel").GetComponent<UILabel>().text = string.Format("{0}/{1}", ShowExp(expValue), ShowExp(maxExp));
            m_attrlist.m_lstGameObj[1].SetActive(true);
        }
        // After the fill segment, refreshes the rows with effects, plays the level-up effects,
        // then animates the second segment against the new row.
        if (Exp == 1)
        {
            UpdateAttr(true);
            PlayLevelUpEffect();

            for (float exp = 0; exp < Exp2; exp+=0.1f) 
            {
                yield return new WaitForSeconds(0.02f);
                m_Exp.transform.Find("ExpInfo").GetComponent<UIProgressBar>().value = exp;
                m_Exp.transform.Find("ExpInfo/ExpLabel").GetComponent<UILabel>().text = string.Format("{0}/{1}", ShowExp(expValue), ShowExp(vData.Exp));
                m_attrlist.m_lstGameObj[1].SetActive(true);
            }
        }
        else
		{
            UpdateAttr(false);
		}
	}

	/// <summary>
	/// Power is the sum of Ratio × value for each attribute that has a Tab_AttrPowerBase row. Ids
	/// divisible by 10000, including 0, are moved up by one, so level 0 reads row 1.
	/// Convert.ToInt32 rounds the float to the nearest integer.
	/// </summary>
	private int GetPower(int nId)
	{
        float p = 0;
        if (nId % 10000 == 0)
            nId += 1;
        var data = DataInstance<Tab_LevelSealAttr>.Instance.GetDataById(nId);
        if (data == null)
            return 0;
        for(int i =0;i < data.AttrIdList.Count;i++)
        {
            var commdata = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(data.AttrIdList[i]);
            if(commdata != null)
            {
                p += commdata.Ratio * data.AttrValueList[i];
            }
        }

        return Convert.ToInt32(p);
    }

    public void Tips()
    {
        // Speaks only after an exp request. Ratio 1 shows tip 16525; otherwise tip 16508 gets the
        // cost and exp figured when the ratio was chosen.
        if (isExp)
        {
            if (m_ExpRatio == 1)
                MessageTipManager.ShowTips(16525);
            else
                MessageTipManager.ShowTips(16508,m_cost, m_GetExp);
        }
    }

    //播放特效
    public void PlayLevelUpEffect()
    {
        // Always plays the level-up sound and two effects. Each item slot whose count fell below
        // its snapshot also plays the use effect.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22022, 1);
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_dengjifenyin_02", transform.Find("Scale/Effect").gameObject, 0, "BG_FirstEffect", 5000);
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jindutiao_03", m_Exp.transform.Find("ExpInfo/EffectRoot").gameObject, 0, "BG_FirstEffect", 1000);

        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(103000710) < m_ItemHaveCount01)
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", m_ItemRoot01, 0, "ItemEffect", 1000);
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(103000711) < m_ItemHaveCount02)
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", m_ItemRoot02, 0, "ItemEffect", 1000);
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(103000712) < m_ItemHaveCount03)
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", m_ItemRoot03, 0, "ItemEffect", 1000);
    }

    /// <summary>
    /// Values under 10000 are returned as is. Larger ones show the whole units plus two truncated
    /// decimals and a unit string. Example: 123456 gives 12 and 3456/100 = 34, so "12.34" plus unit
    /// 16533; 250000000 gives "2.50" plus unit 16534.
    /// </summary>
    string ShowExp(long Exp)
    {
        int baseValue01 = 10000;
        int baseValue02 = 100000000;
        long baseValue03 = 1000000000000;
        if (Exp < baseValue01)
        {
            return Exp.ToString();
        }
        else if (Exp < baseValue02)
        {
            return (Exp / baseValue01) + "." + ((Exp % baseValue01) / (baseValue01 / 100)).ToString("D2") + StrDictionary.GetClientDictionaryString(16533);
        }
        else if(Exp < baseValue03)
        {
            return (Exp / baseValue02) + "." + ((Exp % baseValue02) / (baseValue02 / 100)).ToString("D2") + StrDictionary.GetClientDictionaryString(16534);
        }
        else
        {
            return (Exp / baseValue03) + "." + ((Exp % baseValue03) / (baseValue03 / 100)).ToString("D2") + StrDictionary.GetClientDictionaryString(16535);
        }
    }

    /// <summary>
    /// Below max level, marker 3 shows when any of the three items is held, and marker 4 shows when
    /// stored plus current exp reaches the requirement, as with 400 + 700 ≥ 1000. At max level both
    /// are hidden.
    /// </summary>
    void RedBtn()
    {
        int itemId = 103000710;
        bool Success = false;
        if (GameManager.gameManager.PlayerDataPool.BlessingLevel < GameDefines.BlessingMax)
        {
            for (int i = 0; i < 3; i++)
            {
                int num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
                if (num > 0)
                {
                    Success = true;
                }

                itemId++;
            }

            if (Success)
            {
                m_attrlist.m_lstGameObj[3].SetActive(true);
            }
            else
            {
                m_attrlist.m_lstGameObj[3].SetActive(false);
            }
            if ((GameManager.gameManager.PlayerDataPool.BlessingExp + GameManager.gameManager.PlayerDataPool.curBlessingExp) >= vData.Exp)
            {
                m_attrlist.m_lstGameObj[4].SetActive(true);
            }
            else
            {
                m_attrlist.m_lstGameObj[4].SetActive(false);
            }
        }
        else
        {
            m_attrlist.m_lstGameObj[3].SetActive(false);
            m_attrlist.m_lstGameObj[4].SetActive(false);
        }
    }

    /// <summary>
    /// Opens the exp tab when the exp marker is showing, otherwise the item tab.
    /// </summary>
    void TickRed()
    {
        if (m_attrlist.m_lstGameObj[4].activeSelf)
        {
            OnExpBlessingClick(this.gameObject);
        }
        else
        {
            OnItemBlessingClick(this.gameObject);
        }
    }

    /// <summary>
    /// Compares the level with the ID of the last table row, not with the row count. At or above
    /// that ID, both buttons show text 16546 and are disabled; below it, they get their normal
    /// labels and are enabled.
    /// </summary>
    private void UpdateBlessingBtnState()
    {
        var list = DataInstance<Tab_LevelSealAttr>.Instance.ListData;
        if (list == null)
            return;
        var dataTemp = list[list.Count - 1];
        if (GameManager.gameManager.PlayerDataPool.BlessingLevel >= dataTemp.ID)
        {
            m_LabExpBtn.text = StrDictionary.GetClientDictionaryString(16546);
            m_LabItemBtn.text = StrDictionary.GetClientDictionaryString(16546);
            m_BtnExp.isEnabled = false;
            m_BtnItem.isEnabled = false;
        }
        else
        {
            m_LabExpBtn.text = StrDictionary.GetClientDictionaryString(16545);
            m_LabItemBtn.text = StrDictionary.GetClientDictionaryString(16544);
            m_BtnExp.isEnabled = true;
            m_BtnItem.isEnabled = true;
        }
    }

}
