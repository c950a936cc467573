/*
 * Shows the current season's ZhanJia bag items in a fixed 240-slot grid and lets the player pick
 * which ones to send to the server for decomposition. Awake wires the controls, restores the saved
 * quality limit, registers the success event and does the first fill. InitDecomposePanel rebuilds
 * every slot and preselects items through CanDecomposeUnit. It records each choice both in
 * m_SelectStateDic, keyed by slot index, and in m_SelectItemList. UpdateMoneyLabel turns the
 * selected items into two gain previews, slot clicks toggle the two selection stores, and the
 * decompose button sends the selected GUIDs. The success event rebuilds the grid, plays an effect
 * and closes the UI a second later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Shark;
using System;

public class ZhanJiaDecomposeUI : ComponentBase
{
    private string DECOMPOSE_EFFECT_NAME = "WS_ui_shenwen_06";

    private UILabel m_TipLabel;
    private UILabel m_MoneyLabel;
    private UILabel m_MoneyLabel2;
    private UILabel m_DecomposeMaskLabel;
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private GameObject m_DecomposeMaskPanel;
    private GameObject m_ItemPrefab;
    private UIButton m_DecomposeBtn;
    private GameObject itemRoot01;
    private GameObject m_Arrow;
    private GameObject m_ArrowOpened;
    private GameObject m_DecomposeEffectPoint;

    private bool m_AutoDecomposeFlag = false;
    /// <summary>
    /// Highest quality that may be selected for decomposition; Awake and OnDecomposeMaskBtnClick
    /// keep it between 2 and 5 and mirror it into PlayerPreferenceData.
    /// </summary>
    private int MaskQuily = 2;
    /// <summary>
    /// Number of slots always created; items past this count get no slot.
    /// </summary>
    private const int BAGCOUNT = 240;
    ZhanJiaData ZhanJiaData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ZhanJiaData;
        }
    }

    /// <summary>
    /// Slot index to selected state; only slots holding an item get an entry, so clicks on empty
    /// slots are ignored.
    /// </summary>
    Dictionary<int, bool> m_SelectStateDic = new Dictionary<int, bool>();
    /// <summary>
    /// Items whose GUIDs are sent on decompose; every toggle updates this list together with
    /// m_SelectStateDic so the two stay in step.
    /// </summary>
    List<SMDShenWangEquip> m_SelectItemList = new List<SMDShenWangEquip>();

    /// <summary>
    /// Binds controls by position in the attribute lists, so the prefab's list order must match
    /// these indexes; gameObjects 4 to 7 are the quality buttons whose names must parse to 2..5.
    /// </summary>
    private void InitInspector()
    {
        AttributeList list = GetAttrList();

        var gameObjects = list.m_lstGameObj;
        var labels = list.m_lstLabel;
        var buttons = list.m_lstUIButton;

        m_TipLabel = labels[0];
        m_MoneyLabel = labels[1];
        m_DecomposeMaskLabel = labels[2];
        m_MoneyLabel2 = labels[3];

        m_ScrollView = gameObjects[0].GetComponent<UIScrollView>();
        m_Grid = gameObjects[1].GetComponent<UIGrid>();
        m_DecomposeMaskPanel = gameObjects[2];
        m_ItemPrefab = gameObjects[3];
        m_DecomposeBtn = buttons[0];
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        buttons[0].onClick.Add(new EventDelegate(OnDecomposeBtnClick));
        buttons[1].onClick.Add(new EventDelegate(OnCloseBtnClick));
        buttons[2].onClick.Add(new EventDelegate(OnShowDecomposeMaskPanelBtnClick));
        buttons[3].onClick.Add(new EventDelegate(OnCloseDecomposeMaskPanelBtnClick));

        UIEventListener.Get(gameObjects[4]).onClick = OnDecomposeMaskBtnClick;
        UIEventListener.Get(gameObjects[5]).onClick = OnDecomposeMaskBtnClick;
        UIEventListener.Get(gameObjects[6]).onClick = OnDecomposeMaskBtnClick;
        UIEventListener.Get(gameObjects[7]).onClick = OnDecomposeMaskBtnClick;

        m_Arrow = gameObjects[8];
        m_ArrowOpened = gameObjects[9];
        m_DecomposeEffectPoint = gameObjects[10];
    }

    public override void Awake()
    {
        InitInspector();
        // Saved limits below 2 are raised to 2, the lowest value the quality buttons accept.
        if (PlayerPreferenceData.ZhanJiaDecomposeMask < 2)
        {
            PlayerPreferenceData.ZhanJiaDecomposeMask = 2;
        }
        MaskQuily = PlayerPreferenceData.ZhanJiaDecomposeMask;
        m_DecomposeMaskPanel.SetActive(false);
        m_Arrow.SetActive(false);
        m_ArrowOpened.SetActive(true);
        // Called directly so event registration and the first grid fill happen as soon as the
        // component wakes.
        OnEnable();
        Start();
    }

    void Start()
    {
        InitDecomposePanel(true);
        UpdateMoneyLabel();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ZhanJiaDecomposeSuccess, OnDecomposeSuccess);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ZhanJiaDecomposeSuccess, OnDecomposeSuccess);
    }

    public override void OnDestroy()
    {
        m_TipLabel = null;
        m_MoneyLabel = null;
        m_MoneyLabel2 = null;
        m_DecomposeMaskLabel = null;
        m_ScrollView = null;
        m_Grid = null;
        m_DecomposeMaskPanel = null;
        m_ItemPrefab = null;
        m_DecomposeBtn = null;
        itemRoot01 = null;
        m_SelectStateDic.Clear();
        m_SelectItemList.Clear();
        // Unregisters the success handler when the component is destroyed.
        OnDisable();
    }

    // 分解成功的回调
    void OnDecomposeSuccess()
    {
        // Rebuild with isInit false, so the combat comparison in CanDecomposeUnit is skipped this
        // time.
        InitDecomposePanel(false);
        GameManager.gameManager.SoundManager.PlaySoundEffect(23050, 1);
        EffectManager.Instance.CreateEffect(@"WSUIeffect/" + DECOMPOSE_EFFECT_NAME, m_DecomposeEffectPoint, 0, DECOMPOSE_EFFECT_NAME, 1000, null, false);
        // The close is delayed one second so the decompose effect can be seen before the UI goes
        // away.
        AddAndProcessCoroutine(CloseUI());
    }

    IEnumerator CloseUI()
    {
        yield return new WaitForSeconds(1f);
        OnCloseBtnClick();
    }
    void InitDecomposePanel(bool isInit = false)
    {
        // Old slots and both selection stores are cleared first; otherwise the Dictionary.Add in
        // ResetDecomposeUnit would throw on a repeated index.
        ComponentTools.DestroyChildrenComponents(m_Grid.transform, this);
        m_SelectStateDic.Clear();
        m_SelectItemList.Clear();
        List<SMDShenWangEquip> allMenpaiEquip = GetDecomposeItemList();
        int menpaiEquipCount = 0;
        if (allMenpaiEquip != null)
            menpaiEquipCount = allMenpaiEquip.Count;
        // All 240 slots are built even when few items exist; each slot is named by its index, and
        // OnDecomposeItemClick parses that name later.
        for (int tempInt = 0; tempInt < BAGCOUNT; tempInt++)
        {
            GameObject tempDungeonGameObject = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemPrefab);
            tempDungeonGameObject.name = tempInt.ToString();
            if (tempInt < menpaiEquipCount)
            {
                ZhanJiaItemCtrl tempIBJBagItemCtrl = CheckAndAddComp<ZhanJiaItemCtrl>(tempDungeonGameObject, true);
                if (tempIBJBagItemCtrl != null)
                {
                    SMDShenWangEquip unit = allMenpaiEquip[tempInt];
                    // A negative result shows the item unselected but still lets the player click
                    // it.
                    int result = CanDecomposeUnit(unit, isInit);
                    if (result < 0)
                    {
                        ResetDecomposeUnit(tempInt, tempDungeonGameObject.transform, unit, false);
                    }
                    else
                    {
                        ResetDecomposeUnit(tempInt, tempDungeonGameObject.transform, unit, true);
                    }

                    UIEventListener.Get(tempDungeonGameObject).onClick = OnDecomposeItemClick;
                }
            }
            else
            {
                // Slots past the item count show nothing and get no click handler.
                ZhanJiaItemCtrl tempIBJBagItemCtrl = CheckAndAddComp<ZhanJiaItemCtrl>(tempDungeonGameObject, true);
                tempIBJBagItemCtrl.SetItem(null);
            }
        }
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
        UIManager.SetLabel(m_DecomposeMaskLabel, StrDictionary.GetClientDictionaryString(1663027, Utils.GetQualityName(MaskQuily)));
    }

    void UpdateMoneyLabel()
    {
        // The button is usable only while at least one item is selected.
        m_DecomposeBtn.isEnabled = m_SelectItemList.Count == 0 ? false : true;
        int exp = 0, expReal = 0;
        for (int i = 0; i < m_SelectItemList.Count; i++)
        {
            SMDShenWangEquip item = m_SelectItemList[i];
            if (item == null)
            {
                continue;
            }
            Tab_ShenWangZhanJiaEquip itemInfo = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(item.TabId);
            // ExpType 2 counts toward the practice total and any other type toward the main total.
            // Entries with negative Exp are skipped. For example, selected items with Exp 10 (type
            // 1) and 5 (type 2) show "+10" and "+5".
            if (itemInfo != null && itemInfo.Exp >= 0)
            {
                int tempExp = itemInfo.Exp;
                if (itemInfo.ExpType == 2)
                {
                    expReal += tempExp;
                }
                else
                {
                    exp += tempExp;
                }
            }
        }

        string strZhanJiaJiFen = this.ZhanJiaData.CurrIntegral.ToString();
        string strPracitceJiFen = this.ZhanJiaData.PracticeIntegral.ToString();//修炼积分
        // The green "+n" suffix appears only when the gain is positive, so an empty selection
        // shows just the current value.
        string strColor = ChatTool.SetTextColor("[FBFFFF]", strZhanJiaJiFen + ChatTool.SetTextColor("[34BA45]", exp > 0 ? "+" + exp : ""));
        string strColor2 = ChatTool.SetTextColor("[FBFFFF]", strPracitceJiFen + ChatTool.SetTextColor("[34BA45]", expReal > 0 ? "+" + expReal : ""));
        UIManager.SetLabel(m_MoneyLabel, strColor);
        UIManager.SetLabel(m_MoneyLabel2, strColor2);
    }

    void ResetDecomposeUnit(int index, Transform trans, SMDShenWangEquip vUnit, bool bSelect)
    {
        ZhanJiaItemCtrl tempDetailedComponentCtrl = CheckAndAddComp<ZhanJiaItemCtrl>(trans.gameObject, true);
        if (tempDetailedComponentCtrl == null)
            return;

        tempDetailedComponentCtrl.SetItem(vUnit);
        tempDetailedComponentCtrl.SetSelect(bSelect);
        // Add throws if the index is already present, so callers must clear the dictionary before
        // refilling.
        m_SelectStateDic.Add(index, bSelect);
        if (bSelect)
        {
            m_SelectItemList.Add(vUnit);
        }
    }

    /// <summary>
    /// 判断是否可分解
    /// </summary>
    /// <param name="vUnit"></param>
    /// <returns>
    /// -1：不可分解
    /// 1：可分解
    /// </returns>
    int CanDecomposeUnit(SMDShenWangEquip vUnit, bool isInit)
    {
        // An item with no table row is never preselected, and Component -1 is always preselected
        // whatever its quality. Quality above MaskQuily is excluded. On the first build only, the
        // item is kept if the type-2 item for the same component has combat at least equal to its
        // own. With mask 3, a quality-3 item and a type-2 item at combat 500, a combat of 400
        // gives 1 and a combat of 600 gives -1.
        var data = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vUnit.TabId);
        if (data == null)
        {
            return -1;
        }
        if (data.Component == -1)
        {
            return 1;
        }
        else if (data.Quality > MaskQuily)
        {
            return -1;
        }
        else
        {
            if (isInit)
            {
                var equip = ZhanJiaData.GetZhanJiaByComponent(ZhanJiaData.CurrSeasonId, 2, data.Component);
                if (equip == null)
                {
                    return -1;
                }
                else
                {
                    if (ZhanJiaData.GetEquipCombat(equip) < ZhanJiaData.GetEquipCombat(vUnit))
                    {
                        return -1;
                    }
                }
            }
            return 1;
        }
    }

    List<SMDShenWangEquip> GetDecomposeItemList()
    {
        // Returns null when the season has no type-1 list; InitDecomposePanel then treats the
        // count as zero.
        if (ZhanJiaData.GetSMDShenWangEquip(ZhanJiaData.CurrSeasonId, 1) == null)
            return null;
        List<SMDShenWangEquip> allEnfoEquip = new List<SMDShenWangEquip>();
        allEnfoEquip.AddRange(ZhanJiaData.GetSMDShenWangEquip(ZhanJiaData.CurrSeasonId, 1));
        // Sorting happens before filtering, so slot order follows ZhanJiaData.SortBagItem.
        allEnfoEquip.Sort(ZhanJiaData.SortBagItem);

        List<SMDShenWangEquip> result = new List<SMDShenWangEquip>();
        for (int i = 0; i < allEnfoEquip.Count; i++)
        {
            SMDShenWangEquip item = allEnfoEquip[i];
            if (item == null)
            {
                continue;
            }
            var itemData = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(item.TabId);
            if (itemData == null)
            {
                continue;
            }
            // Items with component 100 or 1 are never listed here.
            if (itemData.Component == 100 || itemData.Component == 1)
            {
                continue;
            }
            result.Add(item);
        }
        return result;
    }

    /// <summary>
    /// Every selected GUID goes in one message; the grid updates only when the success event
    /// arrives.
    /// </summary>
    public void OnDecomposeBtnClick()
    {
        if (m_SelectItemList.Count == 0)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        List<long> tmp = new List<long>();
        for (int i = 0; i < m_SelectItemList.Count; i++)
        {
            long guid = m_SelectItemList[i].Guid;
            tmp.Add(guid);
        }
        CG_DecomposeShenWangEquip send = new CG_DecomposeShenWangEquip();
        send.DecomposeList.AddRange(tmp);
        NetworkSystem.Instance.SendMessage(send);
    }

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        UIManager.CloseUI(UIInfo.ZhanJiaDecomposeUI);
    }

    public void OnShowDecomposeMaskPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22001, 1f);
        m_DecomposeMaskPanel.SetActive(true);
        m_Arrow.SetActive(true);
        m_ArrowOpened.SetActive(false);
    }

    public void OnCloseDecomposeMaskPanelBtnClick()
    {
        m_DecomposeMaskPanel.SetActive(false);
        m_Arrow.SetActive(false);
        m_ArrowOpened.SetActive(true);
    }

    public void OnDecomposeMaskBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        m_DecomposeMaskPanel.SetActive(false);
        m_Arrow.SetActive(false);
        m_ArrowOpened.SetActive(true);
        // The quality is read from the clicked button's name; names that don't parse, or values
        // outside 2..5, leave the limit unchanged.
        int index = -1;
        if (!Int32.TryParse(go.name, out index))
        {
            return;
        }
        if (index < 2 || index > 5)
        {
            return;
        }

        MaskQuily = index;
        PlayerPreferenceData.ZhanJiaDecomposeMask = MaskQuily;
        // Called with the default isInit false, so every listed item within the new quality limit
        // is preselected without the combat check.
        InitDecomposePanel();
        UpdateMoneyLabel();
    }

    public void OnDecomposeItemClick(GameObject go)
    {
        int index = -1;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        // Slot names are their indexes, so an unparsable name just skips the toggle; the label
        // still refreshes.
        if (Int32.TryParse(go.name, out index))
        {
            if (m_SelectStateDic.ContainsKey(index))
            {
                bool tempBool = m_SelectStateDic[index];
                ZhanJiaItemCtrl tempIBJBagItemCtrl = CheckAndAddComp<ZhanJiaItemCtrl>(go, true);
                if (tempIBJBagItemCtrl != null)
                {
                    tempIBJBagItemCtrl.SetSelect(!tempBool);
                    m_SelectStateDic[index] = !tempBool;

                    SMDShenWangEquip item = tempIBJBagItemCtrl.Item;
                    if (m_SelectStateDic[index])
                    {
                        m_SelectItemList.Add(item);
                    }
                    else
                    {
                        // List.Remove drops only the first matching item.
                        m_SelectItemList.Remove(item);
                    }
                }
            }
        }
        UpdateMoneyLabel();
    }
}
