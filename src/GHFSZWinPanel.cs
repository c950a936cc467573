/*
 * Shows the result of a won guild defence battle from a GC_GuildDefenceBattleEnd message. Init
 * writes the kill, experience and reward labels, the optional hua shen experience and a letter
 * grade. It then fills the item grid by reusing or cloning item controls, and starts the parent's
 * exit countdown. Both the countdown's end and a mask click call the parent's ClosePanelByLose,
 * with no network message. Awake sets the item bit number and binds widgets, so it must run before
 * Init.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using Games.LogicObj;
using Games.GlobeDefine;
using Games.Item;

/// <summary>
/// 组队副本胜利面板
/// </summary>
public class GHFSZWinPanel : CopyEndBasePanel
{

    public UILabel KillCount = null;
    public UILabel KillExp = null;
    public UILabel RewardExp = null;
    public UIGrid ItemList = null;
    public GameObject ItemCtrl = null;
    public UISprite PointSp = null;
    public UILabel ExitLabel = null;
    public GameObject m_HuaShenExpRoot = null;

    ///<summary>
    /// 化神经验显示
    /// </summary>
    public UILabel m_HuaShenExp = null;
    public override void Awake()
    {
        // Stored in the base field bsm and passed to every ChangeItem call in Init.
        bsm = Utils.GetBitNumOfItemShowTypeList(3701);
        SetAttributes();
    }
    private void SetAttributes()
    {
        // Reads three GameObjects, five labels and one sprite by index. The hua shen root stays
        // hidden unless Init shows it.
        AttributeList attr = this.GetAttrList();

        List<GameObject> gameObjList = attr.m_lstGameObj;
        ItemList = gameObjList[0].GetComponent<UIGrid>();
        ItemCtrl = gameObjList[1];
        m_HuaShenExpRoot = gameObjList[2];
        m_HuaShenExpRoot.SetActive(false);
        List<UILabel> listLabel = attr.m_lstLabel;
        KillCount = listLabel[0];
        KillExp = listLabel[1];
        RewardExp = listLabel[2];
        ExitLabel = listLabel[3];
        m_HuaShenExp = listLabel[4];
        PointSp = attr.m_lstSprite[0];
    }
    public override void Init(PveCopyEndUI vParent, object vObjMsg)
    {
        // If the message is not a GC_GuildDefenceBattleEnd, Init returns before m_parent is set,
        // and no countdown starts.
        GC_GuildDefenceBattleEnd vMsg = vObjMsg as GC_GuildDefenceBattleEnd;
        if (vMsg == null)
        {
            return;
        }

        m_parent = vParent;
        UIManager.SetLabel(KillCount, vMsg.KillCount.ToString());
        UIManager.SetLabel(KillExp, Utils.GetExpString(vMsg.AddExp));
        
        UIManager.SetLabel(RewardExp, Utils.GetExpString(vMsg.RewardExp));
        if (GameManager.gameManager.PlayerDataPool.YuanShenData.CheckShowHuaShenExp(-1))
        {
            m_HuaShenExpRoot.SetActive(true);
            UIManager.SetLabel(m_HuaShenExp, Utils.GetExpString(vMsg.AddYuanShenExp + vMsg.RewardYuanShenExp));
            // The offset is added to the grid's current position, making room for the hua shen
            // row. Each Init that passes this check moves the grid another 40 units down.
            ItemList.transform.localPosition += new Vector3(0, -40, 0);
        }
        UIManager.SetSprite(PointSp, GetPointSp(vMsg.Point));
        // ItemCtrl is the template for clones, and it is active only when there is at least one
        // item.
        if (vMsg.ItemId.Count == 0)
        {
            ItemCtrl.SetActive(false);
        }
        else
        {
            ItemCtrl.SetActive(true);
        }
        for (int i = 0; i < vMsg.ItemId.Count; i++)
        {
            GameObject nObj = null;
            // Existing children are reused by index, and new ones are cloned from ItemCtrl only
            // past the current child count. Extra old children are hidden after the loop.
            if (i < ItemList.transform.childCount)
            {
                nObj = ItemList.transform.GetChild(i).gameObject;
            }
            if (nObj == null)
            {
                nObj = GameObject.Instantiate(ItemCtrl, ItemList.transform);
            }
            nObj.SetActive(true);
            UIItemCtrl nUIItemCtrl = this.CheckAndAddComp<UIItemCtrl>(nObj, true, null);
            if (nUIItemCtrl != null)
            {
                CItem vCItem = nUIItemCtrl.Item;
                if (vCItem == null)
                {
                    vCItem = new CItem();
                }
                // A reused item is cleared before the new id and count are set, so fields from an
                // earlier fill do not carry over. ItemCount is read at the same index as ItemId,
                // so it must be at least as long.
                vCItem.CleanUp();
                vCItem.ItemId = vMsg.ItemId[i];
                vCItem.ItemCount = vMsg.ItemCount[i];
                nUIItemCtrl.ChangeItem(vCItem, bsm);
                nUIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
        // Example: with 2 items and 4 existing children, children 2 and 3 are hidden. With 0
        // items, every child is hidden.
        for (int j = vMsg.ItemId.Count; j < ItemList.transform.childCount; j++)
        {
            ItemList.transform.GetChild(j).gameObject.SetActive(false);
        }
        // The grid is repositioned after the children are shown or hidden, so only active items
        // take up slots.
        ItemList.Reposition();
        //开始倒计时
        if (m_parent != null)
            m_parent.StartCountDown();
    }


    //更新退出倒计时显示
    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        //倒计时
        UIManager.SetLabel(ExitLabel, StrDictionary.GetClientDictionaryString(50403, counter));

    }


    //增加自动倒计时（自动触发自动退出）                                                                      
    //增加退出方式，玩家选择不返回，客户端5秒后自动返回，自动退出；  服务器倒计时结束，自动返回
    public override void CountDownEnd()
    {

        MaskOnClck();
    }

    /// <summary>
    /// 点击任务面板遮罩,设置选项
    /// </summary>
    public override void MaskOnClck()
    {

        // Closing is left entirely to the parent. Nothing is sent from this panel.
        if (m_parent != null)
            m_parent.ClosePanelByLose();
    }



    private string GetPointSp(int nPoint)
    {
        // Thresholds are inclusive lower bounds: 90 and up gives S, 75 gives B and anything below
        // 60 gives D.
        if (nPoint >= 90)
        {
            return "S";
        }
        else if (nPoint >= 80)
        {
            return "A";
        }
        else if (nPoint >= 70)
        {
            return "B";
        }
        else if (nPoint >= 60)
        {
            return "C";
        }
        else
        {
            return "D";
        }
    }
}
