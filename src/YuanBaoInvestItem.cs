/*
 * Drives one row of a currency investment list: its tip labels, money amount and icon, reward item
 * icons, and a claim button whose state comes from mission data. Index packs the investment type
 * and the row's position as type * 100 + position, and UpdateIsLingQuBtn and LingQuBtnOnClick
 * split it back apart. The three buttons are shown one at a time. All three are hidden while
 * CanBuyItemByRefresh reports that the Tab_RMB entry of investment type 1 is still under its
 * purchase limit. InitItem relies on Awake having set the controls and vRmb.
 */
using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;

public class YuanBaoInvestItem : ComponentBase
{

    public UILabel m_Tips1;
    public UILabel m_Tips2;
    public UILabel m_MoneyNum;
    UISprite m_MoneyIcon;
    /// <summary>
    /// Mission data id whose 32-bit value holds one claimed bit per row position.
    /// </summary>
    public const int MDId2 = 1018;
    public GameObject m_LingQuBtn;
    public GameObject m_NoLingQuBtn;
    public GameObject m_YiLingQuBtn;
    public GameObject m_LingQuEff;
    public UIItemCtrl m_ItemCtrl;
    public UIItemCtrl m_ItemCtrl2;
    /// <summary>
    /// Row set by InitItem. UpdateIsLingQuBtn reads its LevelLimit.
    /// </summary>
    public Tab_SYHYuanBaoInvest ShopData { get; set; }

    string effectName = "WSUIeffect/WS_UI_anniutishi_02_pop";

    Tab_SYHYuanBaoInvestType vType = null;
    /// <summary>
    /// Tab_RMB row of investment type 1. It is set in Awake only when both the type row and its RMB
    /// row exist.
    /// </summary>
    Tab_RMB vRmb = null;

    /// <summary>
    /// Encoded as type * 100 + position, so 203 is type 2, position 3.
    /// </summary>
    public int Index = -1;

    int m_BitNum = 0;

    public override void Awake()
    {
        // Computed once and passed to every ChangeItem call on both item controls.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(5801);

        AttributeList attrList = GetAttrList();
        List<GameObject> objs = attrList.m_lstGameObj;
        m_Tips1 = objs[0].GetComponent<UILabel>();
        m_Tips2 = objs[1].GetComponent<UILabel>();
        m_MoneyNum = objs[2].GetComponent<UILabel>();
        m_LingQuBtn = objs[3];
        m_NoLingQuBtn = objs[4];
        m_YiLingQuBtn = objs[5];
        m_LingQuEff = objs[6];
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(objs[7]);
        m_ItemCtrl2 = CheckAndAddComp<UIItemCtrl>(objs[8]);
        m_MoneyIcon = objs[9].GetComponent<UISprite>();

        UIEventListener.Get(m_LingQuBtn).onClick = LingQuBtnOnClick;
        UIEventListener.Get(m_NoLingQuBtn).onClick = NoLingQuBtnOnClick;

        EffectManager.Instance.CreateEffect(effectName, m_LingQuBtn, 0, effectName, -1);

        vType = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(1);
        if (vType != null)
        {
            if (DataInstance<Tab_RMB>.Instance.GetDataById(vType.RMBID) != null)
            {
                vRmb = DataInstance<Tab_RMB>.Instance.GetDataById(vType.RMBID);
            }
        }
        OnEnable();
    }

    public void echangeBtn(GameObject vObj)
    {
    }
    public void InitItem(Tab_SYHYuanBaoInvest vShopInfo, int index)
    {
        Index = index;
        ShopData = vShopInfo;
        // A value of -1 in StrDic or Dic hides the matching tip label instead of looking up a
        // string.
        if (vShopInfo.StrDic == -1)
        {
            m_Tips1.gameObject.SetActive(false);
        }
        else
        {
            m_Tips1.text = StrDictionary.GetClientDictionaryString(vShopInfo.StrDic);
        }
        if (vShopInfo.Dic == -1)
        {
            m_Tips2.gameObject.SetActive(false);
        }
        else
        {
            m_Tips2.text = StrDictionary.GetClientDictionaryString(vShopInfo.Dic);
        }

        m_MoneyNum.text = vShopInfo.MoneyNum.ToString();
        UIManager.SetSprite(m_MoneyIcon, Utils.GetMoneyIcon((MONEYTYPE)vShopInfo.MoneyType));

        UpdateIsLingQuBtn();
        
        CItem item = new CItem();
        item.ItemId = vShopInfo.ShowItem;
        m_ItemCtrl.ChangeItem(item, m_BitNum);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

        // ExtraReward above 0 shows the second item control; 0 or less hides it.
        if (vShopInfo.ExtraReward > 0)
        {            
            item = new CItem();
            item.ItemId = vShopInfo.ExtraReward;
            m_ItemCtrl2.ChangeItem(item, m_BitNum);
            m_ItemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_ItemCtrl2.gameObject.SetActive(true);
        }
        else
        {            
            m_ItemCtrl2.gameObject.SetActive(false);
        }
    }

