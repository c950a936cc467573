/*
 * Shows the defeat result of this dungeon. Awake binds widgets from the attribute list and creates
 * a root node for slots. Init reads a GC_XiLianFuBenEnd message to show the elapsed time and build
 * the reward slots, then starts the parent's countdown. Leaving goes through MaskOnClck, reached
 * from the mask or from CountDownEnd, which sends the regroup or exit request and closes the
 * parent.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Item;

public class XiLianFuBenLosePanel : CopyEndBasePanel
{
    #region Inspector变量
    public UILabel ExitLabel;
    public UILabel m_TimeLabel;
    public UIGrid m_Grid;
    public GameObject m_ItemCtrl;
    private GameObject itemRoot01;
    /// <summary>
    /// Ids to show as reward slots; Init appends ExpItemId before building the grid, and each entry
    /// becomes one slot.
    /// </summary>
    private List<int> vItemList = new List<int>();
    const int ExpItemId = 150000003;
    #endregion Inspector变量

    #region 数据变量

    #endregion 数据变量

    #region 属性变量
    Obj_MainPlayer vMainPlayer
    {
        get
        {
            return ObjManager.Instance.MainPlayer;
        }
    }

    #endregion 属性变量

    public override void Awake()
    {
        SetAttributes();
        if(itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
    }
    /// <summary>
    /// Relies on the attribute list order: objects 0 and 1 are the grid and the slot template, and
    /// labels 0 and 1 are the exit and time labels.
    /// </summary>
    void SetAttributes()
    {
        AttributeList temp = GetAttrList();
        List<GameObject> nObjList = temp.m_lstGameObj;
        this.m_Grid = nObjList[0].GetComponent<UIGrid>();
        this.m_ItemCtrl = nObjList[1];

        List<UILabel> nLabelList = temp.m_lstLabel;
        this.ExitLabel = nLabelList[0];
        this.m_TimeLabel = nLabelList[1];
    }
    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        UIManager.SetLabel(ExitLabel, StrDictionary.GetClientDictionaryString(50403, counter));
    }
    public override void Init(PveCopyEndUI vParent ,object vObjMsg)
    {
        this.m_parent = vParent;
        var vMsg = vObjMsg as GC_XiLianFuBenEnd;
        // A message of another type leaves the panel unfilled and the countdown unstarted, even
        // though m_parent is already set.
        if (vMsg == null)
        {
            return;
        }
        UIManager.SetLabel(m_TimeLabel, UITool.GetTimeFromSecond(vMsg.Time));

        //预留
        NGUITools.HideChildren(m_Grid, itemRoot01, 0);
        CItem vCItem = new CItem();
        vCItem.ItemId = ExpItemId;
        vItemList.Add(ExpItemId);

        // 生成道具
        for (int i = 0; i < vItemList.Count; i++)
        {
            CItem m_Item = new CItem();
            GameObject nObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemCtrl);
            nObj.SetActive(true);
            m_Item.ItemId = vItemList[i];
            // Every slot shows lExp as its count, narrowed from long to int.
            m_Item.ItemCount = (int)vMsg.lExp;
            nObj.name = i.ToString();
            UIItemCtrl ctrl = this.CheckAndAddComp<UIItemCtrl>(nObj);
            ctrl.ChangeItem(m_Item);
        }
        if (m_parent != null)
            m_parent.StartCountDown();
    }
    public override void CountDownEnd()
    {
        MaskOnClck();
    }
    public override void MaskOnClck()
    {
        CG_OptOnCSEnd msg = new CG_OptOnCSEnd();
        // Team leaders send request 3 and everyone else sends 0; moves are cancelled and the
        // parent is closed in both cases.
        if (vMainPlayer.IsTeamLeader())
        {
            // 代表归队
            msg.OptRequest = 3;
            NetworkSystem.Instance.SendMessage(msg);
        }
        else
        {
            // 代表退出
            msg.OptRequest = 0;
            NetworkSystem.Instance.SendMessage(msg);
        }
        vMainPlayer.CancelAllMoveOpt(false);
        if (m_parent != null)
        {
            m_parent.ClosePanel();
        }
    }
}
