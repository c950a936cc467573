/*
 * Shows the result panel for a won boss fight from a GC_BossGongChengEnd message. It fills a grid
 * with reward items and their counts, shows the damage in a scaled short form and the rank, and
 * starts the parent's countdown. The countdown's ticks rewrite m_ExitTime, and its end closes the
 * result UI just as a mask click does.
 */
using Games.Item;
using Games.LogicObj;
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;

public class QianFaMoKuWinPanel : CopyEndBasePanel
{
    List<int> vItemList = new List<int>();

    private GameObject itemRoot01;
    private UIGrid m_Grid;
    private UILabel m_ExitTime;
    private GameObject m_ItemCtrl;
    private UILabel m_Damage;
    private UILabel m_Rank;
    private AttributeList m_attrlist;
    private long m_telvarelHuaSum;
    private long m_telvarelHuaCouter;
    private bool m_bIsOnShowTelvarelHuaCount = false;



    Obj_MainPlayer vMainPlayer
    {
        get
        {
            return Singleton<ObjManager>.Instance.MainPlayer;
        }
    }

    public override void Awake()
    {
        InitBind();
    }


    /// <summary>
    /// Init calls this again, so the bindings hold whichever of Awake and Init runs first.
    /// itemRoot01 is created only once thanks to the null check.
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



    public override void Init(PveCopyEndUI parent, object vObjMsg)
    {
        InitBind();
        GC_BossGongChengEnd msg = (vObjMsg as GC_BossGongChengEnd);
        // A message of another type returns before m_parent is set, so no countdown starts.
        if (msg == null)
            return;
        m_parent = parent;
        // Old entries are hidden first. Each pass then gets a grid child from the m_ItemCtrl
        // template, gives it the item with its get-path display off, activates it and writes the
        // count into its NumLabel. ItemCount must hold an entry for every index of ItemId.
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
        // The grid is repositioned once, after all entries are active.
        m_Grid.Reposition();
        if (m_parent != null)
            m_parent.StartCountDown();
        m_Damage.text = ShowDamage(msg.Damage);
        // The zero-based rank value is displayed plus one.
        m_Rank.text = (msg.MyRank + 1).ToString();
    }

    public override void MaskOnClck()
    {
        UIManager.CloseUI((int)EUIID.BossGongChengResultUI);
    }


    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        UIManager.SetLabel(m_ExitTime, StrDictionary.GetClientDictionaryString(50403, counter));
    }

    public override void CountDownEnd()
    {
        MaskOnClck();
    }

    /// <summary>
    /// Each band divides by its own divisor and prints two decimals truncated from the remainder.
    /// For example, 250000000000 lies below 1000000000000, so it divides by 100000000 into 2500
    /// with no remainder and prints 2500.00 plus string 1669006. Likewise 1500000000000 gives 1 and
    /// 50, so it prints 1.50 plus string 1669007.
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
