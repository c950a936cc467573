/*
 * Builds the activity window: one PurchaseAndRestitutItem card per Tab_PurchaseAndRestitut row, a
 * countdown to ServerCfg.LingYuanGouEnd and a tip bubble that hops between cards. Awake caches
 * widgets, registers UpdateItem for Event_PurchaseAndRestitut and calls Init, which builds the
 * cards and starts two timers. When the end time passes, UpdateLeftTime shows an end message,
 * stops its timer and calls EndActivity on each card. UpdateItem refreshes only the card whose row
 * ID the event carries, and OnDestroy unregisters the event and removes both timers.
 */
using Games.Item;
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;

public class PurchaseAndRestitutUI : ComponentBase
{
    private UIGrid itemGrid;
    private GameObject theItem;
    private UILabel leftTimeLabel;
    private TweenPosition tipsTP;
    private UILabel tipsLabel;
    private UISprite tipsBg;
    private GameObject titleEffect;

    /// <summary>
    /// Cards in table order; UpdateTips addresses the first three by position.
    /// </summary>
    List<PurchaseAndRestitutItem> theItems = new List<PurchaseAndRestitutItem>();
    int timerID1 = -1;
    int timerID2 = -1;
    /// <summary>
    /// Ticks left before the next bubble pick; starting at 0 makes the first tick pick one.
    /// </summary>
    int leftTime2 = 0;
    /// <summary>
    /// Starts at 0, so a first pick of card 0 is skipped like a repeat.
    /// </summary>
    int lastRandomId = 0;

    string d = "";
    string h = "";
    string m = "";
    string s = "";
    string effectName = "WSUIeffect/WS_ui_0yuangou_02";

