using Games.LogicObj;
using Shark;
using UnityEngine;

/// <summary>
/// HuanTianShenDian lose panel: shows the exit countdown; closing (mask click or countdown end) sends the
/// player's option: the team leader asks for the next step, others leave.
/// </summary>
public class HuanTianShenDianLosePanel : CopyEndBasePanel
{
    public UILabel ExitLabel;

    Obj_MainPlayer vMainPlayer
    {
        get { return Singleton<ObjManager>.Instance.MainPlayer; }
    }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        ExitLabel = attrList.m_lstLabel[0];
    }

    public override void Init(PveCopyEndUI vParent, object vObjMsg)
    {
        m_parent = vParent;
        if (m_parent != null)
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
