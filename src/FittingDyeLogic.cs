/*
 * Drives the dye (recolour) panel for one avatar part. Init looks up the skin row for the chosen
 * fitting node and takes its first part colour id to fetch the AvatarPartUnit that every other
 * method reads and writes. It then applies any colour cached in FittingManager and refreshes, in
 * order, the unlock text, the cost item, the saved-colour swatches and the palette mode. Clicking
 * a saved swatch or changing colour through the palette children writes the colour to that part
 * and asks FittingManager to repaint. UpdateCostItem fills the cost fields that IsDyeItemEnough
 * later checks, so it must run after any colour change.
 */
using Shark;
using UnityEngine;

/// <summary>
/// 换色视图逻辑
/// </summary>
public class FittingDyeLogic : ComponentBase
{
    /// <summary>
    /// 换色通用变量
    /// </summary>
    private int m_nSelectPartId = -1;   // 部件

    public AvatarPartUnit AvatarPart { get; set; }  // 当前部件

    /// <summary>
    /// Stays -1 unless UpdateCostItem found a priced colour; IsDyeItemEnough treats -1 as "nothing
    /// to pay".
    /// </summary>
    public int m_nCostItemId = -1;      // 消耗物品id
    private int m_nCostItemCount = -1;  // 消耗物品个数

    #region 控件

    /// <summary>
    /// 自定义调色板
    /// </summary>
    private AvatarCustomColor m_AvatarCustomColor;

    /// <summary>
    /// 推荐的颜色
    /// </summary>
    private AvatarRecommendColor m_AvatarRecommendColor;

    /// <summary>
    /// 推荐颜色按钮
    /// </summary>
    private GameObject m_RecommendBtn;

    /// <summary>
    /// 自定义颜色按钮
    /// </summary>
    private GameObject m_CustomBtn;

    /// <summary>
    /// 已经保存的颜色容器
    /// </summary>
    private GameObject m_SavedContainer;
    private Transform m_SavedContainerTr; // Transform缓存

    /// <summary>
    /// 解锁条件文本
    /// </summary>
    private UILabel m_UnLockCondition;

    /// <summary>
    /// 已经解锁
    /// </summary>
    private GameObject m_UnLocked;

    /// <summary>
    /// 装扮值文本
    /// </summary>
    private UILabel m_AvatarExp;

    /// <summary>
    /// 消耗道具
    /// </summary>
    private UIItemCtrl m_CostItem;

    /// <summary>
    /// 消耗道具名称文本
    /// </summary>
    private UILabel m_ItemName;
    #endregion 控件

    public override void Awake()
    {
        // Children must be looked up before the loop below, which reads m_SavedContainerTr.
        InitAtr();
        for (int i = 0; i < m_SavedContainerTr.childCount; i++)
        {
            // Makes sure every saved-colour slot carries an AvatarColorItem, because
            // InitSavedColors, ClearColorSavedSelect and UpdateSavedColorSelect fetch that
            // component from every child.
            AvatarColorItem item = CheckAndAddComp<AvatarColorItem>(m_SavedContainerTr.GetChild(i).gameObject);
        }
        OnEnable();
    }


