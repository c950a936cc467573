/*
 * End-of-copy victory panel. It shows an S or A mark depending on first victory, the time cost, an
 * amount taken from the message's Exp, and reward items revealed one by one. Init stores the
 * parent, starts the reveal coroutine through StartCoroutineManager and starts the parent
 * countdown. When the countdown ends, or the mask is clicked, it sends CG_OptOnCSEnd, stops the
 * coroutine and closes the parent.
 */
using UnityEngine;
using Shark;
using System.Collections.Generic;
using Games.Item;
using System.Collections;
using Games.LogicObj;

public class CoinSCWinPanel : CopyEndBasePanel {
    public UILabel m_TimeLabel;
    public UIGrid m_Grid;
    public UILabel m_ExitTime;
    public GameObject m_ItemCtrl;
    public UILabel m_GoldNum;
    public GameObject m_CSEvaluation;//属性冲锋S-A评价
    public UIScrollView m_ScrollView;
    public GameObject m_IndexPanel; // 翻牌的父节点
    public UISprite m_Sprite;

    /// <summary>
    /// Rewards are tallied by a sum, a counter and a flag: StartShowTelvarelHuaCount sets them, and
    /// the next Update writes the label once and clears the flag.
    /// </summary>
    private GameObject itemRoot01;//筹码cell的容器节点，为了更容易设置层级
    private long m_telvarelHuaSum = 0;
    private long m_telvarelHuaCouter = 0;
    private bool m_bIsOnShowTelvarelHuaCount = false;

    private int bitNum;
    /// <summary>
    /// Kept so the reveal can be stopped when the panel exits.
    /// </summary>
    private Coroutine m_initBoxInfoCor;

    //主玩家
    Obj_MainPlayer vMainPlayer {
        get { return Singleton<ObjManager>.Instance.MainPlayer; }
    }

