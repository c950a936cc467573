/*
 * Popup that offers one fixed paid package, the Tab_RMB row m_RMBId, and lists the items it
 * grants. Awake wires the widgets and buttons, then runs OnShow through Start. OnShow sets the buy
 * button from the package's mission flag and fills the item grid. The buy button sends the
 * package's fields to Utils.Pay and closes this UI; the close button only closes it.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;

public class SpVIPUI : ComponentBase
{
    private UIScrollView m_ItemSV;
    private UIGrid m_ItemGrid;

    private GameObject m_Item;

    private UILabel m_BuyLabel;
    private GameObject m_TipObj;

    private UIButton m_BuyBtn;

    /// <summary>
    /// Row id in the Tab_RMB table; every lookup in this class uses it.
    /// </summary>
    private const int m_RMBId = 42003;


    #region 初始化

    void InitVariables()
    {
        
    }

   
	
     void InitInspector()
    {
         // Expects at least five GameObjects and two buttons in the attribute list: scroll view,
         // grid, item template, buy label and tip object, then the close and buy buttons.
         AttributeList tAttrList = GetAttrList();
         List<GameObject> tGoList = tAttrList.m_lstGameObj;
         List<UILabel> tLabelList = tAttrList.m_lstLabel;
         List<UIButton> tBtnList = tAttrList.m_lstUIButton;
         m_ItemSV = tGoList[0].GetComponent<UIScrollView>();
         m_ItemGrid = tGoList[1].GetComponent<UIGrid>();
         m_Item = tGoList[2];
         m_BuyLabel = tGoList[3].GetComponent<UILabel>();
         m_TipObj = tGoList[4];
         tBtnList[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
         m_BuyBtn = tBtnList[1];
         m_BuyBtn.onClick.Add(new EventDelegate(OnBuyBtnClick));
    }

    
    #endregion

    #region 

    private void OnBuyBtnClick()
    {
        DotUtil.Inst.Dot(10301);
        GameManager.gameManager.SoundManager.PlaySoundEffect(Shark.Constant.ESoundEffectId.Shop_Btn, 1);
        Tab_RMB tData = DataInstance<Tab_RMB>.Instance.GetDataById(m_RMBId);
        if (tData == null)
		{
            return;
        }
        var playerData = GameManager.gameManager.PlayerDataPool;

        var tLoginData = GameManager.gameManager.LoginInfo;
        // Packages with a shop id send 1; others send the price divided by 100 with integer
        // division, so a Price of 3000 gives 30.
        int tNeedCost = tData.ShopId > 0 ? 1 : tData.Price / 100;
        Utils.Pay(tData.Name, tData.ID, 1, tData.Price, tData.Name, playerData.Money.GetMoney_YuanBao(), ObjManager.Instance.MainPlayer.GUID.ToString(),
        playerData.MainPlayerBaseAttr.Level, playerData.MainPlayerBaseAttr.RoleName, tLoginData.AccData.m_nServerId.ToString(), tLoginData.AccData.m_strServerName,
        playerData.VipLvl.ToString(), tData.PlatformProductId, tData.ShopId, tNeedCost.ToString(),false);
        // The UI closes right after Pay is called, without waiting for any result.
        UIManager.CloseUI(EUIID.UI_SpVIP);
    }

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(Shark.Constant.ESoundEffectId.UI_Close, 1);
        UIManager.CloseUI(EUIID.UI_SpVIP);
    }


    #endregion

    public override void Awake()
	{
        InitVariables();
        InitInspector();
        OnEnable();
        Start();
    }
	
	void Start()
	{
        OnShow();
	}


    public override void OnEnable()
    {
        
    }

    public override void Update()
    {
   
    }

    public override void OnDisable()
    {
        
    }

    void Dispose()
    {
    }


    public override void OnDestroy()
    {
        Dispose();
        OnDisable();
    }

    public void OnShow()
    {
        SetBuyBtnLabel();
        SetItemInfo();
    }

    public void OnHide()
    {

    }

    private void SetBuyBtnLabel()
    {
        Tab_RMB tData = DataInstance<Tab_RMB>.Instance.GetDataById(m_RMBId);
        // A positive value in the mission data slot named by the row's MDId counts as already
        // bought and hides the buy button.
        int tIsBuy = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tData.MDId);
        if (tIsBuy > 0)
        {
             m_BuyBtn.gameObject.SetActive(false);
        }
        else
        {
            // Price is divided by 100 for display, so 3000 shows as 30; the tip object is shown
            // only when IsCanVoucherUse is negative.
            m_BuyLabel.text = StrDictionary.GetClientDictionaryString(40002004, new object[] { tData.Price / 100 });
            m_TipObj.gameObject.SetActive(tData.IsCanVoucherUse < 0);
        }
        
    }

    private void SetItemInfo()
    {
        Tab_RMB tData = DataInstance<Tab_RMB>.Instance.GetDataById(m_RMBId);
        if (tData == null)
        {
            return;
        }
        var tCount = 0;
        for (int i = 0; i < tData.ItemIdList.Count; i++)
        {
            // Ids of zero or below are skipped without using a grid slot, so tCount counts only
            // the items shown.
            if (!(tData.ItemIdList[i] > 0))
            {
                continue;
            }

            GameObject tGo = null;
            // Existing grid children are reused by position, and a new copy of the template is
            // made only when the grid runs out. For example, ids [5, 0, 7] with one child reuse
            // child 0 for item 5 and instantiate one more child for item 7.
            if (tCount < m_ItemGrid.transform.childCount)
            {
                tGo = m_ItemGrid.transform.GetChild(tCount).gameObject;
            }
            if (tGo == null)
            {
                tGo = (GameObject)Instantiate(m_Item, m_ItemGrid.transform);
            }
            tGo.SetActive(true);
            UIItemCtrl tItemCtrl = CheckAndAddComp<UIItemCtrl>(tGo);

            if (tItemCtrl != null)
            {
                Games.Item.CItem tItem = new Games.Item.CItem();
                tItem.ItemId = tData.ItemIdList[i];
                // ItemCountList is read at the same index as ItemIdList, so it must be at least as
                // long.
                tItem.ItemCount = tData.ItemCountList[i];

                tItem.ItemShowGetPath = false;
  
                tItem.BindFlag = true;

                tItemCtrl.ChangeItem(tItem, Utils.GetBitNumOfItemShowTypeList(
                    Constant.ItemShowType.BW_ITEMSHOW_TYPE_ICON,
                    Constant.ItemShowType.BW_ITEMSHOW_TYPE_COUNT,
                    Constant.ItemShowType.BW_ITEMSHOW_TYPE_QUALITY,
                    Constant.ItemShowType.BW_ITEMSHOW_TYPE_GET_PATH
                    ));

                tItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
            tCount++;
        }

        // Children past the shown count stay in the grid but are hidden and renamed "-1".
        for (int i = tCount; i < m_ItemGrid.transform.childCount; i++)
        {
            Transform tChild = m_ItemGrid.transform.GetChild(i);
            tChild.gameObject.SetActive(false);
            tChild.name = "-1";
        }

        // Lays out the active children, then resets the scroll view to its start.
        m_ItemGrid.Reposition();
        m_ItemSV.ResetPosition();
	}
}
