/*
 * Lets the player pick JieYuan bag items and asks the server to break them down. Awake wires the
 * inspector, loads the saved quality mask (raised to at least 2), registers the decompose-success
 * event and builds the grid. InitDecomposePanel always creates BAGCOUNT slots named by index: the
 * first ones show candidates from GetDecomposeItemList, selected when CanDecomposeUnit allows, and
 * the rest stay empty. Selection lives in m_SelectStateDic, keyed by slot index, and
 * m_SelectItemList, holding the units; both must change together. On the success event the grid is
 * rebuilt, feedback plays, and the panel closes two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Shark;

public class JieYuanDecomposeUI : ComponentBase
{
    private JieYuanData JieYuanData
    {
        get { return GameManager.gameManager.PlayerDataPool.JieYuanData; }
    }

    #region var
    private UILabel m_TipLabel;
    private UILabel m_MoneyLabel;
    private UILabel m_DecomposeMaskLabel;

    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;

    private GameObject m_DecomposeMaskPanel;

    private GameObject m_ItemPrefab;

    private UIButton m_DecomposeBtn;
    /// <summary>
    /// Number of slots the grid always gets. Candidates beyond this count are not shown and cannot
    /// be selected.
    /// </summary>
    private const int BAGCOUNT = 240;
    /// <summary>
    /// Container node created once in InitInspector, then passed with the item prefab to
    /// NGUITools.GetChild for every slot.
    /// </summary>
    private GameObject itemRoot01;

    private GameObject m_Arrow;
    private GameObject m_ArrowOpened;

    
    private GameObject m_DecomposeEffectPoint;
    /// <summary>
    /// Used both as the effect key and, after the "WSUIeffect/" folder prefix, as the effect path.
    /// </summary>
    private string DECOMPOSE_EFFECT_NAME = "WS_UI_jieyuan_06_fenjie";

    // 分解选中道具状态记录<索引index, 是否选中>
    private Dictionary<int, bool> m_SelectStateDic = new Dictionary<int, bool>();
    // 分解选中道具记录
    private List<SMDJieYuanItemUnit> m_SelectItemList = new List<SMDJieYuanItemUnit>();
    // 一键分解选中道具品质
    private int MaskQuily = (int)EJieYuanQuality.EJieYuanQuality_2;
    // 是否自动分解
    private bool m_AutoDecomposeFlag = false;
    #endregion

    /// <summary>
    /// Inspector slots are fixed by index. Game objects 4–7 are the quality option buttons; their
    /// object names must parse to a quality from 2 to 5 for OnDecomposeMaskBtnClick to act on them.
    /// </summary>
    private void InitInspector()
    {
        var list = this.GetAttrList();
        var goList = list.m_lstGameObj;
        var labelList = list.m_lstLabel;
        var btnList = list.m_lstUIButton;

        this.m_TipLabel = labelList[0];
        this.m_MoneyLabel = labelList[1];
        this.m_DecomposeMaskLabel = labelList[2];

        this.m_ScrollView = goList[0].GetComponent<UIScrollView>();
        this.m_Grid = goList[1].GetComponent<UIGrid>();

        this.m_DecomposeMaskPanel = goList[2];

        this.m_ItemPrefab = goList[3];
        this.m_DecomposeBtn = btnList[0];
        // Only created when absent, so repeated calls do not add extra container nodes.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);

        btnList[0].onClick.Add(new EventDelegate(OnDecomposeBtnClick));
        btnList[1].onClick.Add(new EventDelegate(OnCloseBtnClick));
        btnList[2].onClick.Add(new EventDelegate(OnShowDecomposeMaskPanelBtnClick));
        btnList[3].onClick.Add(new EventDelegate(OnCloseDecomposeMaskPanelBtnClick));

        UIEventListener.Get(goList[4]).onClick = OnDecomposeMaskBtnClick;
        UIEventListener.Get(goList[5]).onClick = OnDecomposeMaskBtnClick;
        UIEventListener.Get(goList[6]).onClick = OnDecomposeMaskBtnClick;
        UIEventListener.Get(goList[7]).onClick = OnDecomposeMaskBtnClick;

        // 一键分解切换图标
        this.m_Arrow = goList[8];
        this.m_ArrowOpened = goList[9];
        this.m_DecomposeEffectPoint = goList[10];
    }

    public override void Awake()
    {
        this.InitInspector();

        // Stored masks below 2 are raised to 2 and written back, so the saved preference and
        // MaskQuily agree.
        if (PlayerPreferenceData.JieYuanDecomposeMask < 2)
        {
            PlayerPreferenceData.JieYuanDecomposeMask = 2;
        }
        MaskQuily = PlayerPreferenceData.JieYuanDecomposeMask;

        m_DecomposeMaskPanel.SetActive(false);
        m_Arrow.SetActive(false);
        m_ArrowOpened.SetActive(true);

        m_TipLabel.text = StrDictionary.GetClientDictionaryString(25504);

        // OnEnable is called explicitly so the success handler is registered before the panel is
        // built.
        OnEnable();
        this.Start();
    }

    private void Start()
    {
        this.InitDecomposePanel();
        this.UpdateMoneyLabel();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_JieYuanDecomposeSuccess, OnDecomposeSuccess);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JieYuanDecomposeSuccess, OnDecomposeSuccess);
    }

    public override void OnDestroy()
    {
        this.m_TipLabel = null;
        this.m_MoneyLabel = null;
        this.m_DecomposeMaskLabel = null;

        this.m_ScrollView = null;
        this.m_Grid = null;

        this.m_DecomposeMaskPanel = null;

        this.m_ItemPrefab = null;
        this.m_DecomposeBtn = null;

        this.itemRoot01 = null;

        this.m_SelectStateDic.Clear();
        this.m_SelectItemList.Clear();

        this.OnDisable();
    }

    /// <summary>
    /// Rebuilding the panel reloads candidates from the current bag and drops every previous
    /// selection. It then plays the sound and the effect at the effect point, and closes the panel
    /// through the coroutine.
    /// </summary>
    private void OnDecomposeSuccess()
    {
        this.InitDecomposePanel();

        GameManager.gameManager.SoundManager.PlaySoundEffect(23050, 1);
        EffectManager.Instance.CreateEffect("WSUIeffect/" + DECOMPOSE_EFFECT_NAME, this.m_DecomposeEffectPoint, 0, DECOMPOSE_EFFECT_NAME, 2000, null, false);
        this.AddAndProcessCoroutine(CloseUI());
    }

    IEnumerator CloseUI()
    {
        // The two-second wait gives the effect time to play before OnCloseBtnClick closes the
        // panel.
        yield return new WaitForSeconds(2);
        OnCloseBtnClick();
    }

    /// <summary>
    /// Both selection stores are cleared before refilling, because ResetDecomposeUnit uses
    /// Dictionary.Add, which throws on an index that is already present. Each slot object is named
    /// by its index so that the click handler can find its state. Empty slots get a null item and
    /// no click handler.
    /// </summary>
    private void InitDecomposePanel()
    {
        ComponentTools.DestroyChildrenComponents(m_Grid.transform, this);
        this.m_SelectStateDic.Clear();
        this.m_SelectItemList.Clear();

        var list = this.GetDecomposeItemList();
        var listCount = list.Count;
        for (int i = 0; i < BAGCOUNT; i++)
        {
            GameObject itemGo = NGUITools.GetChild(this.m_Grid.gameObject, itemRoot01, m_ItemPrefab);
            itemGo.name = i.ToString();
            if (i < listCount)
            {
                var itemScript = this.CheckAndAddComp<JieYuanItemCtrl>(itemGo);
                if (itemScript != null)
                {
                    var unit = list[i];
                    // A negative result shows the unit unselected; any other result shows it
                    // already selected for decomposing.
                    var result = this.CanDecomposeUnit(unit);
                    if (result < 0)
                    {
                        this.ResetDecomposeUnit(i, itemGo.transform, unit, false);
                    }
                    else
                    {
                        this.ResetDecomposeUnit(i, itemGo.transform, unit, true);
                    }

                    UIEventListener.Get(itemGo).onClick = OnDecomposeItemClick;
                }
            }
            else
            {
                var itemScript = this.CheckAndAddComp<JieYuanItemCtrl>(itemGo);
                if (itemScript != null)
                {
                    itemScript.ChangeItem(null, true);
                }
            }
        }

        this.m_Grid.Reposition();
        this.m_ScrollView.ResetPosition();

        // Text 1663027 is shown with the current mask quality's name filled in.
        UIManager.SetLabel(this.m_DecomposeMaskLabel, StrDictionary.GetClientDictionaryString(1663027, Utils.GetQualityName(MaskQuily)));
    }

    /// <summary>
    /// The decompose button is enabled only while at least one unit is selected. The Decompose
    /// values of the selected units are summed, skipping null units, missing rows and negative
    /// values. The label shows the value returned by SetMoneyCount in one colour, followed by
    /// "+sum" in another when the sum is positive. For example, 500 with selected values 30 and 20
    /// reads "500+50".
    /// </summary>
    private void UpdateMoneyLabel()
    {
        m_DecomposeBtn.isEnabled = m_SelectItemList.Count != 0;

        var nMoneyAdd = 0;
        for (int i = 0; i < this.m_SelectItemList.Count; ++i)
        {
            var unit = this.m_SelectItemList[i];
            if (unit == null)
            {
                continue;
            }

            var tab = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(unit.Id);
            if (tab == null)
            {
                continue;
            }

            var nDecompose = tab.Decompose;
            if (nDecompose < 0)
            {
                continue;
            }

            nMoneyAdd += nDecompose;
        }

        var nMoney = GameManager.gameManager.PlayerDataPool.JieYuanData.SetMoneyCount();
        UIManager.SetLabel(this.m_MoneyLabel, ChatTool.SetTextColor("[FBFFFF]", nMoney + ChatTool.SetTextColor("[34BA45]", nMoneyAdd > 0 ? "+"+ nMoneyAdd : "")));
    }

    /// <summary>
    /// Sets the slot's item and highlight, records the state under the slot index, and adds the
    /// unit to the list only when it is selected, keeping the two stores in step.
    /// </summary>
    private void ResetDecomposeUnit(int index, Transform trans, SMDJieYuanItemUnit vUnit, bool bSelect)
    {
        var script = this.CheckAndAddComp<JieYuanItemCtrl>(trans.gameObject);
        if (script == null)
        {
            return;
        }

        script.ChangeItem(vUnit, true);
        script.SetSelect(bSelect);

        this.m_SelectStateDic.Add(index, bSelect);

        if (bSelect)
        {
            this.m_SelectItemList.Add(vUnit);
        }
    }

    /// <summary>
    /// Returns -1 when the unit has no base row or its quality is above the mask. Component-0 units
    /// return 1 whatever their quality.
    /// </summary>
    private int CanDecomposeUnit(SMDJieYuanItemUnit vUnit)
    {
        var tab = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit.Id);
        if (tab == null)
        {
            return -1;
        }

        if (tab.Component == (int)EJieYuanComponent.EJieYuanComponent_0)
        {
            return 1;
        }

        if (tab.Quality > MaskQuily)
        {
            return -1;
        }

        return 1;
    }

    private List<SMDJieYuanItemUnit> GetDecomposeItemList()
    {
        // 先按照品质排序
        List<SMDJieYuanItemUnit> listCopy = new List<SMDJieYuanItemUnit>();
        listCopy.AddRange(this.JieYuanData.BagList);
        listCopy.Sort(this.JieYuanData.CompareTo);
        // 特殊处理，幻界圣装需要成套保留
        List<SMDJieYuanItemUnit> listRetain = new List<SMDJieYuanItemUnit>();
        // For each component from 1 to 10, some bag items are held back from decomposing. If
        // something is equipped there, held back are bag items of that component whose SuitId is
        // above the equipped one's. If nothing is equipped there, every bag item of that component
        // is a candidate to hold back. In both cases only the first unit of each item id, in
        // sorted order, is held back.
        for (EJieYuanComponent component = EJieYuanComponent.EJieYuanComponent_1; component < EJieYuanComponent.EJieYuanComponent_11; component++)
        {
            if (this.JieYuanData.CheckEquip(component))
            {
                var unit = this.JieYuanData.GetJieYuanItemInEquipByComponent(component);
                if (unit == null)
                {
                    continue;
                }
                var tab = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(unit.Id);
                if (tab == null)
                {
                    continue;
                }
                var nComponent = tab.Component;
                // If the equipped item's own row has a component outside 1–10, nothing is held
                // back for this slot.
                if (nComponent < (int)EJieYuanComponent.EJieYuanComponent_1 || nComponent >= (int)EJieYuanComponent.EJieYuanComponent_11)
                {
                    continue;
                }
                List<int> ids = new List<int>();
                for (int j = 0; j < this.JieYuanData.BagList.Count; j++)
                {
                    var unitIn = listCopy[j];
                    if (unitIn == null)
                    {
                        continue;
                    }
                    var tabIn = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(unitIn.Id);
                    if (tabIn == null)
                    {
                        continue;
                    }
                    if (tabIn.Component == nComponent)
                    {
                        var nSuitIdIn = tabIn.SuitId;
                        if (nSuitIdIn > tab.SuitId)
                        {
                            // The ids list keeps just one unit per item id. For example, two bag
                            // units with the same id and a higher suit: the first is held back and
                            // the second stays a candidate.
                            if (!ids.Contains(unitIn.Id))
                            {
                                listRetain.Add(unitIn);
                                ids.Add(unitIn.Id);
                            }
                        }
                    }
                }
            }
            else
            {
                List<int> ids = new List<int>();
                for (int j = 0; j < this.JieYuanData.BagList.Count; j++)
                {
                    var unitIn = listCopy[j];
                    if (unitIn == null)
                    {
                        continue;
                    }
                    var tabIn = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(unitIn.Id);
                    if (tabIn == null)
                    {
                        continue;
                    }
                    if (tabIn.Component == (int)component)
                    {
                        if (!ids.Contains(unitIn.Id))
                        {
                            listRetain.Add(unitIn);
                            ids.Add(unitIn.Id);
                        }
                    }
                }
            }
        }

        List<SMDJieYuanItemUnit> list = new List<SMDJieYuanItemUnit>();
        for (int i = 0; i < listCopy.Count; i++)
        {
            var unit = listCopy[i];
            if (unit == null)
            {
                continue;
            }
            var tab = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(unit.Id);
            if (tab == null)
            {
                continue;
            }
            // Component-0 units are always candidates. Other units are dropped if their quality is
            // 6 or more, above the mask, or 5 with component 1 or a SuitId above 561, and also if
            // they are held back.
            if (tab.Component == (int)EJieYuanComponent.EJieYuanComponent_0)
            {
                list.Add(unit);
            }
            else
            {
                if (tab.Quality >= (int)EJieYuanQuality.EJieYuanQuality_6)
                {
                    continue;
                }

                if (tab.Quality > MaskQuily)
                {
                    continue;
                }

                if (tab.Quality == (int)EJieYuanQuality.EJieYuanQuality_5 && (tab.Component == (int)EJieYuanComponent.EJieYuanComponent_1 || tab.SuitId > 561))
                {
                    continue;
                }

                bool bRetain = false;
                for (int j = 0; j < listRetain.Count; j++)
                {
                    var unitIn = listRetain[j];
                    // Compared by reference, so only the exact held-back unit is excluded, not
                    // other units that share its Id.
                    if (unit == unitIn)
                    {
                        bRetain = true;
                        break;
                    }
                }
                if (bRetain)
                {
                    continue;
                }
                list.Add(unit);
            }
        }
        return list;
    }

    /// <summary>
    /// Sends the guids of every selected unit and changes nothing locally. The grid refreshes only
    /// when the success event arrives.
    /// </summary>
    public void OnDecomposeBtnClick()
    {
        if (this.m_SelectItemList.Count == 0)
        {
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);

        List<long> list = new List<long>();
        for (int i = 0; i < this.m_SelectItemList.Count; ++i)
        {
            var nGuid = this.m_SelectItemList[i].Guid;
            list.Add(nGuid);
        }

        var msg = new CG_DecomposeJieYuan_Ask();
        msg.List.AddRange(list);
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);

        UIManager.CloseUI(UIInfo.JieYuanDecomposeUI);
    }

    public void OnShowDecomposeMaskPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22001, 1);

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

    /// <summary>
    /// Closes the options panel first, then reads the quality from the clicked button's name. A
    /// name that is not a number, or a number outside 2–5, changes nothing. A valid pick is saved
    /// and the grid rebuilt, which resets selections to the new defaults.
    /// </summary>
    public void OnDecomposeMaskBtnClick(GameObject go)
    {
        m_DecomposeMaskPanel.SetActive(false);
        m_Arrow.SetActive(false);
        m_ArrowOpened.SetActive(true);

        var nIndex = -1;
        if (!int.TryParse(go.name, out nIndex))
        {
            return;
        }

        if (nIndex < 2 || nIndex > 5)
        {
            return;
        }
        
        MaskQuily = nIndex;
        PlayerPreferenceData.JieYuanDecomposeMask = MaskQuily;

        InitDecomposePanel();
        UpdateMoneyLabel();
    }

    /// <summary>
    /// The slot index comes from the object's name. Slots without a state entry, such as empty
    /// slots, are ignored, yet the sound still plays and the label still refreshes. A toggle flips
    /// both the highlight and the stored state. The unit is then added to the list, or its first
    /// equal entry is removed, keeping the list in step with the dictionary.
    /// </summary>
    public void OnDecomposeItemClick(GameObject go)
    {
        var nIndex = -1;

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);

        if (int.TryParse(go.name, out nIndex))
        {
            if (this.m_SelectStateDic.ContainsKey(nIndex))
            {
                var isSelect = this.m_SelectStateDic[nIndex];
                var itemScript = this.CheckAndAddComp<JieYuanItemCtrl>(go);
                if (itemScript != null)
                {
                    itemScript.SetSelect(!isSelect);
                    this.m_SelectStateDic[nIndex] = !isSelect;

                    // 储存SMDJieYuanUnit
                    var unit = itemScript.GetJieYuanItem();
                    if (this.m_SelectStateDic[nIndex])
                    {
                        this.m_SelectItemList.Add(unit);
                    }
                    else
                    {
                        this.m_SelectItemList.Remove(unit);
                    }
                }
            }
        }

        // Recomputes the money preview and the button state after every click.
        this.UpdateMoneyLabel();
    }
}
