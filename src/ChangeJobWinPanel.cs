/*
 * Win panel for a job-change copy scene. Init fills the time and skill labels, starts the parent's
 * countdown and chooses an exp total from the player's ProcessingChangeJobLevel. Update then
 * writes that total to the exp label once. The countdown end and mask clicks send the
 * leave-or-transmit request and close the parent.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Shark;
using Games.LogicObj;
using Games.Item;

public class ChangeJobWinPanel : CopyEndBasePanel
{
    public UILabel m_currentTimeConsumeLabel;
    public UILabel ExitLabel;
    public UILabel m_SkillLabel;
	public UILabel m_ExpLabel = null;

    public GameObject m_ShowExp;

    Games.LogicObj.Obj_MainPlayer vMainPlayer
    {
        get { return Singleton<ObjManager>.Instance.MainPlayer; }
    }
    
    
    public override void Awake()
    {
        this.SetAttributes();
      
        this.CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    /// <summary>
    /// Object slot 0 is the exp display. Labels 0 to 3 are time, exit, skill and exp.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList CListScript = this.GetAttrList();

        List<GameObject> GameObjList = CListScript.m_lstGameObj;

        m_ShowExp = GameObjList[0];
        

        List<UILabel> LabelList = CListScript.m_lstLabel;
        m_currentTimeConsumeLabel = LabelList[0];
        this.ExitLabel = LabelList[1];
        
        m_SkillLabel = LabelList[2];
		m_ExpLabel = LabelList[3];
    }

    /// <summary>
    /// Exp1 and Exp2 fit in int, while Exp3 is larger than int.MaxValue and needs long; all three
    /// are widened into the long m_vExp.
    /// </summary>
    int SkillCount = 7;
    int Exp1 = 20056621;
    int Exp2 = 563018452;
    long Exp3 = 4647596096;
    long m_vExp = 0;
    /// <summary>
    /// Ignores any message that is not a GC_ChangeJobCopyEnd. The time label is Info.Time followed
    /// by dictionary string 2003011. Level 1 picks Exp1, level 2 picks Exp2, and any other value
    /// falls to Exp3.
    /// </summary>
    public override void Init(PveCopyEndUI parent, object vObjMsg)
    {
        GC_ChangeJobCopyEnd Info = vObjMsg as GC_ChangeJobCopyEnd;
        if (Info == null)
        {
            return;
        }
        m_SkillLabel.text = SkillCount.ToString();
       
        m_parent = parent;
        if (m_parent != null)
            m_parent.StartCountDown();
            
        StringBuilder vSbuilder = new StringBuilder();
        vSbuilder.Append(Info.Time).Append(StrDictionary.GetClientDictionaryString(2003011));
        
        m_currentTimeConsumeLabel.text = vSbuilder.ToString();

        if (GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel == 1)
        {
            m_vExp = Exp1;
        }
        else if (GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel == 2)
        {
            m_vExp = Exp2;
        }
        else
        {
            m_vExp = Exp3;
        }
        StarShowExp(m_vExp);
    }
    /// <summary>
    /// Shows m_nExp on the first update after StarShowExp and then clears the flag, so the label is
    /// written only once per call.
    /// </summary>
    public override void Update()
    {
        if (m_IsShowExp)
        {
            m_ExpLabel.text = Utils.GetExpString(m_nExp);
            m_IsShowExp = false;
        }
    }
    bool m_IsShowExp = false;
    long m_nExp = 0;
    long m_fExp = 0;
    private void StarShowExp(long num)
    {
        m_nExp = num;
        m_fExp = 0;
        m_IsShowExp = true;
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
    /// The request is OptTriggerTransnmit for a team leader and OptLeave otherwise. Movement is
    /// cancelled before the parent closes.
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
