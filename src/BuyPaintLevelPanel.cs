/*
 * Lets the player buy extra painting levels. The panel shows how many levels to add, the current
 * and resulting level, the cost, and a grid of the rewards those levels grant. Awake binds the
 * widgets and buttons, registers the event handlers and runs Init, which resets the count to 1 and
 * calls UpdateInfo. Every change to CurLevelUpNum goes back through UpdateInfo, which clamps the
 * count and rebuilds the labels and reward grid from the shared painting data. The changes come
 * from the minus, plus and max buttons or from the number board event. Buying only sends the count
 * to the server, and the panel redraws when Event_UpdateBuyLevelPanel fires.
 */
using Games.Item;
using Games.LogicObj;
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;

internal class BuyPaintLevelPanel : ComponentBase
{
    private UIScrollView m_ScrollView;

    private UIGrid m_Grid;

    private GameObject m_itemPref;


    private UITexture m_texture;
    private GameObject itemRoot01;
    private UILabel m_CountLabel;
    private NumBoardUI m_NumBoard;
    private UILabel m_curLevel;
    private UILabel m_targetLevel;
    private UILabel m_moneyCostLabel;

    /// <summary>
    /// Number of levels the player wants to buy. The buttons and number board keep it between 1 and
    /// MaxLevelUpNum, and UpdateInfo lowers it to MaxLevelUpNum when it is above that.
    /// </summary>
    private int CurLevelUpNum;
    /// <summary>
    /// Levels left before level 120. It is recomputed on every UpdateInfo, so it follows the
    /// painting data after a purchase.
    /// </summary>
    private int MaxLevelUpNum;
    private UISprite m_icon;

    /// <summary>
    /// Read from the global player data on every access, so each refresh sees the latest level and
    /// pay state.
    /// </summary>
    private SMDZhanJiaPainting ZhanJiaPaintingData { get { return GameManager.gameManager.PlayerDataPool.ZhanJiaData.ZhanJiaPaintingData; } }


