/*
 * Drives one entry of a table-driven menu. Awake caches the prefab's widgets by fixed index and
 * subscribes to the menu events. InitItem then binds a Tab_TopRightMenu row and sets the icon or
 * animated effect, the red point, the bubble and the new icon from that row and the player's data.
 * A click runs ItemBtnOnClick, which opens a panel, fires an event or starts a path search, chosen
 * by the row's ID and Type, and then clears the "not yet opened" markers in PlayerDataPool. A row
 * of Type -1 acts as the collapse toggle: its click fires Event_OnMenuClose or Event_OnMenuOpen.
 * OnClose and OnOpen play the per-item slide tweens, and the Event_ControlMenuEffect events
 * recompute effects through ControlEffect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Shark;

public class GameMenuItem : ComponentBase
{
    /// <summary>
    /// Compared against m_Data.Type. The click switch has no case for Type_ZhiYin, and its
    /// Type_Blood case is empty, so such rows only run the common steps that follow the switch.
    /// </summary>
    private enum EMenumType
    {
        Type_Invalid = -1,
        Type_ShowUI = 0,
        Type_Blood = 1,
        Type_Pvp = 2,
        Type_ZhuQue = 3,
        Type_ZhiYin = 4,
        Type_Up = 5,
        Type_WeiTianLu = 6
    }

    /// <summary>
    /// Collapsed or expanded state of the toggle row. Only Type -1 rows change it: the click flips
    /// it, OnCloseMenu and OnOpenMenu set it, and InitItem copies bIsOpen into it.
    /// </summary>
    private bool m_IsOpen = true;
    /// <summary>
    /// Set only when SetRedPointTrue actually turns m_RedPoint on, and cleared by SetRedPointFalse.
    /// While it is set, collapsing the menu shows the toggle's red point and expanding hides it.
    /// </summary>
    private bool m_bShouSuoRedPoint = false;
    private UISprite m_MenuIcon;
    private GameObject m_ShrinkBtn;
    private GameObject m_RedPoint;
    private GameObject m_EffectRoot;
    private GameObject m_QiPao;
    private UILabel mQiPaoLab;
    /// <summary>
    /// Once true, no InitItem branch creates another icon effect under m_EffectIcon. Nothing resets
    /// it, so a later InitItem with different data keeps the first effect.
    /// </summary>
    private bool m_IsInitEffect = false;
    /// <summary>
    /// Read from the same list slot as m_TweenPosition. OnClose drives it forward and OnOpen
    /// reverses it.
    /// </summary>
    private TweenAlpha m_TweemAlpha;
    private UILabel m_NameLabel;
    private UISprite m_NameLabelSp;
    private TweenPosition m_TweenPosition;
    private GameObject m_NewIcon;

    /// <summary>
    /// Menu IDs whose click is dropped when Utils.IsInOtherWorld(true) returns true. ItemBtnOnClick
    /// checks membership with LINQ Contains.
    /// </summary>
    private int[] XianYuLimitID = new int[]
    {
        1, 4, 5, 6, 9, 18, 51
    };  //限域&圣域&杀戮之都 限制功能

    public TweenPosition TweenPosition { get { return m_TweenPosition; } }

    private Tab_TopRightMenu m_Data;
    public Tab_TopRightMenu MenuData { get { return m_Data; } }
    /// <summary>
    /// Gives -1 until InitItem has bound a row.
    /// </summary>
    public int Id { get { if (m_Data != null) return m_Data.ID; return -1; } }
    /// <summary>
    /// Set by the owner. OnClose reads the tens digit as the row (1 or 2) and the units digit as
    /// the column. OnOpen uses the units digit for its stagger delay.
    /// </summary>
    public int Index { get; set; }

    private bool HaveGIftType1 = false;
    /// <summary>
    /// Order matters here. InitAttr sets the open state, and InitInspector fills the widget fields
    /// that InitItem, the click handler and the event handlers all dereference.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        InitInspector();
        RegisterEvent();
    }

    /// <summary>
    /// Arrow rotations: zero when open, 180 degrees on z when closed. The toggle click writes the
    /// same values as literals.
    /// </summary>
    private Vector3 m_OpenRotate;
    private Vector3 m_CloseRotate;
    private GameObject m_EffectIcon;
    private Transform m_EffectIconTr;
    /// <summary>
    /// Tweens on the group object in list slot 9. OnOpen restarts them with a stagger delay, and
    /// PlayFirstShowTween hides their object until its own tween finishes.
    /// </summary>
    private TweenPosition m_OpenTweenPos;
    private TweenAlpha m_OpenTweenAlpha;
    private TweenScale m_OpenTweenScale;
    /// <summary>
    /// TweenScale on the child FirstOpenIcon. PlayFirstShowTween reparents the icon under it for
    /// the first-show animation.
    /// </summary>
    private TweenScale m_FirstOpenTwennScale;
    private UIButton m_MenuBtn;
    /// <summary>
    /// InitItem hides this on every call and shows it again only for FirstRechargeTehui1.
    /// </summary>
    private GameObject m_100ZheKouTitle;
    /// <summary>
    /// Both menu-effect events route to the same ControlEffect, which picks a check by row ID.
    /// OnDestroy removes each of these four registrations with the same generic type and delegate.
    /// </summary>
    public void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ControlMenuEffect, ControlEffect);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ControlMenuEffect_ZhanJiaCS, ControlEffect);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnMenuClose, OnCloseMenu);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnMenuOpen, OnOpenMenu);
    }

    /// <summary>
    /// Mirrors RegisterEvent one for one, so any handler added there needs a matching removal here.
    /// </summary>
    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ControlMenuEffect, ControlEffect);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ControlMenuEffect_ZhanJiaCS, ControlEffect);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnMenuClose, OnCloseMenu);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnMenuOpen, OnOpenMenu);
    }

    /// <summary>
    /// Fades the item to alpha 0 and slides it 60 units right, both over 0.1 s. For Index 10–29 the
    /// start x is -58 times the units digit. For example, Index 13 slides from (-174, y, 0) to
    /// (-114, y, 0). Any other Index leaves FromPos at zero, so the slide runs from (0, 0, 0) to
    /// (60, 0, 0) and ignores the current y.
    /// </summary>
    public void OnClose()
    {
        m_TweemAlpha.from = 1f;
        m_TweemAlpha.to = 0f;
        m_TweemAlpha.duration = 0.1f;
        m_TweemAlpha.PlayForward();

        Vector3 FromPos = Vector3.zero, ToPos;
        Vector3 pos = transform.localPosition;
        if (Index / 10 == 1)
        {
            FromPos = new Vector3(-1 * (Index % 10) * 58, pos.y, 0);
        }
        else if (Index / 10 == 2)
        {
            FromPos = new Vector3(-1 * (Index % 10) * 58, pos.y, 0);
        }

        ToPos = new Vector3(FromPos.x + 60f, FromPos.y, FromPos.z);
        m_TweenPosition.from = FromPos;
        m_TweenPosition.to = ToPos;
        m_TweenPosition.duration = 0.1f;
        m_TweenPosition.PlayForward();
    }

    /// <summary>
    /// Reverses the close tweens, then restarts the group's open tweens after a column-based delay.
    /// The delay is 0.01 + 0.07 × max(0, Index % 10 − 2). A units digit of 5 gives 0.22 s, and
    /// digits 0 to 2 all give 0.01 s.
    /// </summary>
    public void OnOpen()
    {
        m_TweenPosition.duration = 0.1f;
        m_TweenPosition.PlayReverse();

        // Setting both ends to 1 keeps the item fully opaque while the alpha tween runs in
        // reverse.
        m_TweemAlpha.from = 1f;
        m_TweemAlpha.to = 1f;
        m_TweemAlpha.PlayReverse();

        int index = Index % 10 - 2;
        if (index <= 0)
        {
            index = 0;
        }
        float delayTime = 0.01f + index * 0.07f;

        m_OpenTweenPos.delay = delayTime;
        m_OpenTweenAlpha.delay = delayTime;
        m_OpenTweenScale.delay = delayTime;

        m_OpenTweenPos.ResetToBeginning();
        m_OpenTweenPos.PlayForward();
        m_OpenTweenAlpha.ResetToBeginning();
        m_OpenTweenAlpha.PlayForward();
        m_OpenTweenScale.ResetToBeginning();
        m_OpenTweenScale.PlayForward();
        m_TweemAlpha.ResetToBeginning();
        m_TweenPosition.ResetToBeginning();
    }

    /// <summary>
    /// Items start expanded. InitItem may change this for the toggle row through bIsOpen.
    /// </summary>
    private void InitAttr()
    {
        m_OpenRotate = new Vector3(0.0f, 0.0f, 0.0f);
        m_CloseRotate = new Vector3(0.0f, 0.0f, 180f);
        m_IsOpen = true;
    }

    private AttributeList vScripy = null;
    /// <summary>
    /// Caches widgets from the AttributeList by position: game objects 0 to 10 and label 0. The
    /// prefab must keep that order and count, or the List indexer throws
    /// ArgumentOutOfRangeException. Once vScripy is set, later calls return at once, so the click
    /// delegate is wired only once. Fields that already hold a value keep it.
    /// </summary>
    private void InitInspector()
    {
        if (vScripy != null)
        {
            return;
        }

        vScripy = GetAttrList();
        GameObject vGoGroup = null;
        List<GameObject> vListGO = vScripy.m_lstGameObj;

        if (m_MenuIcon == null)
            m_MenuIcon = vListGO[0].GetComponent<UISprite>();
        if (m_ShrinkBtn == null)
            m_ShrinkBtn = vListGO[1];
        if (m_RedPoint == null)
            m_RedPoint = vListGO[2];
        if (m_EffectRoot == null)
            m_EffectRoot = vListGO[3];
        if (m_NewIcon == null)
            m_NewIcon = vListGO[4];
        if (m_QiPao == null)
        {
            m_QiPao = vListGO[5];
            // Expects a child named "Label" under the bubble object.
            mQiPaoLab = m_QiPao.transform.Find("Label").GetComponent<UILabel>();
        }
            
        // Slot 6 must carry both a TweenAlpha and a TweenPosition, which OnClose and OnOpen drive
        // together.
        if (m_TweemAlpha == null)
            m_TweemAlpha = vListGO[6].GetComponent<TweenAlpha>();
        if (m_TweenPosition == null)
            m_TweenPosition = vListGO[6].GetComponent<TweenPosition>();
        if (m_NameLabelSp == null)
            m_NameLabelSp = vListGO[7].GetComponent<UISprite>();
        if (m_EffectIcon == null)
        {
            m_EffectIcon = vListGO[8];
            m_EffectIconTr = m_EffectIcon.transform;
        }

        // The group in slot 9 is not cached as a field. Only its three tweens are kept, for OnOpen
        // and the first-show animation.
        vGoGroup = vListGO[9];
        if (m_100ZheKouTitle == null)
            m_100ZheKouTitle = vListGO[10];

        List<UILabel> vListLabel = vScripy.m_lstLabel;
        m_NameLabel = vListLabel[0];

        m_OpenTweenPos = vGoGroup.GetComponent<TweenPosition>();
        m_OpenTweenAlpha = vGoGroup.GetComponent<TweenAlpha>();
        m_OpenTweenScale = vGoGroup.GetComponent<TweenScale>();

        // Requires a direct child named FirstOpenIcon that has a TweenScale.
        m_FirstOpenTwennScale = transform.Find("FirstOpenIcon").GetComponent<TweenScale>();

        m_MenuBtn = gameObject.GetComponent<UIButton>();

        if (m_MenuBtn != null)
        {
            // Clearing first makes ItemBtnOnClick the button's only click handler. It receives
            // this item's gameObject as go.
            m_MenuBtn.onClick.Clear();
            m_MenuBtn.onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(ItemBtnOnClick), gameObject));
        }
    }

    /// <summary>
    /// Binds a row and refreshes every visual. Type -1 rows become the toggle, with a 0.2 s click
    /// time and the open state taken from bIsOpen. Other rows show the row's sprite and name.
    /// ID-specific branches then replace the sprite with an animated effect and set red points.
    /// Last come the Welfare bubble and the new-icon pass. Call it only after Awake has filled the
    /// widget fields.
    /// </summary>
    public void InitItem(Tab_TopRightMenu vData, bool bIsOpen = true)
    {
        bool isHaveNewYiJiFuLi = false;
        m_Data = vData;
        gameObject.name = vData.Name;
        m_100ZheKouTitle.SetActive(false);

        if (m_Data.Type == (int)EMenumType.Type_Invalid)
        {
            m_MenuBtn.ClickTime = 0.2f;
            m_IsOpen = bIsOpen;
            if (!m_ShrinkBtn.activeSelf)  m_ShrinkBtn.SetActive(true);
        }
        else
        {
            m_MenuBtn.ClickTime = 0.05f;
            if (!m_MenuIcon.gameObject.activeSelf) m_MenuIcon.gameObject.SetActive(true);
            m_MenuIcon.spriteName = m_Data.Icon;
            UIManager.SetLabel(m_NameLabel, m_Data.NameLabel);
            // ID 52 passes an extra argument of 1 to SetActIcon. Every other ID uses the
            // two-argument call.
            if (m_Data.ID == 52) //压飞机的图标设置
            {
                UIManager.SetActIcon(m_MenuIcon, m_Data.Icon, 1);
            }
            else
            {
                UIManager.SetActIcon(m_MenuIcon, m_Data.Icon);
            }
        }

        // The initial effect state comes from ParamList[1], so the row needs at least two
        // parameters. A value of 0 asks for the effect, and any other value asks ControlEffect to
        // hide it.
        if (vData.ParamList[1] == 0)
        {
            ControlEffect(true);
        }
        else
        {
            ControlEffect(false);
        }

        // KaiFuPaiHang shows its effect instead of the sprite. The red point appears only while
        // the panel has not been opened and IsOpenRank holds. Function row 522 alone decides the
        // new icon. If that row exists, isHaveNewYiJiFuLi skips the generic new-icon pass. If it
        // is missing, the method returns before the Welfare bubble update.
        if (vData.ID == (int)GameMenuData.KaiFuPaiHang)
        {
            if (!GameManager.gameManager.PlayerDataPool.IsOpenKaiFuPaiHang && IsOpenRank())
            {
                ControlEffect_KaiFuPaiHang(true);
            }
            
            m_MenuIcon.spriteName = null;
            if (!m_IsInitEffect)
            {
                m_IsInitEffect = true;
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tbani_KFHD_01", m_EffectIcon, 0, "WS_UI_tbani_KFHD_01");
                if (!m_EffectIcon.activeSelf) m_EffectIcon.SetActive(true);
            }

            // 开服排行
            Tab_FunctionBase vTabKaiFuFuncBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(522);
            if (vTabKaiFuFuncBase == null)
            {
                return;
            }

            isHaveNewYiJiFuLi = true;
            // Only MFId values from 400 to 799 are treated as new-icon mission flags, both here
            // and in the generic pass. Outside that range this branch leaves m_NewIcon as it was.
            if (400 <= vTabKaiFuFuncBase.MFId && vTabKaiFuFuncBase.MFId <= 799)
            {
                if (vTabKaiFuFuncBase.IsShowNewIcon) //新图标功能
                {
                    if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)vTabKaiFuFuncBase.MFId))
                    {
                        if (!m_NewIcon.activeSelf) m_NewIcon.SetActive(true);
                    }
                    else
                    {
                        if (m_NewIcon.activeSelf) m_NewIcon.SetActive(false);
                    }
                }
            }
        }

        // Three states follow mission data 1470 and flag 197. Data 0 gives the SC effect. Nonzero
        // data with the flag unset recycles the effect children and creates the CZZC effect.
        // Otherwise the children are recycled and the row's sprite stays. Both creations sit
        // behind m_IsInitEffect, so only the first state reached creates its effect.
        if (vData.ID == (int)GameMenuData.FirstRechargeTehui)
        {
            if (!GameManager.gameManager.PlayerDataPool.IsOpenRecharge2)
            {
                ControlEffect_FirstRecharge2(true);
            }

            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.Mission_Data_1470) == 0)
            {
                if (!m_IsInitEffect)
                {
                    m_IsInitEffect = true;
                    EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tbani_SC_01", m_EffectIcon, 0, "WS_UI_tbani_SC_01");
                    if (!m_EffectIcon.activeSelf) m_EffectIcon.SetActive(true);
                }
                m_MenuIcon.spriteName = null;
            }
            else if (!GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.Mission_English_Flag197))
            {
                if (!m_IsInitEffect)
                {
                    m_IsInitEffect = true;
                    for (int i = 0; i < m_EffectIconTr.childCount; i++)
                    {
                        GameManager.gameManager.ABManager.Recycle(m_EffectIconTr.GetChild(i).gameObject);
                    }
                    EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tbani_CZZC_01", m_EffectIcon, 0, "WS_UI_tbani_CZZC_01");
                    if(!m_EffectIcon.activeSelf) m_EffectIcon.SetActive(true);
                }
                m_MenuIcon.spriteName = null;
            }
            else
            {
                for (int i = 0; i < m_EffectIconTr.childCount; i++)
                {
                    GameManager.gameManager.ABManager.Recycle(m_EffectIconTr.GetChild(i).gameObject);
                }
            }
        }

        // Always shows the SC effect in place of the sprite. The red point stays until
        // IsOpenRecharge is set by a click.
        if (vData.ID == (int)GameMenuData.FirstCharge1)
        {
            m_MenuIcon.spriteName = null;
            if (!m_IsInitEffect)
            {
                m_IsInitEffect = true;
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tbani_SC_01", m_EffectIcon, 0, "WS_UI_tbani_SC_01");
                if (!m_EffectIcon.activeSelf) m_EffectIcon.SetActive(true);
            }

            if (!GameManager.gameManager.PlayerDataPool.IsOpenRecharge)
            {
                ControlEffect_FirstRecharge(true);
            }
        }

        // Same pattern, keyed on IsOpenRechargeNew, and also shows the m_100ZheKouTitle object.
        if (vData.ID == (int)GameMenuData.FirstRechargeTehui1)
        {
            m_MenuIcon.spriteName = null;
            if (!m_IsInitEffect)
            {
                m_IsInitEffect = true;
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tbani_SC_01", m_EffectIcon, 0, "WS_UI_tbani_SC_01");
                if (!m_EffectIcon.activeSelf) m_EffectIcon.SetActive(true);
            }

            if (!GameManager.gameManager.PlayerDataPool.IsOpenRechargeNew)
            {
                ControlEffect_FirstRechargeNew(true);
            }
            m_100ZheKouTitle.SetActive(true);
        }

        // The initial effect here follows IsOpenRechargeNew. Later menu-effect events send this ID
        // to ControlEffect_BossGaoBao instead.
        if(vData.ID == (int)GameMenuData.BossGaoBao)
        {
            m_MenuIcon.spriteName = null;
            if (!m_IsInitEffect)
            {
                m_IsInitEffect = true;
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tbani_SC_01", m_EffectIcon, 0, "WS_UI_tbani_SC_01");
                if (!m_EffectIcon.activeSelf) m_EffectIcon.SetActive(true);
            }

            if (!GameManager.gameManager.PlayerDataPool.IsOpenRechargeNew)
            {
                ControlEffect_FirstRechargeNew(true);
            }
        }

        // The red point starts lit only before the panel has been opened. ControlEffect_ZhanJia
        // also lights it for pending painting rewards or missions.
        if (vData.ID == (int)GameMenuData.ZhanJiaCS)
        {
            if (!GameManager.gameManager.PlayerDataPool.IsOpenZhanJia)
            {
                ControlEffect_ZhanJia(true);
            }
        }

        // 福利时间限定
        SetQiPao_FuLi();

        // The KaiFuPaiHang branch has already set the new icon, so the generic pass below is
        // skipped.
        if (isHaveNewYiJiFuLi)
        {
            return;
        }

        // Generic new-icon pass. If the row's UIInfo lists any function ID other than -1, those
        // IDs decide, and the first with IsShowNewIcon and a set mission flag shows the icon. Only
        // when every entry is -1, or there is no UIInfo row, does FunctionBaseID decide. A
        // FunctionBaseID of -1 hides the icon. A missing function row returns early, leaving the
        // icon and the ID 50 rule untouched.
        Tab_FunctionBase vTabFuncBase = null;
        bool bIsHaveInvalidFuncId = false;
        bool bNeedShowNew = false;
        Tab_UIInfo vTabUIInfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(vData.UIInfo);
        if (vTabUIInfo != null)
        {
            for (int i = 0; i < vTabUIInfo.DimondTabFunctionIdList.Count; i++)
            {
                if (vTabUIInfo.DimondTabFunctionIdList[i] == -1)
                {
                    continue;
                }

                // Set as soon as any entry is not -1, even when that entry's function row is
                // missing.
                bIsHaveInvalidFuncId = true;
                vTabFuncBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(vTabUIInfo.DimondTabFunctionIdList[i]);
                if (vTabFuncBase == null)
                {
                    continue;
                }

                if (400 <= vTabFuncBase.MFId && vTabFuncBase.MFId <= 799)
                {
                    if (vTabFuncBase.IsShowNewIcon) //新图标功能
                    {
                        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)vTabFuncBase.MFId))
                        {
                            bNeedShowNew = true;
                            break;
                        }
                    }
                }
            }
        }

        if (!bIsHaveInvalidFuncId)
        {
            if (vData.FunctionBaseID != -1)
            {
                vTabFuncBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(vData.FunctionBaseID);
                if (vTabFuncBase == null)
                {
                    return;
                }

                if (400 <= vTabFuncBase.MFId && vTabFuncBase.MFId <= 799)
                {
                    bNeedShowNew = (vTabFuncBase.IsShowNewIcon && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)vTabFuncBase.MFId));
                }
            }
            else
                m_NewIcon.SetActive(false);
        }
        // In the FunctionBaseID -1 path bNeedShowNew is still false, so this call hides the icon
        // too.
        m_NewIcon.SetActive(bNeedShowNew);

        //special，每日活动功能新图标显示规则
        if (vData.ID == 50)
        {
            // For ID 50 the icon is recomputed from scratch, overriding the generic result. It
            // shows if any Tab_MondayLuckDrawItem with ShowNewMDId from 1965 to 1982 is unlocked
            // at the player's level and its mission data is still 0.
            bNeedShowNew = false;
            List<Tab_MondayLuckDrawItem> vListItem = DataInstance<Tab_MondayLuckDrawItem>.Instance.ListData;
            for (int i = 0; i < vListItem.Count; i++)
            {
                if (1965 <= vListItem[i].ShowNewMDId && vListItem[i].ShowNewMDId <= 1982)
                {
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= vListItem[i].UnlockLevel
                        && GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vListItem[i].ShowNewMDId) == 0)
                    {
                        bNeedShowNew = true;
                    }
                }
            }
            m_NewIcon.SetActive(bNeedShowNew);
        }
    }

    /// <summary>
    /// Acts only on the Welfare row and reads m_Data, so it must run after InitItem. Once
    /// IsOpenFuLi is set the bubble hides. Otherwise a hidden bubble shows text 40502 when
    /// IsLevelUpGift is true, or else text 40503 when IsShenQiRenZhuRed is true. A bubble already
    /// visible keeps its text and is not re-checked.
    /// </summary>
    public void SetQiPao_FuLi()
    {
        if(m_Data.ID == (int)GameMenuData.Welfare)
        {
            if (GameManager.gameManager.PlayerDataPool.IsOpenFuLi)
            {
                if (m_QiPao.activeSelf) m_QiPao.SetActive(false);
            }
            else
            {
                if (!m_QiPao.activeSelf && IsLevelUpGift())
                {
                    m_QiPao.SetActive(true);
                    mQiPaoLab.text = StrDictionary.GetClientDictionaryString(40502);
                }
                else if (!m_QiPao.activeSelf && IsShenQiRenZhuRed())
                {
                    m_QiPao.SetActive(true);
                    mQiPaoLab.text = StrDictionary.GetClientDictionaryString(40503);
                }
            }
        }
    }

    /// <summary>
    /// Shows or hides the bubble. When shown, its text comes from the string ID in ParamList[2], so
    /// the row needs three parameters. Hiding leaves the label text as it was.
    /// </summary>
    public void SetQiPao(bool state)
    {

        if (m_QiPao.activeSelf != state) m_QiPao.SetActive(state);

        if (state)
        {
            mQiPaoLab.text = StrDictionary.GetClientDictionaryString(m_Data.ParamList[2]);
        }
    }

    /// <summary>
    /// Makes m_EffectRoot's active state match bIsShow, touching it only when the state differs.
    /// </summary>
    private void ControlEffect_PetCrtitical(bool bIsShow)
    {
        bool irqpoint = bIsShow && GameManager.gameManager.PlayerDataPool.PetData.IsFirstClick;
        if (m_EffectRoot.activeSelf != bIsShow)
        {
            m_EffectRoot.SetActive(bIsShow);
        }
    }

    /// <summary>
    /// Handler for both menu-effect events and the first call from InitItem. It dispatches by row
    /// ID to a specific check. Rows without a specific check toggle m_EffectRoot only when
    /// ParamList[1] is 0, so rows with other values ignore these events. Most checks drive
    /// m_EffectRoot, but RMBRecharge and ZhanJiaCS drive m_RedPoint.
    /// </summary>
    private void ControlEffect(bool bIsShow)
    {
        if (m_Data.ID == (int)GameMenuData.KaiFuPaiHang)
        {
            ControlEffect_KaiFuPaiHang(bIsShow);
        }
        else if ((int)GameMenuData.FirstRechargeTehui == m_Data.ID)
        {
            ControlEffect_FirstRecharge2(bIsShow);
        }
        else if ((int)GameMenuData.FirstCharge1 == m_Data.ID)
        {
            ControlEffect_FirstRecharge(bIsShow);
        }
        else if((int)GameMenuData.ZhanJiaCS == m_Data.ID)
        {
            ControlEffect_ZhanJia(bIsShow);
        }
        else if((int)GameMenuData.FirstRechargeTehui1 == m_Data.ID)
            {
            ControlEffect_FirstRechargeNew(bIsShow);
        }
        else if((int)GameMenuData.BossGaoBao == m_Data.ID)
        {
            ControlEffect_BossGaoBao(bIsShow);
        }
        else if((int)GameMenuData.RMBRecharge == m_Data.ID)
        {
            ControlEffect_RMBRecharge(bIsShow);
        }
        else if (m_Data.ParamList[1] == 0)
        {
            UIChecker.SetActive(m_EffectRoot, bIsShow);
        }
    }

    /// <summary>
    /// Shows the effect only when asked and the panel has never been opened. Passing false always
    /// hides it, which is how the click clears it.
    /// </summary>
    private void ControlEffect_FirstRecharge(bool bIsShow)
    {
        bool irqpoint = bIsShow && !GameManager.gameManager.PlayerDataPool.IsOpenRecharge;
        UIChecker.SetActive(m_EffectRoot, irqpoint);
    }

    private void ControlEffect_FirstRecharge2(bool bIsShow)
    {
        bool irqpoint = bIsShow && !GameManager.gameManager.PlayerDataPool.IsOpenRecharge2;
        UIChecker.SetActive(m_EffectRoot, irqpoint);
    }

    /// <summary>
    /// IsOpenRank is not re-checked here; it is used only in InitItem's first evaluation.
    /// </summary>
    private void ControlEffect_KaiFuPaiHang(bool bIsShow)
    {
        bool irqpoint = bIsShow && !GameManager.gameManager.PlayerDataPool.IsOpenKaiFuPaiHang;
        UIChecker.SetActive(m_EffectRoot, irqpoint);
    }

    /// <summary>
    /// Note the negation: the effect shows while CheckBossGBRedPoint returns false.
    /// </summary>
    private void ControlEffect_BossGaoBao(bool bIsShow)
    {
        bool bIsRedPoint = bIsShow && !GameManager.gameManager.UpAndRedPointManager.CheckBossGBRedPoint();
        UIChecker.SetActive(m_EffectRoot, bIsRedPoint);
    }

    /// <summary>
    /// The red point lights when bIsShow is true and any of the four manager checks is true.
    /// </summary>
    private void ControlEffect_RMBRecharge(bool bIsShow)
    {
        bool redpoint = bIsShow && (GameManager.gameManager.UpAndRedPointManager.CheckYueKaRedPoint() || GameManager.gameManager.UpAndRedPointManager.CheckVipInvcestRedPoint()
            || GameManager.gameManager.UpAndRedPointManager.CheckYuanBaoPlusInvestRedPoint() || GameManager.gameManager.UpAndRedPointManager.CheckBOSSInvestRedPoint());
        UIChecker.SetActive(m_RedPoint, redpoint);
    }

    private void ControlEffect_ZhanJia(bool bIsShow)
    {
        // Mission data packs a stamp and a count as last / 100 and last % 100. For example, last =
        // 1234503 gives stamp 12345 and count 3. If CheckRefreshTime returns 12345, today's count
        // is 3, and with AttendTimes 5 the player can still fight. A different return value resets
        // the count to 0.
        bool canFight = false;
        {
            // 猎物追杀挑战剩余次数
            Tab_CopySceneLimit tab = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById((int)ECopySceneLimitIDName.LieWuZhuiSha);
            if (tab != null)
            {
                int last = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tab.MDId);
                int chceckTime = TimeCheckHelp.CheckRefreshTime(last / 100, ERefreshType.ERefreshInterval_Today);
                int dayTimes = last / 100 == chceckTime ? last % 100 : 0;
                int maxTimes = tab.AttendTimes;
                if (dayTimes < maxTimes)
                {
                    canFight = true;
                }
            }
        }
        var hasRedPoint = GameManager.gameManager.PlayerDataPool.ZhanJiaData.CheckZhanJiaPaintingRewardRedPoint() || GameManager.gameManager.PlayerDataPool.ZhanJiaData.CheckZhanJiaPaintingMissionRedPoint();
        // && binds tighter than ||, so hasRedPoint lights the point even when bIsShow is false.
        // The click's clearing call therefore leaves it on while painting rewards or missions are
        // pending.
        bool irqpoint = bIsShow && !GameManager.gameManager.PlayerDataPool.IsOpenZhanJia && canFight || hasRedPoint;
        UIChecker.SetActive(m_RedPoint, irqpoint);
    }

    private void ControlEffect_FirstRechargeNew(bool bIsShow)
    {
        bool irqpoint = bIsShow && !GameManager.gameManager.PlayerDataPool.IsOpenRechargeNew;
        UIChecker.SetActive(m_EffectRoot, irqpoint);
    }

    /// <summary>
    /// Drops the time from the server open date and adds 6 days. TotalDays is truncated toward
    /// zero, so with open day 1 the limit is day 7 00:00, and any time on day 7 still gives 0 and
    /// returns true. From day 8 the result is negative, and the method then defers to
    /// CheckKaiFuPaiHangRedPoint.
    /// </summary>
    private bool IsOpenRank()
    {
        DateTime vServerTime = new DateTime(
            GameManager.gameManager.ServerCfg.ServerOpenDate.Year,
            GameManager.gameManager.ServerCfg.ServerOpenDate.Month, 
            GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
        vServerTime = vServerTime.AddDays(6);

        DateTime vNowServerTime = ServerTimeHelper.GetCurDateTime();
        TimeSpan vTimeSpan = vServerTime - vNowServerTime;
        int nMinute = (int)vTimeSpan.TotalDays;
        if (nMinute >= 0)
        {
            return true;
        }
        //开服最后一天要检测下是否领了开服活动的排行榜奖励，没领就不关闭开服排行了
        else if(GameManager.gameManager.PlayerDataPool.KaiFuActivityData.CheckKaiFuPaiHangRedPoint())
        {
            return true;
        }

        return false;
    }

    #region 左上角菜单栏相关 逻辑
    /// <summary>
    /// Ignored for the toggle while it is expanded, so the toggle shows a red point only when
    /// collapsed. The flag is recorded only when this call actually turns the point on.
    /// </summary>
    public void SetRedPointTrue()
    {
        if (m_Data.Type == (int)EMenumType.Type_Invalid && m_IsOpen)
        {
            return;
        }

        if (!m_RedPoint.activeSelf)
        {
            m_bShouSuoRedPoint = true;
            m_RedPoint.SetActive(true);
        }
    }

    public void SetRedPointFalse()
    {
        if (m_RedPoint.activeSelf)
        {
            m_bShouSuoRedPoint = false;
            m_RedPoint.SetActive(false);
        }
    }

    /// <summary>
    /// Every item receives this event, including the toggle that fired it, but only Type -1 rows
    /// act. The red point reappears only if SetRedPointTrue had lit it.
    /// </summary>
    public void OnCloseMenu()
    {
        if (m_Data.Type != (int)EMenumType.Type_Invalid)
            return;
        m_IsOpen = false;

        if (m_bShouSuoRedPoint)
        {
            if (!m_RedPoint.activeSelf) m_RedPoint.SetActive(true);
        }
    }

    /// <summary>
    /// Counterpart of OnCloseMenu: marks the toggle expanded and hides a red point that
    /// SetRedPointTrue had lit.
    /// </summary>
    private void OnOpenMenu()
    {
        if (m_Data.Type != (int)EMenumType.Type_Invalid)
            return;
        m_IsOpen = true;

        if (m_bShouSuoRedPoint)
        {
            if (m_RedPoint.activeSelf) m_RedPoint.SetActive(false);
        }
    }
    #endregion

    /// <summary>
    /// Click path, in order: send the DotId dot; block Arena inside ShenYu scenes; drop
    /// XianYuLimitID rows in other-world scenes. Then Arena and PrayBoss open their panels
    /// directly, and every other row dispatches on Type. After the dispatch, per-ID "opened" flags
    /// are set and their effects re-checked with false. Finally a pending new icon is cancelled on
    /// the server.
    /// </summary>
    public void ItemBtnOnClick(GameObject go)
    {
        if (m_Data != null && m_Data.DotId > 0)
        {
            DotUtil.Inst.Dot(m_Data.DotId);
        }

        if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            if (m_Data.ID == (int)GameMenuData.Arena)
            {
                MessageTipManager.ShowTips(99244);
                return;
            }
        }

        if(XianYuLimitID.Contains(m_Data.ID))
        {
            if(Utils.IsInOtherWorld(true))
            {
                return;
            }
        }

        if (m_Data == null)
        {
        }
        else if (m_Data.ID == (int)GameMenuData.Arena)
        {  //竞技场单独处理
            UIManager.ShowUI((int)UIViewID.UIVID_ArenaMain);
        }
        else if (m_Data.ID == (int)GameMenuData.PrayBoss)
        {
            UIManager.ShowUI((int)UIViewID.UIVID_PrayBoss);
        }
        else
        {
            if (m_Data.ID == (int)GameMenuData.OffMachine)
            {
                // Clearing the offline reward flag and the red point together keeps the stored
                // state and the display in step.
                GameManager.gameManager.PlayerDataPool.IsOfflineRewardRedPoint = false;
                SetRedPointFalse();
            }

            switch (m_Data.Type)
            {
                case (int)EMenumType.Type_Invalid://上下按钮
                    if (m_IsOpen)
                    {
                        // The arrow is the first grandchild, so the prefab's child order must keep
                        // it there. It turns 180 degrees on z when collapsing and back to 0 when
                        // expanding.
                        transform.GetChild(0).GetChild(0).eulerAngles = new Vector3(0.0f, 0.0f, 180f);
                        m_IsOpen = false;
                        CEventManager.Instance.FireEvent(EEventType.Event_OnMenuClose);
                        if (m_bShouSuoRedPoint)
                        {
                            if (!m_RedPoint.activeSelf) m_RedPoint.SetActive(true);
                        }
                    }
                    else
                    {
                        transform.GetChild(0).GetChild(0).eulerAngles = new Vector3(0f, 0f, 0f);
                        m_IsOpen = true;
                        CEventManager.Instance.FireEvent(EEventType.Event_OnMenuOpen);
                        if (m_bShouSuoRedPoint)
                        {
                            if (m_RedPoint.activeSelf) m_RedPoint.SetActive(false);
                        }
                    }
                    break;
                case (int)EMenumType.Type_ShowUI:
                    //普通界面，状态标记，打开界面
                    if (m_Data.ParamList[0] == -1)          //论坛及客服QQ
                    {
                        if (m_Data.ID == (int)GameMenuData.Forum)
                        {
                            ChanConnector.YSDKPerformFeature("bbs");
                        }
                        if (m_Data.ID == (int)GameMenuData.OppoForum)
                        {
                            ChanConnector.LaunchOppoForum();
                        }
                        else if (m_Data.ID == (int)GameMenuData.Facebook)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_CommunityActivity);
                        }
                        return;
                    }
                    else
                    {
                        if (m_Data.ParamList[0] == (int)UIViewID.UIVID_DailyMission)
                        {
                            // MoveTipPos reads param[0] as a Vector3 and forwards it with
                            // Event_FuLiPos. The extra value passed here is Vector3.zero.
                            UIManager.ShowUI(m_Data.ParamList[0], MoveTipPos, Vector3.zero);
                        }
                        else if (m_Data.ParamList[0] == (int)UIViewID.UIVID_MainMenu)
                        {
                            UIManager.ShowUI(m_Data.ParamList[0]);
                        }
                        else if (m_Data.ParamList[0] == (int)UIViewID.UIVID_FunctionOpen)
                        {
                            // Adds the local positions of go and six ancestors, which ignores
                            // their scale and rotation. go must have at least six ancestors, or a
                            // parent access hits null.
                            UIManager.ShowUI(m_Data.ParamList[0], MoveTipPos, go.transform.localPosition + go.transform.parent.localPosition + go.transform.parent.parent.localPosition + go.transform.parent.parent.parent.localPosition + go.transform.parent.parent.parent.parent.localPosition
                                + go.transform.parent.parent.parent.parent.parent.localPosition + go.transform.parent.parent.parent.parent.parent.parent.localPosition);
                        }
                        else if (m_Data.ParamList[0] == (int)UIViewID.UIVID_ActivityMain)
                        {
                            UIManager.ShowUI((int)UIViewID.UIVID_ActivityMain, (bool bSync, object[] vParam) =>
                            {
                                CEventManager.Instance.FireEvent<int>(EEventType.Event_InitActivityItemList, 1);
                            });
                        }
                        else if (m_Data.ParamList[0] == 309)
                        {
                            // Panel choice follows the same mission data 1470 and flag 197 checks
                            // that chose the effect in InitItem. RMBRecharge instead opens the
                            // panel in its own UIInfo.
                            if (m_Data.ID == (int)GameMenuData.RMBRecharge)
                            {
                                UIManager.ShowUI(m_Data.UIInfo);
                            }
                            else if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.Mission_Data_1470) == 0)
                            {
                                UIManager.ShowUI(UIInfo.NewFirstMainPanel);
                            }
                            else if (!GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.Mission_English_Flag197))
                            {
                                UIManager.ShowUI(UIInfo.NewFirstMainPanel);
                            }
                            else
                            {
                                UIManager.ShowUI(UIInfo.VIPMainPanel);
                            }
                        }
                        else if (m_Data.ParamList[0] == (int)UIViewID.UIVID_ExchangeCenter)
                        {
                            UIManager.ShowUI((int)UIViewID.UIVID_ExchangeCenter, (bool bSync, object[] vParam) =>
                            {
                                UIManager.AddCacheUIInfo(1);
                                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                            });
                        }
                        else if(m_Data.ParamList[0] == (int)UIViewID.UIVID_DailyActivity)
                        {
                            ShowTongTianTa();
                        }
                        else if(m_Data.ParamList[0] == (int)UIViewID.UIVID_BossUpgradeMain)
                        {
                            UIManager.ShowUI((int)UIViewID.UIVID_BossUpgradeMain);
                        }
                        else if(m_Data.ParamList[0] == (int)UIViewID.UIVID_TuiJianMain)
                        {
                            // Bit 195 of FunctionOpen chooses between the main panel and the
                            // reward panel.
                            bool bp = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 195);
                            if(!bp)
                            {
                                UIManager.ShowUI((int)UIViewID.UIVID_TuiJianMain);
                            }
                            else
                            {
                                UIManager.ShowUI((int)UIViewID.UIVID_TuiJianGetReward);
                            }
                        }
                        else if(m_Data.ParamList[0] == (int)UIViewID.UI_XianYuDaChiBoss)
                        {
                            if (!Utils.IsInOtherWorld(true))
                            {
                                UIManager.ShowUI((int)UIViewID.UI_XianYuDaChiBoss);
                            }
                        }
                        else
                        {
                            // The flag is set before opening any panel reached through this
                            // default branch.
                            UIOfflineReward.showInfo = true;
                            //界面
                            UIManager.ShowUI(m_Data.ParamList[0]);
                        }
                    }
                    break;
                case (int)EMenumType.Type_Blood:
                    
                    break;
                case (int)EMenumType.Type_Pvp:
                    {
                        //跨服PVP
                        Tab_SceneClass vTabSceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
                        if (vTabSceneClass == null)
                        {
                            MessageTipManager.ShowTips(12021);
                            return;
                        }

                        //判断场景类型是否可传送
                        if (vTabSceneClass.CanTransmit)
                        {
                            Tab_ActivityBase vTabActivityBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(PvPContestData.PVP_ACTIVITY_BASE_ID);
                            if (vTabActivityBase == null)
                            {
                                MessageTipManager.ShowTips(12021);
                                return;
                            }
                            if (IsNearByPvpNpc(vTabActivityBase.TargetNpcSceneID, vTabActivityBase.TargetNpcPosX, vTabActivityBase.TargetNpcPosZ))
                            {
                                // 巅峰竞技场场景vs场景的自动寻路不打开界面
                                if (GameManager.gameManager.RunningScene != 53)
                                {
                                    UIManager.ShowUI((int)UIViewID.UIVID_KFPvPMain);
                                }
                            }
                            else
                            {
                                string strConfirm = StrDictionary.GetClientDictionaryString(12022);
                                string strTips = StrDictionary.GetClientDictionaryString(12023);
                                // Confirming the box runs ConfirmAutoPathToPvPNpc; cancelling does
                                // nothing here.
                                MessageBoxLogic.OpenOKCancelBox(strTips, strConfirm, ConfirmAutoPathToPvPNpc);
                            }
                        }
                        else
                        {
                            MessageTipManager.ShowTips(12020);
                        }
                    }
                    break;
                case (int)EMenumType.Type_ZhuQue:
                    UIManager.ShowUI((int)UIViewID.UID_Zhaocaimao);
                    break;
                case (int)EMenumType.Type_Up:
                    if (GameManager.gameManager.UpAndRedPointManager.UpAndRedPointList.Count > 0)
                    {
                        // Converts the item's world position into the first UIRoot's space, then
                        // shifts it left by 1.7 widths and up by half a height. The result is
                        // stored in ChatUrlPosition before the chat panel opens. An empty list
                        // fires a menu update instead.
                        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
                        pos.x -= transform.GetComponent<UIWidget>().width * 1.7f;
                        pos.y += transform.GetComponent<UIWidget>().height / 2;

                        GameManager.gameManager.PlayerDataPool.ChatUrlPosition = pos;
                        UIManager.ShowUI((int)UIViewID.UIVID_ChatPanel);
                    }
                    else
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTopRightMenu);
                    }
                    break;
                case (int)EMenumType.Type_WeiTianLu:
                    ShowTongTianTa();
                    break;
            }

            if (m_Data.ID == (int)GameMenuData.Rank)
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(22031);
            }

            // 福利点击取消红点
            if (m_Data.ID == (int)GameMenuData.Welfare)
            {
                GameManager.gameManager.PlayerDataPool.IsOpenFuLi = true;
                SetQiPao_FuLi();
            }

            // 开服豪礼点击取消红点
            if (m_Data.ID == (int)GameMenuData.FirstRechargeTehui)
            {
                // Marking the panel as opened makes later ControlEffect calls keep the effect
                // hidden. The false argument hides it now.
                GameManager.gameManager.PlayerDataPool.IsOpenRecharge2 = true;
                ControlEffect_FirstRecharge2(false);
            }

            // 开服豪礼点击取消红点
            if (m_Data.ID == (int)GameMenuData.FirstCharge1)
            {
                GameManager.gameManager.PlayerDataPool.IsOpenRecharge = true;
                ControlEffect_FirstRecharge(false);
            }

            // 开服排行点击取消红点
            if (m_Data.ID == (int)GameMenuData.KaiFuPaiHang)
            {
                GameManager.gameManager.PlayerDataPool.IsOpenKaiFuPaiHang = true;
                ControlEffect_KaiFuPaiHang(false);
            }

            // 成长礼包点击取消红点
            if (m_Data.ID == (int)GameMenuData.GrowGift)
            {
                SetQiPao(false);
            }

            if (m_Data.ID == (int)GameMenuData.ZhanJiaCS)
            {
                GameManager.gameManager.PlayerDataPool.IsOpenZhanJia = true;
                ControlEffect_ZhanJia(false);
            }
            if (m_Data.ID == (int)GameMenuData.FirstRechargeTehui1)
            {
                GameManager.gameManager.PlayerDataPool.IsOpenRechargeNew = true;
                ControlEffect_FirstRechargeNew(false);
            }
            if (m_Data.ID == (int)GameMenuData.BossGaoBao)
            {
                ControlEffect_BossGaoBao(false);
            }
            if (m_Data.ID == (int)GameMenuData.RMBRecharge)
            {
                ControlEffect_RMBRecharge(false);
            }

            //功能新图标
            if (m_Data.FunctionBaseID != -1)
            {
                Tab_FunctionBase vTabFuncBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(m_Data.FunctionBaseID);
                if (vTabFuncBase == null)
                {
                    return;
                }

                bool bIsHaveInvalidFuncId = false;
                Tab_UIInfo vTabUIInfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(m_Data.UIInfo);
                if (vTabUIInfo != null)
                {
                    for (int i = 0; i < vTabUIInfo.DimondTabFunctionIdList.Count; i++)
                    {
                        if (vTabUIInfo.DimondTabFunctionIdList[i] == -1)
                        {
                            continue;
                        }

                        bIsHaveInvalidFuncId = true;
                        break;
                    }
                }

                if (!bIsHaveInvalidFuncId)
                {
                    if (400 <= vTabFuncBase.MFId && vTabFuncBase.MFId <= 799)
                    {
                        if (vTabFuncBase.IsShowNewIcon && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)vTabFuncBase.MFId))
                        {
                            CG_CancelNewIcon_Ask vMsg = new CG_CancelNewIcon_Ask();
                            vMsg.MFId = vTabFuncBase.MFId;
                            NetworkSystem.Instance.SendMessage(vMsg);
                            if (m_NewIcon.activeSelf) m_NewIcon.SetActive(false);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Blocked with tip 8603 while in a copy scene of type NormalActivity. Otherwise it opens the
    /// daily activity panel and runs OnShowTowerPanel as its callback.
    /// </summary>
    private void ShowTongTianTa()
    {
        if (GameManager.gameManager.CheckIsSceneCopyMap())
        {
            Tab_CopySceneLimit vTabData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(
                            GameManager.gameManager.PlayerDataPool.CopySceneId);
            if (vTabData.CopySceneType == (int)EScenceCopyType.NormalActivity)
            {
                MessageTipManager.ShowTips(8603);
                return;
            }
        }
        UIManager.ShowUI((int)UIViewID.UIVID_DailyActivity, OnShowTowerPanel);
    }

    /// <summary>
    /// Fires the tower-guide event only while the player is on that guide.
    /// </summary>
    private void OnShowTowerPanel(bool bSuccess, object[] param)
    {
        if (GameManager.gameManager.PlayerDataPool.IsOnTowerGuide)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_FirstFunOpenTower);
        }
    }

    private void MoveTipPos(bool bSuccess, object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_FuLiPos, (Vector3)param[0]);
    }

    /// <summary>
    /// True only in the NPC's scene and within 30 units. The player's own y is used for the target,
    /// so height is ignored.
    /// </summary>
    private bool IsNearByPvpNpc(int sceneId, float x, float z)
    {
        if (sceneId != GameManager.gameManager.RunningScene)
            return false;
        var player = ObjManager.GetInstance().MainPlayer;
        var dis = Vector3.Distance(player.Position, new Vector3(x, player.Position.y, z));
        return dis < 30f;
    }

    /// <summary>
    /// Re-reads the activity row when the dialog is confirmed. The path search uses ChangeSenceType
    /// 2.
    /// </summary>
    private void ConfirmAutoPathToPvPNpc()
    {
        Tab_ActivityBase vTabActivityBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(PvPContestData.PVP_ACTIVITY_BASE_ID);
        AutoSearchPoint point = new AutoSearchPoint(vTabActivityBase.TargetNpcSceneID, vTabActivityBase.TargetNpcPosX, vTabActivityBase.TargetNpcPosZ);
        point.ChangeSenceType = 2;
        GameManager.gameManager.AutoSearch.BuildPath(point);
    }
    /// <summary>
    /// 判断神器认主是否有红点
    /// </summary>
    public bool IsShenQiRenZhuRed()
    {
        // Classes are walked in table order. The loop stops at the first class that follows one
        // whose reward is not activated, so at most one unfinished class is evaluated. For each
        // class, max counts valid type rows up to the first -1. While the reward is not activated,
        // finish counts types whose completion bit is set.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.ArtifactActive))   // 功能开放
        {
            return false;
        }

        List<Tab_ShenQiRenZhuClass> vShenQiRenZhuList = DataInstance<Tab_ShenQiRenZhuClass>.Instance.ListData;

        Tab_ShenQiRenZhuClass pev_vzShenQiRenZhuClass = null;

        bool red = false;

        for (int i = 0; i < vShenQiRenZhuList.Count; i++ )
        {
            var preClass = pev_vzShenQiRenZhuClass;
            if (preClass != null && !GameManager.gameManager.PlayerDataPool.ArtifactData.IsArtifactActivated(preClass.RewardId))
            {
                break;
            }

            pev_vzShenQiRenZhuClass = vShenQiRenZhuList[i];

            if(pev_vzShenQiRenZhuClass == null)
            {
                continue;
            }

            int max= 0;
            int finish = 0;
            for (int j = 0; j < pev_vzShenQiRenZhuClass.TypeIdList.Count; j++)
            {
                if (pev_vzShenQiRenZhuClass.TypeIdList[j] == -1)
                {
                    break;
                }

                Tab_ShenQiRenZhuType tabData = DataInstance<Tab_ShenQiRenZhuType>.Instance.GetDataById(pev_vzShenQiRenZhuClass.TypeIdList[j]);
                if (tabData == null)
                {
                    continue;
                }
                max++;
                //是否已经完成认主
                if (!GameManager.gameManager.PlayerDataPool.ArtifactData.IsArtifactActivated(pev_vzShenQiRenZhuClass.RewardId))
                {
                    // The completion bit is ID % 10 of mission data 998 + ID / 100 − 1. For
                    // example, type 305 reads bit 5 of data 1000.
                    int progressType = 998 + tabData.ID / 100 - 1;
                    bool bComplete = BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)progressType), tabData.ID % 10);
                    if (bComplete)
                    {
                        finish++;
                    }
                    else
                        red = ArtifactData.CheckArtifactConditionOK(tabData.GoalType, tabData.GoalNum, tabData.Param);
                }
            }

            // Also true when a class has no valid types, since both counts stay 0. An activated
            // class with types never reaches this, because finish stays 0.
            if (max == finish)
            {
                red = true;
            }
        }
        return red;
    }

    public bool IsLevelUpGift()
    {
        // First checks that some activity row of the level-up gift type is open at the player's
        // level. If none is, no red point is shown.
        bool bIsShowRedPoint = false;
        int type = (int)(GiftType.eGT_LevelUpGift);
        bool HaveGIftType1 = false;
        int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        var tabs = DataInstance<Tab_OperationActivityList>.Instance.ListData;
        for (int i = 0; i < tabs.Count; i++)
        {
            Tab_OperationActivityList def = tabs[i];
            if (level < def.OpenLevel)
            {
                continue;
            }
            if (def.GiftType == type)
            {
                HaveGIftType1 = true;
                break;
            }
        }

        if (HaveGIftType1)
        {
            int bitFlag = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.Mission_Data_1463);
            List<Tab_OperationActivityGift> listType1 = MyListPool<Tab_OperationActivityGift>.Get();
            List<Tab_OperationActivityGift> m_items = DataInstance<Tab_OperationActivityGift>.Instance.ListData;
            for (int i = 0; i < m_items.Count; i++)
            {
                Tab_OperationActivityGift def = m_items[i];
                if (type == def.Type)
                {
                    listType1.Add(def);
                }
            }

            // Gift i is pending when the player's level is at least Param and bit i of mission
            // data 1463 is clear. NumLimit must also be -1, or GetLvlGiftLimit(i) must still be
            // under it. i counts position among this type's rows in table order.
            for (int i = 0; i < listType1.Count; i++)
            {
                if (level >= listType1[i].Param && !BitOperator.GetBitFlag(bitFlag, i)
                    && (listType1[i].NumLimit == -1 || GameManager.gameManager.PlayerDataPool.GetLvlGiftLimit(i) < listType1[i].NumLimit))
                {
                    bIsShowRedPoint = true;
                    break;
                }
            }
            // The pooled list goes back to MyListPool before returning.
            MyListPool<Tab_OperationActivityGift>.Recycle(listType1);
        }

        return bIsShowRedPoint;
    }

    /// <summary>
    /// Moves the effect and the icon under the FirstOpenIcon scale tween and plays it from the
    /// start. The group and the name label stay hidden until FirstOpenTweenOver moves everything
    /// back. Turning the icon off and on after reparenting reruns its disable and enable handling
    /// under the new parent.
    /// </summary>
    public void PlayFirstShowTween()
    {
        m_EffectIconTr.parent = m_FirstOpenTwennScale.transform;
        m_MenuIcon.transform.parent = m_FirstOpenTwennScale.transform;
        m_FirstOpenTwennScale.ResetToBeginning();
        m_FirstOpenTwennScale.PlayForward();
        m_FirstOpenTwennScale.SetOnFinished(FirstOpenTweenOver);

        m_OpenTweenScale.gameObject.SetActive(false);
        m_NameLabel.gameObject.SetActive(false);
        m_MenuIcon.gameObject.SetActive(false);
        m_MenuIcon.gameObject.SetActive(true);
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_GNKQ_01", gameObject, 0, "WS_UI_GNKQ_01", 3000);
    }

    /// <summary>
    /// Undoes PlayFirstShowTween: shows the label and group again and returns the effect and icon
    /// to the group's transform. It repeats the off/on toggle after this reparenting as well.
    /// </summary>
    private void FirstOpenTweenOver()
    {
        m_NameLabel.gameObject.SetActive(true);
        m_OpenTweenScale.gameObject.SetActive(true);

        m_EffectIconTr.parent = m_OpenTweenScale.transform;
        m_MenuIcon.transform.parent = m_OpenTweenScale.transform;
        m_MenuIcon.gameObject.SetActive(false);
        m_MenuIcon.gameObject.SetActive(true);
    }
}
