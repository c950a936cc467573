/*
 * Drives a panel with three areas: a suit list on the left; a model shown on a render texture,
 * plus either a locked suit's activation view or an active suit's part slots in the centre; and
 * the selected part's attributes, stars and upgrade cost on the right. Awake binds every control
 * by its index in the attribute list, registers the server reply handler and builds the suit list,
 * which selects the first suit. Selecting a suit in OnLeftBtnClick caches its table row and server
 * data, rebuilds the centre, picks a part for InitRightPanel and then refreshes the red points.
 * Clicks send CG_MaiDianSuit_Ask requests, and OnMessageRet applies the returned suit data by
 * running OnLeftBtnClick again. Part table rows are addressed as the base part ID plus level minus
 * one.
 */
using System;
using System.Collections.Generic;
using Games.FakeObject;
using Games.GlobeDefine;
using Shark;
using UnityEngine;
using Games.Item;
using Games.LogicObj;

/// <summary>
/// All state lives in instance fields. The selection fields (m_lastSelect, m_curSelectSuitId,
/// m_curSelectSuitData, m_curSelectSuitSMDData, m_curSelectPartId) must stay in step, because the
/// red-point checks and the request senders read them rather than taking arguments.
/// </summary>
public class MaiDianStarSoulUILogic : ComponentBase
{
// 初始界面
    #region 控件定义
    // title
    private UICommonTitle m_title;
    
    // 左侧滚动按钮
    private UIScrollView m_leftBtnScrollView;
    /// <summary>
    /// Parent of the suit buttons built in InitLeft. Each child's name holds its suit ID, and
    /// CheckLeftRedPoint walks these children.
    /// </summary>
    private UIGrid m_leftBtnGrid;
    /// <summary>
    /// Template cloned once per suit by NGUITools.AddChild.
    /// </summary>
    private GameObject m_leftBtnItem;

    // 中间根节点
    private GameObject m_centerCombatPowerRoot;            //战斗力节点
    private GameObject m_combatPowerItem;                  //战斗力预制体
    /// <summary>
    /// Activation area shown only for suits at level 0. Its BoxCollider is enabled only when the
    /// activation rule in OnLeftBtnClick passes.
    /// </summary>
    private GameObject m_lockCenter;
    /// <summary>
    /// Shown when the current level-0 suit can be activated. OnLockCenterBtnClick reads its
    /// activeSelf as the gate before sending the unlock request.
    /// </summary>
    private GameObject m_lockCenterRedPoint;
    /// <summary>
    /// Shown while VipLvl is below 9, alongside the lock marker on the second slot.
    /// </summary>
    private GameObject m_vipChuZhanComponentDesc;
    // 中间解锁节点
    private GameObject m_unlockPanel;
    
    /// <summary>
    /// Detail view used for suits above level 0; InitRightPanel always turns it on.
    /// </summary>
    private GameObject m_lockPanel;

    /// <summary>
    /// Computed once in Awake from ItemShowTypeList.DressItemIcon and passed to
    /// m_itemCtrl.ChangeItem for the cost item.
    /// </summary>
    private int m_BitNum;

    /// <summary>
    /// Parent of the per-part slots for an active suit. Child i matches ItemList index i and is
    /// renamed to that part's ID so the click handler can parse it.
    /// </summary>
    private GameObject m_centerComponentsShow;
    /// <summary>
    /// Five star slots. InitStarEffect puts one effect under each, so StarEffect[i],
    /// StarEffectParent[i] and the i-th star child under m_starRoot share an index.
    /// </summary>
    private Transform[] StarEffectParent = new Transform[5];
    private GameObject[] StarEffect = new GameObject[5];
    /// <summary>
    /// Four attribute-row effect slots. InitRightAttr writes labels by attribute position, so at
    /// most four attributes have a row to show in.
    /// </summary>
    private Transform[] AttrEffectParentArr = new Transform[4];
    private GameObject[] AttrEffectArr = new GameObject[4];
    /// <summary>
    /// Star count last drawn for the selected part. InitRightPanel sets it, and OnLevelUpsuccess
    /// compares the new count against it to decide whether a star effect plays; it starts at -1
    /// before any part is shown.
    /// </summary>
    private int m_lastStarLevel = -1;
    private GameObject m_starRoot;
    /// <summary>
    /// Cost display shown while the part is below its level cap; m_maxIcon replaces it at the cap.
    /// </summary>
    private GameObject m_levelUpItem;
    /// <summary>
    /// Effect replayed on each level-up. OnCenterPartClick hides it when a different part is chosen
    /// so it does not stay on the new part.
    /// </summary>
    private GameObject m_itemEffectRoot;
    private GameObject m_maxIcon;
    /// <summary>
    /// Attribute name, current value and next-level gain, one entry per attribute index in
    /// InitRightAttr.
    /// </summary>
    private UILabel[] m_attrArray = new UILabel[4];
    private UILabel[] m_attrValueArray = new UILabel[4];
    private UILabel[] m_nextValueArray = new UILabel[4];
    private GameObject m_rightComatPowerRoot;
    private GameObject m_skillRoot;
    /// <summary>
    /// Suit button currently selected. OnLeftBtnClick uses it to deselect the old button and to
    /// ignore clicks on the same one, and OnMessageRet reads it to find which suit to update.
    /// </summary>
    private GameObject m_lastSelect;

    /// <summary>
    /// Position m_skillRoot takes for an active suit; m_oldSkillPosition holds the position used
    /// for a level-0 suit.
    /// </summary>
    private GameObject m_skillUnlockPositionRoot;
    /// <summary>
    /// Suit ID parsed from the selected button's name. It is sent in every request and passed to
    /// the set-up and new-model panels.
    /// </summary>
    private int m_curSelectSuitId;
    
    // （default）UIItem + UIItemCtrl（UIItemCtrl，挂在UIroot下面的UI的6
    private UIItemCtrl m_itemCtrl;
    // 技能按钮
    private GameObject m_starEffectPrefab;
    /// <summary>
    /// Prefab instanced once per attribute slot by InitStarEffect.
    /// </summary>
    private GameObject m_attrEffectPrefab;
    /// <summary>
    /// Shows how many owned parts are above level 0, formatted through StrDictionary; visible only
    /// for level-0 suits.
    /// </summary>
    private UILabel m_unlockTips;
    private UILabel m_skillName;
    /// <summary>
    /// InitSkill sets its GameObject name to the passive skill ID, which OnSkillBtnClick parses
    /// back.
    /// </summary>
    private UISprite m_skillIcon;
    
    
    /// <summary>
    /// Icons for the two ChuZhan slots, filled from ActiveList[0] and ActiveList[1] by InitChuZhan.
    /// </summary>
    private UISprite m_chuZhanIcon1;
    private UISprite m_chuZhanIcon2;
    /// <summary>
    /// Lock marker on the second slot, active while VipLvl is below 9.
    /// </summary>
    private GameObject m_chuZhanBtn2LockGo;

