/*
 * Shows one level-reward gift page, driven by the Tab_ChongJiGift row whose id is in
 * PlayerDataPool.ChongJiGiftTABID. The page holds two special items, a grid of regular items,
 * level labels, a showcase and a buy/claim button area. Awake binds the inspector references,
 * reads the row, fills the UI and then calls OnEnable, which rebuilds the fake object and
 * subscribes UpdateBtnState to Event_ChongJiGiftBtnUpdate. Button state comes from one bit of the
 * ChongJiData mission value plus a per-product mission value found through Tab_RMB. Buying hands
 * off to Utils.Pay; claiming sends CG_ChongJiGift_Ask and closes the main panel.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Shark;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using UIBehaviour = UnityEngine.EventSystems.UIBehaviour;
using Games.FakeObject;


public class ChongJiGiftLogic : ComponentBase {
    private UIItemCtrl m_LItem;
    private UIItemCtrl m_RItem;
    private UIScrollView m_Scroll;
    private UIGrid m_Grid;
    private GameObject m_Item;
    private GameObject m_LSprite;
    private GameObject m_LSprite2;
    private UIButton m_BuyBtn;
    private UIButton m_GetBtn;
    private GameObject m_HasGotObj;
    private UILabel m_LevelLabel;
    private UILabel m_LevelLabel2;
    private UILabel m_zhuanZhiLabel;
    private GameObject m_TipObj;
    private UILabel m_TopLevelLabel;

    private UILabel m_PriceLabel;
    private GameObject m_GetRedPoint;   

    private UIModel m_Model;
    private GameObject m_CardShowObj;
    private UISprite m_CardSprite;
    private UITexture m_FakeTexture;//灭灵师api形象展示的RawImage
    //----------------------------------
    private Tab_ChongJiGift vTab;
    /// <summary>
    /// Created lazily under this object and passed with the grid to NGUITools.HideChildren and
    /// GetChild.
    /// </summary>
    private GameObject itemRoot01;
    /// <summary>
    /// Created only for ShowType 3; replaced in SetFakeObj and hidden and destroyed in OnDestroy.
    /// </summary>
    private FakeObject FakeObj;

    /// <summary>
    /// Bit count passed to every ChangeItem call on this page.
    /// </summary>
    private int m_BitNum = 0;
    /// <summary>
    /// Filled only by UpdateBtnState, when the row has a positive RmbId with an existing Tab_RMB
    /// entry; InitData reads it for the price label.
    /// </summary>
    private Tab_RMB vRmbData = null;

    /// <summary>
    /// 初始化函数
    /// </summary>
    public override void Awake() {
        // InitInspr must run before InitData because InitData writes into those references, and
        // GetTab must run before it because InitData returns when vTab is null.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(19000);
        InitInspr();
        GetTab();
        InitData();
        OnEnable();
    }

    /// <summary>
    /// panel激活调用该函数
    /// </summary>
    public override void OnEnable() {
        // Each enable rebuilds the showcase fake object before subscribing to button-state
        // updates.
        SetFakeObj();
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChongJiGiftBtnUpdate, UpdateBtnState);
    }

    public override void OnDisable() {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChongJiGiftBtnUpdate, UpdateBtnState);
    }

    public override void OnDestroy() {
        // Unsubscribes first, then hides and destroys the fake object and clears the reference so
        // nothing touches it afterwards.
        OnDisable();
        if (FakeObj != null) {
            FakeObj.HideFakeObj(true);
            FakeObj.Destroy();
            FakeObj = null;
        }
    }
    /// <summary>
    /// 初始化组件
    /// </summary>
    private void InitInspr() {
        AttributeList attr_list = this.GetAttrList();
        // Indexes are fixed by the prefab's attribute list; 17 is the render texture and 18 the
        // voucher tip.
        this.m_LItem = this.CheckAndAddComp<UIItemCtrl>(attr_list.m_lstGameObj[0], true);
        this.m_RItem = this.CheckAndAddComp<UIItemCtrl>(attr_list.m_lstGameObj[1], true);
        this.m_Scroll = attr_list.m_lstGameObj[2].GetComponent<UIScrollView>();
        this.m_Grid = attr_list.m_lstGameObj[3].GetComponent<UIGrid>();
        this.m_Item = attr_list.m_lstGameObj[4];
        this.m_LSprite = attr_list.m_lstGameObj[5];
        this.m_BuyBtn = attr_list.m_lstGameObj[6].GetComponent<UIButton>();
        this.m_GetBtn = attr_list.m_lstGameObj[7].GetComponent<UIButton>();
        this.m_HasGotObj = attr_list.m_lstGameObj[8];
        this.m_LevelLabel = attr_list.m_lstGameObj[9].GetComponent<UILabel>();
        this.m_LSprite2 = attr_list.m_lstGameObj[10];
        this.m_zhuanZhiLabel = attr_list.m_lstGameObj[11].GetComponent<UILabel>();
        this.m_LevelLabel2 = attr_list.m_lstGameObj[12].GetComponent<UILabel>();
        this.m_Model = this.CheckAndAddComp<UIModel>(attr_list.m_lstGameObj[13], true);
        this.m_CardShowObj = attr_list.m_lstGameObj[14];
        this.m_CardSprite = attr_list.m_lstGameObj[15].GetComponent<UISprite>();
        this.m_TopLevelLabel = attr_list.m_lstGameObj[16].GetComponent<UILabel>();
        this.m_TipObj = attr_list.m_lstGameObj[18];


        //------------ 灭灵师造型展示用到的RawImage ----------------------
        this.m_FakeTexture = attr_list.m_lstGameObj[17].GetComponent<UITexture>();
        //展示灭灵师的Camera
        GameManager.gameManager.ActiveScene.FakeObjRoot.gameObject.SetActive(true);
        // The fake object root's camera renders into its targetTexture, and that texture becomes
        // the UI texture, so the fake object appears inside this page.
        m_FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;

        //------------ 灭灵师造型展示用到的RawImage ----------------------

        this.m_GetRedPoint = this.m_GetBtn.transform.Find("RedPoint").gameObject;
        this.m_PriceLabel = this.m_BuyBtn.transform.Find("Label").GetComponent<UILabel>();
        this.m_BuyBtn.onClick.Add(new EventDelegate(BuyBtnOnClick));
        this.m_GetBtn.onClick.Add(new EventDelegate(GetBtnOnClick));
    }

    /// <summary>
    /// 从PlayerData拿数据
    /// </summary>
    private void GetTab() {
        int TabId = GameManager.gameManager.PlayerDataPool.ChongJiGiftTABID;
        // If no row has this id, vTab keeps its previous value, which is null on first use.
        Tab_ChongJiGift tab = DataInstance<Tab_ChongJiGift>.Instance.GetDataById(TabId);
        if (tab != null) {
            this.vTab = tab;
        }
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitData() {
        if (this.vTab == null)
            return;
        CItem item1 = new CItem();
        // Special items use indexes 0 and 1 of the special lists, so both lists need at least two
        // entries.
        item1.ItemId = this.vTab.SpecialItemIdList[0];
        item1.ItemCount = this.vTab.SpecialItemCountList[0];
        this.m_LItem.ChangeItem(item1, this.m_BitNum);
        this.m_LItem.SetBtnOnClickNoneBtn();
        this.m_LItem.transform.localPosition = new Vector3(this.m_LItem.transform.localPosition.x, this.m_LItem.transform.localPosition.y, -2200);
        CItem item2 = new CItem();
        item2.ItemId = this.vTab.SpecialItemIdList[1];
        item2.ItemCount = this.vTab.SpecialItemCountList[1];
        this.m_RItem.ChangeItem(item2, this.m_BitNum);
        this.m_RItem.SetBtnOnClickNoneBtn();
        this.m_RItem.transform.localPosition = new Vector3(this.m_RItem.transform.localPosition.x, this.m_RItem.transform.localPosition.y, -2200);

        // 注意空间位置,这里必须确认一下数据策划表不会出现 -1 ，
        if (this.itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        NGUITools.HideChildren(this.m_Grid, this.itemRoot01);
        // Negative ids are skipped but the index still advances, so ItemCountList must line up
        // index by index with ItemIdList; for example, ids {101, -1, 102} yield two cells with
        // counts taken from [0] and [2].
        for (int i = 0; i < this.vTab.ItemIdList.Count; i++) {
            if (this.vTab.ItemIdList[i] < 0) {
                continue;
            }
            GameObject obj = NGUITools.GetChild(this.m_Grid.gameObject, this.itemRoot01, this.m_Item);
            UIItemCtrl ctrl = this.CheckAndAddComp<UIItemCtrl>(obj, true);
            CItem item = new CItem();
            item.ItemId = this.vTab.ItemIdList[i];
            item.ItemCount = this.vTab.ItemCountList[i];
            ctrl.ChangeItem(item, this.m_BitNum);
            ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            ctrl.transform.localPosition = new Vector3(ctrl.transform.localPosition.x, ctrl.transform.localPosition.y, -2200);
        }
        // Laid out once, after all cells have been filled.
        this.m_Grid.Reposition();
        this.m_LevelLabel.text = this.vTab.Level.ToString();
        this.m_LevelLabel2.text = this.vTab.Level.ToString();
        // Level is formatted into a dictionary string for the top label.
        this.m_TopLevelLabel.text = StrDictionary.GetClientDictionaryString(7228, this.vTab.Level);
        // Both sprites stay hidden either way; only a positive ZhuanZhi writes its value to the
        // label.
        if (this.vTab.ZhuanZhi > 0) {
            m_LSprite.SetActive(false);
            m_LSprite2.SetActive(false);
            this.m_zhuanZhiLabel.text = this.vTab.ZhuanZhi.ToString();
        } else {
            this.m_LSprite.SetActive(false);
            this.m_LSprite2.SetActive(false);
        }
        // Model and card are hidden first so only the showcase matching ShowType is visible: 1
        // shows a Tab_CharModel model, 2 a card icon, 3 a fake object; other values show none of
        // these.
        this.m_Model.gameObject.SetActive(false);
        this.m_CardShowObj.SetActive(false);
        if (this.vTab.ShowType == 1) {
            this.m_Model.gameObject.SetActive(true);
            Tab_CharModel cm = DataInstance<Tab_CharModel>.Instance.GetDataById(this.vTab.ShowID);
            if (cm != null) {
                this.m_Model.ShowUIModel(cm.ResPath, cm.Id, -1, true);
            }
        } else if (this.vTab.ShowType == 2) {
            this.m_CardShowObj.gameObject.SetActive(true);
            Tab_ChapterCardBase cardTab = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(vTab.ShowID);
            if (cardTab != null) {
                UIManager.SetCardIcon(this.m_CardSprite, cardTab.CardIconName, 0);
            }
        } else if(vTab.ShowType == 3) {//灭灵师 API 形象展示
            m_FakeTexture.gameObject.SetActive(true);
            Tab_FakeObject tab_FakeObject = DataInstance<Tab_FakeObject>.Instance.GetDataById(this.vTab.ShowID);
            if (tab_FakeObject != null)
            {
                FakeObj = new FakeObject();
                // RENDER_MODE.RDTEX is passed, which matches the render-texture setup made in
                // InitInspr.
                FakeObj.initFakeObject(tab_FakeObject.Id, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
                FakeObj.PlayLeisureAnim(true); //灭灵师休闲动作展示
            }
        }
        // Must come before the price text, because UpdateBtnState is what sets vRmbData.
        UpdateBtnState();
        if (vRmbData != null) {
            // The table price is divided by 100, multiplied by the rebate rate and shown with two
            // decimals; for example, Price 600 at rate 1.0 gives "6.00".
            this.m_PriceLabel.text = StrDictionary.GetClientDictionaryString(60000517, (vRmbData.Price / 100.0 * GameManager.Instance.RebateRate).ToString("f2"));

            // The voucher tip is shown only when IsCanVoucherUse is negative.
            this.m_TipObj.gameObject.SetActive(vRmbData.IsCanVoucherUse < 0);
        }
    }

    /// <summary>
    /// Destroys any existing fake object before creating the new one, so repeated enables do not
    /// leave an old instance alive.
    /// </summary>
    private void SetFakeObj()
    {
        if (vTab == null)
            return;

        if (vTab.ShowType == 3)
        {//灭灵师 API 形象展示
            m_FakeTexture.gameObject.SetActive(true);
            Tab_FakeObject tab_FakeObject = DataInstance<Tab_FakeObject>.Instance.GetDataById(vTab.ShowID);
            if (tab_FakeObject != null)
            {
                if (FakeObj != null)
                {
                    FakeObj.HideFakeObj(true);
                    FakeObj.Destroy();
                }
                FakeObj = new FakeObject();
                FakeObj.initFakeObject(tab_FakeObject.Id, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
                FakeObj.PlayLeisureAnim(true); //灭灵师休闲动作展示
            }
        }
    }

    /// <summary>
    /// 更新按钮状态
    /// </summary>
    private void UpdateBtnState() {
        if (vTab == null)
            return;
        // ChongJiData is used as a bit mask, where a set bit at MDIndex means already claimed; for
        // example, MDIndex 2 gives mask 4, and state 5 (binary 101) has that bit set, so IsNeedGet
        // is false.
        int state = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.ChongJiData);
        int index = 1 << vTab.MDIndex;

        bool IsNeedGet = (state & index) == 0;

        int rmbValue = 0;
        if (vTab.RmbId > 0) {
            Tab_RMB rmb = DataInstance<Tab_RMB>.Instance.GetDataById(vTab.RmbId);
            if (rmb != null) {
                vRmbData = rmb;
                // The product's own mission value; a positive value is treated as purchased.
                rmbValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmb.MDId);
            }
        }

        // Everything is hidden first, then exactly one state is shown. Free rows show claim plus
        // red point, or the claimed mark. Paid and purchased rows show claim or the claimed mark.
        // Otherwise the buy button is shown, which includes a paid row whose Tab_RMB entry is
        // missing, since rmbValue then stays 0.
        m_GetBtn.gameObject.SetActive(false);
        m_HasGotObj.gameObject.SetActive(false);
        m_BuyBtn.gameObject.SetActive(false);
        m_GetRedPoint.gameObject.SetActive(false);
        if (IsFree()) {
            if (IsNeedGet) {
                m_GetBtn.gameObject.SetActive(true);
                m_GetRedPoint.gameObject.SetActive(true);
            } else {
                m_HasGotObj.gameObject.SetActive(true);
            }
        } else if (rmbValue > 0 && IsNeedGet) {
            m_GetBtn.gameObject.SetActive(true);
            m_GetRedPoint.gameObject.SetActive(true);
        } else if (rmbValue > 0 && !IsNeedGet) {
            m_HasGotObj.gameObject.SetActive(true);
        } else if(rmbValue <= 0) {
            m_BuyBtn.gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// 判定是否免费用
    /// </summary>
    /// <returns></returns>
    bool IsFree() {
        if (this.vTab == null)
            return false;
        // A row counts as free when RmbId is zero or negative; a missing row counts as not free.
        return this.vTab.RmbId <= 0;
    }

    /// <summary>
    /// 执行付费意图
    /// </summary>
    private void BuyBtnOnClick() {
        if (this.vTab == null)
            return;
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        LoginData loginData = GameManager.gameManager.LoginInfo;

        Tab_RMB rmb = DataInstance<Tab_RMB>.Instance.GetDataById(this.vTab.RmbId);
        if (rmb == null) {
            // A missing Tab_RMB entry only logs an error; no payment is started.
            Debug.LogErrorFormat("the Tab_RMB is null,  the rmbid is{0} and the chongjiGift'ID is {1}", this.vTab.RmbId, this.vTab.Id);
        }else {
            // With a ShopId the currency count is 1; otherwise it is Price / 10 in integer
            // division, so 600 gives 60 and 15 gives 1.
            int CurrencyCount = rmb.ShopId > 0 ? 1 : rmb.Price / 10;
            Utils.Pay(rmb.Name, rmb.ID, 1, rmb.Price,
                      rmb.Name, playerData.Money.GetMoney_YuanBao(),
                      Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), playerData.MainPlayerBaseAttr.Level,
                      playerData.MainPlayerBaseAttr.RoleName,
                      loginData.AccData.m_nServerId.ToString(), loginData.AccData.m_strServerName,
                      playerData.VipLvl.ToString(), rmb.PlatformProductId,
                      rmb.ShopId, CurrencyCount.ToString(), false);
        }
    }

    /// <summary>
    /// 领取
    /// </summary>
    private void GetBtnOnClick() {
        if (this.vTab == null)
            return;
        // Sends the claim for this row's Id and closes the main panel right away without waiting
        // for a reply.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        CG_ChongJiGift_Ask message = new CG_ChongJiGift_Ask();
        message.Id = this.vTab.Id;
        NetWorkHelper.Instance.SendMessage(message);
        UIManager.CloseUI(UIInfo.ChongJiGiftMainPanel);
    }


}
