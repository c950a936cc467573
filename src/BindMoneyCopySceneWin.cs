/*
 * Shows a copy-scene result from a GC_CopySceneEnd message and swaps the background sprite to
 * "LoseIcon" when IsSuccess is false. Init fills the labels and starts InitBoxInfo, which reveals
 * the rewards grouped by descending quality and then starts the parent's countdown. The countdown
 * end and mask clicks both send the leave-or-transmit request and close the parent.
 */
using System.Collections.Generic;
using System.Text;
using Shark;
using Games.Item;
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using UnityEngine.UI;

public class BindMoneyCopySceneWin : CopyEndBasePanel
{
    
    public UILabel m_currentTimeConsumeLabel;
    public UILabel m_expLabel;
    public UILabel ExitLabel;
    public UIScrollView m_RewardView;
    public UIGrid      m_RewardGrid;
    private GameObject itemRoot01;
    public GameObject  m_Reward;
    public  UISprite m_BgIcon;
    private long m_telvarelHuaSum;
    private long m_telvarelHuaCouter;
    
    public override void Awake()
    {
        SetAttributes();
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        
        
        this.CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    /// <summary>
    /// The slot order is fixed: objects 0 to 2 are the scroll view, grid and reward template, and
    /// labels 0 to 2 are time, exp and exit. An index error is raised if the prefab supplies fewer.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList CListScript = this.GetAttrList();
        List<GameObject> GameObjList = CListScript.m_lstGameObj;
        this.m_RewardView     = GameObjList[0].GetComponent<UIScrollView>();
        this.m_RewardGrid     = GameObjList[1].GetComponent<UIGrid>();
        this.m_Reward         = GameObjList[2];

        List<UILabel> LabelList = CListScript.m_lstLabel;
        m_currentTimeConsumeLabel = LabelList[0];
        m_expLabel = LabelList[1];
        this.ExitLabel = LabelList[2];
    }
    Games.LogicObj.Obj_MainPlayer vMainPlayer
    {
        get { return Singleton<ObjManager>.Instance.MainPlayer; }
    }
    public void SetLeftEffect()
    {
    }
    
