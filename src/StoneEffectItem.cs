/*
 * Fills a gem group bonus card from two tiers of Tab_EquipSetStoneGroupAttr: the reached tier
 * (lastData) and the next one (nextData). Each tier becomes a row in m_Grid, cloned from the
 * m_ItemObj template, and SetGroupAttr fills that row by child index. The one-argument
 * InitStoneEffect fetches both tiers and the total level from EquipSetStoneManager.GetSuitedTab
 * and hands them on. InitOtherPlayerStoneEffect runs the same layout from another player's
 * ShowItem. When the optional m_UnableTitle exists, a blocking message decides the grid offset and
 * whether the title and count stay visible.
 */
using System;
using System.Text;
using UnityEngine;
using Shark;
using Games.Item;
using System.Linq;

public class StoneEffectItem : ComponentBase
{
    /// <summary>
    /// 名字
    /// </summary>
    private UILabel m_StoneTitle;
    //未解锁 可开启宝石位置 描述信息
    private UILabel m_UnableTitle;
    /// <summary>
    /// 宝石parent
    /// </summary>
    private UIGrid m_Grid;

    /// <summary>
    /// 宝石预制体
    /// </summary>
    private GameObject m_ItemObj;
    /// <summary>
    /// 宝石数量
    /// </summary>
    private UILabel m_StoneNum;

