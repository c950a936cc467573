/*
 * Shows the ExpAddAct page. Awake binds the labels, the icon and the jump button, fills in the
 * description and date range once, and creates a one-second update timer. Each Update redraws the
 * countdown to the server's end time, and the button opens the activity UI and jumps to entry 41.
 */
using System.Text;
using System;
using UnityEngine;
using Shark;
using Games.Item;
using Games.Mission;
using Games.GlobeDefine;
public class MergeExpAddAct : ComponentBase
{
    UILabel m_TimeLable;
    UILabel m_DayInfo;
    UILabel m_Dic;
    UISprite m_Icon;
    int nTime1 = -1;
    /// <summary>
    /// Label order in AttributeList: 0 is the countdown, 1 the date range and 2 the description.
    /// </summary>
    private void InitInspector()
    {
        var AttrList = GetAttrList();
        var tempLableList = AttrList.m_lstLabel;

        m_TimeLable = tempLableList[0];
        m_DayInfo = tempLableList[1];
        m_Dic = tempLableList[2];

        m_Icon = AttrList.m_lstSprite[0];

        var uiButtonList = AttrList.m_lstUIButton;
        uiButtonList[0].onClick.Add(new EventDelegate(this.OnClickEchange));
    }

    public override void Update()
    {
        CountDown();
    }

    public override void Awake()
    {
        InitInspector();
        InitInfo();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    //倒计时
    public void CountDown()
    {
        // Rewrites the label only when the seconds component changes, which avoids rebuilding the
        // string between ticks. For 1 day 2 h 3 min 4 s left, the output is 1, Day, 2, Hour, 3,
        // Minute, 4, Second; the day part is dropped when Days is 0. Once the end time is reached,
        // the label shows dictionary string 1671001.
        ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
        DateTime endTime = serverConfig.MergeExpAddEndTime;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();

        if (curTime < endTime)
        {
            TimeSpan t = endTime - curTime;
            if (nTime1 != t.Seconds)
            {
                nTime1 = t.Seconds;
                StringBuilder tempSb = MyStrBuilder.Get();
                if (t.Days != 0) {
                    tempSb.Append(t.Days); tempSb.Append(Utils.Day);
                }
                tempSb.Append(t.Hours); tempSb.Append(Utils.Hour);
                tempSb.Append(t.Minutes); tempSb.Append(Utils.Minute);
                tempSb.Append(t.Seconds); tempSb.Append(Utils.Second);
                string msg = tempSb.ToString();
                // The builder goes back to the pool only after ToString has copied out the text.
                MyStrBuilder.Recycle(tempSb);
                m_TimeLable.text = msg;
            }
        } else {
            m_TimeLable.text = StrDictionary.GetClientDictionaryString(1671001);
        }
    }

    //初始化Icon
    public void InitIcon()
    {
        ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
        // The icon is hidden when the activity row is missing or its icon name is null. An empty
        // or "Nil" name still shows the sprite but skips the effect.
        var tempLinkData = Shark.DataInstance<Tab_SYHFestivalDic>.Instance.GetDataById(serverConfig.MergeExpAddActivityId);
        if (tempLinkData == null) {
            m_Icon.gameObject.SetActive(false);
            return;
        }

        if (tempLinkData.ActivityIcon != null) {
            m_Icon.spriteName = tempLinkData.ActivityIcon;
            m_Icon.gameObject.SetActive(true);
            if (!string.IsNullOrEmpty(tempLinkData.ActivityIcon) && !tempLinkData.ActivityIcon.Equals("Nil")) {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_JCHD_01", m_Icon.gameObject, 0, "ActivityIconEffect");
            }
        } else {
            m_Icon.gameObject.SetActive(false);
        }
    }

    #region 按钮控制
    public void OnClickEchange()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        // The same id, 41, is checked with ActivityLimit and then sent in Event_ActivityJump. The
        // event is fired from the ShowUI callback, after the activity UI has been shown.
        var tempTab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(41);
        if (tempTab != null) {
            if (ActivityUtils.ActivityLimit(tempTab, true)) {
                UIManager.ShowUI(UIInfo.ActivityUI, (bSync, vParam) => {
                    CEventManager.Instance.FireEvent<int>(EEventType.Event_ActivityJump, 41, null);
                });
            }
        }
    }
    #endregion

    public void InitInfo()
    {
        int activityId = 10102;
        Tab_SYHXianYuShengHuiBase expAddTab = DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(activityId);
        // A missing row leaves both the description and date labels unset.
        if (expAddTab == null) return;
        m_Dic.text = StrDictionary.GetClientDictionaryString(expAddTab.DicId);

        var serverConfig = GameManager.gameManager.ServerCfg;
        // The end time is exclusive, so one day is taken off for display: a window from 3-01 00:00
        // to 3-08 00:00 shows 3/1 to 3/7.
        DateTime endTime = serverConfig.MergeExpAddEndTime.AddDays(-1);
        DateTime starTime = serverConfig.MergeExpAddStartTime;
        m_DayInfo.text = StrDictionary.GetClientDictionaryString(170041, starTime.Month, starTime.Day, endTime.Month, endTime.Day);
    }
}
