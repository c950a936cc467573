/*
 * Victory panel for a copy scene. Init reads a GC_CopySceneEnd message, shows the time cost if
 * present, starts the countdown and sets target totals for experience, money and guild money, and
 * Update then writes those totals into the labels. Whether the message carries experience decides
 * which one of the experience row and the guild money row is shown. When the countdown ends or the
 * mask is clicked, the panel sends CG_OptOnCSEnd, cancels moves and closes the parent.
 */
using UnityEngine;
using Games.GlobeDefine;
using System.Text;
using Shark;
using Games.LogicObj;

public class ShangTelvarelWinPanel : CopyEndBasePanel
{
    public UILabel m_currentTimeConsumeLabel;
    public UILabel m_expLabel;
    public UILabel m_MoneyLable;
    public UILabel ExitLabel;
    UILabel m_GuildMoneyLabel;

    GameObject m_HuaShenExpRoot;
    UILabel m_HuaShenExp;

    private long m_ExpSum;
    private long m_ExpCouter;

    private long m_MoneySum;
    private long m_MoneySumCouter;

    private int m_GuildMoneySum;
    private int m_GuildMoneyCouter;

    private long m_HuaShenExpCouter;
    private long m_HuaShenExpSum;

    private bool m_bIsOnShowTelvarelHuaCount = false;

    private GameObject m_ExpObj;
    private GameObject m_GuildMoneyObj;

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

    public override void Awake()
    {
        SetAttributes();
        // A timer is created here, and the code shown uses Update to apply the totals that
        // StartShowTelvarelHuaCount set.
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Label indices 0 to 5 and object indices 0 to 2 must match the AttributeList order. The
    /// HuaShen experience root starts hidden.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        System.Collections.Generic.List<UILabel> lstLabel = attrList.m_lstLabel;
        m_currentTimeConsumeLabel = lstLabel[0];
        m_expLabel = lstLabel[1];
        m_MoneyLable = lstLabel[2];
        ExitLabel = lstLabel[3];
        m_GuildMoneyLabel = lstLabel[4];
        m_HuaShenExp = lstLabel[5];

        m_ExpObj = attrList.m_lstGameObj[0];
        m_GuildMoneyObj = attrList.m_lstGameObj[1];

        m_HuaShenExpRoot = attrList.m_lstGameObj[2];
        m_HuaShenExpRoot.SetActive(false);
    }

    /// <summary>
    /// While the flag is set, each counter that is below its sum jumps straight to it, so the
    /// labels reach their final values on the first Update that runs. The last block then writes
    /// all three sums once more and clears the flag. A zero sum skips its own branch, but the final
    /// block still writes 0 into that label.
    /// </summary>
    public override void Update()
    {
        if (m_bIsOnShowTelvarelHuaCount)
        {
            if (m_ExpCouter < m_ExpSum)
            {
                m_ExpCouter = m_ExpSum;
                m_expLabel.text = Utils.GetExpString(m_ExpCouter);
            }
            if (m_MoneySumCouter < m_MoneySum)
            {
                m_MoneySumCouter = m_MoneySum;
                m_MoneyLable.text = m_MoneySumCouter.ToString();
            }
            if (m_GuildMoneyCouter < m_GuildMoneySum)
            {
                m_GuildMoneyCouter = m_GuildMoneySum;
                m_GuildMoneyLabel.text = m_GuildMoneyCouter.ToString();
            }
            if (m_ExpCouter >= m_ExpSum && m_MoneySumCouter >= m_MoneySum && m_GuildMoneyCouter >= m_GuildMoneySum)
            {
                 m_expLabel.text = Utils.GetExpString(m_ExpSum);
                m_GuildMoneyLabel.text = m_GuildMoneySum.ToString();
                m_MoneyLable.text = m_MoneySum.ToString();
                m_bIsOnShowTelvarelHuaCount = false;
            }
        }
    }

    /// <summary>
    /// Every counter is reset to zero and the flag is raised, so the next Update rewrites the
    /// labels.
    /// </summary>
    void StartShowTelvarelHuaCount(long nSum, long money, int nGuildMoney = 0)
    {
        m_ExpSum = nSum;
        m_ExpCouter = 0;
        m_MoneySumCouter = 0;
        m_MoneySum = money;
        m_GuildMoneyCouter = 0;
        m_GuildMoneySum = nGuildMoney;
        m_bIsOnShowTelvarelHuaCount = true;
    }


    public override void Init(PveCopyEndUI parent, object vObjMsg)
    {
        GC_CopySceneEnd msg = vObjMsg as GC_CopySceneEnd;
        if (msg == null)
            return;
        this.SetLeftEffect();
        m_parent = parent;

        if (m_parent != null)
            m_parent.StartCountDown();

        StringBuilder sb = new StringBuilder();
        if (msg.CurTimeCostSpecified)
        {
            UIManager.SetLabel(m_currentTimeConsumeLabel, UITool.GetTimeStringBySec(msg.CurTimeCost));
        }
        // With experience, the money total comes from CopySceneParam and guild money is 0. Without
        // experience, the fixed totals 0, 30000 and 100 are used.
        if (msg.Exp > 0)
        {
            StartShowTelvarelHuaCount(msg.Exp, msg.CopySceneParam, 0);
        }
        else
        {
            StartShowTelvarelHuaCount(0, 30000, 100);
        }
        // Only one of the two rows is active: the experience row when Exp is above zero, the guild
        // money row otherwise.
        m_ExpObj.SetActive(msg.Exp > 0 ? true : false);
        m_GuildMoneyObj.SetActive(msg.Exp > 0 ? false : true);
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
    /// Team leaders send OptRequest 3 and other players send 0, before the moves are cancelled and
    /// the parent closes.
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
