/*
 * Shows a three-place spending ranking activity: a countdown to one day before the configured rank
 * end, the player's recorded spend, the top three names and the rewards for each place. Awake
 * wires the inspector references, draws the countdown and ranking once, fills the reward grids
 * once and starts a one-second update timer, while Update and OnEnable refresh the countdown and
 * ranking. The countdown and ranking share isOutOfDate: once the end time passes, the timer text
 * is replaced and the first-place name is no longer hidden. Clicking a ranked name either opens
 * the player's own info panel or asks the server for another player's info.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games;
using Games.Item;
using Shark;
using UnityEngine;

public class CostRankActivityLogic:ComponentBase
{
    private UILabel[] m_UserName = null;
    private UILabel m_TimeLable = null;
    private UILabel m_Cost = null;
    private GameObject[] m_Info = null;
    private UIGrid[] m_ItemGrid = null;
    private GameObject m_ItemObj = null;

    /// <summary>
    /// Set once the countdown passes its end; nothing shown here clears it, so later CountDown
    /// calls do no work.
    /// </summary>
    private bool isOutOfDate = false;
    /// <summary>
    /// Seconds component of the last rendered remaining time, used to skip rebuilding the label
    /// when it has not changed.
    /// </summary>
    private int nTime1 = -1;
    private TimeSpan m_OneDayTimeSpan = new TimeSpan(24, 0, 0);

    /// <summary>
    /// Returns true when bit Index of the MDI_SkillTreasureGain1 mission value is clear, false when
    /// set; for example a value of 5 (binary 101) gives false for Index 0 and 2 and true for Index
    /// 1.
    /// </summary>
    public bool GetTreasureRecord(int Index)
    {
        int nRecordNumber =
            GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
                EMissionDataId.MDI_SkillTreasureGain1);
        if ((nRecordNumber & (1 << Index)) == 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Reads the AttributeList slots by fixed position: game objects 0-2 are the rank rows, 3-5 the
    /// reward grids for the same ranks, 6 the item template; labels 0-2 are names, 3 the timer and
    /// 4 the spend.
    /// </summary>
    private void InitInspector()
    {
        AttributeList tArrtList = transform.GetComponent<AttributeList>();
        m_Info = new GameObject[3];
        m_ItemGrid = new UIGrid[3];
        m_UserName = new UILabel[3];

        List<GameObject> tGameObjList = tArrtList.m_lstGameObj;
        m_Info = new[] { tGameObjList[0], tGameObjList[1], tGameObjList[2] };
        m_ItemGrid[0] = tGameObjList[3].GetComponent<UIGrid>();
        m_ItemGrid[1] = tGameObjList[4].GetComponent<UIGrid>();
        m_ItemGrid[2] = tGameObjList[5].GetComponent<UIGrid>();
        m_ItemObj = tGameObjList[6];

        List<UISprite> sprites = tArrtList.m_lstSprite;
        List<UILabel> labels = tArrtList.m_lstLabel;
        m_UserName[0] = labels[0];
        m_UserName[1] = labels[1];
        m_UserName[2] = labels[2];
        m_TimeLable = labels[3];
        m_Cost = labels[4];
    }

    public override void Awake()
    {
        // Must run first, because CountDown and InitRank write to the labels it assigns.
        InitInspector();
        OnEnable();
        InitGift();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        CountDown();
        InitRank();
    }

    public override void Update()
    {
        CountDown();
    }

    public void CountDown()
    {
        DateTime tActStartTime = GameManager.gameManager.ServerCfg.ActivityRankStart;
        // The displayed deadline is one day before the configured rank end.
        DateTime tActEndTime = GameManager.gameManager.ServerCfg.ActivityRankEnd - m_OneDayTimeSpan;

        DateTime tCurTime = ServerTimeHelper.GetCurDateTime();

        if (isOutOfDate == false)
        {
            if (tCurTime < tActEndTime)
            {
                TimeSpan ts = tActEndTime - tCurTime;
                // Rebuilds the text only when the seconds part changes, even though the text
                // itself shows at most minutes.
                if (nTime1 != ts.Seconds)
                {
                    nTime1 = ts.Seconds;
                    StringBuilder sb = MyStrBuilder.Get();
                    // Shows the two largest non-zero units: 1 day 3 h 20 min gives days and hours,
                    // 0 days 2 h 5 min gives hours and minutes, and under an hour gives minutes
                    // only.
                    if (ts.Days != 0)
                    {
                        sb.Append(ts.Days);
                        sb.Append(Utils.Day);
                        sb.Append(ts.Hours);
                        sb.Append(Utils.Hour);
                    }
                    else if (ts.Hours != 0)
                    {
                        sb.Append(ts.Hours);
                        sb.Append(Utils.Hour);
                        sb.Append(ts.Minutes);
                        sb.Append(Utils.Minute);
                    }
                    else
                    {
                        sb.Append(ts.Minutes);
                        sb.Append(Utils.Minute);
                    }
                    string temp = sb.ToString();
                    MyStrBuilder.Recycle(sb);
                    m_TimeLable.text = temp;
                }
            }
            else
            {
                isOutOfDate = true;
                m_TimeLable.text = StrDictionary.GetClientDictionaryString(1671001);
                // Redraws the ranking so the first place name is shown now that isOutOfDate is
                // set.
                InitRank();
            }
        }
    }

    public void Rank1(GameObject vItem)
    {
        RankBtnOnClick(0,vItem);
    }
    public void Rank2(GameObject vItem)
    {
        RankBtnOnClick(1,vItem);
    }
    public void Rank3(GameObject vItem)
    {
        RankBtnOnClick(2,vItem);
    }
    /// <summary>
    /// Index is the rank slot 0-2. First place only reacts when the player holds it; otherwise the
    /// own entry opens the info panel and any other entry sends an info request and stores that
    /// row's local position in ChatUrlPosition.
    /// </summary>
    public void RankBtnOnClick(int Index, GameObject Rank)
    {
        SMDRankActPlayerData data = GameManager.gameManager.PlayerDataPool.GetActRankData(Index);
        if (data == null) return;

        if (Index == 0)
        {
            if (Singleton<ObjManager>.Instance.MainPlayer.GUID != data.UserGuid)
            {
                return;
            }
        }

        if (Singleton<ObjManager>.Instance.MainPlayer.GUID == data.UserGuid)
        {
            UIManager.ShowUI(UIInfo.PlayerInfoPanel);
        }
        else
        {
            CG_CheckOtherPlayerInfo msg = new CG_CheckOtherPlayerInfo();
            msg.Guid = data.UserGuid;
            NetworkSystem.Instance.SendMessage(msg);
            Vector3 position = m_Info[Index].transform.localPosition;
            GameManager.gameManager.PlayerDataPool.ChatUrlPosition = position;
        }
    }

    // 显示排名
    public void InitRank()
    {
        //消费上限
        int nRecordNumber =
            GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
                EMissionDataId.MDI_SkillTreasureUnion);

        // Spend total comes from the MDI_SkillTreasureUnion mission value.
        m_Cost.text = nRecordNumber.ToString();

        for (int i = 0; i < 3; ++i)
        {
            SMDRankActPlayerData data = GameManager.gameManager.PlayerDataPool.GetActRankData(i);
            if (data == null)
            {
                // Empty slot shows placeholder text 1671033.
                m_UserName[i].text = StrDictionary.GetClientDictionaryString(1671033);
            }
            else
            {
                if (Singleton<ObjManager>.Instance.MainPlayer.GUID == data.UserGuid)
                {
                    StringBuilder sb = MyStrBuilder.Get();
                    // NGUI color tag prefixed to the player's own name; it is written back into
                    // the pooled rank data, not only into the label.
                    sb.Append("[34BA45]");
                    sb.Append(data.UserName);
                    string temp = sb.ToString();
                    MyStrBuilder.Recycle(sb);
                    data.UserName = temp;
                }

                if (data != null)
                {
                    if (i != 0)
                    {
                        m_UserName[i].text = data.UserName;
                    }
                    else
                    {
                        // First place name stays hidden behind text 1671034 unless the player
                        // holds it or the activity has ended.
                        if (Singleton<ObjManager>.Instance.MainPlayer.GUID == data.UserGuid || isOutOfDate)
                        {
                            m_UserName[i].text = data.UserName;
                        }
                        else
                        {
                            m_UserName[i].text = StrDictionary.GetClientDictionaryString(1671034);
                        }
                    }
                }
                else
                {
                    m_UserName[i].text = StrDictionary.GetClientDictionaryString(1671033);
                }
            }
        }
    }

    //显示礼物
    public void InitGift()
    {
        ServerConfig tServerConfig = GameManager.gameManager.ServerCfg;
        Tab_SYHXianYuShengHuiBase npcBase = DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(4);
        int index = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        // Sect value to array index: MenPai 20 gives index 1 into MenPaiAwardList.
        index = index / 10 - 1;
        if (npcBase == null) return;

        int nActLvl = tServerConfig.ActivityRankWorldLvl;
        int nRecharge = tServerConfig.ActivityRechargeAwardIndex;


        List<Tab_SYHXianYuShengHuiAward> listAward = GetAwardList();

        for (int i = 0; i < 3; i++)
        {
            Tab_SYHXianYuShengHuiAward tSYHXianYuShengHuiAward = null;
            // Considers rows with XianYuId 4 and Parm equal to the place number, keeping the last
            // one whose LevelLimit the world level reaches and stopping at the first it does not;
            // this assumes matching rows rise in LevelLimit. With limits 30, 50, 70 and world
            // level 60, the 50 row is chosen.
            for (int k = 0; k < listAward.Count; k++)
            {
                if (listAward[k].XianYuId != 4)
                    continue;
                if (listAward[k].Parm != i + 1)
                    continue;

                if (nActLvl >= listAward[k].LevelLimit)
                {
                    tSYHXianYuShengHuiAward = listAward[k];
                }
                else
                    break;
            }

            if (tSYHXianYuShengHuiAward == null) continue;

            Tab_SYHBonusByStage Stage = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(tSYHXianYuShengHuiAward.AwardIdex);
            if (Stage == null) continue;

            // Sect-specific reward goes first, with count MenPaiNum; non-positive ids add nothing.
            if (Stage.MenPaiAwardList[index] > 0)
            {
                // Each reward item is a clone of m_ItemObj under the grid for that place.
                GameObject obj = NGUITools.AddChild((m_ItemGrid[i].gameObject), m_ItemObj);
                UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(obj);
                CItem item = new CItem();
                item.ItemShowGetPath = false;
                item.ItemId = Stage.MenPaiAwardList[index];
                item.ItemCount = Stage.MenPaiNum;
                itemCtrl.ChangeItem(item);
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }

            m_ItemGrid[i].Reposition();

            // Then every positive entry of ItemIDList is added with the matching ItemNumList
            // count, repositioning the grid after each entry.
            for (int j = 0; j < Stage.ItemIDList.Count; j++)
            {
                if (Stage.ItemIDList[j] > 0)
                {
                    GameObject itemObj = NGUITools.AddChild((m_ItemGrid[i].gameObject), m_ItemObj);
                    UIItemCtrl itemCtrlKuaiSu = this.CheckAndAddComp<UIItemCtrl>(itemObj);
                    CItem itemKuaiSu = new CItem();
                    itemKuaiSu.ItemShowGetPath = false;
                    itemKuaiSu.ItemId = Stage.ItemIDList[j];
                    itemKuaiSu.ItemCount = Stage.ItemNumList[j];
                    itemCtrlKuaiSu.ChangeItem(itemKuaiSu);
                    itemCtrlKuaiSu.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
                m_ItemGrid[i].Reposition();
            }
        }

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

}