    /// <summary>
    /// Acts only once per flag set: it writes the full sum to the exp label, clears the flag and
    /// restarts the reveal from Msg if one was stored.
    /// </summary>
    public override void  Update()
    {
       if ( m_bIsOnShowTelvarelHuaCount)
        {
            m_telvarelHuaCouter = m_telvarelHuaSum;
            m_expLabel.text = Utils.GetExpString(m_telvarelHuaCouter);
            m_bIsOnShowTelvarelHuaCount = false;
            if (Msg != null)
            {
                StartCoroutineManager.inst.StartCoroutine(InitBoxInfo(Msg));
            }
        }
        
    }
     private void StartShowTelvarelHuaCount(long nSum)
    {
        m_telvarelHuaSum = nSum;
        m_telvarelHuaCouter = 0;
        m_bIsOnShowTelvarelHuaCount = true;
    }
    bool m_bIsOnShowTelvarelHuaCount = false;
    /// <summary>
    /// Returns early, with nothing shown and no countdown, when the message is not a
    /// GC_CopySceneEnd. Msg is kept so Update can rerun the reveal.
    /// </summary>
    public override void Init(PveCopyEndUI parent,object vObjMsg)
    {
        
        GC_CopySceneEnd Info = vObjMsg as GC_CopySceneEnd;
        if (Info == null)
        {
            return;
        }
        
        Msg = Info;
        SetLeftEffect();

        m_parent = parent;
      

        StringBuilder vSbuilder = new StringBuilder();
        if (Info.CurTimeCostSpecified)
        {
            UIManager.SetLabel(m_currentTimeConsumeLabel, UITool.GetTimeStringBySec(Info.CurTimeCost));
        }
        m_expLabel.text = Utils.GetExpString(Info.Exp);
        if (Info == null)
        {
            return;
        }
        
        m_RewardView.ResetPosition();

        // Only the failure case changes the sprite; a success keeps whatever sprite the prefab
        // set.
        if (!Info.IsSuccess)
        {
            m_BgIcon.spriteName = "LoseIcon";
        }
        StartCoroutineManager.inst.StartCoroutine(InitBoxInfo(Msg));
    }
    GC_CopySceneEnd Msg = null;
    /// <summary>
    /// Each quality pass j, from 5 to 1, places only rewards whose table Quality equals j. Rewards
    /// without a table row are placed on every pass. Rewards of quality outside 1 to 5 never
    /// appear. The ids and counts lists are indexed together.
    /// </summary>
    IEnumerator<WaitForSeconds> InitBoxInfo(GC_CopySceneEnd vMsg)
    {
        
        NGUITools.HideChildren(m_RewardGrid,itemRoot01);
        for (int j = 5; j >= 1; --j)
        {
        for (int i = 0; i < vMsg.RewardItemId.Count; ++i)
        {
            Tab_CommonItem vInfo = Shark.DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.RewardItemId[i]);
            if (vInfo != null)
            {
                if (vInfo.Quality != j)
                {
                    continue;
                }
            }
            // Scrolls horizontally once four children exist. Before the fifth entry the offset is
            // 0, and before the sixth it is 78: the position x becomes -78 and clipOffset.x
            // becomes 78.
            if (m_RewardGrid.transform.childCount >= 4)
            {
                m_RewardView.transform.localPosition = new Vector3((-1)*78*(m_RewardGrid.transform.childCount-4), 0, 0);
                var yTemp = Vector2.zero;
                yTemp.x = (78) * (m_RewardGrid.transform.childCount - 4);
                m_RewardView.transform.GetComponent<UIPanel>().clipOffset = yTemp;
            }
                var vObj = NGUITools.GetChild(m_RewardGrid.gameObject, itemRoot01, m_Reward);
                UIItemCtrl vScript = this.CheckAndAddComp<UIItemCtrl>(vObj);
                CItem vItem = new CItem();
                vItem.ItemShowGetPath = false;
                vItem.ItemId = vMsg.RewardItemId[i];
                vItem.ItemCount = vMsg.RewardItemCount[i];
                vScript.ChangeItem(vItem);
                vScript.m_ShowGetPath = false;
                var vEffPoint =vObj.transform.Find("EffectPoint").gameObject;
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_wupin_02", vEffPoint.gameObject, 0, "BG_UI_baoxiang_01", 5000, null, false);
                GameManager.gameManager.SoundManager.PlaySoundEffect(21043, 1);
                m_RewardGrid.Reposition();
                // The 0.1 second wait paces each entry's effect and sound.
                yield return new WaitForSeconds(0.1f);
            }
           
        }
        // Starting the countdown here delays the exit timer until all rewards are shown.
        if(m_parent!=null)
        m_parent.StartCountDown();
    }

    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        UIManager.SetLabel(ExitLabel, StrDictionary.GetClientDictionaryString(50403, counter));
    }

    public override void CountDownEnd()
    {
        MaskOnClck();
    }

    /// <summary>
    /// The request type depends on IsTeamLeader: leaders send OptTriggerTransnmit, members send
    /// OptLeave. Both paths cancel movement and close the parent when it is set.
    /// </summary>
    public override void MaskOnClck()
    {
        CG_OptOnCSEnd vMsg = new CG_OptOnCSEnd();
        if (vMainPlayer.IsTeamLeader())
        {
            vMsg.OptRequest = (int)CG_OptOnCSEnd.OptRequestType.OptTriggerTransnmit;
            NetworkSystem.Instance.SendMessage(vMsg);
        }
        else
        {
            vMsg.OptRequest = (int)CG_OptOnCSEnd.OptRequestType.OptLeave;
            NetworkSystem.Instance.SendMessage(vMsg);
        }
        vMainPlayer.CancelAllMoveOpt();
        if (m_parent != null)
        {
            m_parent.ClosePanel();
        }
    }

}
