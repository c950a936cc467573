using System.Collections.Generic;
using Shark;

/// <summary>
/// The player's fortune (XingYun): the guide event picked (CurGuildId) and whether it was
/// accepted, the fortune draws (ZhanBu) done today with their events, the blessing event, the
/// fortune missions, and the fortune exp.
/// </summary>
public class XingYunData
{
    public int CurGuildId = -1;
    public bool IsGuildAccept = false;
    public int CurExp = 0;
    public int ExtraCount = 0;
    public bool IsPlaying = false;
    public bool HasZhanbu = false;
    public int XingYunBlessEventId = -1;
    public SMDExtractXingYunGuideEventData ExtraEventData = new SMDExtractXingYunGuideEventData();
    public List<SMDExtractXingYunGuideEventData> ExtraListData = new List<SMDExtractXingYunGuideEventData>();
    public SMDXingYunBlessEventData BlessEventData = new SMDXingYunBlessEventData();
    public List<SMDXingYunMissionData> MissionListData = new List<SMDXingYunMissionData>();

    /// <summary>
    /// The cost row of the next draw.
    /// </summary>
    public Tab_XingYunExtract GetExtractBaseData()
    {
        return DataInstance<Tab_XingYunExtract>.Instance.GetDataById(ExtraCount + 1);
    }

    public bool HasEvent()
    {
        return ExtraListData != null && ExtraListData.Count > 0;
    }

    public bool IsFirstExtra()
    {
        return ExtraCount == 0;
    }

    public bool HasFinishMission()
    {
        for (int i = 0; MissionListData != null && i < MissionListData.Count; i++)
        {
            if (MissionListData[i].IsFinishState == 1)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The blessing of the current blessing event gives an item (BlessType 1).
    /// </summary>
    public bool BlessTypeIsItem()
    {
        Tab_XingYunBlessing tab = DataInstance<Tab_XingYunBlessing>.Instance.GetDataById(XingYunBlessEventId);
        return tab != null && tab.BlessType == 1;
    }

    public bool HasEnoughMoney()
    {
        Tab_XingYunExtract cost = GetExtractBaseData();
        return cost == null || GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() >= cost.CostMoneyCount;
    }

    public bool HasEnoughBangYuan()
    {
        Tab_XingYunExtract cost = GetExtractBaseData();
        return cost == null || GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao() >= cost.CostMoneyCount;
    }
}
