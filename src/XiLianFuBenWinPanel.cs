/*
 * Shows the victory result of this dungeon from a GC_XiLianFuBenEnd message. Init sets the elapsed
 * time, queues the experience total for its label, starts the parent's countdown and launches a
 * coroutine that reveals reward items one at a time. The experience label is written in Update,
 * which applies a pending total once and then clears the flag that StartShowTelvarelHuaCount set.
 * MaskOnClck, reached from the mask or from CountDownEnd, sends the regroup or exit request and
 * closes the parent.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using Games.GlobeDefine;
using Games.LogicObj;
using System.Collections;
using Games.Item;

public class XiLianFuBenWinPanel : CopyEndBasePanel
{
    #region Inspector变量
    public UILabel m_TimeLabel;
    public UIGrid m_Grid;
    public UILabel m_ExitTime;

    public GameObject m_ItemCtrl;
    public UILabel m_ExpNum;
    List<int> vItemList = new List<int>();
    private GameObject itemRoot01;
    private const int ExpItemId = 150000003;
    private const int MustItemId = 103000101;
    /// <summary>
    /// True from StartShowTelvarelHuaCount until the next Update, which is when the experience
    /// label gets written.
    /// </summary>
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

    public override void Awake()
    {
        SetAttributes();
        // Display flags for item slots, passed to ChangeItem for every reward.
        bsm = Utils.GetBitNumOfItemShowTypeList(3701);
        if(itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        UIManager.SetLabel(m_ExitTime, StrDictionary.GetClientDictionaryString(50403, counter));
    }
    /// <summary>
    /// Labels must come in the order time, exit countdown, experience; objects must come as the
    /// grid, then the slot template.
    /// </summary>
    void SetAttributes()
    {
        AttributeList temp = GetAttrList();
        List<GameObject> nObjList = temp.m_lstGameObj;
        this.m_Grid = nObjList[0].GetComponent<UIGrid>();
        this.m_ItemCtrl = nObjList[1];

        List<UILabel> nLabelList = temp.m_lstLabel;
        this.m_TimeLabel = nLabelList[0];
        this.m_ExitTime = nLabelList[1];
        this.m_ExpNum = nLabelList[2];
    }

    public override void Init(PveCopyEndUI parent ,object vObjMsg)
    {
        var vMsg = vObjMsg as GC_XiLianFuBenEnd;
        if (null == vMsg)
        {
            return;
        }
        m_parent = parent;
        UIManager.SetLabel(m_TimeLabel, UITool.GetTimeStringBySec(vMsg.Time));

        // 飘字
        StartShowTelvarelHuaCount(vMsg.lExp);

        if (m_parent != null)
            m_parent.StartCountDown();

        // The reveal starts after the countdown, so the countdown is already running while items
        // appear.
        StartCoroutineManager.inst.StartCoroutine(InitBoxInfo(vMsg));
    }
    /// <summary>
    /// Builds one slot per entry of ItemId, taking the count at the same index of ItemCount, so
    /// ItemCount needs at least as many entries. Each slot gets the pop effect, sound 21043 and a
    /// grid reposition before the loop waits 0.2 s. For example, three items appear at 0, 0.2 and
    /// 0.4 s.
    /// </summary>
    IEnumerator InitBoxInfo(GC_XiLianFuBenEnd vMsg)
    {
        NGUITools.HideChildren(m_Grid, itemRoot01, 0);
        // 生成道具
        for (int i = 0; i < vMsg.ItemId.Count; i++)
        {
            CItem vCItem = new CItem();
            vCItem.ItemId = vMsg.ItemId[i];
            vCItem.ItemCount = vMsg.ItemCount[i];
            GameObject nObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemCtrl);
            nObj.SetActive(true);
            UIItemCtrl ctrl = this.CheckAndAddComp<UIItemCtrl>(nObj.transform.Find("SquareItemBig").gameObject);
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

    public override void CountDownEnd()
    {
        MaskOnClck();
    }

    public override void Update()
    {
        if(m_bIsOnShowTelvarelHuaCount)
        {
            // The counter jumps straight to the total, so the full amount shows on the first
            // Update after Init. The flag is then cleared so later ticks leave the label alone.
            m_telvarelHuaCouter = m_telvarelHuaSum;
            m_ExpNum.text = Utils.GetExpString(m_telvarelHuaCouter); 
            m_bIsOnShowTelvarelHuaCount = false;
        }
    }
    private void StartShowTelvarelHuaCount(long nSum)
    {
        m_telvarelHuaSum = nSum;
        m_telvarelHuaCouter = 0;
        m_bIsOnShowTelvarelHuaCount = true;
    }
}
