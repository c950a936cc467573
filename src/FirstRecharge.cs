/*
 * Drives a recharge reward panel that runs in one of two modes, chosen by switchPanel from
 * UIManager's cached UI value: first-recharge, with three day tabs, or second-recharge. Awake
 * binds widgets by fixed index from the attribute lists and wires the click handlers. It then
 * registers the event handlers, closes the yueka panel if it is open, and calls switchPanel. The
 * shared curStage field selects the visuals, the Tab_ClientConfig rows for models and combat
 * power, the Tab_OperationActivityGift reward row, and the claim button's label and state. Bit i
 * of EMD_FIRST_RECHARGE_REWARD marks day i as claimed, and OnClickRecharge either sends a reward
 * request or opens the purchase UI.
 */
using System;
using System.Collections.Generic;
using Common;
using Games;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Games.Mission;
using Shark;
using UnityEngine;

public class FirstRecharge : ComponentBase
{
    /// <summary>
    /// Shows the fake-object camera's render texture, which holds the weapon model set up in
    /// UpdateStage or InitSecondRecharge.
    /// </summary>
    public UITexture m_Texture1;
    public UIModel m_Model;
    /// <summary>
    /// Created lazily by UpdateStage or InitSecondRecharge and hidden in OnDestroy; m_FakeObj2 is
    /// not touched by the code here.
    /// </summary>
    public FakeObject m_FakeObj1;
    public FakeObject m_FakeObj2;
    public GameObject m_CombatRoot1;
    public GameObject m_CombatRoot2;
    public GameObject m_ItemCtrl;
    public GameObject m_ItemList;
    public GameObject m_ItemRoot;
    public GameObject m_Effect1;
    public GameObject m_Effect2;
    public GameObject m_Effect_Btn;
    public GameObject m_Panel;
    public UILabel m_ButtonLabel;
    private UILabel m_RechargedValue;
    private GameObject mCombatPowerPrefab;
    private GameObject m_RechargedLabelObj;
    private GameObject m_FinishedRechargedLabelObj;
    private GameObject m_Sprite;
    private GameObject m_Sprite_2;
    private GameObject m_TopSprite_1;
    private GameObject m_TopSprite_2;
    private GameObject m_LabelSprite_1_1;
    private GameObject m_LabelSprite_1_2;
    private GameObject m_LabelSprite_2_1;
    private GameObject m_LabelSprite_2_2;
    private GameObject m_labelSprite_1;
    private GameObject m_labelSprite_2;
    private GameObject m_RightLabel;
    private GameObject m_Btn;
    private UIButton m_Btn_2;
    /// <summary>
    /// Bit value for FIRST_RECHARGE_DISPLAY, computed once in Awake and passed to every
    /// UIItemCtrl.ChangeItem in UpdateItemList.
    /// </summary>
    private int m_BitNum;
    /// <summary>
    /// Rebuilt on every InitFirstRecharge or InitSecondRecharge. UpdateStage writes the weapon
    /// power here and the pet power into m_CombatShow2, so one of the Init methods must run before
    /// UpdateStage.
    /// </summary>
    private CombatShow m_CombatShow1;
    private CombatShow m_CombatShow2;
    private GameObject itemRoot01;
    private GameObject itemRoot02;
    private GameObject itemRoot03;
    /// <summary>
    /// The four lists below are indexed 0 to 2 for days 1 to 3, so the code uses curStage - 1 or i
    /// - 1 to reach the entry for a day.
    /// </summary>
    private List<GameObject> m_btns;
    private GameObject m_FirstDayBtn;
    private GameObject m_SecondDayBtn;
    private GameObject m_ThirdDayBtn;
    private List<GameObject> m_btnRedPoints;
    private GameObject m_FirstDayBtnRedPoint;
    private GameObject m_SecondDayBtnRedPoint;
    private GameObject m_ThirdDayBtnRedPoint;
    private List<UILabel> m_btnLbls;
    private UILabel m_FirstDayBtnLbl;
    private UILabel m_SecondDayBtnLbl;
    private UILabel m_ThirdDayBtnLbl;
    private List<UILabel> m_btnSelectLbls;
    private UILabel m_FirstDaySelectBtnLbl;
    private UILabel m_SecondDaySelectBtnLbl;
    private UILabel m_ThirdDaySelectBtnLbl;

    /// <summary>
    /// The objList and lblList indices are tied to the prefab's attribute order. Reordering the
    /// prefab list silently binds the wrong objects. Note that index 21 is read out of sequence,
    /// for m_ItemRoot.
    /// </summary>
    public override void Awake()
    {
        // itemRoot01 is the root passed to HideChildren and GetChild for the reward item list, and
        // itemRoot02 is the root for the combat power children. Each is created only once.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        if (itemRoot02 == null)
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        if (itemRoot03 == null)
            itemRoot03 = UIManager.CreateEmptyNode(gameObject);
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemShowDefine.FIRST_RECHARGE_DISPLAY);
        var attr = GetAttrList();

        var objList = attr.m_lstGameObj;

        m_Texture1 = objList[0].GetComponent<UITexture>();

        m_Model = CheckAndAddComp<UIModel>(objList[1]);

        m_CombatRoot1 = objList[2];
        m_CombatRoot2 = objList[3];

