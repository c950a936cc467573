/*
 * Turns thirteen buttons into a numeric keypad. Each digit button reports the number printed on
 * its own label. Back, submit and the button at index 12 report only that they were pressed. Every
 * event carries keyBoardType, so listeners can tell which keypad sent it. Awake wires the handlers
 * once, and after that each click plays a sound and fires one CEventManager event.
 */
using UnityEngine;
using Games.GlobeDefine;

class ShopKeyBoardUI : ComponentBase
{
    /// <summary>
    /// Holds the last number parsed from a digit button's label, or -1 until a digit has been
    /// pressed.
    /// </summary>
    private int OnClickItemNum = -1;
    //key board type
    public EKeyBoardType keyBoardType = EKeyBoardType.Type_Invalid;

    //上一个点击的数量键
    private GameObject mLastClickedKeyNum = null;

    /// <summary>
    /// Button layout by index: 0-2 are digits 1-3, 3 is back, 4-10 are digits 4-9 then 0, 11 is
    /// submit and 12 is the max button. The digit value is read from the label, not from the index,
    /// so m_lstUIButton must hold at least 13 entries.
    /// </summary>
    public override void Awake()
    {
        AttributeList mAttrList = GetAttrList();
        //1
        mAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(GetBuyKeyBoardNum), mAttrList.m_lstUIButton[0].gameObject));
        //2
        mAttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(GetBuyKeyBoardNum), mAttrList.m_lstUIButton[1].gameObject));
        //3
        mAttrList.m_lstUIButton[2].onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(GetBuyKeyBoardNum), mAttrList.m_lstUIButton[2].gameObject));
        //back
        mAttrList.m_lstUIButton[3].onClick.Add(new EventDelegate(new EventDelegate.Callback(BuyKeyBoardBack)));
        //4
        mAttrList.m_lstUIButton[4].onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(GetBuyKeyBoardNum), mAttrList.m_lstUIButton[4].gameObject));
        //5
        mAttrList.m_lstUIButton[5].onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(GetBuyKeyBoardNum), mAttrList.m_lstUIButton[5].gameObject));
        //6
        mAttrList.m_lstUIButton[6].onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(GetBuyKeyBoardNum), mAttrList.m_lstUIButton[6].gameObject));
        //7
        mAttrList.m_lstUIButton[7].onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(GetBuyKeyBoardNum), mAttrList.m_lstUIButton[7].gameObject));
        //8
        mAttrList.m_lstUIButton[8].onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(GetBuyKeyBoardNum), mAttrList.m_lstUIButton[8].gameObject));
        //9
        mAttrList.m_lstUIButton[9].onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(GetBuyKeyBoardNum), mAttrList.m_lstUIButton[9].gameObject));
        //0
        mAttrList.m_lstUIButton[10].onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(GetBuyKeyBoardNum), mAttrList.m_lstUIButton[10].gameObject));

        //submit
        mAttrList.m_lstUIButton[11].onClick.Add(new EventDelegate(new EventDelegate.Callback(BuyKeyBoardSubmit)));

         //第一个栏位是最大次数
        mAttrList.m_lstUIButton[12].onClick.Add(new EventDelegate(new EventDelegate.Callback(BuyKeyBoardMashOnClick)));

        OnEnable();
    
        }

    public void  GetBuyKeyBoardNum(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        // Needs a child named "Label" whose text is a plain integer: a label reading "7" gives 7,
        // while a non-numeric label makes Int32.Parse throw before any event fires.
        string numStr = go.transform.Find("Label").GetComponent<UILabel>().text;
        OnClickItemNum = System.Int32.Parse(numStr);

        //3在当前选中状态下，重置当前选中按钮的状态
        mLastClickedKeyNum = go;

        //5.显示这个数量的值和金币
        CEventManager.Instance.FireEvent< int,EKeyBoardType>(EEventType.Event_GetKeyBoardNum,OnClickItemNum, keyBoardType);

        }

    //返回强化小面板
    public void BuyKeyBoardBack()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        CEventManager.Instance.FireEvent < EKeyBoardType> (EEventType.Event_GetKeyBoardBack, keyBoardType);
    }

    public void BuyKeyBoardSubmit()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        // Drops the remembered key before the submit event, so the next submit starts with no key
        // selected.
        if(null != mLastClickedKeyNum)
        {
            mLastClickedKeyNum = null;
        }

        CEventManager.Instance.FireEvent < EKeyBoardType>(EEventType.Event_GetKeyBoardSumbit, keyBoardType);
    }

    /// <summary>
    /// Fires the same Event_GetKeyBoardSumbit as BuyKeyBoardSubmit, so listeners cannot tell the
    /// two buttons apart by the event alone.
    /// </summary>
    public void BuyKeyBoardMashOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        if (null != mLastClickedKeyNum)
        {
            mLastClickedKeyNum = null;
        }

        CEventManager.Instance.FireEvent<EKeyBoardType>(EEventType.Event_GetKeyBoardSumbit, keyBoardType);
    }
};
