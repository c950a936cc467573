/*
 * Drives one season entry in a season list. The entry shows the season's tag and, for the current
 * season, a countdown to its end that is refreshed from Update. For other seasons it shows a
 * combat power figure summed from equipment table data, or a "missed" label when there is no
 * equipment, plus activation and red-point markers. Awake must run first to cache the child
 * objects and labels; Init then sets the season id and calls UpdateInfo, which sets m_isCurSeason
 * for Update to read. A click on an unselected entry plays a sound and fires a selection event
 * with the season id; the highlight itself changes only through SetSelectTrue and SetSelectFalse.
 */
using System;
using Shark;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public class ZhanJiaSeasonItem : ComponentBase
{
    /// <summary>
    /// Stays -1 until Init assigns a season.
    /// </summary>
    public int m_seasonId = -1;
    private bool m_isCurSeason = false;
    /// <summary>
    /// Latches the ended state so the "ended" text is written once per transition, not on every
    /// update.
    /// </summary>
    private bool m_bEnd = false;
    /// <summary>
    /// The seconds component last written to the countdown label; -1 forces the first tick to
    /// write.
    /// </summary>
    private int m_lastSecond = -1;
    public GameObject m_SelectObj;
    public GameObject m_UnselectObj;
    public GameObject m_RedPoint;

    UILabel m_itemName;
    UILabel m_combatLabel;
    UILabel m_missedLabel;
    UILabel m_countDownLabel;
    GameObject m_Activation;

    private ZhanJiaData ZhanJiaData
    {
        get { return GameManager.gameManager.PlayerDataPool.ZhanJiaData; }
    }

    public override void Awake()
    {
        m_SelectObj = transform.Find("IsSelect").gameObject;
        m_UnselectObj = transform.Find("Unselect").gameObject;
        m_RedPoint = transform.Find("RedPoint").gameObject;
        m_Activation = transform.Find("Activation").gameObject;
        // Labels are taken by fixed index (0 name, 1 combat, 2 missed, 3 countdown), so the
        // prefab's AttributeList order must match.
        AttributeList attrList = transform.GetComponent<AttributeList>();
        m_itemName = attrList.m_lstLabel[0];
        m_combatLabel = attrList.m_lstLabel[1];
        m_missedLabel = attrList.m_lstLabel[2];
        m_countDownLabel = attrList.m_lstLabel[3];

        gameObject.GetComponent<UIButton>().onClick.Add(new EventDelegate(ItemBtnOnClick));

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void Update()
    {
        // Only the current season needs per-frame work; other seasons show static text set by
        // UpdateInfo.
        if (m_isCurSeason) UpdateEndTime();
    }

    private void UpdateEndTime()
    {
        Tab_ShenWangZhanJiaBase seasonTable = DataInstance<Tab_ShenWangZhanJiaBase>.Instance
            .GetDataById(m_seasonId);
        if (seasonTable == null)
        {
            return;
        }
        int endtime = seasonTable.EndTime;
        // EndTime is packed as year*10000 + month*100 + day, and the season ends at 23:59:59 on
        // that day. A value with an invalid month or day makes the DateTime constructor throw.
        DateTime dtEnd = new DateTime(endtime / 10000, endtime / 100 % 100, endtime % 100, 23, 59, 59);
        DateTime dtNow = ServerTimeHelper.GetCurDateTime();
        if (dtEnd > dtNow)
        {
            m_bEnd = false;
            TimeSpan dt = dtEnd - dtNow;
            // Only the seconds component is compared, so the label is rebuilt once per second of
            // change. In the day branch the text does not show seconds, so it is rebuilt with the
            // same content.
            if (m_lastSecond != dt.Seconds)
            {
                StringBuilder sb = MyStrBuilder.Get();
                // Shows the largest non-zero unit and the next two below it. For example, 1 day 2
                // h 3 min 4 s shows days, hours and minutes, dropping seconds; 0 d 0 h 5 min 7 s
                // shows only minutes and seconds.
                if (dt.Days != 0)
                {
                    sb.Append(dt.Days);
                    sb.Append(Utils.Day);
                    sb.Append(dt.Hours);
                    sb.Append(Utils.Hour);
                    sb.Append(dt.Minutes);
                    sb.Append(Utils.Minute);
                }
                else if (dt.Hours != 0)
                {
                    sb.Append(dt.Hours);
                    sb.Append(Utils.Hour);
                    sb.Append(dt.Minutes);
                    sb.Append(Utils.Minute);
                    sb.Append(dt.Seconds);
                    sb.Append(Utils.Second);
                }
                else if (dt.Minutes != 0)
                {
                    sb.Append(dt.Minutes);
                    sb.Append(Utils.Minute);
                    sb.Append(dt.Seconds);
                    sb.Append(Utils.Second);
                }
                else
                {
                    sb.Append(dt.Seconds);
                    sb.Append(Utils.Second);
                }
                string str = sb.ToString();
                // The pooled builder is returned after ToString; it must not be touched after
                // Recycle.
                MyStrBuilder.Recycle(sb);
                m_countDownLabel.text = str;
                m_lastSecond = dt.Seconds;
            }
        }
        else
        {
            // If the end time later lies in the future again, the branch above clears m_bEnd, so
            // the ended text can be written again on the next expiry.
            if (!m_bEnd)
            {
                m_bEnd = true;
                m_countDownLabel.text = StrDictionary.GetClientDictionaryString(30007025);//赛季已结束
            }
        }
    }

    /// <summary>
    /// If the season row is missing, this returns after m_seasonId is already changed, but before
    /// any label is refreshed.
    /// </summary>
    public void Init(int seasonId)
    {
        m_seasonId = seasonId;
        Tab_ShenWangZhanJiaBase seasonTable = DataInstance<Tab_ShenWangZhanJiaBase>.Instance
            .GetDataById(seasonId);
        if (seasonTable == null)
        {
            return;
        }

        m_itemName.text = seasonTable.Tag;
        UpdateInfo();
        SetSelectFalse();
    }

    /// <summary>
    /// Sums four sources for each equipment entry: base equip attributes, legend attributes,
    /// make-level attributes and practice-level attributes. Each attribute adds value × the Ratio
    /// of its Tab_AttrPowerBase row. Every attribute id list ends at its first negative id. Null
    /// entries are skipped, and an unknown season returns 0.
    /// </summary>
    private float CalculateCombatValue(List<SMDShenWangEquip> vList)
    {
        Tab_ShenWangZhanJiaBase seasonTable = DataInstance<Tab_ShenWangZhanJiaBase>.Instance
            .GetDataById(m_seasonId);
        if (seasonTable == null)
            return 0f;

        // AttrRatio is stored in ten-thousandths: 15000 gives 1.5 and 10000 leaves values
        // unchanged.
        float attrRatio = seasonTable.AttrRatio / 10000f;
        float combatValue = 0f;

        for (int i = 0; i < vList.Count; i++)
        {
            SMDShenWangEquip smdShenWangEquip = vList[i];
            if (smdShenWangEquip == null)
                continue;
            //缘自神遇装备
            Tab_ShenWangZhanJiaEquip tab_ShenWangZhanJiaEquip = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(smdShenWangEquip.TabId);
            if (tab_ShenWangZhanJiaEquip != null)
            {
                for (int j = 0; j < tab_ShenWangZhanJiaEquip.AttrIdList.Count; j++)
                {
                    if (tab_ShenWangZhanJiaEquip.AttrIdList[j] < 0)
                        break;

                    if (tab_ShenWangZhanJiaEquip.AttrIdList[j] == 319 || tab_ShenWangZhanJiaEquip.AttrIdList[j] == 320) //双击概率和双击伤害不计算战力
                        continue;
                    // Base equip values are truncated to int after scaling, so 105 × 1.5 = 157.5
                    // becomes 157; the make-level and practice-level values below stay as floats.
                    int attrValue = (int)(tab_ShenWangZhanJiaEquip.AttrValueList[j] * attrRatio);
                    combatValue += attrValue * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(tab_ShenWangZhanJiaEquip.AttrIdList[j]).Ratio;
                }
            }

            //传说属性
            Tab_ShenWangZhanJiaLegendAttr tab_ShenWangZhanJiaLegendAttr =
                DataInstance<Tab_ShenWangZhanJiaLegendAttr>.Instance.GetDataById(m_seasonId * 100000 + smdShenWangEquip.TabId);
            if (tab_ShenWangZhanJiaLegendAttr != null)
            {
                for (int j = 0; j < tab_ShenWangZhanJiaLegendAttr.AttrIdList.Count; j++)
                {
                    if (tab_ShenWangZhanJiaLegendAttr.AttrIdList[j] < 0)
                        break;
                    combatValue += tab_ShenWangZhanJiaLegendAttr.AttrValueList[j] *
                                   DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(tab_ShenWangZhanJiaLegendAttr.AttrIdList[j]).Ratio;
                }
            }

            //制作等级属性
            int leveluplegendid = smdShenWangEquip.Component * 1000 + ZhanJiaData.GetLevelByComponent(m_seasonId, 1, smdShenWangEquip.Component);
            Tab_ShenWangZhanJiaMakeLevelUp tab_ShenWangZhanJiaMakeLevelUp = DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(leveluplegendid);
            if (tab_ShenWangZhanJiaMakeLevelUp != null)
            {
                for (int j = 0; j < tab_ShenWangZhanJiaMakeLevelUp.AttrIdList.Count; j++)
                {
                    if (tab_ShenWangZhanJiaMakeLevelUp.AttrIdList[j] < 0)
                        break;
                    if (tab_ShenWangZhanJiaMakeLevelUp.AttrIdList[j] == 319 || tab_ShenWangZhanJiaMakeLevelUp.AttrIdList[j] == 320) //双击概率和双击伤害不计算战力
                        continue;
                    float attrValue = tab_ShenWangZhanJiaMakeLevelUp.AttrValueList[j] * attrRatio;
                    combatValue += attrValue * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(tab_ShenWangZhanJiaMakeLevelUp.AttrIdList[j]).Ratio;
                }
            }

            //修炼等级属性
            int legendid = m_seasonId * 100000 + smdShenWangEquip.Component * 1000 + ZhanJiaData.GetLevelByComponent(m_seasonId, 2, smdShenWangEquip.Component) + 1;
            Tab_ShenWangZhanJiaPracticeLevelUp tab_ShenWangZhanJiaPracticeLevelUp = DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(legendid);
            if (tab_ShenWangZhanJiaPracticeLevelUp != null)
            {
                for (int j = 0; j < tab_ShenWangZhanJiaPracticeLevelUp.AttrIdList.Count; j++)
                {
                    if (tab_ShenWangZhanJiaPracticeLevelUp.AttrIdList[j] < 0)
                        break;
                    float attrValue = tab_ShenWangZhanJiaPracticeLevelUp.AttrValueList[j] * attrRatio;
                    combatValue += attrValue * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(tab_ShenWangZhanJiaPracticeLevelUp.AttrIdList[j]).Ratio;
                }

                // The practice row's legend attributes are added unscaled, like the legend row
                // above.
                for (int j = 0; j < tab_ShenWangZhanJiaPracticeLevelUp.LegendAttrIdList.Count; j++)
                {
                    if (tab_ShenWangZhanJiaPracticeLevelUp.LegendAttrIdList[j] < 0)
                        break;
                    combatValue += tab_ShenWangZhanJiaPracticeLevelUp.LegendAttrValueList[j] * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(tab_ShenWangZhanJiaPracticeLevelUp.LegendAttrIdList[j]).Ratio;
                }
            }
        }

        return combatValue;
    }

    /// <summary>
    /// Values of 100,000,000 and above are divided by 100,000,000 and rounded to three decimals
    /// with group separators, so 123456789 gives "1.235". Values of 100,000 and above are truncated
    /// to two decimals of ten-thousands, so 123456 becomes 1234 hundreds and then "12.34". Smaller
    /// values are printed as the plain float and may keep decimals.
    /// </summary>
    public string GetCombatString(float combatNum)
    {
        string str = null;
        if (combatNum >= 100000000f) //大于等于一亿，显示x.xxx亿
        {
            str = string.Format("{0:N3}", combatNum / 100000 / 1000) + StrDictionary.GetClientDictionaryString(60000047);
        }
        else if (combatNum >= 100000f) //大于等于10万，显示x.xx万
        {
            str = string.Format("{0:N2}", (int)(combatNum / 100f) / 100f) + StrDictionary.GetClientDictionaryString(60000048);
        }
        else
        {
            str = string.Format("{0}", combatNum);
        }
        return str;
    }

    /// <summary>
    /// For other seasons, the type-2 list alone supplies the combat value. The type-1 list only
    /// decides whether an empty type-2 list shows "0" or the missed label, and the missed label
    /// appears only when both lists are null or empty.
    /// </summary>
    public void UpdateInfo()
    {
        if (m_seasonId == ZhanJiaData.CurrSeasonId)
        {
            m_isCurSeason = true;
            m_countDownLabel.gameObject.SetActive(true);
            m_combatLabel.gameObject.SetActive(false);
            m_missedLabel.gameObject.SetActive(false);
        }
        else
        {
            m_isCurSeason = false;
            m_countDownLabel.gameObject.SetActive(false);
            List<SMDShenWangEquip> smdHistoryShenWangEquip =
                ZhanJiaData.GetSMDShenWangEquip(m_seasonId, 1);
            List<SMDShenWangEquip> smdShenWangEquip =
                ZhanJiaData.GetSMDShenWangEquip(m_seasonId, 2);
            if (smdHistoryShenWangEquip != null && smdHistoryShenWangEquip.Count > 0)
            {
                m_missedLabel.gameObject.SetActive(false);
                if (smdShenWangEquip != null && smdShenWangEquip.Count > 0)
                {
                    float combatValue = CalculateCombatValue(smdShenWangEquip);
                    StringBuilder combatstrbuilder = MyStrBuilder.Get();
                    combatstrbuilder.Append(StrDictionary.GetClientDictionaryString(60000049));
                    combatstrbuilder.Append(GetCombatString(combatValue));
                    string combatstr = combatstrbuilder.ToString();
                    MyStrBuilder.Recycle(combatstrbuilder);
                    UIManager.SetLabel(m_combatLabel, combatstr);
                    m_combatLabel.gameObject.SetActive(true);
                }
                else
                {
                    // Appends a literal " 0" rather than passing 0 through GetCombatString.
                    UIManager.SetLabel(m_combatLabel, StrDictionary.GetClientDictionaryString(60000049) + " 0");
                    m_combatLabel.gameObject.SetActive(true);
                }
            }
            else
            {
                if (smdShenWangEquip != null && smdShenWangEquip.Count > 0)
                {
                    float combatValue = CalculateCombatValue(smdShenWangEquip);
                    StringBuilder combatstrbuilder = MyStrBuilder.Get();
                    combatstrbuilder.Append(StrDictionary.GetClientDictionaryString(60000049));
                    combatstrbuilder.Append(GetCombatString(combatValue));
                    string combatstr = combatstrbuilder.ToString();
                    MyStrBuilder.Recycle(combatstrbuilder);
                    UIManager.SetLabel(m_combatLabel, combatstr);
                    m_combatLabel.gameObject.SetActive(true);
                    m_missedLabel.gameObject.SetActive(false);
                }
                else
                {
                    m_combatLabel.gameObject.SetActive(false);
                    m_missedLabel.gameObject.SetActive(true);
                }
            }
        }

        // The activation marker follows the type-2 season data and is hidden when that data is
        // absent.
        SMDSeasonData smdSeasonData = ZhanJiaData.GetSMDSeasonDataBySeasonId(m_seasonId, 2);
        if (smdSeasonData != null)
            m_Activation.SetActive(smdSeasonData.IsActivation);
        else
            m_Activation.SetActive(false);

        UpdateRedPoint();
    }

    public void UpdateRedPoint()
    {
        bool showRP = ZhanJiaData.IsShowHistoryTabRedPoint(m_seasonId);
        m_RedPoint.SetActive(showRP);

    }

    public void SetSelectFalse()
    {
        // Checking activeSelf first skips redundant SetActive calls when the state is already
        // correct.
        if (m_SelectObj.activeSelf)
        {
            m_SelectObj.SetActive(false);
        }
    }

    public void SetSelectTrue()
    {
        if (!m_SelectObj.activeSelf)
        {
            m_SelectObj.SetActive(true);
        }
    }

    public void ItemBtnOnClick()
    {
        // A click on the already-selected entry does nothing, so no sound plays and no event
        // fires. The entry does not select itself here; the highlight changes only through
        // SetSelectTrue.
        if (m_SelectObj.activeSelf)
            return;

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        CEventManager.Instance.FireEvent(EEventType.Event_ZhanJiaHistroyLeftSelect, m_seasonId);
    }
}