        m_ItemCtrl = objList[4];
        m_ItemList = objList[5];
        m_ItemRoot = objList[21];
        m_Effect1 = objList[6];
        m_Effect2 = objList[7];
        m_Effect_Btn = objList[8];

        m_Panel = objList[9];

        m_ButtonLabel = objList[10].GetComponent<UILabel>();
        mCombatPowerPrefab = objList[11];
        
        m_RechargedLabelObj = objList[12];
        m_FinishedRechargedLabelObj = objList[13];

        m_FirstDayBtn = objList[14];
        m_SecondDayBtn = objList[15];
        m_ThirdDayBtn = objList[16];
        // All three day buttons share one handler, which parses the button's GameObject name as
        // the day number. Their names must therefore be "1", "2" and "3".
        UIEventListener.Get(m_FirstDayBtn).onClick = this.SelectBtnOnClick;
        UIEventListener.Get(m_SecondDayBtn).onClick = this.SelectBtnOnClick;
        UIEventListener.Get(m_ThirdDayBtn).onClick = this.SelectBtnOnClick;

        m_FirstDayBtnRedPoint = objList[17];
        m_SecondDayBtnRedPoint = objList[18];
        m_ThirdDayBtnRedPoint = objList[19];

        var lblList = attr.m_lstLabel;
        m_RechargedValue = lblList[0];
        m_FirstDayBtnLbl = lblList[1];
        m_SecondDayBtnLbl = lblList[2];
        m_ThirdDayBtnLbl = lblList[3];
        m_FirstDaySelectBtnLbl = lblList[4];
        m_SecondDaySelectBtnLbl = lblList[5];
        m_ThirdDaySelectBtnLbl = lblList[6];


        // UIButton 0 is the recharge or claim button and UIButton 1 is the close button.
        UIEventListener.Get(attr.m_lstUIButton[0].gameObject).onClick = this.OnClickRecharge;
        UIEventListener.Get(attr.m_lstUIButton[1].gameObject).onClick = this.OnClickClose;

        m_btns = new List<GameObject>();
        m_btns.Add(m_FirstDayBtn);
        m_btns.Add(m_SecondDayBtn);
        m_btns.Add(m_ThirdDayBtn);

        m_btnLbls = new List<UILabel>();
        m_btnLbls.Add(m_FirstDayBtnLbl);
        m_btnLbls.Add(m_SecondDayBtnLbl);
        m_btnLbls.Add(m_ThirdDayBtnLbl);

        m_btnSelectLbls = new List<UILabel>();
        m_btnSelectLbls.Add(m_FirstDaySelectBtnLbl);
        m_btnSelectLbls.Add(m_SecondDaySelectBtnLbl);
        m_btnSelectLbls.Add(m_ThirdDaySelectBtnLbl);

        m_btnRedPoints = new List<GameObject>();
        m_btnRedPoints.Add(m_FirstDayBtnRedPoint);
        m_btnRedPoints.Add(m_SecondDayBtnRedPoint);
        m_btnRedPoints.Add(m_ThirdDayBtnRedPoint);

        // These are path lookups under m_Panel. If a child is renamed, Find returns null and the
        // .gameObject access throws, so Awake stops before the events are registered.
        m_Sprite = m_Panel.transform.Find("Sprite").gameObject;
        m_Sprite_2 = m_Panel.transform.Find("Sprite_2").gameObject;

        m_TopSprite_1 = m_Panel.transform.Find("Panel/TopSprite_1").gameObject;
        m_TopSprite_2 = m_Panel.transform.Find("Panel/TopSprite_2").gameObject;

        m_LabelSprite_1_1 = m_Panel.transform.Find("LeftInfo/LabelSprite_1_1").gameObject;
        m_LabelSprite_1_2 = m_Panel.transform.Find("LeftInfo/LabelSprite_1_2").gameObject;
        m_LabelSprite_2_1 = m_Panel.transform.Find("LeftInfo/LabelSprite_2_1").gameObject;
        m_LabelSprite_2_2 = m_Panel.transform.Find("LeftInfo/LabelSprite_2_2").gameObject;
        m_labelSprite_1 = m_Panel.transform.Find("RightInfo/labelSprite_1").gameObject;
        m_labelSprite_2 = m_Panel.transform.Find("RightInfo/labelSprite_2").gameObject;
        m_RightLabel = m_Panel.transform.Find("RightInfo/RightLabel").gameObject;
        m_Btn = m_Panel.transform.Find("Btn").gameObject;
        // SetBtnEffectSt enables and disables this button to match the state of the button effect.
        m_Btn_2 = m_Panel.transform.Find("Btn_2/Bg").gameObject.GetComponent<UIButton>();

        // Registers the three event handlers before the first switchPanel call below.
        OnEnable();

        if (UIManager.GetUIByUIInfo((int)EUIType.UITYPE_YUEKA_PANEL) != null)
        {
            UIManager.CloseUI((int)EUIType.UITYPE_YUEKA_PANEL, true);
        }

