/*
 * Runs the RongLian panel. A left list built from Tab_HunJiangRongLian rows 1 to 6 picks a
 * quality, and three StarSoulEquipInfo slots hold the items to send. A saved batch preference
 * switches between three single items and one stack in the first slot. PutInBtnOnClick fills empty
 * slots from matching backpack items, and RongLianOnClick checks the slots, sends
 * CG_HunJiangRongLian_Ask and starts an effect and a 1.6-second wait. Update or OnDisable then
 * calls PlayEffect, which turns StarSoulData.RongLianItemID into item tips and clears it.
 */
using Games.Item;
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;

public class StarSoulRongLianPanel : ComponentBase
{
    //品质列表
    UIGrid m_HunJiangGrid;
    GameObject m_HunJiangUnit;
    //描述信息
    UILabel m_DecsLabel;
    //物品信息
    public StarSoulEquipInfo m_RightItemCtrl_1;
    public StarSoulEquipInfo m_RightItemCtrl_2;
    public StarSoulEquipInfo m_RightItemCtrl_3;


    //特效播放
    GameObject m_EffectParent = null;
    /// <summary>
    /// Time.time when a request was sent, or -1 while no result tips are pending; Update and
    /// OnDisable use it to run PlayEffect once.
    /// </summary>
    float m_PlayTime = -1f;
    /// <summary>
    /// Scratch map from item id to count, created once and rebuilt on each PlayEffect.
    /// </summary>
    Dictionary<int, int> HunJiang;
    GameObject m_BG;
    //灵魂品质icon
    UISprite m_mark;
    //打包融炼
    GameObject m_BatchChoose;
    //已选择的品质
    int m_quality = -1;
    //选中的列表item
    GameObject m_SelectUnit = null;
    //add+combine icons
    GameObject m_AddIcons;

