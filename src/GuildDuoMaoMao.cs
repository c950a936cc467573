/*
 * Displays guild event info: static captions, scene and daily counters with red or green colour
 * tags, the guild point total and two minute:second countdowns. Awake binds seventeen labels by
 * list position, then calls OnEnable itself and creates an update timer of type OneThousand.
 * OnEnable subscribes UpdateInfo to Event_UpdateDuoMaoMaoInfo and OnDisable unsubscribes it, so
 * the counters refresh on that event. Update redraws only the two countdown labels, from times
 * kept in PlayerDataPool.
 */
using UnityEngine;
using System.Text;
using Shark;
using System;

/// <summary>
/// 公会硕鼠
/// </summary>
public class GuildDuoMaoMao : ComponentBase
{
    public UILabel TitleLabel;
    public UILabel HighLabel;
    public UILabel LowLabel;
    public UILabel HighNum;
    public UILabel LowNum;
    public UILabel Label_1;
    public UILabel SceneHighLabel;
    public UILabel SceneLowLabel;
    public UILabel SceneHighNum;
    public UILabel SceneLowNum;
    public UILabel DicStr;
    public UILabel GuildPointLabel;
    public UILabel GuildPointNum;
    public UILabel HighTimeLabel;
    public UILabel HighTimeNum;
    public UILabel LowTimeNum;
    public UILabel LowTimeLabel;
    public override void Awake()
    {
        AttributeList _AttrList = GetAttrList();
        var labelList = _AttrList.m_lstLabel;
        // The label order in the attribute list must match these indexes. LowTimeNum sits at 15
        // and LowTimeLabel at 16, the reverse of the High pair.
        TitleLabel = labelList[0];
        HighLabel = labelList[1];
        LowLabel = labelList[2];
        HighNum = labelList[3];
        LowNum = labelList[4];
        Label_1 = labelList[5];
        SceneHighLabel = labelList[6];
        SceneLowLabel = labelList[7];
        SceneHighNum = labelList[8];
        SceneLowNum = labelList[9];
        DicStr = labelList[10];
        GuildPointLabel = labelList[11];
        GuildPointNum = labelList[12];
        HighTimeLabel = labelList[13];
        HighTimeNum = labelList[14];
        LowTimeNum = labelList[15];
        LowTimeLabel = labelList[16];
        // OnEnable is called directly here so the captions and data are filled when the component
        // is first created.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        DicStr.text = StrDictionary.GetClientDictionaryString(2357);
        TitleLabel.text = StrDictionary.GetClientDictionaryString(2358);
        HighLabel.text = StrDictionary.GetClientDictionaryString(2351);
        LowLabel.text = StrDictionary.GetClientDictionaryString(2352);
        Label_1.text = StrDictionary.GetClientDictionaryString(2353);
        SceneHighLabel.text = StrDictionary.GetClientDictionaryString(2354);
        SceneLowLabel.text = StrDictionary.GetClientDictionaryString(2355);
        GuildPointLabel.text = StrDictionary.GetClientDictionaryString(2356);
        HighTimeLabel.text = StrDictionary.GetClientDictionaryString(2363);
        LowTimeLabel.text = StrDictionary.GetClientDictionaryString(2364);

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateDuoMaoMaoInfo, UpdateInfo);
        UpdateInfo();
    }

    public void OnShow()
    {
        // The refresh runs only once IsInited reports true.
        if (IsInited)
        {
            UpdateInfo();
        }
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateDuoMaoMaoInfo, UpdateInfo);
    }


    /// <summary>
    /// These hold the last seconds value written to each countdown label, and -1 forces the first
    /// draw. bEnd makes the expired low label be written only once.
    /// </summary>
    int m_lastLowSecond = -1;
    int m_lastHighSecond = -1;
    bool bEnd = false;
    public override void Update()
    {
        // If either stored time is zero, neither countdown label is touched.
        if (GameManager.gameManager.PlayerDataPool.GuildDuoMaoMaoLowTime == 0 || GameManager.gameManager.PlayerDataPool.GuildDuoMaoMaoHighTime == 0) return;
        // DateTime(long) takes ticks, so multiplying by 10000 turns milliseconds into ticks
        // (10,000 per ms), and then a fixed tick offset is added. The high countdown below uses
        // the same conversion.
        DateTime endTime = new DateTime(GameManager.gameManager.PlayerDataPool.GuildDuoMaoMaoLowTime * 10000 + 1200000000L);
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        TimeSpan remainTime = endTime - curTime;
        if (remainTime.TotalSeconds < 0)
        {
            if (!bEnd)
            {
                bEnd = true;
                LowTimeNum.text = "00:00";
            }
        }
        else
        {
            bEnd = false;
            // The text is rebuilt only when the seconds component changes, so a new string is not
            // made on every call.
            if (m_lastLowSecond != remainTime.Seconds)
            {
                StringBuilder sb = MyStrBuilder.Get();
                // Each part is zero-padded to two digits. Minutes is the 0–59 component of the
                // span, so 65 min 3 s reads "05:03".
                if (remainTime.Minutes < 10)
                    sb.Append("0");
                sb.Append(remainTime.Minutes);
                sb.Append(":");
                if (remainTime.Seconds < 10)
                    sb.Append("0");
                sb.Append(remainTime.Seconds);
                var str = sb.ToString();
                // The builder comes from the MyStrBuilder pool and is returned after ToString.
                MyStrBuilder.Recycle(sb);
                LowTimeNum.text = str;
                m_lastLowSecond = remainTime.Seconds;
            }
        }
        // The high countdown is clamped at zero once it expires, so it shows "00:00".
        endTime = new DateTime(GameManager.gameManager.PlayerDataPool.GuildDuoMaoMaoHighTime * 10000 + 1200000000L);
        remainTime = endTime - curTime;
        if (remainTime.TotalSeconds < 0)
            remainTime = TimeSpan.Zero;
        // This uses the same caching as the low countdown. After expiry the zero span gives
        // Seconds 0, so "00:00" is written once and then skipped.
        if (m_lastHighSecond != remainTime.Seconds)
        {
            StringBuilder sb = MyStrBuilder.Get();
            if (remainTime.Minutes < 10)
                sb.Append("0");
            sb.Append(remainTime.Minutes);
            sb.Append(":");
            if (remainTime.Seconds < 10)
                sb.Append("0");
            sb.Append(remainTime.Seconds);
            var str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            HighTimeNum.text = str;
            m_lastHighSecond = remainTime.Seconds;
        }
    }

    public void UpdateInfo()
    {
        // NGUI colour prefixes are used: green when the count is nonzero, red when it is zero.
        string strcolor = "";
        if (GameManager.gameManager.PlayerDataPool.DuoMaoMaoSceneHighNum != 0)
        {
            strcolor = "[00C200]";
        }
        else
        {
            strcolor = "[ff0a0a]";
        }
        SceneHighNum.text = strcolor + GameManager.gameManager.PlayerDataPool.DuoMaoMaoSceneHighNum;

        if (GameManager.gameManager.PlayerDataPool.DuoMaoMaoSceneLowNum != 0)
        {
            strcolor = "[00C200]";
        }
        else
        {
            strcolor = "[ff0a0a]";
        }
        SceneLowNum.text = strcolor + GameManager.gameManager.PlayerDataPool.DuoMaoMaoSceneLowNum;

        GuildPointNum.text = GameManager.gameManager.PlayerDataPool.GuildDuoMaoMaoPoint.ToString();

        // Table row 261 drives HighNum and row 262 drives LowNum. If row 261 is missing, the
        // method returns before LowNum is set.
        Tab_GroupPoint grouppoint = DataInstance<Tab_GroupPoint>.Instance.GetDataById(261);
        if (grouppoint == null)
            return;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        // Today's key packs the two-digit year, the month and the day as yy*10000 + mm*100 + dd.
        int temp = (date.Year % 100) * 10000 + date.Month * 100 + date.Day;
        // The stored mission value keeps a count above a six-digit day key: value % 1000000 is the
        // day and value / 1000000 is the count. For example, 3,000,000 plus today's key reads as
        // count 3. Any other day key means the count is from another day, and 0 is shown instead.
        if (temp == GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(grouppoint.LimitIndex + (int)EMissionDataId.EMDI_SCAVENGERS_MISSIONLIMIT1)) % 1000000)
        {
            StringBuilder sb2 = MyStrBuilder.Get();
            // The text turns red once the count reaches LimitNum and stays green below it.
            if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(grouppoint.LimitIndex + (int)EMissionDataId.EMDI_SCAVENGERS_MISSIONLIMIT1)) / 1000000 >= grouppoint.LimitNum))
            {
                sb2.Append("[ff0a0a]");
            }
            else
            {
                sb2.Append("[00C200]");
            }
            sb2.Append(GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(grouppoint.LimitIndex + (int)EMissionDataId.EMDI_SCAVENGERS_MISSIONLIMIT1)) / 1000000);
            sb2.Append("/");
            sb2.Append(grouppoint.LimitNum);
            var str = sb2.ToString();
            MyStrBuilder.Recycle(sb2);
            HighNum.text = str;
        }
        else
        {
            // With no record for today, the label shows 0/LimitNum in green.
            StringBuilder sb2 = MyStrBuilder.Get();

            sb2.Append("[00C200]");
            sb2.Append("0");
            sb2.Append("/");
            sb2.Append(grouppoint.LimitNum);
            var str = sb2.ToString();
            MyStrBuilder.Recycle(sb2);
            HighNum.text = str;
        }
        grouppoint = DataInstance<Tab_GroupPoint>.Instance.GetDataById(262);
        if (grouppoint == null)
            return;
        if (temp == GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(grouppoint.LimitIndex + (int)EMissionDataId.EMDI_SCAVENGERS_MISSIONLIMIT1)) % 1000000)
        {
            StringBuilder sb2 = MyStrBuilder.Get();
            if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(grouppoint.LimitIndex + (int)EMissionDataId.EMDI_SCAVENGERS_MISSIONLIMIT1)) / 1000000 >= grouppoint.LimitNum))
            {
                sb2.Append("[ff0a0a]");
            }
            else
            {
                sb2.Append("[00C200]");
            }
            sb2.Append(GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(grouppoint.LimitIndex + (int)EMissionDataId.EMDI_SCAVENGERS_MISSIONLIMIT1)) / 1000000);
            // LowNum shows only the count, without the "/LimitNum" suffix used for HighNum.
            var str = sb2.ToString();
            MyStrBuilder.Recycle(sb2);
            LowNum.text = str;
        }
        else
        {
            // With no record for today, the low count shows a green 0.
            LowNum.text = "[00C200]" + "0";
        }
    }

}
