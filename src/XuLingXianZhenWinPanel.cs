/*
 * Shows the victory result of this copy scene from a GC_CopySceneEnd message. The time cost and
 * experience go into labels, the parent's countdown starts, and a coroutine sorts the rewards by
 * quality and reveals one every 0.2 s. Awake runs the setup steps in sequence; InitInspector is
 * the step that binds widgets and creates the display flags, root node and update timer. The
 * experience label is written by Update once a total is pending. MaskOnClck, reached from the mask
 * or from CountDownEnd, sends the regroup or exit request, cancels moves and closes the parent.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using Games.GlobeDefine;
using Games.LogicObj;
using System.Collections;
using Games.Item;

public class XuLingXianZhenWinPanel : CopyEndBasePanel
{
    #region Inspector变量
    public UIGrid m_Grid;
    public GameObject m_ItemCtrl;
    public UILabel m_TimeLabel;
    public UILabel m_ExitTime;
    public UILabel m_ExpNum;

    private GameObject itemRoot01;
    private bool m_bIsOnShowTelvarelHuaCount = false;
    #endregion Inspector变量
    #region 数据变量
    private long m_telvarelHuaSum;
    private long m_telvarelHuaCouter;
    #endregion 数据变量
    #region 属性变量
    Obj_MainPlayer vMainPlayer
    {
        get
        {
            return ObjManager.Instance.MainPlayer;
        }
    }
    #endregion 属性变量
    #region 初始化
    void InitVariables()
    {
    }
    /// <summary>
    /// Objects must be ordered grid, then slot template; labels must be ordered time, exit
    /// countdown, experience.
    /// </summary>
    void InitInspector()
    {
        AttributeList temp = GetAttrList();
        List<GameObject> nObjList = temp.m_lstGameObj;
        List<UILabel> nLabelList = temp.m_lstLabel;
        List<UIButton> nBtnList = temp.m_lstUIButton;

        this.m_Grid = nObjList[0].GetComponent<UIGrid>();
        this.m_ItemCtrl = nObjList[1];
        this.m_TimeLabel = nLabelList[0];
        this.m_ExitTime = nLabelList[1];
        this.m_ExpNum = nLabelList[2];
        bsm = Utils.GetBitNumOfItemShowTypeList(3701);
        if(itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Binding in InitInspector must finish before Init, which writes to m_TimeLabel and m_ExpNum
    /// and builds slots under m_Grid.
    /// </summary>
    public override void Awake()
    {
        InitVariables();
        InitInspector();
        OnEnable();
        Start();
    }

    void Start()
    {
    }

    public override void OnEnable()
    {
    }
    #endregion 初始化

    #region 辅助函数

    /// <summary>
    /// Applies a pending experience total once: the label shows m_telvarelHuaSum in full, then the
    /// flag is cleared so later ticks change nothing.
    /// </summary>
    public override void Update()
    {
        if(m_bIsOnShowTelvarelHuaCount)
        {
            m_telvarelHuaCouter = m_telvarelHuaSum;
            m_ExpNum.text = Utils.GetExpString(m_telvarelHuaSum);
            m_bIsOnShowTelvarelHuaCount = false;
        }
    }

    public override void OnDisable()
    {
    }

    void Dispose()
    {
    }

    public override void OnDestroy()
    {
        Dispose();
        OnDisable();
    }
    public void OnShow()
    {
    }

    public void OnHide()
    {
    }

    #endregion 辅助函数

    #region 成员函数
    /// <summary>
    /// Returns without setting m_parent or starting the countdown if the message is not a
    /// GC_CopySceneEnd.
    /// </summary>
    public override void Init (PveCopyEndUI parent, object vObjMsg)
    {
        var vMsg = vObjMsg as GC_CopySceneEnd;
        if(null == vMsg)
        {
            return;
        }
        m_parent = parent;

        UIManager.SetLabel(m_TimeLabel, UITool.GetTimeStringBySec(vMsg.CurTimeCost));
                
        // 飘字
        StartShowTelvarelHuaCount(vMsg.Exp);

        gameObject.SetActive(true);

        //开始倒计时
        if (m_parent != null)
        {
            m_parent.StartCountDown();
        }

        // 生成道具
        StartCoroutineManager.inst.StartCoroutine(InitBoxInfo(vMsg));
    }
    /// <summary>
    /// Only queues the total; the label changes on the next Update, not here.
    /// </summary>
    private void StartShowTelvarelHuaCount(long nSum)
    {
        m_telvarelHuaSum = nSum;
        m_telvarelHuaCouter = 0;
        m_bIsOnShowTelvarelHuaCount = true;
    }
    /// <summary>
    /// Orders rewards by Tab_CommonItem quality, highest first, using a bubble sort that swaps ids
    /// and counts together and reorders the message lists in place; ties keep their incoming order.
    /// Example: qualities 1, 4, 4, 2 become 4, 4, 2, 1. Each id must have a table row, because
    /// Quality is read without a check.
    /// </summary>
    IEnumerator InitBoxInfo(GC_CopySceneEnd vMsg)
    {
        int nMarkId = 0;
        // 按照品质排序
        for (int i = 0; i < vMsg.RewardItemId.Count - 1; i++)
        {
            for (int j = 0; j < vMsg.RewardItemId.Count - i - 1; j++)
            {
                var tabCom_1 = DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.RewardItemId[j]);
                var tabCom_2 = DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.RewardItemId[j + 1]);
                if (tabCom_1.Quality < tabCom_2.Quality)
                {
                    int tmp = vMsg.RewardItemId[j+1];
                    int tmpCount = vMsg.RewardItemCount[j+1];
                    vMsg.RewardItemId[j+1] = vMsg.RewardItemId[j];
                    vMsg.RewardItemId[j] = tmp;
                    vMsg.RewardItemCount[j+1] = vMsg.RewardItemCount[j];
                    vMsg.RewardItemCount[j] = tmpCount;
                }
            }
        }
        for (int i = 0; i < vMsg.RewardItemId.Count; i++)
        {
            // Slots come from the grid with m_ItemCtrl as the template; the item view sits in the
            // SquareItemBig child, and the effect is attached to EffectPoint.
            GameObject nObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemCtrl);
            CItem vCItem = new CItem();
            vCItem.ItemId = vMsg.RewardItemId[i];
            vCItem.ItemCount = vMsg.RewardItemCount[i];
            UIItemCtrl ctrl = this.CheckAndAddComp<UIItemCtrl>(nObj.transform.Find("SquareItemBig").gameObject);
            nObj.SetActive(true);
            ctrl.ChangeItem(vCItem, bsm);
            ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            GameObject nPoint = nObj.transform.Find("EffectPoint").gameObject;
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_wupin_03_POP", nPoint.gameObject);
            GameManager.gameManager.SoundManager.PlaySoundEffect(21043);
            m_Grid.Reposition();
            yield return new WaitForSeconds(0.2f);
        }
    }
    public override void MaskOnClck()
    {
        CG_OptOnCSEnd msg = new CG_OptOnCSEnd();
        // Leaders send request 3 and other players send 0; in both cases moves are cancelled and
        // the parent is closed.
        if (vMainPlayer.IsTeamLeader())
        {
            // 代表归队
            msg.OptRequest = 3;
            NetworkSystem.Instance.SendMessage(msg);
        }
        else
        {
            // 代表退出
            msg.OptRequest = 0;
            NetworkSystem.Instance.SendMessage(msg);
        }
        vMainPlayer.CancelAllMoveOpt(false);
        if (m_parent != null)
        {
            m_parent.ClosePanel();
        }
    }

    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        UIManager.SetLabel(m_ExitTime, StrDictionary.GetClientDictionaryString(50403, counter));
    }

    public override void CountDownEnd()
    {
        MaskOnClck();
    }
    #endregion

}
