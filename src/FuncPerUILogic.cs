/*
 * Drives an on-screen preview of a function to unlock. It binds its widgets, listens for events
 * that fill, show and hide the panel, and opens the TipFuncPer tip on click. InitFuncPer stores
 * the record in m_Data, and the click handler and tip callback later pass that record on. Showing
 * and hiding only move the root between the origin and m_Close.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;


public class FuncPerUILogic : ComponentBase
{
	private GameObject m_FuncPerRoot;
	private UISprite m_FuncIcon;
	private UILabel m_FuncName;
	private UILabel m_OpenLimit;
	private GameObject m_Effect;
	private Tab_FunctionPrepare m_Data;
    private Vector3 m_Close;

	private AttributeList vScripy;

    private string Ji;
    private string JiKaiQi;
	private void InitInspector()
	{
		m_Close = new Vector3(5000, 5000, 0);

		vScripy = GetAttrList();
		List<GameObject> vObj = vScripy.m_lstGameObj;
		m_FuncPerRoot = vObj[0];
		m_FuncIcon = vObj[1].GetComponent<UISprite>();
		m_FuncName = vObj[2].GetComponent<UILabel>();
		m_OpenLimit = vObj[3].GetComponent<UILabel>();
		m_Effect = vObj[4];
		// Instantiates vObj[5] as a child of the effect object rather than using vObj[5] itself.
		NGUITools.AddChild(m_Effect,vObj[5]);
		vScripy.m_lstUIButton[0].onClick.Add(new EventDelegate(ItemBtnOnClick));
        Ji = Utils.Ji;
        JiKaiQi = StrDictionary.GetClientDictionaryString(1662021);

	}

	/// <summary>
	/// Binds the widgets, then registers the handlers, then calls CheckFuncPerpare, so any of these
	/// events raised during that call already reach this component.
	/// </summary>
	public override void Awake()
	{
		InitInspector();
		OnEnable();
		Start();
	}

	private void Start()
	{
		GameManager.gameManager.FuncPerManager.CheckFuncPerpare();
	}

	
	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<Tab_FunctionPrepare>(EEventType.Event_InitFuncPer, InitFuncPer);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ShowFuncPer, ShowFuncPer);
		CEventManager.Instance.RegisterEvent(EEventType.Event_CloseFuncPer, CloseFuncPer);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<Tab_FunctionPrepare>(EEventType.Event_InitFuncPer, InitFuncPer);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowFuncPer, ShowFuncPer);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseFuncPer, CloseFuncPer);
	}

	public override void OnDestroy()
	{
		OnDisable();
		m_FuncPerRoot = null;
		m_FuncIcon = null;
		m_FuncName = null;
		m_OpenLimit = null;
		m_Effect = null;
	}


	private void InitFuncPer(Tab_FunctionPrepare vData)
	{
		m_Data = vData;
		m_FuncIcon.spriteName = vData.FuncIcon;
		m_FuncIcon.MakePixelPerfect();
		m_FuncName.text = vData.FunctionName;
		
		// FuncClass above 350 takes the Ji suffix; otherwise it takes the suffix cached from
		// dictionary string 1662021 in InitInspector.
		if (vData.FuncClass > 350)
		{
			m_OpenLimit.text = Utils.GetLvlString(vData.FuncClass, true) + Ji;
		}else{
			m_OpenLimit.text = Utils.GetLvlString(vData.FuncClass, true) + JiKaiQi;
		}

        // ID 999 replaces the level text entirely.
        if(vData != null && vData.ID == 999)
        {
            m_OpenLimit.text = StrDictionary.GetClientDictionaryString(194302);
        }
	}

	private void ShowFuncPer()
	{
		m_FuncPerRoot.transform.localPosition = new Vector3(0, 0, 0);

	}

	private void CloseFuncPer()
	{
		// Hides by moving the root rather than calling SetActive, so the root stays active.
		m_FuncPerRoot.transform.localPosition = m_Close;
	}

    private bool m_bIsShow = false;
    /// <summary>
    /// 按钮响应
    /// </summary>
    public void ItemBtnOnClick()
	{
        // Returns without a sound or tip only when the Line1Complete mission is neither done nor
        // currently held.
        if (!GameManager.gameManager.MissionManager.IsMissionHaveDone((int)eLimitedOpen.Line1Complete))
        {
            if (!GameManager.gameManager.MissionManager.IsHaveMission((int)eLimitedOpen.Line1Complete))
            {
                return;
            }
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        if (m_Data != null)
        {
            UIManager.CloseAllTipUI();
            UIManager.ShowUI(UIInfo.TipFuncPer, OpenUIOnCall_TipFuncPer);
        }
        else {
            LogModule.ErrorLog("m_Data Is Null");
        }
	}

    private void OpenUIOnCall_TipFuncPer(bool bSync, object[] vParams)
    {
        // Passes the stored record with false once the tip UI is shown.
        CEventManager.Instance.FireEvent<Tab_FunctionPrepare, bool>(EEventType.Event_InitFuncPerTip, m_Data, false);
    }
}
