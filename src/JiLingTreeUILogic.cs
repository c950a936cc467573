/*
 * Drives the tree panel of ten nodes. Each node has a background, an icon, an unlock-effect holder
 * and a red point. Awake builds every reference from the inspector list, then plays unlock effects
 * for newly opened nodes, shows the attribute bonus percent, sets red points and tints icons.
 * After that, events keep these up to date. Each node index is its tree table id minus one, and
 * the player data's PlayList holds the 1-based ids whose unlock has already been shown. Clicking a
 * node opens its sub-panel. The attribute button adds up bonuses from several tables into one tips
 * list.
 */
using System;
using System.Collections;
using Shark;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class JiLingTreeUILogic : ComponentBase
{
    //红点数组
    private GameObject[] m_RedPointArr = new GameObject[10];

    /// <summary>
    /// One entry per node, filled from inspector entries 0 to 9. Any tree id used to index these
    /// arrays must be in 1..10.
    /// </summary>
    private UISprite[] m_AllBgSprite = new UISprite[10];

    private UISprite[] m_AllIconSprite = new UISprite[10];

    /// <summary>
    /// Holds the unlock effect. If it already has a child, an effect is attached and PlayEffect
    /// does not create another.
    /// </summary>
    private GameObject[] m_AllEffect = new GameObject[10];

    //界面上节点按钮
    private GameObject m_AllArri;
    private GameObject m_TelvarelJie;
    private GameObject m_QiLing;
    private GameObject m_TianMing;
    private GameObject m_WuHun;
    private GameObject m_ZuoQi;

    //全属性按钮
    private GameObject m_AttrBtn;
    private UILabel m_AttrPerLabel;

    //总属性
    private List<int> nAllAttr;
    private List<long> nAllAttrNum;

    //聚灵阵枚举
    private enum JLTreeFuncOpen
    {
        AllAttr = 1,
        TelvarelJie = 4,
        QiLing = 5,
        TianMing = 8,
        WuHun = 9,
        ZuoQi = 10,
    };
    private JiLingData mJiLingData { get { return GameManager.gameManager.PlayerDataPool.JiLingData; } }

    /// <summary>
    /// Update advances m_Timer by one per frame while IsPlaying is set and resets it to 0
    /// otherwise.
    /// </summary>
    private bool IsPlaying = false;
    private float m_Timer = -1f;

    public override void Awake()
    {
        // InitSpec must run first because every later call reads the arrays and buttons it fills.
        // PlayEffect starts its one-second brightening before IniticonState darkens everything, so
        // newly unlocked nodes still turn white after the delay.
        InitSpec();
        PlayEffect();
        UpdateAttr();
        UpdateRedPoint();
        IniticonState();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void Update()
    {
        if (IsPlaying)
        {
            m_Timer += 1;
        }
        else
        {
            m_Timer = 0f;
        }
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_JiLingRedPoint, UpdateRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_JLTreeIconState, UpdateTreeIconState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateJLAttrPer, UpdateAttr);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JiLingRedPoint, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JLTreeIconState, UpdateTreeIconState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateJLAttrPer, UpdateAttr);
    }
    private void InitSpec()
    {
        // Inspector layout: entries 0 to 9 are the tree nodes, 10 is the attribute button, 11 to
        // 20 are the red points. Each node needs "Bg", "Bg/Icon" and "Bg/Effect" children, or Find
        // returns null and the component lookup fails.
        AttributeList inspector = GetAttrList();
        m_AllArri = inspector.m_lstGameObj[0];
        m_TelvarelJie = inspector.m_lstGameObj[3];
        m_QiLing = inspector.m_lstGameObj[4];
        m_TianMing = inspector.m_lstGameObj[7];
        m_WuHun = inspector.m_lstGameObj[8];
        m_ZuoQi = inspector.m_lstGameObj[9];
        m_AttrBtn = inspector.m_lstGameObj[10];

        for (int i = 0; i < m_RedPointArr.Length; i++)
        {
            m_RedPointArr[i] = inspector.m_lstGameObj[11 + i];
        }

        for(int i = 0; i < m_AllIconSprite.Length; i++)
        {
            m_AllIconSprite[i] = inspector.m_lstGameObj[i].transform.Find("Bg/Icon").GetComponent<UISprite>();
        }

        for (int i = 0; i < m_AllBgSprite.Length; i++)
        {
            m_AllBgSprite[i] = inspector.m_lstGameObj[i].transform.Find("Bg").GetComponent<UISprite>();
        }

        for(int i = 0; i < m_AllEffect.Length; i++)
        {
            m_AllEffect[i] = inspector.m_lstGameObj[i].transform.Find("Bg/Effect").gameObject;
        }

        m_AllArri.GetComponent<UIButton>().onClick.Add(new EventDelegate(AllAttrBtnOnClick));
        m_TelvarelJie.GetComponent<UIButton>().onClick.Add(new EventDelegate(TelvarelJieBtnOnClick));
        m_QiLing.GetComponent<UIButton>().onClick.Add(new EventDelegate(QiLingBtnOnClick));
        m_TianMing.GetComponent<UIButton>().onClick.Add(new EventDelegate(TianMingBtnOnClick));
        m_WuHun.GetComponent<UIButton>().onClick.Add(new EventDelegate(WuHunBtnOnClick));
        m_ZuoQi.GetComponent<UIButton>().onClick.Add(new EventDelegate(ZuoQiBtnOnClick));
        m_AttrBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(AttrBtnOnClick));

        // Nodes 1, 2, 5 and 6 have no enum value. Clicking them only plays the click sound and
        // shows the not-open tip.
        inspector.m_lstGameObj[1].GetComponent<UIButton>().onClick.Add(new EventDelegate(FunctionBaseNoOpen));
        inspector.m_lstGameObj[2].GetComponent<UIButton>().onClick.Add(new EventDelegate(FunctionBaseNoOpen));
        inspector.m_lstGameObj[5].GetComponent<UIButton>().onClick.Add(new EventDelegate(FunctionBaseNoOpen));
        inspector.m_lstGameObj[6].GetComponent<UIButton>().onClick.Add(new EventDelegate(FunctionBaseNoOpen));


        m_AttrPerLabel = m_AllArri.transform.Find("Bg/Label/Label").GetComponent<UILabel>();
    }

    private void UpdateAttr()
    {
        // The percent is stored in ten-thousandths. For example, AddAttrPercent 1500 gives
        // 1500/10000 × 100 = 15, shown as "15%" through the dictionary format string.
        var Data = DataInstance<Tab_JiLingAttrPercentLevelUp>.Instance.GetDataById(mJiLingData.Attrper);
        if(Data != null) UIManager.SetLabel(m_AttrPerLabel, StrDictionary.GetClientDictionaryString(30050044, Data.AddAttrPercent/10000f*100 + "%"));
    }
    //聚灵阵上红点
    private void UpdateRedPoint()
    {
        // Every point is cleared first, so nodes not set below (1, 2, 5, 6, 9) stay hidden.
        for(int i = 0; i < m_RedPointArr.Length; i++)
        {
            m_RedPointArr[i].SetActive(false);
        }
        
        //启灵
        var nQiLiBool = mJiLingData.QiLiCanLevelUp()
             || mJiLingData.QiLiCanGongMing()
             || mJiLingData.QiLingDec();
        m_RedPointArr[4].SetActive(nQiLiBool);
        
        //天命
        var nTianMingBool = mJiLingData.TianMingDecom() || mJiLingData.BTianMingEnough();
        m_RedPointArr[7].SetActive(nTianMingBool);

        //武魂
        var nWuHunBool = mJiLingData.CheckWuHunRedPoint();
        m_RedPointArr[8].SetActive(nWuHunBool);

        //境界
        var nTelvarelJieBool = mJiLingData.CheckTelvarelJieRedPoint();
        m_RedPointArr[3].SetActive(nTelvarelJieBool);

        //聚灵加成属性
        var nJuLingBool = mJiLingData.HasEnoughAddAttrItem();
        m_RedPointArr[0].SetActive(nJuLingBool);
    }

    //设置图标状态
    private void IniticonState()
    {
        // All nodes start black, then each id in PlayList is turned white. Every PlayList entry
        // must be in 1..10.
        for (int i = 0; i < m_AllIconSprite.Length; i++)
        {
            m_AllIconSprite[i].color = Color.black;
        }

        for (int i = 0; i < m_AllBgSprite.Length; i++)
        {
            m_AllBgSprite[i].color = Color.black;
        }
        
        for (int i = 0; i < mJiLingData.PlayList.Count; i++)
        {
            m_AllBgSprite[mJiLingData.PlayList[i] - 1].color = Color.white; //Bg
            m_AllIconSprite[mJiLingData.PlayList[i] - 1].color = Color.white;//Icon

        }
    }
    //播放解锁动画
    private void PlayEffect()
    {
        // Collects the 1-based ids of open table rows not yet in PlayList. Row i of the table is
        // tree id i + 1 and node index i.
        List<int> mTabList = new List<int>();
        
        List<Tab_JiLingTreeBase> list = DataInstance<Tab_JiLingTreeBase>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].IsOpen)
            {
                if (!mJiLingData.PlayList.Contains(i + 1))
                {
                    mTabList.Add(i + 1);
                }

            }
        }
        //发送服务器
        var nPlayToServer = new CG_PlayEffect();
        nPlayToServer.TabId = mTabList;
        NetWorkHelper.Instance.SendMessage(nPlayToServer);

        for(int i = 0; i < mTabList.Count; i++)
        {     
            if(!mJiLingData.PlayList.Contains(mTabList[i]))
            {                
                // An existing child means an effect is already on this node, so neither the effect
                // nor the brightening starts again.
                if (m_AllEffect[mTabList[i] - 1].transform.childCount <= 0)
                {
                    StartCoroutineManager.inst.StartCoroutine(DelayChangeIconState(mTabList[i] - 1));
                    EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_JLpeiyang_jiesuo_01", m_AllEffect[mTabList[i] - 1], 0, "WS_UI_JLpeiyang_jiesuo_01", 2200);
                }
            }
        }
    }

    private void FunctionBaseNoOpen()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        MessageTipManager.ShowTips(30050045);
    }

    /// <summary>
    /// The node opens only if TreeFuncOpen allows it. Otherwise the not-open tip is shown. The
    /// sub-panel id comes from the switch.
    /// </summary>
    private void TreeBtnOnClick(JLTreeFuncOpen mType)
    {

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        //预设名字的int类型
        int prefabInt = -1;
        //是否开启标记
        if (mJiLingData.TreeFuncOpen((int)mType))
        {
            switch (mType)
            {
                case JLTreeFuncOpen.AllAttr:
                    prefabInt = 618;
                    break;

                case JLTreeFuncOpen.TelvarelJie:
                    prefabInt = 613;
                    break;

                case JLTreeFuncOpen.QiLing:
                    prefabInt = 614;
                    break;

                case JLTreeFuncOpen.TianMing:
                    prefabInt = 615;
                    break;

                case JLTreeFuncOpen.WuHun:
                    prefabInt = 616;
                    break;

                case JLTreeFuncOpen.ZuoQi:
                    break;
            }

            // Even when open, the panel is shown only after the node's unlock has been recorded in
            // PlayList.
            if (mJiLingData.PlayList.Contains((int)mType))
            {
                UIManager.ShowUI(prefabInt);
            }
            

        }
        else
        {   
            MessageTipManager.ShowTips(30050045);
        }
    }

    private IEnumerator DelayChangeIconState(int Id)
    {
        // Waits one second so the node brightens while the unlock effect created beside it plays.
        yield return new WaitForSeconds(1);

        m_AllBgSprite[Id].color = Color.white;
        m_AllIconSprite[Id].color = Color.white;
    }

    /// <summary>
    /// Only brightens nodes in PlayList and never darkens any, unlike IniticonState.
    /// </summary>
    private void UpdateTreeIconState()
    {
        for (int i = 0; i < mJiLingData.PlayList.Count; i++)
        {
            m_AllBgSprite[mJiLingData.PlayList[i] - 1].color = Color.white; //Bg
            m_AllIconSprite[mJiLingData.PlayList[i] - 1].color = Color.white;//Icon
        }
    }

    private void AllAttrBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        TreeBtnOnClick(JLTreeFuncOpen.AllAttr);

    }

    private void TelvarelJieBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        TreeBtnOnClick(JLTreeFuncOpen.TelvarelJie);

    }
    private void QiLingBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        TreeBtnOnClick(JLTreeFuncOpen.QiLing);

    }
    private void TianMingBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        TreeBtnOnClick(JLTreeFuncOpen.TianMing);


    }

    private void WuHunBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        TreeBtnOnClick(JLTreeFuncOpen.WuHun);

    }
    private void ZuoQiBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        TreeBtnOnClick(JLTreeFuncOpen.ZuoQi);

    }

    /// <summary>
    /// Adds up bonuses in this order: WuHun level, NingHun slots, three QiLing branches (level and
    /// GongMing), Destiny level, then TelvarelJie level. Values for the same attribute id are
    /// summed and shown in one tips list.
    /// </summary>
    private void AttrBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        nAllAttr = new List<int>();
        nAllAttrNum = new List<long>();
        Dictionary<int, int> nAttrVaule = new Dictionary<int, int>();
        //武魂属性
        var DatatableWH = DataInstance<Tab_JiLingWuHunLevelUp>.Instance.GetDataById(mJiLingData.WuHunLevel);
        if (DatatableWH != null)
        {
            // AttrValueList is read at the same index as AttrIDList, so it must be at least as
            // long. Negative ids are skipped.
            for (int i = 0; i < DatatableWH.AttrIDList.Count; i++)
            {
                if (DatatableWH.AttrIDList[i] < 0)
                    continue;

                if (!nAttrVaule.ContainsKey(DatatableWH.AttrIDList[i]))
                {
                    nAttrVaule.Add(DatatableWH.AttrIDList[i], DatatableWH.AttrValueList[i]);
                }
                else
                {
                    nAttrVaule[DatatableWH.AttrIDList[i]] += DatatableWH.AttrValueList[i];
                }
            }
        }

        //宁魂属性加成
        for (int i = 0; i < mJiLingData.WuHunAttrList.Count; i++)
        {
            // Slot i reads NingHun row i + 1 and scales it by the slot's stored amount, using
            // integer division that truncates. For example, AttrValue 500 with amount 2500 gives
            // 500 × 2500 / 10000 = 125.
            var DatatableNH = DataInstance<Tab_JiLingWuHunNingHun>.Instance.GetDataById(i + 1); //宁魂属性表
            if (DatatableNH == null)
                continue;

            if (!nAttrVaule.ContainsKey(DatatableNH.AttrId))
            {
                nAttrVaule.Add(DatatableNH.AttrId, DatatableNH.AttrValue * mJiLingData.WuHunAttrList[i] / 10000);
            }
            else
            {
                nAttrVaule[DatatableNH.AttrId] += DatatableNH.AttrValue * mJiLingData.WuHunAttrList[i] / 10000;
            }
        }

        //总属性
        nAllAttr.AddRange(nAttrVaule.Keys);
        for (int i = 0; i < nAllAttr.Count; i++)
        {
            nAllAttrNum.Add(nAttrVaule[nAllAttr[i]]);
        }

        //启灵属性
        for (int i = 0; i < 3; i++)
        {
            // The row key is branch × 10000 + level. For example, branch 2 at level 7 reads row
            // 20007.
            var DatatableQLUp = DataInstance<Tab_JiLingQiLingLevelUp>.Instance.GetDataById((i + 1) * 10000 + mJiLingData.GetQLLevelUpLevel(i + 1));
            if (DatatableQLUp != null)
            {
                // Only the first two attribute entries of each row are counted.
                for (int j = 0; j < 2; j++)
                {
                    if (!nAllAttr.Contains(DatatableQLUp.AttrIDList[j]))
                    {
                        nAllAttr.Add(DatatableQLUp.AttrIDList[j]);
                        nAllAttrNum.Add(DatatableQLUp.AttrValueList[j]);
                    }
                    else
                    {
                        // An id already present is found by linear scan and its value increased in
                        // place.
                        for (int index = 0; index < nAllAttr.Count; index++)
                        {
                            if (nAllAttr[index] == DatatableQLUp.AttrIDList[j])
                            {
                                nAllAttrNum[index] = nAllAttrNum[index] + DatatableQLUp.AttrValueList[j];
                            }
                        }
                    }
                }
            }

            //启灵共鸣属性
            var DatatableQLGm = DataInstance<Tab_JiLingQiLingGongMing>.Instance.GetDataById((i + 1) * 10000 + mJiLingData.GetQLGongMingLevel(i + 1));
            if (DatatableQLGm != null)
            {
                for (int j = 0; j < 2; j++)
                {
                    if (!nAllAttr.Contains(DatatableQLGm.AttrIDList[j]))
                    {
                        nAllAttr.Add(DatatableQLGm.AttrIDList[j]);
                        nAllAttrNum.Add(DatatableQLGm.AttrValueList[j]);
                    }
                    else
                    {
                        for (int index = 0; index < nAllAttr.Count; index++)
                        {
                            if (nAllAttr[index] == DatatableQLGm.AttrIDList[j])
                            {
                                nAllAttrNum[index] = nAllAttrNum[index] + DatatableQLGm.AttrValueList[j];
                            }
                        }
                    }
                }
            }

        }

        //天命属性
        var DatatableTM = DataInstance<Tab_JiLingDestinyLevelUp>.Instance.GetDataById(mJiLingData.DestinyLevel);
        if (DatatableTM != null)
        {
            for (int i = 0; i < DatatableTM.AttrIDList.Count; i++)
            {
                if (!nAllAttr.Contains(DatatableTM.AttrIDList[i]))
                {
                    nAllAttr.Add(DatatableTM.AttrIDList[i]);
                    nAllAttrNum.Add(DatatableTM.AttrValueList[i]);
                }
                else
                {
                    for (int index = 0; index < nAllAttr.Count; index++)
                    {
                        if (nAllAttr[index] == DatatableTM.AttrIDList[i])
                        {
                            nAllAttrNum[index] = nAllAttrNum[index] + DatatableTM.AttrValueList[i];
                        }
                    }
                }
            }            
        }

        //境界属性
        var DatatableJJ = DataInstance<Tab_JiLingTelvarelJie>.Instance.GetDataById(mJiLingData.TelvarelJieLevel);
        if (DatatableJJ != null)
        {
            for (int i = 0; i < DatatableJJ.AttrIDList.Count; i++)
            {
                if (!nAllAttr.Contains(DatatableJJ.AttrIDList[i]))
                {
                    nAllAttr.Add(DatatableJJ.AttrIDList[i]);
                    nAllAttrNum.Add(DatatableJJ.AttrValueList[i]);
                }
                else
                {
                    for (int index = 0; index < nAllAttr.Count; index++)
                    {
                        if (nAllAttr[index] == DatatableJJ.AttrIDList[i])
                        {
                            nAllAttrNum[index] = nAllAttrNum[index] + DatatableJJ.AttrValueList[i];
                        }
                    }
                }
            }
        }


        var nNameAttr = new List<string>();
        var nValueNum = new List<string>();
        var nValuePersent = string.Empty;

        for (int i = 0; i < nAllAttr.Count; i++)
        {
            nNameAttr.Add(StrDictionary.GetClientDictionaryString(nAllAttr[i]));

            // These ids are stored in ten-thousandths and shown as percent. For example, 350
            // becomes 3.5%. All others are shown as plain integers.
            if ((nAllAttr[i] >= 206 && nAllAttr[i] <= 208) || nAllAttr[i] == 11 || nAllAttr[i] == 95 || nAllAttr[i] == 4 || nAllAttr[i] == 8 || nAllAttr[i] == 47)
            {
                nValuePersent = nAllAttrNum[i] / 10000f * 100f + "%";
                
                nValueNum.Add(nValuePersent);
            }
            else
            {
                nValueNum.Add(nAllAttrNum[i].ToString());

            }
        }

        var nTitle = StrDictionary.GetClientDictionaryString(2030153);

        // Opens the tips at a fixed panel position with the parallel name and value lists and a
        // dictionary title.
        Singleton<TipsManager>.Instance.ShowAttrTips(new Vector3(-380, -130, 0), nNameAttr, nValueNum,nTitle);

    }

    /// <summary>
    /// Formats i as a percent only when j is in 206..208. For example, i = 2000 gives "20%".
    /// Otherwise it returns i as text.
    /// </summary>
    private string SetPersentStr(int i, int j)
    {
        string str = "";
        if (j >= 206 && j <= 208)
        {
            str = i / 10000f * 100 + "%";

        }
        else
        {
            str = i.ToString();
        }
        return str;
    }
}