    /// <summary>
    /// Binds widgets by their position in the inspector attribute lists. The order of m_lstGameObj
    /// and m_lstUIButton in the prefab must match these indices.
    /// </summary>
    void InitInspector()
    {
        AttributeList attrs = GetAttrList();
        List<UnityEngine.GameObject> objs = attrs.m_lstGameObj;
        List<UIButton> btns = attrs.m_lstUIButton;

        m_ScrollView = objs[0].GetComponent<UIScrollView>();
        m_Grid = objs[1].GetComponent<UIGrid>();
        m_itemPref = objs[2];

        m_texture = objs[3].GetComponent<UITexture>();

        m_CountLabel = objs[4].GetComponent<UILabel>();
        // The number board is added if missing and starts hidden. OnItemCountBtnClick shows it.
        m_NumBoard = this.CheckAndAddComp<NumBoardUI>(objs[5], true);
        m_NumBoard.gameObject.SetActive(false);


        m_curLevel = objs[6].GetComponent<UILabel>();
        m_targetLevel = objs[7].GetComponent<UILabel>();
        m_moneyCostLabel = objs[8].GetComponent<UILabel>();
        m_icon = objs[9].GetComponent<UISprite>();


        btns[0].onClick.Add(new EventDelegate(OnItemCountBtnClick));
        btns[1].onClick.Add(new EventDelegate(OnSubBtnClick));
        btns[2].onClick.Add(new EventDelegate(OnAddBtnClick));
        btns[3].onClick.Add(new EventDelegate(OnMaxBtnClick));
        btns[4].onClick.Add(new EventDelegate(OnBuyBtnClick));
        btns[5].onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    public override void Awake()
    {
        // Created before InitInspector and Init because UpdateInfo passes itemRoot01 to
        // HideChildren and GetChild.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);


        // Must be set before Init, since UpdateInfo hands m_BitNum to each common item cell.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);
        InitInspector();
        // Registers the event handlers before Init draws the first state.
        OnEnable();
        Init();
        m_texture.type = UIBasicSprite.Type.Sliced;
    }


    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ChoseNumBoard, UpdateNumBoardWrite);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBuyLevelPanel, UpdateInfo);

    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ChoseNumBoard, UpdateNumBoardWrite);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBuyLevelPanel, UpdateInfo);

    }

    public override void OnDestroy()
    {
        // Unregisters both handlers so the event manager stops calling this destroyed panel.
        OnDisable();
    }

    private void Init()
    {

        // Every opening starts with one level selected.
        CurLevelUpNum = 1;
        // A nonzero PaintingPayId picks the other icon. The same check in UpdateInfo decides
        // whether pay rewards are listed.
        if (ZhanJiaPaintingData.PaintingPayId > 0)
        {
            m_icon.spriteName = "paint_19";
        }
        else
        {
            m_icon.spriteName = "paint_18";
        }


        UpdateInfo();

    }


    private void UpdateInfo()
    {


        // Example: at level 115 the player may buy up to 5 levels. If the level rose since the
        // last draw, the count is pulled down to the new cap.
        MaxLevelUpNum = 120 - ZhanJiaPaintingData.PaintingLevel;
        if (CurLevelUpNum > MaxLevelUpNum) CurLevelUpNum = MaxLevelUpNum;

        m_CountLabel.text = CurLevelUpNum.ToString();
        m_curLevel.text = ZhanJiaPaintingData.PaintingLevel.ToString();
        m_targetLevel.text = (ZhanJiaPaintingData.PaintingLevel + CurLevelUpNum).ToString();

        var t = GameManager.gameManager.PlayerDataPool.Money;
        long num = t.GetMoneyByType(1);

        // Cost is 20 per level, so 5 levels need 100. The label gets the second color tag when
        // GetMoneyByType(1) is below that. This only colors the text, and the buy button does not
        // check it.
        var _need = 20 * CurLevelUpNum;
        var _color = "[2d303c]";
        if (num < _need)
        {
            _color = "[F93F4C]";
        }


        m_moneyCostLabel.text = _color + _need.ToString() + "[-]";


        // Reward row ids are offset by season parity: odd seasons use the level itself and even
        // seasons add 1000.
        int i_count = 0;
        if (GetCurrSeasonId() % 2 == 1)
        {
            i_count = 0;
        }
        else
        {
            i_count = 1000;
        }


        var nextid = ZhanJiaPaintingData.PaintingLevel;
        NGUITools.HideChildren(m_Grid, itemRoot01, 0);
        // Lists the rewards for each level from current+1 to current+CurLevelUpNum. Example: in an
        // even season at level 10 with 3 levels, the ids are 1011, 1012 and 1013. Missing rows are
        // skipped.
        for (int i = i_count + nextid + 1; i <= i_count + nextid + CurLevelUpNum; i++)
        {
            Tab_ShenWangZhanJiaPaintingReward _reward = DataInstance<Tab_ShenWangZhanJiaPaintingReward>.Instance.GetDataById(i);
            if (_reward == null) continue;
            // Equipment-component rewards use the ZhanJiaItem child with ZhanJiaItemCtrl, and
            // every other reward uses SquareItemBig with UIItemCtrl. Each branch hides the other
            // child because the same prefab holds both views.
            EItemClass _itemclass = Games.Item.ItemTool.GetItemClass(_reward.ItemId);
            if (_itemclass == EItemClass.EquipmentComponentAsset)
            {
                Tab_ShenWangZhanJiaEquip _itembase = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(_reward.ItemId);
                if (_itembase == null) continue;
                var cell = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_itemPref);
                cell.transform.Find("SquareItemBig").gameObject.SetActive(false);
                var item = cell.transform.Find("ZhanJiaItem").gameObject;
                item.SetActive(true);
                SMDShenWangEquip _instance = new SMDShenWangEquip();
                _instance.TabId = _reward.ItemId;
                _instance.Component = _itembase.Component;
                var it = this.CheckAndAddComp<ZhanJiaItemCtrl>(item, true);
                it.IsShowBtn(false);
                it.IsEquiped(false);
                it.IsShowCombat(false);
                it.SetItem(_instance);
                it.SetNoneBtnOnClick();
                // The cell is named 10 minus quality, so quality 4 gives "6" and higher quality
                // gives a smaller name.
                int _count = 10 - _itembase.Quality;
                cell.name = _count.ToString();

            }
            else
            {
                Tab_CommonItem _itembase = DataInstance<Tab_CommonItem>.Instance.GetDataById(_reward.ItemId);
                if (_itembase == null) continue;

                var cell = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_itemPref);
                cell.transform.Find("ZhanJiaItem").gameObject.SetActive(false);
                var item = cell.transform.Find("SquareItemBig").gameObject;
                item.SetActive(true);
                CItem _instance = new CItem();
                _instance.ItemId = _reward.ItemId;
                _instance.ItemCount = _reward.ItemNum;
                var it = this.CheckAndAddComp<UIItemCtrl>(item, true);
                it.ChangeItem(_instance, m_BitNum);
                it.SetBtnOnClickNoneBtnAndNoneGetPath();
                int _count = 10 - _itembase.Quality;
                cell.name = _count.ToString();

            }
            // Pay-track rewards are added only once a pay option was bought. PayItemIdList and
            // PayItemNunList are read at the same index j, so both lists must be the same length.
            if (ZhanJiaPaintingData.PaintingPayId > 0)
            {
                for (int j = 0; j < _reward.PayItemIdList.Count; j++)
                {
                    _itemclass = Games.Item.ItemTool.GetItemClass(_reward.PayItemIdList[j]);
                    if (_itemclass == EItemClass.EquipmentComponentAsset)
                    {
                        Tab_ShenWangZhanJiaEquip _itembase = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(_reward.PayItemIdList[j]);
                        if (_itembase == null) continue;
                        var cell = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_itemPref);
                        cell.transform.Find("SquareItemBig").gameObject.SetActive(false);
                        var item = cell.transform.Find("ZhanJiaItem").gameObject;
                        item.SetActive(true);
                        SMDShenWangEquip _instance = new SMDShenWangEquip();
                        _instance.TabId = _reward.PayItemIdList[j];
                        _instance.Component = _itembase.Component;
                        var it = this.CheckAndAddComp<ZhanJiaItemCtrl>(item, true);
                        it.IsShowBtn(false);
                        it.IsEquiped(false);
                        it.IsShowCombat(false);
                        it.SetItem(_instance);
                        it.SetNoneBtnOnClick();
 

                        int _count = 10 - _itembase.Quality;
                        cell.name = _count.ToString();
                    }
                    else
                    {
                        Tab_CommonItem _itembase = DataInstance<Tab_CommonItem>.Instance.GetDataById(_reward.PayItemIdList[j]);
                        if (_itembase == null) continue;

                        var cell = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_itemPref);
                        cell.transform.Find("ZhanJiaItem").gameObject.SetActive(false);
                        var item = cell.transform.Find("SquareItemBig").gameObject;
                        item.SetActive(true);
                        CItem _instance = new CItem();
                        _instance.ItemId = _reward.PayItemIdList[j];
                        _instance.ItemCount = _reward.PayItemNunList[j];
                        var it = this.CheckAndAddComp<UIItemCtrl>(item, true);
                        it.ChangeItem(_instance, m_BitNum);
                        it.SetBtnOnClickNoneBtnAndNoneGetPath();

                        int _count = 10 - _itembase.Quality;
                        cell.name = _count.ToString();

                    }
                }

            }

        }


        // Lays out the grid and resets the scroll view after all cells are set.
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();



    }
    private int GetCurrSeasonId()
    {
        return GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId;
    }


    /// <summary>
    /// Handles the value chosen on the number board. It clamps to MaxLevelUpNum first and then
    /// raises to at least 1, so with a cap of 0 the count ends as 1.
    /// </summary>
    private void UpdateNumBoardWrite(int nNum)
    {
        if (nNum >= MaxLevelUpNum)
        {
            nNum = MaxLevelUpNum;
        }
        if (nNum <= 1)
        {
            nNum = 1;
        }

        CurLevelUpNum = nNum;
        UpdateInfo();
    }



    private void OnAddBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // Shows a tip instead of going past the cap.
        if (CurLevelUpNum >= MaxLevelUpNum)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(60000050));
            return;
        }
        CurLevelUpNum++;
        UpdateInfo();
    }

    private void OnSubBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // Shows a tip instead of going below one level.
        if (CurLevelUpNum <= 1)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(60000051));
            return;
        }
        CurLevelUpNum--;
        UpdateInfo();
    }

    private void OnMaxBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // Jumps straight to the cap, and UpdateInfo then lists every remaining reward.
        CurLevelUpNum = MaxLevelUpNum;
        UpdateInfo();
    }

    /// <summary>
    /// Filled in Awake and passed to every common item cell.
    /// </summary>
    int m_BitNum = 0;
    private void OnItemCountBtnClick()
    {
        m_NumBoard.transform.localPosition = new Vector3(-34, 142, 0);
        m_NumBoard.gameObject.SetActive(true);
        // The board writes to the count label and starts from the current count. The chosen value
        // comes back through Event_ChoseNumBoard.
        m_NumBoard.mLabel = m_CountLabel;
        m_NumBoard.Num = CurLevelUpNum;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
    }

    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
        UIManager.CloseUI(UIInfo.BuyPaintLevelPanel);
    }

    private void OnBuyBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        CG_BuyPaintingLevel _instance = new CG_BuyPaintingLevel();
        // Sends the number of levels to add, not the target level. No money check is made here.
        _instance.Level = CurLevelUpNum;
        NetworkSystem.Instance.SendMessage(_instance);
    }
}