    // 展示模型
    private UITexture m_fakeObjTexture;
    /// <summary>
    /// Model renderer whose output reaches m_fakeObjTexture through the FakeObjRoot camera's target
    /// texture; InitFakeObj reloads it.
    /// </summary>
    private FakeObject m_FakeObj = new FakeObject();
    /// <summary>
    /// When false, the next OnLeftBtnClick skips InitFakeObj once and then resets the flag to true.
    /// OnMessageRet clears it after a part level-up so the model is not reloaded for the same suit.
    /// </summary>
    private bool isShow = true;

    //右侧的等级按钮
    private UIButton m_levelUpBtn;

    /// <summary>
    /// Binds controls purely by position in the attribute list, so the order of m_lstGameObj,
    /// m_lstLabel, m_lstSprite and m_lstUIButton must match the indexes below. The object list is
    /// read at indexes 0 to 32. The method also hooks the five button callbacks and creates the two
    /// combat-power displays.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attributeList = GetAttrList();
        List<GameObject> tmpObjList;
        List<UISprite> tmpSpriteList;
        List<UILabel> tmpLabeList;

        tmpObjList = attributeList.m_lstGameObj;
        m_title = this.CheckAndAddComp<UICommonTitle>(tmpObjList[0]);
        m_title.Init(809, true, false, MONEYTYPE.GOLD, MONEYTYPE.DIAMOND_BIND, MONEYTYPE.DIAMOND, MONEYTYPE.INVALID);
        m_leftBtnScrollView = tmpObjList[1].GetComponent<UIScrollView>();
        m_leftBtnGrid = tmpObjList[2].GetComponent<UIGrid>();
        m_leftBtnItem = tmpObjList[3];

        m_centerCombatPowerRoot = tmpObjList[4];
        m_combatPowerItem = tmpObjList[5];

        m_lockCenter = tmpObjList[6];
        m_vipChuZhanComponentDesc = tmpObjList[7];
        m_unlockPanel = tmpObjList[8];
        m_lockPanel = tmpObjList[9];
        m_lockCenterRedPoint = tmpObjList[10];

        m_centerComponentsShow = tmpObjList[11];
        m_starRoot = tmpObjList[12];
        m_levelUpItem = tmpObjList[13];
        m_itemEffectRoot = tmpObjList[14];
        m_maxIcon = tmpObjList[15];

        StarEffectParent[0] = tmpObjList[16].transform;
        StarEffectParent[1] = tmpObjList[17].transform;
        StarEffectParent[2] = tmpObjList[18].transform;
        StarEffectParent[3] = tmpObjList[19].transform;
        StarEffectParent[4] = tmpObjList[20].transform;
        m_rightComatPowerRoot = tmpObjList[21];

        m_skillRoot = tmpObjList[22];
        m_skillUnlockPositionRoot = tmpObjList[23];
        m_itemCtrl = this.CheckAndAddComp<UIItemCtrl>(tmpObjList[24]);
        
        m_oldSkillPosition = tmpObjList[25];

        m_attrEffectPrefab = tmpObjList[26];
        m_starEffectPrefab = tmpObjList[27];

        AttrEffectParentArr[0] = tmpObjList[28].transform;
        AttrEffectParentArr[1] = tmpObjList[29].transform;
        AttrEffectParentArr[2] = tmpObjList[30].transform;
        AttrEffectParentArr[3] = tmpObjList[31].transform;

        tmpLabeList = attributeList.m_lstLabel;
        m_unlockTips = tmpLabeList[0];
        m_skillName = tmpLabeList[1];
        m_attrArray[0] = tmpLabeList[2];
        m_attrArray[1] = tmpLabeList[3];
        m_attrArray[2] = tmpLabeList[4];
        m_attrArray[3] = tmpLabeList[5];
        m_attrValueArray[0] = tmpLabeList[6];
        m_attrValueArray[1] = tmpLabeList[7];
        m_attrValueArray[2] = tmpLabeList[8];
        m_attrValueArray[3] = tmpLabeList[9];
        m_nextValueArray[0] = tmpLabeList[10];
        m_nextValueArray[1] = tmpLabeList[11];
        m_nextValueArray[2] = tmpLabeList[12];
        m_nextValueArray[3] = tmpLabeList[13];

        tmpSpriteList = attributeList.m_lstSprite;
        m_skillIcon = tmpSpriteList[0];
        m_chuZhanIcon1 = tmpSpriteList[1];
        m_chuZhanIcon2 = tmpSpriteList[2];
        m_chuZhanBtn2LockGo = tmpObjList[32];

        m_fakeObjTexture = attributeList.m_lstTexture[0];
        // The FakeObjRoot camera renders into this target texture, and showing it here is what
        // makes the model loaded by InitFakeObj visible in the panel.
        m_fakeObjTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;

        var tmpButtonList = attributeList.m_lstUIButton;
        // Button 0 passes the skill icon's GameObject as the callback parameter. OnSkillBtnClick
        // therefore receives the object whose name InitSkill set to the skill ID.
        tmpButtonList[0].onClick.Add(new EventDelegate(OnSkillBtnClick, m_skillIcon.gameObject));
        tmpButtonList[1].onClick.Add(new EventDelegate(OnChuZhan1BtnClick));
        tmpButtonList[2].onClick.Add(new EventDelegate(OnChuZhan2BtnClick));
        tmpButtonList[3].onClick.Add(new EventDelegate(OnLockCenterBtnClick));
        
        m_levelUpBtn = tmpButtonList[4];
        m_levelUpBtn.onClick.Add(new EventDelegate(OnLevelUpBtnClick));

        // Two CombatShow instances are cloned from the same prefab: one for the locked-suit total
        // in the centre and one for the selected part on the right.
        var tmpTransform = NGUITools.AddChild(m_centerCombatPowerRoot, m_combatPowerItem, false);
        m_centerCombatShow = this.CheckAndAddComp<CombatShow>(tmpTransform);
        var tmpTransform1 = NGUITools.AddChild(m_rightComatPowerRoot, m_combatPowerItem, false);
        m_rightCombatShow = this.CheckAndAddComp<CombatShow>(tmpTransform1);
        
