using Games.LogicObj;
using Shark;
using UnityEngine;

/// <summary>
/// Ladder win panel: shows the clear time and the experience gained from GC_CopySceneEnd and the
/// exit countdown; closing (mask click or countdown end) sends the player's option: the team
/// leader asks for the next step, others leave.
/// </summary>
public class LadderWinPanel : CopyEndBasePanel
{
    public UILabel m_ExitTime;
    public UILabel m_TimeLabel;
    public UILabel m_ExpNum;

    Obj_MainPlayer vMainPlayer
    {
        get { return Singleton<ObjManager>.Instance.MainPlayer; }
    }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_ExitTime = attrList.m_lstLabel[0];
        m_TimeLabel = attrList.m_lstLabel[1];
        m_ExpNum = attrList.m_lstLabel[2];
    }

    public override void Init(PveCopyEndUI vParent, object vObjMsg)
    {
        m_parent = vParent;
        GC_CopySceneEnd vMsg = vObjMsg as GC_CopySceneEnd;
        if (vMsg != null)
        {
            UIManager.SetLabel(m_TimeLabel, UITool.GetTimeStringBySec(vMsg.CurTimeCost));
            UIManager.SetLabel(m_ExpNum, Utils.GetExpString(vMsg.Exp));
        }
        if (m_parent != null)
            m_parent.StartCountDown();
    }

    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        UIManager.SetLabel(m_ExitTime, StrDictionary.GetClientDictionaryString(50403, counter));
    }

    public override void CountDownEnd()
    {
        MaskOnClck();
    }

    public override void MaskOnClck()
    {
        CG_OptOnCSEnd msg = new CG_OptOnCSEnd();
        msg.OptRequest = vMainPlayer.IsTeamLeader() ? (int)OnCSEndType.NextStep : (int)OnCSEndType.GetOutStep;
        NetworkSystem.Instance.SendMessage(msg);
        vMainPlayer.CancelAllMoveOpt();
        if (m_parent != null)
        {
            m_parent.ClosePanel();
        }
    }
}
