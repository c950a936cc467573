/*
 * Holds the nine TianJiOption cells and shows the outcome of a confirmed item. Each opened cell
 * shows either the confirmed item or the filler reward, depending on whether it is the prize
 * position. Open draws the stored state, and OpenCell animates one newly opened cell.
 */
using Shark;
using UnityEngine;

//款像盒卡片界面
public class TianJiOptionPanel : ComponentBase
{
    private TianJiOption[] m_Options = new TianJiOption[9];

    private int m_ItemID;
    private int m_FillerId;
    private int m_ItemNumber;
    private int m_FillerNumber;
    private int[] m_CellState;

    private void InitInspector()
    {
        AttributeList tmpAttrList = GetAttrList();
        tmpAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));

        for (int i = 0; i < 9; ++i)
        {
            m_Options[i] = CheckAndAddComp<TianJiOption>(tmpAttrList.m_lstGameObj[i]);
        }
    }

    public override void Awake()
    {
        InitInspector();
        OnEnable();
        Start();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    void Start()
    {

    }

    public override void OnEnable()
    {

    }

    public override void OnDisable()
    {

    }

    /// <summary>
    /// A cellState of 0 leaves a cell locked; any other value opens it, showing the prize when its
    /// index equals winIndex and the filler otherwise. For example, with winIndex 4 and cells 4 and
    /// 7 opened, cell 4 shows the prize and cell 7 the filler.
    /// </summary>
    public void Open(int itemId, int itemNumber, int fillerId, int fillerNumber, int[] cellState, int winIndex, int money, int moneyType)
    {
        UIAnimationUtil.AddPopUIAnimation(UIAnimationUtil.UiPopAnimationType.Center, gameObject);
        m_ItemID = itemId;
        m_FillerId = fillerId;
        m_ItemNumber = itemNumber;
        m_FillerNumber = fillerNumber;
        m_CellState = cellState;
        for (int i = 0; i < 9; ++i)
        {
            m_Options[i].Init(i, money, moneyType);
            if (cellState[i] == 0)
            {
                m_Options[i].SetLock();
            }
            else
            {
                m_Options[i].SetUnlock(winIndex == i ? m_ItemID : m_FillerId, winIndex == i ? m_ItemNumber : m_FillerNumber);
            }
        }
    }

    private void OnClickClose()
    {
        SetRootObjActive(false);
    }

    /// <summary>
    /// Uses the ids stored by the last Open, so Open must have run first.
    /// </summary>
    public void OnEvent_TianJiBaoHe_OpenCell(int index, bool win)
    {
        m_Options[index].PlayUnlockAnim(win ? m_ItemID : m_FillerId, win ? m_ItemNumber : m_FillerNumber, win);
    }
}
