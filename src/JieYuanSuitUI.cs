/*
 * Builds the JieYuan suit screen: one list entry per suit table row, plus a ten-slot view of the
 * selected suit's parts, its attribute tip and its combat power. Awake wires the inspector
 * objects, then creates the entries and selects the first one created. Each selection goes through
 * OnItemClick, which reads the suit ID back from the entry's name. It then swaps the highlighted
 * entry and calls ShowSuitPanel to refresh the tip, the parts and the power label.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.GlobeDefine;

public class JieYuanSuitUI : ComponentBase
{
    #region Prop
    private UIScrollView m_ScrollView = null;
    private UIScrollView m_AttrScrollView = null;

    private UIGrid m_Grid = null;

    private JieYuanSuitAttrTip m_SuitAttrTip = null;
    private GameObject m_SuitUnit = null;
    /// <summary>
    /// Ten slots indexed by part component number minus one; the lock, highlight and item arrays
    /// share that index.
    /// </summary>
    private GameObject[] m_LockGo = new GameObject[10];
    private GameObject[] m_HighlightGo = new GameObject[10];
    private JieYuanItemCtrl[] m_ItemCtrls = new JieYuanItemCtrl[10];

    private UILabel m_CombatPowerLabel = null;
    #endregion Prop

    #region Field
    /// <summary>
    /// Suit ID of the selected entry, or -1 before the first selection.
    /// </summary>
    private int m_LastIndex = -1;
    /// <summary>
    /// Entries keyed by suit ID, so OnItemClick can reach an entry from the ID parsed out of its
    /// name.
    /// </summary>
    private Dictionary<int, JieYuanSuitUnit> m_UnitList = new Dictionary<int, JieYuanSuitUnit>();
    #endregion Field

    #region Property

    private JieYuanData JieYuanData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.JieYuanData;
        }
    }
    #endregion Property

    #region Method
    public override void Awake()
    {
        InitInspector();

        InitSuitList();
    }

    public override void OnDestroy()
    {
        m_ScrollView = null;
        m_AttrScrollView = null;
        m_Grid = null;
        m_SuitAttrTip = null;
        m_SuitUnit = null;

        m_LockGo = null;
        m_HighlightGo = null;
        m_ItemCtrls = null;

        m_CombatPowerLabel = null;
    }

    /// <summary>
    /// Inspector初始化
    /// </summary>
    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();

        List<GameObject> lstGameObj = attrList.m_lstGameObj;
        List<UILabel> lstLabel = attrList.m_lstLabel;
        List<UIButton> lstButton = attrList.m_lstUIButton;

        // The attribute list runs as follows. Indices 0 to 4 hold the two scroll views, the grid,
        // the tip and the entry template. Ten lock objects follow at 5 to 14, ten highlights at 15
        // to 24 and ten item controls at 25 to 34.
        m_ScrollView = lstGameObj[0].GetComponent<UIScrollView>();
        m_AttrScrollView = lstGameObj[1].GetComponent<UIScrollView>();

        m_Grid = lstGameObj[2].GetComponent<UIGrid>();
        m_SuitAttrTip = CheckAndAddComp<JieYuanSuitAttrTip>(lstGameObj[3]);

        m_SuitUnit = lstGameObj[4];

        for (int index = 0; index < m_LockGo.Length; index++)
        {
            m_LockGo[index] = lstGameObj[5 + index];
        }
        for (int index = 0; index < m_HighlightGo.Length; index++)
        {
            m_HighlightGo[index] = lstGameObj[5 + m_LockGo.Length + index];
        }
        for (int index = 0; index < m_ItemCtrls.Length; index++)
        {
            m_ItemCtrls[index] = CheckAndAddComp<JieYuanItemCtrl>(lstGameObj[5 + m_LockGo.Length + m_HighlightGo.Length + index]);
        }

        m_CombatPowerLabel = lstLabel[0];

        // Button 0 closes the screen and button 1 opens the shop.
        lstButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        lstButton[1].onClick.Add(new EventDelegate(OnGetJieYuanBtnClick));
    }
    /// <summary>
    /// 套装列表初始化
    /// </summary>
    private void InitSuitList()
    {
        bool isFirst = true;
        List<Shark.Tab_JieYuanSuitInfo> copyData = new List<Shark.Tab_JieYuanSuitInfo>();
        List<Tab_JieYuanSuitInfo> listSuitData = Shark.DataInstance<Tab_JieYuanSuitInfo>.Instance.ListData;
        for (int i = 0; i < listSuitData.Count; i++)
        {
            copyData.Add(listSuitData[i]);
        }

        // Entries are added from the last table row to the first, so the first entry added, from
        // the last table row, is the one selected at once.
        for (int i = copyData.Count - 1; i >= 0; i--)
        {
            GameObject go = NGUITools.AddChild(m_Grid.gameObject, m_SuitUnit, false);
            Tab_JieYuanSuitInfo jieYuanSuitData = copyData[i];
            // The suit ID becomes the object name because OnItemClick parses it back to find the
            // entry and the suit.
            go.name = jieYuanSuitData.ID.ToString();
            JieYuanSuitUnit comp = CheckAndAddComp<JieYuanSuitUnit>(go);
            if (comp != null)
            {
                int suitEquipCount = JieYuanData.GetSuitEquipCount(jieYuanSuitData.ID);
                // The total shown is twice ActiveCount: with ActiveCount 3 and two parts held, the
                // label reads 2/6.
                int suitCount = jieYuanSuitData.ActiveCount * 2;
                int quality = jieYuanSuitData.Quailty;
                comp.SetJieYuanSuitUnit(jieYuanSuitData.Name, suitEquipCount, suitCount, quality);

                // Dictionary.Add throws on a repeated suit ID, so each ID must appear once in the
                // table.
                m_UnitList.Add(jieYuanSuitData.ID, comp);
                UIEventListener.Get(go).onClick = OnItemClick;
                if (isFirst)
                {
                    OnItemClick(go);
                    isFirst = false;
                }
            }
        }

        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }

    private void ShowSuitPanel(int nId)
    {
        m_SuitAttrTip.InitSuitAttr(nId, false);

        ShowSuitInfo(nId);

        ShowCombatPower(nId);

        m_AttrScrollView.ResetPosition();
    }

    private void ShowCombatPower(int nId)
    {
        m_CombatPowerLabel.text = JieYuanData.GetCombatPowerBySuit(nId).ToString();
    }

    private void ShowSuitInfo(int nId)
    {
        #region 先展示为不可装备
        // All ten slots are reset to locked first, so slots with no part in this suit stay locked.
        for (int index = 0; index < m_LockGo.Length; index++)
        {
            m_LockGo[index].SetActive(true);
            m_ItemCtrls[index].gameObject.SetActive(false);
            m_HighlightGo[index].SetActive(false);
        }
        #endregion


        #region 遍历查询该套装的所有配件
        List<int> Param = new List<int>();

        // Two passes run here: first the IDs of base rows whose SuitId matches are collected, then
        // each row is fetched again by ID and placed.
        List<Tab_JieYuanBase> listData = Shark.DataInstance<Tab_JieYuanBase>.Instance.ListData;

        for (int index = 0; index < listData.Count; index++)
        {
            int suiteId = listData[index].SuitId;
            if (suiteId == nId)
            {
                Param.Add(listData[index].ID);
            }
        }
        #endregion
        #region 根据所有的配件数据，进行各个部件的展示

        for (int index = 0; index < Param.Count; index++)
        {
            Tab_JieYuanBase tabdata = Shark.DataInstance<Tab_JieYuanBase>.Instance.GetDataById(Param[index]);
            if (null == tabdata)
            {
                continue;
            }
            int componentIndex = tabdata.Component;

            // Components 1 to 10 map to slots 0 to 9, and other values are skipped. If two parts
            // share a component, the later row takes the slot.
            if (componentIndex > 0 && componentIndex < 11)
            {
                int modifyIndex = componentIndex - 1;
                if (modifyIndex >= 0 && modifyIndex < m_LockGo.Length)
                {
                    m_LockGo[modifyIndex].SetActive(false);
                    m_ItemCtrls[modifyIndex].gameObject.SetActive(true);
                    m_ItemCtrls[modifyIndex].ChangeItem(Param[index], false);
                    // The highlight follows FindEquipItemById for this part ID.
                    m_HighlightGo[modifyIndex].SetActive(JieYuanData.FindEquipItemById(Param[index]));
                }
            }
        }
        #endregion
    }

    public void OnItemClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(Utils.SoundId.SoundUI, 1.0f);

        int index = -1;

        // Names that do not parse as an integer are ignored.
        if (int.TryParse(go.name, out index))
        {
            // SetClickState toggles, so the old entry is toggled off before the new one is toggled
            // on. Clicking the selected entry again toggles it off and back on, so it stays
            // selected.
            if (m_LastIndex >= 0)
            {
                m_UnitList[m_LastIndex].SetClickState();
            }

            m_UnitList[index].SetClickState();
            m_LastIndex = index;

            ShowSuitPanel(index);
        }
    }

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(Utils.SoundId.SoundCancel, 1.0f);
        UIManager.CloseUI(UINameConst.jieyuanSuitUI);
    }

    public void OnGetJieYuanBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(Utils.SoundId.SoundUI, 1.0f);
        // Event_OnDiamondTabSelect with 5 is fired inside the ShowUI callback whatever bSuccess
        // holds. This screen is closed straight after ShowUI is called.
        UIManager.ShowUI(UINameConst.diamondShopUI, delegate (bool bSuccess, object[] param)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 5);
        });
        UIManager.CloseUI(UINameConst.jieyuanSuitUI);
    }
    #endregion Method
}