        // Builds the initial content from the cached UI value that the opening caller left behind.
        switchPanel();
    }
    

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchPanel, switchPanel);
        CEventManager.Instance.RegisterEvent<bool, bool>(EEventType.Event_UpdateFirstRechargeBtn, updateBtnState);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateFirstRechargeUIModel, UpdateUIModel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchPanel, switchPanel);
        CEventManager.Instance.UnRegisterEvent<bool, bool>(EEventType.Event_UpdateFirstRechargeBtn, updateBtnState);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_UpdateFirstRechargeUIModel, UpdateUIModel);
    }

    public override void OnDestroy()
    {
        if (m_FakeObj1 != null)
        {
            m_FakeObj1.HideFakeObj();
        }

        OnDisable();
    }


    /// <summary>
    /// Also runs as the Event_SwitchPanel handler. A cached value of 1 selects first-recharge mode
    /// and 2 selects second-recharge mode. Any other value leaves the panel as it was.
    /// </summary>
    private void switchPanel()
    {
        switch (UIManager.GetCacheUIInfo())
        {
            case 1:
                InitFirstRecharge();
                break;
            case 2:
                InitSecondRecharge();
                break;
        }
    }

    /// <summary>
    /// Tab_ClientConfig row ids. They start at the day-one values, UpdateStage overwrites them per
    /// day, and InitSecondRecharge sets them to 2108 to 2111.
    /// </summary>
    private int PetModelId = 2100;
    private int WeaponModelId = 2101;
    private int PetPowerNum = 2102;
    private int WeaponPowerNum = 2103;
    /// <summary>
    /// A value of -1 means second-recharge mode. A value of 0 means InitFirstRecharge found days 1
    /// to 3 all claimed. Values 1 to 3 are the selected day.
    /// </summary>
    private FirstRechargeStage curStage = FirstRechargeStage.FRS_Invalid;


    #region 初始化、刷新面板

    /// <summary>
    /// Redraws the first-recharge layout for curStage: sprites, tab labels, claim button, models,
    /// combat power and reward list. Passing false skips the fake-object re-initialisation, unless
    /// no fake object exists yet.
    /// </summary>
    private void UpdateStage(bool isNeedInitFakeObj = true)
    {
        //基础背景 + 宠物外形 + 宠物战力 + 天翔进度 + 天翔战力

        switch (curStage)
        {
            // The default branch covers FRS_FirstDay and also stages 0 and -1. Those stages get
            // the day-one sprites and a highlighted first tab.
            case FirstRechargeStage.FRS_SecondDay:
                m_LabelSprite_1_1.GetComponent<UISprite>().spriteName = "FirstRecharge_8";
                m_labelSprite_1.GetComponent<UISprite>().spriteName = "FirstRecharge_9";
                m_LabelSprite_2_1.SetActive(true);
                m_LabelSprite_2_1.GetComponent<UISprite>().spriteName = "RechargeLabel3";
                m_LabelSprite_2_2.SetActive(false);
                m_RightLabel.SetActive(true);
                m_RightLabel.GetComponent<UISprite>().spriteName = "RechargeLabel4";
                m_FirstDayBtn.GetComponent<GrayUISprite>().spriteName = "FirstRechargeSideBtn";
                m_SecondDayBtn.GetComponent<GrayUISprite>().spriteName = "FirstRechargeSideBtn2";
                m_ThirdDayBtn.GetComponent<GrayUISprite>().spriteName = "FirstRechargeSideBtn";
                break;
            case FirstRechargeStage.FRS_ThirdDay:
                m_LabelSprite_1_1.GetComponent<UISprite>().spriteName = "FirstRecharge_10";
                m_labelSprite_1.GetComponent<UISprite>().spriteName = "FirstRecharge_11";
                m_LabelSprite_2_1.SetActive(true);
                m_LabelSprite_2_1.GetComponent<UISprite>().spriteName = "RechargeLabel5";
                m_LabelSprite_2_2.SetActive(false);
                m_RightLabel.SetActive(true);
                m_RightLabel.GetComponent<UISprite>().spriteName = "RechargeLabel6";
                m_FirstDayBtn.GetComponent<GrayUISprite>().spriteName = "FirstRechargeSideBtn";
                m_SecondDayBtn.GetComponent<GrayUISprite>().spriteName = "FirstRechargeSideBtn";
                m_ThirdDayBtn.GetComponent<GrayUISprite>().spriteName = "FirstRechargeSideBtn2";
                break;
            default:
                m_LabelSprite_1_1.GetComponent<UISprite>().spriteName = "FirstRecharge_4";
                m_labelSprite_1.GetComponent<UISprite>().spriteName = "FirstRecharge_5";
                m_LabelSprite_2_1.SetActive(true);
                m_LabelSprite_2_1.GetComponent<UISprite>().spriteName = "RechargeLabel";
                m_LabelSprite_2_2.SetActive(false);
                m_RightLabel.SetActive(false);
                m_FirstDayBtn.GetComponent<GrayUISprite>().spriteName = "FirstRechargeSideBtn2";
                m_SecondDayBtn.GetComponent<GrayUISprite>().spriteName = "FirstRechargeSideBtn";
                m_ThirdDayBtn.GetComponent<GrayUISprite>().spriteName = "FirstRechargeSideBtn";
                break;
        }
        // Maps the stage to a tab index. For example, FRS_SecondDay gives 1, so the second tab
        // shows its selected label and the other two tabs show their normal labels. For stage 0
        // the index is -1, so no tab shows a selected label.
        int curIndex = (int)curStage - 1;
        //刷新按钮标签
        for (int i = 0; i < 3; i++)
        {
            m_btnSelectLbls[i].gameObject.SetActive(i == curIndex);
            m_btnLbls[i].gameObject.SetActive(i != curIndex);
        }

        // The button label and enabled state depend on curStage, so this must run after curStage
        // is set.
        RefreshAwBtnSt();
        //刷新外形
        int zhuangType = 0;
        switch (curStage)
        {
            case FirstRechargeStage.FRS_FirstDay:
            {
                PetModelId = 2100;
                WeaponModelId = 2101;
                PetPowerNum = 2102;
                WeaponPowerNum = 2103;
                zhuangType = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1;
            }
                break;
            case FirstRechargeStage.FRS_SecondDay:
            {
                PetModelId = 2112;
                WeaponModelId = 2113;
                PetPowerNum = 2117;
                WeaponPowerNum = 2116;
            }
                break;
            case FirstRechargeStage.FRS_ThirdDay:
            {
                PetModelId = 2114;
                WeaponModelId = 2115;
                PetPowerNum = 2118;
                WeaponPowerNum = 2119;
            }
                break;
        }

        // Restores the first-recharge visuals that InitSecondRecharge hides, so the panel can
        // switch back from second-recharge mode.
        m_Sprite.SetActive(true);
        m_Sprite_2.SetActive(false);
        m_TopSprite_1.SetActive(true);
        m_TopSprite_2.SetActive(false);

        m_LabelSprite_1_1.SetActive(true);
        m_LabelSprite_1_2.SetActive(false);
        m_LabelSprite_2_1.SetActive(true);
        m_LabelSprite_2_2.SetActive(false);
        m_labelSprite_1.SetActive(true);
        m_labelSprite_2.SetActive(false);

        m_RightLabel.SetActive(curStage == FirstRechargeStage.FRS_SecondDay || curStage == FirstRechargeStage.FRS_ThirdDay);
        m_Btn.SetActive(true);

        // A newly created fake object has to be initialised whatever the caller passed, so the
        // flag is forced to true.
        if (m_FakeObj1 == null)
        {
            m_FakeObj1 = new FakeObject();
            isNeedInitFakeObj = true;
        }
        // The weapon row's Param is the first argument to initFakeObject, and the seven -1
        // arguments are passed through as they are.
        var tabWeapon = DataInstance<Tab_ClientConfig>.Instance.GetDataById(WeaponModelId);
        if (isNeedInitFakeObj)
        {
            m_FakeObj1.initFakeObject(
                tabWeapon.Param,
                GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer,
                -1,
                -1,
                -1,
                -1,
                -1,
                -1,
                -1,
                EFakeObjActivityAvatarType.Type_UIShow
            );
        }

        // The texture takes the fake-object camera's current targetTexture on each refresh rather
        // than caching it.
        m_Texture1.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        m_Texture1.gameObject.SetActive(true);

        var tabObj = DataInstance<Tab_ClientConfig>.Instance.GetDataById(PetModelId);
        // For day one the row id is Param + zhuangType. If no row is found, the previous model
        // stays on screen.
        var petm = DataInstance<Tab_CharModel>.Instance.GetDataById(tabObj.Param + zhuangType);
        if (petm != null) m_Model.ShowUIModel(petm.ResPath, petm.Id);


        // A missing config row leaves that CombatShow with its previous value instead of throwing.
        var tabPower1 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(WeaponPowerNum);
        if (tabPower1 != null) m_CombatShow1.SetCombat(tabPower1.Param);

        var tabPower2 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(PetPowerNum);
        if (tabPower2 != null) m_CombatShow2.SetCombat(tabPower2.Param);

        m_FinishedRechargedLabelObj.SetActive(false);
        m_RechargedLabelObj.SetActive(false);

        // Integer division: a total of 285 displays as 28. The label is hidden straight
        // afterwards.
        m_RechargedValue.text =
            (GameManager.gameManager.MissionManager.Missions
                .GetMissionDataById(EMissionDataId.EMD_TOTAL_RECHARGED) / 10).ToString();
        m_RechargedValue.gameObject.SetActive(false);

        UpdateItemList();
    }

    /// <summary>
    /// Selects the first unclaimed day and draws it. It must run after Awake has filled the lists,
    /// because updateBtnState indexes m_btnRedPoints.
    /// </summary>
    public void InitFirstRecharge()
    {
        NGUITools.HideChildren(m_CombatRoot1, itemRoot02);
        NGUITools.HideChildren(m_CombatRoot2, itemRoot02);

        var child = NGUITools.GetChild(m_CombatRoot1, itemRoot02, mCombatPowerPrefab);
        m_CombatShow1 = CheckAndAddComp<CombatShow>(child);

        var child2 = NGUITools.GetChild(m_CombatRoot2, itemRoot02, mCombatPowerPrefab);
        m_CombatShow2 = CheckAndAddComp<CombatShow>(child2);

        curStage = FirstRechargeStage.FRS_NotReceive;
        // Tests bits 1 to 3 and stops at the first clear one. For example, reward data 2 (bit 1
        // set) gives FRS_SecondDay. Data 14 (bits 1 to 3 set) leaves FRS_NotReceive. Bit 0 is
        // never tested.
        for (int i = 1; i <= 3; i++)
        {
            if ((GameManager.gameManager.MissionManager.Missions
                     .GetMissionDataById(EMissionDataId.EMD_FIRST_RECHARGE_REWARD) & (1 << i)) == 0)
            {
                curStage = (FirstRechargeStage) i;
                break;
            }
        }

        // If the player has recharged, this refreshes the red points and calls UpdateStage with
        // fake-object initialisation. If not, BtnOnSelect(1) overrides the stage computed above
        // with day one.
        updateBtnState(true);
        
        InitEffectAw();
    }

    /// <summary>
    /// Sets up second-recharge mode with curStage -1. UpdateStage is not called here, so this
    /// method itself sets the visuals, models, power values and reward list.
    /// </summary>
    public void InitSecondRecharge()
    {
        NGUITools.HideChildren(m_CombatRoot1, itemRoot02);
        NGUITools.HideChildren(m_CombatRoot2, itemRoot02);

        curStage = FirstRechargeStage.FRS_Invalid;
        // Picks one of three label texts. The yueka flag takes precedence. Without the flag, a
        // recharge total of at least 285 selects the second text. This matches the test
        // OnClickRecharge uses to decide between requesting a reward and opening the purchase UI.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById( EMissionFlagId.EMF_ELITE_YUEKA))
        {
            m_ButtonLabel.text =
                StrDictionary.GetClientDictionaryString(
                    2011410);
        }else if ( GameManager.gameManager.MissionManager.Missions.GetMissionFlagById( EMissionFlagId.EMF_ELITE_YUEKA) == false  &&
                 GameManager.gameManager.MissionManager.Missions.GetMissionDataById( EMissionDataId.EMD_TOTAL_RECHARGED) >= 285)
        {
            m_ButtonLabel.text =
                StrDictionary.GetClientDictionaryString(
                    2011402);
        }
        else
        {
            m_ButtonLabel.text =
                StrDictionary.GetClientDictionaryString(
                    2011401);
            
        }
        
        

        var child = NGUITools.GetChild(m_CombatRoot1, itemRoot02, mCombatPowerPrefab);
        m_CombatShow1 = CheckAndAddComp<CombatShow>(child);

        var child2 = NGUITools.GetChild(m_CombatRoot2, itemRoot02, mCombatPowerPrefab);
        m_CombatShow2 = CheckAndAddComp<CombatShow>(child2);

        // Second-recharge config rows. They stay in the fields until UpdateStage overwrites them
        // for a day.
        PetModelId = 2108;
        WeaponModelId = 2109;
        PetPowerNum = 2110;
        WeaponPowerNum = 2111;

        // Hides every day-specific sprite and the Btn container that UpdateStage turns back on.
        m_Sprite.SetActive(false);
        m_Sprite_2.SetActive(true);
        m_TopSprite_1.SetActive(false);
        m_TopSprite_2.SetActive(true);

        m_RightLabel.SetActive(false);
        m_Btn.SetActive(false);

        m_LabelSprite_1_1.SetActive(false);
        m_LabelSprite_1_2.SetActive(false);
        m_LabelSprite_2_1.SetActive(false);
        m_LabelSprite_2_2.SetActive(false);
        m_labelSprite_1.SetActive(false);
        m_labelSprite_2.SetActive(false);


        // Unlike UpdateStage, this path re-initialises the fake object on every call.
        if (m_FakeObj1 == null)
        {
            m_FakeObj1 = new FakeObject();
        }

        var tabObj = DataInstance<Tab_ClientConfig>.Instance.GetDataById(WeaponModelId);
        m_FakeObj1.initFakeObject(
            tabObj.Param,
            GameManager.gameManager.ActiveScene.FakeObjTrans,
            GameDefine_Globe.EFakeObjType.MainPlayer,
            -1, -1, -1, -1, -1, -1, -1,
            EFakeObjActivityAvatarType.Type_UIShow
        );

        m_Texture1.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        m_Texture1.gameObject.SetActive(true);

        tabObj = DataInstance<Tab_ClientConfig>.Instance.GetDataById(PetModelId);
        // No job offset is applied here, so every job sees the same pet model row.
        var petm = DataInstance<Tab_CharModel>.Instance.GetDataById(tabObj.Param);
        if (petm != null) m_Model.ShowUIModel(petm.ResPath, petm.Id);

        var tabPower1 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(WeaponPowerNum);
        if (tabPower1 != null) m_CombatShow1.SetCombat(tabPower1.Param);

        var tabPower2 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(PetPowerNum);
        if (tabPower2 != null) m_CombatShow2.SetCombat(tabPower2.Param);

        m_FinishedRechargedLabelObj.SetActive(false);
        m_RechargedLabelObj.SetActive(false);

        UpdateItemList();
        InitEffectAw();
    }

    /// <summary>
    /// Event_UpdateFirstRechargeUIModel handler. It shows or hides the pet model and does nothing
    /// while m_Model is unset.
    /// </summary>
    private void UpdateUIModel(bool bShow)
    {
        if (m_Model != null)
        {
            m_Model.gameObject.SetActive(bShow);
        }
    }
    

    /// <summary>
    /// Also runs as the Event_UpdateFirstRechargeBtn handler. When the call comes from an event,
    /// isFromEvent is true and UpdateStage keeps the existing fake object.
    /// </summary>
    private void updateBtnState(bool isNeedRefeash = false, bool isFromEvent = false)
    {
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TOTAL_RECHARGED) > 0)
        {
            // FirstRechargeTime is read as ticks. Truncating it to midnight makes days count
            // calendar-day boundaries. For example, a first recharge at 23:00 with the current
            // server time at 01:00 the next day gives 25 hours from midnight, so days is 1 and day
            // two is open.
            DateTime firstRechargeTime = new DateTime(GameManager.gameManager.PlayerDataPool.FirstRechargeTime);
            DateTime firstRechargeDate = new DateTime(firstRechargeTime.Year, firstRechargeTime.Month,
                firstRechargeTime.Day);
            DateTime curDate = ServerTimeHelper.GetCurDateTime();
            int days = (curDate - firstRechargeDate).Days;
            for (int i = 1; i <= 3; i++)
            {
                // Day i is reachable once the current time is at or past the first recharge and at
                // least i - 1 day boundaries have passed. The red point appears only when the day
                // is reachable and bit i is still clear.
                if (curDate >= firstRechargeTime && days >= (i - 1))
                {
                    if ((GameManager.gameManager.MissionManager.Missions
                             .GetMissionDataById(EMissionDataId.EMD_FIRST_RECHARGE_REWARD) & (1 << i)) == 0)
                    {
                        m_btnRedPoints[i - 1].SetActive(true);
                    }
                    else
                    {
                        m_btnRedPoints[i - 1].SetActive(false);
                    }
                }
                else
                {
                    m_btnRedPoints[i - 1].SetActive(false);
                }
            }

            RefreshAwBtnSt();

            if (isNeedRefeash)
            {
                // RefreshAwBtnSt already ran above, and UpdateStage runs it again after any stage
                // change.
                UpdateStage(!isFromEvent);
            }
        }
        else
        {
            // With no recharge yet, this always redraws day one, even when isNeedRefeash is false.
            BtnOnSelect(1);
        }
    }

    /// <summary>
    /// Applies the reachability test from updateBtnState to curStage alone. The claim is offered
    /// when the day is reachable and unclaimed. The button is disabled when the day is claimed. It
    /// stays enabled when the day is not yet reachable, so a click can show the wait tip. With no
    /// recharge this changes nothing.
    /// </summary>
    void RefreshAwBtnSt()
    {
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TOTAL_RECHARGED) > 0)
        {
            DateTime firstRechargeTime = new DateTime(GameManager.gameManager.PlayerDataPool.FirstRechargeTime);
            DateTime firstRechargeDate = new DateTime(firstRechargeTime.Year, firstRechargeTime.Month,
                firstRechargeTime.Day);
            DateTime curDate = ServerTimeHelper.GetCurDateTime();
            int days = (curDate - firstRechargeDate).Days;
            if (curDate >= firstRechargeTime && days >= ((int) curStage - 1))
            {
                if ((GameManager.gameManager.MissionManager.Missions
                         .GetMissionDataById(EMissionDataId.EMD_FIRST_RECHARGE_REWARD) & (1 << (int) curStage)) == 0)
                {
                    m_ButtonLabel.text = StrDictionary.GetClientDictionaryString(2011414);
                    SetBtnEffectSt(true);
                }
                else
                {
                    m_ButtonLabel.text = StrDictionary.GetClientDictionaryString(2011410);
                    
                    SetBtnEffectSt(false);
                }
            }
            else
            {
                m_ButtonLabel.text = StrDictionary.GetClientDictionaryString(2011413);
                
                SetBtnEffectSt(true);
            }
        }
    }

    /// <summary>
    /// The effect's activity is set only when it differs from the flag, so repeated refreshes leave
    /// an active effect as it is.
    /// </summary>
    private void SetBtnEffectSt(bool flag)
    {
        m_Btn_2.isEnabled = flag;
        if (m_Effect_Btn.activeSelf != flag) m_Effect_Btn.SetActive(flag);
    }


    /// <summary>
    /// A name that does not parse only logs an error. Clicking the tab already selected does
    /// nothing, so UpdateStage and the fake-object reinit are skipped.
    /// </summary>
    private void SelectBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int) ESoundEffectList.ESEL_Click_Sound_Id);
        int index = -1;
        if (!int.TryParse(go.name, out index))
        {
            LogModule.ErrorLog("預製體按鈕名稱錯誤");
        }
        else
        {
            if ((int) curStage == index) return;
            BtnOnSelect(index);
        }
    }

    /// <summary>
    /// No range check is made: the parsed value is cast straight to a stage, so the button names
    /// must stay within 1 to 3.
    /// </summary>
    private void BtnOnSelect(int index)
    {
        curStage = (FirstRechargeStage) index;
        UpdateStage();
    }
    
    public void InitEffect()
    {
    }

    /// <summary>
    /// The group is removed before the effect is created in the same group. Each call therefore
    /// replaces the button effect instead of stacking another one under m_Effect_Btn.
    /// </summary>
    public void InitEffectAw()
    {
        EffectManager.Instance.RemoveByGroupName("BG_FirstEffect1");
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_chongdianxiaoqian_anniu_01", m_Effect_Btn, 0,
            "BG_FirstEffect1",
            -1);
    }
    #endregion

    #region 红包奖励列表

    /// <summary>
    /// Rebuilds the reward grid from one gift row. Two job-specific entries come first, then each
    /// positive id in GiftIDList, each with a count label when its amount is above 1.
    /// </summary>
    public void UpdateItemList()
    {
        Tab_OperationActivityGift tab = null;

        // Days map to rows 600 + (stage - 1): day one gives 600 and day three gives 602, and stage
        // 0 gives 599. Second-recharge mode uses row 603 and lifts the list by 30 units.
        if (curStage != FirstRechargeStage.FRS_Invalid)
        {
            tab = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(600 + ((int) curStage - 1));
            m_ItemRoot.transform.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            tab = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(603);
            m_ItemRoot.transform.localPosition = new Vector3(0, 30, 0);
        }

        // Existing entries are cleared through HideChildren with itemRoot01, and new ones are
        // fetched with GetChild against the same root. If the row is missing, the grid ends up
        // empty.
        NGUITools.HideChildren(m_ItemList, itemRoot01);
        if (tab != null)
        {
            //流丹一
            var cItem = new CItem();
            // The job index is MenPai / 10 - 1. For example, MenPai 30 reads index 2, so
            // GiftJobIDList and TwoGiftJobIdList need an entry for every job.
            int itemId0 = tab.GiftJobIDList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1];
            cItem.ItemId = itemId0;

            var child = NGUITools.GetChild(m_ItemList, itemRoot01, m_ItemCtrl);
            var item = CheckAndAddComp<UIItemCtrl>(child);
            item.ChangeItem(cItem, m_BitNum);
            item.gameObject.name = "0";
            item.SetBtnOnClickNoneBtnAndNoneGetPath();
            //物品根据需求，获得一时长物品或获得双倍。根据奖励数量显示数量
            if (tab.GiftJobNum > 1)
            {
                item.transform.Find("ItemCountTxt/label").GetComponent<UILabel>().text = tab.GiftJobNum.ToString();
                item.transform.Find("ItemCountTxt").gameObject.SetActive(true);
            }
            else
            {
                item.transform.Find("ItemCountTxt").gameObject.SetActive(false);
            }

            //显示/隐藏角标
            item.transform.Find("tag/tag1").gameObject.SetActive(curStage == FirstRechargeStage.FRS_FirstDay);
            item.transform.Find("tag/tag2").gameObject.SetActive(false);

            //流丹二
            var cItem1 = new CItem();
            int itemId1 = tab.TwoGiftJobIdList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1];
            cItem1.ItemId = itemId1;

            var child1 = NGUITools.GetChild(m_ItemList, itemRoot01, m_ItemCtrl);
            var item1 = CheckAndAddComp<UIItemCtrl>(child1);
            item1.ChangeItem(cItem1, m_BitNum);
            item1.gameObject.name = "0";
            item1.SetBtnOnClickNoneBtnAndNoneGetPath();
            //物品根据需求，获得一时长物品或获得双倍。根据奖励数量显示数量
            if (tab.TwoGiftJobNum > 1)
            {
                item1.transform.Find("ItemCountTxt/label").GetComponent<UILabel>().text =
                    tab.TwoGiftJobNum.ToString();
                item1.transform.Find("ItemCountTxt").gameObject.SetActive(true);
            }
            else
            {
                item1.transform.Find("ItemCountTxt").gameObject.SetActive(false);
            }

            //显示/隐藏角标
            item1.transform.Find("tag/tag1").gameObject.SetActive(false);
            item1.transform.Find("tag/tag2").gameObject.SetActive(curStage == FirstRechargeStage.FRS_FirstDay);

            // Non-positive ids are skipped, but their slot still advances i. Entry names therefore
            // follow the list position, and GiftNumList must line up index for index with
            // GiftIDList.
            for (int i = 0; i < tab.GiftIDList.Count; i++)
            {
                if (tab.GiftIDList[i] <= 0)
                {
                    continue;
                }

                var cItem2 = new CItem();
                cItem2.ItemId = tab.GiftIDList[i];

                var child2 = NGUITools.GetChild(m_ItemList, itemRoot01, m_ItemCtrl);
                var item2 = CheckAndAddComp<UIItemCtrl>(child2);
                item2.ChangeItem(cItem2, m_BitNum);
                item2.gameObject.name = (i + 1).ToString();
                item2.SetBtnOnClickNoneBtnAndNoneGetPath();
                //物品根据需求，获得一时长物品或获得双倍。根据奖励数量显示数量
                if (tab.GiftNumList[i] > 1)
                {
                    item2.transform.Find("ItemCountTxt/label").GetComponent<UILabel>().text =
                        tab.GiftNumList[i].ToString();
                    item2.transform.Find("ItemCountTxt").gameObject.SetActive(true);
                }
                else
                {
                    item2.transform.Find("ItemCountTxt").gameObject.SetActive(false);
                }

                //显示/隐藏角标
                item2.transform.Find("tag/tag1").gameObject.SetActive(false);
                item2.transform.Find("tag/tag2").gameObject.SetActive(false);
            }
        }

        // After the grid is laid out, each child keeps its x and y and gets a z of -500.
        m_ItemList.GetComponent<UIGrid>().Reposition();

        for (int i = 0; i < m_ItemList.transform.childCount; i++)
        {
            m_ItemList.transform.GetChild(i).localPosition = new Vector3(m_ItemList.transform.GetChild(i).localPosition.x,
                m_ItemList.transform.GetChild(i).localPosition.y, -500);
        }
    }
    #endregion

    #region 三个充值按钮
    /// <summary>
    /// The outcome depends on the mode. In second-recharge mode the same yueka and 285 test as
    /// InitSecondRecharge chooses between a reward request and the purchase UI. In first-recharge
    /// mode, a player who has recharged claims, redraws or sees a tip, based on the day
    /// reachability and claim bit. A player who has not recharged is sent to the purchase UI.
    /// </summary>
    public void OnClickRecharge(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int) ESoundEffectList.ESEL_Click_Sound_Id);
        if (curStage == FirstRechargeStage.FRS_Invalid)
        {
            if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_ELITE_YUEKA) == false &&
                GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TOTAL_RECHARGED) >= 285)
            {
                // Sends the reward request and sets the red-point flags. curStage and the panel's
                // other state are not changed here.
                CG_RewardType type = new CG_RewardType();
                type.Type = (int) RewardType.REWARD_FIRST_RECHARGE;
                NetworkSystem.Instance.SendMessage(type);
                GameManager.gameManager.PlayerDataPool.IsYueKaRedPoint = true;
                GameManager.gameManager.PlayerDataPool.ShowTodayRechargeRedPoint = false;
            }
            else
            {
                // Stores cached values for three panels, then opens the buy panel only if it is
                // not already open. Its callback resets the cached value to 0. The no-recharge
                // path below passes 1 instead of 2 for YOUXUN_ACTIVATION.
                UIManager.AddCacheUIInfoToUI((int)EUIType.UITYPE_YOUXUN_ACTIVATION, 2);
                UIManager.AddCacheUIInfoToUI((int)EUIType.UITYPE_SELL_RMB, 1);
                UIManager.AddCacheUIInfoToUI((int)EUIType.UITYPE_ELITE_YUEKA_BUY, 0);
                if (UIManager.GetUIByUIInfo((int)EUIType.UITYPE_ELITE_YUEKA_BUY) == null)
                {
                    UIManager.ShowUI((int)EUIType.UITYPE_ELITE_YUEKA_BUY, (sync, param) =>
                    {
                        UIManager.AddCacheUIInfo(0);
                    });
                }
            }
        }
        else
        {
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TOTAL_RECHARGED) > 0)
            {
                DateTime firstRechargeTime = new DateTime(GameManager.gameManager.PlayerDataPool.FirstRechargeTime);
                DateTime firstRechargeDate = new DateTime(firstRechargeTime.Year, firstRechargeTime.Month,
                    firstRechargeTime.Day);
                DateTime curDate = ServerTimeHelper.GetCurDateTime();
                int days = (curDate - firstRechargeDate).Days;
                if (curDate >= firstRechargeTime && days >= ((int) curStage - 1))
                {
                    if ((GameManager.gameManager.MissionManager.Missions
                             .GetMissionDataById(EMissionDataId.EMD_FIRST_RECHARGE_REWARD) & (1 << (int) curStage)) == 0)
                    {
                        // nParam1 carries the day number, which is the same number used as the
                        // claim bit position.
                        CG_RewardType type = new CG_RewardType();
                        type.Type = (int) RewardType.REWARD_FIREST;
                        type.nParam1 = (int) curStage;
                        NetworkSystem.Instance.SendMessage(type);
                        GameManager.gameManager.PlayerDataPool.IsYueKaRedPoint = true;
                    }
                    else
                    {
                        //已领取的判断
                        UpdateStage();
                    }
                }
                else
                {
                    //未到领取时间
                    UpdateStage(false);


                    // Day one has no tip: once the player has recharged, its day-count test always
                    // holds, and only the time comparison can block it.
                    if (curStage == FirstRechargeStage.FRS_SecondDay)
                        MessageTipManager.ShowTips(2011411);
                    else if (curStage == FirstRechargeStage.FRS_ThirdDay)
                        MessageTipManager.ShowTips(2011412);
                }
            }
            else
            {
                UIManager.AddCacheUIInfoToUI((int)EUIType.UITYPE_YOUXUN_ACTIVATION, 1);
                UIManager.AddCacheUIInfoToUI((int)EUIType.UITYPE_SELL_RMB, 1);
                UIManager.AddCacheUIInfoToUI((int)EUIType.UITYPE_ELITE_YUEKA_BUY, 0);
                if (UIManager.GetUIByUIInfo((int)EUIType.UITYPE_ELITE_YUEKA_BUY) == null)
                {
                    UIManager.ShowUI((int)EUIType.UITYPE_ELITE_YUEKA_BUY, (sync, param) =>
                    {
                        UIManager.AddCacheUIInfo(0);
                    });
                }
            }
        }
    }
    #endregion

    #region 关闭界面
    /// <summary>
    /// Plays the switch sound and closes the UITYPE_YOUXUN_ACTIVATION UI. The shown code does not
    /// close this panel in any other way.
    /// </summary>
    public void OnClickClose(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int) ESoundEffectList.ESEL_Switch_Last_Panel);
        UIManager.CloseUI((int)EUIType.UITYPE_YOUXUN_ACTIVATION);

    }
    #endregion

    /// <summary>
    /// Days 1 to 3 have the same value as the claim bit index, as the tab index + 1, and as the
    /// gift row offset + 1. Casts in both directions depend on these values staying as they are.
    /// </summary>
    private enum FirstRechargeStage
    {
        FRS_Invalid = -1,
        FRS_NotReceive = 0,
        FRS_FirstDay = 1,
        FRS_SecondDay = 2,
        FRS_ThirdDay = 3,
    }
}
