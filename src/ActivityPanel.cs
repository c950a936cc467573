/*
 * Builds a list of activity tabs from the activity table when the panel is enabled, and hides the
 * whole panel when no tab qualifies. OnEnable walks the table, clones a template tab for each
 * entry that passes its open check, names the tab with the table Id and counts the tabs in nAll.
 * SetPos runs through the Event_FuLiPos event, which is registered only while the panel is
 * enabled; it moves the panel and uses that count to place the last-tag object. A tab click reads
 * the Id back from the tab's name and opens that entry's UI.
 */
using System;
using System.Collections.Generic;
using Shark;
using Games.GlobeDefine;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

public class ActivityPanel : ComponentBase
{
    private enum ETagType
    {
        Type_KaiFuPaiHang  =1, // 开服排行
        Type_CollectActivity = 2 ,//集赞活动
    }
    private GameObject TagList ; 
    private GameObject Panel;
    /// <summary>
    /// Index of the last tab added, so the tab count is nAll + 1 and -1 means no tab. OnEnable
    /// resets it, and SetPos reads it.
    /// </summary>
    private int nAll = -1;
    private GameObject m_LastTag;
    private GameObject m_Tag;
    /// <summary>
    /// True between OnEnable and OnDisable, so a second OnEnable call in a row does nothing.
    /// </summary>
    private bool m_IsEnabled = false;
    public override void Awake ()
    {
        InitAttr();
        // Awake calls OnEnable by hand; the engine's following OnEnable call is skipped by
        // m_IsEnabled.
        OnEnable();
    }
    private void InitAttr()
    {
        TagList = transform.Find("PanelAll/TagList").gameObject ; 
        Panel= transform.Find("PanelAll").gameObject;
        m_LastTag = transform.Find("PanelAll/Panel/4").gameObject;
        // Template tab that OnEnable clones for each shown activity. Only SetPos moves m_LastTag.
        m_Tag = transform.Find("PanelAll/3").gameObject;
    }

    public override void OnEnable()
    {
        if (m_IsEnabled)
        {
            return;
        }
        m_IsEnabled = true;
        nAll = -1;
        CEventManager.Instance.RegisterEvent<Vector3>(EEventType.Event_FuLiPos, SetPos);
        List<Tab_AllActivity> allActivityList = DataInstance<Tab_AllActivity>.Instance.ListData;
        Tab_AllActivity allActivityData;
        for (int j = 0; j < allActivityList.Count; j++)
        {
            allActivityData = allActivityList[j];
            // Id 2 is shown only while the collect event runs. Its red point is on when at least
            // one collect entry can be exchanged right now.
            if (allActivityData.Id == 2)
            {
                if (IsOpenCollect())
                {
                    nAll++;
                    GameObject go = NGUITools.AddChild(TagList, m_Tag, false);
                    UIEventListener.Get(go).onClick = OnClickTag;
                    go.SetActive(true);
                    if (IsKaiFuJiZi())
                    {
                        go.transform.Find("RedPoint").gameObject.SetActive(true);
                    }
                    else
                    {
                        go.transform.Find("RedPoint").gameObject.SetActive(false);

                    }
                    go.transform.Find("Label").GetComponent<UILabel>().text = allActivityData.Name;
                    // The name holds the table Id so that OnClickTag can read it back with
                    // int.Parse.
                    go.name = allActivityData.Id.ToString();
                }
            }

            if (allActivityData.Id == 1)
            {
                // Both dates drop the time of day, so the difference is a whole number of days,
                // and the tab stays up through open day plus nine. With open day D, the difference
                // on D+9 is 0 and the tab shows; on D+10 it is -1 and the entry is skipped.
                DateTime okOpenDate =
                    new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year,
                        GameManager.gameManager.ServerCfg.ServerOpenDate.Month,
                        GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
                okOpenDate = okOpenDate.AddDays(9);
                DateTime now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                var day = okOpenDate - now;
                if ((int) day.TotalDays < 0)
                {
                    continue;
                }
                nAll++;
                GameObject go = NGUITools.AddChild(TagList, m_Tag, false);
                UIEventListener.Get(go).onClick = OnClickTag;
                go.SetActive(true);
                go.transform.Find("Label").GetComponent<UILabel>().text = allActivityData.Name;
                go.name = allActivityData.Id.ToString();
            }
        }

        // If no tab was added, nAll is still -1 and the whole panel is hidden.
        if (nAll<=-1)
        {
            Panel.SetActive(false);
            return;
        }
        Panel.SetActive(true);
        
    }

