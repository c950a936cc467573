/*
 * Drives one equipment tag in the strengthen list. It shows the item's name in its quality color,
 * the strengthen level of the item's slot, its icon, and a red point when the next step is
 * affordable. Awake gathers the widgets, so it must run before Init, which binds the item,
 * resolves its slot from the guid and may select the tag at once. Selecting the tag raises events
 * carrying the item, slot and level.
 */
using UnityEngine;
using Shark;

public class EquipTag : ComponentBase
{
    public UILabel EquipName;

    public UILabel StrengthenLevelTitle;

    public UILabel StrengthenLevel;    

    public UIItemCtrl CItemCtrl;

	public GameObject ActivityBg;

	public GameObject MySelf;
    
    public GameObject CancelEquipTips;

    public GameObject RedPoint;

    /// <summary>
    /// Computed once in Awake and passed to ChangeItem on every Init.
    /// </summary>
    private int m_ItemBitNum;

    private int nStrengthenlevel;

    /// <summary>
    /// Slot index resolved from the item guid; it indexes EquipStrengthenLvl and builds the
    /// strengthen table key.
    /// </summary>
    public int nEquipType;

    public int nEquip;

    public int nEquipLevel;

    public Games.Item.CItem vItemCtrl;

    public int nIndex;

    private GameObject m_quickStrengthenEffectRoot;

    private GameObject m_quickStrengthenEffectPrefab;

	public override void Awake()
    {
        m_ItemBitNum = Utils.GetBitNumOfItemShowTypeList(1002);

        InitInspector();
    }

    private void InitInspector()
    {
        var orgLst = GetAttrList();
        var gameObjLst = orgLst.m_lstGameObj;
        var labelLst = orgLst.m_lstLabel;

        EquipName = labelLst[(int)EEquipTagDesc.EEqiupTagLab];
        StrengthenLevelTitle = labelLst[(int)EEquipTagDesc.EStrengthenLevelTitle];
        StrengthenLevel = labelLst[(int)EEquipTagDesc.EStrengthenLevel];

        CItemCtrl = this.CheckAndAddComp<UIItemCtrl>(gameObjLst[(int)EEquipTagDesc.EItemIconTag], true, null);
        ActivityBg = gameObjLst[(int)EEquipTagDesc.EActiityBg];
        CancelEquipTips = gameObjLst[(int)EEquipTagDesc.ECancelEquipTips];
        RedPoint = gameObjLst[(int)EEquipTagDesc.ERedPoint];
        MySelf = gameObjLst[(int)EEquipTagDesc.EMySelf];

        m_quickStrengthenEffectRoot = gameObjLst[(int) EEquipTagDesc.EQuickStrengthEffectRoot];
        // The effect root starts hidden. The prefab is instantiated under it once below, and later
        // calls only toggle the root.
        m_quickStrengthenEffectRoot.SetActive(false);

        m_quickStrengthenEffectPrefab = gameObjLst[(int) EEquipTagDesc.EQuickStrengthenEffectPrefab];

        UIEventListener.Get(MySelf).onClick = OnTagClick;

        NGUITools.AddChild(m_quickStrengthenEffectRoot, m_quickStrengthenEffectPrefab, false);
    }

    public void Init(Games.Item.CItem vItem, int nMark, bool IsClick, int Index)
    {
        nIndex = Index;

        // nIndex is already set, but an unknown item ID logs and returns, leaving the other fields
        // from any earlier Init.
        var CommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vItem.ItemId);
        if (CommonItem == null)
        {
            LogModule.ErrorLog("ItemId" + vItem.ItemId);
            return;
        }

