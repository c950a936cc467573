/*
 * Shows a list of received items one after another. Raising Event_InitMondayLuckDrawShowPanel
 * calls Init with the items and a matching list of numbers; Init clears the grid and starts a
 * timer that drives ShowItem. Each ShowItem call adds a TreasureShowItem cell for the next pair,
 * adds an effect when its EffectPoint has none and plays a sound, and the timer is removed once
 * every item is shown. The OK button closes this panel and all tip UIs.
 */
using System.Collections.Generic;
using Games.Item;
using UnityEngine;

public class MondayLuckDrawShowPanel : ComponentBase
{
    public UIGrid m_Grid;
    public GameObject m_TreasureShowItem;
    int nIndex;
    int m_TimerNum = -1;
	List<CItem> vItemList;

    List<int> vStrNum;

    private GameObject itemRoot01;//非UI根节点

    public override void Awake()
    {
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        vItemList = new List<CItem>();
        vStrNum = new List<int>();
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_TreasureShowItem = attrList.m_lstGameObj[1];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickOk));
        OnEnable();
	}

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<CItem>, List<int>>(EEventType.Event_InitMondayLuckDrawShowPanel, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<CItem>, List<int>>(EEventType.Event_InitMondayLuckDrawShowPanel, Init);
    }

    /// <summary>
    /// Removes the OK button handler and the event registration, then drops the references.
    /// </summary>
    public override void OnDestroy()
    {
        //清除按钮事件
        AttributeList attrList = transform.GetComponent<AttributeList>();
        Utils.RemoveButtonOnClickEnvent(attrList.m_lstUIButton[0]);

        OnDisable();

        m_Grid = null;
        m_TreasureShowItem = null;
        vItemList = null;
        vStrNum = null;
    }

    /// <summary>
    /// A null Item leaves the grid cleared and returns before any timer is created. Otherwise the
    /// earlier timer is removed so that a previous run stops before the new one starts.
    /// </summary>
    public void Init(List<CItem> Item,List<int> StrNum)
    {
		if (vItemList == null)
			vItemList = new List<CItem>();
		else
			vItemList.Clear();
        vStrNum.Clear();
        //清空
        NGUITools.HideChildren(m_Grid, itemRoot01, 0);
        nIndex = 0;
        if (Item == null)
        {
            LogModule.DebugLog("後端傳過來的道具為空。");
            return;
        }
        vItemList.AddRange(Item);
        // StrNum needs at least as many entries as Item, because ShowItem reads vStrNum[nIndex]
        // for each item.
        vStrNum.AddRange(StrNum);
        RemoveTimer(m_TimerNum);
        m_TimerNum = CreateAndAddTimer(0f, 0.2f, -1, false, ShowItem);
    }

    public void ShowItem(object o)
    {
        // Once nIndex reaches the item count the timer is removed. For example, three items fill
        // on calls 1 to 3, and call 4 stops the timer.
        if (nIndex >= vItemList.Count)
        {
            RemoveTimer(m_TimerNum);
        }
        else
        {
            GameObject go = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_TreasureShowItem);
            TreasureShowItem temp = this.CheckAndAddComp<TreasureShowItem>(go);
            temp.Init(vItemList[nIndex], vStrNum[nIndex]);
            m_Grid.Reposition();
            nIndex++;
            // The effect is added only when EffectPoint has no child, so a reused cell that kept
            // its effect does not get a second one.
            GameObject node = go.transform.Find("EffectPoint").gameObject;
            if (node.transform.childCount == 0)
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_wupin_03_tip", node, 0, "BG_UI_baoxiang_03", 5000);
            GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_TYPE.UI_PROBABILITYCARD, 1.0f);
        }
    }

    public void OnClickOk()
    {
        UIManager.CloseUI(UIInfo.MondayLuckDrawShowPanel);
        UIManager.CloseAllTipUI();
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_TYPE.UI_OPEN_REWARD_PANEL, 1.0f);
    }
}
