/*
 * Drives an investment panel built from Tab_SYHYuanBaoInvestType plans and Tab_SYHYuanBaoInvest
 * gift rows. Awake binds widgets from the attribute list by position, wires the click handlers and
 * draws the plan held in SelectIndex. InitGift fills the gift grid with YuanBaoInvestItem rows
 * whose ID / 100 matches the plan, then decides which of the three action panels m_Type1, m_Type2
 * and m_Type3 is visible. Handlers registered in OnEnable redraw the panel on
 * Event_YuanBanInestReq, switch plans from the dropdown, or forward a buy event to the active
 * panel. Type 4 plans pay through Utils.Pay with the Tab_RMB row cached in vRmbData, while the
 * other buy paths send network packets.
 */
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using UnityEngine;
using Shark;
using Games.Item;
using Object = UnityEngine.Object;
public class YuanBaoInvestLogic : ComponentBase
{
    public UIGrid m_GiftGrid;
    public UIScrollView m_GiftScrollView;
    public GameObject m_GiftTypeObj;
    
    public UILabel m_BindYuanBao;
    public UILabel m_YuanBao;
    
    /// <summary>
    /// ID of the Tab_SYHYuanBaoInvestType row being shown. InitGift, InitTipPanel, InvestBtn and
    /// AddInvestBtnOnClick read it, and SelectUpdateInfo is the only handler here that changes it.
    /// </summary>
    public int SelectIndex = 1;
    /// <summary>
    /// Mission data slot that GetYuanBaoInvest reads as a bit mask, where bit n belongs to the gift
    /// whose ID % 100 is n.
    /// </summary>
    public const int MDId2 = 1018;//已领取的礼包
    
    public UILabel m_Tips1;
    public UILabel m_Tips2;
    public UILabel m_Tips3;
    private GameObject m_Tips1LB4;
    private GameObject m_Tips1LB3;
    public GameObject m_Type1;
    public GameObject m_Type2;
    public GameObject m_Type3;
    
    public GameObject m_SelectPanel;
    public UIGrid m_SelectGrid;
    public GameObject m_SelectTypeObj;
    public UILabel m_SelectLable;
    private GameObject m_MoneyInfo1;
    private GameObject m_MoneyInfo2;
    private UILabel m_MoneyInfo2Label;
    
    public GameObject m_SelectBg;
    public GameObject m_OnClickBg;
    /// <summary>
    /// Empty nodes created in Awake. They are passed to NGUITools.HideChildren and GetChild
    /// together with the gift grid (itemRoot01) and the select grid (itemRoot02).
    /// </summary>
    GameObject itemRoot01;
    GameObject itemRoot02;
    
    /// <summary>
    /// Tab_RMB row of the last type 4 plan that InitGift drew. Nothing in this class clears it, so
    /// later plans still see it in OnClickKaiTong and in InitTipPanel's limit check.
    /// </summary>
    Tab_RMB vRmbData = null;
    
