/*
 * Shows a confirmation popup for raising the JiLing whole-attribute percentage. UpdateMsg reads
 * the upgrade table row for the next level. It shows the cost item with owned and needed counts
 * and a message holding the next level's percentage. It also stores bIsEnough, which OKBtnOnClick
 * checks before sending the upgrade request. UpdateMsg runs in Awake and again each time
 * Event_UpdateJLAttrPer fires.
 */
using UnityEngine;

public class JiLingAllAttrTipLogic : ComponentBase
{
    #region Prop
    private UILabel m_MsgLabel;
    private UIButton m_CloseBtn;
    private UIButton m_OkBtn;
    private UIItemCtrl m_Item;
    private UIButton m_CancelBtn;
    private GameObject itemRoot01;
    #endregion Prop

    #region Field
    /// <summary>
    /// Derived once in Awake from the all-attribute-add show type and passed unchanged to
    /// ChangeItem on every refresh.
    /// </summary>
    private int m_BitNum = 0;
    /// <summary>
    /// Set by UpdateMsg from the bag count against the row's cost and read only by OKBtnOnClick, so
    /// it is as current as the last refresh.
    /// </summary>
    bool bIsEnough = false;
    #endregion Field
    #region Property
    private JiLingData mJiLingData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.JiLingData;
        }
    }
    #endregion Property
    #region Method
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(ItemShowTypeDef.ITEM_SHOWTYPE_ALLATTRADD_BACK);
        IninAttr();
        UpdateMsg();
        OnEnable();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateJLAttrPer, UpdateMsg);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateJLAttrPer, UpdateMsg);
    }
    void IninAttr()
    {
        AttributeList attrList = GetAttrList();
        // Slots 0 to 4 of the attribute list must hold the message label, close button, OK button,
        // item widget and cancel button in that order.
        m_MsgLabel = attrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_CloseBtn = attrList.m_lstGameObj[1].GetComponent<UIButton>();
        m_OkBtn = attrList.m_lstGameObj[2].GetComponent<UIButton>();
        m_Item = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[3]);
        m_CancelBtn = attrList.m_lstGameObj[4].GetComponent<UIButton>();

        m_CloseBtn.onClick.Add(new EventDelegate(ClosePanel));
        m_OkBtn.onClick.Add(new EventDelegate(OKBtnOnClick));
        m_CancelBtn.onClick.Add(new EventDelegate(CancelBtnOnClick));
    }

    private void UpdateMsg()
    {
        // Row Attrper + 1 describes the next upgrade. When that row is absent, the else branch
        // uses the current level's row Attrper so a cost is still shown.
        Shark.Tab_JiLingAttrPercentLevelUp data = Shark.DataInstance<Shark.Tab_JiLingAttrPercentLevelUp>.Instance.GetDataById(mJiLingData.Attrper + 1);
        Shark.Tab_JiLingAttrPercentLevelUp data1 = Shark.DataInstance<Shark.Tab_JiLingAttrPercentLevelUp>.Instance.GetDataById(mJiLingData.Attrper);
        if (data != null)
        {
            int BagHas = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.CostItemId);
            // Exactly enough counts as enough: needing 5 with 5 in the bag sets the flag to true.
            if (BagHas < data.CostItemNum)
            {
                bIsEnough = false;
            }
            else
            {
                bIsEnough = true;
            }
            Games.Item.CItem cItem = new Games.Item.CItem();
            cItem.ItemId = data.CostItemId;
            // The widget gets the owned count as ItemCount and the required count through
            // SetNeedCount, so both appear together.
            cItem.ItemCount = BagHas;
            m_Item.SetNeedCount(data.CostItemNum);
            m_Item.ChangeItem(cItem, m_BitNum);
            m_Item.SetBtnOnClickNoneBtn();
            Shark.Tab_CommonItem commonData = Shark.DataInstance<Shark.Tab_CommonItem>.Instance.GetDataById(data.CostItemId);
            // NextLevelAttrPercent is divided by 10000 and multiplied by 100, so 1500 reads as
            // 15%. The message is left unchanged when the common item row is missing.
            if (commonData != null)
                UIManager.SetLabel(m_MsgLabel, StrDictionary.GetClientDictionaryString(30050017, data.CostItemNum, commonData.Name, (mJiLingData.NextLevelAttrPercent() / (float)10000) * (float)100 + "%"));
        }
        else
        {
            int BagHas = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data1.CostItemId);
            if (BagHas < data1.CostItemNum)
            {
                bIsEnough = false;
            }
            else
            {
                bIsEnough = true;
            }
            Games.Item.CItem cItem = new Games.Item.CItem();
            cItem.ItemId = data1.CostItemId;
            cItem.ItemCount = BagHas;
            m_Item.SetNeedCount(data1.CostItemNum);
            m_Item.ChangeItem(cItem, m_BitNum);
            m_Item.SetBtnOnClickNoneBtn();
            Shark.Tab_CommonItem commonData = Shark.DataInstance<Shark.Tab_CommonItem>.Instance.GetDataById(data1.CostItemId);
            if (commonData != null)
                UIManager.SetLabel(m_MsgLabel, StrDictionary.GetClientDictionaryString(30050017, data1.CostItemNum, commonData.Name, (mJiLingData.NextLevelAttrPercent() / (float)10000) * (float)100 + "%"));
        }
    }

    void ClosePanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(Utils.SoundId.SoundCancel, 1.0f);
        UIManager.CloseUI(UINameConst.jilingAllAttrTip);
    }
    void OKBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(Utils.SoundId.SoundUI, 1.0f);
        // The checks run in order: cost first, then max level. The request is sent only when both
        // pass.
        if (!bIsEnough)
        {
            MessageTipManager.ShowTips(30050018);
            return;
        }
        if (mJiLingData.IsMax())
        {
            MessageTipManager.ShowTips(30050019);
            return;
        }
        // The request is sent with no fields set.
        Shark.CG_JiLingAttrExtends JiLingAttrExtends = new Shark.CG_JiLingAttrExtends();
        Shark.NetworkSystem.Instance.SendMessage(JiLingAttrExtends);
    }
    void CancelBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        UIManager.CloseUI(UINameConst.jilingAllAttrTip);
    }
    #endregion Method
}
