/*
 * Builds a read-only weekly activity timetable with rows for Monday to Sunday and five daily time
 * slots as columns. Awake runs its steps in a fixed order: bind widgets, read slot times from the
 * week plan table, index activities by ID and by a day*10000+HHMM time key, map label cells from
 * their row_col names, fill each cell by its time key, and highlight today. Clicking a filled cell
 * finds the activity by the ID stored in the label's name and opens its detail dialog.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Shark;
using Games.GlobeDefine;

/// <summary>
/// 一周计划表UILogic
/// </summary>
public class WeekPlanUILogic : ComponentBase
{
    #region 数据

    /// <summary>
    /// 枚举一周的各天
    /// </summary>
    private enum EWeekOfDay
    {
        /// <summary>
        /// 星期一
        /// </summary>
        Mondat = 1,

        /// <summary>
        /// 星期二
        /// </summary>
        Tuseday,

        /// <summary>
        /// 星期三
        /// </summary>
        Wednesdat,

        /// <summary>
        /// 星期四
        /// </summary>
        Thuesday,

        /// <summary>
        /// 星期五
        /// </summary>
        Fridat,

        /// <summary>
        /// 星期六
        /// </summary>
        Saturday,

        /// <summary>
        /// 星期日
        /// </summary>
        Sundat,
    }

    /// <summary>
    /// 时间表数据存放，7个元素数组，存储每天的，存储参加活动的时间 每天轮回 是5 
    /// </summary>
    private int[,] m_TargetTimeArr = new int[7, 5];

    /// <summary>
    /// 以id为键，以Tab_ActivityBase为值的Dictionary
    /// </summary>
    private Dictionary<int, Tab_ActivityBase> m_NameDict = new Dictionary<int, Tab_ActivityBase>();

    /// <summary>
    /// 以时间为键，以Tab_ActivityBase为值的Dictionary
    /// </summary>
    private Dictionary<int, Tab_ActivityBase> m_TimeDict = new Dictionary<int, Tab_ActivityBase>();

    #endregion
    #region event属性

    /// <summary>
    /// 活动label的父节点
    /// </summary>
    private GameObject m_LabelParent;

    /// <summary>
    /// 选中的图片父节点
    /// </summary>
    private GameObject m_SelectParent;

    /// <summary>
    /// 时间刻度label
    /// </summary>
    private List<UILabel> m_TimeLabelList;

    /// <summary>
    /// 二位数组，存储活动的节点，
    /// </summary>
    private UILabel[,] m_ActivityLabelArr;

    #endregion
    #region init相关

    /// <summary>
    /// 初始化属性
    /// </summary>
    private void InitInspector()
    {
        // Widgets come from fixed positions in the AttributeList: 0 is the label parent, 1 the
        // selection parent, 2 to 6 the five time-scale labels and 7 the common title bar.
        AttributeList pList = transform.GetComponent<AttributeList>();
        List<GameObject> gameObjectList = pList.m_lstGameObj;

        this.m_LabelParent = gameObjectList[0];
        this.m_SelectParent = gameObjectList[1];
        m_TimeLabelList = new List<UILabel>();
        m_TimeLabelList.Add(gameObjectList[2].GetComponent<UILabel>());
        m_TimeLabelList.Add(gameObjectList[3].GetComponent<UILabel>());
        m_TimeLabelList.Add(gameObjectList[4].GetComponent<UILabel>());
        m_TimeLabelList.Add(gameObjectList[5].GetComponent<UILabel>());
        m_TimeLabelList.Add(gameObjectList[6].GetComponent<UILabel>());

        UICommonTitle uiCommonTitle = CheckAndAddComp<UICommonTitle>(gameObjectList[7]);
        uiCommonTitle.Init((int)UIInfo.ActivityListTablePage, true, false,
            Shark.MONEYTYPE.MONEYTYPE_YUANBAO, Shark.MONEYTYPE.MONEYTYPE_BAOSHI, Shark.MONEYTYPE.MONEYTYPE_EMONEY
            );
    }

    /// <summary>
    /// ngui的mono入口
    /// </summary>
    public override void Awake()
    {
        // Order matters. InitArr needs m_TimeLabelList from InitInspector and allocates the
        // m_ActivityLabelArr that InitActivityLabel fills, and InitWeekPlan needs that array plus
        // the m_TimeDict built by InitWeekPlanData.
        InitInspector();
        InitArr();
        InitWeekPlanData();
        InitActivityLabel();
        InitWeekPlan();
        InitSelect();
    }

    /// <summary>
    /// 初始化二位数组
    /// </summary>
    private void InitArr()
    {
        // Row i copies the TimeList of the i-th week plan row into its five columns, so the table
        // needs at least seven rows of at least five times each.
        int rowLen = m_TargetTimeArr.GetLength(0);
        int columenLen = m_TargetTimeArr.GetLength(1);
        List<Tab_WeekPlan> weekPlanList = DataInstance<Tab_WeekPlan>.Instance.ListData;
        for (int i = 0; i < rowLen; i++)
        {
            for (int j = 0; j < columenLen; j++)
            {
                Tab_WeekPlan data =  null;
                data = weekPlanList[i];

                // Only day 0's times label the time scale. Each is reduced to HHMM and printed as
                // hour, colon, minute: 12030 gives 2030 and "20:30", while 12100 gives "21:00"
                // through the "00" branch.
                if(i==0)
                {
                    if (m_TimeLabelList.Count > 0)
                    {
                        for(int k = 0; k < data.TimeList.Count; k++)
                        {
                            int timeFulll = data.TimeList[k] % 10000;
                            StringBuilder szBuf = MyStrBuilder.Get();
                            szBuf.Append(timeFulll / 100);
                            szBuf.Append(":");
                            if (timeFulll % 100 == 0)
                            {
                                szBuf.Append("00");
                            }
                            else
                            {
                                szBuf.Append(timeFulll % 100);
                            }
                            string szTemp = szBuf.ToString();
                            MyStrBuilder.Recycle(szBuf);

                            m_TimeLabelList[k].text = szTemp;
                        }
                       
                    }
                }
                // Stored whole, since InitWeekPlan looks each value up directly in m_TimeDict,
                // whose keys are day*10000+HHMM.
                m_TargetTimeArr[i, j] = data.TimeList[j];

            }
        }
        // Allocated in the same shape as the time grid so InitWeekPlan's size check passes.
        m_ActivityLabelArr = new UILabel[rowLen, columenLen];
    }
    /// <summary>
    /// 初始化一周的信息
    /// </summary>
    private void InitWeekPlanData()
    {
        // Activities rejected by ActivityUtils.CanInsertActivity stay out of both dictionaries.
        // For duplicates, the first activity per ID and per time key is kept.
        List<Tab_ActivityBase> showEighthActivityList = new List<Tab_ActivityBase>();
        var tabList = DataInstance<Tab_ActivityBase>.Instance.ListData;
        for (int i = 0; i < tabList.Count; i++)
        {
            Tab_ActivityBase tabData = tabList[i];
            if(!ActivityUtils.CanInsertActivity(tabData))
            {
                continue;
            }
            
            if (!m_NameDict.ContainsKey(tabData.ID))
            {
                m_NameDict.Add(tabData.ID, tabData);
            }

            List<int> openTimeList = tabData.OpenTimeList;
            for (int j = 0; j < openTimeList.Count; j++)
            {
                switch (tabData.OpenTimeType)
                {
                    // DayList times are plain HHMM and repeat daily, so 2030 adds keys 12030,
                    // 22030 and so on up to 72030. Values of -1, or with zero in their last four
                    // digits, are skipped.
                    case (int)E_ActivityOpenTimeType.DayList:
                        if(openTimeList[j]!=-1&&openTimeList[j]%10000!=0)
                        {
                            for (int k = 1; k <= (int)EWeekOfDay.Sundat; k++)
                            {
                                if (!m_TimeDict.ContainsKey(openTimeList[j] + 10000 * k))
                                {
                                    m_TimeDict.Add(openTimeList[j] + 10000 * k, tabData);
                                }
                            }
                        }
                        break;
                    // TimeList values already carry the day, for example 32030 for Wednesday
                    // 20:30, and are added unchanged.
                    case (int)E_ActivityOpenTimeType.TimeList:
                        if (openTimeList[j] != -1 && openTimeList[j] % 10000 != 0 && !m_TimeDict.ContainsKey(openTimeList[j]))
                        {
                            m_TimeDict.Add(openTimeList[j], tabData);
                        }
                        break;
                    default:
                        break;
                
                }
                
            }

            //处理第八天开放的活动
            if(tabData.OpenTimeType == (int)E_ActivityOpenTimeType.ForeverOpen)
            {
                // Forever-open activities are collected in table order for the opening-day slots
                // below.
                if(!showEighthActivityList.Contains(tabData))
                {
                    showEighthActivityList.Add(tabData);
                }
            }
        }

        //处理开服三天内打开的活动
        int dataNum = 0;
        int openDayOfWeek;
        // dataNum and openDayOfWeek come from ActivityUtils. crossWeek is true when openDayOfWeek
        // is 6 or 7, because three days from then reach into the next week.
        ActivityUtils.SeverOpenedThreeDay(out dataNum, out openDayOfWeek);
        bool crossWeek = openDayOfWeek + 3 > 8;
        DateTime curDatetime = ServerTimeHelper.GetCurDateTime();
        int toady = curDatetime.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)curDatetime.DayOfWeek;
        // Past day 14 nothing is added; without a week crossing, nothing is added past day 7
        // either.
        if(dataNum > 14)
        {
            //开服大于14天不用处理
        }
        else
        {
            if (!crossWeek && dataNum > 7)
            {
                return;
            }

            // The i-th collected activity goes on day openDayOfWeek + i. When dataNum > 8 -
            // openDayOfWeek, only days past 7 are kept and wrapped into next week; otherwise only
            // days up to 7 are kept. With openDayOfWeek 6 and three activities on days 6, 7 and 8,
            // dataNum 2 keeps keys 62100 and 72100, while dataNum 4 keeps only day 8 as key 12100.
            for(int i = 0; i < showEighthActivityList.Count; ++i)
            {
                int day = openDayOfWeek + i;
                if (dataNum > 8 - openDayOfWeek)
                {
                    if (day <= 7)
                    {
                        continue;
                    }
                }
                else
                {
                    if (day > 7)
                    {
                        continue;
                    }
                }

                int eightDataNum = day > 7 ? day - 7 : day;

                //计算新加的key
                int key = eightDataNum * 10000 + 2100;

                // These activities take the 21:00 slot of their day and replace any activity
                // already at that key.
                if(m_TimeDict.ContainsKey(key))
                {
                    //如果之前该key已经有活动则替换(扰乱服务器的时间处理)
                    m_TimeDict[key] = showEighthActivityList[i];
                }
                else
                {
                    m_TimeDict.Add(key, showEighthActivityList[i]);
                }
            }
        }
    }
    /// <summary>
    /// 初始化字典数组
    /// </summary>
    private void InitActivityLabel()
    {
        // Each child label is named row_col, so 3_2 goes to m_ActivityLabelArr[3, 2]. A name
        // without two numeric parts makes int.Parse throw. This must run before InitWeekPlan
        // renames the labels.
        Transform tran = this.m_LabelParent.transform;
        if (tran.childCount > 0)
        {
            for (int i = 0; i < tran.childCount; i++)
            {
                GameObject child = tran.GetChild(i).gameObject;
                var ss = child.name.Split('_');

                int rowIndex = int.Parse(ss[0]);
                int colunmIndex = int.Parse(ss[1]);
                m_ActivityLabelArr[rowIndex, colunmIndex] = child.GetComponent<UILabel>();
            }
        }
        
    }
    /// <summary>
    /// 初始化该周计划表
    /// </summary>
    private void InitWeekPlan()
    {
        int rowLen = m_TargetTimeArr.GetLength(0);
        int columenLen = m_TargetTimeArr.GetLength(1);

        int arrRowLen = m_ActivityLabelArr.GetLength(0);
        int arrColumenLen = m_ActivityLabelArr.GetLength(1);

        DateTime cur = ServerTimeHelper.GetCurDateTime();
        int today = cur.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)cur.DayOfWeek;
        // Cells are filled only when the label grid and time grid share a shape; otherwise every
        // label keeps its prefab text.
        if (rowLen == arrRowLen && columenLen == arrColumenLen)//判断长度是否一样长
        {
            for (int i = 0; i < rowLen; i++)
            {
                for (int j = 0; j < columenLen; j++)
                {
                    int data = m_TargetTimeArr[i, j];
                    UILabel label = m_ActivityLabelArr[i, j];
                    Tab_ActivityBase weekPlanTabData = null;

                    // A cell's time value is its lookup key, and a time with no entry clears the
                    // label text.
                    if (m_TimeDict.TryGetValue(data, out weekPlanTabData))
                    {
                        if(null != weekPlanTabData)
                        {
                            // Forever-open activities get one colour and all others another.
                            if (weekPlanTabData.OpenTimeType == (int)E_ActivityOpenTimeType.ForeverOpen)
                            {
                                UIManager.SetLabelColor(label, "[FF5D6Bff]");
                            }
                            else
                            {
                                UIManager.SetLabelColor(label, "[B8D7FFff]");
                            }                            
                            label.text = weekPlanTabData.Name;
                            // The label's name becomes the activity ID, which CommonBtnOnClick
                            // parses back to find the activity.
                            label.name = weekPlanTabData.ID.ToString();
                            UIEventListener.Get(label.gameObject).onClick = CommonBtnOnClick;
                        }
                        
                    }
                    else
                    {
                        label.text = string.Empty;
                    }
                }
            }
        }
    }
    /// <summary>
    /// 选中今天
    /// </summary>
    private void InitSelect()
    {
        // Today comes from the server clock, scaled by 10000 into DateTime ticks. Sunday maps to
        // 7, so Monday to Sunday select children 0 to 6 of the selection parent.
        DateTime dataTime = new DateTime(ServerTimeHelper.CurServerTime * 10000);
        int today = dataTime.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)dataTime.DayOfWeek;
        Transform trans = this.m_SelectParent.transform.GetChild(today - 1);
        // That child must hold a direct child named Select.
        trans.transform.Find("Select").gameObject.SetActive(true);

    }
    #endregion
    #region click相关

    /// <summary>
    /// 各个按钮点击的回调
    /// </summary>
    /// <param name="vGo"></param>
    private void CommonBtnOnClick(GameObject vGo)
    {
        Tab_ActivityBase data = null;

        int id;
        // The ID comes from the label name set in InitWeekPlan; a name that does not parse, or an
        // ID missing from m_NameDict, is ignored.
        if (!int.TryParse(vGo.name, out id))
            return;

        if (m_NameDict.TryGetValue(id, out data))
        {
            // The chosen activity is stored in the player data pool before the detail dialog
            // opens.
            GameManager.gameManager.PlayerDataPool.SelectActivityItem = data;
            GameManager.gameManager.SoundManager.PlaySoundEffect(Sound_CommonDefine.HuoDong_Common_ClickNodeShowDetailedDialog);
            UIManager.ShowUI(UIInfo.ActivityXiangQingDialog);
        }
        
    }
    /// <summary>
    /// 关闭按钮点击回调
    /// </summary>
    public void CloseUIBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(Sound_CommonDefine.Public_ClickCloseMyUIPage);
        // Closes ActivityListTablePage, the page the title bar was initialised for.
        UIManager.CloseUI(UIInfo.ActivityListTablePage);
    }

    #endregion
}