    public override void Awake()
    {
        // Widgets are taken by list position, so the attribute list must hold them in exactly this
        // order, from index 0 to 18.
        var vAttr = GetAttrList();
        List<GameObject> vLst = vAttr.m_lstGameObj;
        m_GiftGrid = vLst[0].GetComponent<UIGrid>();
        m_GiftScrollView = vLst[1].GetComponent<UIScrollView>();
        m_GiftTypeObj = vLst[2];
        m_BindYuanBao = vLst[3].GetComponent<UILabel>();
        m_YuanBao = vLst[4].GetComponent<UILabel>();

        m_Tips1 = vLst[5].GetComponent<UILabel>();
        m_Tips2 = vLst[6].GetComponent<UILabel>();
        m_Tips3 = vLst[7].GetComponent<UILabel>();
        // Both lb4 and lb3 must exist under m_Tips1, because Transform.Find returns null for a
        // missing child and .gameObject would then throw.
        m_Tips1LB4 = m_Tips1.gameObject.transform.Find("lb4").gameObject;
        m_Tips1LB3 = m_Tips1.gameObject.transform.Find("lb3").gameObject;
        m_Type1 = vLst[8];
        m_Type2 = vLst[9];
        m_Type3 = vLst[10];
        
        m_SelectPanel = vLst[11];
        m_SelectGrid = vLst[12].GetComponent<UIGrid>();
        m_SelectTypeObj = vLst[13];
        m_SelectLable = vLst[14].GetComponent<UILabel>();
        m_SelectBg = vLst[15];
        m_OnClickBg = vLst[16];
        m_MoneyInfo1 = vLst[17];
        m_MoneyInfo2 = vLst[18];
        m_MoneyInfo2Label = m_MoneyInfo2.transform.Find("MoneyNum").GetComponent<UILabel>();
        
        // The Sprite children of the first two action panels route to OnClickKaiTong and
        // OnClickAddInvest. m_Type3 gets no click handler.
        UIEventListener.Get(m_Type1.transform.Find("Sprite").gameObject).onClick = OnClickKaiTong;
        UIEventListener.Get(m_Type2.transform.Find("Sprite").gameObject).onClick = OnClickAddInvest;
        
        // The dropdown opens from two places, m_OnClickBg and the Bg button of m_MoneyInfo2. The
        // Mask beside m_SelectBg closes it.
        UIEventListener.Get(m_OnClickBg).onClick = SelectBtnOnClick;
        UIEventListener.Get(m_MoneyInfo2.transform.Find("Bg").GetComponent<UIButton>().gameObject).onClick = SelectBtnOnClick;
        UIEventListener.Get(m_SelectBg.transform.parent.Find("Mask").gameObject).onClick = OnCloseSelect;
        
        // The help button is optional and is registered only when the attribute list holds at
        // least one UIButton.
        int vCount = vAttr.m_lstUIButton.Count;
        if (vCount > 0)
        {
            Utils.RegistButtonOnClickEnvent(vAttr.m_lstUIButton[0], HelpBtnOnClick);
        }
        
        // The roots are created only while still null, so running Awake again does not add more
        // nodes.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        if (itemRoot02 == null)
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);

        
        EffectManager.Instance.CreateEffect(6005, m_Type1);
        
        // InitGift must run after both roots exist, because it hides and fetches grid children
        // through itemRoot01. OnEnable is then called directly to register the events and fill the
        // money labels.
        InitGift(SelectIndex);
        OnEnable();
        
