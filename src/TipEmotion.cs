/*
 * Confirmation tip for an emotion, opened through OnShowUI, which fires an event with a class id
 * and a buy flag. Init handles that event: it looks up the emotion class and shows its item, a
 * description picked by the flag and the item's price. It also switches between the buy and get
 * panels. The buy button acts only in buy state, opening the shop for the class's item and then
 * closing the tip.
 */
using Games.Item;
using Shark;
using UnityEngine;
/// <summary>
/// 表情购买确认面板
/// </summary>
public class TipEmotion : ComponentBase
{
    private UIItemCtrl m_ItemCtrl = null;
    private UILabel Desc = null;
    private GameObject BuyPanel = null;
    private UILabel Price = null;
    private GameObject GetPanel = null;

    bool m_IsBuyState = false;
    int m_EmotionClassId = -1;

    int m_BitNum = 0;

    public override void Awake()
    {
        InitAttrbute();

        OnEnable();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    /// <summary>
    /// Widgets are bound by position. Game object 0 is the item slot, 1 and 2 are the buy and get
    /// panels, and labels 0 and 1 are the description and price. Button 0 buys, and buttons 1 to 3
    /// all close the tip.
    /// </summary>
    private void InitAttrbute()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemShowTypeEnum.IShowType_EmotionTip);

        AttributeList attrList = GetAttrList();
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0]);
        BuyPanel = attrList.m_lstGameObj[1];
        GetPanel = attrList.m_lstGameObj[2];
        Desc = attrList.m_lstLabel[0];
        Price = attrList.m_lstLabel[1];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBuyBtnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnCloseBtnClick));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnCloseBtnClick));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_ShowEmotinTip, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_ShowEmotinTip, Init);
    }

    /// <summary>
    /// The id and flag are stored before the lookup. A class with no table row still leaves them
    /// set, and the buy button then looks the class up again and stops.
    /// </summary>
    private void Init(int nClassId, bool isBuy)
    {
        m_EmotionClassId = nClassId;
        m_IsBuyState = isBuy;

        //根据表情具体配置进行显示
        var tempEmtionClass = DataInstance<Tab_EmotionClass>.Instance.GetDataById(nClassId);
        if (tempEmtionClass == null)
        {
            return;
        }

        // Reuses the item the slot already holds when there is one. CleanUp runs on it before the
        // new id is set.
        CItem item = m_ItemCtrl.Item;
        if (item == null)
            item = new CItem();
        item.CleanUp();
        item.ItemId = tempEmtionClass.ItemId;

        m_ItemCtrl.ChangeItem(item, m_BitNum);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

        int nDicId = m_IsBuyState
                        ? (int)DictionaryEnum.EMOJI_BUY_DESC
                        : (int)DictionaryEnum.EMOJI_GEI_DESC;
        UIManager.SetLabel(Desc, StrDictionary.GetClientDictionaryString(nDicId));

        int itemCost = ShopHelper.GetItemMoneyCost(tempEmtionClass.ItemId, 1);//根据物品表-售价（物品底价）*倍率确认钻石
        UIManager.SetLabel(Price, itemCost.ToString());

        // Exactly one of the two panels is active, chosen by the buy flag.
        BuyPanel.SetActive(isBuy);
        GetPanel.SetActive(!isBuy);
    }
    #region UI
    public void OnCloseBtnClick()
    {
        UIManager.CloseUI(UIInfo.TipEmotion);
    }

    public void OnBuyBtnClick()
    {
        if (!m_IsBuyState)
            return;

        //根据表情 表情类型得到物品ID
        var tempEmotionClassTable = DataInstance<Tab_EmotionClass>.Instance.GetDataById(m_EmotionClassId);
        if (tempEmotionClassTable == null)
        {
            return;
        }

        ShopHelper.OpenShopBuyItemById(tempEmotionClassTable.ItemId);
        OnCloseBtnClick();
    }

    /// <summary>
    /// param[0] must be a boxed int class id and param[1] a boxed bool buy flag, or the casts
    /// throw. bSucc is not read.
    /// </summary>
    public static void OnShowUI(bool bSucc, object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ShowEmotinTip, (int)param[0], (bool)param[1]);
    }
    #endregion
}
