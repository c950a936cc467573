/*
 * Drives one row of a painting reward list: a level label, one normal reward slot and two paid
 * reward slots, where each slot shows either a plain item or a ZhanJia equipment piece. Awake
 * binds the UI pieces from the AttributeList once. InitItem then fills the row from a
 * Tab_ShenWangZhanJiaPaintingReward row and sets the mask, effects, click handlers and claimed
 * icons from the player's painting data, while UpdateInfo re-runs only the state part against the
 * stored m_Tab. Clicking a claimable slot plays a sound and sends a CG_GetPaintingReward request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.Item;

class PaintRewardItem : ComponentBase
{
    //级别
    private UILabel m_level;
    //普通奖励
    private UIItemCtrl m_normalItem;
    //付费物品奖励
    private UIItemCtrl m_payItem1;
    /// <summary>
    /// Second paid item slot, filled from index 1 of PayItemIdList.
    /// </summary>
    private UIItemCtrl m_payItem2;
    //战甲奖励
    private ZhanJiaItemCtrl m_normalZhanJia;
    //付费战甲1
    private ZhanJiaItemCtrl m_payZhanJia1;
    //付费战甲2
    private ZhanJiaItemCtrl m_payZhanJia2;

    //可领取特效
    private GameObject m_normalEffect;
    private GameObject m_payItemEffect1;
    private GameObject m_payItemEffect2;
    /// <summary>
    /// Each ZhanJia effect is toggled together with the matching item effect, so both variants of a
    /// slot always share one state.
    /// </summary>
    private GameObject m_normalZhanjiaEffect;
    private GameObject m_payZhanjiaEffect1;
    private GameObject m_payZhanjiaEffect2;

    //已领取特效
    private GameObject m_normalGetIcon;
    private GameObject m_payItemGetIcon1;
    private GameObject m_payItemGetIcon2;
    /// <summary>
    /// Normal claimed icons follow RewardLevelList, and both paid pairs follow PayRewardLevelList.
    /// </summary>
    private GameObject m_normalZhanjiaGetIcon;
    private GameObject m_payZhanjiaGetIcon1;
    private GameObject m_payZhanjiaGetIcon2;

    //未解锁遮罩
    private UISprite m_lockMask;

    /// <summary>
    /// Row last passed to InitItem. UpdateInfo reads its ID, so InitItem must run before
    /// UpdateInfo.
    /// </summary>
    private Tab_ShenWangZhanJiaPaintingReward m_Tab;
    /// <summary>
    /// Show-type bits looked up once in Awake and passed to every ChangeItem call.
    /// </summary>
    private int m_BitNum = 0;

    public override void Awake()
    {
        // 7601 is passed to the lookup as is. The result does not depend on the row, so it is
        // cached once.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);
        InitInspector();
        // Calls OnEnable by hand once the fields are bound, so it runs after InitInspector.
        // OnDestroy mirrors this with OnDisable.
        OnEnable();
    }
    
    /// <summary>
    /// Read through the global GameManager on every access, so each check sees the player data
    /// current at that moment.
    /// </summary>
    private SMDZhanJiaPainting ZhanJiaPaintingData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ZhanJiaData.ZhanJiaPaintingData;
        }
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void InitInspector()
    {
        // The prefab's AttributeList must hold at least 20 objects in this fixed order. A shorter
        // list throws ArgumentOutOfRangeException, and a missing UILabel or UISprite leaves that
        // field null.
        AttributeList mAttList = gameObject.transform.GetComponent<AttributeList>();
        List<GameObject> tAttList = mAttList.m_lstGameObj;
        m_level = tAttList[0].GetComponent<UILabel>();
        // Indexes 1-3 are item controls and 11-13 their ZhanJia counterparts. Effects (5-7, 14-16)
        // and claimed icons (8-10, 17-19) follow the same normal, pay 1, pay 2 order.
        m_normalItem = CheckAndAddComp<UIItemCtrl>(tAttList[1]);
        m_payItem1 = CheckAndAddComp<UIItemCtrl>(tAttList[2]);
        m_payItem2 = CheckAndAddComp<UIItemCtrl>(tAttList[3]);

        m_lockMask = tAttList[4].GetComponent<UISprite>();
        m_normalEffect = tAttList[5];
        m_payItemEffect1 = tAttList[6];
        m_payItemEffect2 = tAttList[7];

        m_normalGetIcon = tAttList[8];
        m_payItemGetIcon1 = tAttList[9];
        m_payItemGetIcon2 = tAttList[10];

        m_normalZhanJia = CheckAndAddComp<ZhanJiaItemCtrl>(tAttList[11]);
        m_payZhanJia1 = CheckAndAddComp<ZhanJiaItemCtrl>(tAttList[12]);
        m_payZhanJia2 = CheckAndAddComp<ZhanJiaItemCtrl>(tAttList[13]);

        m_normalZhanjiaEffect = tAttList[14];
        m_payZhanjiaEffect1 = tAttList[15];
        m_payZhanjiaEffect2 = tAttList[16];

        m_normalZhanjiaGetIcon = tAttList[17];
        m_payZhanjiaGetIcon1 = tAttList[18];
        m_payZhanjiaGetIcon2 = tAttList[19];
    }

    public void InitItem(Tab_ShenWangZhanJiaPaintingReward vTab, bool isShowMask = true)
    {
        m_Tab = vTab;
        // The level is the row ID modulo 1000, e.g. ID 2015 gives level 15. It is both displayed
        // and compared with PaintingLevel below.
        int tLevel = vTab.ID % 1000;
        m_level.text = tLevel.ToString();

        //初始化奖励物品
        m_normalItem.gameObject.SetActive(false);
        m_payItem1.gameObject.SetActive(false);
        m_payItem2.gameObject.SetActive(false);

        m_normalZhanJia.gameObject.SetActive(false);
        m_payZhanJia1.gameObject.SetActive(false);
        m_payZhanJia2.gameObject.SetActive(false);

        // -1 marks an empty normal slot.
        if (vTab.ItemId != -1)
        {
            // The item class decides which control shows the reward: ZhanJia equipment goes to the
            // ZhanJia control, anything else to the plain item control.
            EItemClass tItem = ItemTool.GetItemClass(vTab.ItemId);
            //战甲
            if (tItem == EItemClass.EIC_ShenWangZhanJia)
            {
                // The equipment takes Component from the equipment table and its count from the
                // reward row. It is shown with button, equipped mark and combat value turned off.
                SMDShenWangEquip tEquip = new SMDShenWangEquip();
                Tab_ShenWangZhanJiaEquip tEquipInfo = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vTab.ItemId);
                // With no equipment table row the whole method returns here. Any later slots stay
                // hidden, and the effects, mask, handlers and claimed icons stay as they were
                // before this call.
                if (tEquipInfo == null)
                {
                    return;
                }
                tEquip.TabId = vTab.ItemId;
                tEquip.Component = tEquipInfo.Component;
                tEquip.Num = vTab.ItemNum;

                m_normalZhanJia.IsShowBtn(false);
                m_normalZhanJia.IsEquiped(false);
                m_normalZhanJia.IsShowCombat(false);
                m_normalZhanJia.SetItem(tEquip);
                m_normalZhanJia.gameObject.SetActive(true);
                m_normalItem.gameObject.SetActive(false);
            }
            else
            {
                // Plain items are wrapped in a CItem and shown with the cached m_BitNum.
                CItem tData = new CItem();
                tData.ItemId = vTab.ItemId;
                tData.ItemCount = vTab.ItemNum;
                m_normalItem.ChangeItem(tData, m_BitNum);
                m_normalItem.gameObject.SetActive(true);
                m_normalZhanJia.gameObject.SetActive(false);
            }
        }
        else
        {
            m_normalItem.gameObject.SetActive(false);
            m_normalZhanJia.gameObject.SetActive(false);
        }

        // Both paid slots read the same index from PayItemIdList and PayItemNunList, so those
        // lists must have at least two entries and line up by index.
        if (vTab.PayItemIdList[0] != -1)
        {
            EItemClass tItem = ItemTool.GetItemClass(vTab.PayItemIdList[0]);
            //战甲
            if (tItem == EItemClass.EIC_ShenWangZhanJia)
            {
                SMDShenWangEquip tEquip = new SMDShenWangEquip();
                Tab_ShenWangZhanJiaEquip tEquipInfo = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vTab.PayItemIdList[0]);
                if (tEquipInfo == null)
                {
                    // Same early return as the normal slot: a missing table row stops the method
                    // here.
                    return;
                }
                tEquip.TabId = vTab.PayItemIdList[0];
                tEquip.Component = tEquipInfo.Component;
                tEquip.Num = vTab.PayItemNunList[0];

                m_payZhanJia1.IsShowBtn(false);
                m_payZhanJia1.IsEquiped(false);
                m_payZhanJia1.IsShowCombat(false);
                m_payZhanJia1.SetItem(tEquip);
                m_payZhanJia1.gameObject.SetActive(true);
                m_payItem1.gameObject.SetActive(false);
            }
            else
            {
                CItem tData = new CItem();
                tData.ItemId = vTab.PayItemIdList[0];
                tData.ItemCount = vTab.PayItemNunList[0];
                m_payItem1.ChangeItem(tData, m_BitNum);
                m_payItem1.gameObject.SetActive(true);
                m_payZhanJia1.gameObject.SetActive(false);
            }
        }
        else
        {
            m_payItem1.gameObject.SetActive(false);
            m_payZhanJia1.gameObject.SetActive(false);

        }

        // The second paid slot mirrors the first using index 1.
        if (vTab.PayItemIdList[1] != -1)
        {
            EItemClass tItem = ItemTool.GetItemClass(vTab.PayItemIdList[1]);
            //战甲
            if (tItem == EItemClass.EIC_ShenWangZhanJia)
            {
                SMDShenWangEquip tEquip = new SMDShenWangEquip();
                Tab_ShenWangZhanJiaEquip tEquipInfo = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vTab.PayItemIdList[1]);
                if (tEquipInfo == null)
                {
                    return;
                }
                tEquip.TabId = vTab.PayItemIdList[1];
                tEquip.Component = tEquipInfo.Component;
                tEquip.Num = vTab.PayItemNunList[1];

                m_payZhanJia2.IsShowBtn(false);
                m_payZhanJia2.IsEquiped(false);
                m_payZhanJia2.IsShowCombat(false);
                m_payZhanJia2.SetItem(tEquip);
                m_payZhanJia2.gameObject.SetActive(true);
                m_payItem2.gameObject.SetActive(false);
            }
            else
            {
                CItem tData = new CItem();
                tData.ItemId = vTab.PayItemIdList[1];
                tData.ItemCount = vTab.PayItemNunList[1];
                m_payItem2.ChangeItem(tData, m_BitNum);
                m_payItem2.gameObject.SetActive(true);
                m_payZhanJia2.gameObject.SetActive(false);
            }
        }
        else
        {
            m_payItem2.gameObject.SetActive(false);
            m_payZhanJia2.gameObject.SetActive(false);
        }

        // Effects and claimed icons are all reset before the state logic, so nothing from an
        // earlier call on this row stays visible.
        m_normalEffect.SetActive(false);
        m_payItemEffect1.SetActive(false);
        m_payItemEffect2.SetActive(false);

        m_normalZhanjiaEffect.SetActive(false);
        m_payZhanjiaEffect1.SetActive(false);
        m_payZhanjiaEffect2.SetActive(false);

        m_normalGetIcon.SetActive(false);
        m_payItemGetIcon1.SetActive(false);
        m_payItemGetIcon2.SetActive(false);

        m_normalZhanjiaGetIcon.SetActive(false);
        m_payZhanjiaGetIcon1.SetActive(false);
        m_payZhanjiaGetIcon2.SetActive(false);

        //取消点击回调
        m_normalItem.ClearListenerClick();
        m_payItem1.ClearListenerClick();
        m_payItem2.ClearListenerClick();

        m_normalZhanJia.SetBtnOnClickNone();
        m_payZhanJia1.SetBtnOnClickNone();
        m_payZhanJia2.SetBtnOnClickNone();

        //整体是否锁定
        if (!isShowMask)
        {
            m_lockMask.gameObject.SetActive(false);

            m_normalItem.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_normalZhanJia.SetNoneBtnOnClick();

            m_payItem1.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_payZhanJia1.SetNoneBtnOnClick();

            m_payItem2.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_payZhanJia2.SetNoneBtnOnClick();

        }
        else
        {
            m_lockMask.gameObject.SetActive(true);

            //等级不足
            if (ZhanJiaPaintingData.PaintingLevel < tLevel)
            {
                m_lockMask.height = 379;

                m_normalItem.SetBtnOnClickNoneBtnAndNoneGetPath();
                m_normalZhanJia.SetNoneBtnOnClick();

                m_payItem1.SetBtnOnClickNoneBtnAndNoneGetPath();
                m_payZhanJia1.SetNoneBtnOnClick();

                m_payItem2.SetBtnOnClickNoneBtnAndNoneGetPath();
                m_payZhanJia2.SetNoneBtnOnClick();
            }
            //等级足够
            else
            {
                //未付费
                if (ZhanJiaPaintingData.PaintingPayId == 0)
                {
                    m_lockMask.height = 218;

                    //没领一级奖励
                    if (!ZhanJiaPaintingData.RewardLevelList.Contains(vTab.ID))
                    {
                        m_normalEffect.SetActive(true);
                        m_normalZhanjiaEffect.SetActive(true);
                        // Both controls of the slot get the handler, although only one of them is
                        // active.
                        m_normalItem.SetButtonClick(onItemOnClick);
                        m_normalZhanJia.SetButtonClick(onItemOnClick);
                    }
                    else
                    {
                        m_normalEffect.SetActive(false);
                        m_normalZhanjiaEffect.SetActive(false);
                        m_normalItem.SetBtnOnClickNoneBtnAndNoneGetPath();
                        m_normalZhanJia.SetNoneBtnOnClick();
                    }

                    m_payItem1.SetBtnOnClickNoneBtnAndNoneGetPath();
                    m_payItem2.SetBtnOnClickNoneBtnAndNoneGetPath();
                    m_payZhanJia1.SetNoneBtnOnClick();
                    m_payZhanJia2.SetNoneBtnOnClick();
                }
                else
                {
                    m_lockMask.height = 0;
                    m_lockMask.gameObject.SetActive(false);

                    // Both paid slots share one claimed flag in PayRewardLevelList, so they are
                    // claimable or claimed together.
                    if (!ZhanJiaPaintingData.PayRewardLevelList.Contains(vTab.ID))
                    {
                        m_payItemEffect1.SetActive(true);
                        m_payZhanjiaEffect1.SetActive(true);
                        m_payItem1.SetButtonClick(onItemOnClick);
                        m_payZhanJia1.SetButtonClick(onItemOnClick);

                        m_payItemEffect2.SetActive(true);
                        m_payZhanjiaEffect2.SetActive(true);
                        m_payItem2.SetButtonClick(onItemOnClick);
                        m_payZhanJia2.SetButtonClick(onItemOnClick);
                    }
                    else
                    {
                        m_payItemEffect1.SetActive(false);
                        m_payZhanjiaEffect1.SetActive(false);
                        m_payItem1.SetBtnOnClickNoneBtnAndNoneGetPath();
                        m_payZhanJia1.SetNoneBtnOnClick();

                        m_payItemEffect2.SetActive(false);
                        m_payZhanjiaEffect2.SetActive(false);
                        m_payItem2.SetBtnOnClickNoneBtnAndNoneGetPath();
                        m_payZhanJia2.SetNoneBtnOnClick();
                    }

                    // The normal slot is judged on its own list. For example, a paid player who
                    // claimed only the normal reward still sees both paid slots glowing and
                    // clickable.
                    if (!ZhanJiaPaintingData.RewardLevelList.Contains(vTab.ID))
                    {
                        m_normalEffect.SetActive(true);
                        m_normalZhanjiaEffect.SetActive(true);
                        m_normalItem.SetButtonClick(onItemOnClick);
                        m_normalZhanJia.SetButtonClick(onItemOnClick);
                    }
                    else
                    {
                        m_normalEffect.SetActive(false);
                        m_normalZhanjiaEffect.SetActive(false);
                        m_normalItem.SetBtnOnClickNoneBtnAndNoneGetPath();
                        m_normalZhanJia.SetNoneBtnOnClick();
                    }
                }
            }
        }

        //更新领取状态
        m_normalGetIcon.SetActive(ZhanJiaPaintingData.RewardLevelList.Contains(vTab.ID) && isShowMask);
        m_payItemGetIcon1.SetActive(ZhanJiaPaintingData.PayRewardLevelList.Contains(vTab.ID) && isShowMask);
        m_payItemGetIcon2.SetActive(ZhanJiaPaintingData.PayRewardLevelList.Contains(vTab.ID) && isShowMask);

        m_normalZhanjiaGetIcon.SetActive(ZhanJiaPaintingData.RewardLevelList.Contains(vTab.ID) && isShowMask);
        m_payZhanjiaGetIcon1.SetActive(ZhanJiaPaintingData.PayRewardLevelList.Contains(vTab.ID) && isShowMask);
        m_payZhanjiaGetIcon2.SetActive(ZhanJiaPaintingData.PayRewardLevelList.Contains(vTab.ID) && isShowMask);
    }

    /// <summary>
    /// Refreshes the state for the row set by InitItem without rebuilding the slots, so m_Tab must
    /// be non-null. Unlike InitItem it takes no isShowMask and always applies the level and payment
    /// rules.
    /// </summary>
    public void UpdateInfo()
    {
        //初始化奖励物品

        int tLevel = m_Tab.ID % 1000;

        m_normalEffect.SetActive(false);
        m_payItemEffect1.SetActive(false);
        m_payItemEffect2.SetActive(false);

        m_normalZhanjiaEffect.SetActive(false);
        m_payZhanjiaEffect1.SetActive(false);
        m_payZhanjiaEffect2.SetActive(false);

        m_normalGetIcon.SetActive(false);
        m_payItemGetIcon1.SetActive(false);
        m_payItemGetIcon2.SetActive(false);

        m_normalZhanjiaGetIcon.SetActive(false);
        m_payZhanjiaGetIcon1.SetActive(false);
        m_payZhanjiaGetIcon2.SetActive(false);

        //取消点击回调
        m_normalItem.ClearListenerClick();
        m_payItem1.ClearListenerClick();
        m_payItem2.ClearListenerClick();

        m_normalZhanJia.SetBtnOnClickNone();
        m_payZhanJia1.SetBtnOnClickNone();
        m_payZhanJia2.SetBtnOnClickNone();

        //等级不足
        if (ZhanJiaPaintingData.PaintingLevel < tLevel)
        {
            m_lockMask.height = 379;
            m_lockMask.gameObject.SetActive(true);
            m_normalItem.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_normalZhanJia.SetNoneBtnOnClick();

            m_payItem1.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_payZhanJia1.SetNoneBtnOnClick();

            m_payItem2.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_payZhanJia2.SetNoneBtnOnClick();
        }
        //等级足够
        else
        {
            //未付费
            if (ZhanJiaPaintingData.PaintingPayId == 0)
            {
                m_lockMask.height = 218;
                m_lockMask.gameObject.SetActive(true);

                //没领一级奖励
                if (!ZhanJiaPaintingData.RewardLevelList.Contains(m_Tab.ID))
                {
                    m_normalEffect.SetActive(true);
                    m_normalZhanjiaEffect.SetActive(true);
                    m_normalItem.SetButtonClick(onItemOnClick);
                    m_normalZhanJia.SetButtonClick(onItemOnClick);
                }
                else
                {
                    m_normalEffect.SetActive(false);
                    m_normalZhanjiaEffect.SetActive(false);
                    m_normalItem.SetBtnOnClickNoneBtnAndNoneGetPath();
                    m_normalZhanJia.SetNoneBtnOnClick();
                }

                // Unpaid: both paid slots stay unclickable whether or not their rewards were
                // claimed.
                m_payItem1.SetBtnOnClickNoneBtnAndNoneGetPath();
                m_payItem2.SetBtnOnClickNoneBtnAndNoneGetPath();
                m_payZhanJia1.SetNoneBtnOnClick();
                m_payZhanJia2.SetNoneBtnOnClick();
            }
            else
            {
                m_lockMask.height = 0;
                m_lockMask.gameObject.SetActive(false);

                // As in InitItem, one PayRewardLevelList check drives both paid slots together.
                if (!ZhanJiaPaintingData.PayRewardLevelList.Contains(m_Tab.ID))
                {
                    m_payItemEffect1.SetActive(true);
                    m_payZhanjiaEffect1.SetActive(true);
                    m_payItem1.SetButtonClick(onItemOnClick);
                    m_payZhanJia1.SetButtonClick(onItemOnClick);

                    m_payItemEffect2.SetActive(true);
                    m_payZhanjiaEffect2.SetActive(true);
                    m_payItem2.SetButtonClick(onItemOnClick);
                    m_payZhanJia2.SetButtonClick(onItemOnClick);
                }
                else
                {
                    m_payItemEffect1.SetActive(false);
                    m_payZhanjiaEffect1.SetActive(false);
                    m_payItem1.SetBtnOnClickNoneBtnAndNoneGetPath();
                    m_payZhanJia1.SetNoneBtnOnClick();

                    m_payItemEffect2.SetActive(false);
                    m_payZhanjiaEffect2.SetActive(false);
                    m_payItem2.SetBtnOnClickNoneBtnAndNoneGetPath();
                    m_payZhanJia2.SetNoneBtnOnClick();
                }

                // The normal slot is checked separately, so a paid player can have the normal
                // reward claimable while the paid ones are already taken, or the reverse.
                if (!ZhanJiaPaintingData.RewardLevelList.Contains(m_Tab.ID))
                {
                    m_normalEffect.SetActive(true);
                    m_normalZhanjiaEffect.SetActive(true);
                    m_normalItem.SetButtonClick(onItemOnClick);
                    m_normalZhanJia.SetButtonClick(onItemOnClick);
                }
                else
                {
                    m_normalEffect.SetActive(false);
                    m_normalZhanjiaEffect.SetActive(false);
                    m_normalItem.SetBtnOnClickNoneBtnAndNoneGetPath();
                    m_normalZhanJia.SetNoneBtnOnClick();
                }
            }

            //更新领取状态
            m_normalGetIcon.SetActive(ZhanJiaPaintingData.RewardLevelList.Contains(m_Tab.ID));
            m_payItemGetIcon1.SetActive(ZhanJiaPaintingData.PayRewardLevelList.Contains(m_Tab.ID));
            m_payItemGetIcon2.SetActive(ZhanJiaPaintingData.PayRewardLevelList.Contains(m_Tab.ID));

            m_normalZhanjiaGetIcon.SetActive(ZhanJiaPaintingData.RewardLevelList.Contains(m_Tab.ID));
            m_payZhanjiaGetIcon1.SetActive(ZhanJiaPaintingData.PayRewardLevelList.Contains(m_Tab.ID));
            m_payZhanjiaGetIcon2.SetActive(ZhanJiaPaintingData.PayRewardLevelList.Contains(m_Tab.ID));
        }

    }

    /// <summary>
    /// The request carries only Type 2 and no slot or row data, so which slot was clicked makes no
    /// difference to what is sent. Sound 22021 is played first.
    /// </summary>
    private void onItemOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_GetPaintingReward getAll = new CG_GetPaintingReward();
        getAll.Type = 2;
        NetworkSystem.Instance.SendMessage(getAll);
    }
}
