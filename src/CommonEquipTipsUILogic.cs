/*
 * Shows a floating item tip window in one of two layouts: a single tip with an optional button
 * list beside it, or two tips side by side for comparison. The public Init methods fill a tip root
 * by reusing its first child or instancing a template under it. They pass the data to an
 * EquipTipsUILogic, TipJieYuanEquip or TipsBtnListUILogic component, hide stale button lists,
 * build the one needed and then place the panels. The flag m_bShowUIMdel is written when common
 * equipment is set up and read by the positioning methods, so a tip must be filled before it is
 * positioned. While the single layout is shown, a click or touch that misses the tip's named
 * colliders closes the window and clears selection highlights.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CommonEquipTipsUILogic : ComponentBase
{
	/// <summary>
	/// Container that holds the tip in the single layout; it is filled before being positioned by
	/// ChangePos or JieYuanChangePos.
	/// </summary>
	private GameObject m_EquipTipsRoot;
    /// <summary>
    /// Container that holds the button list in the single layout; its transform is cached below
    /// because every Init loops over its children.
    /// </summary>
    private GameObject m_BtnListRoot;
    private Transform m_BtnListRootTr;

    /// <summary>
    /// Template for equipment tips, instanced into a root only when that root has no child yet.
    /// </summary>
    private GameObject m_EquipTips;
    /// <summary>
    /// Template for the button list, instanced the same way into whichever button root is being
    /// filled.
    /// </summary>
    private GameObject m_BtnListTips;
    /// <summary>
    /// Template for the JieYuan tip, used only by InitJieYuan.
    /// </summary>
    private GameObject m_JieYuanTips;

    /// <summary>
    /// Left slot of the comparison layout; it receives the first or "other" item.
    /// </summary>
    private GameObject m_OneEquipTipsRoot;
    /// <summary>
    /// Right slot of the comparison layout; it receives the second or "self" item.
    /// </summary>
    private GameObject m_TwoEquipTipsRoot;
    /// <summary>
    /// Button root of the comparison layout; buttons there belong to the item in the right slot.
    /// </summary>
    private GameObject m_TwoBtnListRoot;
    /// <summary>
    /// The single layout and the comparison layout are toggled as a pair, so exactly one of these
    /// two panels is active after any Init.
    /// </summary>
    private GameObject m_OnePanel;
    private GameObject m_TwoPanel;
    private GameObject itemRoot01;
    private GameObject itemRoot02;

    /// <summary>
    /// The object references below are resolved by index into these serialized lists, so the list
    /// order in the prefab must match the indices used in Awake.
    /// </summary>
    private AttributeList attriList;
    /// <summary>
    /// Item control to be deselected when the window closes; it is set from outside, and a null
    /// value is skipped.
    /// </summary>
    public UIItemCtrl closeSelectItem
    {
        get;
        set;
    }

    public override void Awake()
	{	
        // Indices 0 to 9 of m_lstGameObj map one to one onto the fields below; reordering the
        // prefab list would wire the wrong objects.
        attriList = GetAttrList();
        m_EquipTipsRoot = attriList.m_lstGameObj[0];
        m_BtnListRoot = attriList.m_lstGameObj[1];
        m_BtnListRootTr = m_BtnListRoot.transform;

        m_EquipTips = attriList.m_lstGameObj[2];
        m_BtnListTips = attriList.m_lstGameObj[3];
        m_OneEquipTipsRoot = attriList.m_lstGameObj[4];
        m_TwoEquipTipsRoot = attriList.m_lstGameObj[5];
        m_TwoBtnListRoot = attriList.m_lstGameObj[6];
        m_OnePanel = attriList.m_lstGameObj[7];
        m_TwoPanel = attriList.m_lstGameObj[8];
        m_JieYuanTips = attriList.m_lstGameObj[9];

        // Button 0 is the explicit close button and shares its handler with the tap-outside check.
        attriList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));

        // Requests a frame-based update timer from the base class; CheckToClose is driven from
        // Update.
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// 战甲 bIsOnlyShow只显示战甲 其他不显示 不能进行比较
    /// </summary>
    public void InitZhanJia(Vector3 pos, bool isRight, bool bNeedBtn, bool bIsEquiped,bool bIsOnlyShow=false)
    {
        // The tip is filled first and the buttons second, so ChangePos runs last with everything
        // in place. The preview flag is not written on this path, so ChangePos reads whatever
        // value the last equipment setup left.
        InitZhanJiaTips(m_EquipTipsRoot,bIsEquiped, null, bIsOnlyShow);
        // Hides every button list under the single-layout root so that a list from a previous call
        // does not remain visible when bNeedBtn is false.
        for (int i = 0; i < m_BtnListRootTr.childCount; i++)
        {
            m_BtnListRootTr.GetChild(i).gameObject.SetActive(false);
        }

        if (bNeedBtn)
        {
            // The buttons come from the item stored in PlayerDataPool, not from a parameter, so
            // the caller must store the item there before calling.
            InitZhanJiaEquipBtn(GameManager.gameManager.PlayerDataPool.TipZhanJiaEquipItem, m_BtnListRoot, bIsEquiped);
        }

        ChangePos(pos, isRight, bNeedBtn);
    }

    public void InitShenShou(Vector3 pos, bool isRight, bool bNeedBtn, bool bIsEquiped,int nUnitId)
    {
        // A null item is passed, so EquipTipsUILogic decides what to show from nUnitId and
        // bIsEquiped.
        InitShenShouTips(m_EquipTipsRoot, bIsEquiped, nUnitId, null);
        for (int i = 0; i < m_BtnListRootTr.childCount; i++)
        {
            m_BtnListRootTr.GetChild(i).gameObject.SetActive(false);
        }

        if (bNeedBtn)
        {
            // As with the other item kinds, the button data is the item held in
            // PlayerDataPool.TipShenShouEquipItem.
            InitPetEquipBtn(GameManager.gameManager.PlayerDataPool.TipShenShouEquipItem, m_BtnListRoot, bIsEquiped,nUnitId);
        }

        ChangePos(pos, isRight, bNeedBtn);
    }

    public void InitWarPet(Vector3 pos, bool isRight, bool bNeedBtn, bool bIsEquiped, int nUnitId, bool isHeCheng = false)
    {
        // isHeCheng is forwarded only to the tip and does not affect the buttons or the layout.
        InitWarPetEquipTips(m_EquipTipsRoot, bIsEquiped, nUnitId, null, isHeCheng);
        for (int i = 0; i < m_BtnListRootTr.childCount; i++)
        {
            m_BtnListRootTr.GetChild(i).gameObject.SetActive(false);
        }

        if (bNeedBtn)
        {
            InitWarPetEquipBtn(GameManager.gameManager.PlayerDataPool.TipCombatPetEquipItem, m_BtnListRoot, bIsEquiped, nUnitId);
        }

        ChangePos(pos, isRight, bNeedBtn);
    }

    /// <summary>
    /// 背包道具点击 共用
    /// </summary>
    /// <param name="nAttrTypeList"></param>
    /// <param name="nCItem"></param>
    public void InitCommoneEquip(Vector3 pos, bool isRight, List<int> nAttrTypeList, Games.Item.CItem nCItem,bool bNeedBtn,bool isCollect)
    {
        // Nothing is shown or moved when there is no item; the window keeps its previous content.
        if (nCItem == null)
        {
            return;
        }
        // isCollect is not passed to the tip here; it reaches only the button list.
        InitEquip(m_EquipTipsRoot, nAttrTypeList, nCItem,false,false,null, false);

        for (int i = 0; i < m_BtnListRootTr.childCount; i++)
        {
            m_BtnListRootTr.GetChild(i).gameObject.SetActive(false);
        }

        // When bNeedBtn is false, the list stays hidden, but ChangePos still places the tip in the
        // narrower no-button position.
        if(bNeedBtn)
        {
            InitBtnList(nCItem, m_BtnListRoot, false,null,isCollect);
        }

        ChangePos(pos, isRight, bNeedBtn);
    }

    /// <summary>
    /// 背包道具点击 共用
    /// </summary>
    /// <param name="nAttrTypeList"></param>
    /// <param name="nCItem"></param>
    public void InitCommoneEquip(Vector3 pos, bool isRight, List<int> nAttrTypeList, Games.Item.CItem nCItem, bool bNeedBtn,bool bWarehouse,List<WarehouseBtnType> warehouseList)
    {
        if (nCItem == null)
        {
            return;
        }
        InitEquip(m_EquipTipsRoot, nAttrTypeList, nCItem,false, false, null ,false);

        for (int i = 0; i < m_BtnListRootTr.childCount; i++)
        {
            m_BtnListRootTr.GetChild(i).gameObject.SetActive(false);
        }

        // A warehouse call builds buttons even when bNeedBtn is false, yet ChangePos still uses
        // bNeedBtn for the layout, so the two flags should agree.
        if(bWarehouse)
        {
            InitBtnList(nCItem, m_BtnListRoot, bWarehouse, warehouseList, false);
        }
        else
        {
            if (bNeedBtn)
            {
                InitBtnList(nCItem, m_BtnListRoot, false, null, false);
            }
        }

        ChangePos(pos, isRight, bNeedBtn);
    }

    public void InitCommoneEquip(Vector3 pos, bool isRight, List<int> nAttrTypeList, Games.Item.CItem nCItem, bool bNeedBtn, bool bWarehouse, List<WarehouseBtnType> warehouseList, bool bIsOther, ShowItem nOtherItem)
    {
        // Either the local item or another player's ShowItem must be present; the local item takes
        // precedence when both are given.
        if (nCItem == null && nOtherItem == null)
        {
            return;
        }

        if(nCItem!=null)
        {
            InitEquip(m_EquipTipsRoot, nAttrTypeList, nCItem, false, false, null, false);
        }
        else if(nOtherItem!=null)
        {
            // For another player's item, the CItem is null and the ShowItem carries the data;
            // bIsOther tells the tip which source to read.
            InitEquip(m_EquipTipsRoot, nAttrTypeList, null, false, bIsOther, nOtherItem, false);
        }
       

        for (int i = 0; i < m_BtnListRootTr.childCount; i++)
        {
            m_BtnListRootTr.GetChild(i).gameObject.SetActive(false);
        }

        if (bWarehouse)
        {
            // This warehouse branch passes nCItem even when the tip came from nOtherItem, so
            // nCItem can be null here.
            InitBtnList(nCItem, m_BtnListRoot, bWarehouse, warehouseList,false);
        }
        else
        {
            if (bNeedBtn)
            {
                // Items belonging to another player get no action buttons unless the call is for
                // the warehouse.
                if(!bIsOther)
                {
                    InitBtnList(nCItem, m_BtnListRoot, false, null, false);
                }
            }
        }

        ChangePos(pos, isRight, bNeedBtn);
    }

    /// <summary>
    /// Sets the horizontal offsets of the tip and its button list relative to the panel, then
    /// clamps the panel x when a model preview is shown. Example: left side with buttons gives a
    /// tip at -280 and buttons at -84, and without buttons gives -110 and 86. On the right side,
    /// pos.x is nudged by 5 and the offsets are 260 and 456, plus 380 each with a preview (640 and
    /// 836).
    /// </summary>
    private void ChangePos(Vector3 pos, bool bRight, bool bNeedBtn)
    {
        int nInitLeft = 0;
        int nInitLeftBtn = 0;

        if (!bRight)
        {
            nInitLeft = -280;
            nInitLeftBtn = -84;
            if (!bNeedBtn)
            {
                nInitLeft = -110;
                nInitLeftBtn = 86;
            }
        }
        else
        {
            // On the right side, the offsets do not depend on bNeedBtn; only the clamps below do.
            pos.x += 5;
            nInitLeft = 260;
            nInitLeftBtn = 456;
            if(m_bShowUIMdel)
            {
                nInitLeft += 380;
                nInitLeftBtn += 380;
            }
        }

        //适配
        if (m_bShowUIMdel)
        {
            if (!bRight)
            {
                if (!bNeedBtn)
                {
                    if (pos.x < 127)
                    {
                        pos.x = 127;
                    }
                }
                else
                {
                    if (pos.x < 294)
                    {
                        pos.x = 294;
                    }
                }
            }
            else
            {
                if (!bNeedBtn)
                {
                    if (pos.x > -113)
                    {
                        pos.x = -113;
                    }
                }
                else
                {
                    if (pos.x > -280)
                    {
                        pos.x = -280;
                    }
                }
      
            }
        }

        m_OnePanel.SetActive(true);
        m_TwoPanel.SetActive(false);
        // The panel y is fixed at 284, so only the x of the incoming pos is used.
        m_OnePanel.transform.localPosition = new Vector3(pos.x, 284, pos.z);
        m_EquipTipsRoot.transform.localPosition = new Vector3(nInitLeft, m_EquipTipsRoot.transform.localPosition.y, 0f);
        m_BtnListRootTr.localPosition = new Vector3(nInitLeftBtn, m_BtnListRootTr.localPosition.y, 0f);
    }

    /// <summary>
    /// Horizontal placement matches ChangePos exactly. Vertically, pos.y is kept but raised to at
    /// least 160, or 245 when the get-path section is shown. Example: pos.y 200 with bIsGetPath
    /// becomes 245.
    /// </summary>
    private void JieYuanChangePos(Vector3 pos, bool bRight,bool bNeedBtn,bool bIsGetPath)
    {
        int nInitLeft = 0;
        int nInitLeftBtn = 0;

        if (!bRight)
        {
            nInitLeft = -280;
            nInitLeftBtn = -84;
            if (!bNeedBtn)
            {
                nInitLeft = -110;
                nInitLeftBtn = 86;
            }
        }
        else
        {
            pos.x += 5;
            nInitLeft = 260;
            nInitLeftBtn = 456;
            if (m_bShowUIMdel)
            {
                nInitLeft += 380;
                nInitLeftBtn += 380;
            }
        }

        //适配
        if (m_bShowUIMdel)
        {
            if (!bRight)
            {
                if (!bNeedBtn)
                {
                    if (pos.x < 127)
                    {
                        pos.x = 127;
                    }
                }
                else
                {
                    if (pos.x < 294)
                    {
                        pos.x = 294;
                    }
                }
            }
            else
            {
                if (!bNeedBtn)
                {
                    if (pos.x > -113)
                    {
                        pos.x = -113;
                    }
                }
                else
                {
                    if (pos.x > -280)
                    {
                        pos.x = -280;
                    }
                }
      
            }
        }


        int nHeight = 160;
        if(bIsGetPath)
        {
            nHeight += 85;
        }

        if(pos.y< nHeight)
        {
            pos.y = nHeight ;
        }
        m_OnePanel.SetActive(true);
        m_TwoPanel.SetActive(false);
        // Unlike ChangePos, the whole clamped pos is used, so the tip follows the caller's y.
        m_OnePanel.transform.localPosition = pos;
        m_EquipTipsRoot.transform.localPosition = new Vector3(nInitLeft, m_EquipTipsRoot.transform.localPosition.y, 0f);
        m_BtnListRootTr.localPosition = new Vector3(nInitLeftBtn, m_BtnListRootTr.localPosition.y, 0f);
    }

    /// <summary>
    /// The comparison layout has no positioning call; the panels keep their prefab placement. The
    /// left tip is marked as equipped and the right one as not.
    /// </summary>
    public void InitZhanJiaCompare(Shark.SMDShenWangEquip left, Shark.SMDShenWangEquip right)
    {
        m_OnePanel.SetActive(false);
        m_TwoPanel.SetActive(true);

        InitZhanJiaTips(m_OneEquipTipsRoot, true, left);
        InitZhanJiaTips(m_TwoEquipTipsRoot, false, right);
        // Only the single-layout button root is hidden here; the comparison button root is reused
        // through its first child, which the button setup shows again.
        for (int i = 0; i < m_BtnListRootTr.childCount; i++)
        {
            m_BtnListRootTr.GetChild(i).gameObject.SetActive(false);
        }

        // Buttons are built from PlayerDataPool.TipZhanJiaEquipItem rather than from left or
        // right.
        InitZhanJiaEquipBtn(GameManager.gameManager.PlayerDataPool.TipZhanJiaEquipItem, m_TwoBtnListRoot, false);
    }

    public void InitShenShouCompare(Shark.SMDShenShouItem left, Shark.SMDShenShouItem right, int unitId)
    {
        m_OnePanel.SetActive(false);
        m_TwoPanel.SetActive(true);

        // unitId is shared by both sides; the left tip is marked equipped and the right one is
        // not.
        InitShenShouTips(m_OneEquipTipsRoot, true, unitId, left);
        InitShenShouTips(m_TwoEquipTipsRoot, false, unitId, right);
        for (int i = 0; i < m_BtnListRootTr.childCount; i++)
        {
            m_BtnListRootTr.GetChild(i).gameObject.SetActive(false);
        }

        InitPetEquipBtn(GameManager.gameManager.PlayerDataPool.TipShenShouEquipItem, m_TwoBtnListRoot, false,unitId);
    }

    public void InitWarPetEquipCompare(Shark.SMDWarPetEquipData left, Shark.SMDWarPetEquipData right, int unitId)
    {
        m_OnePanel.SetActive(false);
        m_TwoPanel.SetActive(true);

        InitWarPetEquipTips(m_OneEquipTipsRoot, true, unitId, left);
        InitWarPetEquipTips(m_TwoEquipTipsRoot, false, unitId, right);
        for (int i = 0; i < m_BtnListRootTr.childCount; i++)
        {
            m_BtnListRootTr.GetChild(i).gameObject.SetActive(false);
        }

        InitWarPetEquipBtn(GameManager.gameManager.PlayerDataPool.TipCombatPetEquipItem , m_TwoBtnListRoot, false, unitId);
    }

    /// <summary>
    /// Convenience overload without warehouse buttons.
    /// </summary>
    public void InitCompose(Games.Item.CItem nCItemSelf, Games.Item.CItem nCItem,bool bNeedBtn,bool isCollect)
    {
        InitCompose(nCItemSelf, nCItem, bNeedBtn, false,null,isCollect);
    }

    public void InitCompose(Games.Item.CItem nCItemSelf, Games.Item.CItem nCItem, bool bNeedBtn,bool bWarehouse,List<WarehouseBtnType> warehouseList, bool isCollect)
    {
        m_OnePanel.SetActive(false);
        m_TwoPanel.SetActive(true);

        // Each item carries its own tip attribute list id, looked up in Tab_TipsEquipList, so each
        // side shows the attributes of its own item.
        Shark.Tab_CommonItem nTab = nCItemSelf.GetCommonItemTab;
        Shark.Tab_CommonItem nTab2 = nCItem.GetCommonItemTab;

        List<int> nList01 = Shark.DataInstance<Shark.Tab_TipsEquipList>.Instance.GetDataById(nTab.TipEquipDataList).UseParamList;
        List<int> nList02 = Shark.DataInstance<Shark.Tab_TipsEquipList>.Instance.GetDataById(nTab2.TipEquipDataList).UseParamList;

        // nCItem goes to the left slot and nCItemSelf to the right. Both calls write
        // m_bShowUIMdel, and the second one decides its final value.
        InitEquip(m_OneEquipTipsRoot, nList02, nCItem,true,false,null, isCollect);
        InitEquip(m_TwoEquipTipsRoot, nList01, nCItemSelf, true,false, null, isCollect);
        // Both button roots are hidden, so a list from either layout does not remain visible.
        for (int i = 0; i < m_BtnListRootTr.childCount; i++)
        {
            m_BtnListRootTr.GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < m_TwoBtnListRoot.transform.childCount; i++)
        {
            m_TwoBtnListRoot.transform.GetChild(i).gameObject.SetActive(false);
        }

        if(bNeedBtn)
        {
            // Only nCItemSelf gets buttons, shown under the right-hand tip.
            InitBtnList(nCItemSelf, m_TwoBtnListRoot, bWarehouse, warehouseList, isCollect);
        }
    }
    /// <summary>
    /// Reuses the root's first child as the tip or instances m_EquipTips into it. bIsOnlyShow
    /// selects the display-only setup; a null vItem is forwarded as is.
    /// </summary>
    private void InitZhanJiaTips(GameObject vEquipObj,bool bIsEquiped, Shark.SMDShenWangEquip vItem = null, bool bIsOnlyShow = false)
    {
        if (vEquipObj != null && m_EquipTips != null)
        {
            GameObject nEquipTips = null;
            if (vEquipObj.transform.childCount>0)
            {
                nEquipTips = vEquipObj.transform.GetChild(0).gameObject;
            }
            else
            {
                nEquipTips = NGUITools.AddChild(vEquipObj, m_EquipTips, false);
            }
            // The component is added to the tip object if missing, so a freshly instanced template
            // works as well.
            EquipTipsUILogic nEquipLogic = CheckAndAddComp<EquipTipsUILogic>(nEquipTips);
            if (vItem != null)
            {
                if(!bIsOnlyShow)
                {
                    nEquipLogic.InitZhanJia(bIsEquiped, vItem,false);
                }
                else
                {
                    nEquipLogic.InitZhanJiaOnlyShow(bIsEquiped, vItem, false);
                }
                
            }
            else
            {
                if (!bIsOnlyShow)
                {
                    nEquipLogic.InitZhanJia(bIsEquiped, null,false);
                }
                else
                {
                    nEquipLogic.InitZhanJiaOnlyShow(bIsEquiped, null, false);
                }
            }
            
        }
    }

    /// <summary>
    /// Fills a tip for the ShenShou kind using the same reuse-or-instance scheme; vItem may be null
    /// and is forwarded with nUnitId.
    /// </summary>
    private void InitShenShouTips(GameObject vEquipObj, bool bIsEquiped, int nUnitId, Shark.SMDShenShouItem vItem = null)
    {
        if (vEquipObj != null && m_EquipTips != null)
        {
            GameObject nEquipTips = null;
            if (vEquipObj.transform.childCount > 0)
            {
                nEquipTips = vEquipObj.transform.GetChild(0).gameObject;
            }
            else
            {
                nEquipTips = NGUITools.AddChild(vEquipObj, m_EquipTips, false);
            }
            EquipTipsUILogic nEquipLogic = CheckAndAddComp<EquipTipsUILogic>(nEquipTips);
            if (vItem!=null)
                nEquipLogic.InitShenShou(bIsEquiped,nUnitId, vItem,false);
            else
                nEquipLogic.InitShenShou(bIsEquiped, nUnitId, null, false);
        }
    }

    /// <summary>
    /// Fills a WarPet equipment tip with the same reuse-or-instance scheme; isHeCheng is passed
    /// through to the tip.
    /// </summary>
    private void InitWarPetEquipTips(GameObject vEquipObj, bool bIsEquiped, int nUnitId, Shark.SMDWarPetEquipData vItem = null,bool isHeCheng = false)
    {
        if (vEquipObj != null && m_EquipTips != null)
        {
            GameObject nEquipTips = null;
            if (vEquipObj.transform.childCount > 0)
            {
                nEquipTips = vEquipObj.transform.GetChild(0).gameObject;
            }
            else
            {
                nEquipTips = NGUITools.AddChild(vEquipObj, m_EquipTips, false);
            }
            EquipTipsUILogic nEquipLogic = CheckAndAddComp<EquipTipsUILogic>(nEquipTips);
            if (vItem != null)
                nEquipLogic.InitWarPetEquip(bIsEquiped, nUnitId, vItem,isHeCheng);
            else
                nEquipLogic.InitWarPetEquip(bIsEquiped, nUnitId, null, isHeCheng);
        }
    }

    /// <summary>
    /// Used by the common and compose paths. Besides filling the tip, it stores whether a model
    /// preview is shown, which ChangePos then uses to widen offsets and clamp x.
    /// </summary>
    private void InitEquip(GameObject vEquipObj, List<int> nAttrTypeList, Games.Item.CItem vEquip,bool isCompose, bool bIsOther=false,ShowItem nOtherItem=null,bool isCollect=false)
    {
        // If the root or the template is missing, nothing is filled and m_bShowUIMdel keeps its
        // previous value.
        if (vEquipObj != null && m_EquipTips != null)
        {
            GameObject nEquipTips = null;
            if (vEquipObj.transform.childCount > 0)
            {
                nEquipTips = vEquipObj.transform.GetChild(0).gameObject;
            }
            else
            {
                nEquipTips = NGUITools.AddChild(vEquipObj, m_EquipTips, false);
            }
            EquipTipsUILogic nEquipLogic = CheckAndAddComp<EquipTipsUILogic>(nEquipTips);
            nEquipLogic.Init(nAttrTypeList, vEquip, isCompose, bIsOther, nOtherItem,false, isCollect);
            if(vEquip!=null)
            {
                m_bShowUIMdel = nEquipLogic.TipsPreview(vEquip.ItemId);
            }
            else if(nOtherItem !=null)
            {
                // For another player's item, the preview is keyed on the equipment inside the
                // ShowItem.
                m_bShowUIMdel = nEquipLogic.TipsPreview(nOtherItem.Equip.ItemId);
            }
           
        }
    }

    /// <summary>
    /// Fills the first child of nRoot, or a new instance of m_BtnListTips, with the common item
    /// actions. SetActive(true) undoes the hiding done by the callers.
    /// </summary>
    private void InitBtnList(Games.Item.CItem vCItem, GameObject nRoot, bool bWarehouse = false,List<WarehouseBtnType> warehouseList=null, bool isCollect=false)
    {
        if (nRoot != null && m_BtnListTips != null)
        {
            GameObject nTmpBtnTips = null;
            if (nRoot.transform.childCount>0)
            {
                nTmpBtnTips = nRoot.transform.GetChild(0).gameObject;
            }
            else
            {
                nTmpBtnTips = NGUITools.AddChild(nRoot, m_BtnListTips, false);
            }
            nTmpBtnTips.SetActive(true);
            TipsBtnListUILogic nBtnLogic = CheckAndAddComp<TipsBtnListUILogic>(nTmpBtnTips);       
            nBtnLogic.InitEquip(vCItem, bWarehouse, warehouseList, isCollect);
            
        }
    }

    /// <summary>
    /// Same reuse-or-instance scheme as InitBtnList, using the ZhanJia button setup.
    /// </summary>
    private void InitZhanJiaEquipBtn(Shark.SMDShenWangEquip vItem,GameObject nRoot, bool bIsEquiped)
    {
        if (nRoot != null && m_BtnListTips != null)
        {
            GameObject nTmpBtnTips = null;
            if (nRoot.transform.childCount > 0)
            {
                nTmpBtnTips = nRoot.transform.GetChild(0).gameObject;
            }
            else
            {
                nTmpBtnTips = NGUITools.AddChild(nRoot, m_BtnListTips, false);
            }
            nTmpBtnTips.SetActive(true);
            TipsBtnListUILogic nBtnLogic = CheckAndAddComp<TipsBtnListUILogic>(nTmpBtnTips);
            nBtnLogic.InitZhanJiaBtn(vItem, bIsEquiped);

        }
    }

    /// <summary>
    /// Same reuse-or-instance scheme, using the ShenShou button setup and its unit id.
    /// </summary>
    private void InitPetEquipBtn(Shark.SMDShenShouItem vItem, GameObject nRoot,bool bIsEquiped, int nUnitId)
    {
        if (nRoot != null && m_BtnListTips != null)
        {
            GameObject nTmpBtnTips = null;
            if (nRoot.transform.childCount > 0)
            {
                nTmpBtnTips = nRoot.transform.GetChild(0).gameObject;
            }
            else
            {
                nTmpBtnTips = NGUITools.AddChild(nRoot, m_BtnListTips, false);
            }
            nTmpBtnTips.SetActive(true);
            TipsBtnListUILogic nBtnLogic = CheckAndAddComp<TipsBtnListUILogic>(nTmpBtnTips);
            nBtnLogic.InitShenShouBtn(vItem, bIsEquiped, nUnitId);

        }
    }

    /// <summary>
    /// Same reuse-or-instance scheme, using the WarPet equipment button setup and its unit id.
    /// </summary>
    private void InitWarPetEquipBtn(Shark.SMDWarPetEquipData vItem, GameObject nRoot, bool bIsEquiped, int nUnitId)
    {
        if (nRoot != null && m_BtnListTips != null)
        {
            GameObject nTmpBtnTips = null;
            if (nRoot.transform.childCount > 0)
            {
                nTmpBtnTips = nRoot.transform.GetChild(0).gameObject;
            }
            else
            {
                nTmpBtnTips = NGUITools.AddChild(nRoot, m_BtnListTips, false);
            }
            nTmpBtnTips.SetActive(true);
            TipsBtnListUILogic nBtnLogic = CheckAndAddComp<TipsBtnListUILogic>(nTmpBtnTips);
            nBtnLogic.InitWarPetEquipBtn(vItem, bIsEquiped, nUnitId);

        }
    }

    /// <summary>
    /// 结缘物按钮
    /// </summary>
    private void InitJieYuanBtnList(Shark.SMDJieYuanItemUnit vItem, GameObject nRoot, bool bIsEquiped = false)
    {
        // bIsEquiped defaults to false, which is what the compose path passes.
        if (nRoot != null && m_BtnListTips != null)
        {
            GameObject nTmpBtnTips = null;
            if (nRoot.transform.childCount > 0)
            {
                nTmpBtnTips = nRoot.transform.GetChild(0).gameObject;
            }
            else
            {
                nTmpBtnTips = NGUITools.AddChild(nRoot, m_BtnListTips, false);
            }
            nTmpBtnTips.SetActive(true);
            TipsBtnListUILogic nBtnLogic = CheckAndAddComp<TipsBtnListUILogic>(nTmpBtnTips);
            nBtnLogic.InitJieYuanBtn(vItem,bIsEquiped);

        }
    }

    public override void Update()
    {
        CheckToClose();
    }

    /// <summary>
    /// Closes the window on a press outside the tip; the tip background, the button list background
    /// and any button item count as inside.
    /// </summary>
    private void CheckToClose()
    {
        // In the comparison layout, tapping outside does not close the window, so it closes
        // through the close button instead.
        if (m_TwoPanel.activeSelf)
        {
            return;
        }

        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            // Reacts only on the frame the left button goes down; RaycastAll collects every
            // collider under the cursor, so a tip collider behind another one still keeps the
            // window open.
            if (Input.GetMouseButtonDown(0))
            {
                bool bFlag = true;
                RaycastHit[] hits;
                Vector3 pos = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(pos);
                hits = Physics.RaycastAll(ray);
                foreach (RaycastHit hit in hits)
                {
                    if (hit.collider.gameObject.name == "TipsBg")
                    {
                        bFlag = false;
                        break;
                    }
                    else if (hit.collider.gameObject.name == "TipsBtnListBg")
                    {
                        bFlag = false;
                        break;
                    }
                    else if (hit.collider.transform.name == "TipsBtnItem")
                    {
                        bFlag = false;
                        break;
                    }
                }
                if (bFlag)
                {
                    OnCloseBtnClick();
                }
            }
        }
        else
        {
            // With touches, the window closes only when touch 0 is in the Began or Canceled phase
            // and its ray misses all three named colliders. Example: touch 0 Began on empty space
            // sets bFlag true, the loop breaks and the window closes. If touch 0 is Moved, the
            // loop breaks with bFlag false and the window stays open.
            if (Input.touchCount > 0)
            {
                bool bFlag = true;
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch curTouch = Input.GetTouch(i);
                    if (curTouch.phase == TouchPhase.Moved || curTouch.phase == TouchPhase.Ended || curTouch.phase == TouchPhase.Stationary)
                    {
                        bFlag = false;
                        break;
                    }

                    RaycastHit[] hits = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(curTouch.position));
                    foreach (RaycastHit hit in hits)
                    {
                        if (hit.collider.gameObject.name == "TipsBg")
                        {
                            bFlag = false;
                            break;
                        }
                        else if (hit.collider.gameObject.name == "TipsBtnListBg")
                        {
                            bFlag = false;
                            break;
                        }
                        else if (hit.collider.transform.name == "TipsBtnItem")
                        {
                            bFlag = false;
                            break;
                        }
                    }

                    // Stopping at the first touch that missed keeps bFlag true for the close
                    // below; a hit on an earlier touch sets it false, and later touches cannot set
                    // it back.
                    if (bFlag)
                    {
                        break;
                    }
                }

                if (bFlag)
                {
                    OnCloseBtnClick();
                }
            }
        }

        
    }

    /// <summary>
    /// Clears selection highlights before closing. The ShenShou control is deselected only when the
    /// UIShenShouEquip window is not open, which keeps its selection while that window is open. The
    /// ZhanJia control is always deselected.
    /// </summary>
    private void OnCloseBtnClick()
    {
        if(closeSelectItem!=null)
        {
            closeSelectItem.SetSelect(false);
        }

        if(GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl!=null)
        {
                if (UIManager.GetUIByUIInfo((int)UILabelManager.UILable.UIShenShouEquip) == null)
                {
                    GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl.SetSelect(false);
                }
        }
        if(GameManager.gameManager.PlayerDataPool.ZhanJiaEquipItemCtrl != null)
        {
            GameManager.gameManager.PlayerDataPool.ZhanJiaEquipItemCtrl.SetSelect(false);
        }
       
        UIManager.CloseUI(UILabelManager.UILable.UICommonEquipTips);
    }


    /// <summary>
    /// Shows one tip at a caller-chosen spot with no buttons. The vertical position depends on the
    /// tip's background height, so the layout happens inside InitCustomPosEquip after the tip is
    /// filled.
    /// </summary>
    public void InitCustomPosCommoneEquip(Vector3 pos, bool isRight, List<int> nAttrTypeList, Games.Item.CItem nCItem)
    {
        if (nCItem == null)
        {
            return;
        }
        // The null check above is needed because InitCustomPosEquip reads vEquip.ItemId without
        // checking.
        InitCustomPosEquip(m_EquipTipsRoot, nAttrTypeList, nCItem,false,pos,isRight);

        for (int i = 0; i < m_BtnListRootTr.childCount; i++)
        {
            m_BtnListRootTr.GetChild(i).gameObject.SetActive(false);
        }
    }


    private void InitCustomPosEquip(GameObject vEquipObj, List<int> nAttrTypeList, Games.Item.CItem vEquip, bool isCompose,  Vector3 pos, bool isRight)
    {
        if (vEquipObj != null && m_EquipTips != null)
        {
            GameObject nEquipTips = null;
            if (vEquipObj.transform.childCount > 0)
            {
                nEquipTips = vEquipObj.transform.GetChild(0).gameObject;
            }
            else
            {
                nEquipTips = NGUITools.AddChild(vEquipObj, m_EquipTips, false);
            }
            EquipTipsUILogic nEquipLogic = CheckAndAddComp<EquipTipsUILogic>(nEquipTips);
            nEquipLogic.Init(nAttrTypeList, vEquip, isCompose, false, null,false, false);
            m_bShowUIMdel = nEquipLogic.TipsPreview(vEquip.ItemId);
            // Uses the int overload of ChangePos, passing the height measured after Init, so the
            // tip has to be filled before this call.
            ChangePos(pos, isRight, nEquipLogic.BGHeight);

        }
    }



    /// <summary>
    /// Returns without changes when the item is null. When buttons are wanted, the item counts as
    /// equipped if its Guid is found among the equipped JieYuan items.
    /// </summary>
    public void InitCommonJieYuanTips(Vector3 pos, bool isRight, Shark.SMDJieYuanItemUnit vItem, bool bNeedBtn,bool bIsGetPath)
    {
        if (vItem == null)
        {
            return;
        } 
        InitJieYuan(m_EquipTipsRoot,vItem, bIsGetPath);

        for (int i = 0; i < m_BtnListRootTr.childCount; i++)
        {
            m_BtnListRootTr.GetChild(i).gameObject.SetActive(false);
        }

        if (bNeedBtn)
        {
            bool bEquipIn = GameManager.gameManager.PlayerDataPool.JieYuanData.GetJieYuanItemInEquipByGuid(vItem.Guid) != null;
            InitJieYuanBtnList(vItem, m_BtnListRoot, bEquipIn);
        }

        // JieYuan tips use their own placement, which keeps the caller's y, with a higher floor
        // when the get-path section is shown.
        JieYuanChangePos(pos, isRight, bNeedBtn, bIsGetPath);
    }

    private void InitJieYuan(GameObject vJieYuanObj, Shark.SMDJieYuanItemUnit item, bool bIsGetPath)
    {
        if (vJieYuanObj != null && m_JieYuanTips != null)
        {
            GameObject nJieYuanTips = null;
            if (vJieYuanObj.transform.childCount > 0)
            {
                nJieYuanTips = vJieYuanObj.transform.GetChild(0).gameObject;
            }
            else
            {
                nJieYuanTips = NGUITools.AddChild(vJieYuanObj, m_JieYuanTips, false);
            }
            TipJieYuanEquip nJieYuanLogic = CheckAndAddComp<TipJieYuanEquip>(nJieYuanTips);
            nJieYuanLogic.Init(item,bIsGetPath);
        }
    }

    /// <summary>
    /// nOther goes to the left slot and nSelf to the right, with buttons only for nSelf. bIsEquiped
    /// is left at its default of false.
    /// </summary>
    public void InitJieYuanCompose(Shark.SMDJieYuanItemUnit nSelf, Shark.SMDJieYuanItemUnit nOther, bool bNeedBtn,bool bIsGetPath)
    {
        m_OnePanel.SetActive(false);
        m_TwoPanel.SetActive(true);


        InitJieYuan(m_OneEquipTipsRoot, nOther, bIsGetPath);
        InitJieYuan(m_TwoEquipTipsRoot, nSelf, bIsGetPath);
        for (int i = 0; i < m_BtnListRootTr.childCount; i++)
        {
            m_BtnListRootTr.GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < m_TwoBtnListRoot.transform.childCount; i++)
        {
            m_TwoBtnListRoot.transform.GetChild(i).gameObject.SetActive(false);
        }

        if (bNeedBtn)
        {
            InitJieYuanBtnList(nSelf, m_TwoBtnListRoot);
        }
    }

    /// <summary>
    /// Keeps the caller's x and y, but raises y to at least nHeight - 350 and, with a preview, to
    /// at least 148. Example: BGHeight 600 gives a floor of 250; with a preview, the floor stays
    /// 250, because 148 is lower. The button root is not moved here.
    /// </summary>
    private void ChangePos(Vector3 pos, bool bRight,int nHeight)
    {
        int nInitLeft = -122;
        
        if(pos.y < nHeight - 350)
        {
            pos.y = nHeight - 350;
        }

        if (m_bShowUIMdel)
        {
            if (pos.y < 148)
            {
                pos.y = 148;
            }
        }

        m_OnePanel.SetActive(true);
        m_TwoPanel.SetActive(false);
        m_OnePanel.transform.localPosition = new Vector3(pos.x, pos.y, pos.z);
        m_EquipTipsRoot.transform.localPosition = new Vector3(nInitLeft, m_EquipTipsRoot.transform.localPosition.y, 0f);
    }
    /// <summary>
    /// Written by InitEquip and InitCustomPosEquip and read by every positioning method; other
    /// paths leave it unchanged from the last equipment tip.
    /// </summary>
    private bool m_bShowUIMdel = false;
}