    public override void Awake()
    {
        // InitLeftTable must run before InitUnitList, which selects the first child of the grid
        // those rows are created in.
        InitInspector();
        InitLeftTable();
        InitUnitList();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void Update()
    {
        if (m_PlayTime <= 0)
        {
            return;
        }
        // Waits 1.6 seconds after the request, the same span passed as 1600 to CreateEffect; sent
        // at 10.0 s, the tips appear on the first Update at or after 11.6 s.
        if (m_PlayTime + 1600 * 0.001f > Time.time)
        {
            return;
        }
        PlayEffect();
        m_PlayTime = -1;
    }

    public override void OnDisable()
    {
        // Closing the panel while tips are pending shows them at once and removes the effect by
        // its group name.
        if (m_PlayTime != -1)
        {
            PlayEffect();
            m_PlayTime = -1;
            EffectManager.Instance.RemoveByGroupName("BG_UI_HunJiangRongLian_01");
        }
    }

    //引擎变量赋值
    void InitInspector()
    {
        var attribute = GetAttrList();
        List<GameObject> lstGo = attribute.m_lstGameObj;
        List<UILabel> lstLabel = attribute.m_lstLabel;
        List<UIButton> lstButton = attribute.m_lstUIButton;
        List<UISprite> lstSprite = attribute.m_lstSprite;

        //品质列表
        m_HunJiangGrid = lstGo[0].GetComponent<UIGrid>();
        m_HunJiangUnit = lstGo[1];

        //物品框
        m_RightItemCtrl_1 = CheckAndAddComp<StarSoulEquipInfo>(lstGo[2].gameObject);
        UIEventListener.Get(m_RightItemCtrl_1.gameObject).onClick = EquipItemInfoOnClick;

        m_RightItemCtrl_2 = CheckAndAddComp<StarSoulEquipInfo>(lstGo[3].gameObject);
        UIEventListener.Get(m_RightItemCtrl_2.gameObject).onClick = EquipItemInfoOnClick;

        m_RightItemCtrl_3 = CheckAndAddComp<StarSoulEquipInfo>(lstGo[4].gameObject);
        UIEventListener.Get(m_RightItemCtrl_3.gameObject).onClick = EquipItemInfoOnClick;

        //特效相关
        m_EffectParent = lstGo[6];
        m_BatchChoose = lstGo[9];
        m_AddIcons = lstGo[10];
        // The slot layout follows the saved batch preference, which PiLiangRongLianOnClick
        // toggles.
        if (PlayerPreferenceData.IsOpenPiLiangRongLian)
        {
            m_BatchChoose.SetActive(true);
        }
        else
        {
            m_BatchChoose.SetActive(false);
        }

        //文本信息
        m_DecsLabel = lstLabel[0];
        lstLabel[1].text = StrDictionary.GetClientDictionaryString(5724);
        lstLabel[2].text = StrDictionary.GetClientDictionaryString(5727);
        lstLabel[3].text = StrDictionary.GetClientDictionaryString(5728);

        //灵魂品质icon
        m_mark = lstSprite[0];

        //按钮回调
        lstButton[0].onClick.Add(new EventDelegate(PutInBtnOnClick));
        lstButton[1].onClick.Add(new EventDelegate(RongLianOnClick));
        lstButton[2].onClick.Add(new EventDelegate(PiLiangRongLianOnClick));

        //初始化icons
        m_RightItemCtrl_1.AddIcon = m_AddIcons.transform.GetChild(0).gameObject;
        m_RightItemCtrl_2.AddIcon = m_AddIcons.transform.GetChild(1).gameObject;
        m_RightItemCtrl_3.AddIcon = m_AddIcons.transform.GetChild(2).gameObject;
    }

    public void InitUnitList()
    {
        //默认第一个
        OnClickUnit(m_HunJiangGrid.transform.GetChild(0).gameObject);

        //右侧物品框初始化
        m_RightItemCtrl_1.SetSate(StarSoulEquipInfo.EState.Empty);
        // In batch mode only the first slot is used and the others are locked; otherwise all three
        // start empty.
        if (PlayerPreferenceData.IsOpenPiLiangRongLian)
        {
            m_RightItemCtrl_2.SetSate(StarSoulEquipInfo.EState.Lock);
            m_RightItemCtrl_3.SetSate(StarSoulEquipInfo.EState.Lock);
        }
        else
        {
            m_RightItemCtrl_2.SetSate(StarSoulEquipInfo.EState.Empty);
            m_RightItemCtrl_3.SetSate(StarSoulEquipInfo.EState.Empty);
        }
    }
    void InitLeftTable()
    {
        Tab_HunJiangRongLian xRecord = null;
        GameObject go; 
        // Qualities 1 to 6; an id with no table row gets no list entry.
        for (int i = 1; i < 7; ++i)
        {
            xRecord = DataInstance<Tab_HunJiangRongLian>.Instance.GetDataById(i);
            if (xRecord == null)
                continue;
            go = GameObject.Instantiate(m_HunJiangUnit, m_HunJiangGrid.transform) as GameObject;
            ResetComposeParent(go, i);
        }
    }

    //星魂装备点击
    void EquipItemInfoOnClick(GameObject vGo)
    {
        if (vGo == null) return;
        var targetInfo = CheckAndAddComp<StarSoulEquipInfo>(vGo);
        if (targetInfo == null) return;

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Locked slots open nothing; other slots open the item list for the current quality.
        if (targetInfo.GetState() != StarSoulEquipInfo.EState.Lock)
        {
            Singleton<TipsManager>.Instance.ShowStarSoulEquipListTips(this, targetInfo, m_quality);
        }
    }

    //星魂品级列表
    void ResetComposeParent(GameObject vGo, int quality)
    {
        Tab_HunJiangRongLian xRecord = DataInstance<Tab_HunJiangRongLian>.Instance.GetDataById(quality);
        // The row's name carries its quality, which OnClickUnit parses back.
        vGo.name = quality.ToString();
        vGo.SetActive(true);
        vGo.transform.Find("ActivityBtn/ActivityTxt").GetComponent<UILabel>().text = xRecord.Name;
        vGo.transform.Find("InactiveBtn/InactiveTxt").GetComponent<UILabel>().text = xRecord.Name;
        UIEventListener.Get(vGo).onClick = OnClickUnitSound;
    }

    //点击不同的品质
    void OnClickUnit(GameObject vGo)
    {
        // A click on the row already selected returns before anything is reset.
        if (m_SelectUnit != vGo)
        {
            if (m_SelectUnit != null)
            {
                //左侧列表按钮样式
                SetRightBtnFalse(m_SelectUnit.transform);
            }
            m_SelectUnit = vGo;
            SetRightBtnTrue(m_SelectUnit.transform);
        }
        else
        {
            return;
        }
        int quality = -1;
        //取出品质
        int.TryParse(vGo.name, out quality);
        if (quality < 0)
        {
            return;
        }

        Tab_HunJiangRongLian xRecord = DataInstance<Tab_HunJiangRongLian>.Instance.GetDataById(quality);

        //描述信息
        m_DecsLabel.text = xRecord.Tip;

        //灵魂品质背景设置
        m_mark.spriteName = "mark_0" + quality.ToString();
        m_quality = quality;

        //融炼物品框初始化
        m_RightItemCtrl_1.SetSate(StarSoulEquipInfo.EState.Empty);

        //选定的品质
        if (PlayerPreferenceData.IsOpenPiLiangRongLian)
        {
            m_RightItemCtrl_2.SetSate(StarSoulEquipInfo.EState.Lock);
            m_RightItemCtrl_3.SetSate(StarSoulEquipInfo.EState.Lock);
        }
        else
        {
            m_RightItemCtrl_2.SetSate(StarSoulEquipInfo.EState.Empty);
            m_RightItemCtrl_3.SetSate(StarSoulEquipInfo.EState.Empty);
        }
    }

    void OnClickUnitSound(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        OnClickUnit(go);
    }

    //左侧列表按钮样式》》没选中
    void SetRightBtnFalse(Transform vTras)
    {
        vTras.Find("ActivityBtn").gameObject.SetActive(false);
        vTras.Find("InactiveBtn").gameObject.SetActive(true);
    }

    //左侧列表按钮样式》》选中
    void SetRightBtnTrue(Transform vTras)
    {
        vTras.Find("ActivityBtn").gameObject.SetActive(true);
        vTras.Find("InactiveBtn").gameObject.SetActive(false);
    }

    #region
    //放入
    void PutInBtnOnClick()
    {
        // Builds maxLevelCount, item id to summed stack count of matching souls in the backpack,
        // while XListType gets one flag per id in the order the ids are first added: true for
        // max-level souls, false otherwise. Max-level ids are added first, so their flags lead the
        // list.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        List<CItem> XList = new List<CItem>();
        List<bool> XListType = new List<bool>();
        Dictionary<int, int> maxLevelCount = new Dictionary<int, int>();
        var mItem = GameManager.gameManager.PlayerDataPool.BackPack.ItemList;
        int itemCount = mItem.Count;
        CItem xItem = null;
        for (int i = 0; i < itemCount; ++i)
        {
            xItem = mItem[i];
            // Only class 17 items of the chosen quality that resolve to a Tab_StarSoulUnitBase row
            // through UseParamSec are counted.
            if (xItem.GetClass() != 17)
            {
                continue;
            }
            //筛选对应品质的灵魂，不符合条件的丢弃
            if (xItem.GetQuality() != m_quality)
            {
                continue;
            }
            if (null == xItem.m_vItemInfo)
            {
                continue;
            }
            var xTemp = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(xItem.m_vItemInfo.UseParamSec);
            if (null == xTemp)
            {
                continue;
            }
            //满级灵魂用一个列表保存起来，然后用做类型标识
            if (GameManager.gameManager.PlayerDataPool.StarSoulData.GetStarSoulLevel(xTemp.ID) >= xTemp.MaxLevel)
            {
                int itemVal;
                // Stacks of one id are summed; stacks of 4 and 2 give 6 under one key with one
                // flag.
                if (maxLevelCount.ContainsKey(xItem.ItemId)
                    && maxLevelCount.TryGetValue(xItem.ItemId, out itemVal))
                {
                    maxLevelCount[xItem.ItemId] = itemVal + xItem.ItemCount;
                }
                else
                {
                    XListType.Add(true);
                    maxLevelCount.Add(xItem.ItemId, xItem.ItemCount);
                }

                continue;
            }
            XList.Add(xItem);
        }
        // 不是满级的灵魂
        int xCount = XList.Count;
        // Non-max souls are merged in afterwards; an id already present keeps its earlier flag.
        for (int i = 0; i < xCount; ++i)
        {
            xItem = XList[i];
            int itemVal;
            if (maxLevelCount.ContainsKey(xItem.ItemId)
                && maxLevelCount.TryGetValue(xItem.ItemId, out itemVal))
            {
                maxLevelCount[xItem.ItemId] = itemVal + xItem.ItemCount;
            }
            else
            {
                XListType.Add(false);
                maxLevelCount.Add(xItem.ItemId, xItem.ItemCount);
            }
        }

        //当前物品是否足够
        bool bCanNotRongLian = true;
        if (m_RightItemCtrl_1.GetState() == StarSoulEquipInfo.EState.Item)
        {
            int itemCostCountval;
            // Each filled slot takes one unit off its item's total, so those units are not offered
            // again.
            if (maxLevelCount.TryGetValue(m_RightItemCtrl_1.m_itemCtrl.Item.ItemId, out itemCostCountval))
            {
                maxLevelCount[m_RightItemCtrl_1.m_itemCtrl.Item.ItemId] = itemCostCountval - 1;
            }
        }
        else
        {
            bCanNotRongLian = false;
        }
        if (m_RightItemCtrl_2.GetState() == StarSoulEquipInfo.EState.Item)
        {
            int itemCostCountval;
            if (maxLevelCount.TryGetValue(m_RightItemCtrl_2.m_itemCtrl.Item.ItemId, out itemCostCountval))
            {
                maxLevelCount[m_RightItemCtrl_2.m_itemCtrl.Item.ItemId] = itemCostCountval - 1;
            }
        }
        else if (!PlayerPreferenceData.IsOpenPiLiangRongLian)
        {
            bCanNotRongLian = false;
        }
        if (m_RightItemCtrl_3.GetState() == StarSoulEquipInfo.EState.Item)
        {
            int itemCostCountval;
            if (maxLevelCount.TryGetValue(m_RightItemCtrl_3.m_itemCtrl.Item.ItemId, out itemCostCountval))
            {
                maxLevelCount[m_RightItemCtrl_3.m_itemCtrl.Item.ItemId] = itemCostCountval - 1;
            }
        }
        else if (!PlayerPreferenceData.IsOpenPiLiangRongLian)
        {
            bCanNotRongLian = false;
        }

        //是否达到放入的下限
        bool isEnough = false;
        // Any id whose remaining count is non-zero means something can still be put in.
        foreach (var key in maxLevelCount.Keys)
        {
            var val = 0;
            if (maxLevelCount.TryGetValue(key, out val))
            {
                if (val != 0)
                {
                    isEnough = true;
                    break;
                }
            }
        }

        if (bCanNotRongLian)
        {
            //放不进去啦
            MessageTipManager.ShowTips(5729);
            return;
        }
        else if (!isEnough)
        {
            //没有可以放的啦
            MessageTipManager.ShowTips(5720);
            return;
        }

        // In batch mode slot 1 takes a whole stack: the first max-level id with at least 3 units
        // wins, else the first id with a positive count is placed with its full count, so {A
        // max-level: 2, B: 5} places A with 2. Without batch mode one unit of the first positive
        // id is placed.
        if (m_RightItemCtrl_1.GetState() == StarSoulEquipInfo.EState.Empty)
        {
            //记录插入了满级武魂
            int maxCountIndex = -1;
            int index = -1;
            bool IsMaxCount = false;
            foreach (var key in maxLevelCount.Keys)
            {
                // Counts keys as they are enumerated, to read the XListType flag at the same
                // position.
                index++;
                int itemAddCountVal;
                if (maxLevelCount.TryGetValue(key, out itemAddCountVal))
                {
                    if (itemAddCountVal > 0)
                    {
                        CItem xAddCItem = new CItem();
                        xAddCItem.ItemId = key;
                        //优先放进去的item是满级的
                        if (PlayerPreferenceData.IsOpenPiLiangRongLian)
                        {
                            if (maxCountIndex == -1)
                            {
                                maxCountIndex = key;
                            }

                            if (XListType[index] == true && itemAddCountVal >= 3)
                            {
                                maxLevelCount[key] = 0;
                                m_RightItemCtrl_1.SetSate(StarSoulEquipInfo.EState.Item, xAddCItem, itemAddCountVal);
                                IsMaxCount = true;
                                break;
                            }
                        }
                        else
                        {
                            maxLevelCount[key] = itemAddCountVal - 1;
                            m_RightItemCtrl_1.SetSate(StarSoulEquipInfo.EState.Item, xAddCItem, 1);
                            break;
                        }
                    }

                }

            }
            if (maxCountIndex != -1 && !IsMaxCount)
            {
                //否则放入第一个可放的item
                CItem xAddCItem = new CItem();
                xAddCItem.ItemId = maxCountIndex;
                m_RightItemCtrl_1.SetSate(StarSoulEquipInfo.EState.Item, xAddCItem, maxLevelCount[maxCountIndex]);
                maxLevelCount[maxCountIndex] = 0;
            }
        }
        // Slots 2 and 3 each take one unit of the first id still positive; in batch mode they are
        // locked and skipped here.
        if (m_RightItemCtrl_2.GetState() == StarSoulEquipInfo.EState.Empty)
        {
            foreach (var key in maxLevelCount.Keys)
            {
                int itemAddCountVal;
                if (maxLevelCount.TryGetValue(key, out itemAddCountVal))
                {
                    if (itemAddCountVal > 0)
                    {
                        CItem xAddCItem = new CItem();
                        xAddCItem.ItemId = key;

                        maxLevelCount[key] = itemAddCountVal - 1;
                        m_RightItemCtrl_2.SetSate(StarSoulEquipInfo.EState.Item, xAddCItem, 1);
                        break;
                    }
                }
            }
        }
        if (m_RightItemCtrl_3.GetState() == StarSoulEquipInfo.EState.Empty)
        {
            foreach (var key in maxLevelCount.Keys)
            {
                int itemAddCountVal;
                if (maxLevelCount.TryGetValue(key, out itemAddCountVal))
                {
                    if (itemAddCountVal > 0)
                    {
                        CItem xAddCItem = new CItem();
                        xAddCItem.ItemId = key;

                        maxLevelCount[key] = itemAddCountVal - 1;
                        m_RightItemCtrl_3.SetSate(StarSoulEquipInfo.EState.Item, xAddCItem, 1);
                        break;
                    }
                }
            }
        }
    }

    #endregion

    //融炼
    void RongLianOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // Refuses with tip 5721 when, outside batch mode, any slot is empty, or, in batch mode,
        // slot 1 holds fewer than 3 units.
        if (!(PlayerPreferenceData.IsOpenPiLiangRongLian || m_RightItemCtrl_1.GetState() != StarSoulEquipInfo.EState.Empty
            && m_RightItemCtrl_2.GetState() != StarSoulEquipInfo.EState.Empty
            && m_RightItemCtrl_3.GetState() != StarSoulEquipInfo.EState.Empty)
            || (PlayerPreferenceData.IsOpenPiLiangRongLian && m_RightItemCtrl_1.m_num < 3))
        {
            MessageTipManager.ShowTips(5721);
            return;
        }

        CG_HunJiangRongLian_Ask xdata = new CG_HunJiangRongLian_Ask();
        //品质
        xdata.Type = m_quality;

        // Batch mode sends slot 1's id with its count; the normal request sends the three slot ids
        // and no counts.
        if (PlayerPreferenceData.IsOpenPiLiangRongLian)
        {
            xdata.IsPatch = true;
            xdata.ItemIdList.Add(m_RightItemCtrl_1.m_CItem.ItemId);
            xdata.ItemCountList.Add(m_RightItemCtrl_1.m_num);
        }
        else
        {
            xdata.IsPatch = false;
            xdata.ItemIdList.Add(m_RightItemCtrl_1.m_CItem.ItemId);
            xdata.ItemIdList.Add(m_RightItemCtrl_2.m_CItem.ItemId);
            xdata.ItemIdList.Add(m_RightItemCtrl_3.m_CItem.ItemId);
        }

        //发送融练联网请求
        Shark.NetworkSystem.Instance.SendMessage(xdata);

        //融练特效播放
        m_PlayTime = Time.time;
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shenpu_06_ninglian", m_EffectParent, 0, "BG_UI_HunJiangRongLian_01", 1600);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22032);
        // Slots are cleared right after sending; in batch mode slots 2 and 3 stay locked.
        m_RightItemCtrl_1.SetSate(StarSoulEquipInfo.EState.Empty);
        if (!PlayerPreferenceData.IsOpenPiLiangRongLian)
        {
            m_RightItemCtrl_2.SetSate(StarSoulEquipInfo.EState.Empty);
            m_RightItemCtrl_3.SetSate(StarSoulEquipInfo.EState.Empty);
        }
    }