    public override void Awake()
    {
        var attr = GetAttrList();
        itemGrid = attr.m_lstGameObj[0].GetComponent<UIGrid>();
        theItem = attr.m_lstGameObj[1];
        leftTimeLabel = attr.m_lstGameObj[2].GetComponent<UILabel>();
        tipsTP = attr.m_lstGameObj[3].GetComponent<TweenPosition>();
        // Tween and label sit on the same object, so the tween moves the tip text.
        tipsLabel = attr.m_lstGameObj[3].GetComponent<UILabel>();
        tipsBg = attr.m_lstGameObj[4].GetComponent<UISprite>();
        titleEffect = attr.m_lstGameObj[5];
        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
        attr.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickHelp));

        d = Utils.Day;
        h = Utils.Hour;
        m = Utils.Minute;
        s = Utils.Second;

        EffectManager.Instance.CreateEffect(effectName, titleEffect);
        // OnEnable is called directly so the event is registered from Awake before the cards are
        // built.
        OnEnable();
        Init();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_PurchaseAndRestitut, UpdateItem);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_PurchaseAndRestitut, UpdateItem);
        TimerManager.Inst.RemoveTimer(timerID1);
        TimerManager.Inst.RemoveTimer(timerID2);
    }

    void Init()
    {
        List<Tab_PurchaseAndRestitut> list = DataInstance<Tab_PurchaseAndRestitut>.Instance.ListData;

        for (int i = 0; i < list.Count; i++)
        {
            var item = NGUITools.AddChild(itemGrid.gameObject, theItem, false);
            var script = CheckAndAddComp<PurchaseAndRestitutItem>(item);
            script.Init(list[i]);
            theItems.Add(script);
        }

        // The timer id is stored before the first call, so if the activity has already ended that
        // call removes the real timer.
        timerID1 = TimerManager.Inst.CreateTimer(0, 1, -1, false, UpdateLeftTime);
        UpdateLeftTime(null);
        // No immediate call here; the first bubble appears on the first tick.
        timerID2 = TimerManager.Inst.CreateTimer(0, 1, -1, false, UpdateTips);

    }

    void UpdateLeftTime(object obj)
    {
        DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
        DateTime endDateTime = GameManager.gameManager.ServerCfg.LingYuanGouEnd;
        if (endDateTime > curDateTime)
        {
            System.TimeSpan ts = endDateTime - curDateTime;
            string leftTimeStr = "";
            if (ts.Days > 0)
                leftTimeStr = ts.Days + d + ts.Hours + h + ts.Minutes + m + ts.Seconds + s;
            else if (ts.Hours > 0)
                leftTimeStr = ts.Hours + h + ts.Minutes + m + ts.Seconds + s;
            else if (ts.Minutes > 0)
                leftTimeStr = ts.Minutes + m + ts.Seconds + s;
            else
                leftTimeStr = ts.Seconds + s;

            leftTimeLabel.text = StrDictionary.GetClientDictionaryString(2080004, leftTimeStr);//活动剩余时间#{0}
        }
        else
        {
            //如果活动结束之后还有东西没买
            int a = GameManager.gameManager.PlayerDataPool.LingYuanGouData.FindIndex((item) =>
            {
                return item.state == 0;
            });
            if (a >= 0)
            {
                leftTimeLabel.text = StrDictionary.GetClientDictionaryString(2080007);//#R活动已结束，赶快领取未领取的东西吧！
            }
            else
            {
                leftTimeLabel.text = StrDictionary.GetClientDictionaryString(12012);//#W活动已结束
            }
            // Stopping the timer makes this end branch, and so EndActivity on each card, run only
            // once per window.
            TimerManager.Inst.RemoveTimer(timerID1);

            for (int i = 0; i < theItems.Count; i++)
            {
                theItems[i].EndActivity();
            }
        }
    }

    void UpdateItem(int id)
    {
        // The event argument is a row ID, compared with each card's data.ID.
        PurchaseAndRestitutItem item = theItems.Find((a) =>
        {
            return a.data.ID == id;
        });

        item.UpdateState();
    }

    void UpdateTips(object obj)
    {
        leftTime2--;
        // When the count goes below zero a new wait is drawn and a card is picked.
        if (leftTime2 < 0)
        {
            // Integer Random.Range excludes the max, giving 5, 6 or 7; a wait of 5 brings the next
            // pick on the 6th tick.
            leftTime2 = UnityEngine.Random.Range(5, 8);
            int id = UnityEngine.Random.Range(0, theItems.Count);
            // A repeated pick leaves the bubble where it is until the next cycle.
            if (id == lastRandomId)
                return;
            // Only the first three cards have bubble positions; any larger id hides the tip, and
            // case k is reachable only when more than k cards exist.
            switch (id)
            {
                case 0:
                    tipsLabel.gameObject.SetActive(true);
                    tipsLabel.text = StrDictionary.GetClientDictionaryString(theItems[0].data.StrID);
                    tipsBg.flip = UIBasicSprite.Flip.Nothing;
                    // Each tween shifts the bubble 20 units in x: leftwards for card 0, rightwards
                    // for cards 1 and 2, with card 2 also flipping the background.
                    tipsTP.from = new UnityEngine.Vector3(-333, 105, 0);
                    tipsTP.to = new UnityEngine.Vector3(-353, 105, 0);
                    tipsTP.ResetToBeginning();
                    tipsTP.PlayForward();
                    break;
                case 1:
                    tipsLabel.gameObject.SetActive(true);
                    tipsLabel.text = StrDictionary.GetClientDictionaryString(theItems[1].data.StrID);
                    tipsBg.flip = UIBasicSprite.Flip.Nothing;
                    tipsTP.from = new UnityEngine.Vector3(32, 105, 0);
                    tipsTP.to = new UnityEngine.Vector3(52, 105, 0);
                    tipsTP.ResetToBeginning();
                    tipsTP.PlayForward();
                    break;
                case 2:
                    tipsLabel.gameObject.SetActive(true);
                    tipsLabel.text = StrDictionary.GetClientDictionaryString(theItems[2].data.StrID);
                    tipsBg.flip = UIBasicSprite.Flip.Horizontally;
                    tipsTP.from = new UnityEngine.Vector3(182, 105, 0);
                    tipsTP.to = new UnityEngine.Vector3(202, 105, 0);
                    tipsTP.ResetToBeginning();
                    tipsTP.PlayForward();
                    break;
                default:
                    tipsLabel.gameObject.SetActive(false);
                    break;
            }
            lastRandomId = id;
        }
    }

    void OnClickHelp()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_ID.VIEW_HELP_BUTTON);
        string title = StrDictionary.GetClientDictionaryString(2080008);
        string content = StrDictionary.GetClientDictionaryString(2080009);

        // Opens the help box with the dictionary title and body, left-aligned.
        HelpTipsUI.OpenWaitBox(content, title, NGUIText.Alignment.Left);
    }

    void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_ID.VIEW_OPEN_BUTTON);
        UIManager.CloseUI(UIID.PURCHASE_AND_RESTITUT);
    }
}