    private void InitAtr()
    {
        m_AvatarCustomColor = CheckAndAddComp<AvatarCustomColor>(transform.Find("Palette/SetColor/CustomColor").gameObject);
        m_AvatarRecommendColor = CheckAndAddComp<AvatarRecommendColor>(transform.Find("Palette/SetColor/RecommendColor").gameObject);

        m_RecommendBtn = transform.Find("Palette/RecommendBtn").gameObject;
        m_CustomBtn = transform.Find("Palette/CustomBtn").gameObject;

        m_SavedContainer = transform.Find("SaveColorList/Grid").gameObject;
        m_SavedContainerTr = m_SavedContainer.transform;

        m_UnLockCondition = transform.Find("Palette/SetColor/UnLockCondition").GetComponent<UILabel>();
        m_UnLocked = transform.Find("Palette/SetColor/UnLocked").gameObject;

        m_AvatarExp = transform.Find("Palette/AvatarExp").GetComponent<UILabel>();
        m_ItemName = transform.Find("Palette/ItemName").GetComponent<UILabel>();
        m_CostItem = CheckAndAddComp<UIItemCtrl>(transform.Find("Palette/ItemRoot/SquareItemBig").gameObject);

        // Button handlers are added here, so Awake must run only once per instance or each click
        // would fire twice.
        m_RecommendBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnRecommendBtnClick));
        m_CustomBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnCustomBtnClick));
    }

    /// <summary>
    /// Avatar 数据
    /// </summary>
    private AvatarData AvatarData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.AvatarData;
        }
    }

    /// <summary>
    /// 初始化当前Avatar装饰部位信息
    /// </summary>
    /// <param name="vFittingNode"></param>
    private void InitAvatarItemInfo(FittingNode vFittingNode)
    {
    }

    /// <summary>
    /// 初始化保存的颜色
    /// </summary>
    private void InitSavedColors()
    {
        // First pass wipes every slot so slots beyond the part's ColorList, or all slots when
        // AvatarPart is null, show as empty.
        for (int i = 0; i < m_SavedContainerTr.childCount; i++)
        {
            AvatarColorItem item = ComponentFactory.Inst.GetComponent<AvatarColorItem>(m_SavedContainerTr.GetChild(i).gameObject);
            item.SetEmpty();
            item.SetSelect(false);
            item.SetLock(false);
        }
        if (AvatarPart != null)
        {
            for (int i = 0; i < m_SavedContainerTr.childCount; i++)
            {
                AvatarColorItem item = ComponentFactory.Inst.GetComponent<AvatarColorItem>(m_SavedContainerTr.GetChild(i).gameObject);
                // Slots past the end of ColorList keep the empty state from the first pass.
                if (i < AvatarPart.ColorList.Count)
                {
                    SMDAvatarPartColor vData = AvatarPart.ColorList[i];
                    if (vData.ColorId != -1)
                    {
                        UIEventListener.Get(item.gameObject).onClick = OnSavedColorClick;
                        // Id is the slot's index in ColorList; OnSavedColorClick and
                        // UpdateSavedColorSelect map clicks and highlights back through it.
                        item.Id = i;
                        item.SetColor(vData.Color);
                        item.HideLabel();

                        // A saved swatch shows as selected only while the part's colour came from
                        // a saved index; once the colour is edited directly (ColorChanged) no
                        // swatch stays highlighted.
                        if (i == AvatarPart.SelectIndex 
                            && AvatarPart.ColorOpt != EColorOptType.ColorChanged)
                        {
                            item.SetSelect(true);
                        }
                        else
                        {
                            item.SetSelect(false);
                        }
                    }
                    else
                    {
                        item.SetEmpty();
                        item.SetSelect(false);
                    }
                }
            }
        }
    }

    public void ClearColorSavedSelect()
    {
        for (int i = 0; i < m_SavedContainerTr.childCount; i++)
        {
            AvatarColorItem item = ComponentFactory.Inst.GetComponent<AvatarColorItem>(m_SavedContainerTr.GetChild(i).gameObject);
            item.SetSelect(false);
        }
    }

    /// <summary>
    /// 设置颜色锁定文本
    /// </summary>
    /// <param name="nColorId"></param>
    public void SetColorLockText(int nColorId)
    {
        // -1 means "no colour to check": the condition text is hidden and the exp label sits at y
        // -204; when the text is shown the label moves up to y -179 to make room.
        if (nColorId == -1)
        {
            m_UnLockCondition.gameObject.SetActive(false);
            m_AvatarExp.transform.localPosition = new Vector3(30f, -204f, 0);
        }
        else
        {
            // When CheckColorUnLocked returns true the condition text is hidden; only a false
            // result shows GetColorUnlockText.
            bool bIsLocked = FittingTool.CheckColorUnLocked(nColorId);
            if (bIsLocked)
            {
                m_UnLockCondition.gameObject.SetActive(false);
                m_AvatarExp.transform.localPosition = new Vector3(30f, -204f, 0);
            }
            else
            {
                m_UnLockCondition.gameObject.SetActive(true);
                m_UnLockCondition.text = GetColorUnlockText(nColorId);
                m_AvatarExp.transform.localPosition = new Vector3(30f, -179f, 0);
            }
        }
    }

    private string GetColorUnlockText(int nColorId)
    {
        // Returns string.Empty when the colour row is missing, its LimitType is not one of the
        // three handled cases, or the row it points to is missing.
        Shark.Tab_PlayerSkinColor vData = DataInstance<Shark.Tab_PlayerSkinColor>.Instance.GetDataById(nColorId);
        if (vData != null)
        {
            switch ((EAvatarColorOpenType)vData.LimitType)
            {
                case EAvatarColorOpenType.LevelSuccess:
                    return StrDictionary.GetClientDictionaryString_WithNameSex(8805, vData.LimitValue);
                case EAvatarColorOpenType.GoldClass:
                    // LimitValue is split into the two arguments by 9, e.g. 20 gives level 20/9+1
                    // = 3 and 20%9 = 2.
                    Shark.Tab_AdvancedBase vAdvancedBase = RealmData.GetAdvancedDataByLevel(vData.LimitValue / 9 + 1, vData.LimitValue % 9);
                    if (vAdvancedBase != null)
                    {
                        return StrDictionary.GetClientDictionaryString_WithNameSex(8806, vAdvancedBase.Name);
                    }
                    return string.Empty;
                case EAvatarColorOpenType.Achievement:
                    Shark.Tab_MissionDictionary vMissionDict = DataInstance<Shark.Tab_MissionDictionary>.Instance.GetDataById(vData.LimitValue);
                    if (vMissionDict != null)
                    {
                        return StrDictionary.GetClientDictionaryString_WithNameSex(8807, vMissionDict.MissionName);
                    }
                    return string.Empty;
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// 自定义颜色保存的点击事件
    /// </summary>
    /// <param name="go"></param>
    public void OnSavedColorClick(GameObject go)
    {
        // Plays a sound on every click, even when the swatch turns out to be empty.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        AvatarColorItem item = ComponentFactory.Inst.GetComponent<AvatarColorItem>(go);
        if (item != null && AvatarPart != null)
        {
            // Guards against a slot whose Id is stale or was never set and no longer indexes
            // ColorList.
            if (item.Id >= 0 && item.Id < AvatarPart.ColorList.Count)
            {
                SMDAvatarPartColor vColorData = AvatarPart.ColorList[item.Id];
                if (vColorData.ColorId != -1)
                {
                    AvatarPart.SelectIndex = item.Id;
                    // Marking IndexChanged before UpdateCostItem makes that call hide the cost
                    // item, since saved colours are shown as costing nothing.
                    AvatarPart.ColorOpt = EColorOptType.IndexChanged;
                    UpdateSavedColorSelect();
                    SetPartColor(vColorData.Color);
                    m_AvatarCustomColor.OnColorChange(vColorData.Color);
                    // A saved swatch replaces any recommended pick, so the recommended list loses
                    // its highlight and the lock text is cleared.
                    m_AvatarRecommendColor.ClearSelect();
                    SetColorLockText(-1);
                    UpdateCostItem();
                }
            }
        }
    }

    /// <summary>
    /// 更新保存的颜色选中状态
    /// </summary>
    private void UpdateSavedColorSelect()
    {
        for (int i = 0; i < m_SavedContainerTr.childCount; i++)
        {
            AvatarColorItem item = ComponentFactory.Inst.GetComponent<AvatarColorItem>(m_SavedContainerTr.GetChild(i).gameObject);
            // Every slot is compared with SelectIndex, so at most the slots carrying that Id light
            // up.
            item.SetSelect(item.Id == AvatarPart.SelectIndex);
        }
    }

    /// <summary>
    /// 推荐颜色
    /// </summary>
    public void OnRecommendBtnClick()
    {
        SetStatus(EPaletteStatus.Status_Recommend);
    }

    /// <summary>
    /// 自定义颜色
    /// </summary>
    public void OnCustomBtnClick()
    {
        SetStatus(EPaletteStatus.Status_Custom);
    }

    /// <summary>
    /// 设置状态
    /// </summary>
    /// <param name="ePaletteStatus"></param>
    private void SetStatus(EPaletteStatus ePaletteStatus)
    {
        // Stored in FittingManager so the next Init reopens the palette in the same mode.
        FittingManager.Instance.CurrentPaletteStatus = ePaletteStatus;
        switch (ePaletteStatus)
        {
            case EPaletteStatus.Status_Recommend:
                SetBtnActive(m_RecommendBtn, true);
                SetBtnActive(m_CustomBtn, false);
                m_AvatarCustomColor.gameObject.SetActive(false);
                m_AvatarRecommendColor.gameObject.SetActive(true);
                m_AvatarRecommendColor.Init(this, AvatarPart);
                break;
            case EPaletteStatus.Status_Custom:
                SetBtnActive(m_RecommendBtn, false);
                SetBtnActive(m_CustomBtn, true);
                m_AvatarRecommendColor.gameObject.SetActive(false);
                m_AvatarCustomColor.gameObject.SetActive(true);
                // Each switch re-inits the child that becomes visible with this logic and the
                // current part, so it reflects any colour chosen in the other mode.
                m_AvatarCustomColor.Init(this, AvatarPart);
                SetColorLockText(-1);
                break;
        }
        // Runs after the switch for any status value, including ones neither case handles.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    private void SetBtnActive(GameObject go, bool bIsActive)
    {
        // Each palette button is expected to have "IsSelect" and "IsNormal" children, shown
        // alternately.
        go.transform.Find("IsSelect").gameObject.SetActive(bIsActive);
        go.transform.Find("IsNormal").gameObject.SetActive(!bIsActive);
    }

    public void SetPartColor(int nColor)
    {
        // Writes to AvatarPart without a null check, so callers must only call this once Init has
        // found a part.
        AvatarPart.Color = nColor;
        FittingManager.Instance.ChangeColor(false);
    }

    public void SetPartCost(int nColorId)
    {
        // The cost is taken from AvatarPart's current ColorId inside UpdateCostItem.
        UpdateCostItem();
    }

    /// <summary>
    /// 更新消耗道具
    /// </summary>
    public void UpdateCostItem()
    {
        // 初始化
        m_nCostItemId = -1;
        // Resetting first means every early return below leaves no cost, so IsDyeItemEnough
        // returns true and all cost widgets stay hidden.
        m_nCostItemCount = -1;
        m_CostItem.gameObject.SetActive(false);
        m_AvatarExp.gameObject.SetActive(false);
        m_ItemName.gameObject.SetActive(false);

        AvatarPartUnit vPart = AvatarPart;
        if (vPart == null)
        {
            return;
        }
        // Only a directly edited colour (ColorChanged) can carry a cost; colours picked from saved
        // swatches never show one.
        if (vPart.ColorOpt != EColorOptType.ColorChanged)
        {
            return;
        }
        if (vPart.ColorId == -1)
        {
            return;
        }
        Tab_PlayerSkinColor vData = DataInstance<Tab_PlayerSkinColor>.Instance.GetDataById(vPart.ColorId);
        if (vData == null)
        {
            return;
        }
        m_nCostItemId = vData.CostItemID;
        m_nCostItemCount = vData.CostNum;
        // A colour row whose CostItemID is -1 leaves the cost widgets hidden but still records the
        // -1 id.
        if (m_nCostItemId != -1)
        {
            m_CostItem.gameObject.SetActive(true);
            Games.Item.CItem vCItem = new Games.Item.CItem();
            vCItem.ItemId = m_nCostItemId;
            // The item shows how many the backpack holds, beside the needed count set on the next
            // line.
            vCItem.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vCItem.ItemId);
            m_CostItem.SetNeedCount(m_nCostItemCount);
            m_CostItem.ChangeItem(vCItem, Utils.GetBitNumOfItemShowTypeList(2902)); // 最简单的背包道具展示类型
            m_CostItem.SetBtnOnClickNoneBtn();
            m_ItemName.gameObject.SetActive(true);
            UIManager.SetLabel(m_ItemName, vCItem.GetName());
            UIManager.SetLabelColorByQuality(m_ItemName, vCItem.GetQuality());
            // The exp label is shown only for a positive AvatarExp, e.g. 0 keeps it hidden and 5
            // shows "+5".
            m_AvatarExp.gameObject.SetActive(vData.AvatarExp > 0);
            if (vData.AvatarExp > 0)
            {
                UIManager.SetLabel(m_AvatarExp, "+" + vData.AvatarExp);
            }
        }
    }
    
    public bool IsDyeItemEnough()
    {
        if (m_nCostItemId == -1)
        {
            return true;                //无消耗道具
        }
        // Compares against the backpack at call time, e.g. needing 3 while holding 2 returns
        // false.
        return
            GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_nCostItemId) >=
            m_nCostItemCount;
    }
    //重置
    public void OnResetClick()
    {
        // Resets the whole player AvatarData, not only the part shown here.
        AvatarData.Reset();
    }

    //帮助
    public void OnHelpBtnClick()
    {
        string vTitle = StrDictionary.GetClientDictionaryString(8802);
        string vContent = StrDictionary.GetClientDictionaryString(8803);
        HelpTipsUI.OpenWaitBox(vContent, vTitle);
    }

    /// <summary>
    /// 颜色界面初始化
    /// </summary>
    /// <param name="eDyeType"></param>
    public void Init(EDyeType eDyeType, FittingNode vFittingNode)
    {
        // Does nothing at all when the node has no skin row, leaving the previous part and widgets
        // in place.
        Tab_PlayerSkinBase vData = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(vFittingNode.Id);
        if (vData != null)
        {
            // Assumes PartColorIDList has at least one entry; only the first part colour is edited
            // by this panel.
            m_nSelectPartId = vData.PartColorIDList[0];
            AvatarPart = GameManager.gameManager.PlayerDataPool.AvatarData.GetAvatarPartUnit(vData.ID, m_nSelectPartId);
            // 使用缓存中的颜色
            if (FittingManager.Instance.CacheColor != -1)
            {
                if (AvatarPart != null)
                {
                    // Restores id, operation type and colour from the cache so the panel reopens
                    // with an unsaved edit intact.
                    AvatarPart.ColorId = FittingManager.Instance.CacheColorId;
                    AvatarPart.ColorOpt = (EColorOptType)FittingManager.Instance.CacheColorOpt;
                    AvatarPart.Color = FittingManager.Instance.CacheColor;
                    if (FittingManager.Instance.CurrentFittingType == EFittingType.Avatar)
                    {
                        // The model is repainted only while the avatar itself is being fitted; for
                        // other fitting types the part keeps the colour without a repaint.
                        SetPartColor(FittingManager.Instance.CacheColor);
                    }
                }
                // Cleared even when no part was found, so a cached colour is applied by at most
                // one Init.
                FittingManager.Instance.CacheColor = -1;
            }
            SetColorLockText(-1);
            // Runs after the cache is applied so a cached ColorChanged edit brings its cost item
            // back.
            UpdateCostItem();
            InitSavedColors();
            SetStatus(FittingManager.Instance.CurrentPaletteStatus);
        }
    }
    
}