    public bool IsOpenCollect()
    {
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        // CollectActivityEnd is read as DateTime ticks. Zero or below means there is no event;
        // otherwise the event counts as open up to and including that instant of server time.
        long activityTime = playerData.CollectActivityEnd;
        if (activityTime > 0)
        {
            DateTime dateTime = new DateTime(activityTime);

            DateTime curDateTime = ServerTimeHelper.GetCurDateTime();

            if (curDateTime <= dateTime)
            {
                return true;
            }
        }

        return false;
    }
    public override void OnDisable()
    {
        m_IsEnabled = false;
        CEventManager.Instance.UnRegisterEvent<Vector3>(EEventType.Event_FuLiPos, SetPos);
    }
    private void SetPos(Vector3 Pos)
    {
        Vector3 offset = new Vector3(0f,0f,0f);
        offset.x += Pos.x;
        offset.y += Pos.y;
        offset.z += Pos.z;
        Panel.transform.localPosition = offset;
        // Tabs step down 50 units each, so m_LastTag sits one step below the last tab. With two
        // tabs, nAll is 1 and y is -89.
        m_LastTag.transform.localPosition =new Vector3(75,-39 -50*nAll);
    }

    public void OnClickTag(GameObject go)
    {
        int id = int.Parse(go.name);
        Tab_AllActivity  data = DataInstance<Tab_AllActivity>.Instance.GetDataById(id);
        // This panel closes before the target UI opens. The target is the UIID of the row whose Id
        // matches the tab name.
        UIManager.CloseUI((int)UIInfo.ActivityPanel);
        UIManager.ShowUI(data.UIID);
    }

    public void OnCickClose()
    {
        UIManager.CloseUI((int)UIInfo.ActivityPanel);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    public bool IsSignRed()
    {
        // The stored sign value is divided by 100 first. The result is false when
        // TimeCheckHelp.CheckRefreshTime returns that same value, and true otherwise.
        int lastSignTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MissionDataDailySign)/100;
        if (lastSignTime == TimeCheckHelp.CheckRefreshTime(lastSignTime,ERefreshType.ERT_Day))
        {
            return false;
        }
        return true;
    }

    public bool IsKaiFuJiZi()
    {
        if (IsOpenCollect())
        {
            List<Tab_CollectActivity> collectActivities = DataInstance<Tab_CollectActivity>.Instance.ListData;
            List<Tab_CollectActivity> data = new List<Tab_CollectActivity>();
            for (int i = 0; i <collectActivities.Count; i++)
            {
                data.Add (collectActivities[i]);
            }

            bool canExchang = true;
            if (data.Count > 0)
            {
                // An entry can be exchanged when the backpack holds at least the listed count of
                // every required item; IDs of -1 are skipped. The first such entry returns true.
                // For example, if an entry needs A x3 and B x1 and the bag holds A=3, B=0, the
                // check fails on B and the next entry is tried.
                for (int index = 0; index < data.Count; index++)
                {
                    canExchang = true;
                    for (int i = 0; i < data[index].ShowItemIDList.Count; i++)
                    {
                        if (data[index].ShowItemIDList[i] == -1)
                        {
                            continue;
                        }
                        int CountInBag =
                            GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(
                                data[index].ShowItemIDList[i]);
                        if (CountInBag < data[index].ShowItemNumList[i])
                        {
                            canExchang = false;
                            break;
                        }
                    }

                    if (canExchang)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
}