    public void UpdateIsLingQuBtn()
    {
        // While the entry can still be bought, no button is shown. Otherwise the level check comes
        // first and the claimed bit second. Below LevelLimit shows the not-yet button, a set bit
        // shows the already-claimed button, and a clear bit shows the claim button.
        if (CanBuyItemByRefresh(vRmb.ID))
        {
            m_NoLingQuBtn.SetActive(false);
            m_LingQuBtn.SetActive(false);
            m_YiLingQuBtn.SetActive(false);
        }
        else
        {

            int LevelNow = GameManager.gameManager.PlayerDataPool.AttrData.Level;
            // The position part of Index is used as the bit number, so 203 tests bit 3.
            int iCurYuanBaoInvestType = (Index % 100);
            if (LevelNow < ShopData.LevelLimit)
            {
                m_NoLingQuBtn.SetActive(true);
                m_LingQuBtn.SetActive(false);
                m_YiLingQuBtn.SetActive(false);
            }
            else if (!GetYuanBaoInvest(iCurYuanBaoInvestType))
            {
                m_NoLingQuBtn.SetActive(false);
                m_LingQuBtn.SetActive(false);
                m_YiLingQuBtn.SetActive(true);
            }
            else
            {
                m_NoLingQuBtn.SetActive(false);
                m_LingQuBtn.SetActive(true);
                m_YiLingQuBtn.SetActive(false);
            }
        }
    }

    public void LingQuBtnOnClick(GameObject vObj)
    {
        // Nothing is sent while the entry can still be bought.
        if (CanBuyItemByRefresh(vRmb.ID))
        {
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
            CG_YuanBaoInvest_Ask CSMessageBase = new CG_YuanBaoInvest_Ask();
            // Position and type are sent separately. Index 203 sends Index 3 and YuanBaoInvestType
            // 2, with OptType 2.
            CSMessageBase.Index = Index % 100;
            CSMessageBase.YuanBaoInvestType = Index / 100;
            CSMessageBase.OptType = 2;
            NetworkSystem.Instance.SendMessage(CSMessageBase);
        }
    }