        var strColor = Utils.GetItemNameColor(vItem.GetQuality());
        EquipName.color = Utils.GetColorByString(strColor);
        EquipName.text = CommonItem.Name.ToString();
        nEquipType = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vItem.ItemGuid);

        var tempData = GameManager.gameManager.PlayerDataPool;

        nEquipLevel = tempData.EquipStrengthenLvl[nEquipType];

        StrengthenLevel.text = nEquipLevel.ToString();

        nEquip = nMark;

        CItemCtrl.ChangeItem(vItem, m_ItemBitNum);
        CItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        
        vItemCtrl = vItem;

        // Auto-selects when IsClick is set and the stored selection is this slot or -1. Resetting
        // it to -1 lets any later tag initialised with IsClick pass too.
        if ((GameManager.gameManager.PlayerDataPool.CurXiLianStrengthenEquip == nEquipType || GameManager.gameManager.PlayerDataPool.CurXiLianStrengthenEquip == -1) && IsClick)
        {
            OnTagClick(null);
            GameManager.gameManager.PlayerDataPool.CurXiLianStrengthenEquip = -1;
        }
        UpdateRedPoint();
    }

    /// <summary>
    /// 更新Tag要强化到的等级数据
    /// </summary>
    public void UpdateTagLevel()
    {
        // Does nothing before Init; otherwise it re-reads the slot from the guid, then that slot's
        // level.
        if(vItemCtrl != null)
        {
            nEquipType = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vItemCtrl.ItemGuid);
            nEquipLevel = GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[nEquipType];
            StrengthenLevel.text = nEquipLevel.ToString();
        }
    }

    public void UpdateRedPoint()
    {
        RedPoint.GetComponent<UISprite>().MakePixelPerfect();
        // The row key is slot * 1000 + level, e.g. slot 3 at level 25 reads row 3025. When no row
        // exists the red point is hidden. nEquipType comes from Init.
        var upgradeTab = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(nEquipType * 1000 + GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[nEquipType]);

        if (upgradeTab != null)
        {
            // The required JieLvl comes from a column chosen by item kind: ShenZhuangNeedLevel for
            // IsShenZhuang items, LowEquipNeedLevel below quality 5, HighEquipNeedLevel otherwise.
            if (vItemCtrl.GetEquipAttrTab.IsShenZhuang)
            {
                if (upgradeTab.ShenZhuangNeedLevel <= vItemCtrl.GetEquipAttrTab.JieLvl)
                {
                    // Money must cover the cost and max(1000000, (player level - 50) * 20000).
                    // Level 120 needs 1400000, while level 90 gives 800000, so the 1000000 floor
                    // applies.
                    var haveNum = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(upgradeTab.MoneyType);
                    // 当前拥有的金币大于强化所需的金币，显示红点
					if (haveNum >= upgradeTab.MoneyNum && haveNum >= Mathf.Max(1000000, (GameManager.gameManager.PlayerDataPool.AttrData.Level - 50) * 20000))
						RedPoint.SetActive(true);
					else
						RedPoint.SetActive(false);
                }
                else
                {
                    RedPoint.SetActive(false);
                }
            }
            else
            {
                if (vItemCtrl.GetCommonItemTab.Quality < 5)
                {
                    if (upgradeTab.LowEquipNeedLevel <= vItemCtrl.GetEquipAttrTab.JieLvl)
                    {
                        var haveNum = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(upgradeTab.MoneyType);
                        if (haveNum >= upgradeTab.MoneyNum && haveNum >= Mathf.Max(1000000, (GameManager.gameManager.PlayerDataPool.AttrData.Level - 50) * 20000))
                            RedPoint.SetActive(true);
                        else
                            RedPoint.SetActive(false);
                    }
                    else
                    {
                        RedPoint.SetActive(false);
                    }
                }
                else
                {
                    if (upgradeTab.HighEquipNeedLevel <= vItemCtrl.GetEquipAttrTab.JieLvl)
                    {
                        var haveNum = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(upgradeTab.MoneyType);
                        if (haveNum >= upgradeTab.MoneyNum && haveNum >= Mathf.Max(1000000, (GameManager.gameManager.PlayerDataPool.AttrData.Level - 50) * 20000))
                            RedPoint.SetActive(true);
                        else
                            RedPoint.SetActive(false);
                    }
                    else
                    {
                        RedPoint.SetActive(false);
                    }
                }
            }
        }
        else
        {
            RedPoint.SetActive(false);
        }
    }

    public void SetActiveBtn()
    {
        ActivityBg.SetActive(true);
    }

    public void SetInActiveBtn()
    {
        ActivityBg.SetActive(false);
    }

    /// <summary>
    /// While the flag is false, the call is silent and only sets it, so later calls play the sound.
    /// </summary>
    public void OnTagClick(GameObject m_Go)
    {
        // 弹出的窗口中才播放点击音效
        if (GameManager.gameManager.PlayerDataPool.IsPlayStrengthenEquipTagSound)
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        else
            GameManager.gameManager.PlayerDataPool.IsPlayStrengthenEquipTagSound = true;

        // The events carry nEquipType and nEquipLevel as last set by Init or UpdateTagLevel.
        CEventManager.Instance.FireEvent(EEventType.Event_EquipItemUpdate, vItemCtrl);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateEquipStrengthenTagInfo, nEquipType, nEquipLevel, false);
	}

    public void OnClickItemIcon(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        var temp = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        temp.x += go.GetComponent<UISprite>().width / 2;
        temp.y += (go.GetComponent<UISprite>().height / 2 + 3.5f);
        CancelEquipTips.SetActive(true);
    }

    public void OnCancelEquipTips()
    {
        CancelEquipTips.SetActive(false);
    }

    public void PlayQuickStrengthenEffect()
    {
        // Turning the root off first makes each call a fresh activation even while showing, so
        // effects that start on enable replay.
        m_quickStrengthenEffectRoot.SetActive(false);
        m_quickStrengthenEffectRoot.SetActive(true);
    }

    public void SetQucickStrengthenEffectFalse()
    {
        m_quickStrengthenEffectRoot.SetActive(false);
    }
}
