/*
 * Shows the details of the activity whose id is KingActivityId. KingMoBaiUILogic also reads that
 * constant for its activity-time checks. Awake resolves the widgets and caches m_BitNum. It then
 * stores the activity's table row in PlayerDataPool.SelectActivityItem, and InitItem reads that
 * shared field back to fill the name, introduction, join condition, time text and reward grid. The
 * go-to button closes two UIs and builds an auto-search path to the activity's target NPC
 * position. GetActivityTime turns an activity's open and end time codes into text according to
 * OpenTimeType.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using Shark;
using Games.GlobeDefine;
using Games.Item;
using ProtoBuf;
using Games.Chat;

public class KingStartLogic : ComponentBase
{
    public const int KingActivityId = 46;
    /// <summary>
    /// Indexed by the week digit of type-1 time codes. There are eight entries, and indices 0 and 7
    /// both use string 1662012. The strings are looked up when the component is constructed.
    /// </summary>
    string[] m_WeekDay = new string[] { StrDictionary.GetClientDictionaryString(1662012), StrDictionary.GetClientDictionaryString(1662013), StrDictionary.GetClientDictionaryString(1662014), StrDictionary.GetClientDictionaryString(1662015), StrDictionary.GetClientDictionaryString(1662016), StrDictionary.GetClientDictionaryString(1662017), StrDictionary.GetClientDictionaryString(1662018), StrDictionary.GetClientDictionaryString(1662012) };

    private UILabel m_ActivityName;
    private UILabel m_JoinLimit;
    private UILabel m_TimeLimit;
    private UILabel m_Introduce;
    private UnityEngine.GameObject m_GiftItemObj;
    private UIScrollView m_GiftScrollView;
    UIGrid m_GiftGrid;
    UnityEngine.GameObject itemRoot01;

    /// <summary>
    /// Passed to ChangeItem for each reward slot in UpdateGiftList.
    /// </summary>
    int m_BitNum = 0;
    AttributeList m_AttriList;
    UICommonTitle m_title;
    /// <summary>  
	///  Awake is called when the script instance is being loaded  
    /// </summary>
    public override void Awake()
    {

        // Runs before InitItem, which writes into the labels resolved here.
        InitAttr();

        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6401);
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        // If the row is missing, SelectActivityItem keeps whatever it held before, and InitItem
        // then shows that older activity.
        Tab_ActivityBase CurActivityInfo = DataInstance<Tab_ActivityBase>.Instance.GetDataById(KingActivityId);
        if (CurActivityInfo != null)
        {
            GameManager.gameManager.PlayerDataPool.SelectActivityItem = CurActivityInfo;
        }
        InitItem();
    }

    //跳转
    public void OnGoToClick()
    {
        // Both UIs are closed before the path is built.
        UIManager.CloseUI(UIInfo.OperateActivityUI);
        UIManager.CloseUI(UIInfo.RoleInfoUI);

        Tab_ActivityBase CurActivityInfo = DataInstance<Tab_ActivityBase>.Instance.GetDataById(KingActivityId);

        // CurActivityInfo is used here without the null check that Awake applies.
        AutoSearchPoint mTelPoint = new AutoSearchPoint(13, CurActivityInfo.TargetNpcPosX, CurActivityInfo.TargetNpcPosZ);
        mTelPoint.ChangeSenceType = 2;
        GameManager.gameManager.AutoSearch.BuildPath(mTelPoint, true);
        GameManager.AutoFindWayFailedTip();
    }

    private void InitAttr()
    {
        // Label, object and button indices must follow the order in the prefab's attribute list.
        m_AttriList = GetAttrList();

        m_ActivityName = m_AttriList.m_lstLabel[0];
        m_JoinLimit = m_AttriList.m_lstLabel[1];
        m_TimeLimit = m_AttriList.m_lstLabel[2];
        m_Introduce = m_AttriList.m_lstLabel[3];
        m_GiftItemObj = m_AttriList.m_lstGameObj[0];
        m_GiftScrollView = m_AttriList.m_lstGameObj[1].GetComponent<UIScrollView>();
        m_GiftGrid = m_AttriList.m_lstGameObj[2].GetComponent<UIGrid>();
        // CheckAndAddComp makes sure a UICommonTitle exists on that object before Init configures
        // it with the RoleInfoUI id and four money types.
        m_title = CheckAndAddComp<UICommonTitle>(m_AttriList.m_lstGameObj[3]);
        m_title.Init((int)UIInfo.RoleInfoUI, true, false, MONEYTYPE.DIAMOND_BIND, MONEYTYPE.DIAMONDKEY, MONEYTYPE.SILVER_BIND, MONEYTYPE.INVALID);
        m_AttriList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnGoToClick));
    }


    //对数据进行处理
    public void InitItem()
    {
        // Reads the shared row that Awake stored. A null row returns early and leaves every widget
        // as it was.
        Tab_ActivityBase item = GameManager.gameManager.PlayerDataPool.SelectActivityItem;
        if (null == item)
        {
            return;
        }

        m_ActivityName.text = item.Name;
        m_Introduce.text = StrDictionary.GetClientDictionaryString(item.IntroduceId);

        //进入条件
        switch (item.JoinLimitType)
        {
            // Type 0 compares the player's level with JoinLimit. For example, a limit of 40 and
            // level 38 gives the text 40 plus Utils.Ji in colour F93F4C. At level 40 or above the
            // colour is FBFFFF.
            case 0:
                {
                    m_JoinLimit.text = item.JoinLimit + Utils.Ji;
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= item.JoinLimit)
                    {
                        m_JoinLimit.color = Utils.GetColorByString("FBFFFF");
                    }
                    else
                    {
                        m_JoinLimit.color = Utils.GetColorByString("F93F4C");
                    }
                }
                break;
            case 1:
                {
                    // Type 1 looks up an advanced row by JoinLimit and compares it with the
                    // player's realm advanced ID. Any other type leaves the label untouched.
                    Tab_AdvancedBase advancedInfo = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(item.JoinLimit);
                    if (null == advancedInfo)
                    {
                        // Exits only the switch, so a missing advanced row leaves the join label
                        // unchanged while the rest of InitItem still runs.
                        break;
                    }
                    m_JoinLimit.text = advancedInfo.Name;
                    if (GameManager.gameManager.PlayerDataPool.RealmData.AdvancedData.ID >= item.JoinLimit)
                    {
                        m_JoinLimit.color = Utils.GetColorByString("e3d589");
                    }
                    else
                    {
                        m_JoinLimit.color = Utils.GetColorByString("c51c3c");
                    }
                }
                break;
        }

        // The stored TimeDesc is shown as it is.
        m_TimeLimit.text = item.TimeDesc;

        List<int> giftList = item.RewardIDList;
        for (int i = 0; i < giftList.Count; i++)
        {
            if (giftList[i] != -1)
            {
                Tab_CommonItem temp = Shark.DataInstance<Tab_CommonItem>.Instance.GetDataById(giftList[i]);
                if (temp == null)
                {
                    continue;
                }
            }
        }

        // The whole list goes to UpdateGiftList, including -1 entries, which that method skips.
        UpdateGiftList(giftList);
    }

    private string GetActivityTime(Tab_ActivityBase vData)
    {
        // Stays empty when no pair is valid or when the type is not 0, 1, 2 or 6.
        string str = "";
        List<int> openTime = vData.OpenTimeList;
        List<int> endTime = vData.EndTimeList;
        // endTime is read at the same index as openTime, so it must be at least as long as
        // openTime.
        for (int i = 0; i < openTime.Count; i++)
        {
            // A pair where either side is -1 is skipped.
            if (openTime[i] != -1 && endTime[i] != -1)
            {
                // Returns string 1662040 at once for a pair of 0 to 2359 (unless the type is 6) or
                // 10000 to 72359. Any pairs formatted earlier are dropped.
                if ((vData.OpenTimeType != 6 && openTime[i] == 0 && endTime[i] == 2359) || (openTime[i] == 10000 && endTime[i] == 72359))
                {
                    return StrDictionary.GetClientDictionaryString(1662040);
                }

                // A fresh pooled builder is taken for each pair and recycled at the end of that
                // pair. Because str is reassigned for every valid pair, the value returned holds
                // only the last pair formatted.
                StringBuilder strT = MyStrBuilder.Get();
                switch (vData.OpenTimeType)
                {
                    case 0:
                        // Type 0 codes are HHMM. Open 930 and end 2100 give 9 and 30, then 21 and
                        // 0, formatted as "0930-2100" plus a newline.
                        int hour = openTime[i] / 100;
                        int min = openTime[i] % 100;
                        int hour2 = endTime[i] / 100;
                        int min2 = endTime[i] % 100;
                        if (hour < 10)
                        {
                            strT.Append("0");
                        }
                        strT.Append(hour);
                        if (min < 10)
                        {
                            strT.Append("0");
                        }
                        strT.Append(min);
                        strT.Append("-");

                        if (hour2 < 10)
                        {
                            strT.Append("0");
                        }
                        strT.Append(hour2);
                        if (min2 < 10)
                        {
                            strT.Append("0");
                        }
                        strT.Append(min2);
                        strT.Append('\n');
                        str = strT.ToString();

                        break;
                    case 1:
                        // Type 1 codes are WHHMM. 31930 gives week 3, hour 19, minute 30. When
                        // both ends share a week, the prefix and weekday appear once; otherwise
                        // the weekday is repeated before the end time.
                        int week = openTime[i] / 10000;
                        int hour3 = openTime[i] % 10000 / 100;
                        int min3 = openTime[i] % 10000 % 100;
                        int week2 = endTime[i] / 10000;
                        int hour4 = endTime[i] % 10000 / 100;
                        int min4 = endTime[i] % 10000 % 100;
                        if (week == week2)
                        {
                            strT.Append(StrDictionary.GetClientDictionaryString(1662027) + m_WeekDay[week]);
                            
                            if (hour3 < 10)
                            {
                                strT.Append("0");
                            }
                            strT.Append(hour3);
                            if (min3 < 10)
                            {
                                strT.Append("0");
                            }
                            strT.Append(min3);
                            strT.Append("-");
                            
                            if (hour4 < 10)
                            {
                                strT.Append("0");
                            }
                            strT.Append(hour4);
                            if (min4 < 10)
                            {
                                strT.Append("0");
                            }
                            strT.Append(min4);
                            strT.Append('\n');
                            str = strT.ToString();
                        }
                        else
                        {
                            strT.Append(StrDictionary.GetClientDictionaryString(1662027));
                            strT.Append(m_WeekDay[week]);
                            if (hour3 < 10)
                            {
                                strT.Append("0");
                            }
                            strT.Append(hour3);
                            if (min3 < 10)
                            {
                                strT.Append("0");
                            }
                            strT.Append(min3);
                            strT.Append("-");
                            strT.Append(StrDictionary.GetClientDictionaryString(1662027));
                            strT.Append(m_WeekDay[week2]);
                            if (hour4 < 10)
                            {
                                strT.Append("0");
                            }
                            strT.Append(hour4);
                            if (min4 < 10)
                            {
                                strT.Append("0");
                            }
                            strT.Append(min4);
                            strT.Append('\n');
                            str = strT.ToString();
                        }
                        break;
                    case 2:
                        // Type 2 codes hold the year above the last six digits, then two digits
                        // each for month, day and hour. For example, 1020304 gives year 1, month
                        // 2, day 3, hour 4.
                        int year = openTime[i] / 10000 / 100;
                        int month = (openTime[i] / 10000 % 100);
                        int day = (openTime[i] % 10000 / 100);
                        int hour5 = openTime[i] % 10000 % 100;
                        int year2 = endTime[i] / 10000 / 100;
                        int month2 = (endTime[i] / 10000 % 100);
                        int day2 = (endTime[i] % 10000 / 100);
                        int hour6 = endTime[i] % 10000 % 100;

                        // Output runs: year, string 1662041, padded month, string 1662012, padded
                        // day, padded hour. Day and hour are written with no separator between
                        // them.
                        strT.Append(year);
                        strT.Append(StrDictionary.GetClientDictionaryString(1662041));

                        if (month < 10)
                        {
                            strT.Append("0");
                        }
                        strT.Append(month);
                        strT.Append(StrDictionary.GetClientDictionaryString(1662012));

                        if (day < 10)
                        {
                            strT.Append("0");
                        }
                        strT.Append(day);
                        if (hour5 < 10)
                        {
                            strT.Append("0");
                        }
                        strT.Append(hour5);

                        strT.Append("-");
                        strT.Append(year2);
                        strT.Append(StrDictionary.GetClientDictionaryString(1662041));
                        
                        if (month2 < 10)
                        {
                            strT.Append("0");
                        }
                        strT.Append(month2);
                        strT.Append(StrDictionary.GetClientDictionaryString(1662012));
                        
                        if (day2 < 10)
                        {
                            strT.Append("0");
                        }
                        strT.Append(day2);
                        if (hour6 < 10)
                        {
                            strT.Append("0");
                        }
                        strT.Append(hour6);
                        strT.Append('\n');
                        str = strT.ToString();

                        break;
                    case 6:
                        // Type 6 uses the stored TimeDesc for the pair. The 0 to 2359 shortcut
                        // above does not apply to this type.
                        str = vData.TimeDesc;
                        break;
                }
                MyStrBuilder.Recycle(strT);
            }
        }
        return str;
    }

    private void UpdateGiftList(List<int> vList)
    {
        // A null or empty list leaves the grid as it was.
        if (vList != null && vList.Count > 0)
        {
            // Earlier slots are hidden before one slot is fetched through GetChild for each id
            // that is not -1.
            NGUITools.HideChildren(m_GiftGrid, itemRoot01, 0);
            for (int i = 0; i < vList.Count; i++)
            {
                if (vList[i] != -1)
                {
                    UnityEngine.GameObject item = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_GiftItemObj);
                    UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(item);
                    CItem temp = new CItem();
                    temp.ItemId = vList[i];
                    // Each reward is shown by id alone, with a count of 0.
                    temp.ItemCount = 0;
                    itemCtrl.ChangeItem(temp, m_BitNum);
                    // Each slot is set up without a click button or a get-path link.
                    itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                }

            }
            // The grid is laid out again for the slots now shown, and the scroll view is then
            // reset to its start.
            m_GiftGrid.Reposition();
            m_GiftScrollView.ResetPosition();
        }
    }
}