        UIAnimationUtil.Animation_4(m_GiftGrid, m_GiftScrollView);
    }

    public override void OnEnable()
    {
        
        // Each registration has a matching UnRegisterEvent in OnDisable with the same handler and
        // generic form, so change the two lists together.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SelectYuanBao, SelectUpdateInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_YuanBanInestReq, UpdateReqInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_BuyYuanBaoInvest, OnClickOpenOrAdd);
        
        m_BindYuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao().ToString();
        m_YuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao().ToString();
    }
    
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SelectYuanBao, SelectUpdateInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_YuanBanInestReq, UpdateReqInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BuyYuanBaoInvest, OnClickOpenOrAdd);
    }

    /// <summary>
    /// Handler for Event_YuanBanInestReq. It refreshes the money labels, the action panel and the
    /// claim buttons of the existing rows, then rebuilds the grid for the same plan.
    /// </summary>
    public void UpdateReqInfo()
    {
        m_BindYuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao().ToString();
        m_YuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao().ToString();
        var vIndex = SelectIndex;
        // InitGift below calls InitTipPanel or InitTipPanel2 again, so the panel it picks replaces
        // the one chosen here, which matters for type 4 plans.
        InitTipPanel(vIndex);
        UpdateShopInfo();
        InitGift(vIndex);
        
    }

    /// <summary>
    /// Handler for Event_SelectYuanBao, which carries the chosen plan ID. It stores the ID before
    /// redrawing because InitGift reads SelectIndex for the tip panel, and then closes the
    /// dropdown.
    /// </summary>
    public void SelectUpdateInfo(int Index)
    {
        SelectIndex = Index;
        InitGift(Index);
        OnCloseSelect(null);
    }
    
    public void UpdateShopInfo()
    {
        // Only updates the buttons of rows already in the grid without rebuilding them, then fires
        // the red point check once after the loop.
        for (int i = 0; i < m_GiftGrid.GetChildList().Count; i++)
        {
            var vItem = this.CheckAndAddComp<YuanBaoInvestItem>(m_GiftGrid.GetChildList()[i].gameObject);
            vItem.UpdateIsLingQuBtn();
            
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint, null);
    }
    
    
    /// <summary>
    /// Requires the player's YuanBao to cover the full MoneyConsum of the selected plan. When it
    /// falls short, the recharge tip opens and no packet is sent; otherwise the packet carries
    /// OptType 0 and the plan ID.
    /// </summary>
    public void InvestBtn(object param)
    {
        int vMyYuanBao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
        var vData = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(SelectIndex);
        if (vData == null)
            return;
        
        if (vMyYuanBao < vData.MoneyConsum)
        {
            UIManager.ShowUI(UIInfo.TipRecharge);
            return;
        }

        CG_YuanBaoInvest_Ask pack = new CG_YuanBaoInvest_Ask();
        pack.OptType = 0;
        pack.YuanBaoInvestType = SelectIndex;
        NetworkSystem.Instance.SendMessage(pack);
    }

    public void AddInvestBtnOnClick(object param)
    {
        int vMyYuanBao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
        var vData = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(SelectIndex);
        int vOpenInvestIndex = 1;
        var vOpenData = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(vOpenInvestIndex);
        if (vData == null || vOpenData == null)
            return;
        
        // Only the difference from plan 1 is required. For example, a plan costing 3000 against a
        // plan 1 cost of 1000 needs 2000. The packet then carries OptType 1.
        if (vMyYuanBao < vData.MoneyConsum - vOpenData.MoneyConsum)
        {
            UIManager.ShowUI(UIInfo.TipRecharge);
            return;
        }
        
        CG_YuanBaoInvest_Ask pack = new CG_YuanBaoInvest_Ask();
        pack.OptType = 1;
        pack.YuanBaoInvestType = SelectIndex;
        NetworkSystem.Instance.SendMessage(pack);
        
    }

   public void InitGift(int OpenIndex)
   {
        // Returns before touching any widget when the plan ID has no table row.
        var vInvestType = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(OpenIndex);
        if(vInvestType == null)
            return;

        // Both price widgets are hidden first, and only one is shown again below depending on the
        // plan type. Note that for m_MoneyInfo2 only its label is toggled.
        m_MoneyInfo1.SetActive(false);
        m_MoneyInfo2Label.gameObject.SetActive(false);
        
        // Old rows are hidden before rebuilding so rows of the previous plan do not stay visible,
        // and the scroll view is moved back to its start.
        NGUITools.HideChildren(m_GiftGrid, itemRoot01);
        m_GiftScrollView.ResetPosition();
        var vList = DataInstance<Tab_SYHYuanBaoInvest>.Instance.ListData;
        List<Tab_SYHYuanBaoInvest> vStoneShop = new List<Tab_SYHYuanBaoInvest>();

       for (int i = 0; i < vList.Count; i++)
       {
           vStoneShop.Add(vList[i]);
       }

       // Type 4 plans show a price from Tab_RMB, with Price divided by 100 as a double, so a Price
       // of 648 shows 6.48 through string 2080017. If RMBID has no row, neither price widget is
       // shown and vRmbData keeps its earlier value.
       if (vInvestType.Type == 4)
       {
            var vRmbData = DataInstance<Tab_RMB>.Instance.GetDataById(vInvestType.RMBID);
            if (vRmbData != null)
            {
                this.vRmbData = vRmbData;
                m_MoneyInfo2Label.gameObject.SetActive(true);
                m_MoneyInfo2Label.text = StrDictionary.GetClientDictionaryString(2080017, vRmbData.Price/100d);
            }
       }
       else
       {
           m_MoneyInfo1.gameObject.SetActive(true);
           m_SelectLable.text = vInvestType.MoneyConsum.ToString();
       }
       

       // Gift IDs encode plan and slot: ID / 100 is the plan and ID % 100 is the bit in mission
       // data 1018, so ID 203 is plan 2, bit 3. The first pass adds rows whose bit is clear and
       // the second adds rows whose bit is set, so rows with clear bits come first.
       if (vStoneShop.Count > 0)
       {
           for (int l = 0; l < vStoneShop.Count; l++)
           {
               if (vStoneShop[l].ID / 100 == OpenIndex && GetYuanBaoInvest(vStoneShop[l].ID % 100))
               {
                   GameObject vParentObj = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_GiftTypeObj);
                   var vItem = this.CheckAndAddComp<YuanBaoInvestItem>(vParentObj);
                   vItem.InitItem(vStoneShop[l], vStoneShop[l].ID);
                   
               }
           }
       
           for (int l = 0; l < vStoneShop.Count; l++)
           {
               if (vStoneShop[l].ID / 100 == OpenIndex && !GetYuanBaoInvest(vStoneShop[l].ID % 100))
               {
                   GameObject vParentObj = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01,m_GiftTypeObj);
                   var vItem = this.CheckAndAddComp<YuanBaoInvestItem>(vParentObj);
                   vItem.InitItem(vStoneShop[l], vStoneShop[l].ID);
               }
           }
           
       }
       
        
       // Labels are refreshed here as well because InitGift is also reached from SelectUpdateInfo,
       // which does not update them itself.
       m_BindYuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao().ToString();
       m_YuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao().ToString();

       // Type 4 plans choose the action panel from the purchase limit alone, while the others go
       // through InitTipPanel with the selected plan.
       if (vInvestType.Type == 4)
       {
           InitTipPanel2();
       }
       else
       {
           InitTipPanel(SelectIndex);
       }
       
       // Called once after all rows are fetched so the grid lays out only the rows that are
       // visible now.
       m_GiftGrid.Reposition();
        
   }

   /// <summary>
   /// Returns true when bit Index of mission data 1018 is clear. For example, data 5 (binary 101)
   /// gives false for 0 and 2 and true for 1. C# masks an int shift count to five bits, so Index 32
   /// would test bit 0 again.
   /// </summary>
   public bool GetYuanBaoInvest(int Index)
   {
       int j = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)MDId2);

       if ((j & (1 << Index)) == 0)
       {
           return true;
       }
       return false;
   }
   
   /// <summary>
   /// Decides whether a Tab_RMB item is still under its purchase limit. A missing row gives false,
   /// a negative MDId gives false for refresh types 1 to 5, and any other RefreshType gives true.
   /// </summary>
   private bool CanBuyItemByRefresh(int vCurRMBID)
   {
       var vData = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMBID);
       if (vData == null)
           return false;

       bool vCanBuy = true;

       int VCurRawData = -1;
       int VCurData =  -1;
       int vCurLimitValue = 0;
       int vCurUIData = 0;
       switch (vData.RefreshType)
       {
           // For types 1 to 3 the mission value packs a count in its last two decimal digits. The
           // count is only checked when VCurRawData / 100 equals the result of CheckRefreshTime
           // for VCurRawData / 1000. For example, raw 1234503 gives 12345 and a count of 3, and
           // with a LimitValue of 3 buying is blocked; if the values differ, buying stays allowed.
           case 1:
           {
               if (vData.MDId < 0)
               {
                   vCanBuy = false;
               }
               else
               {
                   vCurLimitValue = vData.LimitValue;
                   VCurRawData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.MDId);
                   VCurData = TimeCheckHelp.CheckRefreshTime(VCurRawData / 1000, ERefreshType.ERT_Month);

                   if (VCurRawData / 100 == VCurData)
                   {
                       vCurUIData = VCurRawData % 100;
                       if (!(VCurRawData % 100 < vData.LimitValue))
                       {
                           vCanBuy = false;
                       }
                   }
               }
               
           }
               break;
           // Same rule as case 1, but checked with a daily refresh type.
           case 2:
           {
               if (vData.MDId < 0)
               {
                   vCanBuy = false;
               }
               else
               {
                   vCurLimitValue = vData.LimitValue;
                   VCurRawData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.MDId);
                   VCurData = TimeCheckHelp.CheckRefreshTime(VCurRawData / 1000, ERefreshType.ERT_Day);

                   if (VCurRawData / 100 == VCurData)
                   {
                       vCurUIData = VCurRawData % 100;
                       if (!(VCurRawData % 100 < vData.LimitValue))
                       {
                           vCanBuy = false;
                       }
                   }
               }
               
           }
               break;
           // Same rule as case 1, but checked with a weekly refresh type.
           case 3:
           {
               if (vData.MDId < 0)
               {
                   vCanBuy = false;
               }
               else
               {
                   vCurLimitValue = vData.LimitValue;
                   VCurRawData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.MDId);
                   VCurData = TimeCheckHelp.CheckRefreshTime(VCurRawData / 1000, ERefreshType.ERT_Week);

                   if (VCurRawData / 100 == VCurData)
                   {
                       vCurUIData = VCurRawData % 100;
                       if (!(VCurRawData % 100 < vData.LimitValue))
                       {
                           vCanBuy = false;
                       }
                   }
               }
               
           }
               break;
           // Types 4 and 5 compare the raw mission value directly with LimitValue and use no
           // refresh check: raw 2 with limit 2 blocks, while raw 1 allows.
           case 4:
           case 5:
           {
               if (vData.MDId < 0)
               {
                   vCanBuy = false;
               }
               else
               {
                   vCurLimitValue = vData.LimitValue;
                   VCurRawData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.MDId);
                   vCurUIData = VCurRawData;
                   if (!(VCurRawData < vData.LimitValue))
                   {
                       vCanBuy = false;
                   }
               };
               
           }
               break;
           default:
               break;

       }

        return vCanBuy;
   }
   
   /// <summary>
   /// Shows m_Type3 alone when the limit is reached and m_Type1 alone otherwise. With no cached
   /// Tab_RMB row, it returns and leaves the panels untouched.
   /// </summary>
   private void InitTipPanel2()
   {
       if(vRmbData == null)
           return;
       
       m_Type1.gameObject.SetActive(false);
       m_Type2.gameObject.SetActive(false);
       m_Type3.gameObject.SetActive(false);
       if (!CanBuyItemByRefresh(vRmbData.ID))
       {
           m_Type3.gameObject.SetActive(true);
       }
       else
       {
           m_Type1.gameObject.SetActive(true);
       }
   }

   /// <summary>
   /// Type is a plan ID compared with SelectIndex. ID 3 or the selected plan shows m_Type3, any
   /// other non-zero ID shows m_Type2, and 0 shows m_Type1; a missing row returns before any
   /// change. Both callers here pass SelectIndex, so they take the first branch.
   /// </summary>
   public void InitTipPanel(int Type)
   {
       var vCurType = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(Type);
       var vSelectType = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(SelectIndex);

       if (Type == 3 || Type == SelectIndex)
       {
           if (vCurType == null)
           {
               return;
           }
           m_Type3.SetActive(true);
           m_Type2.SetActive(false);
           m_Type1.SetActive(false);

       }
       else if(Type != 0)
       {
           if (vCurType == null || vSelectType == null)
           {
               return;
           }
           m_Type3.SetActive(false);
           m_Type2.SetActive(true);
           m_Type1.SetActive(false);
       }
       else
       {
           if (vSelectType == null)
           {
               return;
           }
           m_Type3.SetActive(false);
           m_Type2.SetActive(false);
           m_Type1.SetActive(true);
           
       }

       // Reads vRmbData.ID. It is only set while a type 4 plan is shown, so this check is
       // skipped if no RMB plan has been selected yet.
       if (vRmbData != null && !CanBuyItemByRefresh(vRmbData.ID))
       {
           m_Type3.SetActive(true);
           m_Type2.SetActive(false);
           m_Type1.SetActive(false);
       }
       
       // The tip text is measured against plan 1, whose row must exist. Type 0 shows plan 1's full
       // cost (134000), and a cheaper plan shows the gap, so 1000 against 3000 gives 2000
       // (134001). Any other plan shows plan 1's cost (134002).
       var vOpenType = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(1);
       
       int vMoneyNum = 0;
       if (Type == 0)
       {
           vMoneyNum = vOpenType.MoneyConsum;
           m_Tips1.text = StrDictionary.GetClientDictionaryString(134000, vMoneyNum);
           
       }
       else if (vCurType.MoneyConsum < vOpenType.MoneyConsum)
       {
           vMoneyNum = vOpenType.MoneyConsum - vCurType.MoneyConsum;
           m_Tips1.text = StrDictionary.GetClientDictionaryString(134001, vMoneyNum);
       }
       else
       {
           vMoneyNum = vOpenType.MoneyConsum;
           m_Tips1.text = StrDictionary.GetClientDictionaryString(134002, vMoneyNum);
       }

       // The child shown depends on size: an amount below 1000 shows lb3, and 1000 or more shows
       // lb4.
       if (vMoneyNum < 1000)
       {
           m_Tips1LB4.SetActive(false);
           m_Tips1LB3.SetActive(true);
       }
       else
       {
           m_Tips1LB4.SetActive(true);
           m_Tips1LB3.SetActive(false);
       }


   }

   /// <summary>
   /// Handler for Event_BuyYuanBaoInvest. It behaves like a click on whichever of m_Type1 or
   /// m_Type2 is active, checking m_Type1 first, and does nothing when only m_Type3 is visible.
   /// </summary>
   public void OnClickOpenOrAdd()
   {
       if (m_Type1.activeSelf)
       {
           OnClickKaiTong(null);
       }
       else if (m_Type2.activeSelf)
       {
           OnClickAddInvest(null);
       }
   }
   
   #region 点击开通
   /// <summary>
   /// Pays only when a Tab_RMB row is cached; otherwise only the sound plays. vFun is 1 for rows
   /// with a positive ShopId and Price / 10 otherwise, using integer division, so a Price of 648
   /// gives 64.
   /// </summary>
   public void OnClickKaiTong(GameObject vObj)
   {
       GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
       var vPlayer = GameManager.gameManager.PlayerDataPool;
       var vLogin = GameManager.gameManager.LoginInfo;

       if (vRmbData != null)
       {
           int vFun = vRmbData.ShopId > 0 ? 1 : vRmbData.Price / 10;
           Utils.Pay(vRmbData.Name, vRmbData.ID, 1,
               vRmbData.Price, vRmbData.Name,
               vPlayer.Money.GetMoney_YuanBao(),
               Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(),
               vPlayer.MainPlayerBaseAttr.Level,
               vPlayer.MainPlayerBaseAttr.RoleName,
               vLogin.AccData.m_nServerId.ToString(),
               vLogin.AccData.m_strServerName,
               vPlayer.VipLvl.ToString(),
               vRmbData.PlatformProductId,
               vRmbData.ShopId,
               vFun.ToString(),
               false);
       }
        
   }
   #endregion
   
   #region 点击购买资质
   /// <summary>
   /// Makes no YuanBao check, unlike AddInvestBtnOnClick, and only sends a CG_Level2PwdShow packet
   /// with type 11.
   /// </summary>
   public void OnClickAddInvest(GameObject vObj)
   {
       GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
       CG_Level2PwdShow pack = new CG_Level2PwdShow();
       pack.type = 11;

       NetworkSystem.Instance.SendMessage(pack);
   }
   #endregion
   
   #region 点击关闭
   /// <summary>
   /// Hides the dropdown and its tag rows, and also runs with a null argument from
   /// SelectUpdateInfo.
   /// </summary>
   public void OnCloseSelect(GameObject vObj)
   {
       GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
       m_SelectPanel.SetActive(false);
       NGUITools.HideChildren(m_SelectGrid, itemRoot02);
       m_SelectGrid.Reposition();
       
   }
   #endregion
   
   #region 展开特权选项
   /// <summary>
   /// Rebuilds the dropdown every time it opens, resetting the background height to 156 before the
   /// loop adjusts it.
   /// </summary>
   public void SelectBtnOnClick(GameObject vnObj)
   {
       GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
       m_SelectBg.gameObject.GetComponent<UIWidget>().height = 156;
       int vOpenInvestIndex = 1;
       if (vOpenInvestIndex == 3)
       {
           
       }
       else
       {
           NGUITools.HideChildren(m_SelectGrid, itemRoot02);
           m_SelectGrid.Reposition();
           var vList = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.ListData;
           List<Tab_SYHYuanBaoInvestType> vStoneShop = new List<Tab_SYHYuanBaoInvestType>();

           for (int i = 0; i < vList.Count; i++)
           {
               vStoneShop.Add(vList[i]);
           }
           
           
           if (vStoneShop.Count > 0)
           {
               for (int i = 0; i < vStoneShop.Count; i++)
               {
                   // Each type row with an ID below vOpenInvestIndex shrinks the background by 50
                   // and gets no tag, so two such rows leave a height of 156 - 100 = 56.
                   if (vStoneShop[i].ID < vOpenInvestIndex)
                   {
                       m_SelectBg.gameObject.GetComponent<UIWidget>().height -= 50;
                       continue;
                   }

                   // Only Type 1 rows are listed, so type 4 plans never appear in this dropdown.
                   if (vStoneShop[i].Type != 1)
                       continue;

                   {
                       GameObject vParentObj = NGUITools.GetChild(m_SelectGrid.gameObject, itemRoot02, m_SelectTypeObj);
                       var vItem = this.CheckAndAddComp<YuanBaoSelectTag>(vParentObj);
                       vItem.InitItem(vStoneShop[i], vStoneShop[i].ID);
                       m_SelectGrid.Reposition();
                   }

               }
           }

           m_SelectPanel.SetActive(true);
       }
       
       
   }
   #endregion
   
   /// <summary>
   /// The stored help text holds backslash-n pairs, which are turned into real newlines before
   /// display.
   /// </summary>
   private void HelpBtnOnClick()
   {
       GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
       string vTitle = StrDictionary.GetClientDictionaryString(134055);
       string vTips = StrDictionary.GetClientDictionaryString(134056).Replace("\\n", "\n");
       HelpTipsUI.OpenWaitBox(vTips, vTitle, NGUIText.Alignment.Left);
   }
}
