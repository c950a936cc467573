/*
 * Drives the racing main panel: it binds its labels, a XingYuTuPanel and five buttons from the
 * attribute list, fills the labels from XingYuRacingManager and the server config, and refreshes
 * them whenever Event_UpdateXingYuData fires. Awake must run InitInspector before InitInfo,
 * because InitInfo writes to the labels and to the red-point object that InitInspector looks up.
 * OnEnable and OnDisable add and remove InitInfo as a listener on that event. Three buttons open
 * other racing panels behind the same two checks, the shop button only shows a tip, and the help
 * button opens a text box.
 */
using System;
using DG.Tweening.Core.Easing;
using Games.GlobeDefine;
using Games.Mission;
using Shark;
using UnityEngine;
using Random = UnityEngine.Random;

public class RacingMainUILogic : ComponentBase
{
    private UILabel m_ZhanLingLabel;
    private UILabel m_ZhuanHuaLv;
    private UILabel m_RacingProgress;
    private UILabel m_RacingRank;
    private UILabel m_XingTuProgress;
    private UILabel m_XingTuRank;
    private UILabel m_MenPiao;
    private UILabel m_Score;
    
    private UILabel m_EndTimeLabel;

    private XingYuTuPanel m_XingYuTuPanel;

    private GameObject m_TaskRedPointObj;

    /// <summary>
    /// Shortcut to the shared manager on GameManager; every read goes through it, so this class
    /// keeps no copy of the racing values.
    /// </summary>
    private XingYuRacingManager XingYuRacingManager
    {
        get { return GameManager.gameManager.XingYuRacingManager; }
    }

