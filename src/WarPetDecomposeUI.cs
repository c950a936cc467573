/*
 * Lets the player pick war-pet items from a grid of 60 slots and send them to the server for
 * decomposition. Items come from WarPetData.GetDecomposeItemList, ShowListItem can filter them by
 * tab, and InitItemList lays them into reused slot controls. The selection is a list of those slot
 * controls in m_SelectList. The click handlers, the select-all toggle and UpdateSelectMoney all
 * share it, and UpdateSelectMoney totals the yield on the money label. The decompose button sends
 * the selected GUIDs, first through a confirmation box when HaveGoodQuality is true. The success
 * event then refreshes the grid, plays effects and fades the panel out before closing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Shark;
using Games.Item;

public class WarPetDecomposeUI : ComponentBase
{
    /// <summary>
    /// Read through the global pool on every access, so it always reflects the current player data.
    /// </summary>
    WarPetData WarPetData { get => GameManager.gameManager.PlayerDataPool.WarPetData; }

    /// <summary>
    /// Tab identifiers passed to ShowListItem and SetContainName; the filter there compares the
    /// table Type column against its own literal codes rather than these enum values.
    /// </summary>
    private enum WarPetItemType
    {
        Type_All = 0,      //所有
        Type_Frag = 1,     //碎片
        Type_Talent = 2,   //天赋
        Type_Skill = 3,     //技能
        Type_TelvarelYanDan = 4 ,//经验丹
    }
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private UICommonTitle m_title;
    private GameObject m_EffectPoint;
    private GameObject m_ItemPrefab;
    private GameObject m_MaskBg;
    private GameObject m_DownArrow;
    private GameObject m_UpArrrow;

    private GameObject itemRoot01;
    private int m_Exp = 0;
    private UILabel m_MoneyLabel;
    private UILabel m_DecomposeLabel;

    private UIButton m_DecomposeBtn;
    private UIButton m_UpBtn;
    private UIButton m_SkillBtn;
    private UIButton m_TalentBtn;
    private UIButton m_FragBtn;
    private UIButton m_ShowAllBtn;
    private UIButton m_SelectAllBtn;
    private UIButton m_ContatinerBtn;
    private GameObject m_CheckSprit;

    /// <summary>
    /// Fixed number of grid slots InitItemList fills; items past this count are not shown.
    /// </summary>
    private const int BAGCOUNT = 60;

    private List<CItem> m_CacheSelectList = new List<CItem>();
    /// <summary>
    /// Items currently offered in the grid, in the order SortFenJieItem leaves them; its count
    /// decides whether the select-all check is on.
    /// </summary>
    private List<CItem> m_ShowItemList = new List<CItem>();

    /// <summary>
    /// Holds slot controls, not items, so a selection follows the slot position; it is cleared
    /// whenever the tab changes or select-all is turned off.
    /// </summary>
    private List<UIItemCtrl> m_SelectList = new List<UIItemCtrl>();
    private string DECOMPOSE_EFFECT_NAME = "WS_UI_SWzhanjia_fenjie_01";
    private int MaskQuily = 2;

    private int bitNum;
    /// <summary>
    /// When true, InitItemList adds every filled slot to m_SelectList and marks it selected.
    /// </summary>
    bool bSeletBtnAll;

    public override void Awake()
    {
        bitNum = Utils.GetBitNumOfItemShowTypeList(10400);
        Init();
        // The returned list is copied into m_ShowItemList before it goes to RecycleDItemLst, so
        // only the copy is used afterwards.
        var itemList = WarPetData.GetDecomposeItemList();
        m_ShowItemList.AddRange(itemList);
        WarPetData.RecycleDItemLst(itemList);
        InitItemList();//初始化背包的格子
        m_CheckSprit.SetActive(false);
        m_MaskBg.SetActive(false);
        m_UpArrrow.SetActive(true);
        m_DownArrow.SetActive(false);
        // Registers the decompose-success listener here; OnDestroy calls OnDisable to remove it.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_WarPetDecomposeSuccess, OnDecomposeSuccess);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_WarPetDecomposeSuccess, OnDecomposeSuccess);
    }

    public override void OnDestroy()
    {
        NGUITools.DestroyChildren(itemRoot01.transform);
        m_MoneyLabel = null;
        m_DecomposeLabel = null;
        m_ScrollView = null;
        m_Grid = null;
        m_DecomposeBtn = null;
        itemRoot01 = null;
        m_SelectList.Clear();
        m_CacheSelectList.Clear();
        m_ShowItemList.Clear();
        OnDisable();
    }
    private void Init()
    {
        // Parent node that holds spare pooled slot objects for NGUITools.HideChildren and
        // GetChild.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        AttributeList tAttrlist = GetAttrList();
        m_ScrollView = tAttrlist.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid = tAttrlist.m_lstGameObj[1].GetComponent<UIGrid>();
        m_title = this.CheckAndAddComp<UICommonTitle>(tAttrlist.m_lstGameObj[2]);
        m_title.Init(593,true,false, Shark.MONEYTYPE.MONEYTYPE_BAOSHI, Shark.MONEYTYPE.MONEYTYPE_LINGQI, Shark.MONEYTYPE.MONEYTYPE_YINLIANG);

        m_EffectPoint = tAttrlist.m_lstGameObj[3];
        m_ItemPrefab = tAttrlist.m_lstGameObj[4];
        //item预制体
        m_MaskBg = tAttrlist.m_lstGameObj[5];
        m_DownArrow = tAttrlist.m_lstGameObj[6];
        m_UpArrrow = tAttrlist.m_lstGameObj[7];

        m_MoneyLabel = tAttrlist.m_lstLabel[0];
        m_DecomposeLabel = tAttrlist.m_lstLabel[1];

        m_DecomposeBtn = tAttrlist.m_lstUIButton[0];
        m_SkillBtn = tAttrlist.m_lstUIButton[2];
        m_TalentBtn = tAttrlist.m_lstUIButton[3];
        m_FragBtn = tAttrlist.m_lstUIButton[4];
        m_ShowAllBtn = tAttrlist.m_lstUIButton[5];
        m_SelectAllBtn = tAttrlist.m_lstUIButton[6];

        UIEventListener.Get(m_DecomposeBtn.gameObject).onClick = DecomposeBtnOnClick;
        // Button indices 1, 7 and 8 are wired here without being stored in fields.
        tAttrlist.m_lstUIButton[1].onClick.Add(new EventDelegate(UpArrowOnClick));
        tAttrlist.m_lstUIButton[7].onClick.Add(new EventDelegate(DownArrowOnClick));
        m_SkillBtn.onClick.Add(new EventDelegate(ShowSkill));
        m_TalentBtn.onClick.Add(new EventDelegate(ShowTalent));
        m_FragBtn.onClick.Add(new EventDelegate(ShowFrag));
        m_ShowAllBtn.onClick.Add(new EventDelegate(ShowAll));
        tAttrlist.m_lstUIButton[8].onClick.Add(new EventDelegate(ShowTelvarelYanDan));

        UIEventListener.Get(tAttrlist.m_lstUIButton[6].gameObject).onClick = SelectAllBtn;
        // The child named "True" is the check mark; its active state is what the select-all
        // handler reads as the toggle state.
        m_CheckSprit = m_SelectAllBtn.gameObject.transform.Find("True").gameObject;
    }

    private void InitItemList()//更新物品栏列表
    {
        // Runs before the slots are rebuilt, so the total first reflects the existing selection;
        // later calls in the loop update it.
        UpdateSelectMoney();
        List<CItem> tList = m_ShowItemList;
        this.WarPetData.SortFenJieItem(tList);
        NGUITools.HideChildren(m_Grid, itemRoot01);
        int nCount = tList.Count;
        // Always walks all 60 slots: slots with an index below the item count get an item, the
        // rest are cleared with ChangeItem(null).
        for (int i = 0; i < BAGCOUNT; i++)
        {
            GameObject itemObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemPrefab);
            UIItemCtrl info = this.CheckAndAddComp<UIItemCtrl>(itemObj);
            if (i < nCount)
            {
                if (bSeletBtnAll)
                {
                    if (!m_SelectList.Contains(info))
                        m_SelectList.Add(info);
                }
                info.ChangeItem(tList[i], bitNum);
                UIEventListener.Get(itemObj).onClick = OnSelectItem;

                // When the data reports experience pills, every slot whose table Type equals
                // Type_TelvarelYanDan is auto-selected, even without select-all.
                if(WarPetData.HasWarPetTelvarelYanDan())
                {
                    var warPetDecompose = DataInstance<Tab_WarPetItemDecompose>.Instance.GetDataById(info.Item.ItemId);
                    if (warPetDecompose != null)
                    {
                        if (warPetDecompose.Type == (int)WarPetItemType.Type_TelvarelYanDan)
                        {
                            if (!m_SelectList.Contains(info))
                                m_SelectList.Add(info);
                            info.SetSelect(true);
                            UpdateSelectMoney();
                        }
                    }
                }
            }
            else
            {
                info.ChangeItem(null);
            }
        }
        // Marks all slots gathered above as selected; the list already contains them, so only the
        // visual state and total change.
        if(bSeletBtnAll)
        {
            SelectAllBtn();
        }

        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }

    /// <summary>
    /// Recomputes the total after each slot; only the final call matters for the label.
    /// </summary>
    private void SelectAllBtn()
    {
        for (int i = 0; i < m_SelectList.Count; i++)
        {
            m_SelectList[i].SetSelect(true);
            UpdateSelectMoney();
        }
    }

    /// <summary>
    /// Each selected slot contributes the table Decompose value times its item count, e.g.
    /// Decompose 5 with a stack of 3 adds 15; the decompose button is enabled only when the sum is
    /// above zero.
    /// </summary>
    private void UpdateSelectMoney()
    {
        int _perCount = 0;
        m_Exp = 0;
        for (int i = 0; i < m_SelectList.Count; i++)
        {
            UIItemCtrl _itemCtrl = m_SelectList[i];
            var warPetDecompose = DataInstance<Tab_WarPetItemDecompose>.Instance.GetDataById(_itemCtrl.Item.ItemId);
            if(warPetDecompose != null)
            {
                _perCount = warPetDecompose.Decompose *_itemCtrl.Item.ItemCount;
            }
            m_Exp += _perCount;
        }
        // The int total widens to long for formatting.
        m_MoneyLabel.text = GetMoneyBigCount(m_Exp);

        m_DecomposeBtn.isEnabled = m_Exp > 0;
    }

    /// <summary>
    /// Picks the largest threshold the value reaches and divides with integer truncation, then
    /// appends a dictionary suffix. For example, 2,500,000 reaches the 1,000,000 branch, which
    /// divides by 10,000, giving "250" plus its suffix. Values below 1,000,000 are returned as
    /// plain digits.
    /// </summary>
    public static string GetMoneyBigCount(long nMoney)
    {
        if (nMoney / 10000000000000000 > 0)
        {
            nMoney = nMoney / 10000000000000000;
            return nMoney.ToString() + StrDictionary.GetClientDictionaryString("#{FJJ_68444}");
        }
        else if (nMoney / 1000000000000 > 0)
        {
            nMoney = nMoney / 1000000000000;
            return nMoney.ToString() + StrDictionary.GetClientDictionaryString("#{FJJ_68445}");
        }
        else if (nMoney / 100000000 > 0)
        {
            nMoney = nMoney / 100000000;
            return nMoney.ToString() + StrDictionary.GetClientDictionaryString("#{FJJ_68446}");
        }
        else if (nMoney / 1000000 > 0)
        {
            nMoney = nMoney / 10000;
            return nMoney.ToString() + StrDictionary.GetClientDictionaryString("#{FJJ_68447}");
        }
        else
        {
            return nMoney.ToString();
        }
    }

    /// <summary>
    /// Toggles one slot in and out of the selection, then syncs the select-all check and the total.
    /// </summary>
    private void OnSelectItem(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        UIItemCtrl info = this.CheckAndAddComp<UIItemCtrl>(go);
        if (info == null) return;
        if (info.Item == null) return;
        // Slots with a negative GUID are ignored and cannot be selected.
        if (info.Item.ItemGuid < 0) return;
        if (info.IsSelect)
        {
            m_SelectList.Remove(info);
            info.SetSelect(false);
        }
        else
        {
            if (!m_SelectList.Contains(info))
            {
                m_SelectList.Add(info);
            }
            info.SetSelect(true);
        }
        // The check turns on once the selection is at least as large as the shown list, e.g. 4 of
        // 4 items.
        bool bSelectAll = m_SelectList.Count >= m_ShowItemList.Count ? true : false;
        m_CheckSprit.SetActive(bSelectAll);
        bSeletBtnAll = bSelectAll;
        UpdateSelectMoney();
    }
    void ShowFrag()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        ShowListItem(WarPetItemType.Type_Frag);
    }
    void ShowAll()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        ShowListItem(WarPetItemType.Type_All);
    }
    void ShowSkill()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        ShowListItem(WarPetItemType.Type_Skill);
    }
    void ShowTalent()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        ShowListItem(WarPetItemType.Type_Talent);
    }
    void ShowTelvarelYanDan()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        ShowListItem(WarPetItemType.Type_TelvarelYanDan);
    }

    /// <summary>
    /// Rebuilds the shown list for one tab and drops the whole selection before redrawing. Type_All
    /// matches none of the branches, so every item is kept. Each other tab keeps only the items
    /// whose table Type equals its literal code.
    /// </summary>
    void ShowListItem(WarPetItemType vType)
    {
        var itemList = WarPetData.GetDecomposeItemList();
        m_ShowItemList.Clear();
        m_SelectList.Clear();
        for(int i = 0;i < itemList.Count;i++)
        {
            Tab_WarPetItemDecompose decomposeData = DataInstance<Tab_WarPetItemDecompose>.Instance.GetDataById(itemList[i].ItemId);
            if (vType == WarPetItemType.Type_Frag)     //碎
            {
                if(decomposeData.Type != 3)
                {
                    continue;
                }
            }
            else if(vType == WarPetItemType.Type_Talent)
            {
                if (decomposeData.Type != 1)
                {
                    continue;
                }
            }
            else if(vType == WarPetItemType.Type_Skill)
            {
                if (decomposeData.Type != 2)
                {
                    continue;
                }
            }
            else if(vType == WarPetItemType.Type_TelvarelYanDan)
            {
                if (decomposeData.Type != 4)
                {
                    continue;
                }
            }

            m_ShowItemList.Add(itemList[i]);
        }
        // The list from GetDecomposeItemList goes back to RecycleDItemLst once the matching items
        // are copied.
        WarPetData.RecycleDItemLst(itemList);
        SetContainName(vType);

        // Collapses the mask and resets the arrows so the drop-down is closed after a tab is
        // picked.
        m_MaskBg.SetActive(false);
        m_DownArrow.SetActive(false);
        m_UpArrrow.SetActive(true);

        InitItemList();
    }

    /// <summary>
    /// Shows the caption for the chosen tab; ids are looked up in the client dictionary.
    /// </summary>
    private void SetContainName(WarPetItemType vType)
    {
        int nId = 0;
        switch (vType)
        {
            case WarPetItemType.Type_All:
                nId = 30008091;
                break;
            case WarPetItemType.Type_Frag:
                nId = 30008092;
                break;
            case WarPetItemType.Type_Talent:
                nId = 30008093;
                break;
            case WarPetItemType.Type_Skill:
                nId = 30008094;
                break;
            case WarPetItemType.Type_TelvarelYanDan:
                nId = 30008098;
                break;
        }
        UIManager.SetLabel(m_DecomposeLabel, StrDictionary.GetClientDictionaryString(nId));
    }

    /// <summary>
    /// Does nothing with an empty selection. If HaveGoodQuality reports true, the player must
    /// confirm in an OK/Cancel box before the request goes out.
    /// </summary>
    void DecomposeBtnOnClick(GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        if (m_SelectList.Count == 0) return;
        if (WarPetData.HaveGoodQuality(m_SelectList))
        {
            string tStr = StrDictionary.GetClientDictionaryString("#{30008112}", WarPetData.GetGoodItem(m_SelectList));
            string tTitle = StrDictionary.GetClientDictionaryString("#{3546}");
            MessageBoxLogic.OpenOKCancelBox(tStr, tTitle, ClickOk);
        }
        else
        {
            SendMsg();
        }
    }

    /// <summary>
    /// On confirmation, sends CG_Level2PwdShow first and then the decompose request.
    /// </summary>
    void ClickOk()
    {
        CG_Level2PwdShow msg = new CG_Level2PwdShow();
        NetworkSystem.Instance.SendMessage(msg);
        SendMsg();
    }

    /// <summary>
    /// Collects the GUID of each selected slot into one CG_DecomposeWarPetItem message.
    /// </summary>
    void SendMsg()
    {
        List<Int64> ItemGuidList = new List<Int64>();
        for (int i = 0; i < m_SelectList.Count; i++)
        {
            // Set once per selected item; the value ends up as 0.5 whenever at least one item is
            // selected.
            GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = (float)0.5;
            ItemGuidList.Add(m_SelectList[i].Item.ItemGuid);
        }

        CG_DecomposeWarPetItem msg = new CG_DecomposeWarPetItem();
        msg.DecomposeList.AddRange(ItemGuidList);
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Redraws the grid first, then plays a per-slot effect on the selected slots, a panel effect,
    /// and a one-second reversed alpha tween that closes the UI when it finishes. Without a
    /// TweenAlpha component the panel stays open.
    /// </summary>
    private void OnDecomposeSuccess()
    {
        InitItemList();
        for (int i = 0; i < m_SelectList.Count; i++)
        {
            // The per-slot effect is skipped only when mission flag 362 is set and the item
            // quality is 4 or more; the sound plays for each slot regardless.
            if (!GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)362) || m_SelectList[i].Item.GetQuality() < 4)  // 设置自动分解不制作特效
            {
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_shenpu_07_tunshi", m_SelectList[i].gameObject, 0, "WS_UI_shenpu_07_tunshi", 1000, null, false);
            }
            GameManager.gameManager.SoundManager.PlaySoundEffect(23051, 1.0f);
        }
        EffectManager.Instance.CreateEffect("WSUIEffect/WS_ui_shenwen_06", m_EffectPoint, 0, "WS_ui_shenwen_06", 1000, null, false);
        TweenAlpha _ta = gameObject.GetComponent<TweenAlpha>();
        if (_ta != null)
        {
            _ta.duration = 1.0f;
            _ta.SetOnFinished(OnCloseBtnClick);
            _ta.PlayReverse();
        }
    }

    public void OnCloseBtnClick()
    {
        // Fires the update event before closing so listeners can refresh after the decomposition.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateInfoAfterLingBaoDecompose);
        UIManager.CloseUI(UIInfo.WarPetDecomposeUI);
    }

    /// <summary>
    /// Toggles select-all by the check mark's state. Turning it off clears the selection and total.
    /// Turning it on only sets the flag, and the InitItemList call below then selects every filled
    /// slot.
    /// </summary>
    void SelectAllBtn(GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        if (m_CheckSprit.activeSelf)
        {
            m_CheckSprit.SetActive(false);

            bSeletBtnAll = false;
            m_SelectList.Clear();
            UpdateSelectMoney();
        }
        else
        {
            m_CheckSprit.SetActive(true);
            bSeletBtnAll = true;
        }
        InitItemList();
    }

    void DownArrowOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        m_MaskBg.SetActive(false);
        m_DownArrow.SetActive(false);
        m_UpArrrow.SetActive(true);
    }

    /// <summary>
    /// Opens the tab drop-down by showing the mask and swapping the arrow icons; DownArrowOnClick
    /// reverses this.
    /// </summary>
    void UpArrowOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        m_MaskBg.SetActive(true);
        m_DownArrow.SetActive(true);
        m_UpArrrow.SetActive(false);
    }

}
