/*
 * Shows the ExpAdd activity panel. It has a remaining-time label computed from server time against
 * ExpAddEndTime, a date range and description from the activity table, and the festival icon for
 * ActivityIdExpAdd. Awake binds widgets, fills the static texts and icon once, then creates the
 * update timer. Afterwards only the time label changes, through Update calling CountDown. The
 * single button opens the operations activity window and jumps to the Treasure Day activity.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using System.Text;

public class ExpAddActLogic : ComponentBase
{
    /// <summary>
    /// Widgets are taken by position: labels 0 to 2 are time, date range and description, sprite 0
    /// is the icon, and button 0 is the jump button.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attrContainer = GetAttrList();
        List<UILabel> labList = attrContainer.m_lstLabel;
        m_TimeLable = labList[0];
        m_DayInfo = labList[1];
        m_Dic = labList[2];
        m_Icon = attrContainer.m_lstSprite[0];
        List<UIButton> btnList = attrContainer.m_lstUIButton;
        btnList[0].onClick.Add(new EventDelegate(OnClickEchange));
    }

    public bool GetTreasureRecord(int Index)
    {
        var atrState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eMDI_EXPADD);
        // True when bit Index of the eMDI_EXPADD mission value is clear; a value of 4 gives false
        // for Index 2.
        bool b = (atrState & (1 << Index)) == 0;
        return b;
    }

    public override void Update()
    {
        CountDown();
    }

    public override void Awake()
    {
        InitInspector();
        InitInfo();
        InitIcon();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public void CountDown()
    {
        System.DateTime endTime = GameManager.gameManager.ServerCfg.ExpAddEndTime;
        System.DateTime serverTime = ServerTimeHelper.GetCurDateTime();
        if (serverTime < endTime)
        {
            TimeSpan difTime = endTime - serverTime;
            // nTime1 holds the last seconds value seen, so the string is rebuilt only when the
            // seconds component changes, although the text shows at most minutes. The starting -1
            // forces the first build.
            if (nTime1 != difTime.Seconds)
            {
                nTime1 = difTime.Seconds;

                StringBuilder colorHead = MyStrBuilder.Get();
                if (difTime.Days != 0)
                {
                    colorHead.Append(difTime.Days);
                    colorHead.Append(Utils.Day);
                    colorHead.Append(difTime.Hours);
                    colorHead.Append(Utils.Hour);
                }
                else if (difTime.Hours != 0)
                {
                    colorHead.Append(difTime.Hours);
                    colorHead.Append(Utils.Hour);
                    colorHead.Append(difTime.Minutes);
                    colorHead.Append(Utils.Minute);
                }
                else
                {
                    // Under one hour only minutes are shown, so with 45 s left the label reads 0
                    // and the minute suffix.
                    colorHead.Append(difTime.Minutes);
                    colorHead.Append(Utils.Minute);
                }
                string result = colorHead.ToString();
                // The text is taken before Recycle hands the pooled builder back for reuse.
                MyStrBuilder.Recycle(colorHead);
                m_TimeLable.text = result;
            }

        }
        else
        {
            m_TimeLable.text = StrDictionary.GetClientDictionaryString(1671001);
        }
    }

    public void InitIcon()
    {
        var serverCfg = GameManager.gameManager.ServerCfg;
        var festivalInfo = DataInstance<Tab_SYHFestivalDic>.Instance.GetDataById(serverCfg.ActivityIdExpAdd);
        // With no festival row, or a null icon name, the icon is hidden. A row whose name is empty
        // or "Nil" still shows the sprite, but without the effect.
        if (festivalInfo == null)
        {
            m_Icon.gameObject.SetActive(false);
            return;
        }
        if (festivalInfo.ActivityIcon != null)
        {
            m_Icon.spriteName = festivalInfo.ActivityIcon;
            m_Icon.gameObject.SetActive(true);
            if (!string.IsNullOrEmpty(festivalInfo.ActivityIcon) && !festivalInfo.ActivityIcon.Equals("Nil"))
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_JCHD_01", m_Icon.gameObject, 0, "ActivityIconEffect");
            }
        }
        else
        {
            m_Icon.gameObject.SetActive(false);
            return;
        }
    }

    private bool CheckFunctionOpen()
    {
        // Reads the eSCID_TelvarelLingSkill bit of the FunctionOpen flags; when it is off, the
        // locked tip from that function's config row is shown if the row exists.
        bool bRes = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (uint)EShortcutID.eSCID_TelvarelLingSkill);
        if (!bRes)
        {
            Tab_FunctionBase cfg = DataInstance<Tab_FunctionBase>.Instance.GetDataById((int)EShortcutID.eSCID_TelvarelLingSkill);
            if (cfg != null)
            {
                MessageTipManager.ShowTips(cfg.LockedTipsID);
            }
        }
        return bRes;
    }

    public void OnClickEchange()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        var info = DataInstance<Tab_ActivityBase>.Instance.GetDataById((int)EActOpenType.Activity_Treasure_Day);
        if (info == null)
        {
            return;
        }
        // The window opens only if ActivityLimit passes; the jump event carrying the activity id
        // fires from the ShowUI callback.
        if (ActivityUtils.ActivityLimit(info, true))
        {
            UIManager.ShowUI((int)EWindowID.eWID_OpActivityUI, (bSync, vParam) =>
            {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_ActivityJump, (int)EActOpenType.Activity_Treasure_Day);
            });
        }
    }

    public void SetLingQu()
    {
    }

    public void InitInfo()
    {
        var tab = DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById((int)EActOpenType.Act_ExpAddType);
        if (tab == null)
        {
            return;
        }
        m_Dic.text = StrDictionary.GetClientDictionaryString(tab.DicId);
        // The date line ends one day before ExpAddEndTime: an end on the 8th shows the 7th as the
        // last day.
        var endTime = GameManager.gameManager.ServerCfg.ExpAddEndTime.AddDays(-1);
        var startTime = GameManager.gameManager.ServerCfg.ExpAddStartTime;
        m_DayInfo.text = StrDictionary.GetClientDictionaryString(170041, startTime.Month, startTime.Day, endTime.Month, endTime.Day);
    }

    /// <summary>
    /// Copies every award row into a new list in table order, without filtering.
    /// </summary>
    private List<Tab_SYHXianYuShengHuiAward> GetAwardList()
    {
        List<Tab_SYHXianYuShengHuiAward> copySceneList = new List<Tab_SYHXianYuShengHuiAward>();
        List<Tab_SYHXianYuShengHuiAward> tabDateList = DataInstance<Tab_SYHXianYuShengHuiAward>.Instance.ListData;
        for (int j = 0; j < tabDateList.Count; j++)
        {
            Tab_SYHXianYuShengHuiAward copyScene = tabDateList[j] as Tab_SYHXianYuShengHuiAward;
            copySceneList.Add(copyScene);
        }
        return copySceneList;
    }


    private UILabel m_TimeLable;
    private UILabel m_DayInfo;
    private UILabel m_Dic;
    private int nTime1 = -1;
    private UISprite m_Icon;
}