    public override void Awake()
    {
        InitInspector();
        // Registers InitInfo for data updates before the first fill, so changes that arrive after
        // Awake refresh the labels.
        OnEnable();
        InitInfo();
    }



    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateXingYuData, InitInfo);
    }
    
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateXingYuData, InitInfo);
    }

    private void InitInspector()
    {
        // Label slots 0 to 7 are required and bound by fixed index, so the label order in the
        // attribute list must match these fields.
        AttributeList attrList = GetAttrList();
        m_ZhanLingLabel = attrList.m_lstLabel[0];
        m_ZhuanHuaLv = attrList.m_lstLabel[1];
        m_RacingProgress = attrList.m_lstLabel[2];
        m_RacingRank = attrList.m_lstLabel[3];
        m_XingTuProgress = attrList.m_lstLabel[4];
        m_XingTuRank = attrList.m_lstLabel[5];
        m_MenPiao = attrList.m_lstLabel[6];
        m_Score = attrList.m_lstLabel[7];
// The end-time label is optional: with eight labels or fewer it stays null and InitInfo skips the
// end-time text.
if(attrList.m_lstLabel.Count>8)
        m_EndTimeLabel = attrList.m_lstLabel[8];

        m_XingYuTuPanel = CheckAndAddComp<XingYuTuPanel>(attrList.m_lstGameObj[0]);
        // The star chart panel is initialised once here, with a null argument.
        m_XingYuTuPanel.ProcessInit(null);
        //领取任务积分
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OpenPointAwardBtnClick));
        //玩家挑战
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OpenTaskBtnClick));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OpenRankBtnClick));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OpenShopBtnClick));
        attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(TipInfoBtnOnClick));
        // The challenge button needs a child named RedPoint; SetRedPoint toggles it.
        m_TaskRedPointObj = attrList.m_lstUIButton[1].transform.Find("RedPoint").gameObject;
    }

    private void OpenPointAwardBtnClick()
    {
        // When CheckFuncOpenTime returns true the click is dropped with no feedback; otherwise
        // being in a ShenYu scene blocks the panel with a tip. The task, rank and shop buttons run
        // the same two checks in the same order.
        if (XingYuRacingManager.CheckFuncOpenTime())
            return;
        
        if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(MessageConst.FollowCannotUseInShenYu);
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConst.ModelChange);
        UIManager.ShowUI(UINameConst.UIRacingPoint);
    }

    private void OpenShopBtnClick()
    {
        if (XingYuRacingManager.CheckFuncOpenTime())
            return;
        
        if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(MessageConst.FollowCannotUseInShenYu);
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConst.ModelChange);
        // Past the checks the shop button opens no UI; it plays the sound and shows
        // FunctionCannotOpenTips.
        MessageTipManager.ShowTips(MessageConst.FunctionCannotOpenTips);
    }

    private void OpenTaskBtnClick()
    {
        if (XingYuRacingManager.CheckFuncOpenTime())
            return;
        
        if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(MessageConst.FollowCannotUseInShenYu);
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConst.ModelChange);
        UIManager.ShowUI(UINameConst.UIRacingTask);
    }
    
    private void OpenRankBtnClick()
    {
        if (XingYuRacingManager.CheckFuncOpenTime())
            return;
        
        if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(MessageConst.FollowCannotUseInShenYu);
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConst.ModelChange);
        UIManager.ShowUI(UINameConst.UIRacingTaskList);
    }

    private void InitInfo()
    {
        // Each label text is a client dictionary format string filled with the matching manager
        // value.
        m_ZhuanHuaLv.text = StrDictionary.GetClientDictionaryString(1662802, XingYuRacingManager.MenPiaoRate);
        m_RacingProgress.text =
            StrDictionary.GetClientDictionaryString(1662803, XingYuRacingManager.CurRacingProgress);
        // A rank of zero or less is shown with dictionary string 1669185 in place of a number; the
        // star chart rank below follows the same rule.
        if (XingYuRacingManager.CurRacingRank > 0)
        {
            m_RacingRank.text = StrDictionary.GetClientDictionaryString(1662804,
                XingYuRacingManager.CurRacingRank);
        }
        else
        {
            m_RacingRank.text = StrDictionary.GetClientDictionaryString(1662804,
                StrDictionary.GetClientDictionaryString(1669185));
        }

        m_XingTuProgress.text =
            StrDictionary.GetClientDictionaryString(1662805, XingYuRacingManager.CurXingTuProgress);
        if (XingYuRacingManager.CurXingTuRank > 0)
        {
            m_XingTuRank.text = StrDictionary.GetClientDictionaryString(1662806,
                XingYuRacingManager.CurXingTuRank);
        }
        else
        {
            m_XingTuRank.text = StrDictionary.GetClientDictionaryString(1662806,
                StrDictionary.GetClientDictionaryString(1669185));
        }

        m_MenPiao.text = StrDictionary.GetClientDictionaryString(1662807, XingYuRacingManager.MenPiaoNum);
        m_Score.text = StrDictionary.GetClientDictionaryString(1662808, XingYuRacingManager.UserScore);
        // Counts of successful stars for five mission types, passed in the order Top, SS, S, SXX,
        // SXXX to one format string; the local names only mark position.
        int top = XingYuRacingManager.GetSuccessStarNumByType((int) EStarCraftMissionType.Top);
        int a = XingYuRacingManager.GetSuccessStarNumByType((int) EStarCraftMissionType.SS);
        int s = XingYuRacingManager.GetSuccessStarNumByType((int) EStarCraftMissionType.S);
        int sx = XingYuRacingManager.GetSuccessStarNumByType((int) EStarCraftMissionType.SXX);

        int sxx = XingYuRacingManager.GetSuccessStarNumByType((int) EStarCraftMissionType.SXXX);
        m_ZhanLingLabel.text = StrDictionary.GetClientDictionaryString(1662809, top
            , a, s, sx, sxx);
        if (m_EndTimeLabel != null)
        {
            ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
            //结束时间
            if (serverCfg.StarCraftEndTime > DateTime.Now)
            {
                // The date part uses a format pattern read from the dictionary, then hour and
                // minute are appended as plain integers with dictionary suffixes, so an end time
                // of 14:05 yields 14 and 5 with no zero padding.
                string time = serverCfg.StarCraftEndTime.ToString(StrDictionary.GetClientDictionaryString(60000005)) +
                              serverCfg.StarCraftEndTime.Hour + StrDictionary.GetClientDictionaryString(1662056) +
                              serverCfg.StarCraftEndTime.Minute + StrDictionary.GetClientDictionaryString(1662057);
                m_EndTimeLabel.text = StrDictionary.GetClientDictionaryString(1662967) + time;
            }
            else
            {
                m_EndTimeLabel.text = StrDictionary.GetClientDictionaryString(1662972);
            }
        }
        // The red point is refreshed last, so every data update also updates it.
        SetRedPoint();
    }

    public void SetRedPoint()
    {
        // Public so other code can refresh the red point alone; its state comes from ShenYuData,
        // not from XingYuRacingManager.
        m_TaskRedPointObj.SetActive(GameManager.gameManager.PlayerDataPool.ShenYuData.RacingMenPiaoRewardRedPoint());
    }
    
    private void TipInfoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConst.BtnClick);
        string title = StrDictionary.GetClientDictionaryString(1662837);
        // The dictionary text stores line breaks as the two characters backslash and n; Replace
        // turns them into real newlines before display.
        string contens = StrDictionary.GetClientDictionaryString(1662838).Replace("\\n", "\n");
        HelpTipsUI.OpenWaitBox(contens, title);
    }
}
