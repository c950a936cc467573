/*
 * Drives the collect-event panel. Awake fills a grid with one CollectShopItem row per collect
 * table entry, and each Update refreshes a countdown to the event's end. While enabled, the panel
 * listens for Event_CollectShopEChange; it then has every row recheck its counts and fires
 * EventCheckFuLiRedPoint. CollectCountDown and RefreshOpenActivity both write m_CountLabel.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.GlobeDefine;
using Shark;
using UnityEngine;

public class CollectLogic : ComponentBase
{
    public UIGrid m_GiftGrid;
    public UIScrollView m_GiftScrollView;
    public GameObject m_GiftTypeObj;
    public UILabel m_CountLabel;
	/// <summary>
	/// Set to false once the end time has passed. CollectCountDown then takes its outer else
	/// branch, so Event_IsOpenKaifu fires only once.
	/// </summary>
	public bool IsOpen = true;
	/// <summary>
	/// Minutes part of the remaining time last shown. The initial -1 makes the first call build the
	/// text.
	/// </summary>
	private int nTime1 = -1;
	public const int ActivityOpenTime = 5;
    private GameObject itemRoot01 = null;
    private GameObject m_shopInItemRoot;
    public GameObject m_itemPrefab;
    public override void Awake()
    {
        m_GiftGrid = transform.Find("TagList/ScrollView/Grid").GetComponent<UIGrid>();
        m_GiftScrollView = transform.Find("TagList/ScrollView").GetComponent<UIScrollView>();
        m_CountLabel = transform.Find("Tips/Time").GetComponent<UILabel>();
        m_GiftTypeObj = transform.Find("ShopInfo").gameObject;
        // An empty node made once and passed, together with the grid, to NGUITools.HideChildren
        // and GetChild.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        InitCollectInfo();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void Update()
    {
        CollectCountDown();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_CollectShopEChange, UpdateShopInfo);
        m_GiftGrid.Reposition();
        m_GiftScrollView.ResetPosition();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CollectShopEChange, UpdateShopInfo);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }
    
    public void UpdateShopInfo()
    {
        for (int i = 0; i < m_GiftGrid.GetChildList().Count; i++)
        {
             ComponentFactory.Inst.GetComponent<CollectShopItem>(m_GiftGrid.GetChildList()[i].gameObject).OnEChangeSuccess();
        }
        
        CEventManager.Instance.FireEvent(EEventType.EventCheckFuLiRedPoint);
    }

    private void InitCollectInfo()
    {
        NGUITools.HideChildren(m_GiftGrid, itemRoot01, 0);
        m_GiftScrollView.ResetPosition();
        List<Tab_CollectActivity> collectActivities = DataInstance<Tab_CollectActivity>.Instance.ListData;
        List<Tab_CollectActivity> data = new List<Tab_CollectActivity>();
        for (int i = 0; i <collectActivities.Count; i++)
        {
            data.Add (collectActivities[i]);
        }

        if (data.Count > 0)
        {
            for (int i = 0; i < data.Count; i++)
            {
                // Each table row gets a grid child made from m_GiftTypeObj. InitItem receives the
                // row and its ID, and the item later looks the row up again by that ID.
                GameObject go = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_GiftTypeObj);
                go.SetActive(true);
                CollectShopItem item = this.CheckAndAddComp<CollectShopItem>(go);
                item.InitItem(data[i], data[i].ID);
                    m_GiftGrid.Reposition();
            }
        }

        m_GiftGrid.Reposition();
        m_GiftScrollView.ResetPosition();
    }
    public void CollectCountDown()
    {
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        long activityTime = playerData.CollectActivityEnd;
        if (activityTime > 0 && IsOpen)
        {
            DateTime dateTime = new DateTime(activityTime);
            DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
            if (curDateTime < dateTime)
            {
                TimeSpan span = dateTime - curDateTime;
                // Only the minutes field is compared, so the label is rebuilt at most once per
                // change of that field.
                if (nTime1 == span.Minutes)
                {
                    return;
                }
                nTime1 = span.Minutes;
                StringBuilder stringBuilder = MyStrBuilder.Get();
                // The text depends on the time left. A span of 1 day, 2 hours and 5 minutes gives
                // 1, Day, 2, Hour, 5, Minute. Under a day it shows hours and minutes, and under
                // one minute it shows a dictionary string.
                if (span.Days >= 1)
                {
                    stringBuilder.Append(span.Days).Append(Utils.Day).Append(span.Hours).Append(Utils.Hour).Append(span.Minutes).Append(Utils.Minute);
                }
                else if (span.TotalMinutes >= 1)
                {
                    stringBuilder.Append(span.Hours).Append(Utils.Hour).Append(span.Minutes).Append(Utils.Minute);
                }
                else
                {
                    stringBuilder.Append(StrDictionary.GetClientDictionaryString(1671000));
                }
                string str = stringBuilder.ToString();
                MyStrBuilder.Recycle(stringBuilder);
                m_CountLabel.text =str;
            }
            else
            {
                IsOpen = false;
                CEventManager.Instance.FireEvent(EEventType.Event_IsOpenKaifu);
                m_CountLabel.text = StrDictionary.GetClientDictionaryString(1671001);
            }
        }
        else
        {
            m_CountLabel.text = StrDictionary.GetClientDictionaryString(1671001);
        }
    }

    public bool RefreshOpenActivity()
    {
        int time = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MissionDataUpDateBloodPriintime);
       
        DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
        // The mission value is compared with the dates 1 to ActivityOpenTime days ahead, each
        // encoded as the two-digit year times 10000 plus the month times 100 plus the day; month
        // 3, day 7 adds 307. A match on day i shows i days. With no match, the label shows the
        // closed text and the method returns false.
        for (int i = 1; i <= ActivityOpenTime; i++)
        {
            DateTime startDatetime = curDateTime.AddDays(i);
            int starttime = (startDatetime.Year % 100) * 10000 + startDatetime.Month * 100 + startDatetime.Day;

            if (time == starttime)
            {
                m_CountLabel.text =  i + Utils.Day;
                return true;
            }
        }

        m_CountLabel.text = StrDictionary.GetClientDictionaryString(1671001);
        return false;
    }

    public void OnClickBtn()
    {
        UIManager.CloseUI((int)UIInfo.ActivityCollectPanel);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
    }
}