    public override void Awake() {
        bitNum = Utils.GetBitNumOfItemShowTypeList(3701);
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        SetAttributes();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// References come from three separate lists: game objects, labels and sprites.
    /// </summary>
    private void SetAttributes() {
        AttributeList attr_list = GetAttrList();
        List<GameObject> objList = attr_list.m_lstGameObj;
        m_Grid = objList[0].GetComponent<UIGrid>();
        m_ItemCtrl = objList[1];
        m_CSEvaluation = objList[2];
        m_ScrollView = objList[3].GetComponent<UIScrollView>();
        m_IndexPanel = objList[4];
        List<UILabel> labList = attr_list.m_lstLabel;
        m_TimeLabel = labList[0];
        m_ExitTime = labList[1];
        m_GoldNum = labList[2];
        m_Sprite = attr_list.m_lstSprite[0];
    }

    public override void Init(PveCopyEndUI parent, object vObjMsg) {
        // Anything other than a GC_CopySceneEnd is ignored and the panel stays as it was.
        GC_CopySceneEnd vMsg = vObjMsg as GC_CopySceneEnd;
        if (vMsg == null) {
            return;
        }

        if (vMsg.IsFirstVictory) {
            m_CSEvaluation.transform.Find("S").gameObject.SetActive(true);
        } else {
            m_CSEvaluation.transform.Find("A").gameObject.SetActive(true);
        }

        m_parent = parent;
        UIManager.SetLabel(m_TimeLabel, UITool.GetTimeStringBySec(vMsg.CurTimeCost));

        StartShowTelvarelHuaCount(vMsg.Exp);

        gameObject.SetActive(true);
        m_initBoxInfoCor = StartCoroutineManager.inst.StartCoroutine(InitBoxInfo(vMsg));
        if (m_parent != null) m_parent.StartCountDown();
    }

    public override void Update() {
        if (m_bIsOnShowTelvarelHuaCount) {
            m_telvarelHuaCouter = m_telvarelHuaSum;
            m_GoldNum.text = m_telvarelHuaSum.ToString() + StrDictionary.GetClientDictionaryString(1663033);
            m_bIsOnShowTelvarelHuaCount = false;
        }
    }

    private void StartShowTelvarelHuaCount(long nSum) {
        m_telvarelHuaSum = nSum;
        m_telvarelHuaCouter = 0;
        m_bIsOnShowTelvarelHuaCount = true;
    }

    public override void MaskOnClck() {
        CG_OptOnCSEnd vMsg = new CG_OptOnCSEnd();
        // The leader requests a team kick; other players request a return.
        if (vMainPlayer.IsTeamLeader()) {
            vMsg.OptRequest = (int)ECSEndOpt.Esco_KickTeam;
            NetworkSystem.Instance.SendMessage(vMsg);
        } else {
            vMsg.OptRequest = (int)ECSEndOpt.Esco_Return;
            NetworkSystem.Instance.SendMessage(vMsg);
        }
        vMainPlayer.CancelAllMoveOpt();
        // Stops the reveal so no more cells are spawned after the panel closes.
        if (m_initBoxInfoCor != null) {
            StartCoroutineManager.inst.StopCor(m_initBoxInfoCor);
        }

        if (m_parent != null) {
            m_parent.ClosePanel();
        }
    }

    public override void UpdateReturnBtnCountDownTxt(int counter) {
        UIManager.SetLabel(m_ExitTime, StrDictionary.GetClientDictionaryString(50403, counter));
    }

    public override void CountDownEnd() {
        MaskOnClck();
    }

    /// <summary>
    /// 翻牌动画逻辑
    /// </summary>
    private IEnumerator InitBoxInfo(GC_CopySceneEnd vMsg) {
        // Walks backwards so RemoveAt does not skip the next element, and removes from both lists
        // to keep ids and counts paired.
        for (int i = vMsg.RewardItemId.Count - 1; i >= 0; i--) {
            if (vMsg.RewardItemId[i] == 107000080 || vMsg.RewardItemId[i] == 107000081 ||
                vMsg.RewardItemId[i] == 107000083)
                ///107000083是玩家5才抽奖券
            {
                vMsg.RewardItemId.RemoveAt(i);
                vMsg.RewardItemCount.RemoveAt(i);
            }
        }
        // Bubble sort by descending quality that swaps counts along with ids; qualities [2, 5, 3]
        // become [5, 3, 2].
        for (int i = 0; i < vMsg.RewardItemId.Count - 1; i++) {
            for (int j = 0; j < vMsg.RewardItemId.Count - i - 1; j++) {
                Tab_CommonItem tabCom_1 = DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.RewardItemId[j]);
                Tab_CommonItem tabCom_2 = DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.RewardItemId[j + 1]);
                if (tabCom_1.Quality < tabCom_2.Quality) {
                    var tmp = vMsg.RewardItemId[j + 1];
                    var tmpCount = vMsg.RewardItemCount[j + 1];
                    vMsg.RewardItemId[j + 1] = vMsg.RewardItemId[j];
                    vMsg.RewardItemId[j] = tmp;
                    vMsg.RewardItemCount[j + 1] = vMsg.RewardItemCount[j];
                    vMsg.RewardItemCount[j] = tmpCount;
                }
            }
        }
        // One cell appears every 0.2 seconds with a pop effect, and the grid is re-laid out each
        // time; five items finish after about 0.8 seconds.
        for (int i = 0; i < vMsg.RewardItemId.Count; ++i) {
            GameObject nObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemCtrl);
            CItem vCItem = new CItem();
            vCItem.ItemId = vMsg.RewardItemId[i];
            vCItem.ItemCount = vMsg.RewardItemCount[i];
            UIItemCtrl ctrl = this.CheckAndAddComp<UIItemCtrl>(nObj, true);
            nObj.SetActive(true);
            ctrl.ChangeItem(vCItem, bitNum);
            ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_wupin_03_POP", nObj, 0, "BG_UI_baoxiang_01", 5000);
            m_Grid.Reposition();
            yield return new WaitForSeconds(0.2f);
        }
    }
}