    /// <summary>
    /// Convert.ToInt32 rounds the float cell height to the nearest integer, with ties to even.
    /// </summary>
    public int Height { get => Convert.ToInt32(m_Grid.cellHeight); }
    public int SuiHeight { get; set; }
    public float AddCombatPower { get; set; }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_StoneTitle = attrList.m_lstLabel[0];
        m_StoneNum = attrList.m_lstLabel[1];
        // With only two labels m_UnableTitle stays null, and the whole message block below is
        // skipped.
        if (attrList.m_lstLabel.Count > 2)
        {
            m_UnableTitle = attrList.m_lstLabel[2];
        }

        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemObj = attrList.m_lstGameObj[1];
    }
    /// <summary>
    /// 初始化宝石效果
    /// </summary>
    /// <param name="nStone">宝石</param>
    public void InitStoneEffect(EquipSetStone nStone, bool haveUnlocked = true)
    {
        // Item1 is the reached tier, Item2 the summed level and Item3 the next tier, and the
        // overload below gets them in that order.
        var tuple = GameManager.gameManager.EquipSetStoneManager.GetSuitedTab(nStone.EquipComponent, nStone.HoleIndex);
        var lastData = tuple.Item1;
        var totalLevel = tuple.Item2;
        var nextData = tuple.Item3;
        InitStoneEffect(lastData, totalLevel, nextData, nStone.EquipComponent, haveUnlocked);
    }

    public void InitStoneEffect(Tab_EquipSetStoneGroupAttr lastData, int totalLevel, Tab_EquipSetStoneGroupAttr nextData, int component, bool haveUnlocked = true)
    {
        // With neither tier there is nothing to show. Otherwise the title comes from the reached
        // tier when there is one.
        if (lastData == null && nextData == null)
        {
            return;
        }
        var data = lastData == null ? nextData : lastData;

        m_StoneTitle.text = EquipSetStoneManager.GetNameOfGroup(data.StoneType, data.EquipType);
        // SetGroupAttr reads rows by child index 0 and 1, so each row must be added before it is
        // filled.
        NGUITools.DestroyChildren(m_Grid.transform);
        NGUITools.AddChild(m_Grid.gameObject, m_ItemObj, false);

        var checkCanActive = GameManager.gameManager.EquipSetStoneManager.CheckCanActiveGroupAttr(component, data.StoneType);

        // There are three layouts. With only the reached tier there is one row, greyed when not
        // unlocked or not activatable. With both tiers the reached row is followed, when unlocked,
        // by a next row that is always grey. With only the next tier there is one grey row marked
        // as next.
        if (nextData == null)
        {
            m_StoneNum.text = GameManager.gameManager.EquipSetStoneManager.GetCountStringOfGroup(lastData.StoneType, lastData.EquipType);
            SetGroupAttr(0, lastData, totalLevel, !haveUnlocked || !checkCanActive);
        }
        else if (lastData != null)
        {
            m_StoneNum.text = GameManager.gameManager.EquipSetStoneManager.GetCountStringOfGroup(nextData.StoneType, nextData.EquipType);
            SetGroupAttr(0, lastData, totalLevel, !haveUnlocked || !checkCanActive);
            if (haveUnlocked)
            {
                NGUITools.AddChild(m_Grid.gameObject, m_ItemObj, false);
                SetGroupAttr(1, nextData, totalLevel, true);
            }
        }
        else
        {
            m_StoneNum.text = GameManager.gameManager.EquipSetStoneManager.GetCountStringOfGroup(nextData.StoneType, nextData.EquipType);
            SetGroupAttr(0, nextData, totalLevel, true, true);
        }

        // "Cannot activate" outranks "not unlocked". When neither applies, the message is hidden.
        if (m_UnableTitle != null)
        {
            m_UnableTitle.gameObject.SetActive(true);
            if (!checkCanActive)
            {
                m_UnableTitle.text = StrDictionary.GetClientDictionaryString("#{2070013}");
            }
            else if (!haveUnlocked)
            {
                m_UnableTitle.text = StrDictionary.GetClientDictionaryString("#{2070019}");
            }
            else
            {
                m_UnableTitle.gameObject.SetActive(false);
            }

            // The message pushes the grid 20 units down (-3 becomes -23). A missing reached tier
            // pushes it 31 further (-23 becomes -54).
            if (m_UnableTitle.gameObject.activeSelf)
            {
                m_Grid.transform.localPosition = new Vector3(0, lastData == null ? -54 : -23, 0);
            }
            else
            {
                m_Grid.transform.localPosition = new Vector3(0, lastData == null ? -34 : -3, 0);
            }
            // While a message shows, the title and count are blanked. Otherwise the title is set
            // again.
            if (m_UnableTitle.gameObject.activeSelf)
            {
                m_StoneTitle.text = "";
                m_StoneNum.text = "";
            }
            else
            {
                m_StoneTitle.text = EquipSetStoneManager.GetNameOfGroup(data.StoneType, data.EquipType);
            }
        }

        m_Grid.Reposition();
    }


    private void SetGroupAttr(int nIndex, Tab_EquipSetStoneGroupAttr data, int totalLevel, bool haveLocked, bool onlyNext = false)
    {
        // A locked row is grey. Otherwise the row takes its tier's quality color once totalLevel
        // reaches data.Level, and color entry 0 before that. For example, total 8 against tier
        // level 10 uses entry 0.
        string color = haveLocked ? "[818181ff]" : ColorManager.EquipSetStoneColor[totalLevel >= data.Level ? data.Quality : 0];
        Transform root = m_Grid.transform.GetChild(nIndex);
        var nextTitle = root.Find("NextTitle").GetComponent<UILabel>();
        if (nIndex == 1 || onlyNext)
        {
            nextTitle.text = StrDictionary.GetClientDictionaryString("#{2070009}");
        }
        else
        {
            nextTitle.text = "";
        }

        var title = root.Find("Title").GetComponent<UILabel>();
        var subLables = root.Find("AttrList").GetComponentsInChildren<UILabel>();

        // A next-tier row shows the tier's required level. The reached row shows the player's
        // total, for example 12 even when the tier itself is 10.
        if (onlyNext || nIndex == 1)
        {
            title.text = color + StrDictionary.GetClientDictionaryString("#{1662430}", data.Level);
        }
        else
        {
            title.text = color + StrDictionary.GetClientDictionaryString("#{1662430}", totalLevel);
        }

        // The AttrList child needs at least as many labels as the tier has attributes, or the
        // indexing throws.
        for (int i = 0; i < data.AttrIDList.Count; i++)
        {
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(color);
            sb.Append(StrDictionary.GetClientDictionaryString(data.AttrIDList[i]));
            sb.Append("+");
            sb.Append(UIManager.GetAttrValueTxt(data.AttrValueList[i], (EPropertyType)data.AttrIDList[i]));
            string str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            subLables[i].text = str;
        }
    }

    /// <summary>
    /// Follows the same steps as InitStoneEffect. Activation comes from nShowItem.Equip and the
    /// counts come from the other-player variant, so no component number is needed.
    /// </summary>
    public void InitOtherPlayerStoneEffect(ShowItem nShowItem, Tab_EquipSetStoneGroupAttr lastData, int totalLevel, Tab_EquipSetStoneGroupAttr nextData, bool haveUnlocked = true)
    {
        if (lastData == null && nextData == null)
        {
            return;
        }
        var data = lastData == null ? nextData : lastData;

        m_StoneTitle.text = EquipSetStoneManager.GetNameOfGroup(data.StoneType, data.EquipType);
        NGUITools.DestroyChildren(m_Grid.transform);
        NGUITools.AddChild(m_Grid.gameObject, m_ItemObj, false);

        var checkCanActive = GameManager.gameManager.EquipSetStoneManager.OhterPlayerCheckCanActiveGroupAttr(nShowItem.Equip);

        if (nextData == null)
        {
            m_StoneNum.text = GameManager.gameManager.EquipSetStoneManager.OtherPlayerGetCountStringOfGroup(lastData.StoneType, lastData.EquipType, nShowItem);
            SetGroupAttr(0, lastData, totalLevel, !haveUnlocked || !checkCanActive);
        }
        else if (lastData != null)
        {
            m_StoneNum.text = GameManager.gameManager.EquipSetStoneManager.OtherPlayerGetCountStringOfGroup(nextData.StoneType, nextData.EquipType, nShowItem);
            SetGroupAttr(0, lastData, totalLevel, !haveUnlocked || !checkCanActive);
            if (haveUnlocked)
            {
                NGUITools.AddChild(m_Grid.gameObject, m_ItemObj, false);
                SetGroupAttr(1, nextData, totalLevel, true);
            }
        }
        else
        {
            m_StoneNum.text = GameManager.gameManager.EquipSetStoneManager.OtherPlayerGetCountStringOfGroup(nextData.StoneType, nextData.EquipType, nShowItem);
            SetGroupAttr(0, nextData, totalLevel, true, true);
        }

        if (m_UnableTitle != null)
        {
            m_UnableTitle.gameObject.SetActive(true);
            if (!checkCanActive)
            {
                m_UnableTitle.text = StrDictionary.GetClientDictionaryString("#{2070013}");
            }
            else if (!haveUnlocked)
            {
                m_UnableTitle.text = StrDictionary.GetClientDictionaryString("#{2070019}");
            }
            else
            {
                m_UnableTitle.gameObject.SetActive(false);
            }

            if (m_UnableTitle.gameObject.activeSelf)
            {
                m_Grid.transform.localPosition = new Vector3(0, lastData == null ? -54 : -23, 0);
            }
            else
            {
                m_Grid.transform.localPosition = new Vector3(0, lastData == null ? -34 : -3, 0);
            }
            if (m_UnableTitle.gameObject.activeSelf)
            {
                m_StoneTitle.text = "";
                m_StoneNum.text = "";
            }
            else
            {
                m_StoneTitle.text = EquipSetStoneManager.GetNameOfGroup(data.StoneType, data.EquipType);
            }
        }

        m_Grid.Reposition();
    }
}
