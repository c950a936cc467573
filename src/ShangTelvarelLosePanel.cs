/*
 * Defeat panel for a copy scene that only shows the exit countdown. Init starts the parent's
 * countdown, and each tick rewrites ExitLabel. When the countdown ends or the mask is clicked, the
 * panel sends a CG_OptOnCSEnd request, cancels the main player's moves and closes the parent.
 */
using UnityEngine;
using Shark;
using Games.LogicObj;

public class ShangTelvarelLosePanel : CopyEndBasePanel
{
    public UILabel ExitLabel;

    Obj_MainPlayer vMainPlayer
    {
        get
        {
            return Singleton<ObjManager>.Instance.MainPlayer;
        }
    }

    public void SetLeftEffect()
    {

    }


    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        UIManager.SetLabel(ExitLabel, StrDictionary.GetClientDictionaryString(50403, counter));
    }


    public override void Awake()
    {
        SetAttributes();
    }
    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        System.Collections.Generic.List<UILabel> lstLabel = attrList.m_lstLabel;
        ExitLabel = lstLabel[0];
    }

    public override void Init(PveCopyEndUI vParent, object vObjMsg)
    {
        m_parent = vParent;

        this.SetLeftEffect();

        if (m_parent != null)
            m_parent.StartCountDown();
    }

    public override void CountDownEnd()
    {
        MaskOnClck();
    }

    /// <summary>
    /// Team leaders send OptRequest 3 and other players send 0. The message goes out before the
    /// moves are cancelled and the panel closes.
    /// </summary>
    public override void MaskOnClck()
    {
        CG_OptOnCSEnd msg = new CG_OptOnCSEnd();
        if (vMainPlayer.IsTeamLeader())
        {
            msg.OptRequest = 3;
            NetworkSystem.Instance.SendMessage(msg);
        }
        else
        {
            msg.OptRequest = 0;
            NetworkSystem.Instance.SendMessage(msg);
        }
        vMainPlayer.CancelAllMoveOpt();
        if (m_parent != null)
        {
            m_parent.ClosePanel();
        }
    }
}
