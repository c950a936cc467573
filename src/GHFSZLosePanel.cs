/*
 * Shows the result of a lost guild defence battle from a GC_GuildDefenceBattleEnd message. Init
 * writes the kill count, experience, optional hua shen experience and a letter grade, then starts
 * the parent's exit countdown. Both the countdown's end and a mask click call the parent's
 * ClosePanelByLose, with no network message.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
using Shark;
using Games.LogicObj;
using Games.GlobeDefine;
using Games.Item;

/// <summary>
/// 组队副本失败面板
/// </summary>
public class GHFSZLosePanel : CopyEndBasePanel
{
    public UILabel KillCount = null;
    public UILabel KillExp = null;
    public UISprite PointSp = null;
    public UILabel ExitLabel = null;

    public GameObject m_HuaShenExpRoot = null;

    ///<summary>
    /// 化神经验显示
    /// </summary>
    public UILabel m_HuaShenExp = null;
    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        // Reads one GameObject, four labels and one sprite by index. The hua shen root stays
        // hidden unless Init shows it.
        AttributeList attr = this.GetAttrList();
        m_HuaShenExpRoot = attr.m_lstGameObj[0];
        m_HuaShenExpRoot.SetActive(false);
        List<UILabel> listLabel = attr.m_lstLabel;
        KillCount = listLabel[0];
        KillExp = listLabel[1];
        ExitLabel = listLabel[2];
        m_HuaShenExp = listLabel[3];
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
        UIManager.SetLabel(KillExp, Utils.GetBigValueString(vMsg.AddExp));

        if (GameManager.gameManager.PlayerDataPool.YuanShenData.CheckShowHuaShenExp(-1))
        {
            m_HuaShenExpRoot.SetActive(true);
            // The hua shen label shows the sum of the added and reward yuan shen experience.
            UIManager.SetLabel(m_HuaShenExp, Utils.GetExpString(vMsg.AddYuanShenExp + vMsg.RewardYuanShenExp));
        }

        UIManager.SetSprite(PointSp, GetPointSp(vMsg.Point));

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
        // Thresholds are inclusive lower bounds: 90 and up gives S, 85 gives A, 60 gives C and 59
        // gives D.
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
