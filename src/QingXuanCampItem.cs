/*
 * Shows one camp's member count, reward bonus, owned marker and join button, and decides whether a
 * join request may be sent. Init sets which camp the item stands for and refreshes it from shared
 * player data, so it must be called after Awake has bound the widgets. A join click goes through
 * CanAddCamp, which blocks with a tip, asks for confirmation when the camps are uneven, or allows
 * the join at once. Each route to joining ends in DoJoinCamp, which sends the selection to the
 * server and marks the local data.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

class QingXuanCampItem : ComponentBase
{
    private UILabel m_LabNum;
    private UILabel m_LabAwAdd;
    private UISprite m_SprOwn;
    private UIButton m_BtnJoin;    // 加入阵营
    private ECSQingXuanCamp m_ECamp;

    public override void Awake()
    {
        InitInspector();
        InitVar();
        OnEnable();
    }

    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }

    public override void OnDestroy()
    {
        ResetVar();
        ResetInspector();
    }

    public void Init(ECSQingXuanCamp eCamp)
    {
        // The camp must be stored before the two updates, since both branch on it.
        m_ECamp = eCamp;
        UpdateCamp();
        UpdateNumAndAdd();
    }

    #region 序列化和数据
    private void InitInspector()
    {
        AttributeList ala = GetAttrList();
        List<GameObject> objs = ala.m_lstGameObj;
        List<UIButton> btns = ala.m_lstUIButton;

        m_LabNum = ala.m_lstLabel[0];
        m_LabAwAdd = ala.m_lstLabel[1];
        m_SprOwn = ala.m_lstSprite[0];

        m_BtnJoin = ala.m_lstUIButton[0];
        m_BtnJoin.onClick.Add(new EventDelegate(OnBtnJoin));
    }

    private void InitVar()
    {

    }

    private void ResetInspector()
    {
        m_LabNum = null;
        m_LabAwAdd = null;
        m_SprOwn = null;
        m_BtnJoin = null;
    }

    private void ResetVar()
    {
    }

    #endregion

    #region UI响应
    private void OnBtnJoin()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // A false result also covers the confirmation-box case, where DoJoinCamp is passed to the
        // box instead of being called here.
        if (! CanAddCamp()) return ;
        DoJoinCamp();
    }

    #endregion

    #region 界面刷新
    private void UpdateCamp()
    {
        int battleCamp = GameManager.gameManager.PlayerDataPool.CSQingXuanData.BattleCamp;

        // The marker shows only when the player has chosen a camp and it is this one. Both items
        // compare against the same value, so at most one shows it.
        m_SprOwn.enabled = (battleCamp > 0 && battleCamp == (int)m_ECamp);

        bool bSelected = battleCamp > 0;
        // Once any camp is chosen, the join button is hidden on both items. SetActive runs only
        // when the state actually changes.
        if (m_BtnJoin != null && m_BtnJoin.gameObject.activeSelf == bSelected) m_BtnJoin.gameObject.SetActive(!bSelected);
    }

    private void UpdateNumAndAdd()
    {
        if (m_ECamp == ECSQingXuanCamp.Red)
        {
            m_LabNum.text = StrDictionary.GetClientDictionaryString(1170005, GameManager.gameManager.PlayerDataPool.CSQingXuanData.RedNum);
            m_LabAwAdd.text = StrDictionary.GetClientDictionaryString(1170006, GameManager.gameManager.PlayerDataPool.CSQingXuanData.RedAwAdd);
        }
        else if (m_ECamp == ECSQingXuanCamp.Blue)
        {
            m_LabNum.text = StrDictionary.GetClientDictionaryString(1170005, GameManager.gameManager.PlayerDataPool.CSQingXuanData.BlueNum);
            m_LabAwAdd.text = StrDictionary.GetClientDictionaryString(1170006, GameManager.gameManager.PlayerDataPool.CSQingXuanData.BlueAwAdd);
        }
    }
    #endregion

    #region 功能方法
    private bool CanAddCamp()
    {
        int curNum = 0;
        int otNum = 0; 

        if (m_ECamp == ECSQingXuanCamp.Red)
        {
            curNum = GameManager.gameManager.PlayerDataPool.CSQingXuanData.RedNum;
            otNum = GameManager.gameManager.PlayerDataPool.CSQingXuanData.BlueNum;
        }
        else if (m_ECamp == ECSQingXuanCamp.Blue)
        {
            curNum = GameManager.gameManager.PlayerDataPool.CSQingXuanData.BlueNum;
            otNum = GameManager.gameManager.PlayerDataPool.CSQingXuanData.RedNum;
        }

        // Worked example: with 60 here and 30 in the other camp, 60 >= 2*30, so the join is
        // refused with a tip. With 60 and 40 the check passes on to MoreOrLess. At 50 or fewer, no
        // ratio limit applies.
        if (curNum > 50)
        {
            if (curNum >= 2 * otNum)
            { 
                MessageTipManager.ShowTips(1170047);
                return false;
            }
            else
            {
                bool bCanS = this.MoreOrLess(curNum, otNum);
                return bCanS;
            }
        }
        else
        {
            bool bCanS = this.MoreOrLess(curNum, otNum);
            return bCanS;
        }
    }

    private bool MoreOrLess(int curNum, int otNum)
    {
        // Any imbalance, in either direction, opens an OK/Cancel box with DoJoinCamp as its
        // callback, and only the message differs by direction. False is returned so the caller
        // does not also join. Only equal counts, such as 30 and 30, allow an immediate join.
        if (curNum > otNum)
        {
            string msg = StrDictionary.GetClientDictionaryString(1170048);
            MessageBoxLogic.OpenOKCancelBox(msg, null, DoJoinCamp);
            return false;
        }
        else if (curNum < otNum)
        {
            string msg = StrDictionary.GetClientDictionaryString(1170049);
            MessageBoxLogic.OpenOKCancelBox(msg, null, DoJoinCamp);
            return false;
        }
        return true;
    }

    private void DoJoinCamp()
    {
        CG_SelectBattleCamp msg = new CG_SelectBattleCamp();
        if (msg == null) return;
        // The enum value is sent as the camp number, the same value UpdateCamp compares with
        // BattleCamp.
        msg.BattleCamp = (int)m_ECamp;
        NetworkSystem.Instance.SendMessage(msg);
        // The flag is set right after sending, without waiting for any server reply.
        GameManager.gameManager.PlayerDataPool.CSQingXuanData.DoJoinCamp = true;
    }

    #endregion
}
