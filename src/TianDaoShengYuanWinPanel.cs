/*
 * Shows the end-of-run result for this copy scene from a GC_TianDaoShengYuanEnd message. Awake
 * resolves the UI references, and then Init fills in the grade, time and rank sprite. Init also
 * sets a flag so that the next Update writes the experience total, and it starts a coroutine that
 * adds reward items to a grid one at a time, scrolling the view as rows fill. Init then starts the
 * parent's countdown. When the countdown ends, or the mask is clicked, MaskOnClck sends the exit
 * request, stops that coroutine and closes the parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class TianDaoShengYuanWinPanel : CopyEndBasePanel
{
    /// <summary>
    /// Reads the main player from the ObjManager singleton on every access rather than caching it.
    /// </summary>
    private Games.LogicObj.Obj_MainPlayer vMainPlayer
    {
        get
        {
            return Singleton<ObjManager>.Instance.MainPlayer;
        }
    }

    public UILabel m_TimeLabel;
    public UIGrid m_Grid;
    public UILabel m_ExitTime;
    public GameObject m_ItemCtrl;
    public UILabel m_ExpNum;
    public GameObject m_CSEvaluation;
    public UIScrollView m_ScrollView;

    public GameObject m_IndexPanel;
    public UISprite m_Sprite;

    /// <summary>
    /// An empty node created once under this panel; it is passed with the grid to HideChildren and
    /// GetChild each time reward entries are hidden or fetched.
    /// </summary>
    GameObject itemRoot01;

    private long m_telvarelHuaSum;
    private long m_telvarelHuaCouter;
    private const int ExpItemId = 150000003;
    /// <summary>
    /// Computed once in Awake from show-type list 3701 and passed to every ChangeItem call.
    /// </summary>
    private int bitNum;

    /// <summary>
    /// Handle of the reward-reveal coroutine, kept so MaskOnClck can stop further items from
    /// appearing after the panel closes.
    /// </summary>
    Coroutine m_initBoxInfoCor;

    /// <summary>
    /// Set by StartShowTelvarelHuaCount and cleared by the first Update that sees it, so the
    /// experience label is written exactly once per Init.
    /// </summary>
    bool m_bIsOnShowTelvarelHuaCount = false;
    /// <summary>
    /// Must run before Init, because SetAttributes fills the grid, labels and sprite that Init and
    /// InitBoxInfo dereference.
    /// </summary>
    public override void Awake()
    {
        bitNum = Utils.GetBitNumOfItemShowTypeList(3701);
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        SetAttributes();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Reads fixed slots of the attribute list: game objects 0 to 4, labels 0 to 2 and sprite 0.
    /// The prefab must keep this order, or the wrong component or an index error results.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList lstAttribute = GetAttrList();
        List<UnityEngine.GameObject> go_list = lstAttribute.m_lstGameObj;
        m_Grid = go_list[0].GetComponent<UIGrid>();
        m_ItemCtrl = go_list[1];
        m_CSEvaluation = go_list[2];
        m_ScrollView = go_list[3].GetComponent<UIScrollView>();
        m_IndexPanel = go_list[4];

        List<UILabel> lb_list = lstAttribute.m_lstLabel;
        m_TimeLabel = lb_list[0];
        m_ExitTime = lb_list[1];
        m_ExpNum = lb_list[2];
        m_Sprite = lstAttribute.m_lstSprite[0];
    }

    public override void Init(PveCopyEndUI parent, object vObjMsg)
    {
        GC_TianDaoShengYuanEnd vMsg = vObjMsg as GC_TianDaoShengYuanEnd;
        // Any other message type leaves the panel untouched and starts no countdown.
        if (vMsg == null)
        {

            return;
        }

        // A value of 0 turns on the "S" child, and any other value turns on the "A" child; the
        // other child is not switched off here.
        if (vMsg.CSEvaluation == 0)
        {
            m_CSEvaluation.transform.Find("S").gameObject.SetActive(true);
        }
        else
        {
            m_CSEvaluation.transform.Find("A").gameObject.SetActive(true);
        }

        m_parent = parent;
        UIManager.SetLabel(m_TimeLabel, UITool.GetTimeStringBySec(vMsg.Time));

        // Hides entries left from an earlier use before new ones are fetched.
        NGUITools.HideChildren(m_Grid, itemRoot01);

        // Only indexes 0 to 5 have a sprite; for example, Index 2 selects "TianDaoShengYuanEnd_2",
        // while 6 or more hides the whole index panel.
        if (vMsg.Index >= 6)
        {
            m_IndexPanel.gameObject.SetActive(false);
        }
        else
        {
            m_IndexPanel.gameObject.SetActive(true);
            m_Sprite.spriteName = "TianDaoShengYuanEnd_" + vMsg.Index.ToString();
        }
        // Exp is cast to long and written by the next Update rather than here.
        StartShowTelvarelHuaCount((long)vMsg.Exp);
        m_initBoxInfoCor = StartCoroutineManager.inst.StartCoroutine(InitBoxInfo(vMsg));
        if (m_parent!=null) m_parent.StartCountDown();
    }

    private void StartShowTelvarelHuaCount(long nSum)
    {
        m_telvarelHuaSum = nSum;
        m_telvarelHuaCouter = 0;
        m_bIsOnShowTelvarelHuaCount = true;
    }


    IEnumerator InitBoxInfo(GC_TianDaoShengYuanEnd vMsg)
    {
        // Tracks the highest group of five reached so far. It is shared by both loops, so the
        // second list's index starts at 0 again, and it scrolls only once i / 5 passes the mark
        // left by the first list.
        int nMarkId = 0;
        for (int i = 0; i < vMsg.ItemIdList_1.Count; i++)
		{
	        // Ids of zero or less are skipped with no delay. ItemNumList_1 is read at the same
	        // index, so it must be at least as long as the id list.
	        if (vMsg.ItemIdList_1[i] > 0)
            {
	            GameObject nObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemCtrl);
	            Games.Item.CItem vCItem = new Games.Item.CItem();
	            vCItem.ItemId = vMsg.ItemIdList_1[i];
	            vCItem.ItemCount = vMsg.ItemNumList_1[i];
	            this.CheckAndAddComp<UIItemCtrl>(nObj).ChangeItem(vCItem, bitNum);
	            nObj.SetActive(true);
	            this.CheckAndAddComp<UIItemCtrl>(nObj).SetBtnOnClickNoneBtnAndNoneGetPath();
	            nObj.transform.Find("Tag").gameObject.SetActive(true);
	            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_wupin_03_POP", nObj, 0, "BG_UI_baoxiang_01", 5000);
                // Scrolls once the third group of five starts. For example, at i = 10 nMarkId
                // becomes 2, so 240 units are needed. With a view height of 200 and a clip offset
                // y of 0, 200 is less than 240, so the clip offset becomes (0, -40) and the scroll
                // view moves to (0, 40).
                if ((i / 5) > nMarkId)
                {
                    nMarkId = i / 5;
                    if (nMarkId >= 2)
                    {
                        Vector2 m_targetPos = new Vector2();
                        Vector2 m_tartgetOffset = new Vector2();
                        if (m_ScrollView.GetComponent<UIPanel>() != null)
                        {
                            if((m_ScrollView.GetComponent<UIPanel>().GetViewSize().y - m_ScrollView.GetComponent<UIPanel>().clipOffset.y) < (nMarkId +1)*80)
                            {
                               
                                m_tartgetOffset = new Vector2(0, -(nMarkId + 1) * 80 + m_ScrollView.GetComponent<UIPanel>().GetViewSize().y);
                                m_targetPos = new Vector2(0, (nMarkId + 1) * 80 - m_ScrollView.GetComponent<UIPanel>().GetViewSize().y);
                                m_ScrollView.GetComponent<UIPanel>().clipOffset = m_tartgetOffset;
                                m_ScrollView.transform.localPosition = m_targetPos;
                            }
                        }
                    }
                }
                m_Grid.Reposition();
                // Waits 0.2 seconds between items so that each pop effect plays in turn.
                yield return new WaitForSeconds(0.2f);
            }
        }

		
		// Every entry of the second list is shown, with no id check, and its Tag child is turned
		// off to tell it apart from the first list.
		for (int i = 0; i < vMsg.ItemIdList_2.Count; i++)
		{
            
            GameObject nObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemCtrl);
            Games.Item.CItem vCItem = new Games.Item.CItem();
            vCItem.ItemId = vMsg.ItemIdList_2[i];
            vCItem.ItemCount = vMsg.ItemNumList_2[i];
            
            this.CheckAndAddComp<UIItemCtrl>(nObj).ChangeItem(vCItem, bitNum);
            nObj.SetActive(true);
            this.CheckAndAddComp<UIItemCtrl>(nObj).SetBtnOnClickNoneBtnAndNoneGetPath();

            nObj.transform.Find("Tag").gameObject.SetActive(false);
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_wupin_03_POP", nObj, 0, "BG_UI_baoxiang_01", 5000);

             if ((i / 5) > nMarkId)
            {
                nMarkId = i / 5;
                if (nMarkId >= 2)
                {
                    Vector2 m_targetPos = new Vector2();
                    Vector2 m_tartgetOffset = new Vector2();
                    if (m_ScrollView.GetComponent<UIPanel>() != null)
                    {
                        if((m_ScrollView.GetComponent<UIPanel>().GetViewSize().y - m_ScrollView.GetComponent<UIPanel>().clipOffset.y) < (nMarkId +1)*80)
                        {
                            
                            m_tartgetOffset = new Vector2(0, -(nMarkId + 1) * 80 + m_ScrollView.GetComponent<UIPanel>().GetViewSize().y);
                            m_targetPos = new Vector2(0, (nMarkId + 1) * 80 - m_ScrollView.GetComponent<UIPanel>().GetViewSize().y);
                            m_ScrollView.GetComponent<UIPanel>().clipOffset = m_tartgetOffset;
                            m_ScrollView.transform.localPosition = m_targetPos;
                        }
                    }
                }
            }
            m_Grid.Reposition();
            yield return new WaitForSeconds(0.2f);
        }
    }

    /// <summary>
    /// Team leaders send OptRequest 3, and other players send 0. Both then cancel movement, stop
    /// the reveal coroutine and close the parent.
    /// </summary>
    public override void MaskOnClck()
    {
        CG_OptOnCSEnd vMsg = new CG_OptOnCSEnd();

        if (vMainPlayer.IsTeamLeader())
        {
            vMsg.OptRequest = 3;
            NetworkSystem.Instance.SendMessage(vMsg);
        }
        else
        {
            vMsg.OptRequest = 0;
            NetworkSystem.Instance.SendMessage(vMsg);
        }
        vMainPlayer.CancelAllMoveOpt();
        if (m_initBoxInfoCor != null)
        {
            StartCoroutineManager.inst.StopCor(m_initBoxInfoCor);
        }
        if(m_parent!=null){

            m_parent.ClosePanel();
        }

    }
    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        // The remaining seconds are formatted through client string 50403.
        UIManager.SetLabel(m_ExitTime, StrDictionary.GetClientDictionaryString(50403, counter));
    }

    /// <summary>
    /// The countdown expiring takes the same path as clicking the mask.
    /// </summary>
    public override void CountDownEnd()
    {
        MaskOnClck();
    }

    public override void Update()
    {
        if(m_bIsOnShowTelvarelHuaCount == true)
        {
            // Jumps straight to the full sum, with no counting animation, and clears the flag so
            // the label is set only once.
            m_telvarelHuaCouter = m_telvarelHuaSum;
            m_ExpNum.text = Utils.GetExpString(m_telvarelHuaCouter);
            m_bIsOnShowTelvarelHuaCount = false;
        }
    }

}
