/*
 * Init fills the clear time, experience and reward items from the end message, then asks the
 * parent PveCopyEndUI to start its countdown. UpdateReturnBtnCountDownTxt formats the remaining
 * seconds. CountDownEnd ends the panel the same way a mask click does. MaskOnClck sends a
 * CG_OptOnCSEnd, cancels the main player's movement operations and closes the parent.
 */
using System.Collections.Generic;
using Games.LogicObj;
using Shark;
using UnityEngine;

/// <summary>
/// HuanTianShenDian win panel: shows the clear time, the experience and the reward items of
/// GC_HuanTianShenDianEnd and the exit countdown; closing (mask click or countdown end) sends the
/// player's option: the team leader asks for the next step, others leave.
/// </summary>
public class HuanTianShenDianWinPanel : CopyEndBasePanel
{
    public UILabel m_ExitTime;
    public UILabel m_TimeLabel;
    public UILabel m_ExpNum;
    public UIGrid m_Grid;
    public GameObject m_ItemCtrl;

    GameObject itemRoot01;
    /// <summary>
    /// Item display bits, looked up once in Awake for show type 3701 and passed to every reward
    /// item's ChangeItem.
    /// </summary>
    private int bitNum;

    Obj_MainPlayer vMainPlayer
    {
        get { return Singleton<ObjManager>.Instance.MainPlayer; }
    }

    public override void Awake()
    {
        bitNum = Utils.GetBitNumOfItemShowTypeList(3701);
        // The null check keeps a repeated Awake from creating a second pool node.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        AttributeList attrList = GetAttrList();
        // Any values assigned to these public fields in the inspector are replaced from the
        // attribute list here.
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemCtrl = attrList.m_lstGameObj[1];
        m_ExitTime = attrList.m_lstLabel[0];
        m_TimeLabel = attrList.m_lstLabel[1];
        m_ExpNum = attrList.m_lstLabel[2];
    }

    public override void Init(PveCopyEndUI vParent, object vObjMsg)
    {
        m_parent = vParent;
        // A message of another type casts to null, so nothing is filled in but the countdown still
        // starts.
        GC_HuanTianShenDianEnd vMsg = vObjMsg as GC_HuanTianShenDianEnd;
        if (vMsg != null)
        {
            UIManager.SetLabel(m_TimeLabel, UITool.GetTimeStringBySec(vMsg.Time));
            UIManager.SetLabel(m_ExpNum, Utils.GetExpString(vMsg.Exp));
            NGUITools.HideChildren(m_Grid, itemRoot01);
            // The loop stops at the shorter list, so 3 ids with 2 counts show only 2 items.
            for (int i = 0; i < vMsg.ItemIdList.Count && i < vMsg.ItemNumList.Count; i++)
            {
                GameObject nObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemCtrl);
                Games.Item.CItem vCItem = new Games.Item.CItem();
                vCItem.ItemId = vMsg.ItemIdList[i];
                vCItem.ItemCount = vMsg.ItemNumList[i];
                UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(nObj);
                itemCtrl.ChangeItem(vCItem, bitNum);
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                nObj.SetActive(true);
            }
            m_Grid.Reposition();
        }
        if (m_parent != null)
            m_parent.StartCountDown();
    }

    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        // The text is client dictionary entry 50403, formatted with the counter.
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
        // Without a parent from Init, the request is still sent but no panel is closed.
        if (m_parent != null)
        {
            m_parent.ClosePanel();
        }
    }
}
