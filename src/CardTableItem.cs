/*
 * Drives one card cell in a card collection grid. Init fills the cell from a ListCardInfo: owned
 * count, name, quality frame, icon and the zero-count mask. It also links the info back to this
 * cell through lci.cti. While registered, the cell listens for Event_CardItemInfoUpdate to refresh
 * its count. In break mode, pressing the cell sets BreakCount to the full owned count and the
 * minus button lowers it by one, and each change fires Event_UpdateBreakInfoByBatchBreakOpr with
 * the delta; BreakCount lives on lci, so Init must run before any break member is used.
 */
using UnityEngine;
using LitJson;
using System;

public class CardTableItem : ComponentBase {

	public GameObject m_mask;//发现可分解状态的时候的卡片遮罩
	public GameObject m_wholeMask;//拿到持有数为0的卡片的时候的伪黑框

	public GameObject m_breakableFrame;//可分解时边框的绿框
	public GameObject m_minusBtn;//可分解时的减号按钮
	public UILabel m_breakNumLabel;//可分解时的分解数字	

	public GameObject m_countMask;//持有数为0的卡片的时候的黑框
	public GameObject m_effectPoint;   //特效挂点
    public GameObject m_TreasureHuntBg;   //掠夺加成数值背景
    UISprite m_CardIconSprite;
    UISprite m_QualitySpr1;

	private CardGameData m_cardGameData;
	public ListCardInfo lci { get; set;}

	// Use this for initialization
	public override void Awake () {
		// Cached before SetAttributes and OnEnable because Init and UpdateCardInfo read counts,
		// levels and qualities through it.
		m_cardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;
        SetAttributes();
        // Registers for card updates as soon as the cell is built.
        OnEnable();
	}
	UIModel m_cardModel=null;