    //打包融炼
    void PiLiangRongLianOnClick()
    {
        // Switching mode saves the preference and resets the slots to that mode's layout.
        if (PlayerPreferenceData.IsOpenPiLiangRongLian)
        {
            PlayerPreferenceData.IsOpenPiLiangRongLian = false;
            m_BatchChoose.SetActive(false);
            m_RightItemCtrl_1.SetSate(StarSoulEquipInfo.EState.Empty);
            m_RightItemCtrl_2.SetSate(StarSoulEquipInfo.EState.Empty);
            m_RightItemCtrl_3.SetSate(StarSoulEquipInfo.EState.Empty);
        }
        else
        {
            PlayerPreferenceData.IsOpenPiLiangRongLian = true;
            m_BatchChoose.SetActive(true);
            m_RightItemCtrl_1.SetSate(StarSoulEquipInfo.EState.Empty);
            m_RightItemCtrl_2.SetSate(StarSoulEquipInfo.EState.Lock);
            m_RightItemCtrl_3.SetSate(StarSoulEquipInfo.EState.Lock);
        }
    }

    void PlayEffect()
    {
        if (null == HunJiang)
        {
            HunJiang = new Dictionary<int, int>();
        }
        // Counts how often each id occurs in RongLianItemID, so [7, 7, 9] shows tips for 7 with 2
        // and for 9 with 1.
        HunJiang.Clear();
        int itmCount = 0;
        var itemReList = GameManager.gameManager.PlayerDataPool.StarSoulData.RongLianItemID;
        for (int i = 0; i < itemReList.Count; ++i)
        {
            if (HunJiang.ContainsKey(itemReList[i])
                && HunJiang.TryGetValue(itemReList[i], out itmCount))
            {
                HunJiang[itemReList[i]] = itmCount + 1;
            }
            else
            {
                HunJiang.Add(itemReList[i], 1);
            }
        }
        foreach (var key in HunJiang.Keys)
        {
            MessageTipManager.ShowItemTips(key, HunJiang[key]);
        }

        // Clears the stored result so the same tips are not shown again.
        GameManager.gameManager.PlayerDataPool.StarSoulData.ClearRongLianData();
    }
}
