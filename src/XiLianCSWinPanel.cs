/*
 * Shows the win panel at the end of a copy scene. Init takes a GC_CopySceneEnd message, shows the
 * elapsed time, queues the experience total for the label, starts the parent's return countdown,
 * and starts a coroutine that lists the rewards. The coroutine sorts the reward ids and counts on
 * the message together, by descending quality and in place, then adds one cell every 0.2 seconds
 * with a pop effect and a sound. Closing, by click or when the countdown ends, sends a request
 * that depends on team leadership, cancels movement and closes the parent.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Shark;
using Games.Item;

public class XiLianCSWinPanel : CopyEndBasePanel
{
    #region 属性  界面控件对象
    public UILabel m_TimeLabel;
    public UIGrid m_Grid;
    public UILabel m_ExitTime;
    public GameObject m_ItemCtrl;
    public UILabel m_ExpNum;
    private GameObject itemRoot01;

    const int ExpItemId = 150000003;
    const int MustItemId = 103000101;
    #endregion

    private Games.LogicObj.Obj_MainPlayer vMainPlayer
    {
        get
        {
            return Singleton<ObjManager>.Instance.MainPlayer;
        }
    }


    public override void Awake()
    {
        bsm = Utils.GetBitNumOfItemShowTypeList(3701);
        // The holder node is created only once and is later passed to GetChild for every reward
        // cell.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        SetAttributes();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
	}
    void SetAttributes()
    {
        AttributeList attributeList = GetAttrList();
       
        // Controls are taken by fixed index from the attribute list, so the prefab's list order
        // must match.
        m_Grid = attributeList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemCtrl = attributeList.m_lstGameObj[1];

        m_TimeLabel = attributeList.m_lstLabel[0];
        m_ExitTime = attributeList.m_lstLabel[1];
        m_ExpNum = attributeList.m_lstLabel[2];
        
     }

    public override void Init(PveCopyEndUI parent, object vObjMsg)
    {
        // Any other message type returns before m_parent is set, leaving the panel untouched.
        GC_CopySceneEnd vData = vObjMsg as GC_CopySceneEnd;
        if (vData == null)
            return;
        m_parent = parent;

        UIManager.SetLabel(m_TimeLabel, UITool.GetTimeStringBySec(vData.CurTimeCost)); 
        StartShowTelvarelHuaCount(vData.Exp);        
        gameObject.SetActive(true);        
        if (m_parent != null)
            m_parent.StartCountDown();
        // Runs on StartCoroutineManager.inst rather than on this component.
        StartCoroutineManager.inst.StartCoroutine(InitBoxInfo(vData));
     }

    List<int> vItemList = new List<int>();

    bool m_bIsOnShowTelvarelHuaCount = false;
    long m_telvarelHuaSum;
    long m_telvarelHuaCouter;

    /// <summary>
    /// The full sum is written at once, so the label jumps to the final value on the first Update
    /// after Init. The flag is then cleared so the write happens only once.
    /// </summary>
    public override void Update()
    {
        if (m_bIsOnShowTelvarelHuaCount)
        {
            m_telvarelHuaCouter = m_telvarelHuaSum;
            m_ExpNum.text = Utils.GetExpString(m_telvarelHuaCouter);
            m_bIsOnShowTelvarelHuaCount = false;
        }
    }

    void StartShowTelvarelHuaCount(long nSum)
    {
        m_telvarelHuaSum = nSum;
        m_telvarelHuaCouter = 0;
        m_bIsOnShowTelvarelHuaCount = true;
    }

    #region UI 点击事件
    /// <summary>
    /// A team leader sends OptRequest 3 and any other player sends 0. Both then cancel movement and
    /// close the parent.
    /// </summary>
    public override void MaskOnClck()
    {
        CG_OptOnCSEnd vNetMsg = new CG_OptOnCSEnd();
        if (vMainPlayer.IsTeamLeader())
        {
            vNetMsg.OptRequest = 3; 
            NetworkSystem.Instance.SendMessage(vNetMsg);

        }
        else
        {
            vNetMsg.OptRequest = 0;
            NetworkSystem.Instance.SendMessage(vNetMsg);
        }

        vMainPlayer.CancelAllMoveOpt(false, false);

        if (m_parent != null)
        {
            m_parent.ClosePanel();
        }
    }
    #endregion
    #region 倒计时相关
    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
       UIManager.SetLabel(m_ExitTime, StrDictionary.GetClientDictionaryString(50403, counter));
    }

    /// <summary>
    /// When the countdown expires it acts exactly like clicking the mask.
    /// </summary>
    public override void CountDownEnd()
    {
        MaskOnClck();
    }
    #endregion
    IEnumerator InitBoxInfo(GC_CopySceneEnd vMsg)
    {
        int nMarkId = 0;
        // Bubble sort by descending quality, swapping only on strictly lower quality so equal
        // items keep their order. For example, qualities [2,5,3] become [5,2,3] and then [5,3,2].
        // Counts move with their ids, so RewardItemCount must be at least as long.
        for (int i = 0; i < vMsg.RewardItemId.Count - 1; i++)
        {
            for (int j = 0; j < vMsg.RewardItemId.Count - i - 1; j++)
            {
                Tab_CommonItem tabCom_1 = DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.RewardItemId[j]);
                Tab_CommonItem tabCom_2 = DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.RewardItemId[j + 1]);

                if (tabCom_1.Quality < tabCom_2.Quality)
                {
                    int tmp = vMsg.RewardItemId[j + 1];
                    int tmpCount = vMsg.RewardItemCount[j + 1];

                    vMsg.RewardItemId[j + 1] = vMsg.RewardItemId[j];
                    vMsg.RewardItemId[j] = tmp;

                    vMsg.RewardItemCount[j + 1] = vMsg.RewardItemCount[j];
                    vMsg.RewardItemCount[j] = tmpCount;
                }
            }
        }

        for (int i = 0; i < vMsg.RewardItemId.Count; i++)
        {          
            GameObject nObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemCtrl);
            CItem vCItem = new CItem();
            vCItem.ItemId = vMsg.RewardItemId[i];
            vCItem.ItemCount = vMsg.RewardItemCount[i];

            // UIItemCtrl is added to the cell's "SquareItemBig" child if it is not already there.
            UIItemCtrl ctrl = this.CheckAndAddComp<UIItemCtrl>(nObj.transform.Find("SquareItemBig").gameObject);
            nObj.SetActive(true);
            ctrl.ChangeItem(vCItem, bsm);
            ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();

            GameObject vEffectPoint = nObj.transform.Find("EffectPoint").gameObject;

            EffectManager.Instance.
                         CreateEffect("WSUIEffect/WS_UI_wupin_03_POP", vEffectPoint.gameObject, 0, "BG_UI_baoxiang_01", 5000, null, false);
            GameManager.gameManager.SoundManager.PlaySoundEffect(21043, 1.0f);
            // The grid is repositioned after each cell so it grows visibly one item at a time.
            m_Grid.Reposition();
            // Cells appear 0.2 seconds apart, so five rewards take about one second.
            yield return new WaitForSeconds(0.2f);
        }
    }
}
