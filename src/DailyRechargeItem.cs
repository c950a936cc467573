/*
 * Drives one row of a daily recharge list: it reads a table row, compares the player's current
 * count with that row's threshold, and shows one of three states (not reached, claimed, claimable)
 * plus a progress text. FirstInit must be called with a table id before anything else, since
 * InitItem and InitAward do nothing while vInfo is null; InitItem(-1) re-evaluates the cached row.
 * The reward shown comes from the first item of the bonus stage picked by world level, activity
 * type and threshold. The claim button sends a request to the server with the row id.
 */
using System.Collections;
using System.Collections.Generic;
using Games;
using Games.Item;
using System;
using System.Text;
using Shark;
using UnityEngine;

public class DailyRechargeItem : ComponentBase
{
    private UILabel m_Info = null;
    private GameObject m_LingQuBtn = null;
    private GameObject m_YiLingQu = null;
    private GameObject m_NoLingQu = null;
    private UIItemCtrl m_Award = null;
    private Tab_DailyRecharge vInfo = null;
    private GameObject m_EffectRoot = null;
    /// <summary>
    /// Value from Utils for item show type 7401, passed with the reward item to ChangeItem.
    /// </summary>
    private int m_BitNum = -1;

    private string effectName = "WSUIeffect/WS_UI_anniutishi_02_small";