    /// <summary>
    /// Returns true when the bit is clear, which UpdateIsLingQuBtn turns into the claim button.
    /// Example: with data 8 (binary 1000) and Index 3, bit 3 is set, so the result is false. C#
    /// masks the shift count to five bits, so Index 35 tests the same bit as Index 3.
    /// </summary>
    public bool GetYuanBaoInvest(int Index)
    {
        int Missions32Value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)MDId2);

        if ((Missions32Value & (1 << (Index))) == 0)
        {
            return true;
        }
        return false;
    }

    private void NoLingQuBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        // The tip follows the same purchase check: 135002 while the entry can be bought, 135003
        // otherwise.
        if (CanBuyItemByRefresh(vRmb.ID))
            MessageTipManager.ShowTips(135002);
        else
            MessageTipManager.ShowTips(135003);
    }


    /// <summary>
    /// True means the entry is still under its purchase limit. A missing Tab_RMB row gives false.
    /// RefreshType -1, and any type not listed here, gives true. A listed type with a negative MDId
    /// gives false.
    /// </summary>
    private bool CanBuyItemByRefresh(int vCurRMBID)
    {
        Tab_RMB vCurRmbInfos = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMBID);
        if (vCurRmbInfos == null)
            return false;
        bool Result = true;
        int nMissionDataBit32 = -1;
        int nCurDay = -1;
        int nLimitValue = 0;
        int nMissionDataValue = 0;
        int nRefreshType = vCurRmbInfos.RefreshType;
        switch (vCurRmbInfos.RefreshType)
        {
            case -1://不需要刷新
                break;
            case (int)ERefreshType.SINGLE_REFRESH_DAY://每日刷新
                {
                    if (vCurRmbInfos.MDId < 0)
                    {
                        Result = false;
                    }
                    else
                    {
                        nLimitValue = vCurRmbInfos.LimitValue;
                        nMissionDataBit32 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRmbInfos.MDId);
                        // For the timed types, the stored value packs a stamp and a count. value /
                        // 1000 goes to CheckRefreshTime, value / 100 is compared with its result,
                        // and value % 100 is the count. When they match, a count at or above
                        // LimitValue gives false; a mismatch leaves the result true. For example,
                        // value 4512 passes 4, compares 45 and counts 12.
                        nCurDay = TimeCheckHelp.CheckRefreshTime(nMissionDataBit32 / 1000, ERefreshType.ERT_FIXED24);
                        if (nMissionDataBit32 / 100 == nCurDay)
                        {
                            nMissionDataValue = nMissionDataBit32 % 100;
                            if (!(nMissionDataBit32 % 100 < vCurRmbInfos.LimitValue))
                            {
                                Result = false;
                            }
                        }
                    }
                }
                break;
            case (int)ERefreshType.SINGLE_REFRESH_WEEK://每周刷新
                {
                    if (vCurRmbInfos.MDId < 0)
                    {
                        Result = false;
                    }
                    else
                    {
                        nLimitValue = vCurRmbInfos.LimitValue;
                        nMissionDataBit32 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRmbInfos.MDId);
                        // Same rule as the daily case, but using the week refresh type.
                        nCurDay = TimeCheckHelp.CheckRefreshTime(nMissionDataBit32 / 1000, ERefreshType.ERT_WEEK);
                        if (nMissionDataBit32 / 100 == nCurDay)
                        {
                            nMissionDataValue = nMissionDataBit32 % 100;
                            if (!(nMissionDataBit32 % 100 < vCurRmbInfos.LimitValue))
                            {
                                Result = false;
                            }
                        }
                    }
                }
                break;
            case (int)ERefreshType.SINGLE_REFRESH_NATURE_DAY://每自然日刷新
                {
                    if (vCurRmbInfos.MDId < 0)
                    {
                        Result = false;
                    }
                    else
                    {
                        nLimitValue = vCurRmbInfos.LimitValue;
                        nMissionDataBit32 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRmbInfos.MDId);
                        // Same rule again, using the natural-day refresh type.
                        nCurDay = TimeCheckHelp.CheckRefreshTime(nMissionDataBit32 / 1000, ERefreshType.ERT_SINGLE_REFRESH_NATURE_DAY);
                        if (nMissionDataBit32 / 100 == nCurDay)
                        {
                            nMissionDataValue = nMissionDataBit32 % 100;
                            if (!(nMissionDataBit32 % 100 < vCurRmbInfos.LimitValue))
                            {
                                Result = false;
                            }
                        }
                    }
                }
                break;
            case (int)ERefreshType.ERT_LIFETIME:
                {
                    if (vCurRmbInfos.MDId < 0)
                    {
                        Result = false;
                    }
                    else
                    {
                        nLimitValue = vCurRmbInfos.LimitValue;
                        nMissionDataBit32 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRmbInfos.MDId);
                        // Lifetime and never types store the plain count. Value 3 with LimitValue
                        // 3 gives false, and value 2 gives true.
                        nMissionDataValue = nMissionDataBit32;
                        if (!(nMissionDataBit32 < vCurRmbInfos.LimitValue))
                        {
                            Result = false;
                        }
                    }
                }
                break;
            case (int)ERefreshType.ERT_NEVER:
                {
                    if (vCurRmbInfos.MDId < 0)
                    {
                        Result = false;
                    }
                    else
                    {
                        nLimitValue = vCurRmbInfos.LimitValue;
                        nMissionDataBit32 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRmbInfos.MDId);
                        nMissionDataValue = nMissionDataBit32;
                        if (!(nMissionDataBit32 < vCurRmbInfos.LimitValue))
                        {
                            Result = false;
                        }
                    }
                }
                break;
        }
        return Result;
    }
}
