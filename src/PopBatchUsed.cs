/*
 * Runs a quantity picker popup for one item action: use, delete, decompose, split or sell. A
 * caller opens it with OpenPopBatchUsedUI or the Lua hook OnPopBatchUsedOpen. Both fire
 * Event_OnOpenBatchTip, which reaches Init once Awake has registered it, and Init sets the count
 * range, the default count and the action's title and description. The plus, minus and keyboard
 * buttons change the count shown in m_NumInput. The confirm button passes the item and the count
 * parsed from that label to the caller's delegate, then closes the UI after 0.1 seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PopBatchUsed : ComponentBase
{
    #region const

    /// <summary>
    /// Callback that receives the item, the chosen count and a confirmation flag; the only call in
    /// this class passes false for the flag.
    /// </summary>
    public delegate void OnPopBatchBtnClick(Games.Item.CItem vItem,int nCount, bool bConfirmed);
    
    /// <summary>
    /// Selects the title and description strings, and for Split a range that keeps at least one
    /// item behind.
    /// </summary>
    public enum BatchTipType
    {
        Use,
        Delete,
        Decompose,
        Split,
        Sell,
    }
    

    #endregion

    #region member

    GameObject KeyBoardPrefab;
    GameObject KeyBoardRoot;
    TeamTargetKeyBoardUI KeyBoard;
    private UILabel m_TitleLabel;
    UILabel m_NumInput;
    private UILabel m_ItemName;
    GameObject m_ItemRoot;
    UILabel m_DescLabel;
    int m_UseNum;
    int m_MaxNum;
    int m_MinNum;
    Games.Item.CItem m_Item;
    OnPopBatchBtnClick m_DelegateClick;
    UIItemCtrl m_ItemCtrl;
    private UICommonTitle m_title;
    /// <summary>
    /// Awake replaces this initial value with the one looked up from the item show type list, which
    /// is then handed to UIItemCtrl.ChangeItem.
    /// </summary>
    private int m_batchUsedItemBitNum = 1048575;

    #endregion




    #region property

    /// <summary>
    /// The getter reparses m_NumInput, so a count edited in the label is picked up; int.Parse
    /// throws if the label is not an integer. The setter wraps instead of clamping: with min 1 and
    /// max 5, a value of 6 becomes 1 and a value of 0 becomes 5.
    /// </summary>
    public int UseNum
    {
        get
        {
            m_UseNum = int.Parse(m_NumInput.text);
            return m_UseNum;
        }
        set
        {
            m_UseNum = value;

            if(m_UseNum > m_MaxNum)
            {
                m_UseNum = m_MinNum;
            }

            if(m_UseNum < m_MinNum)
            {
                m_UseNum = m_MaxNum;
            }

            UpdateLabel();
        }
    }

    #endregion

    #region interface

    /// <summary>
    /// SetAttributes must fill KeyBoardRoot, KeyBoardPrefab and m_NumInput before the keyboard is
    /// created and bound to the number label. Init is registered last so that the opening event can
    /// reach this instance.
    /// </summary>
    public override void Awake()
    {
        SetAttributes();
        m_batchUsedItemBitNum = Utils.GetBitNumOfItemShowTypeList((int)Shark.ITEM_SHOW_OLD_NEW_TYPE_LIST.POP_BATCH_USED_BG_ITEM);
        GameObject numKeyBoardObj = NGUITools.AddChild(KeyBoardRoot, KeyBoardPrefab, false);

        KeyBoard = this.CheckAndAddComp<TeamTargetKeyBoardUI>(numKeyBoardObj, true, null);
        KeyBoard.Init(m_NumInput, TeamTargetKeyBoardUI.NumType.CountNum);
        numKeyBoardObj.SetActive(false);
        CEventManager.Instance.RegisterEvent<Games.Item.CItem,OnPopBatchBtnClick, BatchTipType>(EEventType.Event_OnOpenBatchTip, Init);
    } 

    /// <summary>
    /// Reads the attribute list by fixed index, so the prefab's object and button order must match
    /// these indices.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        KeyBoardPrefab = attrList.m_lstGameObj[0];
        KeyBoardRoot = attrList.m_lstGameObj[1];
        m_TitleLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_NumInput = attrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_ItemName = attrList.m_lstGameObj[4].GetComponent<UILabel>();
        m_ItemRoot = attrList.m_lstGameObj[5];
        m_DescLabel = attrList.m_lstGameObj[6].GetComponent<UILabel>();
        m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[7], true, null);
        m_title = this.CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[8], true, null);
        m_title.Init((int)UiType.PopBatchUsed, true,false,Shark.MONEYTYPE.MONEYTYPE_CASH,Shark.MONEYTYPE.MONEYTYPE_BIND_CASH,Shark.MONEYTYPE.MONEYTYPE_COIN);
       
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(UseItemBtnOnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(AddBtnOnClick));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(SubBtnOnClick));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnItemCountBtnClick));
    }

    public override void OnDisable()
    {
        base.OnDisable();
        // Pairs with the registration in Awake so that a disabled popup no longer receives open
        // events.
        CEventManager.Instance.UnRegisterEvent<Games.Item.CItem, OnPopBatchBtnClick, BatchTipType>(EEventType.Event_OnOpenBatchTip, Init);
    }


    /// <summary>
    /// A stack of 5 opened for Use gives the range 1..5 with a default of 5. Opened for Split it
    /// gives the range 1..4 with a default of 1, so a split leaves at least one item.
    /// </summary>
    public void Init(Games.Item.CItem vItem,OnPopBatchBtnClick vClick, BatchTipType vType)
    {
        // 赋值
        m_Item = vItem;

        // 默认最大可使用数量
        m_MaxNum = (int)m_Item.ItemCount;
        // 分割则最大为N-1
        if(vType == BatchTipType.Split)
        {
            m_MaxNum = (int)m_Item.ItemCount - 1;
        }

        // 默认最小使用数量
        m_MinNum = 1;
        // 默认使用数量
        m_UseNum = (int)m_MaxNum;
        // The item with this id defaults to a count of 1 rather than the maximum; for Split the
        // default is the minimum anyway.
        if (vItem.ItemId== 102300000)
        {
            m_UseNum = 1;
        }
        // 默认使用数量 分割则为最小
        if(vType == BatchTipType.Split)
        {
            m_UseNum = m_MinNum;
        }
        //显示 道具
        m_ItemCtrl.ChangeItem(m_Item, m_batchUsedItemBitNum);
        // 隐藏道具框
        m_ItemCtrl.SetBtnOnClickNoneBtn();

        UIManager.SetLabel(m_ItemName, m_Item.GetName());

        UpdateLabel();
        // Each Init replaces the callback, so only the latest opener receives the result.
        m_DelegateClick = vClick;

        ResetDescLabel(vType);
        ResetTitleLabel(vType);
    }
    
    public void UseItemBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        if (m_DelegateClick != null)
        {
            // Uses UseNum rather than m_UseNum so that the value currently in the label is sent.
            m_DelegateClick(m_Item, UseNum,false);
        }

        AddAndProcessCoroutine(CloseBatchUsedUI());
    }

    IEnumerator CloseBatchUsedUI()
    {
        yield return new WaitForSeconds(0.1f);

        ClosePopBatchUsedUI();
    }

    public void OnItemCountBtnClick()
    {
        if (KeyBoard.gameObject.activeSelf == false)
        {
            KeyBoard.gameObject.SetActive(true);
            // Passes the field m_UseNum, last set by Init or by the plus and minus buttons, as the
            // keyboard's starting value.
            KeyBoard.SetMaxMinNum(m_MinNum, m_MaxNum, m_UseNum);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        }
    }

    public void AddBtnOnClick()
    {
        // += calls the getter and then the setter, so it starts from the label's value and wraps
        // past the maximum to the minimum.
        UseNum += 1;
    }

    public void SubBtnOnClick()
    {
        UseNum -= 1;
    }

    #endregion


    #region member
    void UpdateLabel()
    {
        UIManager.SetLabel(m_NumInput, m_UseNum.ToString());
    }

    /// <summary>
    /// Use and any type not listed here share the default description.
    /// </summary>
    void ResetDescLabel(BatchTipType type)
    {
        string strUse = null;

        switch (type)
        {
            case BatchTipType.Delete:
                strUse = StrDictionary.GetClientDictionaryString(1672031);
                break;
            case BatchTipType.Decompose:
                strUse = StrDictionary.GetClientDictionaryString(1672032);
                break;
            case BatchTipType.Split:
                strUse = StrDictionary.GetClientDictionaryString(1672033);
                break;
            case BatchTipType.Sell:
                strUse = StrDictionary.GetClientDictionaryString(1672034);
                break;
            case BatchTipType.Use :
            default:
                strUse = StrDictionary.GetClientDictionaryString(1672030);
                break;
        }

        UIManager.SetLabel(m_DescLabel, strUse);
    }

    /// <summary>
    /// Uses the same type-to-string mapping as ResetDescLabel, but sets the title label.
    /// </summary>
    void ResetTitleLabel(BatchTipType type)
    {
        // Title
        string strTitle = null;
        switch (type)
        {
            case BatchTipType.Delete:
                strTitle = StrDictionary.GetClientDictionaryString(1672051);
                break;
            case BatchTipType.Decompose:
                strTitle = StrDictionary.GetClientDictionaryString(1672052);
                break;
            case BatchTipType.Split:
                strTitle = StrDictionary.GetClientDictionaryString(1672053);
                break;
            case BatchTipType.Sell:
                strTitle = StrDictionary.GetClientDictionaryString(1672054);
                break;
            case BatchTipType.Use:
            default:
                strTitle = StrDictionary.GetClientDictionaryString(1672050);
                break;
        }
        UIManager.SetLabel(m_TitleLabel, strTitle);

    }

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        ClosePopBatchUsedUI();
    }

    private void ClosePopBatchUsedUI()
    {
        UIManager.CloseUI(UiType.PopBatchUsed);
    }
    #endregion



    #region LUA_INTERFACE

    /// <summary>
    /// Lua entry point run after an open attempt. It returns unless opening succeeded and at least
    /// three parameters arrived as item, callback and type. It then fires the same event as
    /// OpenPopBatchUsedUI.
    /// </summary>
    public static void OnPopBatchUsedOpen(bool bSuccess, params object[] param)
    {
        if (!bSuccess) //如果界面没有打开成功，则return
        {
            return;
        }
        if (param.Length < 3)
        {
            return;
        }
        Games.Item.CItem item = param[0] as Games.Item.CItem;
        OnPopBatchBtnClick callBack = param[1] as OnPopBatchBtnClick;
        BatchTipType type = (BatchTipType)param[2];

        
        CEventManager.Instance.FireEvent<Games.Item.CItem,OnPopBatchBtnClick, BatchTipType>(EEventType.Event_OnOpenBatchTip, item, callBack,type);
    }

    public static void OpenPopBatchUsedUI(Games.Item.CItem vItem, OnPopBatchBtnClick click, BatchTipType type)
    {

        // The event is fired from the ShowUI callback, so the popup exists and has registered Init
        // before the event is raised.
        UIManager.ShowUI((int)UiType.PopBatchUsed, (bool bSync, object[] vParams) =>
        {
            CEventManager.Instance.FireEvent<Games.Item.CItem, OnPopBatchBtnClick, BatchTipType>(EEventType.Event_OnOpenBatchTip, vItem, click,type);
        });
    }

    #endregion
}
