/*
 * Shows up to five currency counters for the player, each slot bound to a currency type set by
 * InitBtn, and keeps them current through currency-update events. Awake collects the five slot
 * objects and the tip offset from the attribute list and routes every slot's click to OnClickAdd.
 * InitBtn must run before counts appear, because it fills the label, icon and plus-sign lists that
 * every update reads. Each update event then redraws the first slot holding its currency type.
 * Clicking a slot opens the recharge panel or shows an item tip for a fixed item id, depending on
 * the slot's currency.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.Item;
using Games.LogicObj;

/// <summary>
/// description:UI金钱显示
/// create date:2016/11/04
/// </summary>
public class UIMoneyOpt : ComponentBase
{
    /// <summary>
    /// After Awake this holds five slot objects. Index i here lines up with index i in the label,
    /// icon, plus-sign and currency-type lists.
    /// </summary>
    public List<GameObject> m_lstItem = new List<GameObject>();
    /// <summary>
    /// InitBtn fills this with five entries; MONEYTYPE.NUMBER marks an unused slot.
    /// </summary>
    List<MONEYTYPE> m_lstMoneyType = new List<MONEYTYPE>();
    List<UILabel> m_lstLbl = new List<UILabel>();
    List<UISprite> m_lstSprite = new List<UISprite>();
    /// <summary>
    /// Plus-sign sprites, one per slot, shown or hidden by InitBtnAddShow.
    /// </summary>
    List<UISprite> m_addSprite = new List<UISprite>();

    /// <summary>
    /// tips位置偏移
    /// </summary>
    public Vector3 m_TipsOffset = new Vector3(-78f, 22f);

    UIAnchor anchor;

    public override void Awake()
    {
        AttributeList script = GetAttrList();
        // The attribute list must supply at least five objects and two int values. The two ints
        // overwrite the field's default tip offset.
        m_lstItem.Add(script.m_lstGameObj[0]);
        m_lstItem.Add(script.m_lstGameObj[1]);
        m_lstItem.Add(script.m_lstGameObj[2]);
        m_lstItem.Add(script.m_lstGameObj[3]);
        m_lstItem.Add(script.m_lstGameObj[4]);
        m_TipsOffset.x = script.m_lstIntValue[0];
        m_TipsOffset.y = script.m_lstIntValue[1];

        for (int idx = 0; idx < m_lstItem.Count; ++idx)
        {
            // All slots share one click handler, which identifies the clicked slot by comparing
            // object references.
            UIEventListener.Get(m_lstItem[idx]).onClick = OnClickAdd;
        }

        anchor = gameObject.GetComponent<UIAnchor>();
    }

    public override void OnReUse()
    {
        // Reuse and recycle call the enable and disable logic, so the event registrations follow
        // the object's pooled lifetime.
        base.OnReUse();
        OnEnable();
    }

    public override void OnRecle()
    {
        base.OnRecle();
        OnDisable();
    }
    public override void OnEnable()
    {
        // Counts are redrawn before the handlers are registered, so they are current even if no
        // update event arrives. If InitBtn has not run yet, the type list is empty and this draws
        // nothing.
        RefreshAll();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBindGold, SetBindMoney);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateUnBindGold, SetMoney);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateYuanBao, SetYuanBao);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSense, SetSense);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdatePetPoint, SetPetPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateGuildMoney, SetGuildContribution);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateVitality, SetVitality);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdataChivalrousMoney, SetChivalrous);
        // The card score and pvp money events carry an int, so they use the generic overload.
        // Their handlers ignore the value and re-read the stored amount instead.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateCardScore, SetCard);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdatePvpMoney, SetPvpMoney);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdataTeamMoney, SetTeamMoney);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBindYuanBao, SetBindYuanBao);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdataJuHunExp, SetJuHunExp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdataCopySceneScore, SetCopySceneScore);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdataJuHunStone, SetJuHunStone);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdataJuHunSpar, SetJuHunSpar);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateFuLingMoney, UpdateFuLingMoney);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateLingBaoPoint, UpdateLingBaoPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateJieYuanPoint, UpdateJieYuanPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateRuneExpAndSpar, UpdateRuneSpar);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSoulPowerGold, UpdateSoulPowerGold);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSoulPowerWood, UpdateSoulPowerWood);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSoulPowerWater, UpdateSoulPowerWater);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSoulPowerFire, UpdateSoulPowerFire);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSoulPowerSoil, UpdateSoulPowerSoil);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateCardExpanedMoney, UpdateCardExpanedMoney);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateWuHunNewPoint, SetWuHunNewPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateOldGoldItemPoint, UpdateOldGoldItemPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTianYu, UpdateTianYu);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateRealPayVoucher, UpdateRealPayVoucher);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMoYuPoint, UpdateMoYuPoint);
    }
    public override void OnDisable()
    {
        // Each registration in OnEnable has a matching removal here with the same event type,
        // handler and overload.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBindGold, SetBindMoney);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateUnBindGold, SetMoney);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateYuanBao, SetYuanBao);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSense, SetSense);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdatePetPoint, SetPetPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateGuildMoney, SetGuildContribution);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateVitality, SetVitality);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdataChivalrousMoney, SetChivalrous);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateCardScore, SetCard);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdatePvpMoney, SetPvpMoney);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdataTeamMoney, SetTeamMoney);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBindYuanBao, SetBindYuanBao);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdataJuHunExp, SetJuHunExp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdataJuHunStone, SetJuHunStone);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdataCopySceneScore, SetCopySceneScore);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdataJuHunSpar, SetJuHunSpar);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateFuLingMoney, UpdateFuLingMoney);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateLingBaoPoint, UpdateLingBaoPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateJieYuanPoint, UpdateJieYuanPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateRuneExpAndSpar, UpdateRuneSpar);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSoulPowerGold, UpdateSoulPowerGold);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSoulPowerWood, UpdateSoulPowerWood);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSoulPowerWater, UpdateSoulPowerWater);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSoulPowerFire, UpdateSoulPowerFire);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSoulPowerSoil, UpdateSoulPowerSoil);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateCardExpanedMoney, UpdateCardExpanedMoney);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateWuHunNewPoint, SetWuHunNewPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateOldGoldItemPoint, UpdateOldGoldItemPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTianYu, UpdateTianYu);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateRealPayVoucher, UpdateRealPayVoucher);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMoYuPoint, UpdateMoYuPoint);
    }

    public override void OnDestroy()
    {
        // Removes the same handlers on destruction.
        OnDisable();
    }

    /// <summary>
    /// Each handler below redraws only the slot showing its type. If no slot holds that type,
    /// nothing changes.
    /// </summary>
    void SetBindMoney()
    {
        SetMoneyCount(MONEYTYPE.BIND_GOLD);
    }
    

    void SetMoney()
    {
        SetMoneyCount(MONEYTYPE.GOLD);
    }

    void SetYuanBao()
    {
        SetMoneyCount(MONEYTYPE.YUANBAO);
    }

    void SetBindYuanBao()
    {
        SetMoneyCount(MONEYTYPE.BIND_YUANBAO);
    }

    void SetSense()//灵气
    {
        SetMoneyCount(MONEYTYPE.SENSE);
    }

    void SetPetPoint()
    {
        SetMoneyCount(MONEYTYPE.PET_POINT);
    }
    void SetGuildContribution()
    {
        SetMoneyCount(MONEYTYPE.GUILD_CONTRIBUTION);
    }
    void SetVitality()//活力
    {
        SetMoneyCount(MONEYTYPE.VITALITY);
    }

    /// <summary>
    /// 设置侠义值
    /// </summary>
    void SetChivalrous()
    {
        SetMoneyCount(MONEYTYPE.CHIVALROUS);
    }

    /// <summary>
    /// 设置竞技点
    /// </summary>
    void SetCard(int cardMoney)
    {
        // The event's int is unused; the label shows the amount stored in the player data pool.
        SetMoneyCount(MONEYTYPE.CARD_MONEY);
    }

    /// <summary>
    /// 设置武勋
    /// </summary>
    void SetPvpMoney(int pvpMoney)
    {
        SetMoneyCount(MONEYTYPE.PVP_MONEY);
    }

    void SetTeamMoney()
    {
        SetMoneyCount(MONEYTYPE.TEAM_MONEY);
    }

    void SetJuHunExp()
    {
        SetMoneyCount(MONEYTYPE.JUHUN_EXP);
    }
    void SetCopySceneScore()
    {
        SetMoneyCount(MONEYTYPE.COPY_SCENE_SCORE);
    }
    void SetJuHunStone()
    {
        SetMoneyCount(MONEYTYPE.JUHUN_STONE);
    }
    void SetJuHunSpar()
    {
        SetMoneyCount(MONEYTYPE.JUHUN_SPAR);
    }

    void SetWuHunNewPoint()
    {
        SetMoneyCount(MONEYTYPE.WUHUN_NEW_POINT);
    }

    /// <summary>
    /// 更新符灵妖值
    /// </summary>
    void UpdateFuLingMoney()
    {
        // One event refreshes both types, since either of them may be assigned to a slot.
        SetMoneyCount(MONEYTYPE.FULING_YAOYUAN);
        SetMoneyCount(MONEYTYPE.FULING_YAOJING);
    }

    /// <summary>
    /// 更新聚灵阵积分
    /// </summary>
    void UpdateLingBaoPoint()
    {
        // One event redraws all five point types; only those actually placed in a slot change.
        SetMoneyCount(MONEYTYPE.LINGBAO_POINT_ONE);
        SetMoneyCount(MONEYTYPE.LINGBAO_POINT_TWO);
        SetMoneyCount(MONEYTYPE.LINGBAO_POINT_THREE);
        SetMoneyCount(MONEYTYPE.LINGBAO_POINT_FOUR);

        SetMoneyCount(MONEYTYPE.LINGBAO_POINT_FIVE);
    }

    /// <summary>
    /// 刷新符文经验和符文碎片
    /// </summary>
    void UpdateRuneSpar()
    {
        SetMoneyCount(MONEYTYPE.RUNE_SPAR);
        SetMoneyCount(MONEYTYPE.RUNE_EXP);
    }

    void UpdateJieYuanPoint()
    {
        SetMoneyCount(MONEYTYPE.JIEYUAN_POINT);
    }

    void UpdateSoulPowerGold()
    {
        SetMoneyCount(MONEYTYPE.SOUL_POWER_GOLD);
    }

    void UpdateSoulPowerWood()
    {
        SetMoneyCount(MONEYTYPE.SOUL_POWER_WOOD);
    }

    void UpdateSoulPowerWater()
    {
        SetMoneyCount(MONEYTYPE.SOUL_POWER_WATER);
    }

    void UpdateSoulPowerFire()
    {
        SetMoneyCount(MONEYTYPE.SOUL_POWER_FIRE);
    }
    void UpdateSoulPowerSoil()
    {
        SetMoneyCount(MONEYTYPE.SOUL_POWER_SOIL);
    }

    void UpdateCardExpanedMoney()
    {
        // One event redraws all four expand-money types; types not in any slot are skipped by
        // SetMoneyCount.
        SetMoneyCount(MONEYTYPE.CARD_EXPAND_MONEY_ONE);
        SetMoneyCount(MONEYTYPE.CARD_EXPAND_MONEY_TWO);
        SetMoneyCount(MONEYTYPE.CARD_EXPAND_MONEY_THREE);
        SetMoneyCount(MONEYTYPE.CARD_EXPAND_MONEY_FOUR);
    }

    void UpdateOldGoldItemPoint()
    {
        SetMoneyCount(MONEYTYPE.OLD_GOLD_ITEM_POINT);
    }

    void UpdateTianYu()
    {
        SetMoneyCount(MONEYTYPE.TIAN_YU);
    }

    void UpdateRealPayVoucher()
    {
        SetMoneyCount(MONEYTYPE.REAL_PAY_YUANBAO);
    }

    void UpdateMoYuPoint()
    {
        SetMoneyCount(MONEYTYPE.MOYU_POINT);
    }

    /// <summary>
    /// 初始化显示货币的UI
    /// </summary>
    /// <param name="eMoney1"></param>
    /// <param name="eMoney2"></param>
    /// <param name="eMoney3"></param>
    /// <param name="eMoney4"></param>
    public void InitBtn(
        MONEYTYPE eMoney1
        , MONEYTYPE eMoney2 = MONEYTYPE.NUMBER
        , MONEYTYPE eMoney3 = MONEYTYPE.NUMBER
        , MONEYTYPE eMoney4 = MONEYTYPE.NUMBER
        , MONEYTYPE eMoney5 = MONEYTYPE.NUMBER)
    {
        // Caches each slot's label, the icon under child 0 and the plus sign under child 2, so the
        // slot objects must keep that child order.
        for (int i = 0; i < m_lstItem.Count; ++i)
        {
            Transform tabTra = m_lstItem[i].transform;
            m_lstLbl.Add(m_lstItem[i].GetComponentInChildren<UILabel>());
            m_lstSprite.Add(tabTra.GetChild(0).GetComponentInChildren<UISprite>());
            m_addSprite.Add(tabTra.GetChild(2).GetComponentInChildren<UISprite>());
        }
        // The five types map by position onto the five slots, and omitted parameters default to
        // NUMBER, which hides the slot. For example, InitBtn(GOLD, YUANBAO) shows slots 0 and 1
        // and hides slots 2-4.
        m_lstMoneyType.Clear();
        m_lstMoneyType.Add(eMoney1);
        m_lstMoneyType.Add(eMoney2);
        m_lstMoneyType.Add(eMoney3);
        m_lstMoneyType.Add(eMoney4);
        m_lstMoneyType.Add(eMoney5);
        for (int i = 0; i < m_lstItem.Count; ++i)
        {
            SetMoneyInfo(i);
        }
    }

    /// <summary>
    /// 刷新全部数据
    /// </summary>
    public void RefreshAll()
    {
        // Unused slots are skipped. Each remaining slot re-reads its amount and reformats its
        // label.
        for (int i = 0; i < m_lstMoneyType.Count; ++i)
        {
            if (m_lstMoneyType[i]!= MONEYTYPE.NUMBER)
            {
                SetMoneyCount(i, m_lstMoneyType[i]);
            }
        }
    }

    /// <summary>
    /// 初始化是否显示加号
    /// </summary>
    /// <param name="show1"></param>
    /// <param name="show2"></param>
    /// <param name="show3"></param>
    /// <param name="show4"></param>
    public void InitBtnAddShow(bool show1 = true, bool show2 = true, bool show3 = true, bool show4 = true, bool show5 = false)
    {
        // The defaults show the plus sign on the first four slots and hide it on the fifth. The
        // sprite lists must already be filled by InitBtn, since they are indexed directly.
        List<bool> showlst = new List<bool>();
        showlst.Add(show1);
        showlst.Add(show2);
        showlst.Add(show3);
        showlst.Add(show4);
        showlst.Add(show5);
        for (int i = 0; i < m_lstItem.Count; ++i)
        {
            // A slot that is inactive, for example one hidden by InitBtn for NUMBER, never shows
            // its plus sign, whatever flag is passed.
            m_addSprite[i].enabled = (m_lstItem[i] != null) && (m_lstItem[i].activeSelf) && showlst[i];
        }
    }

    void SetMoneyCount(MONEYTYPE eMoney)
    {
        for (int i = 0; i < m_lstMoneyType.Count; ++i)
        {
            // Stops at the first match. If the same type sits in two slots, events refresh only
            // the earlier one, while RefreshAll still updates both.
            if (m_lstMoneyType[i] == eMoney)
            {
                SetMoneyCount(i, eMoney);
                break;
            }
        }
    }

    /// <summary>
    /// 设置钱币小于万亿
    /// </summary>
    /// <param name="nIdx"></param>
    /// <param name="eMoney"></param>
    void SetMoneyCount(int nIdx, MONEYTYPE eMoney)
    {
        // Out-of-range indices are ignored, which also covers calls made before InitBtn filled the
        // label list.
        if(nIdx >= 0 && nIdx < m_lstLbl.Count)
        {
            // Picks a unit by magnitude and shows the truncated quotient with the matching format
            // string from Utils; integer division drops the remainder.
            long nMoneyCount = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)eMoney);
            if(nMoneyCount / 10000000000000000 > 0)
            {
                // For example, 30,000,000,000,000,000 becomes 3 with the YiYi format.
                nMoneyCount /= 10000000000000000;
                m_lstLbl[nIdx].text = string.Format(Utils.YiYi, nMoneyCount);
            }
            else if(nMoneyCount / 1000000000000 > 0)
            {
                // For example, 5,400,000,000,000 becomes 5 with the WanYi format.
                nMoneyCount /= 1000000000000;
                m_lstLbl[nIdx].text = string.Format(Utils.WanYi, nMoneyCount);
            }
            else if(nMoneyCount / 100000000 > 0)
            {
                // For example, 250,000,000 becomes 2 with the Yi format.
                nMoneyCount /= 100000000;
                m_lstLbl[nIdx].text = string.Format(Utils.Yi, nMoneyCount);
            }
            else if(nMoneyCount / 1000000> 0)
            {
                // This band starts at 1,000,000 but divides by 10,000. For example, 2,345,678
                // becomes 234 with the Wan format.
                nMoneyCount /= 10000;
                m_lstLbl[nIdx].text = string.Format(Utils.Wan, nMoneyCount);
            }

            else
            {
                // Below 1,000,000, including zero and negative amounts, the full number is shown;
                // 999,999 stays as is.
                m_lstLbl[nIdx].text = nMoneyCount.ToString();
            }
        }
    }

    /// <summary>
    /// 根据货币类型设置文字
    /// </summary>
    /// <param name="nIdx"></param>
    void SetMoneyInfo(int nIdx)
    {
        if (nIdx < 0 || nIdx > m_lstMoneyType.Count)
        {
            return;
        }
        MONEYTYPE eMoneyType = m_lstMoneyType[nIdx];
        // A NUMBER slot is deactivated and gets no count or icon.
        if (MONEYTYPE.NUMBER == eMoneyType)
        {
            m_lstItem[nIdx].SetActive(false);
            return;
        }
        m_lstItem[nIdx].SetActive(true);
        SetMoneyCount(nIdx, eMoneyType);
        // The icon is changed only when Utils returns a name, so a type without one keeps the
        // sprite already on the slot.
        string sIcon = Utils.GetMoneyIcon(eMoneyType);
        if (!string.IsNullOrEmpty(sIcon))
        {
            m_lstSprite[nIdx].spriteName = sIcon;
        }
    }

    #region 点击"+"号按钮
    /// <summary>
    /// 添加货币按钮
    /// </summary>
    public void OnClickAdd(GameObject obj)
    {
        // The sound plays on every slot click, even when the slot's type has no action.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        for (int i = 0; i < m_lstItem.Count; i++)
        {
            if (obj == m_lstItem[i])
            {
                // -1 means no tip. Types that set an id show the tip for that fixed item; GOLD,
                // YUANBAO and TIAN_YU call their own handlers; any other type does nothing beyond
                // the sound.
                int itemId = -1;
                switch (m_lstMoneyType[i])
                {
                    case MONEYTYPE.GOLD:
                        {
                            OnAddMoneyBtnClick();
                        }
                        break;
                    case MONEYTYPE.BIND_GOLD:
                        {
                            itemId = 107000059;
                        }
                        break;
                    case MONEYTYPE.YUANBAO:
                        OnAddYuanBaoBtnClick();
                        break;
                    case MONEYTYPE.BIND_YUANBAO:
                        itemId = 107000058;
                        break;
                                        
                    case MONEYTYPE.RUNE_SPAR:
                        itemId = 160000029;
                        break;

                    case MONEYTYPE.RUNE_EXP:
                        itemId = 160000023;
                        break;

                    //竞技点
                    case MONEYTYPE.CARD_MONEY:
                        itemId = 160000008;
                        break;

                    //聚魂经验
                    case MONEYTYPE.JUHUN_EXP:
                        itemId = 160000062;
                        break;

                    //聚魂石
                    case MONEYTYPE.JUHUN_STONE:
                        itemId = 160000063;
                        break;

                    //聚魂碎片
                    case MONEYTYPE.JUHUN_SPAR:
                        itemId = 160000064;
                        break;

                    case MONEYTYPE.LINGBAO_POINT_ONE:
                        itemId = 160010008;
                        break;
                    case MONEYTYPE.LINGBAO_POINT_TWO:
                        itemId = 160010009;
                        break;
                    case MONEYTYPE.LINGBAO_POINT_THREE:
                        itemId = 160010010;
                        break;
                    case MONEYTYPE.LINGBAO_POINT_FOUR:
                        itemId = 160010011;
                        break;
                    case MONEYTYPE.LINGBAO_POINT_FIVE:
                        itemId = 160010012;
                        break;

                    case MONEYTYPE.ZHENBAO_POINT:
                        itemId = 160000069;
                        break;

                    //魂力
                    case MONEYTYPE.SOUL_POWER_GOLD:
                        itemId = 160030001;
                        break;
                    case MONEYTYPE.SOUL_POWER_WOOD:
                        itemId = 160030002;
                        break;
                    case MONEYTYPE.SOUL_POWER_WATER:
                        itemId = 160030003;
                        break;
                    case MONEYTYPE.SOUL_POWER_FIRE:
                        itemId = 160030004;
                        break;
                    case MONEYTYPE.SOUL_POWER_SOIL:
                        itemId = 160030005;
                        break;

                    case MONEYTYPE.CARD_EXPAND_MONEY_ONE:
                        itemId = 103210004;
                        break;
                    case MONEYTYPE.CARD_EXPAND_MONEY_TWO:
                        itemId = 103210005;
                        break;
                    case MONEYTYPE.CARD_EXPAND_MONEY_THREE:
                        itemId = 103210006;
                        break;
                    case MONEYTYPE.CARD_EXPAND_MONEY_FOUR:
                        itemId = 103210007;
                        break;
                    case MONEYTYPE.TIAN_YU:
                        OnAddTianYuBtnClick();
                        break;
                    case MONEYTYPE.REAL_PAY_YUANBAO:  //充值点
                        itemId = 100040014;
                        break;

                    case MONEYTYPE.WUHUN_NEW_POINT:
                        itemId = 103000703;
                        break;
                }

                // Only the types that assigned an id reach the tip.
                if (itemId != -1)
                {
                    OnAddDefaultBtnClick(obj, itemId);
                }
            }
        }
    }

    /// <summary>
    /// Empty body, so clicking a gold slot only plays the sound.
    /// </summary>
    void OnAddMoneyBtnClick()
    {
        // 暂无来源input
    }

    void OnAddYuanBaoBtnClick()
    {
        // Does nothing when Utils reports that the player is in another world.
        if (Utils.IsInOtherWorld())
        {
            return;
        }
        // Opens the recharge panel only if it is not already open. Once shown, the callback passes
        // 0 to AddCacheUIInfo, where the tian yu handler passes 1.
        if (UIManager.GetUIByUIInfo(UIInfo.RMBRechargeMainPanel) == null)
        {
            UIManager.ShowUI(UIInfo.RMBRechargeMainPanel, ((bool bSync, object[] vParam) =>
            {
                UIManager.AddCacheUIInfo(0);
            }));
        }
    }

    /// <summary>
    /// 打开充值界面
    /// </summary>
    void OnAddTianYuBtnClick()
    {
        if (Utils.IsInOtherWorld())
        {
            return;
        }
        if (UIManager.GetUIByUIInfo(UIInfo.RMBRechargeMainPanel) == null)
        {
            UIManager.ShowUI(UIInfo.RMBRechargeMainPanel, ((bool bSync, object[] vParam) =>
            {
                UIManager.AddCacheUIInfo(1);
            }));
        }
    }

    void OnAddDefaultBtnClick(GameObject obj, int itemId)
    {
        // Creates a new item carrying only the id, which is then passed to the tip.
        CItem citem = new CItem();
        citem.ItemId = itemId;
        // The slot's world position is converted into the local space of the first UI root, where
        // the tip is placed.
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(obj.transform.position);//世界坐标转换为NGUI坐标
        // A slot left of -260 clamps the tip to x = -260 and lowers it by 30 instead of applying
        // the offset. For example, (-300, 200) becomes (-260, 170), while (100, 200) with an
        // offset of (-78, 22) becomes (22, 222).
        if (pos.x < -260)
        {
            pos.x = -260;
            pos.y -= 30;
        }
        else
        {
            pos += m_TipsOffset;
        }
        Singleton<TipsManager>.Instance.ShowCommonItemTips(citem, false, pos, false);
    }
    #endregion
}
