using System.Collections.Generic;
using UnityEngine;
using Games.LogicObj;
using Shark;
using Games.Item;
using Games.GlobeDefine;

public partial class TipsBtnItem : ComponentBase
{
    private GameObject m_RedPointObj;
    private UILabel m_Lab;
    private UIButton m_Btn;
    private UISprite m_Sprite;
    private AttributeList attriList;

    private Tab_ItemButtonLogic m_CommonData;
    private CItem m_SelectItem;

    //神兽
    private SMDShenShouItem m_SelectShenShouItem;
    //战驾
    private SMDShenWangEquip m_SelectZhanJiaItem;
    //神兽装备的部位ID
    private int m_nShenShouUnitId;

    //本源
    private SMDBenYuanItemUnit m_SelectBenYuanItem;

    public SMDJieYuanItemUnit m_SelectJieYuanItem;
    //特质
    private SMDTeZhiItem m_SelectTeZhiItem;

    //战宠装备
    private SMDWarPetEquipData m_SelectWarPetEquipItem;

    //战宠装备栏位id
    private int m_nWarPetEquipUnitId;


    private ZhanJiaData ZhanJiaData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ZhanJiaData;
        }
    }

    public CItem SelectItem
    {
        set
        {
            m_SelectItem = value;
            // SelectItem must be set before either CheckFunctionOpen overload that reads
            // m_CommonData, because the button logic row is looked up here from the item's
            // ItemButtonID. A null value throws when its item table is read.
            m_CommonData = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(value.GetCommonItemTab.ItemButtonID);
        }
    }

    public SMDShenShouItem SelectShenShouItem
    {
        set
        {
            m_SelectShenShouItem = value;
        }
    }

    public SMDWarPetEquipData SelectWarPetEquipItem
    {
        set
        {
            m_SelectWarPetEquipItem = value;
        }
    }

    public SMDShenWangEquip SelectZhanJiaItem
    {
        set
        {
            m_SelectZhanJiaItem = value;
        }
    }

    public int ShenShouUnitId
    {
        set
        {
            m_nShenShouUnitId = value;
        }
    }

    public int WarPetEquipUnitId
    {
        set
        {
            m_nWarPetEquipUnitId = value;
        }
    }

    /// <summary>
    /// Each UI reference is the first entry of its list in the attached AttributeList, so every
    /// list must hold at least one element or Awake throws.
    /// </summary>
    public override void Awake()
    {
        attriList = GetAttrList();
        m_RedPointObj = attriList.m_lstGameObj[0];
        m_Lab = attriList.m_lstLabel[0];
        m_Btn = attriList.m_lstUIButton[0];
        m_Sprite = attriList.m_lstSprite[0];
    }


    /// <summary>
    /// Checks the function gate from the item's button row and, when it is locked, shows that
    /// function's locked tip. It needs m_CommonData to be set first, through SelectItem.
    /// </summary>
    bool CheckFunctionOpen()
    {
        // Only -1 means there is no gate. For example, an ID of 0 still checks bit 0 here, while
        // CheckUseLogic() treats 0 as open.
        if (m_CommonData.FuntionOpenID != -1)
        {
            bool bIsOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,
                                       m_CommonData.FuntionOpenID);
            if (!bIsOpen)
            {
                Tab_FunctionBase tabFoase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(
                    m_CommonData.FuntionOpenID);
                if (tabFoase != null)
                {
                    // No tip is shown if the function table has no row for the ID, but the check
                    // still returns false.
                    MessageTipManager.ShowTips(tabFoase.LockedTipsID);
                }
            }

            return bIsOpen;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Same check and locked tip as above, for an explicit function ID in place of the item's
    /// button row.
    /// </summary>
    bool CheckFunctionOpen(int nFuncId)
    {
        bool bIsOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,
                                   nFuncId);
        if (!bIsOpen)
        {
            Tab_FunctionBase tabFoase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(
                nFuncId);
            if (tabFoase != null)
            {
                MessageTipManager.ShowTips(tabFoase.LockedTipsID);
            }
        }

        return bIsOpen;
    }
    
    /// <summary>
    /// Linear scan of the equip pack by GUID. It returns true on the first match and false for an
    /// empty pack.
    /// </summary>
    bool IsEquiped(long lGuid)
    {
        List<CItem> lst = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();

        for (int i = 0; i < lst.Count; i++)
        {
            if (lst[i].ItemGuid == lGuid)
            {
                return true;
            }
        }

        return false;
    }
    /// <summary>
    /// 关闭物品详情
    /// </summary>
    public static void ClosePopUI()
    {
        //关闭所有弹出框
        UIManager.CloseAllTipUI();

        // Each of the three selection controls is cleared only if present, so closing works
        // whichever item view opened the tips.
        if (GameManager.gameManager.PlayerDataPool.ItemCtrl != null)
        {
            GameManager.gameManager.PlayerDataPool.ItemCtrl.SetSelect(false);
        }

        if (GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl != null)
        {
            GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl.SetSelect(false);
        }

        if (GameManager.gameManager.PlayerDataPool.ZhanJiaEquipItemCtrl != null)
        {
            GameManager.gameManager.PlayerDataPool.ZhanJiaEquipItemCtrl.SetSelect(false);
        }
    }
    //检测功能是否开出
    bool CheckUseLogic(EFunctionOpenID eFuncId)
    {
        // Silent variant: it reports whether the function bit is set without showing any locked
        // tip.
        bool bIsOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,
                                   (int)eFuncId);
        if (!bIsOpen)
        {
          
            return false;
        }

        return true;
    }


    //检测功能是否开出
    bool CheckUseLogic()
    {
        // Starting at -1 means a missing button row counts as open rather than throwing.
        int nValue = -1;
        if (m_CommonData != null)
        {
            nValue = m_CommonData.FuntionOpenID;
        }
        // Any ID of zero or below is treated as ungated. Only positive IDs test the FunctionOpen
        // bit, and no tip is shown when it is locked.
        if (nValue > 0)
        {
            bool bIsOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,
                                   nValue);
            if (!bIsOpen)
            {

                return false;
            }
        }
        
        return true;
    }
  
}
