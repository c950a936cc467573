/*
 * Shows the result panel for a lost boss fight from a GC_BossGongChengEnd message. It lists the
 * reward items in a grid, shows the damage in a short scaled form and the rank, and starts the
 * parent's countdown. Each tick arrives through UpdateReturnBtnCountDownTxt, and CountDownEnd
 * closes the result UI the same way a mask click does.
 */
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;
using Games.LogicObj;
using Games.Item;
using Games.GlobeDefine;
public class QianFaMoKuLosePanel : CopyEndBasePanel
{
    List<int> vItemList = new List<int>();

    private UILabel m_ExitTime;
    private UILabel m_Damage;
    private UILabel m_Rank;
    private UIGrid m_Grid;
    private GameObject m_ItemCtrl;
    private GameObject itemRoot01;
    private AttributeList m_attrlist;
    
    Obj_MainPlayer vMainPlayer
    {
        get
        {
            return Singleton<ObjManager>.Instance.MainPlayer;
        }
    }

    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        UIManager.SetLabel(m_ExitTime, StrDictionary.GetClientDictionaryString(50403, counter));
    }

    public override void Awake()
    {
        InitBind();
    }

    /// <summary>
    /// InitBind runs from both Awake and Init, so the fields are bound even if Init comes first.
    /// The null check keeps repeated calls from creating a second item root node.
    /// </summary>
    private void InitBind()
    {
        m_attrlist = GetAttrList();
        m_Grid = m_attrlist.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ExitTime = m_attrlist.m_lstLabel[0];
        m_ItemCtrl = m_attrlist.m_lstGameObj[1];
        m_Damage = m_attrlist.m_lstLabel[1];
        m_Rank = m_attrlist.m_lstLabel[2];
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
    }

    public override void Init(PveCopyEndUI vParent, object vObjMsg)
    {
        InitBind();
        // m_parent is set before the message check, so the parent is kept even when the message
        // has another type.
        m_parent = vParent;
        GC_BossGongChengEnd msg = (vObjMsg as GC_BossGongChengEnd);
        if (msg == null)
            return;
        // Earlier entries are hidden before the loop. Each pass takes a child of the grid built
        // from the m_ItemCtrl template and activates it, so only this message's items show.
        // ItemCount is read at the same index as ItemId, and each entry needs a NumLabel child.
        NGUITools.HideChildren(m_Grid, itemRoot01);
        for (int i = 0; i < msg.ItemId.Count; i++)
        {
            CItem item = new CItem();
            item.ItemId = msg.ItemId[i];
            item.ItemShowGetPath = false;
            GameObject itemgameObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemCtrl);
            CheckAndAddComp<UIItemCtrl>(itemgameObj).ChangeItem(item);
            CheckAndAddComp<UIItemCtrl>(itemgameObj).SetShowGetWay(false);
            CheckAndAddComp<UIItemCtrl>(itemgameObj).m_ShowGetPath = false;
            itemgameObj.SetActive(true);
            itemgameObj.transform.Find("NumLabel").GetComponent<UILabel>().text = msg.ItemCount[i].ToString();
        }
        m_Grid.Reposition();
        if (m_parent != null)
            m_parent.StartCountDown();
        m_Damage.text = ShowDamage(msg.Damage);
        // MyRank is shown plus one, so 0 displays as 1.
        m_Rank.text = (msg.MyRank + 1).ToString();
    }

    public override void CountDownEnd()
    {
        MaskOnClck();
    }

    public override void MaskOnClck()
    {
        UIManager.CloseUI((int)EUIID.BossGongChengResultUI);
    }

    /// <summary>
    /// Negative damage shows 0, and values under 10000 show unchanged. Larger values are divided by
    /// the divisor of their band, keep two truncated decimals and take a suffix string from the
    /// dictionary. For example, 123456 is under 100000000, giving 12 with a remainder of 3456,
    /// which divided by 100 prints 34, so the result is 12.34 plus string 1669005.
    /// </summary>
    string ShowDamage(Int64 Damage)
    {
        int TenThousand = 10000;
        int Hundred = 100000000;
        Int64 Thousand = 1000000000000L;

        if (Damage < 0)
        {
            return 0.ToString();
        }
        else if (Damage < TenThousand)
        {
            return Damage.ToString();
        }
        else if (Damage < Hundred)
        {
            return (Damage / TenThousand + "." + ((Damage % TenThousand) / (TenThousand / 100)).ToString("00")) + StrDictionary.GetClientDictionaryString(1669005);
        }
        else if (Damage < Thousand)
        {
            return (Damage / Hundred + "." + ((Damage % Hundred) / (Hundred / 100)).ToString("00")) + StrDictionary.GetClientDictionaryString(1669006);
        }
        else
        {
            return (Damage / Thousand + "." + ((Damage % Thousand) / (Thousand / 100)).ToString("00")) + StrDictionary.GetClientDictionaryString(1669007);
        }
    }
}
