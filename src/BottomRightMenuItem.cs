/*
 * Drives one entry of a bottom-right function menu, built from a Tab_BottomRightMenu table row.
 * InitItem must run first: it wires child objects from the AttributeList and stores the row and
 * column, and the red-point, tween and click code all read that state. A red-point event and
 * InitItem both call UpdateBottomMenuRedPoint, which maps the row ID to red-point keys and to
 * mission flags that control the red dot and the new icon. A click runs MenuBtnOnClick, which
 * opens the matching panel by row ID, often after choosing a starting tab. It then tells the
 * server to cancel the item's new icon when that icon's mission flag is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;

public class BottomRightMenuItem : ComponentBase 
{ 
    /// <summary>
    /// Sprite whose name comes from the row's Icon column, with a suffix for a few row IDs in
    /// InitItem.
    /// </summary>
    private UISprite m_FuncIcon;
    /// <summary>
    /// Red dot, switched only by UpdateBottomMenuRedPoint.
    /// </summary>
    private GameObject m_RedPoint;
    /// <summary>
    /// New-item marker, written by InitItem, UpdateBottomMenuRedPoint and MenuBtnOnClick, in that
    /// order of precedence over time.
    /// </summary>
    private GameObject m_NewIcon;
    /// <summary>
    /// Bubble that is hidden at init and again when the fitting entry is clicked.
    /// </summary>
    private GameObject m_AvatarPaoPao;

    /// <summary>
    /// Only MakePixelPerfect is called on this sprite; the row's name text goes to m_NameLabel
    /// instead.
    /// </summary>
    private UISprite m_ItemName;
    private UILabel m_NameLabel;

    /// <summary>
    /// Stays null until InitItem runs. The red-point handler and the click handler check it, so an
    /// event or click that arrives earlier does nothing.
    /// </summary>
    private Tab_BottomRightMenu m_MenuData;

    /// <summary>
    /// The three opening tweens all sit on the same child object, goList[5], and share the delay
    /// that InitShowTween sets.
    /// </summary>
    private TweenPosition m_OpenTweenPos;
    private TweenAlpha m_OpenTweenAlpha;
    private TweenScale m_OpenTweenScale;

    /// <summary>
    /// Closing tween on goList[6]; no delay is set on it here.
    /// </summary>
    private TweenPosition m_CloseTweenPos;

    public int Index { get; set; }
    /// <summary>
    /// The item's column in the menu grid; it sets the stagger of the opening animation.
    /// </summary>
    private int ColumnIndex = 0;
    /// <summary>
    /// Awake goes through OnEnable, so the red-point handler is registered as soon as the component
    /// wakes.
    /// </summary>
    public override void Awake()
    {
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBottomMenuRedPoint, UpdateBottomMenuRedPoint);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBottomMenuRedPoint, UpdateBottomMenuRedPoint);
    }

    /// <summary>
    /// OnDisable removes only the red-point handler, so an Event_AvatarPaoPao subscription survives
    /// disable and enable. It is dropped only here or when InitItem runs again.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AvatarPaoPao, AvatarPaoPao);
    }


    /// <summary>
    /// Reads children by fixed position in the AttributeList. goList needs at least seven entries
    /// (0–6), and m_lstLabel and m_lstUIButton need at least one each, or the List indexer throws.
    /// Reordering the prefab's lists silently swaps which object each field points to.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attributeList = transform.GetComponent<AttributeList>();
        List<GameObject> goList = attributeList.m_lstGameObj;
        m_FuncIcon = goList[0].GetComponent<UISprite>();
        m_RedPoint = goList[1];
        m_AvatarPaoPao = goList[2];
        m_ItemName = goList[3].GetComponent<UISprite>();
        m_NewIcon = goList[4];
        m_NameLabel = attributeList.m_lstLabel[0];


        List<UIButton> btnList = attributeList.m_lstUIButton;
        // Clearing before adding keeps one click handler even when InitItem runs again on a reused
        // item. Without it, each init would add another MenuBtnOnClick call per click.
        btnList[0].onClick.Clear();
        btnList[0].onClick.Add(new EventDelegate(MenuBtnOnClick));

        m_OpenTweenPos = goList[5].GetComponent<TweenPosition>();
        m_OpenTweenAlpha = goList[5].GetComponent<TweenAlpha>();
        m_OpenTweenScale = goList[5].GetComponent<TweenScale>();

        m_CloseTweenPos = goList[6].GetComponent<TweenPosition>();
    }

    /// <summary>
    /// Binds the item to a table row. It wires children, sets the animation delay, icon and name,
    /// and subscribes the fitting entry to the bubble event. It then computes the red dot and new
    /// icon, and finally recomputes the new icon from the row's linked function records.
    /// </summary>
    public void InitItem(Tab_BottomRightMenu vData, int nIndex, int nColumnIndex)
    {
        // Removing any earlier subscription first means a reused item that was the fitting entry
        // does not keep listening after it is rebound to another row.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AvatarPaoPao, AvatarPaoPao);

        InitInspector();
        m_MenuData = vData;
        Index = nIndex;
        this.ColumnIndex = nColumnIndex;

        // Relies on ColumnIndex assigned just above. Calling it earlier would use the previous
        // column's delay.
        InitShowTween();
        // These five row IDs use a suffixed sprite, e.g. Icon "abc" becomes "abc_small". All other
        // rows use Icon as it is.
        if (vData.ID == 34 || vData.ID == 36 || vData.ID == 37 || vData.ID == 32 || vData.ID == 33)
            m_FuncIcon.spriteName = m_MenuData.Icon + "_small";
        else
            m_FuncIcon.spriteName = m_MenuData.Icon;
        // Renames the GameObject to the row's Name, so the hierarchy shows which entry this is.
        transform.name = m_MenuData.Name;
        m_ItemName.MakePixelPerfect();
        UIManager.SetLabel(m_NameLabel, vData.Name);

        // Only the equip-fitting row subscribes to Event_AvatarPaoPao.
        if (vData.ID == (int)EBottomMenuFuncID.EqipFitting)
        {
            CEventManager.Instance.RegisterEvent(EEventType.Event_AvatarPaoPao, AvatarPaoPao);
        }
        m_AvatarPaoPao.SetActive(false);

        // Sets both markers from current red-point data. The block below may then overwrite
        // m_NewIcon with its own result.
        UpdateBottomMenuRedPoint();
        // A FunctionBaseID of -1 is treated as no linked function, and the new icon is then turned
        // off.
        if (vData.FunctionBaseID != -1)
        {
            var tabTarget = DataInstance<Tab_FunctionBase>.Instance.GetDataById(vData.FunctionBaseID);
            Tab_FunctionBase tabNew = null;
            // With no function record, it returns here and leaves m_NewIcon as
            // UpdateBottomMenuRedPoint set it.
            if (tabTarget == null)
            {
                return;
            }
            // bTabNew becomes true as soon as any sub-tab ID other than -1 exists, even if that ID
            // has no record. The row's own function is then not consulted below.
            bool bTabNew = false;
            bool bNew = false;
            var tabTargetUIInfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(vData.UIInfo);
            if (tabTargetUIInfo != null)
            {
                // Scans the UI's sub-tab function IDs. The first one that passes the range check,
                // has IsShowNewIcon set and whose mission flag is set turns the icon on and stops
                // the scan.
                for (int i = 0; i < tabTargetUIInfo.DimondTabFunctionIdList.Count; i++)
                {
                    if (tabTargetUIInfo.DimondTabFunctionIdList[i] == -1)
                        continue;
                    bTabNew = true;
                    tabNew = DataInstance<Tab_FunctionBase>.Instance.GetDataById(tabTargetUIInfo.DimondTabFunctionIdList[i]);
                    if (tabNew == null)
                        continue;
                    // Only MFId values from 400 to 799 inclusive are treated as mission flags
                    // here. For example, 399 and 800 are skipped.
                    if (tabNew.MFId >= 400 && tabNew.MFId <= 799)
                        if (tabNew.IsShowNewIcon)
                            if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)tabNew.MFId))
                            {
                                bNew = true;
                                break;
                            }
                }
            }
            // With no usable sub-tab list, it falls back to the row's own function record under
            // the same range and IsShowNewIcon rules.
            if (!bTabNew)
            {
                if (tabTarget.MFId >= 400 && tabTarget.MFId <= 799)
                {
                    if (tabTarget.IsShowNewIcon)
                    {
                        bNew = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)tabTarget.MFId);
                    }
                }
            }
            // Overrides the new-icon state that UpdateBottomMenuRedPoint set a few lines earlier.
            m_NewIcon.SetActive(bNew);
        }
        else
            m_NewIcon.SetActive(false);
    }

    /// <summary>
    /// Delay in seconds is 0.01 + ColumnIndex × 0.07. Column 0 starts at 0.01 s and column 3 at
    /// 0.01 + 0.21 = 0.22 s, so columns appear one after another.
    /// </summary>
    void InitShowTween()
    {
        float firstDelayTime = 0.01f;
        float delayTime = firstDelayTime + ColumnIndex * 0.07f;

        m_OpenTweenPos.delay = delayTime;
        m_OpenTweenAlpha.delay = delayTime;
        m_OpenTweenScale.delay = delayTime;
    }

    /// <summary>
    /// Each tween is reset before PlayForward, so replaying the show animation starts again from
    /// its start values instead of from where the last run ended.
    /// </summary>
    public void PlayShowTween()
    {
        m_OpenTweenPos.ResetToBeginning();
        m_OpenTweenPos.PlayForward();
        m_OpenTweenAlpha.ResetToBeginning();
        m_OpenTweenAlpha.PlayForward();
        m_OpenTweenScale.ResetToBeginning();
        m_OpenTweenScale.PlayForward();
    }

    /// <summary>
    /// Only the position tween runs on hide. Alpha and scale are left as the show animation ended
    /// them.
    /// </summary>
    public void PlayHideTween()
    {
        m_CloseTweenPos.ResetToBeginning();
        m_CloseTweenPos.PlayForward();
    }

    /// <summary>
    /// Recomputes both markers from the shared red-point manager. A switch on the row ID maps it to
    /// one or more keys in m_OtherRedPointList, and a matching key sets bShow (red dot) or
    /// bNewIcon. A row ID with no case, such as 20, or the empty case 1, leaves the red dot off.
    /// The sub-tab mission-flag scan and the row-8 check then can only turn the new icon on.
    /// </summary>
    void UpdateBottomMenuRedPoint()
    {
        if (m_MenuData != null)
        {
            // Keys here are plain ints. Some cases compare them with literals and others with
            // EFunctionOpenFromServerKey values cast to int.
            List<int> lstValue = GameManager.gameManager.m_UpAndRedPointManager.m_OtherRedPointList;
            List<int> upAndRList = GameManager.gameManager.m_UpAndRedPointManager.m_UpAndRedPointList;

            bool bShow = false;
            bool bNewIcon = false;
            switch (m_MenuData.ID)
            {
                case 1://游戏设置
                {
                    break;
                }
                // Any of keys 2, 15, 21, 41 or 47 lights the red dot. Key 118 or the
                // GameManager.PeiShiOpRedPoint flag lights the new icon instead.
                case 2://个人信息
                {
                    if (lstValue.Contains(2))
                        bShow = true;
                    if (lstValue.Contains(118))
                        bNewIcon = true;

                    if (lstValue.Contains(15))
                        bShow = true;
                    if(lstValue.Contains(21))
                        bShow = true;
                    if(lstValue.Contains(41))
                        bShow = true;
                    if(lstValue.Contains(47))
                        bShow = true;
                    if(GameManager.PeiShiOpRedPoint)
                        bNewIcon = true;
                    break; 
                }
                case 3://技能
                {
                    if (lstValue.Contains(9))
                        bShow = true;
                     break; 
                }
                case 4://神器
                {
                    if (lstValue.Contains(14))
                        bShow = true;
                     break; 
                }
                case 5://翅膀
                {
                    if (lstValue.Contains(7))
                        bShow = true;
                    break;
                }
                case 6://坐骑 （幻兽）
                {
                    if (lstValue.Contains(5))
                        bShow = true;
                    break;
                }
                // This is the one case that also reads m_UpAndRedPointList: key 11 in the other
                // list or key 1 in this one lights the dot.
                case 7://灵谱
                {
                    if (lstValue.Contains(11))
                        bShow = true;
                    if (upAndRList.Contains(1))
                        bShow = true;
                    break;
                }
                case 8://装备
                {
                    if(lstValue.Contains(12))
                        bShow = true;
                    break;
                }
                case 9://神纹             
                {
                    if (lstValue.Contains(4))
                        bShow = true;
                     break; 
                }
                case 10://境界
                {
                    if (lstValue.Contains(0))
                        bShow = true;
                    break;
                }
                case 11://卡牌
                {
                    if (lstValue.Contains(6))
                        bShow = true;
                    break;
                }
                case 12://军团
                {
                    if (lstValue.Contains(3))
                        bShow = true;
                    break; 
                }
                case 13://血脉
                {
                    if (lstValue.Contains(16))
                        bShow = true;
                    break;
                }
                case 14://图鉴
                {
                    if (lstValue.Contains(40))
                        bShow = true;
                    break; 
                }
                // Key 17 drives the red dot and key 117 the new icon.
                case 15://外观
                {
                    if (lstValue.Contains(17))
                        bShow = true;
                    if (lstValue.Contains(117))
                        bNewIcon = true;
                    break;
                }
                case 16:
                {
                    if (lstValue.Contains(18))
                        bShow = true;
                    break; 
                }
                case 17:
                {
                    if (lstValue.Contains(20))
                        bShow = true;
                    break; 
                }
                case 18:
                {
                    if (lstValue.Contains(22))
                        bShow = true;
                    break; 
                }
                case 19:
                {
                    if (lstValue.Contains(24))
                        bShow = true;
                    break;
                }
                case 21:
                {
                    if (lstValue.Contains(29))
                        bShow = true;
                    break;
                }
                case 22:
                {
                    if (lstValue.Contains(30))
                        bShow = true;
                    break;
                }
                case 23:
                {
                    if(lstValue.Contains(31))
                        bShow=true;
                    break;
                }
                case 24:
                {
                    if (lstValue.Contains(42))
                        bShow = true;
                    break;
                }
                case 25:
                {
                    if(lstValue.Contains(43))
                        bShow = true;
                    break;
                }
                case 26:
                {
                    if(lstValue.Contains(44))
                        bShow = true;
                    break;
                }
                case 27:
                {
                    if(lstValue.Contains(45))
                        bShow = true;
                    break;
                }
                case 28:
                {
                    if(lstValue.Contains(48))
                        bShow = true;
                    break;
                }
                case 29:
                {
                    if(lstValue.Contains(46))
                        bShow = true;
                    break;
                }
                case 30:
                {
                    if(lstValue.Contains(49))
                        bShow = true;
                    break;
                }
                case 31:
                {
                    if(lstValue.Contains(50))
                        bShow = true;
                    break;
                }
                // Cases 32 to 37 match against EFunctionOpenFromServerKey members cast to int
                // rather than numeric literals.
                case 32:
                {
                    if(lstValue.Contains((int)EFunctionOpenFromServerKey.EFOSK_MaiDianNewDot_StarSoul))
                        bShow = true;
                    break;
                }
                case 33:
                {
                    if(lstValue.Contains((int)EFunctionOpenFromServerKey.EFOSK_MaiDianNewDot_GZLY))
                        bShow = true;
                    break;
                }
                case 34:
                {
                    if(lstValue.Contains((int)EFunctionOpenFromServerKey.EFOSK_RongYao))
                        bShow = true;
                    break;
                }
                case 35:
                {
                    if(lstValue.Contains((int)EFunctionOpenFromServerKey.EFOSK_SuitCollect))
                        bShow = true;
                    break;
                }
                case 36:
                {
                    if(lstValue.Contains((int)EFunctionOpenFromServerKey.EFOSK_Fated))
                        bShow = true;
                    break;
                }
                case 37:
                {
                    if(lstValue.Contains((int)EFunctionOpenFromServerKey.EFOSK_LongHun))
                        bShow = true;
                    break;
                }
            }
            // SetActive is called only when the state changes, which avoids needless activation
            // calls on every red-point event.
            if(m_RedPoint.activeSelf!=bShow)
            {
                m_RedPoint.SetActive(bShow);
            }
            //newicon
            var tabTargetUIInfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(m_MenuData.UIInfo);
            // Same sub-tab rules as InitItem, but without its fallback to the row's own function.
            // A missing UIInfo row or an all -1 list leaves bNewIcon as the switch set it.
            if (tabTargetUIInfo != null)
            {
                for (int i = 0; i < tabTargetUIInfo.DimondTabFunctionIdList.Count; i++)
                {
                    if (tabTargetUIInfo.DimondTabFunctionIdList[i] == -1)
                        continue;
                    var tabNew = DataInstance<Tab_FunctionBase>.Instance.GetDataById(tabTargetUIInfo.DimondTabFunctionIdList[i]);
                    if (tabNew == null)
                        continue;
                    if (tabNew.MFId >= 400 && tabNew.MFId <= 799)
                        if (tabNew.IsShowNewIcon)
                            if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)tabNew.MFId))
                            {
                                bNewIcon = true;
                                break;
                            }
                }
            }
            // Row 8 also shows the new icon when mission flag 1009 is set.
            if (m_MenuData.ID == 8)
            {
                if(GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)1009))
                    bNewIcon = true;
            }
            if (m_NewIcon.activeSelf != bNewIcon)
                m_NewIcon.SetActive(bNewIcon);
        }
    }
    /// <summary>
    /// Opens the panel for the row ID, then handles the new icon. The icon is cleared only when the
    /// row has a function record, no sub-tab ID other than -1, an MFId from 400 to 799 with
    /// IsShowNewIcon set, and a set mission flag.
    /// </summary>
    public void MenuBtnOnClick()
    {
        if (m_MenuData != null)
        {
            switch (m_MenuData.ID)
            {
                case 1://游戏设置
                    GameSetBtnOnClick();
                    break;
                case 2://个人信息（伙伴）
                    PersionBtnOnClick();
                    break;
                case 3://技能
                    SkillBtnOnClick();
                    break;
                case 4://神器
                    HeChengBtnOnClick();
                    break;
                case 5://翅膀  袍子
                    WingBtnOnClick();
                    break;
                case 6://坐骑
                    ZuoJiBtnOnClick();
                    break;
                case 7://灵谱
                    LingPuBtnOnClick();
                    break;
                case 8://装备
                    EquipBtnOnClick();
                    break;
                case 9://神纹
                    ShenWenBtnOnClick();
                    break;
                case 10://境界
                    RealmBtnOnClick();
                    break;
                case 11://卡牌
                    CardBtnOnClick();
                    break;
                case 12://军团
                    // Rows 12, 23, 29 and 30 open only when Utils.IsInOtherWorld(true, 0) returns
                    // false; otherwise the click opens nothing. The new-icon handling below still
                    // runs.
                    if (!Utils.IsInOtherWorld(true, 0))
                        GuildBtnOnClick();
                    break;
                case 13://血脉
                    BloodBtnOnClick();
                    break;
                case 14://图鉴
                    // Caches tab 1 for UIBag before showing DiamondWieldUI, which
                    // PersionBtnOnClick also opens with its own cached tab.
                    UIManager.AddCacheUIInfoToUI(UIInfo.UIBag, 1);
                    UIManager.ShowUI(((int)EClientUIID.DiamondWieldUI), null);
                    break;
                case 15://装扮
                    FittingBtnOnClick();
                    break;
                case 16://神兽
                    ShenShouBtnOnClick();
                    break;
                case 17://本源
                    BenYuanBtnOnClick();
                    break;
                case 18://结缘
                    JieYuanBtnOnClick();
                    break;
                case 19://星魂
                    StarSoulBtnOnClick();
                    break;
                case 21://灵纲
                    LingGangBtnOnClick();
                    break;
                case 22:
                    ArtifactBtnOnClick();
                    break;
                case 23://婚宴
                    if (!Utils.IsInOtherWorld(true, 0))
                        MarryBtnOnClick();
                    break;
                case 24://战斗宠物
                    WarPetBtnOnClick();
                    break;
                case 25:
                    SoulPowerBtnOnClick();
                    break;
                case 26:
                    QiYuanBtnOnClick();
                    break;
                case 27:
                    JiLingBtnOnClick();
                    break;
                case 28:
                    HuaShenBtnOnClick();
                    break;
                case 29:
                    if (!Utils.IsInOtherWorld(true, 0))
                        DiaBtnOnClick();
                    break;
                case 30:
                    if (!Utils.IsInOtherWorld(true, 0))
                        ShenWangDianBtnOnClick();
                    break;
                case 31:
                    GuShenBtnOnClick();
                    break;
                case 32:
                    MaiDianStarSoulBtnOnClick();
                    break;
                case 33:
                    MaiDianGZLYBtnOnClick();
                    break;
                case 34:
                    RongYaoAwakeBtnOnClick();
                    break;
                case 35:
                    CollectSuitBtnOnClick();
                    break;
                case 36:
                    DestinyBloodBtnOnClick();
                    break;
                case 37:
                    LongHunBtnOnClick();
                    break;
                // Unlisted IDs, including 20, open nothing but still reach the new-icon handling
                // below.
                default: break;
            }
            if (m_MenuData.FunctionBaseID != -1)
            {
                var tabTarget = DataInstance<Tab_FunctionBase>.Instance.GetDataById(m_MenuData.FunctionBaseID);
                if (tabTarget == null)
                {
                    return;
                }
                bool bNew = false;
                var tabTargetUIInfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(m_MenuData.UIInfo);
                if (tabTargetUIInfo != null)
                {
                    // Unlike the scan in InitItem, any sub-tab ID other than -1 is enough here,
                    // with no record lookup. Rows with such sub-tabs therefore never send the
                    // cancel request from this method.
                    for (int i = 0; i < tabTargetUIInfo.DimondTabFunctionIdList.Count; i++)
                    {
                        if (tabTargetUIInfo.DimondTabFunctionIdList[i] == -1)
                            continue;
                        bNew = true;
                        break;
                    }
                }
                if (!bNew)
                {
                    if (tabTarget.MFId >= 400 && tabTarget.MFId <=799)
                    {
                        if (tabTarget.IsShowNewIcon)
                        {
                            if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)tabTarget.MFId))
                            {
                                // The request carries only the MFId. The icon is hidden locally
                                // right away, without waiting for any reply.
                                CG_CancelNewIcon_Ask msg = new CG_CancelNewIcon_Ask();
                                msg.MFId = tabTarget.MFId;
                                NetworkSystem.Instance.SendMessage(msg);
                                if (m_NewIcon.activeSelf)
                                    m_NewIcon.SetActive(false);
                            }
                        }
                    }
                }
            }
        }
    }

    private void GameSetBtnOnClick()
    {
        UIManager.ShowUI(((int)EClientUIID.GameSetUI), null);
    }

    /// <summary>
    /// Picks the first tab whose check passes, in the order 0, 2, 3, 4, 5, 6, with 0 as the
    /// default. The tab is passed twice: cached for UIBag before showing, and fired as
    /// Event_OnDiamondTabSelect once the UI has shown.
    /// </summary>
    private void PersionBtnOnClick()
    {
        int tab = 0;
        if (GameManager.gameManager.PlayerDataPool.IsShowExpBlessingRedPoint()) // 祝福经验一键领取
        {
            tab = 0;
        }
        else if (!GameManager.gameManager.PlayerDataPool.HonorData.IsNoMoreAchvReward())
        {
            tab = 2;
        }
        else if (GameManager.gameManager.PlayerDataPool.HonorData.IsHasNewTitle())
        {
            tab = 3;
        }
        else if (GameManager.gameManager.PlayerDataPool.JuHunData.CanShowRedPoint())
        {
            tab = 4;
        }
        else if (GameManager.gameManager.PlayerDataPool.LingBaoData.CanShowLingBaoTabRedPoint())
        {
            tab = 5;
        }
        else if (GameManager.gameManager.PlayerDataPool.SuitEquipData.CheckCollectRedPoint())
        {
            tab = 6;
        }
        else
        {
            tab = 0;
        }
            
        UIManager.AddCacheUIInfoToUI(UIInfo.UIBag, tab);
        // The lambda captures tab, so the event carries the value chosen above when the UI reports
        // it has shown.
        UIManager.ShowUI(((int)EClientUIID.DiamondWieldUI), (bSucc, vparams) => {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, tab);
        });
    }

    /// <summary>
    /// At level 100 or above, a chain picks tab 1, 2 or 5. Below 100 the tab stays 0 unless the bit
    /// check below applies.
    /// </summary>
    private void SkillBtnOnClick()
    {
        int tab = 0;
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 100)
        {
            if(ShenTongUI.CheckRedPoint_1()) tab = 1;
            else if(GameManager.gameManager.PlayerDataPool.StarSoulData.CanShowStarSkyRedPoint()) tab = 2;
            else if (GameManager.gameManager.PlayerDataPool.TianFuData.CanShowCombatUpBtn() ||
                     GameManager.gameManager.PlayerDataPool.TianFuData.CanAnyLevelUp()) tab = 5;
        }
        // When the LvSkill function-open bit is set, tab 5 replaces whatever the level chain
        // chose.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EPlayerBitField.LvSkill))
        {
            tab = 5;
        }
        UIManager.ShowUI(((int)EClientUIID.SkillMainUI), (bSucc, vparams) => {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, tab);
        });
    }

    private void HeChengBtnOnClick()
    {
        UIManager.ShowUI(UIInfo.DiamondCompoundUI, OnShowHeChengPanel);
    }

    /// <summary>
    /// Runs after DiamondCompoundUI is shown. It fetches that UI's object, gets a
    /// DiamondCompoundPanel through CheckAndAddComp and gives it SetNormalCompoundParams as its
    /// start callback. If the UI object is not found, nothing is set.
    /// </summary>
    void OnShowHeChengPanel(bool bSucc, object[] param)
    {
        GameObject obj = UIManager.GetUIByUIInfo(UIInfo.DiamondCompoundUI);
        if (obj != null)
        {
            DiamondCompoundPanel compoundPanel = CheckAndAddComp<DiamondCompoundPanel>(obj);
            compoundPanel.SetNormalOnStartDelegate(SetNormalCompoundParams);
        }
    }

    void SetNormalCompoundParams()
    {
        // Fires with a target of -1 and true, the parameters the compound panel receives when
        // opened from this menu.
        CEventManager.Instance.FireEvent(EEventType.Event_SetNormalCompoundPanelTarget, -1, true);
    }

    private void WingBtnOnClick()
    {
        UIManager.ShowUI(((int)EClientUIID.OverWingUI), null);
    }

    /// <summary>
    /// Tab 0 wins when any of the three train, soul-stone or mount checks passes. Otherwise tab 2
    /// is used if the ShengLing check passes. This panel gets its tab through
    /// Event_IntegralItemBtnClick rather than Event_OnDiamondTabSelect.
    /// </summary>
    private void ZuoJiBtnOnClick()
    {
        int tab = 0;
        if (GameManager.gameManager.PlayerDataPool.m_PetData.CanShowTrainRedPoint() ||
            GameManager.gameManager.PlayerDataPool.m_PetSoulStoneData.CanShowRedPoint(1)||
            GameManager.gameManager.PlayerDataPool.m_PetData.CanUnlockAnyPetMount())
        {
            tab = 0;
        }
        else if (GameManager.gameManager.PlayerDataPool.PetData.CheckShengLingRedPoint())
        {
            tab = 2;
        }
        UIManager.ShowUI(((int)EClientUIID.BeastMainUI), (bSucc, vparams) => {
            CEventManager.Instance.FireEvent(EEventType.Event_IntegralItemBtnClick,tab);
        });
    }

    /// <summary>
    /// The tab chain applies only when StarSoulData.Level is above 1; at level 1 or below the panel
    /// always opens on tab 0.
    /// </summary>
    private void LingPuBtnOnClick()
    {
        int tab = 0;
        if (GameManager.gameManager.PlayerDataPool.StarSoulData.Level > 1) // 开放了灵罗
        {
            if (GameManager.gameManager.PlayerDataPool.PetSoulStoneData.CanShowRedPoint(2) ||
                GameManager.gameManager.UpAndRedPointManager.UpAndRedPointList.Contains(1))
            {
                tab = 0;
            }
            else if (GameManager.gameManager.PlayerDataPool.StarSoulData.CanShowLevelRedPoint())
                tab = 1;
            else if (GameManager.gameManager.PlayerDataPool.StarSoulData.CanShowShangZhenRedPoint())
                tab = 2;
            else if (GameManager.gameManager.PlayerDataPool.StarSoulData.CanShowYokeRedPoint())
                tab = 3;
            else if (GameManager.gameManager.PlayerDataPool.StarSoulData.CanShowSoulRedPoint())
                tab = 4;
            else
                tab = 0;
        }
        UIManager.ShowUI(((int)EClientUIID.StarSoulMainUI),
            (bSucc, vparams) => { CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, tab); });
    }

    /// <summary>
    /// Checks eight conditions in a fixed order and opens on the first one that passes, as tab 0 to
    /// 7, defaulting to 0. Reordering the checks changes which tab the player lands on.
    /// </summary>
    private void EquipBtnOnClick()
    {
        int tab = 0;
        if (GameManager.gameManager.UpAndRedPointManager.CheckEquipQH())
        {
            tab = 0;
        }
        else if (GameManager.gameManager.UpAndRedPointManager.CheckInlayRedPoint())
        {
            tab = 1;
        }
        else if (GameManager.gameManager.EquipFusionManager.IsHaveCanActiveEquip(true))
        {
            tab = 2;
        }
        else if (GameManager.gameManager.EquipSetStoneManager.EquipSetStoneRedPointCheck())
        {
            tab = 3;
        }
        else if (GameManager.gameManager.UpAndRedPointManager.IsXiLianRedPoint())
        {
            tab = 4;
        }
        else if (GameManager.gameManager.UpAndRedPointManager.CheckEquipGhostRedPoint())
        {
            tab = 5;
        }
        else if (GameManager.gameManager.UpAndRedPointManager.CheckEquipZhuHun())
            tab = 6;
        else if (GameManager.gameManager.UpAndRedPointManager.CheckShenZhuangEquipBool())
            tab = 7;
        else
        {
            tab = 0;
        }
        UIManager.ShowUI(((int)EClientUIID.EquipMainUI), (bSucc, vparams) => {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, tab);
        });
    }

    private void ShenWenBtnOnClick()
    {
        UIManager.ShowUI(UIInfo.RuneUI, null);
    }

    /// <summary>
    /// Scans the first num rows of the strengthen table for one to highlight. num is the mission
    /// value rounded up to the next multiple of 5 by integer division: 0 gives 5, 7 gives 10, and
    /// 10 gives 15.
    /// </summary>
    private void RealmBtnOnClick()
    {
        int num = 5;
        int i = 0;
        int flag = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_Strengthen);
        num = (flag / 5 + 1) * 5;

        bool bShow = false;
        var data = DataInstance<Tab_StrengthenSubClass>.Instance.ListData;
        // i counts every row visited, null rows included, so at most num rows are checked. A row
        // matches when its mission value is 1 or it still has an unreceived reward.
        for (int j = 0; j < data.Count; j++)
        {
            if (i >= num)
            {
                break;
            }
            Tab_StrengthenSubClass tempData = data[j];
            if (tempData != null)
            {
                int missionVal = GameManager.Instance.MissionManager.Missions.GetMissionDataById((EMissionDataId)tempData.FlagID);
                if (missionVal == 1 || GameManager.gameManager.UpAndRedPointManager.WhetherHaveUnReceived(tempData))
                {
                    bShow = true;
                    break;
                }
            }
            ++i;
        }
            
        // Priority: tab 0 if a realm promotion is possible, then tab 1 if a strengthen row
        // matched, then tab 2 for practice, else 0.
        int tab = 0;
        if (GameManager.gameManager.PlayerDataPool.RealmData.IsCanPromote())
        {
            tab = 0;
        }
        else if (bShow)
        {
            tab = 1;
        }
        else if (GameManager.gameManager.UpAndRedPointManager.CheckRealmPracticeRedPoint())
        {
            tab = 2;
        }
        else
            tab = 0;
        UIManager.ShowUI(((int)EClientUIID.RealmMainUI), (bSucc, vparams) => {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, tab);
        });
    }

    /// <summary>
    /// Tab 0 for the card-level check, else tab 1 if a bond can level up, else 0.
    /// </summary>
    private void CardBtnOnClick()
    {
        int tab = 0;
        if (GameManager.gameManager.PlayerDataPool.CardGameData.CheckCardLevelRed())
        {
            tab = 0;
        }
        else if (GameManager.gameManager.PlayerDataPool.CardGameData.IsJiBanCanLevelUp())
        {
            tab = 1;
        }
        else
            tab = 0;
        UIManager.ShowUI(((int)EClientUIID.CardMainUI), (bSucc, vparams) => {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, tab);
        });
    }

    /// <summary>
    /// A GuildId of -1 opens the guild list UI. Otherwise it asks GuildManager for the current
    /// guild's data with the member-management page type instead of opening a UI directly.
    /// </summary>
    private void GuildBtnOnClick()
    {
        if (GameManager.gameManager.PlayerDataPool.GuildId == -1)
        {
            UIManager.ShowUI(((int)EClientUIID.GuildUI), null);
        }
        else
        {
            GameManager.gameManager.GuildManager.GetCurGuildDataMsg(GameManager.gameManager.PlayerDataPool.GuildId, (int)eGuildMemberPageType.GuildMemberManageUI);
        }
    }

    private void BloodBtnOnClick()
    {
        UIManager.ShowUI((int)EClientUIID.GreatCelestialBloodUI, null);
    }

    void AvatarPaoPao()
    {
    }

    /// <summary>
    /// Hides the bubble before opening the fitting UI with an argument of -1.
    /// </summary>
    private void FittingBtnOnClick()
    {
        if (m_AvatarPaoPao != null)
        {
            if (m_AvatarPaoPao.activeSelf)
            {
                m_AvatarPaoPao.SetActive(false);
            }
        }
        Singleton<FittingManager>.Instance.ShowFittingUI(-1);
    }

    /// <summary>
    /// Tab 1 when the strengthen check passes, otherwise tab 0.
    /// </summary>
    private void ShenShouBtnOnClick()
    {
        int tab = 0;
        if (GameManager.gameManager.PlayerDataPool.m_ShenShouData.CanShowStrengthenRedPoint())
            tab = 1;
        else
            tab = 0;
        UIManager.ShowUI((int)EClientUIID.GreatCelestialBeastUI, (bSucc, vparams) => {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, tab);
        });
    }

    public void BenYuanBtnOnClick()
    {
        UIManager.ShowUI((int)EClientUIID.BenYuanMainUI, null);
    }

    public void JieYuanBtnOnClick()
    {
        UIManager.ShowUI((int) EClientUIID.GreatCelestialRelationUI, null);
    }

    public void StarSoulBtnOnClick()
    {
        UIManager.ShowUI((int) EClientUIID.StarSoulSystemMainUI, null);
    }

    /// <summary>
    /// Like LingPuBtnOnClick, the tab chain applies only above level 1. Tab 0 covers both the
    /// level-up and ZhiYuan checks, then tab 1 and tab 2 follow.
    /// </summary>
    private void LingGangBtnOnClick()
    {
        int tab = 0;
        if (GameManager.gameManager.PlayerDataPool.LingGangData.LingGangLevel > 1)
        {
            if (GameManager.gameManager.PlayerDataPool.LingGangData.CanShowLevelUpRedPoint() ||
                GameManager.gameManager.PlayerDataPool.LingGangData.CanShowLingGangZhiYuanRedPoint())
                tab = 0;
            else if (GameManager.gameManager.PlayerDataPool.LingGangData.CanShowLingGangSetUpRedPoint())
                tab = 1;
            else if (GameManager.gameManager.PlayerDataPool.LingGangData.CanShowSkillLevelUpRedPoint())
                tab = 2;
            else
                tab = 0;
        }

        UIManager.ShowUI(((int)EClientUIID.LingGangMainUI),
            (bSucc, vparams) => { CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, tab); });
    }

    private void ArtifactBtnOnClick()
    {
        // JumpIdForReturn is reset to -1 before the UI is shown. A sound effect is also played on
        // this click.
        Singleton<ArtifactManager>.Instance.JumpIdForReturn = -1;
        UIManager.ShowUI((int)EClientUIID.ArtifactMainUI, null);
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundManager.EUISound.ui_ShuXingTiSheng);
    }

    private void MarryBtnOnClick()
    {
        UIManager.ShowUI((int)EClientUIID.MarryMainUI, null);
    }

    private void WarPetBtnOnClick()
    {
        UIManager.ShowUI((int) EClientUIID.SpiritMainUI, null);
    }

    private void SoulPowerBtnOnClick()
    {
        UIManager.ShowUI((int) EClientUIID.SoulPowerMainUI, null);
    }

    private void QiYuanBtnOnClick()
    {
        UIManager.ShowUI(((int)EClientUIID.DestinyMainUI), null);
    }
    
    private void JiLingBtnOnClick()
    {
        UIManager.ShowUI(((int)EClientUIID.SoulEssenceMainUI), null);
    }

    /// <summary>
    /// This always selects tab 0 after the UI shows, with no red-point check.
    /// </summary>
    private void HuaShenBtnOnClick()
    {
        UIManager.ShowUI((int)EClientUIID.SpiritTransformationMainUI, (bSucc, vparams) => 
        {
          
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect,0);
        });
    }

    void DiaBtnOnClick()
    {
       UIManager.ShowUI(((int)EClientUIID.CalamityLootNewMainUI), null);
    }

    /// <summary>
    /// Instead of a tab, it fires Event_OpenShenWangUIByOuter once the UI has shown.
    /// </summary>
    void ShenWangDianBtnOnClick()
    {
        UIManager.ShowUI(((int)EClientUIID.ShenWangDianUI), (bSucc, vparams) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OpenShenWangUIByOuter);
        });
    }

    void GuShenBtnOnClick()
    {
        UIManager.ShowUI(((int)EClientUIID.GuShenUI), null);
    }
    
    private void MaiDianStarSoulBtnOnClick()
    {
        UIManager.ShowUI(((int)EClientUIID.MaiDianStarSoulUI), null);
    }
    
    private void MaiDianGZLYBtnOnClick()
    {
        UIManager.ShowUI(((int)EClientUIID.MaiDianGZLYUI), null);
    }

    private void CollectSuitBtnOnClick()
    {
        UIManager.ShowUI(((int)EClientUIID.CollectSuitUI), null);
    }
    
    private void RongYaoAwakeBtnOnClick()
    {
        UIManager.ShowUI(((int)EClientUIID.RongYaoAwakeUI), null);
    }

    private void DestinyBloodBtnOnClick()
    {
        // The static DestinyUI.jumpId is assigned 2 before ShowUI is called.
        DestinyUI.jumpId = 2;
        UIManager.ShowUI(((int)EClientUIID.DestinyAchievementUI), null);
    }
    
    private void LongHunBtnOnClick()
    {
        UIManager.ShowUI(((int)EClientUIID.DragonSoulMainUI), null);
    }
}
