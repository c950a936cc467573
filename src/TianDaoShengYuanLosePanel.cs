/*
 * Defeat panel that reads nothing from its message and only runs the exit countdown through the
 * parent. Each tick updates ExitLabel, and the end of the countdown is handled like a mask click.
 */
using Games.LogicObj;
using Shark;
using UnityEngine;

public class TianDaoShengYuanLosePanel : CopyEndBasePanel
{
    public UILabel ExitLabel;

    Obj_MainPlayer vMainPlayer
    {
        get
        {
            return Singleton<ObjManager>.Instance.MainPlayer;
        }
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
        if (m_parent != null)
            m_parent.StartCountDown();
    }

    public override void CountDownEnd()
    {
        MaskOnClck();
    }

    /// <summary>
    /// The request is 3 for a team leader and 0 otherwise. After sending it, the panel cancels the
    /// main player's moves and closes the parent panel if one is set.
    /// </summary>
    public override void MaskOnClck()
    {
        Shark.CG_OptOnCSEnd msg = new Shark.CG_OptOnCSEnd();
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