        // Must run last, after the effect prefabs and their parent slots above have been assigned.
        InitStarEffect();
    }


    /// <summary>
    /// Marker whose position m_skillRoot takes for level-0 suits.
    /// </summary>
    private GameObject m_oldSkillPosition;
    private CombatShow m_centerCombatShow;
    private CombatShow m_rightCombatShow;

    /// <summary>
    /// Creates one hidden effect instance per slot up front. Later code replays an effect by
    /// toggling SetActive off and on rather than instantiating it again.
    /// </summary>
    private void InitStarEffect()
    {
        for (int i = 0; i < StarEffectParent.Length; i++)
        {
            StarEffect[i] = GameObject.Instantiate(m_starEffectPrefab, StarEffectParent[i]);
            StarEffect[i].SetActive(false);
        }

        for (int i = 0; i < AttrEffectParentArr.Length; i++)
        {
            AttrEffectArr[i] = GameObject.Instantiate(m_attrEffectPrefab, AttrEffectParentArr[i]);
            AttrEffectArr[i].SetActive(false);
        }
    }

    #endregion


    #region 初始界面

    /// <summary>
    /// Read through GameManager on every access, so it always returns the object currently held by
    /// the player data pool.
    /// </summary>
    private MaiDianStarSoulData MaiDianStarSoulPanelData
    {
        get { return GameManager.gameManager.PlayerDataPool.MaiDianStarSoulPanelData; }
    }

    /// <summary>
    /// Order matters. The reply handler is registered through OnEnable, and InitInspector binds
    /// every control before InitPanel builds the list and selects the first suit.
    /// </summary>
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemShowTypeList.DressItemIcon);

        InitInspector();
        OnEnable();
        InitPanel();
    }

    /// <summary>
    /// Subscribes OnMessageRet to this panel's server replies; OnDisable removes the same delegate.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<GC_MaiDianSuit_Ret>(EEventType.Event_MaiDianStarSoulMessageRet,
            OnMessageRet);
    }

    /// <summary>
    /// Besides unsubscribing, hides every star and attribute effect so none is still visible when
    /// the panel shows again.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_MaiDianSuit_Ret>(EEventType.Event_MaiDianStarSoulMessageRet,
            OnMessageRet);
        for (int i = 0; i < StarEffect.Length; i++)
        {
            StarEffect[i].SetActive(false);
        }
        
        for (int i = 0; i < AttrEffectArr.Length; i++)
        {
            AttrEffectArr[i].SetActive(false);
        }
    }

    /// <summary>
    /// Reuses the OnDisable cleanup, then hides the fake model.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        
        if (m_FakeObj != null)
        {
            m_FakeObj.HideFakeObj(true);
        }
    }

    /// <summary>
    /// 取得服务器返回的消息
    /// </summary>
    /// <param name="vMsg"></param>
    private void OnMessageRet(GC_MaiDianSuit_Ret vMsg)
    {
        // Null replies are ignored. Action selects the branch: Success (0) does nothing here, and
        // values with no case fall through the switch unhandled.
        if (vMsg == null)
        {
            return;
        }

        switch ((MaiDianSuit_Result)vMsg.Action)
        {
            case MaiDianSuit_Result.MaiDianSuit_Result_Success: //0
                break;
            //套装激活对应的是另一个消息 套装激活下的 不是这里的
            //部件升级成功
            case MaiDianSuit_Result.MaiDianSuit_Result_LevelUpSuccess: //1
                // m_lastSelect is the suit button that was selected when the request went out. Its
                // data is replaced by the reply suit with the same Id; if none matches, the old
                // data stays.
                var suitBtn1 = CheckAndAddComp<MaiDianStarSoulBtnItem>(m_lastSelect);
                for (int i = 0; i < vMsg.Data.Suits.Count; i++)
                {
                    if (vMsg.Data.Suits[i].Id == suitBtn1.SuitData.Id)
                    {
                        suitBtn1.SuitData = vMsg.Data.Suits[i];
                        m_curSelectSuitSMDData = suitBtn1.SuitData;
                        break;
                    }
                }

                // Clearing m_lastSelect stops OnLeftBtnClick from returning early for the same
                // button, and isShow = false keeps the model from reloading. OnLevelUpsuccess runs
                // before the refresh, so its star check still sees the stars drawn for the old
                // level.
                m_lastSelect = null;
                isShow = false;
                OnLevelUpsuccess();
                OnLeftBtnClick(suitBtn1.gameObject);
                break;
            //激活部件成功
            case MaiDianSuit_Result.MaiDianSuit_Result_UnlockSuccess: //2
                // Same update as the level-up branch, but isShow stays true, so the refresh
                // reloads the model.
                var suitBtn2 = CheckAndAddComp<MaiDianStarSoulBtnItem>(m_lastSelect);
                for (int i = 0; i < vMsg.Data.Suits.Count; i++)
                {
                    if (vMsg.Data.Suits[i].Id == suitBtn2.SuitData.Id)
                    {
                        suitBtn2.SuitData = vMsg.Data.Suits[i];
                        m_curSelectSuitSMDData = suitBtn2.SuitData;
                        break;
                    }
                }

                m_lastSelect = null;
                OnLeftBtnClick(suitBtn2.gameObject);
                //拿到新部件弹框
                UIManager.ShowUI(UIInfo.GetNewModelUI, (b, param) =>
                {
                    // Fired from inside the ShowUI callback, passing the current suit ID with no
                    // completion delegate.
                    CEventManager.Instance.FireEvent<int, GetNewModelType, GetNewModelUILogic.VoidDel>(EEventType.Event_ShowGetNewModelUI, m_curSelectSuitId
                        , GetNewModelType.NewModel_MaiDianStarSoul, null);
                });
                break;
            //出战和取消出战
            case MaiDianSuit_Result.MaiDianSuit_Result_ChuZhanSuccess:
            case MaiDianSuit_Result.MaiDianSuit_Result_CancelChuZhanSuccess:
            {
                // Both slot changes only redraw the slot icons and notify other listeners; the
                // selected suit and its parts are not rebuilt.
                InitChuZhan();
                CEventManager.Instance.FireEvent(EEventType.Event_MaiDianStarSoulChuZhanUpdate);
                break;
            }
            
        }
    }

    /// <summary>
    /// Plays level-up feedback from the reply data already stored in m_curSelectSuitSMDData, for
    /// the part in m_curSelectPartId. A level-0 suit gets only the sound.
    /// </summary>
    private void OnLevelUpsuccess()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(23015);
        if (m_curSelectSuitSMDData.Level == 0)
        {
            return;
        }

        for (int i = 0; i < m_curSelectSuitSMDData.Parts.Count; i++)
        {
            if (m_curSelectSuitSMDData.Parts[i].Id == m_curSelectPartId)
            {
                var tab = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(m_curSelectPartId);
                if (tab != null)
                {
                    if (tab.IsLevelHundred)
                    {
                        // For 100-level parts one star covers 20 levels, so level 39 gives 1 and
                        // level 40 gives 2. The effect plays when the count rises above
                        // m_lastStarLevel and slot num-1 still shows EmptyStar; for example, going
                        // from 39 to 40 plays StarEffect[1].
                        int num = m_curSelectSuitSMDData.Parts[i].Level / 20;

                        if (m_lastStarLevel < num)
                        {
                            if (m_starRoot.transform.GetChild(num - 1).Find("EmptyStar").gameObject.activeSelf)
                            {
                                m_lastStarLevel = num;
                                StarEffect[num - 1].SetActive(false);
                                StarEffect[num - 1].SetActive(true);
                            }
                        }
                    }
                    else
                    {
                        if (m_curSelectSuitSMDData.Parts[i].Level > 0)
                        {
                            // For 5-level parts each level is one star, so reaching level 3
                            // replays StarEffect[2]. Toggling off then on restarts an effect that
                            // may already be active.
                            StarEffect[m_curSelectSuitSMDData.Parts[i].Level - 1].SetActive(false);
                            StarEffect[m_curSelectSuitSMDData.Parts[i].Level - 1].SetActive(true);
                        }

                    }
                }


                break;
            }
        }
        

        // Every attribute effect and the item effect restart on each level-up, whichever stats
        // changed.
        for (int i = 0; i < AttrEffectArr.Length; i++)
        {
            AttrEffectArr[i].SetActive(false);
            AttrEffectArr[i].SetActive(true);
        }
        

        m_itemEffectRoot.SetActive(false);
        m_itemEffectRoot.SetActive(true);
    }
    
    #endregion
    
    
    /// <summary>
    /// Only builds the left list; selecting its first entry then fills the centre and right panels.
    /// </summary>
    private void InitPanel()
    {
        InitLeft();
    }

    /// <summary>
    /// 初始化套装列表
    /// </summary>
    private void InitLeft()
    {
        // RefreshData runs before SuitList is read. Suits without a Tab_MaiDianSuit row get no
        // button, and each button is named with its suit ID and wired to OnLeftBtnClick.
        MaiDianStarSoulPanelData.RefreshData();
        for (int i = 0; i < MaiDianStarSoulPanelData.SuitList.Count; i++)
        {
            var tab = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(MaiDianStarSoulPanelData.SuitList[i].Id);
            if (tab != null)
            {
                var suitItem = NGUITools.AddChild(m_leftBtnGrid.gameObject, m_leftBtnItem, false);
                if (suitItem != null)
                {
                    suitItem.name = tab.ID.ToString();
                    var suitItemCtrl = CheckAndAddComp<MaiDianStarSoulBtnItem>(suitItem);
                    suitItemCtrl.Init(tab, MaiDianStarSoulPanelData.SuitList[i]);
                    UIEventListener.Get(suitItem).onClick = OnLeftBtnClick;
                }
            }
        }
        // The grid is laid out first and the scroll view reset after, so the view starts from the
        // repositioned layout.
        m_leftBtnGrid.Reposition();
        m_leftBtnScrollView.ResetPosition();
        //选择菜单第一个条目
        if (m_leftBtnGrid.transform.childCount > 0)
        {
            // Selecting child 0 performs the initial fill of the whole panel; with no suits,
            // nothing else is drawn.
            OnLeftBtnClick(m_leftBtnGrid.transform.GetChild(0).gameObject);
        }
    }

    /// <summary>
    /// 左侧按钮点击回调
    /// </summary>
    public void OnLeftBtnClick(GameObject go)
    {
        // Button names hold suit IDs, so a name that is not an integer is ignored. Clicking the
        // button that is already selected does nothing.
        int id = -1;
        if (!int.TryParse(go.name, out id))
        {
            return;
        }

        //上次选择的按钮
        if (m_lastSelect != null)
        {
            if (m_lastSelect == go)
            {
                return;
            }
            var lastSelBtn = CheckAndAddComp<MaiDianStarSoulBtnItem>(m_lastSelect);
            lastSelBtn.SetSelect(false);
        }
        m_curSelectSuitId = id;
        
        //选择按钮
        m_lastSelect = go;
        var suitBtn = CheckAndAddComp<MaiDianStarSoulBtnItem>(go);
        suitBtn.SetSelect(true);
        // Both suit sources are cached here, because InitSkill, InitFakeObj, InitRightPanel and
        // the red-point checks read these fields rather than suitBtn.
        m_curSelectSuitData = suitBtn.Data;
        m_curSelectSuitSMDData = suitBtn.SuitData;

        if (isShow)
        {
            InitFakeObj();
        }
        isShow = true;
        InitChuZhan();
        InitSkill(suitBtn.SuitData);

        // Level 0 means the suit is not active yet. The centre shows the activation button and a
        // combat preview, and the right side lists the parts to unlock.
        if (suitBtn.SuitData.Level == 0)
        {
            m_lockCenter.SetActive(true);
            var canActive = true;
            // Activation needs every owned part at level 1 or more, and at least as many owned
            // parts as there are positive entries in ItemList. For example, ItemList {101, 201, 0,
            // 301} needs 3 parts, so two owned parts block activation even if both are levelled.
            for (int i = 0; i < suitBtn.SuitData.Parts.Count; i++)
            {
                if (suitBtn.SuitData.Parts[i].Level < 1)
                {
                    canActive = false;
                    break;
                }
            }

            var needPartCount = 0;
            for (int i = 0; i < suitBtn.Data.ItemList.Count; i++)
            {
                if (suitBtn.Data.ItemList[i] > 0)
                {
                    needPartCount++;
                }
            }
            if (suitBtn.SuitData.Parts.Count < needPartCount)
            {
                canActive = false;
            }
            m_lockCenterRedPoint.SetActive(canActive);
            // The collider follows the same result, so the activation button cannot be clicked
            // until the rule passes.
            m_lockCenter.GetComponent<BoxCollider>().enabled = canActive;

            // The preview uses each part's base row, i.e. its level-1 stats. Each attribute value
            // is multiplied by its Tab_AttrPowerBase ratio and truncated to a whole number before
            // summing, so 150 × 2.5 adds 375.
            var totalCombatPower = 0f;
            for (int i = 0; i < suitBtn.Data.ItemList.Count; i++)
            {
                var tmpPartData = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(suitBtn.Data.ItemList[i]);
                if (tmpPartData != null)
                {
                    for (int j = 0; j < tmpPartData.AttributeValueList.Count; j++)
                    {
                        var powerData = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(tmpPartData.AttributeIDList[j]);
                        if (powerData != null)
                        {
                            totalCombatPower += (long)(tmpPartData.AttributeValueList[j] * powerData.Ratio);
                        }
                    }
                }
            }
            if (m_centerCombatShow != null)
            {
                m_centerCombatShow.SetCombat((long)totalCombatPower);
            }
            m_centerCombatPowerRoot.SetActive(true);

            m_centerComponentsShow.SetActive(false);
            var chuzhanNum = 0;
            for (int i = 0; i < suitBtn.SuitData.Parts.Count; i++)
            {
                if (suitBtn.SuitData.Parts[i].Level > 0)
                {
                    chuzhanNum++;
                }
            }
            // Counts the owned parts above level 0 to fill the unlock tip string.
            m_unlockTips.text = StrDictionary.GetClientDictionaryString(43001008, chuzhanNum);
            m_unlockTips.gameObject.SetActive(true);
            m_skillRoot.transform.position = m_oldSkillPosition.transform.position;


            m_unlockPanel.SetActive(true);
            m_lockPanel.SetActive(false);
            //右侧部件
            var tmpPack = GameManager.gameManager.PlayerDataPool.BackPack;
            // Child i of m_unlockPanel matches ItemList index i. Empty entries hide their slot;
            // the others are renamed to the part ID so OnRightPartClick and CheckRightRedPoint can
            // parse it.
            for (int i = 0; i < suitBtn.Data.ItemList.Count; i++)
            {
                var partTab = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(suitBtn.Data.ItemList[i]);
                if (partTab == null)
                {
                    m_unlockPanel.transform.GetChild(i).gameObject.SetActive(false);
                }
                else
                {
                    var partTrans = m_unlockPanel.transform.GetChild(i);
                    partTrans.name = partTab.ID.ToString();
                    partTrans.gameObject.SetActive(true);
                    var unLockTrans = partTrans.Find("Unlock");
                    if (unLockTrans != null)
                    {
                        unLockTrans.gameObject.SetActive(false);
                    }
                    // The row one ID below the part's base ID supplies the cost item. Without that
                    // row, the slot's lock state, label and red point keep whatever they showed
                    // before.
                    var prePartTab = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(partTab.ID - 1);

                    if (prePartTab != null)
                    {
                        var isUnlock = false;
                        for (int j = 0; j < suitBtn.SuitData.Parts.Count; j++)
                        {
                            if (suitBtn.SuitData.Parts[j].Id == partTab.ID)
                            {
                                if (suitBtn.SuitData.Parts[j].Level > 0)
                                {
                                    isUnlock = true;
                                }
                                break;
                            }
                        }
                        UIChecker.SetActive(unLockTrans.gameObject, isUnlock);

                        UIChecker.SetActive(partTrans.Find("locksp").gameObject, !isUnlock);
                        var itemNameTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(prePartTab.PayItemID);
                        string desc = string.Empty;
                        if (itemNameTab != null)
                        {
                            desc = itemNameTab.Name;
                        }
                        else
                        {
                            // With no item name row, the label shows owned count over required
                            // count, e.g. "(3/10)".
                            desc = $"({tmpPack.GetItemCountByDataId(prePartTab.PayItemID)}/{prePartTab.PayItem})";
                        }
                        if (isUnlock)
                        {
                            var partDescTrans = partTrans.Find("Unlock/Name");
                            if (null != partDescTrans)
                            {
                                UIManager.SetLabel(partDescTrans.GetComponent<UILabel>(), desc);
                            }
                        }
                        else
                        {
                            var partDescTrans = partTrans.Find("locksp/Name");
                            if (null != partDescTrans)
                            {
                                UIManager.SetLabel(partDescTrans.GetComponent<UILabel>(), desc);
                            }
                        }
                        
                        //红点
                        var partRedPointTrans = partTrans.Find("RedPoint");
                        if (partRedPointTrans != null)
                        {
                            // The panel data decides this red point from the suit ID and the part
                            // ID.
                            var showRedPoint = MaiDianStarSoulPanelData.CheckMaiDianPartRedPoint(suitBtn.SuitData.Id, partTab.ID);
                            partRedPointTrans.gameObject.SetActive(showRedPoint);
                        }
                    }

                    UIEventListener.Get(partTrans.gameObject).onClick = OnRightPartClick;
                }
            }
        }
        else
        {
            // Active suit: the activation area and preview are hidden, and the per-part centre
            // slots are shown.
            m_lockCenter.SetActive(false);
            m_lockCenterRedPoint.SetActive(false);
            m_centerCombatPowerRoot.SetActive(false);
            //左侧
            m_centerComponentsShow.SetActive(true);
            for (int i = 0; i < suitBtn.Data.ItemList.Count; i++)
            {
                var tab = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(suitBtn.Data.ItemList[i]);
                
                if (tab == null)
                {
                    m_centerComponentsShow.transform.GetChild(i).gameObject.SetActive(false);
                }
                else
                {
                    var comTrans = m_centerComponentsShow.transform.GetChild(i);
                    comTrans.name = tab.ID.ToString();
                    comTrans.gameObject.SetActive(true);
                    var textTrans = comTrans.Find("Name");
                    if (textTrans != null)
                    {
                        for (int j = 0; j < suitBtn.SuitData.Parts.Count; j++)
                        {
                            if (suitBtn.SuitData.Parts[j].Id == tab.ID)
                            {
                                // The label uses the row for the part's current level (base ID +
                                // level - 1), falling back to the base row's cost item when that
                                // row's PayItemID is not above 0. Parts the player does not own
                                // keep their earlier text.
                                var tmpTab = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(tab.ID + suitBtn.SuitData.Parts[j].Level - 1);

                                if (tmpTab != null)
                                {
                                    if (tmpTab.PayItemID > 0)
                                    {
                                        textTrans.GetComponent<UILabel>().text =DataInstance<Tab_CommonItem>.Instance.GetDataById(tmpTab.PayItemID).Name;
                                    }
                                    else
                                    {
                                        textTrans.GetComponent<UILabel>().text = DataInstance<Tab_CommonItem>.Instance.GetDataById(tab.PayItemID).Name;
                                    }
                                }
                                break;
                            }
                        }
                    }

                    UIEventListener.Get(comTrans.gameObject).onClick = OnCenterPartClick;
                }
            }

            m_unlockTips.gameObject.SetActive(false);
            // For an active suit, the skill block moves to the unlocked position.
            m_skillRoot.transform.position = m_skillUnlockPositionRoot.transform.position;


            // The right side switches from the unlock list to the detail view, which
            // OnCenterPartClick then fills.
            m_unlockPanel.SetActive(false);
            m_lockPanel.SetActive(true);
            // Keeps the previously chosen centre part when switching sets, if its slot is still
            // shown and within the new set's item list. That object belongs to the shared centre
            // slots, so its index carries over and its name has just been rewritten for the new set.
            if (m_lastCenterSelectPartGo != null && m_lastCenterSelectPartGo.activeSelf
                && m_lastCenterSelectPartGo.transform.GetSiblingIndex() < suitBtn.Data.ItemList.Count)
            {
                OnCenterPartClick(m_lastCenterSelectPartGo);
            }
            else
            {
                // Falls back to the first centre slot.
                OnCenterPartClick(m_centerComponentsShow.transform.GetChild(0).gameObject);
            }
        }
        // Runs last so the red points read the slot names written above.
        CheckRedPoint();
    }

    private Tab_MaiDianSuit m_curSelectSuitData;
    private SMDMaiDianSuit m_curSelectSuitSMDData;

    /// <summary>
    /// 初始化出战枚举
    /// </summary>
    private void InitChuZhan()
    {
        // Slot 2 needs VipLvl 9 or more; below that, the lock marker and description show. Each
        // slot icon appears only when ActiveList holds a positive suit ID at that index and that
        // ID has a table row.
        UIChecker.SetActive(m_chuZhanBtn2LockGo, GameManager.gameManager.PlayerDataPool.VipLvl < 9);
        if (GameManager.gameManager.PlayerDataPool.VipLvl < 9)
        {
            m_vipChuZhanComponentDesc.SetActive(true);
        }
        else
        {
            m_vipChuZhanComponentDesc.SetActive(false);
        }

        m_chuZhanIcon1.gameObject.SetActive(false);
        m_chuZhanIcon2.gameObject.SetActive(false);
        if (MaiDianStarSoulPanelData.ActiveList.Count > 0 && MaiDianStarSoulPanelData.ActiveList[0] > 0)
        {
            var tmpTab = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(MaiDianStarSoulPanelData.ActiveList[0]);
            if (tmpTab != null)
            {
                m_chuZhanIcon1.spriteName = tmpTab.NameiconSelect;
                m_chuZhanIcon1.gameObject.SetActive(true);
            }


        }
        if (MaiDianStarSoulPanelData.ActiveList.Count > 1 && MaiDianStarSoulPanelData.ActiveList[1] > 0)
        {
            var tmpTab = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(MaiDianStarSoulPanelData.ActiveList[1]);
            if (tmpTab != null)
            {
                m_chuZhanIcon2.spriteName = tmpTab.NameiconSelect;
                m_chuZhanIcon2.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 初始技能
    /// </summary>
    private void InitSkill(SMDMaiDianSuit suitData)
    {
        // The skill is taken from the suit table's SkillList at level - 1, with level 0 using the
        // first entry; level 3 shows SkillList[2]. The icon is then named with the skill ID for
        // OnSkillBtnClick.
        int index = suitData.Level == 0 ? 0 : suitData.Level - 1;
        var tab = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(m_curSelectSuitData.SkillList[index]);
        if (tab == null)
        {
            return;
        }
        UIManager.SetSkillIcon(m_skillIcon, tab.Icon, 0);
        m_skillName.text = tab.Name;

        m_skillIcon.name = tab.ID.ToString();
    }

    /// <summary>
    /// Recreates the FakeObject if it has been cleared, then loads the selected suit's Model under
    /// the scene's FakeObjTrans in RDTEX render mode with manual rotation.
    /// </summary>
    private void InitFakeObj()
    {
        if(m_FakeObj == null)
        { 
            m_FakeObj = new FakeObject();
        }
        m_FakeObj.initFakeObject(m_curSelectSuitData.Model,
                                 GameManager.gameManager.ActiveScene.FakeObjTrans,
                                 GameDefine_Globe.EFakeObjType.MainPlayer,
                                 -1, -1, -1, -1, -1, -1, -1,
                                 EFakeObjActivityAvatarType.Type_UIShow,
                                 null, null, -1, -1,
                                 MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.Manual);
    }

    private GameObject m_lastCenterSelectPartGo;
    private int m_curSelectPartId;

    /// <summary>
    /// 中间
    /// </summary>
    private void OnCenterPartClick(GameObject go)
    {
        // Slot names hold part IDs. Switching to a different part hides the level-up item effect,
        // while clicking the same part again keeps it. The ID becomes m_curSelectPartId, which the
        // level-up button and the right red point also read.
        int id = -1;
        if (!int.TryParse(go.name, out id))
        {
            return;
        }

        if (m_lastCenterSelectPartGo != go)
        {
            m_itemEffectRoot.SetActive(false);
        }
        m_lastCenterSelectPartGo = go;

        m_curSelectPartId = id;
        InitRightPanel(m_curSelectPartId);
    }

    /// <summary>
    /// Builds the detail view for one part of the current suit: combat power, attributes, stars and
    /// the next upgrade cost. A part ID with no table row leaves everything except the panel toggle
    /// untouched.
    /// </summary>
    private void InitRightPanel(int partId)
    {
        //右边激活的部件内容
        m_unlockPanel.SetActive(false);
        m_lockPanel.SetActive(true);
        var tmpPartTab = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(partId);
        
        if (tmpPartTab != null)
        {
            var isUnlock = false;
            var currentLevel = 0;
            // A part counts as unlocked when it appears in the suit's Parts. Its stored Level is
            // the current level; a part not in the list stays at 0.
            for (int i = 0; i < m_curSelectSuitSMDData.Parts.Count; i++)
            {
                if (m_curSelectSuitSMDData.Parts[i].Id == tmpPartTab.ID)
                {
                    isUnlock = true;
                    currentLevel = m_curSelectSuitSMDData.Parts[i].Level;
                }
            }

            var totalCombatPower = 0f;
            // Level 0 is treated as level 1, and the row ID is partId + level - 1, so part 3001 at
            // level 4 reads row 3004. Power is the same truncated attribute × ratio sum as the
            // centre preview.
            var levelId = currentLevel == 0  ? 1 : currentLevel;
            var tmpCurrentTab = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(partId + levelId -1);
            if (tmpCurrentTab != null)
            {
                for (int i = 0; i < tmpCurrentTab.AttributeValueList.Count; i++)
                {
                    var powerData = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(tmpCurrentTab.AttributeIDList[i]);
                    if (powerData != null)
                    {
                        totalCombatPower += (long)(tmpCurrentTab.AttributeValueList[i] * powerData.Ratio);
                    }
                }
            }
            if (m_rightCombatShow != null)
            {
                m_rightCombatShow.SetCombat((long)totalCombatPower);
            }
            m_rightComatPowerRoot.SetActive(true);

            //属性
            InitRightAttr(tmpPartTab, isUnlock, currentLevel);

            // A 100-level part shows one star per 20 levels, and a 5-level part one per level.
            // Stars below the count are filled, the next slot shows an empty star and the rest are
            // hidden, so level 47 fills stars 0 and 1 and shows star 2 empty. Storing the count
            // lets OnLevelUpsuccess detect a new star.
            var starLevel = currentLevel / 20;
            m_lastStarLevel = starLevel;
            for (int i = 0; i < m_starRoot.transform.childCount; i++)
            {
                var spriteTrans = m_starRoot.transform.GetChild(i).Find("SpriteStar");
                var emptyTrans = m_starRoot.transform.GetChild(i).Find("EmptyStar");

                if (i <= (tmpPartTab.IsLevelHundred ? starLevel : currentLevel) - 1)
                {
                    spriteTrans.gameObject.SetActive(true);
                    emptyTrans.gameObject.SetActive(false);
                }
                else
                {
                    if (i == (tmpPartTab.IsLevelHundred ? starLevel : currentLevel))
                    {
                        spriteTrans.gameObject.SetActive(false);
                        emptyTrans.gameObject.SetActive(true);
                    }
                    else
                    {
                        spriteTrans.gameObject.SetActive(false);
                        emptyTrans.gameObject.SetActive(false);
                    }
                }

            }

            // The cap is 100 for 100-level parts and 5 otherwise; at the cap, the max icon
            // replaces the cost display.
            if (tmpPartTab.IsLevelHundred ? currentLevel == 100 : currentLevel == 5)
            {
                m_maxIcon.SetActive(true);
                m_levelUpItem.SetActive(false);
            }
            else
            {
                m_maxIcon.SetActive(false);
                m_levelUpItem.SetActive(true);
                var tmpItem = new CItem();
                // The next-level row is partId + currentLevel and holds the cost of reaching it,
                // so part 3001 at level 4 uses row 3005. The button and its red point are on only
                // when the backpack holds at least PayItem of PayItemID.
                var partLevelUpTab = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(partId + currentLevel);
                
                if (partLevelUpTab != null)
                {
                    tmpItem.ItemId = partLevelUpTab.PayItemID;
                    var itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tmpItem.ItemId);
                    if (itemCount < partLevelUpTab.PayItem)
                    {
                        m_levelUpBtn.isEnabled = false;
                        m_levelUpBtn.transform.Find("RedPoint").gameObject.SetActive(false);
                    }
                    else
                    {
                        m_levelUpBtn.isEnabled = true;
                        m_levelUpBtn.transform.Find("RedPoint").gameObject.SetActive(true);
                    }
                    tmpItem.ItemCount = itemCount;
                    // The item control shows the cost item with the owned count against the
                    // required count.
                    m_itemCtrl.SetNeedCount(partLevelUpTab.PayItem);
                    m_itemCtrl.ChangeItem(tmpItem, m_BitNum);
                    m_itemCtrl.SetBtnOnClickNoneBtn();
                }
            }


        }
    }

    /// <summary>
    /// Shows a part's attributes at a given level; a locked part is shown at level 1. Attribute IDs
    /// index both the label arrays and the value list, so entries must line up by position.
    /// </summary>
    private void InitRightAttr(Tab_MaiDianPart partData, bool isUnlock, int level)
    {
        if (!isUnlock)
        {
            level = 1;
        }
        var tmpTab = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(partData.ID + level - 1);

        if (tmpTab != null)
        {
            for (int i = 0; i < tmpTab.AttributeIDList.Count; i++)
            {
                // A negative attribute ID hides that row's name label.
                if (tmpTab.AttributeIDList[i] >= 0)
                {
                    m_attrArray[i].gameObject.SetActive(true);
                    m_attrArray[i].text = StrDictionary.GetClientDictionaryString(tmpTab.AttributeIDList[i]);
                    UITool.AdjustLabelXSpace(m_attrArray[i], "：");

                    m_attrValueArray[i].text = UIManager.GetAttrValueTxt(tmpTab.AttributeValueList[i], (EPropertyType)tmpTab.AttributeIDList[i], 0);
                  
                    m_nextValueArray[i].gameObject.SetActive(false);
                    if (isUnlock)
                    {
                        // The gain is the next row's value minus this row's value at the same
                        // index, so 120 then 150 shows "+30". It appears only for unlocked parts
                        // that have a next row.
                        var tmpNextTab = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(tmpTab.ID + 1);
                        if (tmpNextTab != null)
                        {
                            m_nextValueArray[i].gameObject.SetActive(true);
                            m_nextValueArray[i].text = "+" + UIManager.GetAttrValueTxt((tmpNextTab.AttributeValueList[i] - tmpTab.AttributeValueList[i]), (EPropertyType)tmpTab.AttributeIDList[i], 0);
                        }
                    }
                }
                else
                {
                    m_attrArray[i].gameObject.SetActive(false);
                }
            }
        }
    }

    private GameObject m_lastRightSelectPartGo;
    /// <summary>
    /// Handles a click on an unlock-list slot, whose name holds the part ID. An owned part above
    /// level 0 opens the break panel. Then, if the slot's red point is on, an unlock request is
    /// sent; otherwise a still-locked slot also opens the break panel.
    /// </summary>
    private void OnRightPartClick(GameObject obj)
    {
        int id = -1;
        if (!int.TryParse(obj.name, out id))
        {
            return;
        }
        m_lastRightSelectPartGo = obj;
        m_curSelectPartId = id;
        
        for (int i = 0; i < m_curSelectSuitSMDData.Parts.Count; i++)
        {

            if (m_curSelectSuitSMDData.Parts[i].Id == id)
            {
                if (m_curSelectSuitSMDData.Parts[i].Level > 0)
                {
                    // If the break panel is already open it is closed and shown again, and the
                    // ShowUI callback fires the event with the part ID and the current suit data.
                    if(UIManager.GetUIByUIInfo(UIInfo.MaiDianStarSoulBreak))
                    {
                        UIManager.CloseUI(UIInfo.MaiDianStarSoulBreak, true);
                    }
                    //已经解锁
                    UIManager.ShowUI(UIInfo.MaiDianStarSoulBreak, (bSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_MaiDianStarSoulShowPartUnlockInfo, m_curSelectPartId, m_curSelectSuitSMDData);
                    });

                }
                break;
            }
        }
        
        //激活或者进阶
        var redPointTrans = obj.transform.Find("RedPoint");
        // The red point, set from the panel data in OnLeftBtnClick and CheckRightRedPoint, decides
        // whether this click sends a request or only shows info.
        if (redPointTrans != null)
        {
            if (redPointTrans.gameObject.activeSelf)
            {
                //发送激活或者升级消息
                CG_MaiDianSuit_Ask sendMsg = new CG_MaiDianSuit_Ask();
                // Same request shape as OnLevelUpBtnClick: the UnlockPart action with the suit ID
                // and the part ID, answered through OnMessageRet.
                sendMsg.MaiDian = 602;
                sendMsg.Action = (int)MaiDianSuit_Ask.MaiDianSuit_Ask_UnlockPart;
                sendMsg.SuitId = m_curSelectSuitId;
                sendMsg.Param = m_curSelectPartId;
                NetworkSystem.Instance.SendMessage(sendMsg);
            }
            else
            {
                var lockTrans = obj.transform.Find("Unlock");
                if (lockTrans != null)
                {
                    // An inactive "Unlock" child means the part is still locked, so the click
                    // shows its unlock info instead.
                    if (!lockTrans.gameObject.activeSelf)
                    {
                        if(UIManager.GetUIByUIInfo(UIInfo.MaiDianStarSoulBreak))
                        {
                            UIManager.CloseUI(UIInfo.MaiDianStarSoulBreak, true);
                        }
                        UIManager.ShowUI(UIInfo.MaiDianStarSoulBreak, (bSync, vParam) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_MaiDianStarSoulShowPartUnlockInfo, m_curSelectPartId, m_curSelectSuitSMDData);
                        });
                    }
                }
            }
        }
    }

    /// <summary>
    /// 里外红点
    /// </summary>
    private void CheckRedPoint()
    {
        //左
        CheckLeftRedPoint();
        //中
        CheckCenterRedPoint();
        // The right side is checked last; like the centre, it depends on the current selection
        // fields set by OnLeftBtnClick and OnCenterPartClick.
        CheckRightRedPoint();
    }

    /// <summary>
    /// 左侧
    /// </summary>
    private void CheckLeftRedPoint()
    {
        // Each suit button recomputes its own red point.
        for (int i = 0; i < m_leftBtnGrid.transform.childCount; i++)
        {
            var suitItemCtrl = CheckAndAddComp<MaiDianStarSoulBtnItem>(m_leftBtnGrid.transform.GetChild(i).gameObject);
            suitItemCtrl.CheckRedPoint();
        }
    }
    /// <summary>
    /// For a level-0 suit, this repeats the activation rule from OnLeftBtnClick to set the
    /// activation red point. Otherwise a centre slot's red point is on only if the part is owned,
    /// its next-level row (ID + level) exists with PayItemID above 0, and the backpack holds at
    /// least PayItem; a part at its cap with no next row stays off.
    /// </summary>
    private void CheckCenterRedPoint()
    {
        if (m_curSelectSuitSMDData.Level == 0)
        {
            //检测解锁套装按钮红点
            var canActive = true;
            for (int i = 0; i < m_curSelectSuitSMDData.Parts.Count; i++)
            {
                if (m_curSelectSuitSMDData.Parts[i].Level < 1)
                {
                    canActive = false;
                    break;
                }
            }

            var partCount = 0;
            for (int i = 0; i < m_curSelectSuitData.ItemList.Count; i++)
            {
                if (m_curSelectSuitData.ItemList[i] > 0)
                {
                    partCount++;
                }
            }
            if (m_curSelectSuitSMDData.Parts.Count < partCount)
            {
                canActive = false;
            }
            m_lockCenterRedPoint.SetActive(canActive);
        }
        else
        {
            //检测部件红点
            for (int i = 0; i < m_curSelectSuitData.ItemList.Count; i++)
            {
                var partTab = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(m_curSelectSuitData.ItemList[i]);
                if (partTab != null)
                {
                    var partTrans = m_centerComponentsShow.transform.GetChild(i);
                    if (partTrans != null)
                    {
                        var partRedPointTrans = partTrans.Find("RedPoint");
                        if (partRedPointTrans != null)
                        {
                            partRedPointTrans.gameObject.SetActive(false);

                            //按下个按钮 使用部件的ID 是左侧部件的ID 是有几阶 用部件的ID就可以
                            var partId = -1;
                            if (int.TryParse(partTrans.name, out partId))
                            {
                                for (int j = 0; j < m_curSelectSuitSMDData.Parts.Count; j++)
                                {
                                    if (m_curSelectSuitSMDData.Parts[j].Id == partId)
                                    {

                                        var tmpTab = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(m_curSelectSuitSMDData.Parts[j].Id + m_curSelectSuitSMDData.Parts[j].Level);
                                        if (tmpTab != null)
                                        {
                                            if (tmpTab.PayItemID > 0)
                                            {
                                                var itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tmpTab.PayItemID);

                                                if (itemCount >= tmpTab.PayItem)
                                                {
                                                    partRedPointTrans.gameObject.SetActive(true);
                                                }
                                            }
                                        }
                                        break;
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }
    }



    /// <summary>
    /// At level 0, each unlock-list slot's red point comes from the panel data, keyed by the ID
    /// parsed from the slot name. Otherwise only the level-up button's red point is set, for
    /// m_curSelectPartId, by the same next-row cost rule as the centre; a PayItemID not above 0
    /// turns it off.
    /// </summary>
    private void CheckRightRedPoint()
    {
        if (m_curSelectSuitSMDData.Level == 0)
        {
            for (int i = 0; i < m_curSelectSuitData.ItemList.Count; i++)
            {
                var partTab = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(m_curSelectSuitData.ItemList[i]);
                var partTrans = m_unlockPanel.transform.GetChild(i);
                if (partTrans != null)
                {
                    var partRedPointTrans = partTrans.Find("RedPoint");
                    if (partRedPointTrans != null)
                    {
                        var partId = -1;
                        if (int.TryParse(partTrans.name, out partId))
                        {
                            var redPints = MaiDianStarSoulPanelData.CheckMaiDianPartRedPoint(m_curSelectSuitSMDData.Id,
                                partId);
                            partRedPointTrans.gameObject.SetActive(redPints);
                        }
                    }
                   
                }
            }
        }
        else
        {
            for (int i = 0; i < m_curSelectSuitSMDData.Parts.Count; i++)
            {
                if (m_curSelectSuitSMDData.Parts[i].Id == m_curSelectPartId)
                {
                    var tab = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(m_curSelectSuitSMDData.Parts[i].Id + m_curSelectSuitSMDData.Parts[i].Level);
                    if (tab!= null)
                    {
                        if (tab.PayItemID > 0)
                        {
                            var itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tab.PayItemID);
                            if (itemCount < tab.PayItem)
                            {
                                m_levelUpBtn.transform.Find("RedPoint").gameObject.SetActive(false);
                            }
                            else
                            {
                                m_levelUpBtn.transform.Find("RedPoint").gameObject.SetActive(true);
                            }
                        }
                        else
                        {
                            m_levelUpBtn.transform.Find("RedPoint").gameObject.SetActive(false);
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// 技能按钮点击
    /// </summary>
    private void OnSkillBtnClick(GameObject go)
    {
        // The icon name holds the passive skill ID. The icon's world position is converted into
        // the first UIRoot's local space to place the tip.
        int id = -1;
        if (!int.TryParse(go.name, out id))
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        Vector3 screenPt = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, screenPt, id, -1, 1, false);
    }

    /// <summary>
    /// 出站按钮回调
    /// </summary>
    private void OnChuZhan1BtnClick()
    {
        // Opens the set-up panel for slot index 0 with the current suit ID, closing an already
        // open instance first so it is shown again.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if(UIManager.GetUIByUIInfo(UIInfo.MaiDianStarSoulSetUp))
        {
            UIManager.CloseUI(UIInfo.MaiDianStarSoulSetUp, true);
        }
        UIManager.ShowUI(UIInfo.MaiDianStarSoulSetUp, (bSync, vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_MaiDianStarSoulChuZhanInit, m_curSelectSuitId, 0);
        });
    }
    private void OnChuZhan2BtnClick()
    {
        // Slot index 1 is open only at VipLvl 9 or more; below that, the click is ignored.
        if (GameManager.gameManager.PlayerDataPool.VipLvl < 9)
        {
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (UIManager.GetUIByUIInfo(UIInfo.MaiDianStarSoulSetUp))
        {
            UIManager.CloseUI(UIInfo.MaiDianStarSoulSetUp, true);
        }
        UIManager.ShowUI(UIInfo.MaiDianStarSoulSetUp, (bSync, vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_MaiDianStarSoulChuZhanInit, m_curSelectSuitId, 1);
        });
    }

    /// <summary>
    /// 中间未激活套装按钮回调
    /// </summary>
    private void OnLockCenterBtnClick()
    {
        // Gated on the activation red point, so a click sends the suit unlock request only when
        // the activation rule has passed.
        if (!m_lockCenterRedPoint.activeSelf)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_MaiDianSuit_Ask sendMsg = new CG_MaiDianSuit_Ask();
        sendMsg.MaiDian = 602;
        sendMsg.Action = (int)MaiDianSuit_Ask.MaiDianSuit_Ask_UnLock;
        sendMsg.SuitId = m_curSelectSuitId;
        NetworkSystem.Instance.SendMessage(sendMsg);
  
    }

    //服务器升级按钮回调
    private void OnLevelUpBtnClick()
    {
        // Sends the UnlockPart request for m_curSelectPartId in m_curSelectSuitId. InitRightPanel
        // disables this button when the cost is not met, and the reply is handled in OnMessageRet.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_MaiDianSuit_Ask sendMsg = new CG_MaiDianSuit_Ask();
        sendMsg.MaiDian = 602;
        sendMsg.Action = (int)MaiDianSuit_Ask.MaiDianSuit_Ask_UnlockPart;
        sendMsg.SuitId = m_curSelectSuitId;
        sendMsg.Param = m_curSelectPartId;
        NetworkSystem.Instance.SendMessage(sendMsg);
    }

}