    /// <summary>
    /// AttributeList slots by position: objects 0-4 are claim button, claimed mark, not-reached
    /// mark, reward item and effect root; label 0 is the progress text; button 0 triggers
    /// LingQuOnClick.
    /// </summary>
    private void InitInspector()
    {
        AttributeList tArrtList = transform.GetComponent<AttributeList>();
        List<GameObject> tGameObjList = tArrtList.m_lstGameObj;
        m_LingQuBtn = tGameObjList[0];
        m_YiLingQu = tGameObjList[1];
        m_NoLingQu = tGameObjList[2];
        m_Award = CheckAndAddComp<UIItemCtrl>(tGameObjList[3]);
        
        m_EffectRoot = tGameObjList[4];
        
        List<UILabel> labels = tArrtList.m_lstLabel;
        m_Info = labels[0];
        List<UIButton> buttons = tArrtList.m_lstUIButton;
        buttons[0].onClick.Add(new EventDelegate(LingQuOnClick));

    }
    public override void Awake()
    {
        InitInspector();
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7401);
        EffectManager.Instance.CreateEffect(effectName, m_EffectRoot, 0, effectName,-1);
        // The coroutine activates the effect root one frame after the effect is created under it.
        AddAndProcessCoroutine(Delay());
    }

    IEnumerator Delay()
    {
        yield return 0;
        m_EffectRoot.gameObject.SetActive(true);
    }

    public void FirstInit(int nId)
    {
        InitItem(nId);
        InitAward();
    }

    public void InitItem(int nId)
    {
        // -1 keeps the previously loaded row, so a refresh can re-run this method without an id.
        if (nId != -1)
        {
            vInfo = DataInstance<Tab_DailyRecharge>.Instance.GetDataById(nId);
        }

        if (vInfo == null)
        {
            return;
        }

        //获得计数
        int value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_TV_Draw_Extra_Part) % 100;
        if (value < vInfo.ScoreLimit)
        {
            m_NoLingQu.SetActive(true);
            m_YiLingQu.SetActive(false);
            m_LingQuBtn.SetActive(false);
        }
        else
        {
            // Bit vInfo.ID of MDI_TV_Draw_Extra_Part2 marks a claimed row: with ID 3 and value 8
            // (binary 1000) the bit is set, GetTreasureRecord returns false and the claimed mark
            // is shown.
            if (!GetTreasureRecord(vInfo.ID, (int) EMissionDataId.MDI_TV_Draw_Extra_Part2))
            {
                m_NoLingQu.SetActive(false);
                m_YiLingQu.SetActive(true);
                m_LingQuBtn.SetActive(false);
            }
            else
            {
                m_NoLingQu.SetActive(false);
                m_YiLingQu.SetActive(false);
                m_LingQuBtn.SetActive(true);
            }
        }

        StringBuilder sb = MyStrBuilder.Get();
        // The count gets one NGUI color tag when below the threshold and another when reached,
        // both closed by "[-]".
        if (value < vInfo.ScoreLimit)
        {
            sb.Append("[F93F4C]");
            sb.Append(value);
            sb.Append("[-]");
        }
        else
        {
            sb.Append("[109338]");
            sb.Append(value);
            sb.Append("[-]");
        }
        string nValue = sb.ToString();
        MyStrBuilder.Recycle(sb);
        // Dictionary text 151007 is formatted with the threshold, the colored count and the
        // threshold again.
        m_Info.text = StrDictionary.GetClientDictionaryString(151007, vInfo.ScoreLimit, nValue, vInfo.ScoreLimit);
    }

    //显示奖励
    public void InitAward()
    {
        if (vInfo == null)
        {
            return;
        }
        ServerConfig tServerConfig = GameManager.gameManager.ServerCfg;
        int nActLvl = tServerConfig.DailyRechargeWorldLvl;
        // Picks the stage for this activity type, second index 2 and this row's threshold as Parm,
        // at the daily recharge world level.
        Tab_SYHXianYuShengHuiAward tTab = GetBonusStage(GameManager.gameManager.ServerCfg.DailyRechargeActType, 2, nActLvl, vInfo.ScoreLimit);
        if (tTab == null)
        {
            return;
        }

        Tab_SYHBonusByStage Stage = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(tTab.AwardIdex);
        if (Stage == null) return;
        // Only the first stage item is shown, as bound; a negative id leaves the previous item
        // display untouched.
        if (Stage.ItemIDList[0] < 0) return;
        CItem awardData = new CItem();
        awardData.ItemId = Stage.ItemIDList[0];
        awardData.ItemCount = Stage.ItemNumList[0];
        awardData.BindFlag = true;
        m_Award.ChangeItem(awardData, m_BitNum);
        m_Award.SetBtnOnClickNoneBtnAndNoneGetPath();
    }

    //读表
    private List<Tab_SYHXianYuShengHuiAward> GetAwardList()
    {
        List<Tab_SYHXianYuShengHuiAward> tAwardList = new List<Tab_SYHXianYuShengHuiAward>();
        List<Tab_SYHXianYuShengHuiAward> AwardList = DataInstance<Tab_SYHXianYuShengHuiAward>.Instance.ListData;
        for (int i = 0; i < AwardList.Count; ++i)
        {
            Tab_SYHXianYuShengHuiAward Award = AwardList[i];
            tAwardList.Add(Award);
        }

        return tAwardList;
    }

    // 根据当前世界等级找活动奖励
    public Tab_SYHXianYuShengHuiAward GetBonusStage(int XianYuId, int AwardIndex, int WorldLevel, int IndexParam = -1)
    {
        Tab_SYHXianYuShengHuiAward TargetAward = null;
        List<Tab_SYHXianYuShengHuiAward> AwardList = GetAwardList();
        for (int i = 0; i < AwardList.Count; i++)
        {
            if (IndexParam > 0 && IndexParam != AwardList[i].Parm)
            {
                continue;
            }
            if (AwardList[i].ParmSec != AwardIndex)
            {
                continue;
            }
            if (AwardList[i].XianYuId != XianYuId)
            {
                continue;
            }
            if (WorldLevel >= AwardList[i].LevelLimit)
            {
                TargetAward = AwardList[i];
            }
            else
                break;
        }

        return TargetAward;
    }

    /// <summary>
    /// Returns true when bit Index of mission value Md is clear, false when it is set.
    /// </summary>
    public bool GetTreasureRecord(int Index, int Md)
    {
        int nRecordNumber = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)Md);
        if ((nRecordNumber & (1 << Index)) == 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Sends the claim request only; the row state is not changed here.
    /// </summary>
    public void LingQuOnClick()
    {
        if (vInfo != null)
        {
            //请求服务器 领取
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)EGameSoundEffect.GeneralButton, 1.0f);
            CG_DailyRechargeAward_Ask tMsg = new CG_DailyRechargeAward_Ask();
            tMsg.AwardIndex = vInfo.ID;
            NetworkSystem.Instance.SendMessage(tMsg);
        }
    }

}
