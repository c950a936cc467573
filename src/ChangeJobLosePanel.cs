/*
 * Failure panel for a job-change copy scene. It only shows an exit countdown, which Init starts at
 * once, and it ignores the message. On countdown end or a mask click, it sends a CG_OptOnCSEnd
 * request and closes the parent.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.Item;


public class ChangeJobLosePanel : CopyEndBasePanel
{
   
    public UILabel ExitLabel;

    Games.LogicObj.Obj_MainPlayer vMainPlayer
    {
        get { return Singleton<ObjManager>.Instance.MainPlayer; }
    }
    
    
    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        UIManager.SetLabel(ExitLabel, StrDictionary.GetClientDictionaryString(50403, counter));
    }
    public override void Awake()
    {
        this.SetAttributes();
    }
    /// <summary>
    /// The exit label is read from label slot 0.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList CListScript = this.GetAttrList();

        List<UILabel> LabelList = CListScript.m_lstLabel;
        ExitLabel = LabelList[0];
    }
    public override void Init(PveCopyEndUI vParent, object vObjMsg)
    {
        m_parent = vParent;
        
        if(m_parent != null)
            m_parent.StartCountDown();
    }
    public override void CountDownEnd()
    {
        MaskOnClck();
    }
    /// <summary>
    /// Team leaders send OptTriggerTransnmit and other players send OptLeave. Movement is cancelled
    /// and the parent panel closed after either.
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
