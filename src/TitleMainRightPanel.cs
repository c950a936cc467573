/*
 * Right-hand title panel. It shows the worn title as text or as an icon with an effect, its time
 * left, permanent state or absent state, the count of titles owned against the total, and a scroll
 * list of attribute bonuses summed over every owned title. Init must run before UpdateByTitleList:
 * the first call stores the name label's original colour and effect style and the title total.
 * UpdateByTitleList fills the upper part and then the list. A countdown runs through a timer whose
 * id is kept in m_TimerId, and CancleUpdateTime removes it before any other time state is shown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using UnityEngine;
using Shark;

/// <summary>
/// 右侧界面内容
/// </summary>
public class TitleMainRightPanel : ComponentBase
{
    public UILabel m_curTitleNameLabel;
    public GameObject m_hasTimeContainer;
    public GameObject m_noTimeContainer;
    /// <summary>
    /// The time, no-time and permanent containers. Each branch of FillRightUpper that knows the
    /// title's row shows one of them.
    /// </summary>
    GameObject m_foreverContainer;
    public UILabel m_expiredLabel;
    public UILabel m_titleSumLabel;
    public UISprite m_curTitleNameSprite;
    public GameObject m_effectPoint;
    public GameObject itemRoot01;
    public UIScrollView m_passiveScrollview;
    public UIGrid m_passiveGrid;
    public GameObject m_prfbPassivePropTableItem;
    public GameObject m_noPassiveShowAttr;


    HonorData m_honorData;
    /// <summary>
    /// Seconds still to show; UpdateTime decrements it once per tick.
    /// </summary>
    long m_seconds;

    /// <summary>
    /// Makes sure the label's original colour and effect are captured once, before FillRightUpper
    /// changes them.
    /// </summary>
    bool m_bFirstTimeInit = true;
    UnityEngine.Color m_orgTitleColor;
    UILabel.Effect m_orgTitleEffectStyle;
    /// <summary>
    /// Computed only in the first Init; later changes to owned titles that show only after getting
    /// are not counted until the panel is rebuilt.
    /// </summary>
    int m_nTitleSum;

    UISpriteAnimation m_effectAnimation;
    UISprite m_effectSprite;

    string effectName = "";
    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList tAtt = GetAttrList();
        m_curTitleNameLabel = tAtt.m_lstGameObj[0].GetComponent<UILabel>();
        m_hasTimeContainer = tAtt.m_lstGameObj[1];
        m_noTimeContainer = tAtt.m_lstGameObj[2];
        m_expiredLabel = tAtt.m_lstGameObj[3].GetComponent<UILabel>();
        m_titleSumLabel = tAtt.m_lstGameObj[4].GetComponent<UILabel>();
        m_curTitleNameSprite = tAtt.m_lstGameObj[5].GetComponent<UISprite>();
        m_effectPoint = tAtt.m_lstGameObj[6];
        m_passiveScrollview = tAtt.m_lstGameObj[7].GetComponent<UIScrollView>();
        m_passiveGrid = tAtt.m_lstGameObj[8].GetComponent<UIGrid>();
        m_prfbPassivePropTableItem = tAtt.m_lstGameObj[9];
        m_noPassiveShowAttr = tAtt.m_lstGameObj[10];
        m_effectSprite = tAtt.m_lstGameObj[11].GetComponent<UISprite>();
        // The effect sprite and its animation sit on the same object.
        m_effectAnimation = tAtt.m_lstGameObj[11].GetComponent<UISpriteAnimation>();
        m_foreverContainer = tAtt.m_lstGameObj[15];

        // When no node is assigned, an empty node is created under this object and passed to the
        // grid item helpers.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        this.CheckAndAddComp<WrapScrollViewContent>(m_passiveGrid.gameObject);
    }

    /// <summary>
    /// 0 until the first countdown starts; CancleUpdateTime removes the timer by this id.
    /// </summary>
    int m_TimerId = 0;
    public void Init()
    {
        m_honorData = GameManager.gameManager.PlayerDataPool.HonorData;
        // Later calls only refresh m_honorData.
        if (m_bFirstTimeInit)
        {
            m_bFirstTimeInit = false;
            m_curTitleNameLabel.text = "";
            m_orgTitleColor = m_curTitleNameLabel.color;
            m_orgTitleEffectStyle = m_curTitleNameLabel.effectStyle;
            m_curTitleNameLabel.gameObject.SetActive(true);
            m_curTitleNameSprite.gameObject.SetActive(false);
            m_effectPoint.SetActive(false);
            m_hasTimeContainer.SetActive(false);
            m_noTimeContainer.SetActive(true);
            m_foreverContainer.SetActive(false);
            m_nTitleSum = GetTitleSum();
        }
    }

    /// <summary>
    /// Adds each class's TitleNum, then one for every title that shows only after getting and that
    /// the player owns. For example, classes of 10 and 5 plus one such owned title give 16.
    /// </summary>
    int GetTitleSum()
    {
        // 每个类型的数量
        int sum = 0;
        List<Tab_TitleClass> classList = DataInstance<Tab_TitleClass>.Instance.ListData;
        for (int i = 0; i < classList.Count; i++)
        {
            sum += classList[i].TitleNum;
        }
        // 每个类型的 领取后显示
        List<Tab_TitleBase> titleList = DataInstance<Tab_TitleBase>.Instance.ListData;
        for (int i = 0; i < titleList.Count; i++)
        {
            if (titleList[i].IsShowAfterGetting && m_honorData.GetTitleSMDData(titleList[i].ID) != null)
                sum++;
        }
        return sum;
    }

    public void UpdateByTitleList()
    {
        FillRightUpper();
        FillScrollView();
    }

    void FillRightUpper()
    {
        StringBuilder tempBuilder = new StringBuilder();
        m_honorData = GameManager.gameManager.PlayerDataPool.HonorData;
        // A current id of 0 means no title is worn: the timer is cancelled and the no-title text
        // is shown with the original colour and no effect.
        if (m_honorData.CurrentTitleId == 0)
        {
            CancleUpdateTime();
            m_curTitleNameLabel.text = StrDictionary.GetClientDictionaryString(1667023);
            m_curTitleNameLabel.color = m_orgTitleColor;
            m_curTitleNameLabel.effectStyle = UILabel.Effect.None;
            m_hasTimeContainer.SetActive(false);
            m_noTimeContainer.SetActive(true);
            m_foreverContainer.SetActive(false);
            m_curTitleNameLabel.gameObject.SetActive(true);
            m_curTitleNameSprite.gameObject.SetActive(false);
            m_effectPoint.SetActive(false);
        }
        else
        {
            // Restores the style captured in Init, because the no-title branch clears it.
            m_curTitleNameLabel.effectStyle = m_orgTitleEffectStyle;
            Tab_TitleBase currentTitleBase = DataInstance<Tab_TitleBase>.Instance.GetDataById(m_honorData.CurrentTitleId);
            if (currentTitleBase != null)
            {
                int quality = currentTitleBase.Quality;
                // 【特殊处理】 工会称号（id = 130000001） 按【工会职位】显示不同的称号
                if (130000001 == currentTitleBase.ID
                    && GameManager.gameManager.PlayerDataPool.HonorData.CurrentTitleId == currentTitleBase.ID)
                {
                    int guildPos = GameManager.gameManager.PlayerDataPool.GuildPosition;
                    m_curTitleNameLabel.text = GameManager.gameManager.PlayerDataPool.HonorData.MakeGuildTitleName(
                        GameManager.gameManager.PlayerDataPool.GuildName, guildPos);
                }
                else
                {
                    m_curTitleNameLabel.text = currentTitleBase.Name;
                }
                UIManager.Set1stLevelUILabelColorByQuality(m_curTitleNameLabel, quality);
                // Type 0 shows the text label; any other type shows the sprite.
                m_curTitleNameLabel.gameObject.SetActive(currentTitleBase.Type == 0);
                m_curTitleNameSprite.gameObject.SetActive(!m_curTitleNameLabel.gameObject.activeSelf);
                if (m_curTitleNameSprite.gameObject.activeSelf)
                    m_curTitleNameSprite.spriteName = currentTitleBase.Icon;

                if (m_curTitleNameSprite.gameObject.activeSelf)
                {
                    // When the title has an effect, the animation replaces the static sprite.
                    if (!string.IsNullOrEmpty(currentTitleBase.EffectName))
                    {
                        if (effectName != currentTitleBase.EffectName)
                        {
                            //特效图集
                            UIManager.SetTitleAtlas(m_effectSprite, currentTitleBase.AtlasId);
                            m_effectAnimation.namePrefix = currentTitleBase.EffectName;
                            effectName = currentTitleBase.EffectName;
                        }
                        m_effectPoint.SetActive(true);
                        m_curTitleNameSprite.gameObject.SetActive(false);
                    }
                    else
                    {
                        m_effectPoint.SetActive(false);
                    }
                }
                else
                {
                    m_effectPoint.SetActive(false);
                }

                SMDTitleUnitData smdTitleData = m_honorData.GetTitleSMDData(m_honorData.CurrentTitleId);
                // A positive ExpireTime marks a timed title. The difference from server time,
                // divided by 1000, gives seconds; for example, a difference of 90000 counts down
                // from 90.
                if (smdTitleData != null && smdTitleData.ExpireTime > 0)
                {
                    long localDiff = (smdTitleData.ExpireTime - ServerTimeHelper.CurServerTime) / 1000;
                    StartCountDown(localDiff);
                }
                else
                {
                    // VIP titles with no expiry are permanent if the VIP-forever mission flag is
                    // set. Otherwise they count down VipTime minus server time divided by 1000;
                    // for example, 5000 minus 4000 gives 1000 seconds.
                    if (currentTitleBase.IsVip)
                    {
                        bool IsVip = GameManager.gameManager.MissionManager.Missions
                            .GetMissionFlagById(EMissionFlagId.EMissionFlagId_VipForever);
                        if (IsVip)
                        {
                            CancleUpdateTime();
                            m_hasTimeContainer.SetActive(false);
                            m_noTimeContainer.SetActive(false);
                            m_foreverContainer.SetActive(true);
                        }
                        else
                        {
                            long diff = GameManager.gameManager.PlayerDataPool.VipTime -
                                        ServerTimeHelper.CurServerTime / 1000;
                            if (diff > 0)
                            {
                                StartCountDown(diff);
                            }
                            else
                            {
                                CancleUpdateTime();
                                m_hasTimeContainer.SetActive(false);
                                m_noTimeContainer.SetActive(true);
                                m_foreverContainer.SetActive(false);
                            }
                        }
                    }
                    else
                    {
                        // Titles that are neither timed nor VIP show as permanent.
                        CancleUpdateTime();
                        m_hasTimeContainer.SetActive(false);
                        m_noTimeContainer.SetActive(false);
                        m_foreverContainer.SetActive(true);
                    }
                }
            }
            else
            {
                // When the current id has no table row, the label is shown with its previous text.
                m_curTitleNameLabel.gameObject.SetActive(true);
                m_curTitleNameSprite.gameObject.SetActive(false);
                m_effectPoint.SetActive(false);
            }
        }

        // 解锁称号进度
        tempBuilder.Remove(0, tempBuilder.Length);
        // Owned count over total, for example "12/40".
        m_titleSumLabel.text = tempBuilder.Append(m_honorData.TitleList.Count).Append("/").Append(m_nTitleSum).ToString();
        tempBuilder = null;
    }

    private void StartCountDown(long nSeconds)
    {
        m_seconds = nSeconds;
        // Any running timer is removed before a new one starts, so ticks from an older countdown
        // stop.
        CancleUpdateTime();
        m_hasTimeContainer.SetActive(true);
        m_noTimeContainer.SetActive(false);
        m_foreverContainer.SetActive(false);
        // Draws once at once, so the label does not wait for the first tick.
        UpdateTime(null);
        // The returned id is stored so that CancleUpdateTime can remove this timer.
        m_TimerId = CreateAndAddTimer(0f, 1f, -1, false, UpdateTime);
    }

    void UpdateTime(object o)
    {
        // Ticks while the time container is hidden neither draw nor decrement.
        if (m_hasTimeContainer.activeSelf)
        {
            m_expiredLabel.text = MakeLeftTimeStr(m_seconds);
            m_seconds--;
        }
    }

    /// <summary>
    /// 格式化时间
    /// </summary>
    public static string MakeLeftTimeStr(long totalSeconds)
    {
        // Negative values give the expired string. Zero still renders as zero days, 00 hours and
        // 00 minutes.
        if (totalSeconds < 0)
            return StrDictionary.GetClientDictionaryString(1667024);
        // Example: 93784 seconds gives 1 day, a remainder of 7384, 2 hours and 184 seconds left
        // over, which is 3 minutes.
        long day = totalSeconds / (1 * 24 * 3600);
        long hour = totalSeconds % (1 * 24 * 3600) / 3600;
        long minute = ((totalSeconds % (1 * 24 * 3600)) % 3600);
        long min = minute / 60;
        // Only a remainder under one minute rounds up, so 45 seconds shows 01 minutes while 184
        // seconds truncates to 03.
        if (min == 0 && minute > 0)
            min = 1;
        StringBuilder builder = new StringBuilder();
        builder.Append(day).Append(Utils.Day);
        if (hour < 10)
        {
            builder.Append("0").Append(hour);
        }
        else
        {
            builder.Append(hour);
        }
        builder.Append(Utils.Hour);
        if (min < 10)
        {
            builder.Append("0").Append(min);
        }
        else
        {
            builder.Append(min);
        }
        builder.Append(Utils.Minute);
        return builder.ToString();
    }

    /// <summary>
    /// Sums values per attribute id over the owned titles, skipping titles without a table row and
    /// slots whose id is -1. Value lists are indexed in step with id lists. For example, two titles
    /// giving attribute 5 values of 10 and 20 produce {5: 30}.
    /// </summary>
    Dictionary<int, int> ParseTitleList(List<SMDTitleUnitData> list)
    {
        Dictionary<int, int> dic = new Dictionary<int, int>();
        Tab_TitleBase tb;
        int attrID;
        int sumValue;
        for (int i = 0; i < list.Count; i++)
        {
            tb = DataInstance<Tab_TitleBase>.Instance.GetDataById(list[i].Id);
            if (tb == null) continue;
            for (int j = 0; j < tb.OwnAttrIDList.Count; j++)
            {
                attrID = tb.OwnAttrIDList[j];
                if (attrID == -1)
                    continue;
                if (!dic.ContainsKey(attrID))
                    dic.Add(attrID, tb.OwnAttrValueList[j]);
                else
                {
                    sumValue = dic[attrID] + tb.OwnAttrValueList[j];
                    dic[attrID] = sumValue;
                }
            }
        }
        return dic;
    }

    void FillScrollView()
    {
        // With no owned titles the empty-state object replaces the list. Titles that grant no
        // attributes still show the list, with every row hidden.
        if (m_honorData.TitleList.Count == 0)
        {
            m_noPassiveShowAttr.SetActive(true);
            m_passiveScrollview.gameObject.SetActive(false);
            return;
        }

        m_noPassiveShowAttr.SetActive(false);
        m_passiveScrollview.gameObject.SetActive(true);

        GameObject go;
        PassivePropTableItem propTableItem;
        Dictionary<int, int> dic = ParseTitleList(m_honorData.TitleList);
        List<int> keyList = dic.Keys.ToList();
        // Rows appear in ascending attribute id order.
        keyList.Sort((x, y) => { return x - y; });
        // Needed rows minus existing children. For example, 3 keys and 5 children hide children 3
        // and 4, while 5 keys and 3 children add two.
        int nDiff = keyList.Count - m_passiveGrid.transform.childCount;
        bool bNeedReposition = nDiff != 0;
        if (nDiff > 0)
        {
            for (int i = 0; i < nDiff; i++)
            {
                go = NGUITools.GetChild(m_passiveGrid.gameObject, itemRoot01, m_prfbPassivePropTableItem);
            }
        }
        else if (nDiff < 0)
        {
            for (int i = keyList.Count; i < m_passiveGrid.transform.childCount; i++)
            {
                NGUITools.HideChild(itemRoot01, m_passiveGrid.transform.GetChild(i).gameObject);
            }
        }

        StringBuilder tempBuilder = new StringBuilder();
        for (int i = 0; i < keyList.Count; i++)
        {
            if (i < m_passiveGrid.transform.childCount)
            {
                go = m_passiveGrid.transform.GetChild(i).gameObject;
            }
            else
            {
                go = NGUITools.GetChild(m_passiveGrid.gameObject, itemRoot01, m_prfbPassivePropTableItem);
            }
            propTableItem = this.CheckAndAddComp<PassivePropTableItem>(go);
            tempBuilder.Remove(0, tempBuilder.Length);
            tempBuilder.Append("#{").Append(keyList[i]).Append("}");
            // The attribute id doubles as the dictionary key for the attribute's display name.
            propTableItem.m_nameLabel.text = StrDictionary.GetClientDictionaryString(keyList[i]) + ":";
            tempBuilder.Remove(0, tempBuilder.Length);
            // The summed value is formatted by casting the attribute id to a property type, then
            // prefixed with "+".
            tempBuilder.Append("+").Append(UIManager.GetAttrValueTxt(dic[keyList[i]], (EPropertyType)(keyList[i]), 0));
            propTableItem.m_valueLabel.text = tempBuilder.ToString();
        }
        m_passiveGrid.Reposition();
        // Resets the scroll position after the grid layout changes, so the list starts from its
        // first row.
        m_passiveScrollview.ResetPosition();

        tempBuilder = null;
    }

    public void CancleUpdateTime()
    {
        // Called before every new countdown and in every branch that shows no countdown.
        RemoveTimer(m_TimerId);
    }
}