	void SetAttributes()
	{
		// Slots are read by fixed index, so the prefab's attribute list order must match; game
		// object slots 1 and 7 are not read here.
		AttributeList attrList = GetAttrList ();
		m_mask = attrList.m_lstGameObj [0];
		m_breakableFrame = attrList.m_lstGameObj [2];
		m_minusBtn = attrList.m_lstGameObj [3];
		m_breakNumLabel = attrList.m_lstGameObj [4].GetComponent<UILabel> ();
		m_countMask = attrList.m_lstGameObj [5];
		m_effectPoint = attrList.m_lstGameObj [6];
		CheckAndAddComp<CardDetailInfoPanel> (attrList.m_lstGameObj [8],true);
        m_cardModel = CheckAndAddComp<UIModel>(attrList.m_lstGameObj[9],true);
        m_TreasureHuntBg = attrList.m_lstGameObj[10];
        m_CardIconSprite = attrList.m_lstSprite[0];
        m_QualitySpr1 = attrList.m_lstSprite[1];
        {
            // The cell's own NGUI press and release are forwarded into a RepeatPressEventTrigger,
            // whose onPress runs PlusBtnOnPress.
            var eventTrigger = CheckAndAddComp<RepeatPressEventTrigger>(gameObject,true);
            eventTrigger.onPress.AddListener(PlusBtnOnPress);
            eventTrigger.onRelease.AddListener(PlusBtnOnRelease);

            var eventTriggerOrigin = gameObject.GetComponent<UIEventTrigger>();
            eventTriggerOrigin.onPress.Add(new EventDelegate(eventTrigger.OnPointerDown));
            eventTriggerOrigin.onRelease.Add(new EventDelegate(eventTrigger.OnPointerUp));
        }
        {
            var eventTrigger = CheckAndAddComp<RepeatPressEventTrigger>(m_minusBtn,true);
            eventTrigger.onPress.AddListener(MinusBtnOnPress);
            // The minus button reacts to both click and press, and each handler removes one from
            // BreakCount.
            m_minusBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(MinusBtnOnClick));

            var eventTriggerOrigin = m_minusBtn.GetComponent<UIEventTrigger>();
            eventTriggerOrigin.onPress.Add(new EventDelegate(eventTrigger.OnPointerDown));
            eventTriggerOrigin.onRelease.Add(new EventDelegate(eventTrigger.OnPointerUp));
        }

    }

    bool isPressPlus = false;
    bool IsPrizeHuntPrize = false;   //是否是掠夺奖励显示的图鉴卡牌

    /// <summary>
    /// NotShowCount hides the zero-count mask whatever the card level; isPrize skips the
    /// owned-count lookup both here and in UpdateCardInfo.
    /// </summary>
    public void Init (ListCardInfo lci,bool NotShowCount = false,bool isPrize = false)
    {
        IsPrizeHuntPrize = isPrize;
        // Re-shows the children an earlier empty-cell call may have hidden, and re-enables the
        // collider.
        InitNullItem(false);
        this.lci = lci;
        this.lci.cti = this;

        if (!IsPrizeHuntPrize)      //需求：不能显示掠夺获取数值
        {
            // The count is written into lci before BreakCount is restored below, because the
            // setter clamps against lci.Count; a stored BreakCount of 5 with 3 owned becomes 3.
            int CardCount = m_cardGameData.GetCardCount(lci.Id);
            this.lci.Count = CardCount;
            SetCardLabelCount(CardCount);
        }
        Shark.Tab_ChapterCardBase vCardBase = null;

        vCardBase = Shark.DataInstance<Shark.Tab_ChapterCardBase>.Instance.GetDataById(lci.Id);

        // With no table row, the cell returns here and keeps whatever name, frame, mask and break
        // state it showed before.
        if (vCardBase == null)
            return;
        SetCardLabelName(vCardBase);

        SetQualityFrame(m_cardGameData.GetCardQuality(lci.Id));
        if (NotShowCount)
        {
            ShowNoneCountCardMask(false);
        }
        else
        {
            ShowNoneCountCardMask(m_cardGameData.GetCardLevel(lci.Id) <= 0);
        }
        EnableBreakState(lci.IsAboutToBreaking);
        // Reassigning through the setter redraws the mask, the minus button and the "-N" label for
        // the restored value.
        BreakCount = lci.BreakCount;

        CreateUIModel(vCardBase, false);

        EffectManager.Instance.RemoveByGroupName("BG_UI_kapai_fenjie_01");
    }

    void CreateUIModel(Shark.Tab_ChapterCardBase vCardBase, bool excuteAnimUpdate = true)
    {
        if (vCardBase == null)
            return;
        
        UIManager.SetCardIcon(m_CardIconSprite, vCardBase.CardIconName);
        string spriteName = m_cardGameData.GetCardQualitySprite(vCardBase.InitQuality);
        UIManager.SetSprite(m_QualitySpr1, spriteName);
    }

    //为空的时候把设置成不可见
    public void InitNullItem(bool isNull,int index=0)
	{
		if (isNull) {
			for (int i = 0; i < (this.transform).childCount; ++i) {
				this.transform.GetChild (i).gameObject.SetActive (false);
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			}
		} else {
            transform.Find("QuanlityFrame").gameObject.SetActive(false);
            transform.Find("CountMask").gameObject.SetActive(!isNull);
			transform.Find("NameLabel").gameObject.SetActive(!isNull);
			transform.Find("NumLabel").gameObject.SetActive(!isNull);
            transform.Find("EffectPoint").gameObject.SetActive(!isNull);
            gameObject.GetComponent<BoxCollider>().enabled = !isNull;
		}
	}

	//更新持有数为0时的显示
	public void UpdateCardInfo(int cardId)
	{
        if (IsPrizeHuntPrize) return;

        // The event carries a card id, and only the cell holding that id refreshes.
        if (lci!=null&&lci.Id==cardId)
		{
			int CardCount =m_cardGameData.GetCardCount(cardId);
			SetCardLabelCount(CardCount);
			// While the HallPrizeHuntUI is open, the zero-count mask keeps its current state.
			if(UIManager.GetUIByUIInfo(UIInfo.HallPrizeHuntUI)==null)
				ShowNoneCountCardMask(m_cardGameData.GetCardLevel (lci.Id)<=0);
		}

        // Fired on every call that gets past the prize check, whether or not the id matched this
        // cell.
        CEventManager.Instance.FireEvent(EEventType.Event_AllCardsCacheUpdate);
    }

    /// <summary>
    /// Writes "X" plus the value, so 3 becomes "X3"; the pooled builder is recycled after the
    /// string is taken.
    /// </summary>
    public void SetCardLabelCount(int value)
	{
		if (this.transform != null) 
		{
            System.Text.StringBuilder str = MyStrBuilder.Get();
            str.Append("X");
            str.Append(value);
            string des = str.ToString();
            MyStrBuilder.Recycle(str);
            transform.Find("NumLabel").GetComponent<UILabel>().text = des;
        }
	}

    //显示掠夺加成背景 需求：加成倍数携带的数值恒大于1
    public void ShowTreasureHuntBg(bool isActive)
    {
        m_TreasureHuntBg.gameObject.SetActive(false);  //依策划要求消除
    }

    void SetCardLabelName(Shark.Tab_ChapterCardBase vCardBase)
    {
        UILabel label = transform.Find("NameLabel").GetComponent<UILabel>();
        if (label == null)
        {
            return;
        }

        string desc = m_cardGameData.GetCardNameAndQualityColor(vCardBase.InitQuality, vCardBase.CardName);
        label.text = desc;
    }

    /// <summary>
    /// Skips SetActive when the mask is already in the requested state.
    /// </summary>
    public void ShowNoneCountCardMask(bool isShow)
	{
        if (m_countMask != null)
		{
			if( m_countMask.activeSelf == isShow)
				return;
			
			m_countMask.SetActive(isShow);
		}
	}

	public void SetQualityFrame(CardGameData.eCardQuanlity quality)
	{       
		this.transform.Find("QuanlityFrame").GetComponent<UISprite>().spriteName = CardGameData.GetQualityFrameName((int)quality);
	}


	//==============================================================================================
	//							可分解 
	//==============================================================================================
	//分解数
	public int BreakCount
	{
		get
		{
			return lci.BreakCount;
		}
		set
		{
			// Clamps into 0..lci.Count; with 4 owned, 6 becomes 4 and -1 becomes 0.
			lci.BreakCount = value;
			if(lci.BreakCount > lci.Count)
				lci.BreakCount = lci.Count;
            if (lci.BreakCount < 0)
                lci.BreakCount = 0;

            // A positive count shows a half-transparent mask, the minus button and a "-N" label.
            if (lci.BreakCount > 0)
			{
				if(!m_mask.activeSelf)
					m_mask.SetActive(true);
				m_mask.GetComponent<UISprite>().alpha = 0.5f;
				
				if(!m_minusBtn.activeSelf)
					m_minusBtn.SetActive(true);
				
				if(!m_breakNumLabel.gameObject.activeSelf)
					m_breakNumLabel.gameObject.SetActive(true);

                System.Text.StringBuilder str = MyStrBuilder.Get();
                str.Append("-");
                str.Append(lci.BreakCount);
                string desc = str.ToString();
                MyStrBuilder.Recycle(str);
                m_breakNumLabel.text = desc;
			}
			else
			{
				if(m_mask.activeSelf)
					m_mask.SetActive(false);
				
				if(m_minusBtn.activeSelf)
					m_minusBtn.SetActive(false);
				// The minus button is being hidden, so its repeat trigger is told the pointer
				// left.
				CheckAndAddComp<RepeatPressEventTrigger> (m_minusBtn,true).OnPointerExit();
				
				if(m_breakNumLabel.gameObject.activeSelf)
					m_breakNumLabel.gameObject.SetActive(false);
			}
		}
	}

	//是否可分解
	public bool IsAboutToBreaking
	{
		set
		{
			lci.IsAboutToBreaking = value;
		}
		get
		{
			return lci.IsAboutToBreaking;
		}
	}

	/// <summary>
	/// Shows or hides the green breakable frame and stores the flag on lci.
	/// </summary>
	public void EnableBreakState(bool enable)
	{
        if (transform.Find("BreakableFrame").gameObject)
            transform.Find("BreakableFrame").gameObject.SetActive(enable);	

		IsAboutToBreaking = enable;
	}

	public void MinusBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect (22021);
		if(BreakCount>0)
		{
			int oldValue = BreakCount;
			BreakCount--;
			// Comparing after the decrement means -1 is only reported when the clamped setter
			// really lowered the value.
			if ( BreakCount < oldValue )
			{
				CEventManager.Instance.FireEvent<int,int>( EEventType.Event_UpdateBreakInfoByBatchBreakOpr, lci.Id, -1 );
			}
		}
	}

	/// <summary>
	/// Only acts in break mode: it jumps straight to the current owned count and reports the gain.
	/// For example, an old value of 1 with 5 owned becomes 5 and sends +4.
	/// </summary>
	public void PlusBtnOnPress()
    {
        isPressPlus = true;
        if ( IsAboutToBreaking )
		{
			int oldValue = BreakCount;
			int curCount = m_cardGameData.GetCardCount(lci.Id);
			BreakCount = curCount;
			if ( BreakCount > oldValue )
			{
				CEventManager.Instance.FireEvent<int,int>( EEventType.Event_UpdateBreakInfoByBatchBreakOpr, lci.Id, BreakCount-oldValue );
			}
			// Clears the press flag at once, so the jump happens once per press.
			PlusBtnOnRelease();
		}
	}

    public void PlusBtnOnRelease()
    {
        isPressPlus = false;
    }

    /// <summary>
    /// Same step as MinusBtnOnClick but without the sound, for the repeat trigger's press callback.
    /// </summary>
    public void MinusBtnOnPress()
    {
        if (BreakCount > 0)
        {
            int oldValue = BreakCount;
            BreakCount--;
            if (BreakCount < oldValue)
            {
                CEventManager.Instance.FireEvent<int, int>(EEventType.Event_UpdateBreakInfoByBatchBreakOpr, lci.Id, -1);
            }
        }
    }

    /// <summary>
    /// A drag on the list ends any press held on the minus button.
    /// </summary>
    public void DragStart()
	{
		CheckAndAddComp<RepeatPressEventTrigger> (m_minusBtn,true).OnPointerExit();
	}

	public void DragMove()
	{
		CheckAndAddComp<RepeatPressEventTrigger> (m_minusBtn,true).OnPointerExit();
	}

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_CardItemInfoUpdate, UpdateCardInfo);      
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_CardItemInfoUpdate, UpdateCardInfo);       
    }

    public override void OnDestroy()
    {
        // Unregisters the update listener and drops the link to the card info.
        OnDisable();
        lci = null;
    }
}
